/*
 * Checks with xUnit that void-flagged creatures and a peach in region HR are given the shared Gold
 * colour, and that unflagged ones get fixed colours. Each test builds game objects on PluginTest's
 * world and camera and sets voidCreature or the ModManager flags. It then calls ApplyPalette,
 * DrawSprites or ExitShadowMode and reads colours back from fields or from SpriteLeaser sprites.
 * Darkened cases are written as Color.Lerp toward black by the expected fraction.
 */
using MoreSlugcats;
using UnityEngine;
using Xunit;

public class ColourTests : PluginTest
{
    [Fact]
    public void VoidedLizardGetsGoldEffectColourAndOrdinaryKeepsTheGames()
    {
        Assert.Equal(Gold, new Lizard(Voided(), world).effectColor);
        Assert.Equal(new Color(0.2f, 1f, 0.2f), new Lizard(new AbstractCreature(), world).effectColor);
    }

    [Fact]
    public void OnlyFlaggedCreaturesUnderMoreSlugcatsAreVoidedAndTheArenaMakesThemLavaImmune()
    {
        AbstractCreature voided = Voided();
        AbstractCreature ordinary = new AbstractCreature();
        Assert.True(voided.IsVoided());
        Assert.False(ordinary.IsVoided());
        // The arena check runs on both creatures, so the second assert shows that it gives an
        // unflagged one neither lava immunity nor the void flag.
        voided.CheckVoidseaArena();
        ordinary.CheckVoidseaArena();
        Assert.True(voided.lavaImmune && voided.voidCreature);
        Assert.False(ordinary.lavaImmune || ordinary.voidCreature);

        // MSC is turned off only after the other checks, because with it off a flagged creature no
        // longer counts as voided; PluginTest's constructor turns it back on before the next test.
        ModManager.MSC = false;
        Assert.False(Voided().IsVoided());
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void VoidTouchedCreaturesOfEveryKindTurnGoldAndOrdinaryOnesKeepTheGamesColours(bool voided)
    {
        // The theory runs once with flagged creatures and once without, and Make builds a new
        // creature for each object under test.
        AbstractCreature Make() => new AbstractCreature { voidCreature = voided };
        Color.RGBToHSV(Gold, out float h, out _, out _);
        // Gold is fully saturated at half lightness.
        HSLColor goldHsl = new HSLColor(h, 1f, 0.5f);

        Assert.Equal(voided ? goldHsl : new HSLColor(0.55f, 0.4f, 0.6f), new Cicada(Make(), world).iVars.color);
        Assert.Equal(voided ? Gold : default, new JetFish(Make(), world).iVars.eyeColor);
        // RGBToHSV gives a hue from 0 to 1, so the expected hue of a voided egg bug lies between
        // -1.5 and -0.5; an unflagged one must have hue 0.
        Assert.Equal(voided ? h - 1.5f : 0f, new EggBug(Make(), world).hue);
        Assert.Equal(voided ? goldHsl : new HSLColor(0.6f, 0.5f, 0.5f), new VultureGraphics(new Vulture(Make(), world)).ColorA);

        YeekGraphics yeek = new YeekGraphics(new Creature(Make(), world));
        yeek.ApplyPalette(Sprites(yeek), camera, camera.currentPalette);
        // default is the all-zero Color, which an unflagged yeek must still hold in all four
        // fields after ApplyPalette.
        Assert.All(new[] { yeek.eyeColor, yeek.trueEyeColor, yeek.featherColor, yeek.tailHighlightColor }, c => Assert.Equal(voided ? Gold : default, c));

        NeedleWormGraphics worm = new NeedleWormGraphics(new Creature(Make(), world));
        worm.DrawSprites(Sprites(worm), camera, 0f, default);
        Assert.Equal(voided ? Gold : default, worm.eyeColor);
        Assert.Equal(voided ? Gold : default, worm.detailsColor);

        PoleMimicGraphics pole = new PoleMimicGraphics(new Creature(Make(), world));
        RoomCamera.SpriteLeaser leaves = Sprites(pole);
        pole.DrawSprites(leaves, camera, 1f, default);
        // Pair 0 must turn gold while the pair at index decoratedLeafPairs stays white even when
        // voided, so the recolouring must not reach that index.
        Assert.Equal(voided ? Gold : Color.white, leaves.sprites[pole.LeafDecorationSprite(0, 1)].color);
        Assert.Equal(Color.white, leaves.sprites[pole.LeafDecorationSprite(pole.decoratedLeafPairs, 0)].color);

        Snail snail = new Snail(Make(), world);
        Assert.Equal(voided ? Gold : new Color(0.3f, 0.4f, 0.9f), snail.shellColor[1]);
        // Sprites 4 and 5 are read straight after the leaser is built, with no ApplyPalette or
        // DrawSprites call, so their colour has to be set when the sprites are created.
        RoomCamera.SpriteLeaser shell = Sprites(new SnailGraphics(snail));
        Assert.Equal(voided ? Gold : Color.white, shell.sprites[4].color);
        Assert.Equal(voided ? Gold : Color.white, shell.sprites[5].color);

        // The camera's room has darkness 0.4, the same fraction as in the expected lerp, so each
        // RGB channel of the expected dangler colour is 0.6 of Gold's.
        camera.room = new Room(world.game, world, new AbstractRoom("SU_A01")) { darkness = 0.4f };
        TentaclePlantGraphics plant = new TentaclePlantGraphics(new TentaclePlant(Make(), world));
        RoomCamera.SpriteLeaser danglers = Sprites(plant);
        plant.ApplyPalette(danglers, camera, camera.currentPalette);
        Assert.Equal(Color.white, danglers.sprites[0].color);
        Assert.Equal(voided ? Color.Lerp(Gold, Color.black, 0.4f) : Color.white, danglers.sprites[plant.danglers.Length].color);
    }

    [Fact]
    public void VoidedLeechDarkensByKindOrByDrowning()
    {
        Color Draw(bool voided, bool seaLeech, bool jungleLeech, float airDrown)
        {
            Leech leech = new Leech(new AbstractCreature { voidCreature = voided }, world) { seaLeech = seaLeech, jungleLeech = jungleLeech, airDrown = airDrown };
            LeechGraphics graphics = new LeechGraphics(leech);
            RoomCamera.SpriteLeaser sLeaser = Sprites(graphics);
            graphics.DrawSprites(sLeaser, camera, 0f, default);
            return sLeaser.sprites[0].color;
        }

        // A sea or jungle leech fully drowning in air keeps 0.15 of Gold's RGB; a plain one is
        // half gold at airDrown 0.05 and already fully black at 0.2; an unflagged sea leech stays
        // white.
        Assert.Equal(Color.Lerp(Gold, Color.black, 0.85f), Draw(true, true, false, 1f));
        Assert.Equal(Color.Lerp(Gold, Color.black, 0.85f), Draw(true, false, true, 1f));
        Assert.Equal(Color.Lerp(Gold, Color.black, 0.5f), Draw(true, false, false, 0.05f));
        Assert.Equal(Color.black, Draw(true, false, false, 0.2f));
        Assert.Equal(Color.white, Draw(false, true, false, 0f));
    }

    [Fact]
    public void VoidedLizardHeadGraphicIsClearedOnlyUnderMoreSlugcatsUnlessWinterizedOrCaramel()
    {
        int Head(bool winterized, bool caramel)
        {
            return new LizardGraphics(new Lizard(new AbstractCreature { voidCreature = true, Winterized = winterized }, world) { Caramel = caramel }).overrideHeadGraphic;
        }

        // -1 is expected only with MSC on and neither switch set; each of the other three cases
        // expects 3.
        Assert.Equal(-1, Head(false, false));
        Assert.Equal(3, Head(true, false));
        Assert.Equal(3, Head(false, true));
        ModManager.MSC = false;
        Assert.Equal(3, Head(false, false));
    }

    [Fact]
    public void VoidedVultureIsGoldOutOfShadowModeAndDarkensOnlyUnderMmfUnlessMiros()
    {
        Vulture vulture = new Vulture(Voided(), world) { kingTusks = new KingTusks() };
        // Darkness 0.5 is the fraction in every darkened feather expectation below, and the one
        // leaser is redrawn each time, so each assert reads the latest draw.
        VultureGraphics graphics = new VultureGraphics(vulture) { darkness = 0.5f, shadowMode = true, palette = camera.currentPalette };
        RoomCamera.SpriteLeaser sLeaser = Sprites(graphics);
        Color Sprite(int index) => sLeaser.sprites[index].color;
        int feather = graphics.FeatherColorSprite(1, graphics.feathersPerWing - 1);

        graphics.DrawSprites(sLeaser, camera, 0f, default);
        Assert.Equal(Color.white, Sprite(graphics.EyesSprite));
        Assert.Equal(Color.white, Sprite(feather));

        graphics.shadowMode = false;
        graphics.DrawSprites(sLeaser, camera, 0f, default);
        Assert.Equal(Gold, Sprite(graphics.EyesSprite));
        Assert.Equal(Gold, Sprite(feather));
        Assert.Equal(Color.white, Sprite(graphics.eyeTrail.sprite));

        // MMF stays on for the rest of the test, so the gold feather after IsMiros is set shows
        // that Miros cancels the darkening; the eye trail also turns gold only then.
        ModManager.MMF = true;
        graphics.DrawSprites(sLeaser, camera, 0f, default);
        Assert.Equal(Color.Lerp(Gold, Color.black, 0.5f), Sprite(feather));
        graphics.IsMiros = true;
        graphics.DrawSprites(sLeaser, camera, 0f, default);
        Assert.Equal(Gold, Sprite(feather));
        Assert.Equal(Gold, Sprite(graphics.eyeTrail.sprite));

        graphics.ExitShadowMode(sLeaser, camera, true);
        // Worked through, the inner lerp keeps 0.15 of Gold's RGB and the outer lerp halves that,
        // leaving 0.075 of each channel.
        Assert.Equal(Color.Lerp(Color.Lerp(Gold, Color.black, 0.85f), Color.black, 0.5f), Sprite(graphics.BackShieldSprite(1)));
        Color[] appendage = ((TriangleMesh)sLeaser.sprites[graphics.AppendageSprite(0)]).verticeColors;
        Assert.Equal(Color.black, appendage[0]);
        Assert.Equal(Color.Lerp(Gold, Color.black, 0.5f), appendage[appendage.Length - 1]);
        Assert.Equal(Gold, vulture.kingTusks.armorColor);
        Assert.NotEqual(Color.white, Sprite(graphics.MaskArrowSprite));
    }

    [Fact]
    public void PeachInRegionHrIsTintedAndItsFirstSpriteTurnsGoldOnEveryDraw()
    {
        DandelionPeach peach = new DandelionPeach { darkness = 0.5f };
        // The peach reaches an HR room through AddObject on a room built in a new World for region
        // HR, not in the SU fixture world.
        new Room(world.game, new World(world.game, new Region("HR")), new AbstractRoom("HR_C01")).AddObject(peach);
        RoomCamera.SpriteLeaser sLeaser = Sprites(peach);

        peach.ApplyPalette(sLeaser, camera, camera.currentPalette);
        Assert.Equal(Color.Lerp(Gold, Color.black, 0.25f), sLeaser.sprites[0].color);
        Assert.Equal(Color.Lerp(Gold, Color.white, 0.3f), sLeaser.sprites[2].color);
        // One draw after ApplyPalette takes sprite 0 from the darkened palette colour to full
        // Gold, so the darkening lasts only until the next draw.
        peach.DrawSprites(sLeaser, camera, 0f, default);
        Assert.Equal(Gold, sLeaser.sprites[0].color);
    }

    [Fact]
    public void PeachOutsideHrOrInNoRoomKeepsTheGamesColours()
    {
        // The null room covers a peach that is in no room at all.
        foreach (Room room in new[] { new Room(world.game, world, new AbstractRoom("SU_A01")), null })
        {
            DandelionPeach peach = new DandelionPeach { room = room };
            RoomCamera.SpriteLeaser sLeaser = Sprites(peach);
            peach.ApplyPalette(sLeaser, camera, camera.currentPalette);
            peach.DrawSprites(sLeaser, camera, 0f, default);
            Assert.All(sLeaser.sprites, sprite => Assert.Equal(Color.white, sprite.color));
        }
    }
}
