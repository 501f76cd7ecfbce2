/*
 * Runs the pre-game instructions screen. A full-screen picture slides in vertically and waits for
 * a button from any active pad. It then slides out and starts the dungeon, returns to difficulty
 * select, or swaps to a second page of survival-mode rules. Init loads both pictures once, picks
 * Japanese or English caption arrays, resets the slide and requests effect sprites. Update
 * advances a five-state slide machine and draws captions at the same vertical offset, and Draw
 * paints the current picture at that offset; the static fields carry this state between frames, so
 * Init must run before Update.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Input;
using LanveNo.System;
namespace LanveNo.GameMode
{
	public static class Scn_BeforePlaying
	{
		// 操作説明画面表示状態
		private enum ScreenState
		{
			IN_UP,
			IN_DOWN,
			WAIT,
			OUT_UP,
			OUT_DOWN,
		};

		/// <summary>
		/// Only Y is ever changed, so X stays 0 and everything moves vertically; 360 and -360 are
		/// the start and end points of each slide.
		/// </summary>
		private static Vector2			cPos = Vector2.Zero;
		private static bool				isLoadTexture = false;
		private static bool				isGetAllSPX = false;

		private static Main				main;
		private static Texture2D		BeforePlay_TEX;
		private static Texture2D		SurviveRule_TEX;		// サバイバルモードのルール説明画像
		private static Texture2D		cTex;
		private static int				cTexCount;
		/// <summary>
		/// Equals the number of caption pages Init places in StrList and VecList; any cTexCount
		/// outside 0..1 is treated as leaving this screen.
		/// </summary>
		private const int				MaxHowToPlayTEXCount = 2;
		/// <summary>
		/// Copied into cTexCount when a slide-out ends; Init sets it to 0 and nothing here changes
		/// it afterwards.
		/// </summary>
		private static int				nextTexCount;
		private static bool				isBackTitle;
		private static bool				isDisplaySurviveRule;	// サバイバルモードのルール説明を表示したか
		private static ScreenState		cScreentState;
		// 表示する文字
		private static List<string[]>  StrList = new List<string[]>();
		/// <summary>
		/// Index 0 holds the controls page and index 1 the survival rules page. Drawing loops over
		/// a page's positions and reads the strings with the same counter, so each string array
		/// must be at least as long as its position array.
		/// </summary>
		private static List<Vector2[]>  VecList = new List<Vector2[]>();
		// 説明文字列
		private static string[]		Words_01 = new string[]{
			"あそぶまえに",
			"ガード", "いどう", "こうげき", "ひっさつわざ",				// 操作「ㄅㄆㄇ」
			"バリケードつくる/アップグレード", "カタパルトに", "のる/おりる",	// バリケード関連
			"ダメージをうけた バリケードは ㄅのこうげきで なおせます!",	// ダメージをうけたバリケード
			"ボタンをおすと\u3000ゲームかいし",								// ゲームスタートボタン
		};
		// 表示位置
		private static Vector2[]		Pos_01 = new Vector2[]{
			new Vector2(248,24),	// "あそぶまえに"
			new Vector2(152,56+0),	// "ガード"
			new Vector2(96,56+64),	// "いどう"
			new Vector2(376,56+152),// "こうげき"
			new Vector2(416,56+56), 	// "ひっさつわざ"
			new Vector2(336,56-16),	// "バリケードつくる/アップグレード"
			new Vector2(288,56+24),	// "カタパルトに"
			new Vector2(304,96),	// "のる/おりる"
			new Vector2(144,296),	// "ダメージをうけた バリケードは ㄅのこうげきで なおせます!"
			new Vector2(336,320),	// "ボタンをおすと ゲームかいし"
		};

		/// <summary>
		/// Pairs entry by entry with Pos_02; both hold 17 items.
		/// </summary>
		private static string[]		Words_02 = new string[]{
			"サバイバルモード ルール",					// 0:サヴァ・ルール
			"・きほんルール", 							// 1:きほんルール
			"ステージクリア しても",					// 2:ステクリ
			"バリケードは もちこし",					// 3:
			"カタパルトは 1つしか",					// 4:カタパルト
			"せっち できない",							// 5:
			"・ステージ クリア すると",					// 6:ステクリ
			"ひめの HP10% かいふく",					// 7:ｈｐ
			"ボーナス ポイントが もらえる",				// 8:ぼーなす
			"ランダムに スキルアップ!",				// 9:スキルアップ
			"ただし ラブポイントが たりないと",			// 10:
			"スキルアップ なし",						// 11:
			"・ぜんステージ クリア すると",				// 12:ぜんステクリ
			"ステージ12に もどる",						// 13:
			"すべての バリケードが レベルダウン",		// 14:
			"バリケードの せっちコストが アップ",		// 15:
			"ボタンをおすと\u3000ゲームかいし",				// 16:gameStart
		};
		// 表示位置
		private static Vector2[]		Pos_02 = new Vector2[]{
			new Vector2(224,24),	// "サバイバルモード ルール"
			new Vector2(64,48),		// "・きほんルール"
			new Vector2(192,64),	// "ステージクリア しても"
			new Vector2(192,80),	// "バリケードは もちこし"
			new Vector2(192,104),	// "カタパルトは 1つしか"
			new Vector2(192,120),	// "せっち できない"
			new Vector2(64,184),	// "・ステージ クリア すると"
			new Vector2(192,200),	// "ひめの HP10% かいふく"
			new Vector2(192,216),	// "ボーナス ポイントが もらえる"
			new Vector2(192,232),	// "ランダムに スキルアップ!"
			new Vector2(192,248),	// "ただし ラブポイントが たりないと"
			new Vector2(192,264),	// "スキルアップ なし"
			new Vector2(320,48),	// "・ぜんステージ クリア すると"
			new Vector2(328,64),	// "ステージ12に もどる"
			new Vector2(328,80),	// "すべての バリケードが レベルダウン"
			new Vector2(328,96),	// "バリケードの せっちコストが アップ"
			new Vector2(336,320),	// "ボタンをおすと ゲームかいし"
		};
				// 説明文字列
		private static string[]		Words_01e = new string[]{
			"RULES",
			"GUARD", "MOVE", "ATTACK", "KILLER",				// 操作「ㄅㄆㄇ」
			"SHOT", "BUILD/UPGRADE", "BARRICADES", 				// バリケード関連
			"GET ON/OFF", "CATAPULT",							// カタパルト
			"ATTACK BY ㄅBUTTON TO REPAIR DAMAGED BARRICADES",	// ダメージをうけたバリケード
			"PUSH ANY KEY",										// ゲームスタートボタン
			"TO START",											// ゲームスタートボタン
		};
		// 表示位置
		private static Vector2[]		Pos_01e = new Vector2[]{
			new Vector2(248,24),	// "RULES"
			new Vector2(152,56),	// "GUARD"
			new Vector2(88,120),	// "MOVE"
			new Vector2(376,208),	// "ATTACK"
			new Vector2(416,112), 	// "KILLER"
			new Vector2(448,120), 	// "SHOT"
			new Vector2(336,40),	// "BUILD/UPGRADE"
			new Vector2(344,48-0),	// "BARRICADES"
			new Vector2(272,64+32),	// "GET ON/OFF"
			new Vector2(296,72+32),	// "CATAPULT"
			new Vector2(72,296),	// "ATTACK BY ㄅBUTTON TO REPAIR DAMAGED BARRICADES"
			new Vector2(336,312),	// "PUSH ANY KEY"
			new Vector2(384,320),	// "TO START"
		};

		/// <summary>
		/// Has 18 entries, one more than Words_02, because the start prompt is split over two
		/// lines; Pos_02e has the same count.
		/// </summary>
		private static string[]		Words_02e = new string[]{
			"SURVIVAL RULE",				// 0:サヴァ・ルール
			"・CARDINAL RULE",				// 1:きほんルール
			"MAINTAIN THE",						// 2:
			"BARRICADE STATE",					// 3:
			"YOU CAN SET",						// 4:
			"1 CATPULT ONLY",					// 5:
			"・WHEN YOU STAGE CLEAR",			// 6:
			"HEAL PRINCESS 10%",				// 7:
			"GET BONUS POINTS",					// 8:
			"RANDOM SKILL LVUP",				// 9:
			"WHEN THE ENOUGH",					// 10:
			"POINTS YOU HAVE",					// 11:
			"・WHEN ALL STAGE CLEAR",			// 12:
			"BACK TO STAGE 12",					// 13:
			"BARRICADE LV DOWN",				// 14:
			"BARRICADE COST UP",				// 15:
			"PUSH ANY KEY",						// 16:gameStart
			"TO START",							// 17:gameStart
		};
		// 表示位置
		private static Vector2[]		Pos_02e = new Vector2[]{
			new Vector2(224,24),	// "SURVIVAL RULE"
			new Vector2(64,48),		// "・CARDINAL RULE"
			new Vector2(192,64),	// "MAINTAIN THE"
			new Vector2(192,80),	// "BARRICADE STATE"
			new Vector2(192,104),	// "YOU CAN SET"
			new Vector2(192,120),	// "1 CATPULT ONLY"
			new Vector2(64,184),	// "・WHEN YOU STAGE CLEAR"
			new Vector2(192,200),	// "HEAL PRINCESS 10%"
			new Vector2(192,216),	// "GET BONUS POINTS"
			new Vector2(192,232),	// "RANDOM SKILL LVUP"
			new Vector2(192,248),	// "WHEN THE ENOUGH"
			new Vector2(192,264),	// "POINTS YOU HAVE"
			new Vector2(320,48),	// "・WHEN ALL STAGE CLEAR"
			new Vector2(328,64),	// "BACK TO STAGE 12"
			new Vector2(328,80),	// "BARRICADE LV DOWN"
			new Vector2(328,96),	// "BARRICADE COST UP"
			new Vector2(336,312),	// "PUSH ANY KEY"
			new Vector2(384,320),	// "TO START"
		};

		/// <summary>
		/// Safe to call again on each entry. The textures load only the first time, guarded by
		/// isLoadTexture. The caption lists are cleared before refilling, so they always hold
		/// exactly two pages for the current language.
		/// </summary>
		public static void Init(Main _main)
		{
			main = _main;
			//----------------------------------------------------------
			// 読み込み対象ファイル名
			// 「操作説明画像」
			// 「サバイバルモードの説明画像」
			//----------------------------------------------------------
			if(isLoadTexture == false)
			{
				BeforePlay_TEX	= main.objContent.Load<Texture2D>("Content/Title/BeforePlaying");
				SurviveRule_TEX	= main.objContent.Load<Texture2D>("Content/Title/SurviveModeRule");
				isLoadTexture = true;
			}
			//----------------------------------------------
			// 表示文の言語設定
			//----------------------------------------------
			if(Main.isJAPANESE)
			{
				StrList.Clear();	// 表示文字を設定
				StrList.Add(Words_01);
				StrList.Add(Words_02);
				VecList.Clear();	// 表示位置を設定
				VecList.Add(Pos_01);
				VecList.Add(Pos_02);
			}
			else
			{
				StrList.Clear();	// 表示文字を設定
				StrList.Add(Words_01e);
				StrList.Add(Words_02e);
				VecList.Clear();	// 表示位置を設定
				VecList.Add(Pos_01e);
				VecList.Add(Pos_02e);
			}
			//----------------------------------------------------------
			// 初期化
			//----------------------------------------------------------
			cTexCount		= 0;
			nextTexCount	= 0;
			cTex	= BeforePlay_TEX;
			cPos.Y			= 360;
			cScreentState	= ScreenState.IN_UP;
			isBackTitle		= false;	// タイトル画面へ戻らない
			isDisplaySurviveRule	= false;	// サバイバルモードのルール説明を表示するか
			//----------------------------------------------------------
			// エフェクトリソース
			//----------------------------------------------------------
			GameManager.SpxCollection_Load(Main.CHAR_KIND.EF_LOVE);
			GameManager.SpxCollection_Load(Main.CHAR_KIND.EF_ROCK);
			GameManager.SpxCollection_Load(Main.CHAR_KIND.EF_SECRET);
			GameManager.SpxCollection_Load(Main.CHAR_KIND.EF_SP_ATK);
			GameManager.SpxCollection_Load(Main.CHAR_KIND.EF_YK2MAN);
			//----------------------------------------------------------
		}

		public static void Release(Main main)
		{
		}

		/// <summary>
		/// Besides advancing the slide, this also draws the captions, so it relies on Init having
		/// filled StrList and VecList with two pages each.
		/// </summary>
		public static void Update(Main main)
		{
			//----------------------------------------------------------
			// 表示画面 状態制御
			//----------------------------------------------------------
			switch(cScreentState)
			{
				//----------------------------------
				// 上から表示画面がスライド
				//----------------------------------
				case ScreenState.IN_UP:
					if(cPos.Y > 0)
					{
						// Each step shrinks as Y nears 0. From 360 it moves 10 + 36 = 46 to 314,
						// then 10 + 31.4 = 41.4 to 272.6; the overshoot past 0 is clamped below.
						cPos.Y -= 10.0f + (float)(cPos.Y * 0.1f);
					}
					else if(cPos.Y <= 0)
					{
						cPos.Y = 0.0f;
						cScreentState = ScreenState.WAIT;
					}
					break;
				//----------------------------------
				// 下から表示画面がスライド
				//----------------------------------
				case ScreenState.IN_DOWN:
					if(cPos.Y < 0)
					{
						// Mirrors IN_UP for negative Y: from -360 the step is 10 + 36 = 46 to
						// -314, shrinking as Y nears 0.
						cPos.Y += 10.0f + (float)(cPos.Y * -0.1f);
					}
					else if(cPos.Y >= 0)
					{
						cPos.Y = 0.0f;
						cScreentState = ScreenState.WAIT;
					}
					break;
				//----------------------------------
				// 待機
				//----------------------------------
				case ScreenState.WAIT:
					//----------------------------------
					// どれかのボタンを押した
					//----------------------------------
					for(int ID = 0 ; ID < 4 ; ++ID)
					{
						// Only active pads are read; if several pads press in the same frame, the
						// last one checked (highest ID) decides the state and isBackTitle.
						if(GameManager.PL_Active[ID] == false)
						{
							continue;
						}
						//----------------------------------
						// 「アップグレード画面へ」
						//----------------------------------
						if((GameStick.intPadTrigger[ID] & (GameStick.GPAD_START | GameStick.GPAD_A | GameStick.GPAD_X | GameStick.GPAD_Y | GameStick.GPAD_LT | GameStick.GPAD_RT)) != 0)
						{
							// 決定音
							SoundManager.PlaySE(SoundManager.SEList.SE00_Entry, 6 , 0);
							// Any of these confirm buttons leads to OUT_UP, whose end either shows
							// the survival rules or starts the game.
							isBackTitle = false;		// タイトル画面へ戻らない
							cScreentState = ScreenState.OUT_UP;
						}
						//----------------------------------
						// 「タイトル画面へ」
						//----------------------------------
						else if((GameStick.intPadTrigger[ID] & (GameStick.GPAD_BACK | GameStick.GPAD_B)) > 0)
						{
							// キャンセル音
							SoundManager.PlaySE(SoundManager.SEList.SE02_Cancel, 6, 0);
							// サバイバルモードのルール説明を表示中は
							// ゲーム選択画面へ戻らない
							if(isDisplaySurviveRule == false)
							{
								// On the rules page, B only slides back to the controls page,
								// because OUT_DOWN returns to difficulty select only when
								// isBackTitle is set.
								isBackTitle = true;	// タイトル画面へ戻る
							}
							cScreentState = ScreenState.OUT_DOWN;
						}
					}
					//----------------------------------
					// 敵キャラリソース
					//----------------------------------
					if(isGetAllSPX == false)
					{
						// Enemy sprite collections are requested on each WAIT frame while
						// isGetAllSPX is false.
						GameManager.SpxCollection_Load(Main.CHAR_KIND.ENE_GOBLIN);
						GameManager.SpxCollection_Load(Main.CHAR_KIND.ENE_GOBLIN_CF);
						GameManager.SpxCollection_Load(Main.CHAR_KIND.ENE_GOBLIN_GD);
						GameManager.SpxCollection_Load(Main.CHAR_KIND.ENE_MINOTAUR);
					}
					break;
				//----------------------------------
				// 上方向に表示画面が消える
				//----------------------------------
				case ScreenState.OUT_UP:
					if(cPos.Y > -360)
					{
						// The exit speeds up as it goes. From 0 the step is 10, at -10 it is 11
						// (to -21), then 12.1, and so on until Y reaches -360.
						cPos.Y -= 10.0f + (float)(cPos.Y * -0.1f);
					}
					else if(cPos.Y <= -360)
					{
						// 次回の表示画面テクスチャを決定
						cTexCount = nextTexCount;
						// 操作説明文１
						if((cTexCount >= MaxHowToPlayTEXCount) || (cTexCount < 0))
						{
							// With nextTexCount left at 0 by Init this branch is not taken; a page
							// index outside 0..1 would send the player back to difficulty select.
							isBackTitle = true;	// タイトル画面に戻る
						}
						else
						{
							cTex = BeforePlay_TEX;
						}
						// ゲーム選択画面に戻る
						if(isBackTitle == true)
						{
							// 道中BGMを止める
							SoundManager.StopBGM();
							// ゲーム選択画面へ戻る
							main.ChangeGameMode(Main.GAMEMODE.DifficultSelect);
						}
						// サバイバルモードのルール説明を表示する
						else if(Main.GAME_isSURVIVEMODE == true && isDisplaySurviveRule == false)
						{
							// The first confirm in survival mode swaps in the rules picture
							// instead of starting; the flag makes the next confirm reach the
							// dungeon branch.
							cTex = SurviveRule_TEX;
							isDisplaySurviveRule = true;
						}
						// ゲーム描画画面へ
						else
						{
							// 道中BGMを止める
							SoundManager.StopBGM();
							// ゲーム描画へ
							main.ChangeGameMode(Main.GAMEMODE.Dungeon);
						}
						// This reset runs on every branch, even after a mode change, so the next
						// frame on this screen starts IN_UP from 360.
						cScreentState = ScreenState.IN_UP;
						cPos.Y = 360;
					}
					break;
				//----------------------------------
				// 下方向に表示画面が消える
				//----------------------------------
				case ScreenState.OUT_DOWN:
					if(cPos.Y < 360)
					{
						// The downward exit also speeds up: 10, then 11, then 12.1, and so on
						// until Y reaches 360.
						cPos.Y += 10.0f + (float)(cPos.Y * 0.1f);
					}
					else if(cPos.Y >= 360)
					{
						// 次回の表示画面テクスチャを決定
						cTexCount = nextTexCount;
						// 操作説明画面
						if((cTexCount >= MaxHowToPlayTEXCount) || (cTexCount < 0))
						{
							isBackTitle = true;	// タイトル画面に戻る
						}
						else
						{
							cTex = BeforePlay_TEX;
						}
						// ゲーム選択画面に戻る
						if(isBackTitle == true)
						{
							// 道中BGMを止める
							SoundManager.StopBGM();
							// ゲーム選択画面へ戻る
							main.ChangeGameMode(Main.GAMEMODE.DifficultSelect);
						}
						// 操作説明の画面に戻る
						else
						{
							// Reaching here means B was pressed on the rules page, so the controls
							// page slides back in from -360 through IN_DOWN.
							isDisplaySurviveRule = false;
							cTex = BeforePlay_TEX;
						}
						cScreentState = ScreenState.IN_DOWN;
						cPos.Y = -360;
					}
					break;
			}
			//----------------------------------------------------------
			// 文字を表示していない場合には終了
			//----------------------------------------------------------
			if((cTexCount >= MaxHowToPlayTEXCount) || (cTexCount < 0))
			{
				// No captions are drawn for page indices outside 0..1.
				return;
			}
			//----------------------------------------------------------
			// 文字を表示
			//----------------------------------------------------------
			// 表示画面が「サバイバルモードのルール説明」だったら
			if(isDisplaySurviveRule == true)
			{
				// cTexCount is forced to the page that matches the picture shown, 1 for rules and
				// 0 for controls, before it indexes the caption lists.
				cTexCount = 1;
				for(int cnt = 0 ; cnt < VecList[cTexCount].Length ; ++cnt)
				{
					// Adding cPos.Y makes the captions slide together with the picture.
					main.gameFont.Draw((int)VecList[cTexCount][cnt].X, (int)(VecList[cTexCount][cnt].Y + cPos.Y), StrList[cTexCount][cnt]);
				}
			}
			// 表示画面が「操作説明の画面」だったら
			else
			{
				cTexCount = 0;
				for(int cnt = 0 ; cnt < VecList[cTexCount].Length ; ++cnt)
				{
					main.gameFont.Draw((int)VecList[cTexCount][cnt].X, (int)(VecList[cTexCount][cnt].Y + cPos.Y), StrList[cTexCount][cnt]);
				}
			}
		}

		/// <summary>
		/// Clears to black and draws only the picture at cPos; the captions are drawn from Update.
		/// </summary>
		public static void Draw(Main main)
		{
			//----------------------------------------------
			// 初期化
			//----------------------------------------------
			main.objGraphics.GraphicsDevice.Clear(Color.Black);
			//----------------------------------------------
			// 表示画面を描画
			//----------------------------------------------
			main.objSprite.Begin();
			// 説明画面
			main.objSprite.Draw(cTex, cPos, Color.White);
			main.objSprite.End();
		}
	}
}
