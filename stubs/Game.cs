// Stand-in for the game and its MoreSlugcats part: only the classes and members that the plug-in
// uses, and the constructors that the host needs, so that the plug-in can run. It is no rebuild
// of the game. Each hooked method or constructor runs through its On.* event (On.cs), with its own
// body as orig; those bodies set the game's own, non-gold values so that the plug-in's can be seen.
using System.Collections.Generic;
using UnityEngine;

public static class ModManager
{
    public static bool MSC;
    public static bool MMF;
}

public static class RainWorld
{
    public static readonly Color SaturatedGold = new Color(1f, 215f / 255f, 0f);
}

public static class SlugcatStats
{
    public class Name
    {
        public Name(string value)
        {
        }
    }
}

public struct FloatRect
{
    public float right;
}

public struct RoomPalette
{
    public Color blackColor;
}

public struct HSLColor
{
    public float hue;
    public float saturation;
    public float lightness;

    public HSLColor(float hue, float saturation, float lightness)
    {
        this.hue = hue;
        this.saturation = saturation;
        this.lightness = lightness;
    }

    public static HSLColor Lerp(HSLColor a, HSLColor b, float t)
    {
        return new HSLColor(Mathf.Lerp(a.hue, b.hue, t), Mathf.Lerp(a.saturation, b.saturation, t), Mathf.Lerp(a.lightness, b.lightness, t));
    }

    public Color rgb
    {
        get
        {
            float q = lightness < 0.5f ? lightness * (1f + saturation) : lightness + saturation - lightness * saturation;
            float p = 2f * lightness - q;
            return new Color(Channel(p, q, hue + 1f / 3f), Channel(p, q, hue), Channel(p, q, hue - 1f / 3f));
        }
    }

    private static float Channel(float p, float q, float t)
    {
        t -= (float)System.Math.Floor(t);
        if (t < 1f / 6f)
        {
            return p + (q - p) * 6f * t;
        }
        if (t < 0.5f)
        {
            return q;
        }
        return t < 2f / 3f ? p + (q - p) * (2f / 3f - t) * 6f : p;
    }
}

public class FSprite
{
    public Color color = Color.white;
}

public class TriangleMesh : FSprite
{
    public Color[] verticeColors;
}

public interface IDrawable
{
    void InitiateSprites(RoomCamera.SpriteLeaser sLeaser, RoomCamera rCam);
}

public class RoomCamera
{
    public Room room;
    public RoomPalette currentPalette;
    public int paletteB;
    public float paletteBlend;
    public Vector2 pos;
    public Vector2 sSize;

    /// <summary>
    /// Here the two values are only stored; in the game, this call also loads the named fade
    /// palette so that the camera can blend towards it.
    /// </summary>
    public void ChangeFadePalette(int fadePalette, float fade)
    {
        paletteB = fadePalette;
        paletteBlend = fade;
    }

    public class SpriteLeaser
    {
        public FSprite[] sprites;

        public SpriteLeaser(IDrawable obj, RoomCamera rCam)
        {
            obj.InitiateSprites(this, rCam);
        }
    }
}

public class Region
{
    public string name;

    public Region(string name)
    {
        this.name = name;
    }
}

public class World
{
    public RainWorldGame game;
    public Region region;

    public World(RainWorldGame game, Region region)
    {
        this.game = game;
        this.region = region;
    }
}

public class AbstractRoom
{
    public string name;

    public AbstractRoom(string name)
    {
        this.name = name;
    }
}

public class SaveState
{
    public SlugcatStats.Name saveStateNumber;
    public string denPosition;
}

public class StoryGameSession
{
    public SaveState saveState;
}

public class OverWorld
{
    public enum SpecialWarpType
    {
        WARP_VS_HR
    }

    public SpecialWarpType? currentSpecialWarp;
    public object specialWarpCallback;

    public void InitiateSpecialWarp(SpecialWarpType warp, object callback)
    {
        currentSpecialWarp = warp;
        specialWarpCallback = callback;
    }
}

public class GlobalRain
{
    public float Intensity;

    public void ResetRain()
    {
        Intensity = 0f;
    }
}

