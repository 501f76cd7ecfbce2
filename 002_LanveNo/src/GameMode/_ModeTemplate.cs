/*
 * Skeleton of a game mode with the same Init, Release, Update and Draw entry points as the other
 * modes, whose Draw clears the screen.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using LanveNo.System;

namespace LanveNo.GameMode
{
    public static class _ModeTemplate //ゲームのメイン部分だけ切り出し
    {
        static Main main;

        public static void Init(Main _main)
        {
        }

        public static void Release(Main main)
        {
        }

        public static void Update(Main main)
        {
        }

        public static void Draw(Main main)
        {
            main.objGraphics.GraphicsDevice.Clear(Color.Black);
            // With nothing drawn between Begin and End, this mode only shows a black screen.
            main.objSprite.Begin();

            main.objSprite.End();
        }
    }
}
