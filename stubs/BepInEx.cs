// Stand-in for BepInEx, the plug-in loader: the attribute that marks a plug-in and the class that
// plug-ins derive from. The loading itself is the host's part (example/Program.cs).
using System;
using UnityEngine;

namespace BepInEx
{
    [AttributeUsage(AttributeTargets.Class)]
    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string GUID, string Name, string Version)
        {
        }
    }

    public abstract class BaseUnityPlugin : MonoBehaviour
    {
    }
}