public class RainWorldGame
{
    public List<AbstractCreature> Players = new List<AbstractCreature>();
    public RoomCamera[] cameras = { new RoomCamera() };
    public OverWorld overWorld = new OverWorld();
    public GlobalRain globalRain = new GlobalRain();

    public RainWorldGame(SlugcatStats.Name saveStateNumber)
    {
        GetStorySession = new StoryGameSession { saveState = new SaveState { saveStateNumber = saveStateNumber } };
    }

    public StoryGameSession GetStorySession { get; }

    public static void ForceSaveNewDenLocation(RainWorldGame game, string roomName, bool saveWorldStates)
    {
        game.GetStorySession.saveState.denPosition = roomName;
    }
}

public class RoomSettings
{
    public List<RoomEffect> effects = new List<RoomEffect>();

    public class RoomEffect
    {
        public enum Type
        {
            VoidSpawn
        }

        public Type type;
        public float amount;
    }
}

public class Room
{
    public RainWorldGame game;
    public World world;
    public AbstractRoom abstractRoom;
    public RoomSettings roomSettings = new RoomSettings();
    public List<UpdatableAndDeletable> updateList = new List<UpdatableAndDeletable>();
    public FloatRect RoomRect;
    public float darkness;

    public Room(RainWorldGame game, World world, AbstractRoom abstractRoom)
    {
        this.game = game;
        this.world = world;
        this.abstractRoom = abstractRoom;
    }

    public void AddObject(UpdatableAndDeletable obj)
    {
        obj.room = this;
        updateList.Add(obj);
    }

    public float Darkness(Vector2 pos)
    {
        return darkness;
    }

    // One frame: every object in the update list is updated, then those slated for deletion go.
    public void Update()
    {
        for (int i = 0; i < updateList.Count; i++)
        {
            if (!updateList[i].slatedForDeletetion)
            {
                updateList[i].Update(false);
            }
        }
        updateList.RemoveAll(obj => obj.slatedForDeletetion);
    }
}

public class UpdatableAndDeletable
{
    public Room room;
    public bool slatedForDeletetion;

    public virtual void Update(bool eu)
    {
    }

    public void Destroy()
    {
        slatedForDeletetion = true;
    }
}

public class VoidSpawn : UpdatableAndDeletable
{
}

public class FadeOut : UpdatableAndDeletable
{
    public float fade;
    public Color color;
    private readonly float duration;

    // Only the fade out (fadeIn false), which the plug-in asks for, is played.
    public FadeOut(Room room, Color color, float duration, bool fadeIn)
    {
        this.room = room;
        this.color = color;
        this.duration = duration;
    }

    public override void Update(bool eu)
    {
        fade = System.Math.Min(1f, fade + 1f / duration);
    }

    public bool IsDoneFading()
    {
        return fade >= 1f;
    }
}

public class KarmaVectorX : UpdatableAndDeletable
{
    public Vector2[,] segments;
    public Color color;
    public string container;
    public float alpha;

    public KarmaVectorX(Vector2 pos, float rad, float thickness, float alpha)
    {
        this.alpha = alpha;
    }
}

public class AbstractCreature
{
    public bool voidCreature;
    public bool lavaImmune;
    public bool Winterized;
    public Creature realizedCreature;

    public bool IsVoided()
    {
        return On.AbstractCreature.Call(this, self => false);
    }

    public void CheckVoidseaArena()
    {
        On.AbstractCreature.Call(this, self => { });
    }
}

public class Creature : UpdatableAndDeletable
{
    public AbstractCreature abstractCreature;
    public int stun;

    public Creature(AbstractCreature abstractCreature, World world)
    {
        this.abstractCreature = abstractCreature;
        abstractCreature.realizedCreature = this;
    }

    public void Stun(int st)
    {
        stun = st;
    }
}

public class BodyChunk
{
    public Vector2 pos;
    public Vector2 vel;
}

public class Player : Creature
{
    public BodyChunk[] bodyChunks = { new BodyChunk(), new BodyChunk() };
    public bool allowOutOfBounds;
    public bool hideGodPips;

    public Player(AbstractCreature abstractCreature, World world) : base(abstractCreature, world)
    {
    }

