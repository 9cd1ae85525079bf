/*
 * Hooks game methods through the On event hooks so that creatures flagged as void creatures are
 * drawn in the game's saturated gold, and it reworks how that flag is set and read. Nearly every
 * hook calls the original method first and then overwrites colors, so the original's output is the
 * base that the gold replaces. Each creature hook repeats the same test, IsVoided() or
 * voidCreature, and IsVoided itself is replaced here. A separate pair of hooks puts a wrap-around
 * script into one room for non-Saint saves, and that script's replaced Update drives a palette
 * fade, a karma symbol sequence and a warp to the HR region.
 */
using BepInEx;
using MoreSlugcats;
using System;
using UnityEngine;

namespace VoidseaFix
{
    /// <summary>
    /// BepInEx reads this attribute to load the plugin, using the given id, display name and
    /// version string.
    /// </summary>
    [BepInPlugin("voidseafix", "Voidsea Fix", "1.0.0")]
    internal sealed class VoidseaFix : BaseUnityPlugin
    {
        /// <summary>
        /// Every hook is registered here, so the hooks are active only after BepInEx enables the
        /// plugin.
        /// </summary>
        void OnEnable()
        {
            // The original check is never invoked. A creature that is already void, or reports
            // IsVoided, is marked lava immune and keeps its void flag, and no other creature is
            // changed.
            On.AbstractCreature.CheckVoidseaArena += (orig, self) =>
            {
                if (self.IsVoided() || self.voidCreature)
                {
                    self.lavaImmune = true;
                    self.voidCreature = true;
                    return;
                }
            };

            // Replaces the original entirely: a creature counts as voided only when More Slugcats
            // is enabled and its voidCreature field is set. With More Slugcats off, the later
            // "IsVoided() || voidCreature" tests still pass on the field alone.
            On.AbstractCreature.IsVoided += (orig, self) =>
            {
                return ModManager.MSC && self.voidCreature;
            };

            On.Cicada.GenerateIVars += (orig, self) =>
            {
                // The original runs first so that the gold written afterwards overwrites the
                // generated body color.
                orig(self);

                if (self.abstractCreature.IsVoided() || self.abstractCreature.voidCreature)
                {
                    // HSLColor takes lightness, so gold's HSV value and saturation are converted first.
                    Color.RGBToHSV(RainWorld.SaturatedGold, out float h, out float s, out float v);
                    // Standard HSV to HSL conversion, where L = V(1 - S/2) and S_L = (V - L) /
                    // min(L, 1 - L). For example, V = 1 and S = 1 give L = 0.5 and S_L = 0.5 / 0.5
                    // = 1.
                    float lightness = v * (1f - s / 2f);
                    float saturation = (v - lightness) / Math.Min(lightness, 1f - lightness);
                    self.iVars.color = new HSLColor(h, saturation, lightness);
                }
            };

            On.JetFish.ctor += (orig, self, abstractCreature, world) =>
            {
                orig(self, abstractCreature, world);

                if (self.abstractCreature.IsVoided() || self.abstractCreature.voidCreature)
                {
                    // Only the eye color is changed. The rest of the jet fish's generated look
                    // stays as the constructor left it.
                    self.iVars.eyeColor = RainWorld.SaturatedGold;
                }
            };

            On.EggBug.ctor += (orig, self, abstractCreature, world) =>
            {
                orig(self, abstractCreature, world);

                if (self.abstractCreature.IsVoided() || self.abstractCreature.voidCreature)
                {
                    // Only the hue of gold is kept, and its saturation and value are discarded.
                    // The bug's hue field is then set from that hue with a fixed offset.
                    Color.RGBToHSV(RainWorld.SaturatedGold, out float h, out _, out _);
                    self.hue = h - 1.5f;
                }
            };

            On.LeechGraphics.DrawSprites += (orig, self, sLeaser, rCam, timeStacker, camPos) =>
            {
                orig(self, sLeaser, rCam, timeStacker, camPos);

                if (self.owner is Leech && (self.owner as Leech).abstractCreature.IsVoided() || (self.owner as Leech).abstractCreature.voidCreature)
                {
                    // Sea and jungle leeches get the same fixed mix, 85% of the way from gold
                    // toward the palette's black.
                    if ((self.owner as Leech).seaLeech)
                    {
                        sLeaser.sprites[0].color = Color.Lerp(RainWorld.SaturatedGold, rCam.currentPalette.blackColor, 0.85f);
                        return;
                    }
                    if ((self.owner as Leech).jungleLeech)
                    {
                        sLeaser.sprites[0].color = Color.Lerp(RainWorld.SaturatedGold, rCam.currentPalette.blackColor, 0.85f);
                        return;
                    }
                    // Other leeches darken as they drown. airDrown runs from 0.05 to 0.2 and maps
                    // the blend from 0.5 up to 1, so an airDrown of 0.125 gives 0.75 toward black.
                    sLeaser.sprites[0].color = Color.Lerp(RainWorld.SaturatedGold, rCam.currentPalette.blackColor, 0.5f + 0.5f * Mathf.InverseLerp(0.05f, 0.2f, (self.owner as Leech).airDrown));
                }
            };

            On.Lizard.ctor += (orig, self, abstractCreature, world) =>
            {
                orig(self, abstractCreature, world);

                if (self.abstractCreature.IsVoided() || self.abstractCreature.voidCreature)
                {
                    // The constructor sets effectColor after the original has chosen one, so the
                    // gold replaces it.
                    self.effectColor = RainWorld.SaturatedGold;
                }
            };

            On.LizardGraphics.ctor += (orig, self, ow) =>
            {
                orig(self, ow);

                if (ModManager.MSC)
                {
                    if (self.lizard.abstractCreature.IsVoided() || self.lizard.abstractCreature.voidCreature)
                    {
                        // Winterized and Caramel lizards keep whatever head graphic the original
                        // picked. All other voided lizards have the override cleared to -1, and
                        // this happens only when More Slugcats is on.
                        if (!self.lizard.abstractCreature.Winterized && !self.Caramel)
                        {
                            self.overrideHeadGraphic = -1;
                        }
                    }
                }
            };



            On.MoreSlugcats.DandelionPeach.ApplyPalette += (orig, self, sLeaser, rCam, palette) =>
            {
                orig(self, sLeaser, rCam, palette);

                // The recolor applies only in the HR region, and the null checks guard against a
                // peach that has no room yet.
                if (self != null && self.room != null && sLeaser.sprites != null && self.room.world.region.name == "HR")
                {
                    // Sprite 0 fades toward black with the square of darkness, so a darkness of
                    // 0.5 gives only 0.25 toward black. Sprite 2 is set to 30% of the way from
                    // gold to sprite 1's color.
                    sLeaser.sprites[0].color = Color.Lerp(RainWorld.SaturatedGold, palette.blackColor, Mathf.Pow(self.darkness, 2f));
                    sLeaser.sprites[2].color = Color.Lerp(RainWorld.SaturatedGold, sLeaser.sprites[1].color, 0.3f);
                }
            };

            On.MoreSlugcats.DandelionPeach.DrawSprites += (orig, self, sLeaser, rCam, timeStacker, camPos) =>
            {
                orig(self, sLeaser, rCam, timeStacker, camPos);

                if (self != null && self.room != null && sLeaser.sprites != null && self.room.world.region.name == "HR")
                {
                    // This runs after every original draw and resets sprite 0 to pure gold,
                    // replacing the darkened mix that ApplyPalette wrote.
                    sLeaser.sprites[0].color = RainWorld.SaturatedGold;
                }
            };

            On.MoreSlugcats.MSCRoomSpecificScript.AddRoomSpecificScript += (orig, room) =>
            {
                // In this one room, for any save slot other than Saint, only the wrap-around
                // script is added and the original method is skipped. Every other room, and Saint
                // saves, go through the original.
                if (room.abstractRoom.name == "SB_E05SAINT" && room.game.GetStorySession.saveState.saveStateNumber != MoreSlugcatsEnums.SlugcatStatsName.Saint)
                {
                    room.AddObject(new MSCRoomSpecificScript.VS_E05WrapAround(room));
                }
                else
                {
                    orig(room);
                }
            };

            // Replaces the script's Update without calling the original. Each tick it loops over
            // every player whose realized creature is in this room, and all the state checks below
            // run once per such player. With two players in the room, the counters therefore
            // advance twice per tick.
            On.MoreSlugcats.MSCRoomSpecificScript.VS_E05WrapAround.Update += (orig, self, eu) =>
            {
                for (int i = 0; i < self.room.game.Players.Count; i++)
                {
                    if (self.room.game.Players[i].realizedCreature != null &&
                        (self.room.game.Players[i].realizedCreature as Player).room == self.room)
                    {
                        Player player = self.room.game.Players[i].realizedCreature as Player;
                        // Out-of-bounds movement is allowed so the player can pass the room edges
                        // far enough to reach the wrap thresholds.
                        player.allowOutOfBounds = true;

                        // Horizontal wrap: leaving past -248 puts the player at the right edge +
                        // 232, and past the right edge + 248 puts them at -232. Landing 16 units
                        // inside each threshold keeps the jump from triggering again on the next
                        // tick.
                        if (player.mainBodyChunk.pos.x < -248f)
                        {
                            player.SuperHardSetPosition(new Vector2(self.room.RoomRect.right + 232f, player.mainBodyChunk.pos.y));
                        }
                        if (player.mainBodyChunk.pos.x > self.room.RoomRect.right + 248f)
                        {
                            player.SuperHardSetPosition(new Vector2(-232f, player.mainBodyChunk.pos.y));
                        }

                        // The camera's fade blend eases 10% of the remaining gap toward
                        // target_blend each tick, so 0.2 with a target of 0.5 becomes 0.23. Once
                        // the gap is under 0.01 it snaps exactly to the target.
                        if (self.room.game.cameras[0].paletteBlend != self.target_blend)
                        {
                            if (Mathf.Abs(self.room.game.cameras[0].paletteBlend - self.target_blend) < 0.01f)
                            {
                                self.room.game.cameras[0].ChangeFadePalette(self.room.game.cameras[0].paletteB, self.target_blend);
                            }
                            else
                            {
                                self.room.game.cameras[0].ChangeFadePalette(self.room.game.cameras[0].paletteB, Mathf.Lerp(self.room.game.cameras[0].paletteBlend, self.target_blend, 0.1f));
                            }
                        }

                        // Falling below -118 counts as a descent. It raises the target by 0.1,
                        // bumps the current blend by 0.05 at once, and sends the player to y 742,
                        // which is below the 768 upward threshold, so the move does not
                        // immediately undo itself.
                        if (player.mainBodyChunk.pos.y < -118f)
                        {
                            self.target_blend = Mathf.Clamp(self.target_blend + 0.1f, 0f, 1f);
                            self.room.game.cameras[0].ChangeFadePalette(self.room.game.cameras[0].paletteB, Mathf.Clamp(self.room.game.cameras[0].paletteBlend + 0.05f, 0f, 1f));
                            player.SuperHardSetPosition(new Vector2(player.mainBodyChunk.pos.x, 742f));
                            // The player is stunned for 300 ticks after each vertical wrap.
                            player.Stun(300);

                            for (int j = 0; j < self.room.updateList.Count; j++)
                            {
                                if (self.room.updateList[j] is VoidSpawn)
                                {
                                    self.room.updateList[j].slatedForDeletetion = true;
                                }
                            }

                            // The return leaves the whole Update for this tick as soon as a
                            // VoidSpawn effect entry is found. In that case the velocity clamp
                            // below and the rest of the sequence do not run this tick.
                            for (int j = 0; j < self.room.roomSettings.effects.Count; j++)
                            {
                                if (self.room.roomSettings.effects[j].type == RoomSettings.RoomEffect.Type.VoidSpawn)
                                {
                                    self.room.roomSettings.effects[j].amount = 0f;
                                    return;
                                }
                            }

                            for (int j = 0; j < player.bodyChunks.Length; j++)
                            {
                                player.bodyChunks[j].vel.y = Mathf.Clamp(player.bodyChunks[j].vel.y, -15f, 15f);
                            }
                        }

                        // Climbing above 768 wraps the player down to -102, which sits above the
                        // -118 fall threshold. This happens only while target_blend is above 0, so
                        // the top of the room does not wrap before the first descent.
                        if (player.mainBodyChunk.pos.y > 768f && self.target_blend > 0f)
                        {
                            // The target is never lowered once it has reached 1, so the final
                            // state cannot be climbed back out of.
                            if (self.target_blend < 1f)
                            {
                                self.target_blend = Mathf.Clamp(self.target_blend - 0.1f, 0f, 1f);
                            }

                            player.SuperHardSetPosition(new Vector2(player.mainBodyChunk.pos.x, -102f));
                            player.Stun(300);

                            for (int j = 0; j < self.room.updateList.Count; j++)
                            {
                                if (self.room.updateList[j] is VoidSpawn)
                                {
                                    self.room.updateList[j].slatedForDeletetion = true;
                                }
                            }

                            for (int j = 0; j < self.room.roomSettings.effects.Count; j++)
                            {
                                if (self.room.roomSettings.effects[j].type == RoomSettings.RoomEffect.Type.VoidSpawn)
                                {
                                    self.room.roomSettings.effects[j].amount = 0f;
                                    return;
                                }
                            }
                        }

                        // God pips are hidden from a target of 0.9 upward until the black fade
                        // begins.
                        if (self.target_blend >= 0.9f && self.blackFade == null) {
                            player.hideGodPips = true;
                        }

                        // The white fade is created once, when the target reaches exactly 1, and
                        // fadeObj stays set after that.
                        if (self.target_blend == 1f && self.fadeObj == null)
                        {
                            self.fadeObj = new FadeOut(self.room, Color.white, 130f, false);
                            self.room.AddObject(self.fadeObj);
                        }
                        // karmaSymbolWait counts up only after the white fade has finished and
                        // before the black fade exists.
                        if (self.fadeObj != null && self.fadeObj.IsDoneFading() && self.blackFade == null)
                        {
                            self.karmaSymbolWait++;
                        }

                        // After more than 40 counted steps, a white karma symbol is added once at
                        // the center of the camera on the HUD container. phaseTimer then darkens
                        // it: d = min(1, phaseTimer / 130), so a phaseTimer of 65 gives a mid gray
                        // of 0.5.
                        if (self.karmaSymbolWait > 40 && self.blackFade == null)
                        {
                            if (self.karmaObj == null)
                            {
                                self.karmaObj = new KarmaVectorX(self.room.game.cameras[0].pos + self.room.game.cameras[0].sSize / 2f, 600f, 20f, 1f)
                                {
                                    segments = new Vector2[48, 3],
                                    color = Color.white,
                                    container = "HUD"
                                };
                                self.room.AddObject(self.karmaObj);
                            }
                            self.phaseTimer++;
                            float d = Math.Min(1f, self.phaseTimer / 130f);
                            self.karmaObj.color = new Color(1f - d, 1f - d, 1f - d);
                        }

                        // Once phaseTimer passes 130, the white symbol is destroyed and replaced
                        // by a black one on the Bloom container, the timer resets, and a black
                        // fade starts. Because blackFade is now set, the two blocks above stop
                        // running.
                        if (self.fadeObj != null && self.blackFade == null && self.phaseTimer > 130)
                        {
                            self.phaseTimer = 0;
                            self.karmaObj.Destroy();
                            self.karmaObj = new KarmaVectorX(self.room.game.cameras[0].pos + self.room.game.cameras[0].sSize / 2f, 600f, 20f, 1f)
                            {
                                segments = new Vector2[48, 3],
                                color = Color.black,
                                container = "Bloom"
                            };
                            self.blackFade = new FadeOut(self.room, Color.black, 130f, false);
                            self.room.AddObject(self.blackFade);
                            self.room.AddObject(self.karmaObj);
                        }

                        if (self.blackFade != null && self.karmaObj != null)
                        {
                            // While the black fade runs, the symbol's gray level follows the fade
                            // amount directly.
                            self.karmaObj.color = new Color(self.blackFade.fade, self.blackFade.fade, self.blackFade.fade);
                        }

                        if (self.blackFade != null && self.blackFade.IsDoneFading())
                        {
                            self.phaseTimer++;
                            // After the black fade finishes, phaseTimer counts up again and the
                            // symbol's alpha falls from 1 to 0 over 20 steps. At step 10 the alpha
                            // is 0.5.
                            self.karmaObj.alpha = Mathf.Max(0f, 1f - self.phaseTimer / 20f);
                        }

                        // loadStarted ensures the rain reset, the special warp to HR and the
                        // forced den save at HR_C01 happen only once, even though Update keeps
                        // running.
                        if (self.blackFade != null && self.blackFade.IsDoneFading() && self.phaseTimer > 20 && !self.loadStarted)
                        {
                            self.loadStarted = true;
                            self.room.world.game.globalRain.ResetRain();
                            self.room.game.overWorld.InitiateSpecialWarp(OverWorld.SpecialWarpType.WARP_VS_HR, self);

                            RainWorldGame.ForceSaveNewDenLocation(self.room.game, "HR_C01", true);
                            return;
                        }
                    }
                }
            };

            On.MoreSlugcats.YeekGraphics.ApplyPalette += (orig, self, sLeaser, rCam, palette) =>
            {
                orig(self, sLeaser, rCam, palette);

                // Both the eye color and the true eye color are set after the original palette
                // pass.
                if (self.myYeek.abstractCreature.IsVoided() || self.myYeek.abstractCreature.voidCreature)
                {
                    self.eyeColor = RainWorld.SaturatedGold;
                    self.trueEyeColor = RainWorld.SaturatedGold;
                }
            };

            On.MoreSlugcats.YeekGraphics.CreateCosmeticAppearance += (orig, self) =>
            {
                orig(self);

                if (self.myYeek.abstractCreature.IsVoided() || self.myYeek.abstractCreature.voidCreature)
                {
                    // The cosmetic setup picks these colors once, so setting them here after the
                    // original keeps gold as the yeek's feather, tail highlight and eye color.
                    self.featherColor = RainWorld.SaturatedGold;
                    self.tailHighlightColor = RainWorld.SaturatedGold;
                    self.trueEyeColor = RainWorld.SaturatedGold;
                }
            };

            On.NeedleWormGraphics.DrawSprites += (orig, self, sLeaser, rCam, timeStacker, camPos) =>
            {
                orig(self, sLeaser, rCam, timeStacker, camPos);

                // The eye and detail color fields are set to gold after every original draw.
                if (self.worm.abstractCreature.IsVoided() || self.worm.abstractCreature.voidCreature)
                {
                    self.eyeColor = RainWorld.SaturatedGold;
                    self.detailsColor = RainWorld.SaturatedGold;
                }
            };

            On.PoleMimicGraphics.DrawSprites += (orig, self, sLeaser, rCam, timeStacker, camPos) =>
            {
                orig(self, sLeaser, rCam, timeStacker, camPos);

                if (self.pole.abstractCreature.IsVoided() || self.pole.abstractCreature.voidCreature)
                {
                    // Only the first decoratedLeafPairs pairs, with both leaves of each pair, are
                    // recolored, and all other leaves are left alone.
                    for (int i = 0; i < self.leafPairs; i++)
                    {
                        for (int j = 0; j < 2; j++)
                        {
                            if (i < self.decoratedLeafPairs)
                            {
                                // The weight toward the pole's current camouflage color is
                                // InverseLerp(decoratedLeafPairs / 2, decoratedLeafPairs, i)^0.6,
                                // where the lower bound uses integer division. With 10 decorated
                                // pairs, leaves 0 to 5 stay pure gold, and leaf 7 gets 0.4^0.6 ≈
                                // 0.58 toward the camouflage color.
                                sLeaser.sprites[self.LeafDecorationSprite(i, j)].color = Color.Lerp(RainWorld.SaturatedGold, Color.Lerp(self.blackColor, self.mimicColor, Mathf.Lerp(self.lastLookLikeAPole, self.lookLikeAPole, timeStacker)), Mathf.Pow(Mathf.InverseLerp(self.decoratedLeafPairs / 2, self.decoratedLeafPairs, i), 0.6f));
                            }
                        }
                    }
                }
            };

            On.Snail.ctor += (orig, self, abstractCreature, world) =>
            {
                orig(self, abstractCreature, world);

                if (self.abstractCreature.IsVoided() || self.abstractCreature.voidCreature)
                {
                    // Both entries of the shell color array are set to gold after the
                    // constructor's own choice.
                    self.shellColor[0] = RainWorld.SaturatedGold;
                    self.shellColor[1] = RainWorld.SaturatedGold;
                }
            };

            On.SnailGraphics.InitiateSprites += (orig, self, sLeaser, rCam) =>
            {
                orig(self, sLeaser, rCam);

                if (self.snail.abstractCreature.IsVoided() || self.snail.abstractCreature.voidCreature)
                {
                    // Sprites 4 and 5 are set to gold once, when the sprites are created.
                    sLeaser.sprites[4].color = RainWorld.SaturatedGold;
                    sLeaser.sprites[5].color = RainWorld.SaturatedGold;
                }
            };

            On.TentaclePlantGraphics.ApplyPalette += (orig, self, sLeaser, rCam, palette) =>
            {
                orig(self, sLeaser, rCam, palette);

                if (self.plant.abstractCreature.IsVoided() || self.plant.abstractCreature.voidCreature)
                {
                    // Sprites 1 through danglers.Length are treated as one sprite per dangler.
                    // Each is darkened by the room's darkness at the plant's root position.
                    for (int i = 0; i < self.danglers.Length; i++)
                    {
                        sLeaser.sprites[i + 1].color = Color.Lerp(RainWorld.SaturatedGold, palette.blackColor, rCam.room.Darkness(self.plant.rootPos));
                    }
                }
            };

            On.VultureGraphics.ctor += (orig, self, ow) =>
            {
                orig(self, ow);

                if (self.vulture.abstractCreature.IsVoided() || self.vulture.abstractCreature.voidCreature)
                {
                    Color.RGBToHSV(RainWorld.SaturatedGold, out float h, out float s, out float v);
                    float lightness = v * (1f - s / 2f);
                    float saturation = (v - lightness) / Math.Min(lightness, 1f - lightness);
                    // ColorA and ColorB are set to the same gold HSL color, using the same
                    // conversion as the cicada hook.
                    self.ColorA = new HSLColor(h, saturation, lightness);
                    self.ColorB = new HSLColor(h, saturation, lightness);
                }
            };

            On.VultureGraphics.DrawSprites += (orig, self, sLeaser, rCam, timeStacker, camPos) =>
            {
                orig(self, sLeaser, rCam, timeStacker, camPos);

                if (self.vulture.abstractCreature.IsVoided() || self.vulture.abstractCreature.voidCreature)
                {
                    // In shadow mode the eye and feather colors are left as the original draw set
                    // them.
                    if (!self.shadowMode)
                    {
                        sLeaser.sprites[self.EyesSprite].color = RainWorld.SaturatedGold;
                    }

                    for (int i = 0; i < self.vulture.tentacles.Length; i++)
                    {
                        for (int j = 0; j < self.feathersPerWing; j++)
                        {
                            if (!self.shadowMode)
                            {
                                // Feather color sprites are indexed per tentacle and per feather
                                // on each wing. They darken by the vulture's darkness only when
                                // MMF is on and the vulture is not a Miros vulture, and otherwise
                                // stay pure gold.
                                sLeaser.sprites[self.FeatherColorSprite(i, j)].color = Color.Lerp(RainWorld.SaturatedGold, self.palette.blackColor, ModManager.MMF && !self.IsMiros ? self.darkness : 0f);
                            }
                        }
                    }

                    if (self.IsMiros)
                    {
                        sLeaser.sprites[self.eyeTrail.sprite].color = RainWorld.SaturatedGold;
                    }
                }
            };

            On.VultureGraphics.ExitShadowMode += (orig, self, sLeaser, rCam, changeContainer) =>
            {
                orig(self, sLeaser, rCam, changeContainer);

                if (self.vulture.abstractCreature.IsVoided() || self.vulture.abstractCreature.voidCreature)
                {
                    // Without MMF the darkness is 0, so every blend below keeps its gold mix
                    // undarkened.
                    float darkness = ModManager.MMF ? self.darkness : 0f;

                    for (int i = 0; i < 2; i++)
                    {
                        // The back shields sit 85% of the way toward black and the front shields
                        // 55%, and both are then darkened further by darkness.
                        sLeaser.sprites[self.BackShieldSprite(i)].color = Color.Lerp(Color.Lerp(RainWorld.SaturatedGold, self.palette.blackColor, 0.85f), self.palette.blackColor, darkness);
                        sLeaser.sprites[self.FrontShieldSprite(i)].color = Color.Lerp(Color.Lerp(RainWorld.SaturatedGold, self.palette.blackColor, 0.55f), self.palette.blackColor, darkness);
                    }

                    for (int i = 0; i < 2; i++)
                    {
                        for (int j = 0; j < (sLeaser.sprites[self.AppendageSprite(i)] as TriangleMesh).verticeColors.Length; j++)
                        {
                            // The integer j / 2 gives each pair of vertices the same position, and
                            // the divisor is at least 24. With 30 vertices, j = 15 gives 14 / 29 ≈
                            // 0.48. InverseLerp(0.15, 0.7) then gives about 0.61, and the square
                            // root gives about 0.78 gold.
                            float position = j / 2 * 2f / Math.Max((sLeaser.sprites[self.AppendageSprite(i)] as TriangleMesh).verticeColors.Length - 1, 24);
                            float gold = Mathf.Clamp(Mathf.InverseLerp(0.15f, 0.7f, position), 0f, 1f);
                            gold = Mathf.Pow(gold, 0.5f);

                            if (self.albino)
                            {
                                (sLeaser.sprites[self.AppendageSprite(i)] as TriangleMesh).verticeColors[j] = Color.Lerp(Color.Lerp(self.palette.blackColor, RainWorld.SaturatedGold, gold), self.palette.blackColor, darkness);
                            }
                            else
                            {
                                (sLeaser.sprites[self.AppendageSprite(i)] as TriangleMesh).verticeColors[j] = Color.Lerp(Color.Lerp(self.palette.blackColor, RainWorld.SaturatedGold, gold), self.palette.blackColor, darkness);
                            }
                        }
                    }

                    if (self.vulture.kingTusks != null)
                    {
                        // King tusks are given gold as their palette color. The mask arrow is set
                        // to the midpoint of ColorA and ColorB, 53% toward black, then 10% toward
                        // gold, and then darkened.
                        self.vulture.kingTusks.ApplyPalette(self, self.palette, RainWorld.SaturatedGold, sLeaser, rCam);
                        sLeaser.sprites[self.MaskArrowSprite].color = Color.Lerp(Color.Lerp(Color.Lerp(HSLColor.Lerp(self.ColorA, self.ColorB, 0.5f).rgb, self.palette.blackColor, 0.53f), RainWorld.SaturatedGold, 0.1f), self.palette.blackColor, darkness);
                    }
                }
            };
        }
    }
}
