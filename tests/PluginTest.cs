using UnityEngine;
using Xunit;

// The hook events and ModManager's flags are static: the plug-in is loaded once, as the start loads
// it, and no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class PluginTest
{
    protected static readonly Color Gold = RainWorld.SaturatedGold;
    protected readonly World world = new World(new RainWorldGame(new SlugcatStats.Name("White")), new Region("SU"));
    protected readonly RoomCamera camera = new RoomCamera { currentPalette = new RoomPalette { blackColor = Color.black } };

    static PluginTest()
    {
        Program.LoadPlugin();
    }

    protected PluginTest()
    {
        ModManager.MSC = true;
        ModManager.MMF = false;
    }

    protected static AbstractCreature Voided()
    {
        return new AbstractCreature { voidCreature = true };
    }

    protected RoomCamera.SpriteLeaser Sprites(IDrawable obj)
    {
        return new RoomCamera.SpriteLeaser(obj, camera);
    }
}