    public BodyChunk mainBodyChunk => bodyChunks[0];

    public void SuperHardSetPosition(Vector2 pos)
    {
        foreach (BodyChunk chunk in bodyChunks)
        {
            chunk.pos = pos;
        }
    }
}

public class Cicada : Creature
{
    public IndividualVariations iVars;

    public Cicada(AbstractCreature abstractCreature, World world) : base(abstractCreature, world)
    {
        GenerateIVars();
    }

    public void GenerateIVars()
    {
        On.Cicada.Call(this, self => self.iVars.color = new HSLColor(0.55f, 0.4f, 0.6f));
    }

    public struct IndividualVariations
    {
        public HSLColor color;
    }
}

public class JetFish : Creature
{
    public IndividualVariations iVars;

    public JetFish(AbstractCreature abstractCreature, World world) : base(abstractCreature, world)
    {
        On.JetFish.Call(this, abstractCreature, world, (self, _, _) => { });
    }

    public struct IndividualVariations
    {
        public Color eyeColor;
    }
}

public class EggBug : Creature
{
    public float hue;

    public EggBug(AbstractCreature abstractCreature, World world) : base(abstractCreature, world)
    {
        On.EggBug.Call(this, abstractCreature, world, (self, _, _) => { });
    }
}

public class Leech : Creature
{
    public bool seaLeech;
    public bool jungleLeech;
    public float airDrown;

    public Leech(AbstractCreature abstractCreature, World world) : base(abstractCreature, world)
    {
    }
}

public class Lizard : Creature
{
    public Color effectColor;
    public bool Caramel;

    public Lizard(AbstractCreature abstractCreature, World world) : base(abstractCreature, world)
    {
        On.Lizard.Call(this, abstractCreature, world, (self, _, _) => self.effectColor = new Color(0.2f, 1f, 0.2f));
    }
}

public class Snail : Creature
{
    public Color[] shellColor = new Color[2];

    public Snail(AbstractCreature abstractCreature, World world) : base(abstractCreature, world)
    {
        On.Snail.Call(this, abstractCreature, world, (self, _, _) =>
        {
            self.shellColor[0] = new Color(0.9f, 0.4f, 0.3f);
            self.shellColor[1] = new Color(0.3f, 0.4f, 0.9f);
        });
    }
}

public class TentaclePlant : Creature
{
    public Vector2 rootPos;

    public TentaclePlant(AbstractCreature abstractCreature, World world) : base(abstractCreature, world)
    {
    }
}

public class Vulture : Creature
{
    public VultureTentacle[] tentacles = new VultureTentacle[2];
    public KingTusks kingTusks;

    public Vulture(AbstractCreature abstractCreature, World world) : base(abstractCreature, world)
    {
    }
}

public class VultureTentacle
{
}

public class KingTusks
{
    public Color armorColor;

    public void ApplyPalette(GraphicsModule vGraphics, RoomPalette palette, Color armorColor, RoomCamera.SpriteLeaser sLeaser, RoomCamera rCam)
    {
        this.armorColor = armorColor;
    }
}

// A graphics module creates its sprites (totalSprites plain ones unless it says otherwise) when
// the host makes a sprite leaser for it.
public class GraphicsModule : IDrawable
{
    public Creature owner;
    protected int totalSprites;

    public GraphicsModule(Creature ow)
    {
        owner = ow;
    }

    public virtual void InitiateSprites(RoomCamera.SpriteLeaser sLeaser, RoomCamera rCam)
    {
        sLeaser.sprites = new FSprite[totalSprites];
        for (int i = 0; i < totalSprites; i++)
        {
            sLeaser.sprites[i] = new FSprite();
        }
    }
}

public class LeechGraphics : GraphicsModule
{
    public LeechGraphics(Creature ow) : base(ow)
    {
        totalSprites = 1;
    }

    public void DrawSprites(RoomCamera.SpriteLeaser sLeaser, RoomCamera rCam, float timeStacker, Vector2 camPos)
    {
        On.LeechGraphics.Call(this, sLeaser, rCam, timeStacker, camPos, (self, _, _, _, _) => { });
    }
}

public class LizardGraphics : GraphicsModule
{
    public int overrideHeadGraphic;

