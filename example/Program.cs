// The host's part: loads the built plug-in as BepInEx and Unity do, then lets the stand-in game
// play a few short scenes and prints what came back.
using System;
using System.Reflection;
using BepInEx;
using MoreSlugcats;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        LoadPlugin();
        ModManager.MSC = true;
        World world = new World(new RainWorldGame(new SlugcatStats.Name("White")), new Region("SU"));

        Lizard voided = new Lizard(new AbstractCreature { voidCreature = true }, world);
        Lizard ordinary = new Lizard(new AbstractCreature(), world);
        Console.WriteLine("voided lizard's effect colour: " + voided.effectColor);
        Console.WriteLine("ordinary lizard's effect colour: " + ordinary.effectColor);
        Snail snail = new Snail(new AbstractCreature { voidCreature = true }, world);
        Console.WriteLine("voided snail's shell colour: " + snail.shellColor[0]);

        RoomCamera camera = world.game.cameras[0];
        DandelionPeach peach = new DandelionPeach();
        new Room(world.game, new World(world.game, new Region("HR")), new AbstractRoom("HR_C01")).AddObject(peach);
        RoomCamera.SpriteLeaser sLeaser = new RoomCamera.SpriteLeaser(peach, camera);
        peach.ApplyPalette(sLeaser, camera, camera.currentPalette);
        peach.DrawSprites(sLeaser, camera, 0f, default);
        Console.WriteLine("peach drawn in HR_C01: " + sLeaser.sprites[0].color + ", " + sLeaser.sprites[2].color);

        // A campaign other than Saint enters SB_E05SAINT; the player falls out of it again and again.
        Room room = new Room(world.game, world, new AbstractRoom("SB_E05SAINT")) { RoomRect = new FloatRect { right = 1000f } };
        world.game.Players.Add(new AbstractCreature());
        Player player = new Player(world.game.Players[0], world);
        room.AddObject(player);
        MSCRoomSpecificScript.AddRoomSpecificScript(room);
        MSCRoomSpecificScript.VS_E05WrapAround wrap = (MSCRoomSpecificScript.VS_E05WrapAround)room.updateList[1];
        for (int fall = 1; fall <= 10; fall++)
        {
            player.SuperHardSetPosition(new Vector2(500f, -200f));
            room.Update();
            Console.WriteLine("fall " + fall + ": target_blend " + wrap.target_blend);
        }
        for (int frame = 0; frame < 1000 && world.game.overWorld.currentSpecialWarp == null; frame++)
        {
            room.Update();
        }
        Console.WriteLine("warp asked: " + world.game.overWorld.currentSpecialWarp + "; den saved: " + world.game.GetStorySession.saveState.denPosition);
    }

    // BepInEx finds the class marked [BepInPlugin] in the plug-in's assembly and creates it; Unity
    // then calls its OnEnable.
    public static void LoadPlugin()
    {
        foreach (Type type in Assembly.Load("VoidseaFix").GetTypes())
        {
            if (type.GetCustomAttribute<BepInPlugin>() != null)
            {
                object plugin = Activator.CreateInstance(type, true);
                type.GetMethod("OnEnable", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(plugin, null);
            }
        }
    }
}
