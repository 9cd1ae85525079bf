// Stand-in for the On.* hook events that are generated from the game. Adding a hook to On.X.M
// makes the stand-in game's own X.M (or constructor) run through it: X.M calls Call here with
// its own body as orig, and Call runs the hook, or orig alone when no hook was added.
using UnityEngine;

namespace On
{
    public static class AbstractCreature
    {
        public delegate void orig_CheckVoidseaArena(global::AbstractCreature self);
        public delegate void hook_CheckVoidseaArena(orig_CheckVoidseaArena orig, global::AbstractCreature self);
        public delegate bool orig_IsVoided(global::AbstractCreature self);
        public delegate bool hook_IsVoided(orig_IsVoided orig, global::AbstractCreature self);

        public static event hook_CheckVoidseaArena CheckVoidseaArena;
        public static event hook_IsVoided IsVoided;

        /// <summary>
        /// When more than one hook is added to one event, invoking the multicast delegate runs
        /// every hook in turn with the same orig, so the own body can run once per hook, and
        /// IsVoided returns only the last hook's result; MonoMod's generated On events chain the
        /// hooks instead, each later hook's orig calling the hook added before it.
        /// </summary>
        public static void Call(global::AbstractCreature self, orig_CheckVoidseaArena orig) => (CheckVoidseaArena ?? ((o, s) => o(s)))(orig, self);

        public static bool Call(global::AbstractCreature self, orig_IsVoided orig) => (IsVoided ?? ((o, s) => o(s)))(orig, self);
    }

    public static class Cicada
    {
        public delegate void orig_GenerateIVars(global::Cicada self);
        public delegate void hook_GenerateIVars(orig_GenerateIVars orig, global::Cicada self);

        public static event hook_GenerateIVars GenerateIVars;

        public static void Call(global::Cicada self, orig_GenerateIVars orig) => (GenerateIVars ?? ((o, s) => o(s)))(orig, self);
    }

    public static class JetFish
    {
        public delegate void orig_ctor(global::JetFish self, global::AbstractCreature abstractCreature, World world);
        public delegate void hook_ctor(orig_ctor orig, global::JetFish self, global::AbstractCreature abstractCreature, World world);

        public static event hook_ctor ctor;

        public static void Call(global::JetFish self, global::AbstractCreature abstractCreature, World world, orig_ctor orig) => (ctor ?? ((o, s, a, w) => o(s, a, w)))(orig, self, abstractCreature, world);
    }

    public static class EggBug
    {
        public delegate void orig_ctor(global::EggBug self, global::AbstractCreature abstractCreature, World world);
        public delegate void hook_ctor(orig_ctor orig, global::EggBug self, global::AbstractCreature abstractCreature, World world);

        public static event hook_ctor ctor;

        public static void Call(global::EggBug self, global::AbstractCreature abstractCreature, World world, orig_ctor orig) => (ctor ?? ((o, s, a, w) => o(s, a, w)))(orig, self, abstractCreature, world);
    }

    public static class Lizard
    {
        public delegate void orig_ctor(global::Lizard self, global::AbstractCreature abstractCreature, World world);
        public delegate void hook_ctor(orig_ctor orig, global::Lizard self, global::AbstractCreature abstractCreature, World world);

        public static event hook_ctor ctor;

        public static void Call(global::Lizard self, global::AbstractCreature abstractCreature, World world, orig_ctor orig) => (ctor ?? ((o, s, a, w) => o(s, a, w)))(orig, self, abstractCreature, world);
    }

    public static class Snail
    {
        public delegate void orig_ctor(global::Snail self, global::AbstractCreature abstractCreature, World world);
        public delegate void hook_ctor(orig_ctor orig, global::Snail self, global::AbstractCreature abstractCreature, World world);

        public static event hook_ctor ctor;

        public static void Call(global::Snail self, global::AbstractCreature abstractCreature, World world, orig_ctor orig) => (ctor ?? ((o, s, a, w) => o(s, a, w)))(orig, self, abstractCreature, world);
    }

    public static class LeechGraphics
    {
        public delegate void orig_DrawSprites(global::LeechGraphics self, RoomCamera.SpriteLeaser sLeaser, RoomCamera rCam, float timeStacker, Vector2 camPos);
        public delegate void hook_DrawSprites(orig_DrawSprites orig, global::LeechGraphics self, RoomCamera.SpriteLeaser sLeaser, RoomCamera rCam, float timeStacker, Vector2 camPos);

        public static event hook_DrawSprites DrawSprites;

        public static void Call(global::LeechGraphics self, RoomCamera.SpriteLeaser sLeaser, RoomCamera rCam, float timeStacker, Vector2 camPos, orig_DrawSprites orig) => (DrawSprites ?? ((o, s, l, r, t, c) => o(s, l, r, t, c)))(orig, self, sLeaser, rCam, timeStacker, camPos);
    }

    public static class LizardGraphics
    {
        public delegate void orig_ctor(global::LizardGraphics self, Creature ow);
        public delegate void hook_ctor(orig_ctor orig, global::LizardGraphics self, Creature ow);

