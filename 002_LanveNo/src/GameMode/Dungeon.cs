/*
 * Game view for stage play. Init sets the GET READY state and makes players and PRN visible, and
 * Draw picks and draws the stage background each frame.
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
    /// <summary>
    /// ダンジョンを描画するビュー
    /// </summary>
    static public class Dungeon
    {
        static private float BornTimer = 10.0f;

        static public Texture2D STG_BGTEX = null;   //ステージ背景画像

        /// <summary>
        /// 初期化
        /// </summary>
        static public void Init(Main _main)
        {
            GameManager.SetGameState(GameManager.GAME_State.MG_GETREADY);
            GameManager.PL_SetVisiblity(true);
            GameManager.PRN_SetVisiblity(true);
        }

        /// <summary>
        /// 解放
        /// </summary>
        static public void Release(Main main)
        {
        }

        /// <summary>
        /// 毎フレーム更新するメソッド
        /// </summary>
        static public void Update(Main main)
        {
        }

        static public void Draw(Main main)
        {
            if (Main.GAME_isSURVIVEMODE)
            {
                if (Main.Survive_AllClear_Count < 1)
                {
                    // In survive mode, integer division makes two stages share one background.
                    // After Survive_AllClear_Count full clears, 8 stages per clear are subtracted
                    // first, so stage 11 after one clear gives (11 - 8) / 2 = 1.
                    STG_BGTEX = StageManager.GetCurrentBG(GameManager.GM_CurrentStage / 2);
                }
                else
                {
                    STG_BGTEX = StageManager.GetCurrentBG((GameManager.GM_CurrentStage - (Main.Survive_AllClear_Count * 8)) / 2);
                }
            }
            else
            {
                // Arcade mode uses the stage number directly as the background index.
                STG_BGTEX = StageManager.GetCurrentBG(GameManager.GM_CurrentStage);
            }

            main.objSprite.Begin();
            main.objSprite.Draw(STG_BGTEX, Vector2.Zero, Color.White);
            main.objSprite.End();
        }
    }
}
