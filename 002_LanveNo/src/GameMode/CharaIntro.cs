/*
 * Plays three intro images in turn, each fading in, holding and fading out by stepping through an
 * alpha table, then switches to the title mode. Any player pressing START, COM_R or B jumps to the
 * end. Init loads the textures for the current language once and resets the fade state, Update
 * advances that state each frame, and Draw blends the current image over black using color's
 * alpha.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using LanveNo.GameSystem;
using LanveNo.System;

namespace LanveNo.GameMode
{
    /// <summary>
	/// キャラ紹介ビュー
	/// </summary>
    static public class CharaIntro
    {
        #region フィールド
        /// <summary>
        /// テクスチャの最大枚数
        /// </summary>
		const int MaxIntroTexCount = 3 ;

        /// <summary>
        /// MAX　フェードタイマー
        /// </summary>
		const int FadeTimer_End = 15 ;

        /// <summary> タイトル変数 </summary>
		static Texture2D[] Title_CharaIntro	= new Texture2D[MaxIntroTexCount] ;
		
        /// <summary> カラー変数 </summary>
		static Color	color				= Color.White ;
		
        /// <summary> テクスチャカウンター </summary>
		static int		cTexCount			= 0 ;
		
        /// <summary> フェード　タイマー</summary>
		static int		FadeTimer			= 0 ;
		
        /// <summary> 透過度テーブルの位置 </summary>
		static byte		Fade_AlphaCount		= 0 ;
		
        /// <summary> 透過度 </summary>
		static byte[]	Fade_AlphaArray		= new byte[]{ 0, 0, 63, 127, 191, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 255, 191, 127, 63, 0, 0, 0, 0 } ;
        
        /// <summary> thisのメイン変数 </summary>
        static Main main;
        
        static Texture2D cTex ;

        /// <summary> テクスチャロードした記録用、多重読み込みを防ぐため </summary>
        static private bool isLoadTexture = false;
        #endregion

        static public void Init(Main _main)
        {
            main = _main;

            // Textures are loaded only on the first Init; later calls reuse the cached array.
            if (isLoadTexture == false)
            {
                if (Main.isJAPANESE)
                {
                    Title_CharaIntro[0] = main.objContent.Load<Texture2D>("Content/Title/Title_CharaIntro1");
                    Title_CharaIntro[1] = main.objContent.Load<Texture2D>("Content/Title/Title_CharaIntro2");
                    Title_CharaIntro[2] = main.objContent.Load<Texture2D>("Content/Title/Title_CharaIntro3");
                }
                else
                {
                    Title_CharaIntro[0] = main.objContent.Load<Texture2D>("Content/Title/Title_CharaIntro1_Eng");
                    Title_CharaIntro[1] = main.objContent.Load<Texture2D>("Content/Title/Title_CharaIntro2_Eng");
                    Title_CharaIntro[2] = main.objContent.Load<Texture2D>("Content/Title/Title_CharaIntro3_Eng");
                }

                isLoadTexture = true;
            }

            cTexCount			= 0 ;
			color				= Color.White ;
			color.A				= 0 ;
			FadeTimer			= 0 ;
			Fade_AlphaCount		= 0 ;
			cTex				= Title_CharaIntro[0] ;

            GameManager.SetGameState(GameManager.GAME_State.INTRO);

            //ステージナンバーウィンドウ
            for(int playerCnt=0; playerCnt<4; playerCnt++)
            {
                Interface.SetMessage( playerCnt, Interface.WndMsg.NOT_AVAILABLE );
            }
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
			cTex				= Title_CharaIntro[cTexCount] ;

			color.A				= Fade_AlphaArray[ Fade_AlphaCount ] ;
			// FadeTimer counts frames within the current alpha entry.
			FadeTimer			++ ;

			//後サウンドフェードアウト
			if( Fade_AlphaCount == ( Fade_AlphaArray.Length - 10 ) && cTexCount >= 2 )
			{
				SoundManager.SetFadeOutBGM( 2.0F ) ;
			}

			// Each table entry is held for 16 frames because FadeTimer must exceed 15, so an image
			// lasts 16 frames per entry.
			if( FadeTimer > FadeTimer_End )
			{
				FadeTimer = 0 ;
				Fade_AlphaCount ++ ;

				//フェードが終わったら次の画像へ
				if( Fade_AlphaCount >= Fade_AlphaArray.Length )
				{
					cTexCount ++ ;
					Fade_AlphaCount = 0 ;
					// After the third image the mode switches to Title, and the index returns to 0
					// for the next time the intro runs.
					if( cTexCount >= MaxIntroTexCount )
					{
						//画面を切り換える
						main.ChangeGameMode( Main.GAMEMODE.Title ) ;

						cTexCount = 0 ;
					}
				}
			}
			
			//スキップ処理
			for( int iPLCounter = 0; iPLCounter < 4; iPLCounter ++ )
			{
				// Skipping selects the last image at the last table entry, whose alpha is 0. The
				// next advance then runs past the table's end and switches to Title.
				if( ( GameStick.intPadTrigger[ iPLCounter ] & ( GameStick.GPAD_START | GameStick.GPAD_COM_R | GameStick.GPAD_B ) ) != 0 )
				{
					cTexCount = 2 ;
					Fade_AlphaCount = ( byte )( Fade_AlphaArray.Length - 1 ) ;
				}
			}
        }

        /// <summary>
        /// 描画
        /// </summary>
        static public void Draw(Main main)
        {
            //画面クリア
            main.objGraphics.GraphicsDevice.Clear(Color.Black);
            // NonPremultiplied blending lets color.A from the alpha table fade the texture against
            // the black clear.
            main.objSprite.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);

				main.objSprite.Draw( cTex , Vector2.Zero , color ) ;
            
            main.objSprite.End();
        }
    }
}
