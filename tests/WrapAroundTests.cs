/*
 * Drives the VS_E05WrapAround room script one Room.Update at a time and checks where it puts the
 * player and what it starts. The constructor builds room SB_E05SAINT with one player and adds the
 * room-specific scripts. Frame teleports the player and runs one update, and FramesUntil keeps
 * updating while a condition is false.
 */
using System;
using System.Linq;
using MoreSlugcats;
using UnityEngine;
using Xunit;

public class WrapAroundTests : PluginTest
{
    private readonly Room room;
    private readonly Player player;

    public WrapAroundTests()
    {
        room = new Room(world.game, world, new AbstractRoom("SB_E05SAINT")) { RoomRect = new FloatRect { right = 1000f } };
        world.game.Players.Add(new AbstractCreature());
        player = new Player(world.game.Players[0], world);
        room.AddObject(player);
        MSCRoomSpecificScript.AddRoomSpecificScript(room);
    }

    /// <summary>
    /// Single throws unless exactly one such script is in the update list, so each use also checks
    /// that there is just one.
    /// </summary>
    private MSCRoomSpecificScript.VS_E05WrapAround Wrap => room.updateList.OfType<MSCRoomSpecificScript.VS_E05WrapAround>().Single();

    private Vector2 Frame(float x, float y)
    {
        player.SuperHardSetPosition(new Vector2(x, y));
        room.Update();
        return player.mainBodyChunk.pos;
    }

    private int FramesUntil(Func<bool> condition)
    {
        int frames = 0;
        // The 1000-frame cap ends a wait whose condition never holds, and 1000 is then the count
        // returned, so an always-false condition runs exactly 1000 frames.
        for (; !condition() && frames < 1000; frames++)
        {
            room.Update();
        }
        return frames;
    }

    [Fact]
    public void Sb_E05SaintGetsTheWrapAroundOutsideSaintAndOtherwiseTheGamesOwnScripts()
    {
        Assert.NotNull(Wrap);
        Room other = new Room(world.game, world, new AbstractRoom("SB_A14"));
        MSCRoomSpecificScript.AddRoomSpecificScript(other);
        // A room with another name gets no script; with a Saint game the SB_E05SAINT room still
        // ends up with exactly one object, a VS_E05WrapAround.
        Assert.Empty(other.updateList);
        Room saint = new Room(new RainWorldGame(MoreSlugcatsEnums.SlugcatStatsName.Saint), world, new AbstractRoom("SB_E05SAINT"));
        MSCRoomSpecificScript.AddRoomSpecificScript(saint);
        Assert.IsType<MSCRoomSpecificScript.VS_E05WrapAround>(Assert.Single(saint.updateList));
    }

    [Fact]
    public void FallsFadeThePaletteAndEndInOneWarpToHrWithHrC01SavedAsTheDen()
    {
        RoomCamera camera = world.game.cameras[0];
        room.AddObject(new VoidSpawn());
        room.roomSettings.effects.Add(new RoomSettings.RoomEffect { type = RoomSettings.RoomEffect.Type.VoidSpawn, amount = 1f });
        world.game.globalRain.Intensity = 1f;

        // The first fall puts the player at y 742 and, in the same frame, VoidSpawn objects are
        // removed, the VoidSpawn effect is zeroed and the player is stunned for 300 frames.
        Assert.Equal(742f, Frame(500f, -200f).y);
        Assert.True(player.allowOutOfBounds);
        Assert.Equal(300, player.stun);
        Assert.Equal(0.1f, Wrap.target_blend);
        Assert.Equal(0.05f, camera.paletteBlend);
        Assert.DoesNotContain(room.updateList, obj => obj is VoidSpawn);
        Assert.Equal(0f, room.roomSettings.effects[0].amount);
        room.Update();
        // The blend goes from 0.05 to 0.055 toward the 0.1 target; the second value is compared to
        // five decimal places, since float steps need not land on it exactly.
        Assert.Equal(0.055f, camera.paletteBlend, 5);
        FramesUntil(() => camera.paletteBlend == 0.1f);

        for (int fall = 2; fall <= 9; fall++)
        {
            Frame(500f, -200f);
        }
        Assert.False(player.hideGodPips);
        room.Update();
        Assert.True(player.hideGodPips);
        Frame(500f, -200f);
        Assert.Equal(1f, Wrap.target_blend);
        FramesUntil(() => Wrap.fadeObj != null && Wrap.fadeObj.IsDoneFading());
        Assert.Equal(Color.white, Wrap.fadeObj.color);
        // Each count starts when the previous wait ended: the karma symbol appears 41 frames after
        // the white fade completes and takes 129 more to reach black.
        Assert.Equal(41, FramesUntil(() => Wrap.karmaObj != null));
        KarmaVectorX white = Wrap.karmaObj;
        Assert.Equal("HUD", white.container);
        Assert.InRange(white.color.g, 0.99f, 1f);
        Assert.Equal(129, FramesUntil(() => white.color.Equals(Color.black)));

        FramesUntil(() => Wrap.blackFade != null);
        Assert.Equal(Color.black, Wrap.blackFade.color);
        Assert.Equal(("Bloom", Color.black), (Wrap.karmaObj.container, Wrap.karmaObj.color));
        Assert.DoesNotContain(white, room.updateList);
        FramesUntil(() => world.game.overWorld.currentSpecialWarp != null);
        Assert.Equal(0f, Wrap.karmaObj.alpha);
        Assert.Equal(OverWorld.SpecialWarpType.WARP_VS_HR, world.game.overWorld.currentSpecialWarp);
        Assert.Same(Wrap, world.game.overWorld.specialWarpCallback);
        Assert.Equal("HR_C01", world.game.GetStorySession.saveState.denPosition);
        Assert.Equal(0f, world.game.globalRain.Intensity);

        // Clearing the warp and the den, then running 1000 more frames, checks that neither is set
        // again, so the warp starts only once.
        world.game.overWorld.currentSpecialWarp = null;
        world.game.GetStorySession.saveState.denPosition = null;
        FramesUntil(() => false);
        Assert.Null(world.game.overWorld.currentSpecialWarp);
        Assert.Null(world.game.GetStorySession.saveState.denPosition);
    }

    [Fact]
    public void PassingEitherSideWrapsToTheOther()
    {
        // Both expected jumps span 1481 units, from -249 to 1232 and from 1249 to -232, while a
        // player at x 1248 is left in place.
        Assert.Equal(1232f, Frame(-249f, 300f).x);
        Assert.Equal(-232f, Frame(1249f, 300f).x);
        Assert.Equal(1248f, Frame(1248f, 300f).x);
    }

    [Fact]
    public void ClimbingOutWrapsOnlyAfterAFallAndLowersTheTargetBelowOne()
    {
        // Before any fall, a frame at y 800 leaves the player there. After a fall, the player is
        // put at y -102 and target_blend drops to 0, but a target of 1 set by hand is kept.
        Assert.Equal(800f, Frame(500f, 800f).y);
        Frame(500f, -200f);
        Assert.Equal(-102f, Frame(500f, 800f).y);
        Assert.Equal(0f, Wrap.target_blend);
        Wrap.target_blend = 1f;
        Assert.Equal(-102f, Frame(500f, 800f).y);
        Assert.Equal(1f, Wrap.target_blend);
    }
}
