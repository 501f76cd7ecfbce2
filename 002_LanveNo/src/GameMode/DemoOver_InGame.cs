/*
 * The end-of-demo screen, kept in static state. Init must run first: it stores main, loads the
 * ending image once per process, resets the music timer, stops the BGM and sets the game state to
 * ENDING. Each frame, Update counts toward starting the title BGM, polls all four pads to open the
 * marketplace or sign-in, exit the game, or switch to SkillSetup once the trial flag is false.
 * Draw shows the image full screen on black.
 */
using Microsoft.Xna.Framework;                  // ベースライブラリ
using Microsoft.Xna.Framework.Audio;            // 音
using Microsoft.Xna.Framework.Content;          // データアクセス
using Microsoft.Xna.Framework.GamerServices;   // マルチプレイ、実績など
using Microsoft.Xna.Framework.Graphics;         // グラフィック
using Microsoft.Xna.Framework.Input;            // ゲームパッド制御
using Microsoft.Xna.Framework.Media;            // カメラ・メディア
using LanveNo;
using LanveNo.System;

namespace LanveNo.GameMode
{
    class DemoOver_InGame
    {
        private const int BGM_START_TIMER = 30;

        private static Main main;
        /// <summary>
        /// Static, so it keeps the texture from being loaded again when the screen is entered a
        /// second time.
        /// </summary>
        private static bool isLoadTexture = false;

        private static Texture2D EndingMainScreen;

        private static int BGMStartTimer;

        public static void Init(Main _main)
        {
            main = _main;

            if (isLoadTexture == false)
            {
                EndingMainScreen = main.objContent.Load<Texture2D>("Content/2D/Ending_1stDemo");

                isLoadTexture = true;
            }

            // Resetting here restarts the 30-frame BGM delay on every entry to this screen.
            BGMStartTimer = 0;

            SoundManager.StopBGM();

            GameManager.SetGameState(GameManager.GAME_State.ENDING);
        }


        public static void Release(Main main)
        {
            //BGMを停止
            SoundManager.StopBGM();
        }


        /// <summary>
        /// 更新処理
        /// </summary>
        /// <param name="main"></param>
        public static void Update(Main main)
        {
            // The counter keeps growing past the limit, and the equality test makes the title BGM
            // start once, on the 30th Update after Init.
            BGMStartTimer++;

            if (BGMStartTimer == BGM_START_TIMER)
            {
                SoundManager.PlayBGM(SoundManager.BGMList.BGM00_Title);
            }

            //ボタンを押したらマーケットプレース、未サインインならサインイン画面を表示
            for (int i = 0; i < 4; ++i)
            {
                // Masks this pad's trigger bits against START, A, B, X and Y, so any one of the
                // five buttons counts.
                if ((GameStick.intPadTrigger[i] & (GameStick.GPAD_START | GameStick.GPAD_A | GameStick.GPAD_B | GameStick.GPAD_X | GameStick.GPAD_Y)) > 0)
                {
                    SoundManager.PlaySE(SoundManager.SEList.SE00_Entry, 5, 5);

                    // Loop index 0..3 maps to PlayerIndex One..Four.
                    PlayerIndex index = (PlayerIndex)(i);

                    SignedInGamerCollection gamers = Gamer.SignedInGamers;

                    bool exists = false;

                    // Scans every signed-in gamer, and exists becomes true if any of them is on
                    // this pad.
                    for (int j = 0; j < gamers.Count; j++)
                    {
                        if (gamers[j].PlayerIndex == index)
                        {
                            exists = true;
                        }
                    }

                    if (exists)
                    {
                        Guide.ShowMarketplace(index);
                    }
                    else
                    {
                        // Opens the sign-in guide with one pane, limited to online profiles.
                        Guide.ShowSignIn(1, true);
                    }
                }

                //BACKボタンでゲーム終了
                if ((GameStick.intPadTrigger[i] & GameStick.GPAD_BACK) > 0)
                {
                    // BACK is checked on each pad in the same loop, so any controller can exit.
                    main.Exit();
                }
            }

            #region 体験版用コード

            // Checked every frame, so when the trial flag turns false the mode changes to
            // SkillSetup on that Update.
            if (Main.isTRIAL_MODE == false)
            {
                main.ChangeGameMode(Main.GAMEMODE.SkillSetup);
            }

            #endregion
        }


        /// <summary>
        /// 描画処理
        /// </summary>
        /// <param name="main"></param>
        public static void Draw(Main main)
        {
            // Clears to black, then draws the image unscaled at the top-left corner.
            main.objGraphics.GraphicsDevice.Clear(Color.Black);

            main.objSprite.Begin();

            main.objSprite.Draw(EndingMainScreen, Vector2.Zero, Color.White);

            main.objSprite.End();
        }
    }
}
