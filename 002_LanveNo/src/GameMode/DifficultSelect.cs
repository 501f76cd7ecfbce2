/*
 * Difficulty selection screen. Init takes four character works from CWManager and stacks them as
 * windows 48 px apart, starting at (256,116). Each frame, Update lets active players cycle
 * Main.GAME_Difficulty through 0-3 and confirm to BeforePlaying or cancel to GameModeSelect. It
 * then switches the chosen window to its highlighted animation. Release returns the four works to
 * the manager.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using LanveNo.Action;
using LanveNo.Stage;
using LanveNo.System;
using LanveNo.GameSystem;

namespace LanveNo.GameMode
{
    static public class DifficultSelect
    {
        private static CharWork[] DifcltCW = new CharWork[4];
        private static CharWork[] GameModeCW = new CharWork[2];

        private static Vector2 BasePos = new Vector2(256.0f, 116.0f);
        private const float Offset = 48.0f;

        static private Main main;

        enum GameMode
        {
            ARCADE = 0,
            ARCADE_SELECTED  = 1,
            SURVIVE = 2,
            SURVIVE_SELECTED = 3,
        }

        static public void Init(Main _main)
        {
            for (int i = 0; i < DifcltCW.Length; i++)
            {
                DifcltCW[i] = CWManager.GetWork();

                if (DifcltCW[i] != null)
                {
                    //初期化
                    DifcltCW[i].Init(Main.CHAR_KIND.SYS_DIFFICULTY);
                    DifcltCW[i].chrPos = BasePos;
                    // Window i sits at Y = 116 + 48·i, so difficulty 3 is at 260.
                    DifcltCW[i].chrPos.Y += (Offset * i);

                    //EFF_WINDOW アニメーション            
                    CWManager.Anm_SetAnim_EFF(DifcltCW[i], i*2);
                }
            }
        }

        static public void Release(Main main)
        {
            for (int i = 0; i < DifcltCW.Length; i++)
            {
                CWManager.ReleaseWork(DifcltCW[i]);
            }
        }

        static public void Update(Main main)
        {
            main.gameFont.Draw(192, 72, "SELECT DIFFICULTY");
            
            for (int i = 0; i < 4; i++)
            {
                //プレイヤーが存在してない場合はスキップ
                if (GameManager.PL_Active[i] == false) continue;

                //難易度変更処理
                if ((GameStick.intPadTrigger[i] & GameStick.GPAD_COM_D) > 0)
                {
                    SoundManager.PlaySE(SoundManager.SEList.SE01_Select, 5, 5);
                    Main.GAME_Difficulty++;
                    // Down wraps from 3 back to 0 and up wraps from 0 to 3, so any player can
                    // cycle through all four levels.
                    if (Main.GAME_Difficulty >= 4) Main.GAME_Difficulty = 0; 
                }
                else if ((GameStick.intPadTrigger[i] & GameStick.GPAD_COM_U) > 0)
                {
                    SoundManager.PlaySE(SoundManager.SEList.SE01_Select, 5, 5);
                    Main.GAME_Difficulty--;
                    if (Main.GAME_Difficulty < 0) Main.GAME_Difficulty = 3;  
                }

                //数値ウィンドウに難易度を表示
                Interface.SetStageNum(0, Main.GAME_Difficulty);

                //決定で次の画面に
                if ((GameStick.intPadTrigger[i] & (GameStick.GPAD_START | GameStick.GPAD_A)) > 0)
                {
                    // The loop is not left here, so later players' input in the same frame is
                    // still read after a mode change is requested.
                    main.ChangeGameMode(Main.GAMEMODE.BeforePlaying);
                    SoundManager.PlaySE(SoundManager.SEList.SE00_Entry, 5, 5);
                }

                //キャンセル
                if ((GameStick.intPadTrigger[i] & GameStick.GPAD_B) > 0)
                {
                    main.ChangeGameMode(Main.GAMEMODE.GameModeSelect);
                    SoundManager.PlaySE(SoundManager.SEList.SE02_Cancel, 5, 5);
                }

                //４人体験版
                if ((Main.is4PLAYHELL_MODE_PAD && i != 0) || (Main.is4PLAYHELL_MODE_KB && i != 0) || Main.is4PLAYHELL_MODE_PAD)
                {
                    // With the pad flag set, only the first active player is handled. With the
                    // keyboard flag, the loop stops after the first active player other than 0.
                    break;
                }
            }

            //モードによってウィンドウのバックを変更
            for (int i = 0; i < DifcltCW.Length; i++)
            {
                // Every window is refreshed each frame, so only the one matching the current
                // difficulty shows its highlighted animation.
                if (i == Main.GAME_Difficulty)
                {
                    CWManager.Anm_SetAnim_EFF(DifcltCW[i], i*2 + 1);
                }
                else
                {
                    CWManager.Anm_SetAnim_EFF(DifcltCW[i], i*2);
                }
            }
        }

        static public void Draw(Main main)
        {
            main.objGraphics.GraphicsDevice.Clear(Color.Black);

            main.objSprite.Begin();

            main.objSprite.End();
        }
    }
}
