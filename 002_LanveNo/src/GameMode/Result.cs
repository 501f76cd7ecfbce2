/*
 * Runs the end-of-run result screen. Init works out a total score from GameManager's run
 * statistics and spawns player and princess sprites that walk up the screen. Update is called once
 * per frame and drives a timed script from one shared frame counter, EventCounter: it scrolls in
 * the background, slides in the window, counts up each statistic in turn, raises the title window,
 * then waits for Start. Draw paints the background and the two windows at the positions Update has
 * moved them to.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using LanveNo.Action;
using LanveNo.System;
using LanveNo.EnemyAlgo;
using LanveNo.GameSystem;

namespace LanveNo.GameMode {
	class Result {
		private static Main		main;
		private static Texture2D	BG;
		private static Texture2D	MainWindow;
		private static Texture2D	TitleWindow;
		/// <summary>
		/// Indexed by player slot 0–3 and null for inactive slots. PriCW and these works come from
		/// CWManager in Init and are all handed back once the princess walks past ReleaseLine.
		/// </summary>
		private static CharWork[]	PlCW = new CharWork[4];
		private static CharWork		PriCW = new CharWork();
		private static CharWork		CW_LoveTotal, CW_LoveCurrent, CW_MaxCombo, CW_DeadCount, CW_PriDamage, CW_BrokenBarricade, CW_TotalScore;
		private static Vector2		BG_Pos, Win_Pos, Ttl_Pos, TtlWord_Pos;
		private static Vector2		LoveTotal_Pos		= new Vector2(352, 88);
		private static Vector2		LoveCurrent_Pos		= new Vector2(352, 112);
		private static Vector2		MaxCombo_Pos		= new Vector2(352, 136);
		private static Vector2		DeadCount_Pos		= new Vector2(352, 168);
		private static Vector2		PriDamage_Pos		= new Vector2(352, 192);
		private static Vector2		BrokenBarricade_Pos	= new Vector2(352, 216);
		private static Vector2		TotalScore_Pos		= new Vector2(352, 248);
		/// <summary>
		/// EventCounter is the script's frame clock. Values matching an EL_ constant run a switch
		/// case, and every other value just increments in the default branch, so each gap between
		/// constants is a wait measured in frames.
		/// </summary>
		private static int		EventCounter, TotalScore;
		private static bool		isLoadTex = false;
		/// <summary>
		/// Entries 0–3 are the player slots and entry 4 is the princess; the staggered Y values set
		/// how far each has to walk.
		/// </summary>
		private static Vector2[]	CharaPos = { new Vector2(244, 392), new Vector2(268, 392), new Vector2(220, 400), new Vector2(292, 400), new Vector2(256, 408) };

		private const int		EL_BGMPlay		= 5;
		private const int		EL_BGScroll		= 20;
		private const int		EL_WinDown		= 345;
		private const int		EL_LoveTotal		= 400;
		private const int		EL_NextNumberCount0	= 401;
		private const int		EL_LoveCurrent		= 430;
		private const int		EL_NextNumberCount1	= 431;
		private const int		EL_MaxCombo		= 460;
		private const int		EL_NextNumberCount2	= 461;
		private const int		EL_DeadCount		= 490;
		private const int		EL_NextNumberCount3	= 491;
		private const int		EL_PriDamage		= 520;
		private const int		EL_NextNumberCount4	= 521;
		private const int		EL_BustedBarricade	= 550;
		private const int		EL_NextNumberCount5	= 551;
		private const int		EL_Score		= 590;
		private const int		EL_NextNumberCount6	= 591;
		private const int		EL_Charge		= 650;
		private const int		EL_TitleDown		= 651;
		private const int		EL_SkipEnable		= 652;
		/// <summary>
		/// The EL_SkipCounter case never increments, so the script stays there, with BGM stopped,
		/// until Start is pressed.
		/// </summary>
		private const int		EL_SkipCounter		= 1740;
		private const int		EL_Skiping		= 10000;
		private const int		EL_FadeOut		= 10100;

		/// <summary>
		/// Per-Update step sizes. Init turns the fixed timestep off, so on-screen speed follows the
		/// Update call rate.
		/// </summary>
		private static float		WalkSpeed = 0.25f, ScrollSpeed = 0.5f, ReleaseLine = 286f;
		private static int		WinStopPos = 48, TtlStopPos = 280;
		private static string[] LoveTitle_JP = {
			"だれも ここまで やらナイト おもってました",
			"しらナイトこやで さんぱつ しナイト",
			"これいじょう ネタが でナイト おもう",
			"やっぱり 8ビット じゃナイト",
			"やっぱり はこマル じゃナイト",
			"たまには そとで あそばナイト",
			"そろそろ しごと しナイト",
			"そろそろ ねナイト",
			"やりすぎナイト",
			"まもりすぎナイト",
			"まもってナイト",
			"まもらナイト",
			"たまには せめナイト",
			"あしたも やらナイト",
			"まいにち やらナイト",
			"そこそこナイト",
			"がんばらナイト"
		};
		private static string[] LoveTitle_EN = {
			"GRAND MASTER KNIGHT",
			"OVER PROTECT ME KNIGHT+6",
			"OVER PROTECT ME KNIGHT+5",
			"OVER PROTECT ME KNIGHT+4",
			"OVER PROTECT ME KNIGHT+3",
			"OVER PROTECT ME KNIGHT+2",
			"OVER PROTECT ME KNIGHT+1",
			"OVER PROTECT ME KNIGHT",
			"PROTECT ME KNIGHT MASTER",
			"PROTECT ME KNIGHT",
			"SUPER LOVE PROTECTOR",
			"SUPER DEFENDER",
			"LOVE LOVE SUPER NOVA",
			"LOVE CHALLENGER",
			"LOVE GUARDIAN",
			"NOVICE DEFENDER",
			"NOVICE KNIGHT"
		};
		/// <summary>
		/// Parallel to both title arrays, 17 entries each, in descending order. Update picks the
		/// first threshold the score reaches, and the final 0 means some entry always matches.
		/// </summary>
		private static int[] LoveTitleReqScore = {
			9999,
			9000,
			8000,
			7000,
			6000,
			5000,
			4000,
			3500,
			3000,
			2600,
			2200,
			1800,
			1400,
			1000,
			500,
			200,
			0
		};

/* ------------------------------------------------------------------------ Init() -*/
		public static void Init(Main _main) {
			main				= _main;
			main.IsFixedTimeStep		= false;

			GameManager.SetGameState(GameManager.GAME_State.ENDING);

			/* ------------------------------------- 初期化 */
			BG_Pos				= new Vector2(0, -152);
			Win_Pos				= new Vector2(152, -300);
			Ttl_Pos				= new Vector2(152,  360);
			TtlWord_Pos			= new Vector2(256, 0);
			EventCounter			= 0;
			int PlayerNum			= GameManager.PL_Count;

			// Worked example: Total 1000 with 2 players gives 1000; Current 100 gives 200; Combo
			// 10 gives 200; Dead 3 gives −90; damage 500 gives −50; barricades 2 give −20. The
			// total is 1240.
			TotalScore = GameManager.GScr_gameScore.LovePoint_Total * 2 / PlayerNum
				+ GameManager.GScr_gameScore.LovePoint_Current * 2 
				+ GameManager.GScr_gameScore.MAX_Combo * 20 
				- GameManager.GScr_gameScore.Dead_Count * 30
				- (int)(GameManager.GScr_gameScore.Princess_TotalDamage * 0.1f)
				- GameManager.GScr_gameScore.BrokenBarricade_Count * 10;

			// Each player with burst mode set costs 1000 points before the clamp.
			for(int c=0; c<GameManager.PL_BurstMode.Length; c++) {
				if(GameManager.PL_BurstMode[c]) {
					TotalScore = TotalScore - 1000;
				}
			}
			if(TotalScore<0) {
				TotalScore = 0;
			}

			// The clamp keeps the score within 0–9999, the range covered by the title thresholds.
			if(TotalScore>9999) {
				TotalScore = 9999;
			}

			if(isLoadTex==false) {
				BG				= main.objContent.Load<Texture2D>("Content/Result/Result_BG_TEX0");
				MainWindow			= main.objContent.Load<Texture2D>("Content/Result/Result_Window_TEX0");
				TitleWindow			= main.objContent.Load<Texture2D>("Content/Result/Result_Title_TEX0");
			}

			for(int a=0; a<4; a++) {
				if(GameManager.PL_Active[a]) {
					PlCW[a]		= CWManager.GetWork();
					if(PlCW[a]!=null) {
						// The character kind is offset from PL_FIG_RED by class*4 + color. For
						// example, class 1 with color 2 gives offset 6.
						PlCW[a].Init(Main.CHAR_KIND.PL_FIG_RED + (int)GameManager.PL_ClassArray[a]*4 + (int)GameManager.PL_ColorArray[a]);
						PlCW[a].chrDir		= new Vector2(0, -1);
						PlCW[a].chrPos		= CharaPos[a];
						//キャラアニメセット
						CWManager.Anm_SetAnim_CHR(PlCW[a], CWManager.AnmKind.Walk, ref PlCW[a].chrDir);

					}
				} else {
					PlCW[a] = null;
				}
			}

			PriCW				= CWManager.GetWork();
			if(PriCW!=null) {
				PriCW.Init(Main.CHAR_KIND.EF_PRINCESS);
				PriCW.chrPos		= CharaPos[4];
				CWManager.Anm_SetAnim_EFF(PriCW, (int)Princess.AnimList.Walk_UP, null);
			}
		}