    public LizardGraphics(Creature ow) : base(ow)
    {
        On.LizardGraphics.Call(this, ow, (self, _) => self.overrideHeadGraphic = 3);
    }

    public Lizard lizard => owner as Lizard;

    public bool Caramel => lizard.Caramel;
}

public class NeedleWormGraphics : GraphicsModule
{
    public Color eyeColor;
    public Color detailsColor;

    public NeedleWormGraphics(Creature ow) : base(ow)
    {
    }

    public Creature worm => owner;

    public void DrawSprites(RoomCamera.SpriteLeaser sLeaser, RoomCamera rCam, float timeStacker, Vector2 camPos)
    {
        On.NeedleWormGraphics.Call(this, sLeaser, rCam, timeStacker, camPos, (self, _, _, _, _) => { });
    }
}

public class PoleMimicGraphics : GraphicsModule
{
    public int leafPairs = 8;
    public int decoratedLeafPairs = 6;
    public Color blackColor;
    public Color mimicColor;
    public float lastLookLikeAPole;
    public float lookLikeAPole;

    public PoleMimicGraphics(Creature ow) : base(ow)
    {
        totalSprites = leafPairs * 2;
    }

    public Creature pole => owner;

    public int LeafDecorationSprite(int leaf, int side)
    {
        return leaf * 2 + side;
    }

    public void DrawSprites(RoomCamera.SpriteLeaser sLeaser, RoomCamera rCam, float timeStacker, Vector2 camPos)
    {
        On.PoleMimicGraphics.Call(this, sLeaser, rCam, timeStacker, camPos, (self, _, _, _, _) => { });
    }
}

public class SnailGraphics : GraphicsModule
{
    public SnailGraphics(Creature ow) : base(ow)
    {
        totalSprites = 6;
    }

    public Snail snail => owner as Snail;

    public override void InitiateSprites(RoomCamera.SpriteLeaser sLeaser, RoomCamera rCam)
    {
        On.SnailGraphics.Call(this, sLeaser, rCam, (self, s, r) => base.InitiateSprites(s, r));
    }
}

public class TentaclePlantGraphics : GraphicsModule
{
    public Dangler[] danglers = new Dangler[3];

    public TentaclePlantGraphics(Creature ow) : base(ow)
    {
        totalSprites = 1 + danglers.Length;
    }

    public TentaclePlant plant => owner as TentaclePlant;

    public void ApplyPalette(RoomCamera.SpriteLeaser sLeaser, RoomCamera rCam, RoomPalette palette)
    {
        On.TentaclePlantGraphics.Call(this, sLeaser, rCam, palette, (self, _, _, _) => { });
    }
}

public class Dangler
{
}

// Sprites: back shields 0-1, front shields 2-3, appendages 4-5 (triangle meshes), eyes 6, mask
// arrow 7, the Miros eye trail 8, then the feathers of each wing.
public class VultureGraphics : GraphicsModule
{
    public HSLColor ColorA;
    public HSLColor ColorB;
    public RoomPalette palette;
    public float darkness;
    public bool shadowMode;
    public bool albino;
    public bool IsMiros;
    public int feathersPerWing = 4;
    public EyeTrail eyeTrail = new EyeTrail { sprite = 8 };
    public int EyesSprite = 6;
    public int MaskArrowSprite = 7;

    public VultureGraphics(Creature ow) : base(ow)
    {
        totalSprites = 9 + vulture.tentacles.Length * feathersPerWing;
        On.VultureGraphics.Call(this, ow, (self, _) =>
        {
            self.ColorA = new HSLColor(0.6f, 0.5f, 0.5f);
            self.ColorB = new HSLColor(0.9f, 0.5f, 0.5f);
        });
    }

    public Vulture vulture => owner as Vulture;

    public int BackShieldSprite(int side)
    {
        return side;
    }

    public int FrontShieldSprite(int side)
    {
        return 2 + side;
    }

    public int AppendageSprite(int side)
    {
        return 4 + side;
    }

    public int FeatherColorSprite(int wing, int feather)
    {
        return 9 + wing * feathersPerWing + feather;
    }

