/*
 * Shows the trial-version ending screen. Init loads the ending picture the first time it runs,
 * stops any BGM and sets the game state to ENDING. Each frame Update starts the title BGM at frame
 * 30 and reads four pads. Start or a face button plays an entry sound and opens the marketplace
 * for a signed-in player, or the sign-in guide otherwise. Back exits the game. When not in trial
 * mode, Update moves straight to the title. Draw clears to black and draws the picture at the
 * origin.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;
using LanveNo.System;
using LanveNo.EnemyAlgo;

namespace LanveNo.GameMode
{
    class DemoOver_1stDemo
    {
        /// <summary>
        /// Keeps the texture loaded across visits, so only the first Init hits the content loader.
        /// </summary>
        static private bool	isLoadTexture	= false;
        static private Main				main;

        static private Texture2D		EndingMainScreen;

        static private int				BGMStartTimer;
        private const int				BGM_START_TIMER =(30);

        public static void Init(Main _main){

            main = _main;

            if( isLoadTexture == false ){

                EndingMainScreen	= main.objContent.Load<Texture2D>("Content/2D/Ending_1stDemo");

                isLoadTexture = true;
            }

            BGMStartTimer = 0;

			// 既に鳴っていたら止める
			SoundManager.StopBGM();

            GameManager.SetGameState( GameManager.GAME_State.ENDING);
        }

        public static void Release( Main main ){
            SoundManager.StopBGM();
        }


        /// <summary>
        /// エンディングデモ
        /// </summary>
        public static void Update(Main main){



            BGMStartTimer++;

            // The check uses ==, so the BGM starts exactly once, on the 30th Update after Init.
            if( BGMStartTimer == BGM_START_TIMER ){
                SoundManager.PlayBGM(SoundManager.BGMList.BGM00_Title );
            }

        	// Pad indices 0..3 are cast to PlayerIndex One to Four below.
        	for(int ip = 0; ip < 4; ip++){
				if((GameStick.intPadTrigger[ip] & (GameStick.GPAD_START | GameStick.GPAD_A | GameStick.GPAD_B | GameStick.GPAD_X | GameStick.GPAD_Y)) > 0){

                    LanveNo.System.SoundManager.PlaySE( LanveNo.System.SoundManager.SEList.SE00_Entry, 5, 5);

                    PlayerIndex Index = (PlayerIndex)ip;

                    SignedInGamerCollection Gamers = Gamer.SignedInGamers;
                    bool isSignedIn = false;
                    // Looks for a signed-in gamer who is using this pad's PlayerIndex.
                    for(int ig = 0; ig < Gamers.Count; ig++){
                        if(Gamers[ig].PlayerIndex == Index) {
                            isSignedIn = true;
                        }
                    }

					if(isSignedIn) {
						Guide.ShowMarketplace(Index);
					}
					else {
						// Opens the sign-in guide with one pane, limited to online profiles.
						Guide.ShowSignIn(1, true);
					}
				}

				if((GameStick.intPadTrigger[ip] & GameStick.GPAD_BACK) > 0){
					main.Exit();
				}
			}

            //製品版はタイトルに戻る！
            if( Main.isTRIAL_MODE == false ){
                main.ChangeGameMode( Main.GAMEMODE.Title );
            }
        }

		/// <summary>
		/// エンディングデモの描画
		/// </summary>
		public static void Draw(Main main){

			//バックバッファをクリアする
			main.objGraphics.GraphicsDevice.Clear(Color.Black);

			main.objSprite.Begin();
	
			main.objSprite.Draw(EndingMainScreen, Vector2.Zero, Color.White);

			main.objSprite.End();

		}
	}
}