/* ------------------------------------------------------------------------ Release() -*/
		public static void Release(Main main) {
			Interface.SetVisible(false);
		}

/* ------------------------------------------------------------------------ Update() -*/
		public static void Update(Main main) {
			// 自キャラアニメ
			for(int c=0; c<4; c++) {
				if(PlCW[c]!=null) {
					CWManager.Anm_UpdateAnimation(PlCW[c], 1);
					//歩いてスクロールアウト
					PlCW[c].chrPos.Y		-= WalkSpeed;

					// Once a player reaches the line, the clamp holds it there and the player is
					// turned to face down and set to a standing animation.
					if(PlCW[c].chrPos.Y<ReleaseLine) {
						PlCW[c].chrPos.Y	= ReleaseLine;
						PlCW[c].chrDir.Y	= 1;
						CWManager.Anm_SetAnim_CHR(PlCW[c], CWManager.AnmKind.Stand, ref PlCW[c].chrDir);
					}
				}
			}


			// 姫アニメ
			if(PriCW!=null) {
				CWManager.Anm_UpdateAnimation(PriCW, 1);
				//通常フェイス以外なら
				if(PriCW.spAnmNum!=(int)Princess.AnimList.Bye) {
					//歩き
					PriCW.chrPos.Y			-= WalkSpeed;
				}
				// This exact float test works because steps of 0.25 from 408 land on 326 exactly,
				// after 328 frames. While the Bye animation plays, the princess stops moving.
				if(PriCW.chrPos.Y==ReleaseLine+40) {
					if(PriCW.spAnmNum!=(int)Princess.AnimList.Bye) {
						//顔チェンジ
						CWManager.Anm_SetAnim_EFF(PriCW, (int)Princess.AnimList.Bye, null);
					}
					// When the Bye animation has looped, walking resumes, and the extra step moves
					// her off 326 so this branch does not fire again.
					if(PriCW.spLoopCounter>0) {
						//歩きに変更
						CWManager.Anm_SetAnim_EFF(PriCW, (int)Princess.AnimList.Walk_UP, null);
						PriCW.chrPos.Y		-= WalkSpeed;
					}
				}

				// After a further 40 pixels (160 frames), all sprite works are released together
				// and the nulls stop both loops above.
				if(PriCW.chrPos.Y<ReleaseLine) {
					CWManager.ReleaseWork(PriCW);
					PriCW				= null;

					for(int cnt=0; cnt<4; cnt++) {
						CWManager.ReleaseWork(PlCW[cnt]);
						PlCW[cnt]			= null;
					}

					SoundManager.PlaySE(SoundManager.SEList.SE26_BarBreak, 1, 1);
				}
			}

			// Start 避難所へSkip
			for(int h=0; h<4; h++) {
				// Start only works once EventCounter has passed EL_SkipEnable. At the parked
				// EL_SkipCounter it jumps straight to EL_FadeOut. Earlier, it jumps to EL_Skiping,
				// which fades the BGM first. Between those two values it does nothing.
				if((GameStick.intPadHold[h]&GameStick.GPAD_START)>0) {
					if(EventCounter>EL_SkipEnable) {
						if(EventCounter==EL_SkipCounter) {
							EventCounter				= EL_FadeOut;
						} else if(EventCounter<EL_SkipCounter) {
							EventCounter				= EL_Skiping;
						}
					}
				}
			}

			string ShowWord			= "";
			// The title is chosen again every frame. A score of 1240 first meets 1000 at index 13,
			// which gives "LOVE CHALLENGER" in English.
			for(int c=0; c<LoveTitleReqScore.Length; c++) {
				if(TotalScore>=LoveTitleReqScore[c]) {
					if      (Main.isJAPANESE) ShowWord = LoveTitle_JP[c];
					else                      ShowWord = LoveTitle_EN[c];
					break;
				}
			}
			int length			= ShowWord.Length;
			// Centring assumes 8-pixel glyphs: 15 characters give x = 256 − 7*8 = 200. The Y
			// offset follows the title window as it rises.
			main.gameFont.Draw(256-(length/2)*8, (int)(Ttl_Pos.Y+8), ShowWord);

			/* ------------------------------------- 演出イベント */
			switch(EventCounter) {
			case EL_BGMPlay:
			{
				SoundManager.PlayBGM(SoundManager.BGMList.BGM00_Title, 1);
				EventCounter++;
			} break;
			case EL_BGScroll:
			{
				BG_Pos.Y			+= ScrollSpeed;
				// BG moves from −152 in steps of 0.5, so it hits 0 exactly after 304 frames.
				if(BG_Pos.Y==0) EventCounter++;
			} break;
			case EL_WinDown:
			{
				float distance			= WinStopPos-Win_Pos.Y;
				// This eases the window in: each frame it covers a tenth of the remaining gap plus
				// 0.1. The first step is 34.9. The constant term lets it pass the stop point so
				// the clamp can finish.
				Win_Pos.Y			+= 0.1f + distance*0.1f;
				if(Win_Pos.Y>WinStopPos) {
					Win_Pos.Y		= WinStopPos;
					EventCounter++;
				}
			} break;
/* ----------------------------------------- 撃敵 */
			case EL_LoveTotal:
			{
				CW_LoveTotal = CWManager.GetWork();
				if(CW_LoveTotal!=null) {
					EF_Font_M_Counter.Init(CW_LoveTotal);
					EF_Font_M_Counter.SetParm(CW_LoveTotal, 4, GameManager.GScr_gameScore.LovePoint_Total, LoveTotal_Pos);
				}
				EventCounter++;
			} break;
			case EL_NextNumberCount0:
			{
				// The script waits here until this counter effect reports that its count has
				// finished, then moves on to the next statistic. The same pattern repeats for each
				// statistic below.
				if(EF_Font_M_Counter.isEndOfCount(CW_LoveTotal)) EventCounter++;
			} break;
			case EL_LoveCurrent:
			{
				CW_LoveCurrent = CWManager.GetWork();
				if(CW_LoveCurrent!=null) {
					EF_Font_M_Counter.Init(CW_LoveCurrent);
					EF_Font_M_Counter.SetParm(CW_LoveCurrent, 4, GameManager.GScr_gameScore.LovePoint_Current, LoveCurrent_Pos);
				}
				EventCounter++;
			} break;
			case EL_NextNumberCount1:
			{
				if(EF_Font_M_Counter.isEndOfCount(CW_LoveCurrent)) EventCounter++;
			} break;
			case EL_MaxCombo:
			{
				CW_MaxCombo = CWManager.GetWork();
				if(CW_MaxCombo!=null) {
					EF_Font_M_Counter.Init(CW_MaxCombo);
					EF_Font_M_Counter.SetParm(CW_MaxCombo, 4, GameManager.GScr_gameScore.MAX_Combo, MaxCombo_Pos);
				}
				EventCounter++;
			} break;
			case EL_NextNumberCount2:
			{
				if(EF_Font_M_Counter.isEndOfCount(CW_MaxCombo)) EventCounter++;
			} break;
			case EL_DeadCount:
			{
				CW_DeadCount = CWManager.GetWork();
				if(CW_DeadCount!=null) {
					EF_Font_M_Counter.Init(CW_DeadCount);
					EF_Font_M_Counter.SetParm(CW_DeadCount, 4, GameManager.GScr_gameScore.Dead_Count, DeadCount_Pos);
				}
				EventCounter++;
			} break;
			case EL_NextNumberCount3:
			{
				if(EF_Font_M_Counter.isEndOfCount(CW_DeadCount)) EventCounter++;
			} break;
			case EL_PriDamage:
			{
				CW_PriDamage = CWManager.GetWork();
				if(CW_PriDamage!=null) {
					EF_Font_M_Counter.Init(CW_PriDamage);
					EF_Font_M_Counter.SetParm(CW_PriDamage, 4, GameManager.GScr_gameScore.Princess_TotalDamage, PriDamage_Pos);
				}
				EventCounter++;
			} break;
			case EL_NextNumberCount4:
			{
				if(EF_Font_M_Counter.isEndOfCount(CW_PriDamage)) EventCounter++;
			} break;
			case EL_BustedBarricade:
			{
				CW_BrokenBarricade = CWManager.GetWork();
				if(CW_BrokenBarricade!=null) {
					EF_Font_M_Counter.Init(CW_BrokenBarricade);
					EF_Font_M_Counter.SetParm(CW_BrokenBarricade, 4, GameManager.GScr_gameScore.BrokenBarricade_Count, BrokenBarricade_Pos);
				}
				EventCounter++;
			} break;
			case EL_NextNumberCount5:
			{
				if(EF_Font_M_Counter.isEndOfCount(CW_BrokenBarricade)) EventCounter++;
			} break;
			case EL_Score:
			{
				CW_TotalScore = CWManager.GetWork();
				if(CW_TotalScore!=null) {
					EF_Font_M_Counter.Init(CW_TotalScore);
					// The total score uses five digits, while the other statistics use four.
					EF_Font_M_Counter.SetParm(CW_TotalScore, 5, TotalScore, TotalScore_Pos);
				}
				EventCounter++;
			} break;
			case EL_NextNumberCount6:
			{
				if(EF_Font_M_Counter.isEndOfCount(CW_TotalScore)) EventCounter++;
			} break;
			case EL_Charge:
			{
				SoundManager.PlaySE(SoundManager.SEList.SE16_Charge, 2, 2);
				EventCounter++;
			} break;

			case EL_TitleDown:
			{
				float distance			= Ttl_Pos.Y-TtlStopPos;
				// This uses the same easing as the window, but upward from 360 to 280; the first
				// step is 8.1.
				Ttl_Pos.Y			-= 0.1f + distance*0.1f;
				if(Ttl_Pos.Y<TtlStopPos) {
					Ttl_Pos.Y		= TtlStopPos;
					SoundManager.PlaySE(SoundManager.SEList.SE24_BarMake, 2, 2);
					EventCounter++;
				}
			} break;
			case EL_SkipCounter:
			{
				SoundManager.StopBGM();
			} break;
//--- 避難所へ -----
			case EL_Skiping:
			{
				SoundManager.SetFadeOutBGM(1);
				// After this, the default branch counts the 99 frames up to EL_FadeOut while the
				// music fades.
				EventCounter++;
			} break;
			case EL_FadeOut:
			{
				// Both work groups are released before the mode change, so the next mode starts
				// without leftover sprites.
				CWManager.ReleaseGameWork(CharWork.CW_GROUP.OBJECT);
				CWManager.ReleaseGameWork(CharWork.CW_GROUP.EFFECT);
				main.ChangeGameMode(Main.GAMEMODE.Ending);
			} break;
			default:
			{
				EventCounter++;
			} break;
			}
		}

/* ------------------------------------------------------------------------ Draw() -*/
		public static void Draw(Main main) {
			// Sprites are drawn in order, so the title window covers the main window and both
			// cover the background.
			main.objGraphics.GraphicsDevice.Clear(Color.Black);

			main.objSprite.Begin();
			main.objSprite.Draw(BG, BG_Pos, Color.White);
			main.objSprite.Draw(MainWindow, Win_Pos, Color.White);
			main.objSprite.Draw(TitleWindow, Ttl_Pos, Color.White);
			main.objSprite.End();

		}
	}
}