        public static event hook_ctor ctor;

        public static void Call(global::LizardGraphics self, Creature ow, orig_ctor orig) => (ctor ?? ((o, s, w) => o(s, w)))(orig, self, ow);
    }

    public static class NeedleWormGraphics
    {
        public delegate void orig_DrawSprites(global::NeedleWormGraphics self, RoomCamera.SpriteLeaser sLeaser, RoomCamera rCam, float timeStacker, Vector2 camPos);
        public delegate void hook_DrawSprites(orig_DrawSprites orig, global::NeedleWormGraphics self, RoomCamera.SpriteLeaser sLeaser, RoomCamera rCam, float timeStacker, Vector2 camPos);

        public static event hook_DrawSprites DrawSprites;

        public static void Call(global::NeedleWormGraphics self, RoomCamera.SpriteLeaser sLeaser, RoomCamera rCam, float timeStacker, Vector2 camPos, orig_DrawSprites orig) => (DrawSprites ?? ((o, s, l, r, t, c) => o(s, l, r, t, c)))(orig, self, sLeaser, rCam, timeStacker, camPos);
    }

    public static class PoleMimicGraphics
    {
        public delegate void orig_DrawSprites(global::PoleMimicGraphics self, RoomCamera.SpriteLeaser sLeaser, RoomCamera rCam, float timeStacker, Vector2 camPos);
        public delegate void hook_DrawSprites(orig_DrawSprites orig, global::PoleMimicGraphics self, RoomCamera.SpriteLeaser sLeaser, RoomCamera rCam, float timeStacker, Vector2 camPos);

        public static event hook_DrawSprites DrawSprites;

        public static void Call(global::PoleMimicGraphics self, RoomCamera.SpriteLeaser sLeaser, RoomCamera rCam, float timeStacker, Vector2 camPos, orig_DrawSprites orig) => (DrawSprites ?? ((o, s, l, r, t, c) => o(s, l, r, t, c)))(orig, self, sLeaser, rCam, timeStacker, camPos);
    }

    public static class SnailGraphics
    {
        public delegate void orig_InitiateSprites(global::SnailGraphics self, RoomCamera.SpriteLeaser sLeaser, RoomCamera rCam);
        public delegate void hook_InitiateSprites(orig_InitiateSprites orig, global::SnailGraphics self, RoomCamera.SpriteLeaser sLeaser, RoomCamera rCam);

        public static event hook_InitiateSprites InitiateSprites;

        public static void Call(global::SnailGraphics self, RoomCamera.SpriteLeaser sLeaser, RoomCamera rCam, orig_InitiateSprites orig) => (InitiateSprites ?? ((o, s, l, r) => o(s, l, r)))(orig, self, sLeaser, rCam);
    }

    public static class TentaclePlantGraphics
    {
        public delegate void orig_ApplyPalette(global::TentaclePlantGraphics self, RoomCamera.SpriteLeaser sLeaser, RoomCamera rCam, RoomPalette palette);
        public delegate void hook_ApplyPalette(orig_ApplyPalette orig, global::TentaclePlantGraphics self, RoomCamera.SpriteLeaser sLeaser, RoomCamera rCam, RoomPalette palette);

        public static event hook_ApplyPalette ApplyPalette;

        public static void Call(global::TentaclePlantGraphics self, RoomCamera.SpriteLeaser sLeaser, RoomCamera rCam, RoomPalette palette, orig_ApplyPalette orig) => (ApplyPalette ?? ((o, s, l, r, p) => o(s, l, r, p)))(orig, self, sLeaser, rCam, palette);
    }

    public static class VultureGraphics
    {
        public delegate void orig_ctor(global::VultureGraphics self, Creature ow);
        public delegate void hook_ctor(orig_ctor orig, global::VultureGraphics self, Creature ow);
        public delegate void orig_DrawSprites(global::VultureGraphics self, RoomCamera.SpriteLeaser sLeaser, RoomCamera rCam, float timeStacker, Vector2 camPos);
        public delegate void hook_DrawSprites(orig_DrawSprites orig, global::VultureGraphics self, RoomCamera.SpriteLeaser sLeaser, RoomCamera rCam, float timeStacker, Vector2 camPos);
        public delegate void orig_ExitShadowMode(global::VultureGraphics self, RoomCamera.SpriteLeaser sLeaser, RoomCamera rCam, bool changeContainer);
        public delegate void hook_ExitShadowMode(orig_ExitShadowMode orig, global::VultureGraphics self, RoomCamera.SpriteLeaser sLeaser, RoomCamera rCam, bool changeContainer);

        public static event hook_ctor ctor;
        public static event hook_DrawSprites DrawSprites;
        public static event hook_ExitShadowMode ExitShadowMode;

        public static void Call(global::VultureGraphics self, Creature ow, orig_ctor orig) => (ctor ?? ((o, s, w) => o(s, w)))(orig, self, ow);