    public override void InitiateSprites(RoomCamera.SpriteLeaser sLeaser, RoomCamera rCam)
    {
        base.InitiateSprites(sLeaser, rCam);
        for (int i = 0; i < 2; i++)
        {
            sLeaser.sprites[AppendageSprite(i)] = new TriangleMesh { verticeColors = new Color[50] };
        }
    }

    public void DrawSprites(RoomCamera.SpriteLeaser sLeaser, RoomCamera rCam, float timeStacker, Vector2 camPos)
    {
        On.VultureGraphics.Call(this, sLeaser, rCam, timeStacker, camPos, (self, _, _, _, _) => { });
    }

    public void ExitShadowMode(RoomCamera.SpriteLeaser sLeaser, RoomCamera rCam, bool changeContainer)
    {
        On.VultureGraphics.Call(this, sLeaser, rCam, changeContainer, (self, _, _, _) => self.shadowMode = false);
    }

    public class EyeTrail
    {
        public int sprite;
    }
}

namespace MoreSlugcats
{
    public static class MoreSlugcatsEnums
    {
        public static class SlugcatStatsName
        {
            public static readonly SlugcatStats.Name Saint = new SlugcatStats.Name("Saint");
        }
    }

    public class YeekGraphics : GraphicsModule
    {
        public Color eyeColor;
        public Color trueEyeColor;
        public Color featherColor;
        public Color tailHighlightColor;

        public YeekGraphics(Creature ow) : base(ow)
        {
            CreateCosmeticAppearance();
        }

        public Creature myYeek => owner;

        public void CreateCosmeticAppearance()
        {
            On.MoreSlugcats.YeekGraphics.Call(this, self => { });
        }

        public void ApplyPalette(RoomCamera.SpriteLeaser sLeaser, RoomCamera rCam, RoomPalette palette)
        {
            On.MoreSlugcats.YeekGraphics.Call(this, sLeaser, rCam, palette, (self, _, _, _) => { });
        }
    }

    public class DandelionPeach : UpdatableAndDeletable, IDrawable
    {
        public float darkness;

        public void InitiateSprites(RoomCamera.SpriteLeaser sLeaser, RoomCamera rCam)
        {
            sLeaser.sprites = new[] { new FSprite(), new FSprite(), new FSprite() };
        }

        public void ApplyPalette(RoomCamera.SpriteLeaser sLeaser, RoomCamera rCam, RoomPalette palette)
        {
            // Both own bodies of the peach are empty here, so its sprites stay white unless a hook
            // colours them; the game's ApplyPalette and DrawSprites set the sprites' colours and
            // positions themselves.
            On.MoreSlugcats.DandelionPeach.Call(this, sLeaser, rCam, palette, (self, _, _, _) => { });
        }

        public void DrawSprites(RoomCamera.SpriteLeaser sLeaser, RoomCamera rCam, float timeStacker, Vector2 camPos)
        {
            On.MoreSlugcats.DandelionPeach.Call(this, sLeaser, rCam, timeStacker, camPos, (self, _, _, _, _) => { });
        }
    }

    public static class MSCRoomSpecificScript
    {
        // The game's own scripts: here only SB_E05SAINT's wrap-around, for Saint.
        public static void AddRoomSpecificScript(Room room)
        {
            On.MoreSlugcats.MSCRoomSpecificScript.Call(room, r =>
            {
                if (r.abstractRoom.name == "SB_E05SAINT" && r.game.GetStorySession.saveState.saveStateNumber == MoreSlugcatsEnums.SlugcatStatsName.Saint)
                {
                    r.AddObject(new VS_E05WrapAround(r));
                }
            });
        }

        public class VS_E05WrapAround : UpdatableAndDeletable
        {
            public float target_blend;
            public FadeOut fadeObj;
            public FadeOut blackFade;
            public KarmaVectorX karmaObj;
            public int karmaSymbolWait;
            public int phaseTimer;
            public bool loadStarted;

            public VS_E05WrapAround(Room room)
            {
                this.room = room;
            }

            public override void Update(bool eu)
            {
                On.MoreSlugcats.MSCRoomSpecificScript.VS_E05WrapAround.Call(this, eu, (self, _) => { });
            }
        }
    }
}
