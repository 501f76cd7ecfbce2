/*
 * Runs the game-mode selection screen, where the player picks between arcade and survive. Init
 * takes two character works from CWManager, stacks them down from BasePos, and sets the cursor
 * from the current survive flag. Update reads triggered pad input from active players, wraps the
 * cursor, writes the choice back to Main.GAME_isSURVIVEMODE every frame and swaps the highlight
 * animations. Confirming moves on to difficulty selection. Release returns the works to the pool,
 * so it belongs after Init.
 */
using LanveNo.Action;
using LanveNo.System;
using LanveNo.EnemyAlgo;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace LanveNo.GameMode
{
    public static class GameModeSelect
    {
        enum GameMode
        {
            ARCADE,
            ARCADE_SELECTED,
            SURVIVE,
            SURVIVE_SELECTED,
        }

        /// <summary>
        /// One work per menu entry; entry n shows animation n*2 when idle and n*2+1 when
        /// highlighted.
        /// </summary>
        static CharWork[] GameModeCW = new CharWork[2];

        static Vector2 BasePos = new Vector2(256f, 124f);

        const int MENU_COLLUMN_COUNT = 2;

        /// <summary>
        /// Vertical spacing between entries, so entry 0 sits at Y 124 and entry 1 at Y 180.
        /// </summary>
        const float Offset = 56f;

        //---------------------------------------------------
        static Main main;
        /// <summary>
        /// 0 means arcade and 1 means survive, kept in range by the wrap in Update.
        /// </summary>
        static int MenuPos;


        //---------------------------------------------------
        public static void Init(Main _main)
        {

            for(int n = 0; n < GameModeCW.Length; n++)
            {
                GameModeCW[n] = CWManager.GetWork();
                // A null work from the pool skips setup for that entry only.
                if (GameModeCW[n] == null)
                    continue;

                GameModeCW[n].Init(Main.CHAR_KIND.SYS_GAMEMODE);
                GameModeCW[n].chrPos = BasePos;

                GameModeCW[n].chrPos.Y += Offset * n;
                CWManager.Anm_SetAnim_EFF(GameModeCW[n], n * 2);
            }

            if (Main.GAME_isSURVIVEMODE)
                MenuPos = 1;
            else
                MenuPos = 0;
        }


        public static void Release(Main main)
        {
            for(int n = 0; n < GameModeCW.Length; n++)
                CWManager.ReleaseWork(GameModeCW[n]);
        }

        public static void Update(Main main)
        {
            main.gameFont.Draw(192, 72, "SELECT GAME MODE");

            for (int i = 0; i < 4; i++)
            {
                if (GameManager.PL_Active[i])
                {
                    // Down is checked first, so if both trigger in one frame only down moves the
                    // cursor.
                    if ((GameStick.intPadTrigger[i] & GameStick.GPAD_COM_D) > 0u)
                    {
                        SoundManager.PlaySE(SoundManager.SEList.SE01_Select, 5, 5);

                        MenuPos++;
                        if (MenuPos >= MENU_COLLUMN_COUNT)
                            MenuPos = 0;
                    }
                    else if ((GameStick.intPadTrigger[i] & GameStick.GPAD_COM_U) > 0u)
                    {
                        SoundManager.PlaySE(SoundManager.SEList.SE01_Select, 5, 5);

                        MenuPos--;
                        if (MenuPos < 0)
                            MenuPos = MENU_COLLUMN_COUNT - 1;
                    }




                    if ((GameStick.intPadTrigger[i] & (GameStick.GPAD_START | GameStick.GPAD_A)) > 0u)
                    {
                        // The loop keeps going after a confirm, so later players' input is still
                        // read in the same frame.
                        main.ChangeGameMode(Main.GAMEMODE.DifficultSelect);
                        SoundManager.PlaySE(SoundManager.SEList.SE00_Entry, 5, 5);
                    }

                    // In either 4-play mode, reading stops after the first active player other
                    // than player 0.
                    if (Main.is4PLAYHELL_MODE_PAD && i != 0)
                        break;
                    if (Main.is4PLAYHELL_MODE_KB && i != 0)
                        break;
                }
            }

            // Written every frame, so the flag always matches the highlighted entry when the
            // screen is left.
            if (MenuPos == 0)
                Main.GAME_isSURVIVEMODE = false;
            else
                if (MenuPos == 1)
                    Main.GAME_isSURVIVEMODE = true;



            for (int n = 0; n < GameModeCW.Length; n++)
            {
                if (n == MenuPos)
                    CWManager.Anm_SetAnim_EFF(GameModeCW[n], n * 2 + 1);
                else
                    CWManager.Anm_SetAnim_EFF(GameModeCW[n], n * 2);
            }

        }



        public static void Draw(Main main)
        {
            main.objGraphics.GraphicsDevice.Clear(Color.Black);

            main.objSprite.Begin();
            main.objSprite.End();
        }


    }
}