        public static void Call(global::VultureGraphics self, RoomCamera.SpriteLeaser sLeaser, RoomCamera rCam, float timeStacker, Vector2 camPos, orig_DrawSprites orig) => (DrawSprites ?? ((o, s, l, r, t, c) => o(s, l, r, t, c)))(orig, self, sLeaser, rCam, timeStacker, camPos);

        public static void Call(global::VultureGraphics self, RoomCamera.SpriteLeaser sLeaser, RoomCamera rCam, bool changeContainer, orig_ExitShadowMode orig) => (ExitShadowMode ?? ((o, s, l, r, c) => o(s, l, r, c)))(orig, self, sLeaser, rCam, changeContainer);
    }
}

namespace On.MoreSlugcats
{
    public static class YeekGraphics
    {
        public delegate void orig_ApplyPalette(global::MoreSlugcats.YeekGraphics self, RoomCamera.SpriteLeaser sLeaser, RoomCamera rCam, RoomPalette palette);
        public delegate void hook_ApplyPalette(orig_ApplyPalette orig, global::MoreSlugcats.YeekGraphics self, RoomCamera.SpriteLeaser sLeaser, RoomCamera rCam, RoomPalette palette);
        public delegate void orig_CreateCosmeticAppearance(global::MoreSlugcats.YeekGraphics self);
        public delegate void hook_CreateCosmeticAppearance(orig_CreateCosmeticAppearance orig, global::MoreSlugcats.YeekGraphics self);

        public static event hook_ApplyPalette ApplyPalette;
        public static event hook_CreateCosmeticAppearance CreateCosmeticAppearance;

        public static void Call(global::MoreSlugcats.YeekGraphics self, RoomCamera.SpriteLeaser sLeaser, RoomCamera rCam, RoomPalette palette, orig_ApplyPalette orig) => (ApplyPalette ?? ((o, s, l, r, p) => o(s, l, r, p)))(orig, self, sLeaser, rCam, palette);

        public static void Call(global::MoreSlugcats.YeekGraphics self, orig_CreateCosmeticAppearance orig) => (CreateCosmeticAppearance ?? ((o, s) => o(s)))(orig, self);
    }

    public static class DandelionPeach
    {
        public delegate void orig_ApplyPalette(global::MoreSlugcats.DandelionPeach self, RoomCamera.SpriteLeaser sLeaser, RoomCamera rCam, RoomPalette palette);
        public delegate void hook_ApplyPalette(orig_ApplyPalette orig, global::MoreSlugcats.DandelionPeach self, RoomCamera.SpriteLeaser sLeaser, RoomCamera rCam, RoomPalette palette);
        public delegate void orig_DrawSprites(global::MoreSlugcats.DandelionPeach self, RoomCamera.SpriteLeaser sLeaser, RoomCamera rCam, float timeStacker, Vector2 camPos);
        public delegate void hook_DrawSprites(orig_DrawSprites orig, global::MoreSlugcats.DandelionPeach self, RoomCamera.SpriteLeaser sLeaser, RoomCamera rCam, float timeStacker, Vector2 camPos);

        public static event hook_ApplyPalette ApplyPalette;
        public static event hook_DrawSprites DrawSprites;

        public static void Call(global::MoreSlugcats.DandelionPeach self, RoomCamera.SpriteLeaser sLeaser, RoomCamera rCam, RoomPalette palette, orig_ApplyPalette orig) => (ApplyPalette ?? ((o, s, l, r, p) => o(s, l, r, p)))(orig, self, sLeaser, rCam, palette);

        public static void Call(global::MoreSlugcats.DandelionPeach self, RoomCamera.SpriteLeaser sLeaser, RoomCamera rCam, float timeStacker, Vector2 camPos, orig_DrawSprites orig) => (DrawSprites ?? ((o, s, l, r, t, c) => o(s, l, r, t, c)))(orig, self, sLeaser, rCam, timeStacker, camPos);
    }

    public static class MSCRoomSpecificScript
    {
        public delegate void orig_AddRoomSpecificScript(Room room);
        public delegate void hook_AddRoomSpecificScript(orig_AddRoomSpecificScript orig, Room room);

        public static event hook_AddRoomSpecificScript AddRoomSpecificScript;

        public static void Call(Room room, orig_AddRoomSpecificScript orig) => (AddRoomSpecificScript ?? ((o, r) => o(r)))(orig, room);

        public static class VS_E05WrapAround
        {
            public delegate void orig_Update(global::MoreSlugcats.MSCRoomSpecificScript.VS_E05WrapAround self, bool eu);
            public delegate void hook_Update(orig_Update orig, global::MoreSlugcats.MSCRoomSpecificScript.VS_E05WrapAround self, bool eu);

            public static event hook_Update Update;

            public static void Call(global::MoreSlugcats.MSCRoomSpecificScript.VS_E05WrapAround self, bool eu, orig_Update orig) => (Update ?? ((o, s, e) => o(s, e)))(orig, self, eu);
        }
    }
}
