// Stand-in for the UnityEngine types that the plug-in uses. Colour and maths functions compute for
// real, in Unity's sense.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Empty here and derived from nothing, unlike Unity's MonoBehaviour, which derives from
    /// Behaviour and carries the engine's component members.
    /// </summary>
    public class MonoBehaviour
    {
    }

    /// <summary>
    /// Only addition and division by a number are given here; Unity's Vector2 also has subtraction,
    /// scaling, magnitude and more.
    /// </summary>
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 operator +(Vector2 a, Vector2 b)
        {
            return new Vector2(a.x + b.x, a.y + b.y);
        }

        public static Vector2 operator /(Vector2 a, float d)
        {
            return new Vector2(a.x / d, a.y / d);
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public Color(float r, float g, float b) : this(r, g, b, 1f)
        {
        }

        public static Color white => new Color(1f, 1f, 1f);

        public static Color black => new Color(0f, 0f, 0f);

        public static Color Lerp(Color a, Color b, float t)
        {
            t = Mathf.Clamp(t, 0f, 1f);
            return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
        }

        public static void RGBToHSV(Color rgbColor, out float H, out float S, out float V)
        {
            V = Math.Max(rgbColor.r, Math.Max(rgbColor.g, rgbColor.b));
            float delta = V - Math.Min(rgbColor.r, Math.Min(rgbColor.g, rgbColor.b));
            S = V > 0f ? delta / V : 0f;
            if (delta == 0f)
            {
                H = 0f;
            }
            else if (V == rgbColor.r)
            {
                H = (rgbColor.g - rgbColor.b) / delta / 6f;
            }
            else if (V == rgbColor.g)
            {
                H = (2f + (rgbColor.b - rgbColor.r) / delta) / 6f;
            }
            else
            {
                H = (4f + (rgbColor.r - rgbColor.g) / delta) / 6f;
            }
            if (H < 0f)
            {
                H += 1f;
            }
        }

        public override string ToString()
        {
            return string.Format("RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
        }
    }

    public static class Mathf
    {
        public static float InverseLerp(float a, float b, float value)
        {
            return a != b ? Clamp((value - a) / (b - a), 0f, 1f) : 0f;
        }

        public static float Lerp(float a, float b, float t)
        {
            return a + (b - a) * Clamp(t, 0f, 1f);
        }

        public static float Pow(float f, float p)
        {
            return (float)Math.Pow(f, p);
        }

        public static float Abs(float f)
        {
            return Math.Abs(f);
        }

        public static float Clamp(float value, float min, float max)
        {
            return value < min ? min : value > max ? max : value;
        }

        public static float Max(float a, float b)
        {
            return Math.Max(a, b);
        }
    }
}
