/*
 * Shows a debug menu that lists every game mode by name, with a nudging cursor arrow. Up and down
 * on player 1's pad move the cursor with wraparound, A switches to the selected mode, and B spawns
 * a testalgo character with a random animation. Init resets the cursor and takes one work for a
 * fixed character, which Release gives back. Draw clears the screen and prints the list.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using LanveNo.System;

namespace LanveNo.GameMode
{
    public static class DebugMenu
    {
        static int intCursor;
        static int intCursorAnime;
        static CharWork test;

        public static void Init(Main main)
        {
            intCursor = 0;
            intCursorAnime = 0;

            // This work is held in test until Release returns it to the pool.
            test = CWManager.GetWork();
            test.Init(Main.CHAR_KIND.ENE_GBKING);
            test.chrPos.X = 320;
            test.chrPos.Y = 320;
            test.spAnmNum = 0;
        }

        public static void Release(Main main)
        {
            CWManager.ReleaseWork(test);
        }

        public static void Update(Main main)
        {
            // Masking with 3 cycles 0 to 3, shifting the arrow 0 to 3 pixels right each frame.
            intCursorAnime = (intCursorAnime + 1) & 3;
            if ((GameStick.intPadTrigger[0] & GameStick.GPAD_COM_D) > 0)
            {
                intCursor++;
                // GAMEMODE.End marks the end of the list and is never selectable, so the cursor
                // wraps from the last real mode to 0.
                if (intCursor >= (int)Main.GAMEMODE.End)
                {
                    intCursor = 0;
                }
            }
            if ((GameStick.intPadTrigger[0] & GameStick.GPAD_COM_U) > 0)
            {
                intCursor--;
                if (intCursor < 0)
                {
                    intCursor = (int)Main.GAMEMODE.End - 1;
                }
            }
            if ((GameStick.intPadTrigger[0] & GameStick.GPAD_A) > 0)
            {
                main.ChangeGameMode((Main.GAMEMODE)intCursor);
            }
            if ((GameStick.intPadTrigger[0] & GameStick.GPAD_B) > 0)
            {
                Random rnd = new Random();
                CharWork cw = CWManager.GetWork();
                if (cw != null)
                {
                    EnemyAlgo.testalgo.Init(cw);
                    // Picks an animation index from 0 up to AnimationCount - 1 for the new work.
                    cw.spAnmNum = rnd.Next(cw.spx.AnimationCount);
                }
            }
        }

        public static void Draw(Main main)
        {

            //画面全体をクリアする
            main.objGraphics.GraphicsDevice.Clear(Color.DarkViolet);

            main.objSprite.Begin();

            for (int i = 0; i < (int)(Main.GAMEMODE.End); i++)
            {
                if ((Main.GAMEMODE)i != Main.GAMEMODE.End)
                {
                    main.objSprite.DrawString(main.objDebugFont, ((Main.GAMEMODE)i).ToString(), new Vector2(64, 32 + 16 * i), Color.White);
                }
            }
            // The arrow row uses the same 16-pixel spacing as the list, so it lines up with the
            // mode at intCursor.
            main.objSprite.DrawString(main.objDebugFont, ">", new Vector2(48 + intCursorAnime, 32 + 16 * intCursor), Color.White);
            main.objSprite.End();

        }



    }
}
