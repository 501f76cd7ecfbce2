/*
 * Holds every stage's data in parallel static lists and drives the current stage on each Update
 * call. Init fills the lists once, one index per stage. SetCurrentPlayerCount must run before
 * anything that counts or primes spawns, because CountMonster and SetCurrentEvent read it.
 * SetNewStageEventList primes the first event. Each Update call then counts down that event's
 * timer and delay, registers monsters through GameManager, and advances once the field is thin
 * enough. In survive mode, events come from Stage11's levels in an endless loop with rewards and a
 * sliding stage banner, and SetMapObject turns a stage's obstacle grid into CharWork objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using LanveNo.GameSystem;
using LanveNo.Action;
using LanveNo.System;
using LanveNo.EnemyAlgo;

namespace LanveNo.Stage
{
	/// <summary>
	/// ステージ全体を管理するStaticクラス
	/// </summary>
	class StageManager
	{
		/// <summary>
		/// 画面上のオブジェクト
		/// </summary>
		public enum MapObejct { NoObj = -1, Free, Rock, Barricade, S_Barricade, Catapult,
			/// <summary>
			/// These are the integers stored in each stage's MapObjArray. SetMapObject also accepts
			/// Barricade, S_Barricade and Catapult plus 70 (difficulty 0 only) or plus 80
			/// (difficulty below 2), so the values here decide what every stored map cell means.
			/// </summary>
			Hole, Tree, Poison, Pole, DeadTree, LivingTree, DesertTree, Pole_s, Stone_Head, Stone_Wall,
			Lava, Water, StoneHenge1, StoneHenge2, Gero,
			Flower = 99
		};

		// [static] インスタンス変数部
		/// <summary>
		/// 現在操作中のStage内のEventList
		/// </summary>
		private static List<StgEvent> cStgEventList = null;
		/// <summary>
		/// 現在発生中のStage内のEventNo
		/// </summary>
		private static int cEventNum = 0;
		/// <summary>
		/// 現在発生中のEvent中のTimer(WaitTimerで初期化される。+1されるまで待つ。なお、これには"sec-1"を入力する)
		/// </summary>
		private static int cTimer = 0;
		/// <summary>
		/// 現在発生中のEvent中のDelayタイマー(sec)
		/// </summary>
		private static int cSpawnDelay = 0;
		/// <summary>
		/// この"Event"はスポーン待ちのSpawnCount
		/// </summary>
		private static int cSpawnCount = 0;
		/// <summary>
		/// Stageを構成するEventそのもの。[] List<StageNum> => List<EventNum(before event?)> => LIST<StgEvent>(ALL)で成っている
		/// </summary>
		private static List<List<StgEvent>> StgEventLists=new List<List<StgEvent>>();

		// [static] ステージギミック系
		/// <summary>
		/// 現時点のステージのEnemyCount
		/// </summary>
		public static List<int> StgMonsterCountList=new List<int>();
		/// <summary>
		/// ステージの制限外(要するに、BGとか決めていた領域)
		/// </summary>
		private static List<GameManager.STG_Wall> StgWallList = new List<GameManager.STG_Wall>();
		/// <summary>
		/// ステージの壁。BGの外の壁になっていた
		/// </summary>
		private static List<GameManager.STG_Wall_Type> StgWallTypeList = new List<GameManager.STG_Wall_Type>();
		/// <summary>
		/// ステージのMapObject(Barriricide等オブジェクト)
		/// </summary>
		public static List<int[]> StgMapObjList = new List<int[]>();
		/// <summary>
		/// 背景テクスチャ
		/// </summary>
		public static List<Texture2D> StgTexList = new List<Texture2D>();
		/// <summary>
		/// MAPオブジェクトのリセット確認用リスト
		/// </summary>
		public static int[] MapObjArrayOriginal = new int[] {
					-9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9,
							-9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9,
							-9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9,
							
							-9, -9, -9, -9, -9, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -9, -9,
							-9, -9, -9, -9, -9, -1, -1, -1, -1, -1,  2,  2,  2,  2,  2, -1, -1, -1, -1, -1, -9,
							-9, -9, -9, -9, -9, -1, -1, -1, -1,  2,  2, -1, -1, -1,  2,  2, -1, -1, -1, -1, -9,
							-9, -9, -9, -9, -9, -1, -1, -1, -1,  2, -1, -1, -1, -1, -1,  2, -1, -1, -1, -1, -9,
							-9, -9, -9, -9, -9, -1, -1, -1, -1,  2, -1, -1, -9, -1, -1,  2, -1, -1, -1, -1, -9,
							-9, -9, -9, -9, -9, -1, -1, -1, -1,  2, -1, -1, -1, -1, -1,  2, -1, -1, -1, -1, -9,
							-9, -9, -9, -9, -9, -1, -1, -1, -1,  2,  2, -1, -1, -1,  2,  2, -1, -1, -1, -1, -9,
							-9, -9, -9, -9, -9, -1, -1, -1, -1, -1,  2,  2,  2,  2,  2, -1, -1, -1, -1, -1, -9,
							-9, -9, -9, -9, -9, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -9,
							-9, -9, -9, -9, -9, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -9,
							-9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9,
							-9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9,
							-9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9,
							-9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9,
							-9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9,
							-9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9,
							-9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9
			};
		/// <summary>
		/// StageList数
		/// </summary>
		public static int StageCount = 0;
		
		/// <summary>
		/// Spriteの横幅
		/// </summary>
		public const int MAPOBJ_WIDTH = 21;
		/// <summary>
		/// Spriteの奥行
		/// </summary>
		public const int MAPOBJ_HEIGHT = 16;


		/// <summary>
		/// サバイブモード時に経験する難易度をどれだけ引き上げるか。
		/// </summary>
		private static int SV_cEventLV = 0;

		/// <summary>
		/// スピード補正レベル上限
		/// </summary>
		private const int MAX_SPEED = 20;
		/// <summary>
		/// Divisor that splits GM_CurrentStage into its ones and tens digits in Init_StageNum.
		/// </summary>
		private const int DIGIT_BASE = 10;

		/// <summary>
		/// Anm_AnimList of GameOverUI->GetReadyUIのアニメ番号
		/// </summary>
		private enum GO_AnimList { GAMEOVER = 0, GAMEOVER_CONTINUE, GAMEOVER_CONTINUE_AREYOUSURE, KI, YA, Ahh, BIKKURI, PAUSE_PUSHBACK, PAUSE_SURE,
			/// <summary>
			/// _0 to _9 must stay consecutive, because Init_StageNum picks a digit frame as (int)_0
			/// plus the digit value.
			/// </summary>
			STAGE, CLEAR, START, _0, _1, _2, _3, _4, _5, _6, _7, _8, _9
		};

		/// <summary>
		/// 読み込んでいるEvent
		/// </summary>
		private static StgEvent cEvent;

		/// <summary>
		/// 現在のプレイヤー数に沿ったMultiplayIncreaseValueを設定する
		/// </summary>
		private static int cPlayerCount = 0;

		/// <summary>
		/// 敵の出現位置設定用RND
		/// </summary>
		private static Random rnd = new Random();

		/// <summary>
		/// サバイブモードステージ番号表示用
		/// </summary>
		private static CharWork CW_StgName;
		/// <summary>
		/// Ones digit of the survive banner; it moves by CW_StgName's velocity so it stays aligned
		/// with the title.
		/// </summary>
		private static CharWork CW_StgNum0;
		/// <summary>
		/// Tens digit of the survive banner, placed left of CW_StgNum0 and moved the same way.
		/// </summary>
		private static CharWork CW_StgNum10;

		/// <summary>
		/// GetReady表示用
		/// </summary>
		private static CharWork CW_Ready;			// "Get Ready"
		/// <summary>
		/// ステージ番号を表示しているか
		/// </summary>
		private static bool isDisplayStageNum = false;

		/// <summary>
		/// GETREADY表示用スタート位置
		/// </summary>
		private static Vector2 GETREADY_StartPos = new Vector2(512f, 112f);
		/// <summary>
		/// GETREADYイベントカウント
		/// </summary>
		private static int DispStgNum_EventCounter = 0;

		// [static] インスタンスメソッド部
		/// <summary>
		/// 全ステージのデータを登録する
		/// </summary>
		public static void Init( Main main )
		{
			//static変数のAdd
			if (Main.is1stDemo)			// This is Special Branch For Demo
			{
				// Stage index 0 in every list. This branch registers only four stages, so index 2
				// is Stage03 here but Stage02 in the other branch. All six lists must receive
				// exactly one entry per stage, in the same order.
				Stage00.Init( main );			// 画像は main を使う
				StgEventLists.Add( Stage00.EventList );
				StgMonsterCountList.Add( CountMonster( Stage00.EventList ) );
				StgWallList.Add( Stage00.Wall );
				StgWallTypeList.Add( Stage00.WallType );
				StgMapObjList.Add( Stage00.MapObjArray );
				StgTexList.Add( Stage00.BG );

				Stage01.Init( main );			// StageList中の１つ目
				StgEventLists.Add( Stage01.EventList );
				StgMonsterCountList.Add( CountMonster( Stage01.EventList ) );
				StgWallList.Add( Stage01.Wall );
				StgWallTypeList.Add( Stage01.WallType );
				StgMapObjList.Add( Stage01.MapObjArray );
				StgTexList.Add( Stage01.BG );

				Stage03.Init( main );			// StageList中の2つ目
				StgEventLists.Add( Stage03.EventList );
				StgMonsterCountList.Add( CountMonster( Stage03.EventList ) );
				StgWallList.Add( Stage03.Wall );
				StgWallTypeList.Add( Stage03.WallType );
				StgMapObjList.Add( Stage03.MapObjArray );
				StgTexList.Add( Stage03.BG );

				Stage06.Init( main );			// StageList中の3つ目
				StgEventLists.Add( Stage06.EventList );
				StgMonsterCountList.Add( CountMonster( Stage06.EventList ) );
				StgWallList.Add( Stage06.Wall );
				StgWallTypeList.Add( Stage06.WallType );
				StgMapObjList.Add( Stage06.MapObjArray );
				StgTexList.Add( Stage06.BG );
			}
			else
			{
				// Each stage's Init runs first, so its EventList, Wall, WallType, MapObjArray and
				// BG exist before they are copied into the lists at the same index.
				Stage00.Init( main );			// 画像は main を使う
				StgEventLists.Add( Stage00.EventList );
				StgMonsterCountList.Add( CountMonster( Stage00.EventList ) );
				StgWallList.Add( Stage00.Wall );
				StgWallTypeList.Add( Stage00.WallType );
				StgMapObjList.Add( Stage00.MapObjArray );
				StgTexList.Add( Stage00.BG );

				Stage01.Init( main );			// StageList中の１つ目
				StgEventLists.Add( Stage01.EventList );
				StgMonsterCountList.Add( CountMonster( Stage01.EventList ) );
				StgWallList.Add( Stage01.Wall );
				StgWallTypeList.Add( Stage01.WallType );
				StgMapObjList.Add( Stage01.MapObjArray );
				StgTexList.Add( Stage01.BG );

				Stage02.Init( main );			// StageList中の2つ目
				StgEventLists.Add( Stage02.EventList );
				StgMonsterCountList.Add( CountMonster( Stage02.EventList ) );
				StgWallList.Add( Stage02.Wall );
				StgWallTypeList.Add( Stage02.WallType );
				StgMapObjList.Add( Stage02.MapObjArray );
				StgTexList.Add( Stage02.BG );

				Stage03.Init( main );
				StgEventLists.Add( Stage03.EventList );
				StgMonsterCountList.Add( CountMonster( Stage03.EventList ) );
				StgWallList.Add( Stage03.Wall );
				StgWallTypeList.Add( Stage03.WallType );
				StgMapObjList.Add( Stage03.MapObjArray );
				StgTexList.Add( Stage03.BG );

				Stage04.Init( main );
				StgEventLists.Add( Stage04.EventList );
				StgMonsterCountList.Add( CountMonster( Stage04.EventList ) );
				StgWallList.Add( Stage04.Wall );
				StgWallTypeList.Add( Stage04.WallType );
				StgMapObjList.Add( Stage04.MapObjArray );
				StgTexList.Add( Stage04.BG );

				Stage05.Init( main );
				StgEventLists.Add( Stage05.EventList );
				StgMonsterCountList.Add( CountMonster( Stage05.EventList ) );
				StgWallList.Add( Stage05.Wall );
				StgWallTypeList.Add( Stage05.WallType );
				StgMapObjList.Add( Stage05.MapObjArray );
				StgTexList.Add( Stage05.BG );

				Stage06.Init( main );
				StgEventLists.Add( Stage06.EventList );
				StgMonsterCountList.Add( CountMonster( Stage06.EventList ) );
				StgWallList.Add( Stage06.Wall );
				StgWallTypeList.Add( Stage06.WallType );
				StgMapObjList.Add( Stage06.MapObjArray );
				StgTexList.Add( Stage06.BG );

				Stage07.Init( main );
				StgEventLists.Add( Stage07.EventList );
				StgMonsterCountList.Add( CountMonster( Stage07.EventList ) );
				StgWallList.Add( Stage07.Wall );
				StgWallTypeList.Add( Stage07.WallType );
				StgMapObjList.Add( Stage07.MapObjArray );
				StgTexList.Add( Stage07.BG );

				Stage08.Init( main );
				StgEventLists.Add( Stage08.EventList );
				StgMonsterCountList.Add( CountMonster( Stage08.EventList ) );
				StgWallList.Add( Stage08.Wall );
				StgWallTypeList.Add( Stage08.WallType );
				StgMapObjList.Add( Stage08.MapObjArray );
				StgTexList.Add( Stage08.BG );

				Stage09.Init( main );
				StgEventLists.Add( Stage09.EventList );
				StgMonsterCountList.Add( CountMonster( Stage09.EventList ) );
				StgWallList.Add( Stage09.Wall );
				StgWallTypeList.Add( Stage09.WallType );
				StgMapObjList.Add( Stage09.MapObjArray );
				StgTexList.Add( Stage09.BG );

				Stage10.Init( main );
				StgEventLists.Add( Stage10.EventList );
				StgMonsterCountList.Add( CountMonster( Stage10.EventList ) );
				StgWallList.Add( Stage10.Wall );
				StgWallTypeList.Add( Stage10.WallType );
				StgMapObjList.Add( Stage10.MapObjArray );
				StgTexList.Add( Stage10.BG );

				Stage11.Init( main );
				// Stage11.EventList is a list of event lists. Only its first list is registered
				// here; Update reads the others directly through SV_cEventLV in survive mode.
				StgEventLists.Add( Stage11.EventList[0] );
				StgMonsterCountList.Add( CountMonster( Stage11.EventList[0] ) );
				StgWallList.Add( Stage11.Wall );
				StgWallTypeList.Add( Stage11.WallType );
				StgMapObjList.Add( Stage11.MapObjArray );
				StgTexList.Add( Stage11.BG );

				Stage12.Init( main );
				StgEventLists.Add( Stage12.EventList );
				StgMonsterCountList.Add( CountMonster( Stage12.EventList ) );
				StgWallList.Add( Stage12.Wall );
				StgWallTypeList.Add( Stage12.WallType );
				StgMapObjList.Add( Stage12.MapObjArray );
				StgTexList.Add( Stage12.BG );

				Stage13.Init( main );
				StgEventLists.Add( Stage13.EventList );
				StgMonsterCountList.Add( CountMonster( Stage13.EventList ) );
				StgWallList.Add( Stage13.Wall );
				StgWallTypeList.Add( Stage13.WallType );
				StgMapObjList.Add( Stage13.MapObjArray );
				StgTexList.Add( Stage13.BG );

				Stage14.Init( main );
				StgEventLists.Add( Stage14.EventList );
				StgMonsterCountList.Add( CountMonster( Stage14.EventList ) );
				StgWallList.Add( Stage14.Wall );
				StgWallTypeList.Add( Stage14.WallType );
				StgMapObjList.Add( Stage14.MapObjArray );
				StgTexList.Add( Stage14.BG );

				Stage15.Init( main );
				StgEventLists.Add( Stage15.EventList );
				StgMonsterCountList.Add( CountMonster( Stage15.EventList ) );
				StgWallList.Add( Stage15.Wall );
				StgWallTypeList.Add( Stage15.WallType );
				StgMapObjList.Add( Stage15.MapObjArray );
				StgTexList.Add( Stage15.BG );

				Stage16.Init( main );
				StgEventLists.Add( Stage16.EventList );
				StgMonsterCountList.Add( CountMonster( Stage16.EventList ) );
				StgWallList.Add( Stage16.Wall );
				StgWallTypeList.Add( Stage16.WallType );
				StgMapObjList.Add( Stage16.MapObjArray );
				StgTexList.Add( Stage16.BG );
			}
			// StageCount equals the number of registered stages: 4 in the first branch and 17 in
			// the second.
			StageCount = StgEventLists.Count;
		}

		/// <summary>
		/// 指定したStage番号の敵の数を初期化する
		/// </summary>
		/// <param name="StageNum">初期化する、ステージ指定</param>
		public static void CountAllMonster( int StageNum )
		{
			// The index is clamped: -3 becomes 0, and anything above Main.MAX_STAGE_COUNT becomes
			// that value. The count is recomputed because CountMonster reads the current
			// difficulty and player count, which can differ from the values in effect when Init
			// counted.
			if (StageNum < 0)
				StageNum = 0;
			else if (StageNum > Main.MAX_STAGE_COUNT)
				StageNum = Main.MAX_STAGE_COUNT;
			
			StgMonsterCountList[StageNum] = CountMonster( StgEventLists[StageNum] );
		}

		/// <summary>
		/// 敵の数を調べる
		/// </summary>
		/// <param name="EventList">調べるステージのEventList</param>
		/// <returns>その敵の数</returns>
		public static int CountMonster( List<StgEvent> EventList )
		{
			// Sums, over every event, the spawn count for Main.GAME_Difficulty scaled by the
			// multiplier for cPlayerCount. This is the same formula SetCurrentEvent uses for
			// cSpawnCount. A fractional product is truncated (7.5 gives 7), and zero or negative
			// amounts are skipped rather than subtracted.
			int Count = 0;
			int Amount = 0;
			foreach ( StgEvent Event in EventList )
			{
				Amount = (int)(Event.SpawnCount[Main.GAME_Difficulty] * Event.MultiplayIncreaseValue[cPlayerCount]);
				if (Amount > 0)
					Count += Amount;

			}
			return Count;
		}
		/// <summary>
		/// 現在のStageのEventListを新しいStageのものに設定する。
		/// </summary>
		public static void SetNewStageEventList( int StageNum )
		{
			// All per-event counters are reset before the list is swapped, so nothing from the
			// previous stage carries over; SetCurrentEvent then reloads timer, delay and count
			// from event 0.
			cEventNum = 0;
			cTimer = 0;
			cSpawnDelay = 0;
			cSpawnCount = 0;
			cStgEventList = StgEventLists[StageNum];
			if (cStgEventList != null)
			{
				SetCurrentEvent( cStgEventList[0] );		// 最初のイベントを用意しなければ・・・
			}
			// Stops the banner animation in Update until Init_StageNum sets the flag again.
			isDisplayStageNum = false;
		}

		/// <summary>
		/// 現在のEventを設定する
		/// </summary>
		/// <param name="newEvent">登録するイベント</param>
		public static void SetCurrentEvent( StgEvent newEvent )
		{
			// A null event is ignored, and the previous event and its counters stay in place.
			if (newEvent != null)
			{
				cEvent = newEvent;
				cTimer = newEvent.WaitTimer;				// ここでUpdateのcとEventを切り離す
				cSpawnDelay = newEvent.SpawnDelay;
				cSpawnCount = (int)( newEvent.SpawnCount[Main.GAME_Difficulty] * newEvent.MultiplayIncreaseValue[cPlayerCount] );
				// An event that yields no spawns gets zero delay and zero count. The next Update
				// then skips its timer and goes straight to the completion check.
				if ( cSpawnCount <= 0 )
				{
					cSpawnDelay = 0;
					cSpawnCount = 0;
				}
			}
		}
		/// <summary>
		/// Each call lowers the timer and the delay by one. Example: WaitTimer 2 gives cTimer 1, 0,
		/// -1, so spawning starts on the third call; WaitTimer 0 starts on the first. Normal mode
		/// does nothing once every event is consumed, while survive mode never stops.
		/// </summary>
		public static void Update()//この関数でMonsterを出現させる
		{
			if ( !Main.GAME_isSURVIVEMODE && cEventNum >= cStgEventList.Count )		// サバイブモードは無限回し
				return;
			
			cTimer --;
			// The delay counts down while the timer is still running. If SpawnDelay is shorter
			// than WaitTimer, the first monster appears as soon as the timer expires.
			cSpawnDelay --;
            //ここでモンスターを出現させて
			if ( cTimer < 0 || cSpawnCount <= 0 )
			{
				// Spawns as many monsters in one call as the delay allows. After each spawn
				// cSpawnDelay is reset to SpawnDelay, so a SpawnDelay of 0 or less releases the
				// whole remaining count in a single call, while a delay of 3 spawns one monster
				// every third call.
				while ( cSpawnDelay <= 0 && cSpawnCount > 0 )
				{
					// A non-negative WaitMonsterCount holds spawning while more monsters than that
					// are on the field; a negative value disables the hold. Example: with
					// WaitMonsterCount 5, six monsters alive means wait, and five means continue.
					if ( GameManager.MON_MonsterCount > cEvent.WaitMonsterCount && cEvent.WaitMonsterCount >= 0 )//何体以下になれば次に行くか
						break;
					
					cSpawnDelay = cEvent.SpawnDelay;
					// A NOP event leaves the call with the delay reset and cSpawnCount unchanged.
					// Nothing spawns, and the rest of Update, including the banner animation, is
					// skipped for this call.
					if (cEvent.kind == Main.CHAR_KIND.CK_NOP)		// NOPが見つかったら{cSpawnCount}打ち切り
					{
						cSpawnDelay = cEvent.SpawnDelay;					// Blankのあいだ"Delay"を数えられるよう″次"に設定しておく。
						return;
					}
					//いよいよ出現
					if (GameManager.MON_RegistMonster( cEvent.kind, cEvent.point ))
						cSpawnCount--;
					else
						return;		// メモリ不足でモンスターの生成に失敗・・・・・・
				}
            //実質クリア処理
			if ( cSpawnCount <= 0 )
			{
				// The event is finished only when its spawns are used up and, for a non-negative
				// WaitMonsterCount, the field is down to that many monsters. Until then this check
				// repeats on every call.
				if ( GameManager.MON_MonsterCount <= cEvent.WaitMonsterCount || cEvent.WaitMonsterCount < 0 )// まだモンスターが残っている場合待たなければならない？
				{
					// BGM changes, fade-out and the balloon exit fire once, when the event
					// completes, not when it starts.
					if ( cEvent.BGM_isChangeBGM )
						SoundManager.PlayBGM( cEvent.BGM_NewBGM );
					if ( cEvent.BGM_isFadeOut )
						SoundManager.SetFadeOutBGM( cEvent.BGM_FadeOutTime );
					// ゴブリンの気球を飛行させるか否かの判定
					if ( cEvent.GOB_BALLOON_GetOut )
						GameManager.MON_GobBalloon_GetOut();
					cEventNum++;
					if ( Main.GAME_isSURVIVEMODE )
					{
						// In survive mode, cEventNum walks the event list of level SV_cEventLV
						// inside Stage11.EventList. Passing the end of that list raises the level
						// and the displayed stage number, which is capped at 99.
						if ( cEventNum >= Stage11.EventList[SV_cEventLV].Count )
						{
							SV_cEventLV ++;
							GameManager.GM_CurrentStage ++;
							if ( GameManager.GM_CurrentStage > 99 )
								GameManager.GM_CurrentStage = 99;
							Interface.SetStageNum( GameManager.GM_CurrentStage, Main.GAME_Difficulty );
							cEventNum = 0;
							// Levels run from 0 to MAX_SPEED-1. Reaching MAX_SPEED steps back 8,
							// so after level 19 the loop restarts at level 12 forever, and one
							// more all-clear is counted each time.
							if ( SV_cEventLV < MAX_SPEED )
								SetCurrentEvent( Stage11.EventList[SV_cEventLV][cEventNum] );
							else
							{
								SV_cEventLV -= 8;
								Main.Survive_AllClear_Count ++;
								// Example: with GAME_BARRICADE_COST for the difficulty at 10, the
								// first all-clear grows Survive_CurrentMakeCost by 10*2 + 1*2 =
								// 22, and the second adds 20 + 4 = 24.
								Main.Survive_CurrentMakeCost += Main.GAME_BARRICADE_COST[Main.GAME_Difficulty]*2 + Main.Survive_AllClear_Count * 2;
								SetCurrentEvent( Stage11.EventList[SV_cEventLV][cEventNum] );
								// スーパーカタパルトとかけた場合は、SuperBarricadeに
								for ( int i=0; i < GameManager.GM_CurrentFieldObjectCount +1; i++ )
								{
									int SBarricadeID = FieldManager.GetSuperBarricadeID();
									if ( SBarricadeID != -1 )
									{
										CharWork SBarricade = CWManager.GetCharWorkByID( SBarricadeID );
										if ( SBarricade != null && Barricade.GetBarricadeType( SBarricade ) == Barricade.BarricadeType.SuperBarricade )
										{
											CharWork newChr = CWManager.GetWork();		// サバイブは無限ループ>cWを大切に
											Barricade.Init( newChr );
											if ( newChr != null )
											{
												// The old object leaves the grid before the new ID
												// is written to the same cell. The old CharWork is
												// released last because its chrPos is passed by ref
												// to SetParm.
												FieldManager.RemovePosition( (int)SBarricade.chrPos.X, (int)SBarricade.chrPos.Y, SBarricade.CW_ID );
												GameManager.GMINFO_DeletFieldObject();			// 置く前に減らしておかないと防御!

												Barricade.SetParm( newChr, ref SBarricade.chrPos );
												FieldManager.SetNewPosition( (int)newChr.chrPos.X, (int)newChr.chrPos.Y, newChr.CW_ID );

												CWManager.ReleaseWork( SBarricade );
											}
										}
									}
								}
							// カタパルトもとかしておいて・・初めからやりなおすために・・・
							int catapultCWID = FieldManager.GetCWIDbyKind( Main.CHAR_KIND.EF_CATAPULT );
							if ( catapultCWID != -1 )
							{
								CharWork Catapult = CWManager.GetCharWorkByID( catapultCWID );
								if ( Catapult != null )
								{
									CharWork newChr = CWManager.GetWork();		// サバイブは無限ループ>cWを大切に
									if ( newChr != null )
									{
										Barricade.Init( newChr );
										FieldManager.RemovePosition( (int)Catapult.chrPos.X, (int)Catapult.chrPos.Y, Catapult.CW_ID );
										GameManager.GMINFO_DeleteCatapult();
										GameManager.GMINFO_DeletFieldObject();			// 置く前に減らしておかないと防御しながら・・・

										Barricade.SetParm( newChr, ref Catapult.chrPos );
										FieldManager.SetNewPosition( (int)newChr.chrPos.X, (int)newChr.chrPos.Y, newChr.CW_ID );
										Barricade.UpgradeSuperBarricade( newChr );

										CWManager.ReleaseWork( Catapult );
									}
								}
							}
							}
							// OtherBoss!
							switch ( SV_cEventLV )//サバイブモード時の適応ステージ数ここの番号はEvent番号
							{
							case 1:
								GameManager.SpxCollection_Load( Main.CHAR_KIND.ENE_DAEMON );
								GameManager.SpxCollection_Load( Main.CHAR_KIND.ENE_GOBLIN );
								GameManager.SpxCollection_Load( Main.CHAR_KIND.ENE_GOBLIN_CF );
								GameManager.SpxCollection_Load( Main.CHAR_KIND.ENE_GOBLIN_GD );
								GameManager.SpxCollection_Load( Main.CHAR_KIND.ENE_MINOTAUR );
								GameManager.SpxCollection_Load( Main.CHAR_KIND.ENE_ZOMBIE );
								GameManager.SpxCollection_Load( Main.CHAR_KIND.ENE_ZOMBIE_GOUL );
								break;
							case 2:
								GameManager.SpxCollection_Load( Main.CHAR_KIND.ENE_GHOST_SPECTER );
								GameManager.SpxCollection_Load( Main.CHAR_KIND.ENE_DAEMON_HELL );
								GameManager.SpxCollection_Load( Main.CHAR_KIND.ENE_MINOTAUR_DARK );
								break;
							case 3:
								GameManager.SpxCollection_Load( Main.CHAR_KIND.ENE_GHOST_LYCH );
								GameManager.SpxCollection_Load( Main.CHAR_KIND.ENE_GHOST );
								GameManager.SpxCollection_Load( Main.CHAR_KIND.ENE_SUCCUBUS_LILITH );
								break;
							case 4:
								GameManager.SpxCollection_Load( Main.CHAR_KIND.ENE_SUCCUBUS );
								GameManager.SpxCollection_Load( Main.CHAR_KIND.ENE_SUCCUBUS_BLOOD );
								GameManager.SpxCollection_Load( Main.CHAR_KIND.ENE_SUCCUBUS_QUEEN );
								GameManager.SpxCollection_Load( Main.CHAR_KIND.ENE_DRAGONOID );
								break;
							case 5:
								GameManager.SpxCollection_Load( Main.CHAR_KIND.ENE_DARK_KNIGHT );
								GameManager.SpxCollection_Load( Main.CHAR_KIND.ENE_DARK_KNIGHT_NOS );
								GameManager.SpxCollection_Load( Main.CHAR_KIND.ENE_DARK_KNIGHT_BLOOD );
								GameManager.SpxCollection_Load( Main.CHAR_KIND.ENE_DARK_KNIGHT_BLOOD_NOS );
								break;
							case 6:
								GameManager.SpxCollection_Load( Main.CHAR_KIND.ENE_DARK_KNIGHT_GOLD );
								GameManager.SpxCollection_Load( Main.CHAR_KIND.ENE_DARK_KNIGHT_GOLD_NOS );
								GameManager.SpxCollection_Load( Main.CHAR_KIND.ENE_DAEMON_LORD );
								break;
							case 7:
								GameManager.SpxCollection_Load( Main.CHAR_KIND.ENE_DRAGON_GRN );
								GameManager.SpxCollection_Load( Main.CHAR_KIND.ENE_CENTIPEDE );
								GameManager.SpxCollection_Load( Main.CHAR_KIND.ENE_CENTIPEDE_DARK );
								break;
							case 12:
								GameManager.SpxCollection_Load( Main.CHAR_KIND.ENE_DRAGON_BLK );
								break;
							case 15:
								GameManager.SpxCollection_Load( Main.CHAR_KIND.ENE_DRAGONOID_DARK );
								break;
							case 18:
								GameManager.SpxCollection_Load( Main.CHAR_KIND.ENE_DRAGONOID_KING );
								break;
							case 19:
								GameManager.SpxCollection_Load( Main.CHAR_KIND.ENE_DRAGON_RED );
								break;
							}

							// Starts the sliding stage-number banner, which the end of Update
							// animates on later calls.
							Init_StageNum();
							// CallYK2Man!
							GameManager.YK2Man_ClearStageCount ++;
							// The counter keeps its remainder. With a threshold of 3, the third
							// clear adds one call point and brings the count back to 0.
							if ( GameManager.YK2Man_ClearStageCount >= Main.SURVIVE_INCREASE_YK2MAN_COUNT_BY_STAGECLEAR )
							{
								GameManager.YK2Man_CallPoint ++;
								GameManager.YK2Man_ClearStageCount -= Main.SURVIVE_INCREASE_YK2MAN_COUNT_BY_STAGECLEAR;
							}
							// Character index 4 is checked only on even stage numbers. The
							// threshold is MaxHP minus a fifth, using integer division, so with
							// MaxHP 100 an HP of 79 triggers the call and 80 does not.
							CharWork prn = GameManager.PL_GetCW_byIndex( 4 );
							if ( GameManager.GM_CurrentStage % 2 == 0 && prn != null )
								if ( prn.Prm_HP < prn.Prm_MaxHP - prn.Prm_MaxHP/5 )
									GameManager.PRN_CallYK2Man( true );			// Call YK2Man!

							// The love reward grows by 3 per stage and is capped at 50: stage 16
							// gives 48, and stage 17 and above give 50.
							int addLove = GameManager.GM_CurrentStage * 3;
							if ( addLove > 50 )
								addLove = 50;
							GameManager.Love_PublishLove( addLove );
							
							// Whether monsters accelerate on the new level depends on how many
							// full loops are cleared. On the first loop only certain levels
							// accelerate, on the second a later set, and from the third loop on
							// every level does. Each accelerated level also spawns an
							// EFF_MonsterSpeedUp effect if a CharWork is free.
							if ( Main.Survive_AllClear_Count == 0 )
							{
								// 6/7/8/9/10
								if ( SV_cEventLV == 5 || SV_cEventLV == 8 || SV_cEventLV == 12  || SV_cEventLV == 14 || SV_cEventLV == 17 )
								{
									Main.GAME_isACCEL = true;
									CharWork speedUpCW = CWManager.GetWork();
									if ( speedUpCW != null )
										EFF_MonsterSpeedUp.Init( speedUpCW );
								}
								else
									Main.GAME_isACCEL = false;
							}
							else if ( Main.Survive_AllClear_Count == 1 )
							{
								// 12/14/15/16/17/19
								if ( SV_cEventLV == 12 || SV_cEventLV == 14 || SV_cEventLV == 15 || SV_cEventLV == 16 || SV_cEventLV == 17 || SV_cEventLV == 19 )
								{
									Main.GAME_isACCEL = true;
									CharWork speedUpCW = CWManager.GetWork();
									if ( speedUpCW != null )
										EFF_MonsterSpeedUp.Init( speedUpCW );
								}
								else
									Main.GAME_isACCEL = false;
							}
							else if ( Main.Survive_AllClear_Count >= 2 )
							{
								// 01/02/03/05/06/07/08/09/10/12/14/15/16/17/19
								Main.GAME_isACCEL = true;
								CharWork speedUpCW = CWManager.GetWork();
								if ( speedUpCW != null )
									EFF_MonsterSpeedUp.Init( speedUpCW );
							}

							// 増幅Played
							for ( int i=0; i<4; i++ )
							{
								bool isPossible = false;
								if ( GameManager.PL_Active[i] )
								{
									CharWork pl = GameManager.PL_GetCW_byIndex( i );
									int temp_ClassNum = (int)GameManager.PL_ClassArray[i];
									int Temp_NeedValue = 0;
									// This first pass only checks whether at least one skill
									// qualifies. Levels of 7 or above are excluded, so the price
									// index level+1 never passes 7.
									for ( int j=0; j<Main.GAME_MAX_SKILL_COUNT; j++ )	// スキルリスト
										if ( GameManager.SKL_cSkillLevel[i, j] < Main.GAME_MAX_SKILL_LEVEL )		// 量と質がそれぞれ分かれたのをいいことに・・・!
										{
											Temp_NeedValue = (int)( 0.5f * Main.SKL_SkillReqLovePoint[temp_ClassNum, j, GameManager.SKL_cSkillLevel[i, j]+1] );
											if ( GameManager.PL_LovePoint[i] >= Temp_NeedValue )
												isPossible = true;
										}
									if ( isPossible )		// スキルを増やすことが可能なら
									{
										int SkillNumNo = 0;
										// The random retries end because the check above
										// guarantees at least one of the four skills qualifies.
										// Temp_NeedValue is recomputed here so the deducted price
										// belongs to the chosen skill. Example: a next-level
										// requirement of 301 costs (int)150.5 = 150 points.
										while (true)
										{
											SkillNumNo = rnd.Next( Main.GAME_MAX_SKILL_COUNT );
											if ( GameManager.SKL_cSkillLevel[i, SkillNumNo] < Main.GAME_MAX_SKILL_LEVEL )
											{
												Temp_NeedValue = (int)( 0.5f * Main.SKL_SkillReqLovePoint[temp_ClassNum, SkillNumNo, GameManager.SKL_cSkillLevel[i, SkillNumNo]+1] );
												if ( GameManager.PL_LovePoint[i] >= Temp_NeedValue )
													break;
											}
										}
										GameManager.SKL_SkillLevelIncrement( i, SkillNumNo );
										GameManager.PL_LovePoint[i] -= Temp_NeedValue;
										Interface.SetGold( i, GameManager.PL_LovePoint[i] );
										SoundManager.PlaySE( SoundManager.SEList.SE03_Respawn, 4, 4 );			// 教先生のかわりに音!
										CharWork respawnEF = CWManager.GetWork();											// EFFECTはSEで！
										if (respawnEF != null)
										{
											EF_Respawn.Init(respawnEF);
											EF_Respawn.SetParm( respawnEF, i, GameManager.PL_ColorArray[i], GameManager.PL_ClassArray[i] );
										}
										// HEALTHも届けておこ...
										Player.HealHP( pl, 50 );
									}
								}
							}
						}
						// ここまでが大変な感じだろう？
						else
						{
							// When the level still has events left, the next event of the same
							// level is loaded, and the stage number and rewards are untouched.
							if ( SV_cEventLV < MAX_SPEED )
								SetCurrentEvent( Stage11.EventList[SV_cEventLV][cEventNum] );
							else
							{
								SV_cEventLV -= 8;
								Main.Survive_AllClear_Count ++;
								Main.Survive_CurrentMakeCost += Main.GAME_BARRICADE_COST[Main.GAME_Difficulty]*2 + Main.Survive_AllClear_Count * 2;
								SetCurrentEvent( Stage11.EventList[SV_cEventLV][cEventNum] );
								// スーパーカタパルトとかけた場合は、SuperBarricadeに
								for ( int i=0; i < GameManager.GM_CurrentFieldObjectCount +1; i++ )
								{
									int SBarricadeID = FieldManager.GetSuperBarricadeID();
									if ( SBarricadeID != -1 )
									{
										CharWork SBarricade = CWManager.GetCharWorkByID( SBarricadeID );
										if ( SBarricade != null && Barricade.GetBarricadeType( SBarricade ) == Barricade.BarricadeType.SuperBarricade )
										{
											CharWork newChr = CWManager.GetWork();		// サバイブは無限ループ
											Barricade.Init( newChr );
											if ( newChr != null )
											{
												FieldManager.RemovePosition( (int)SBarricade.chrPos.X, (int)SBarricade.chrPos.Y, SBarricade.CW_ID );
												GameManager.GMINFO_DeletFieldObject();			// 置く前に減らしておかないと防御!

												Barricade.SetParm( newChr, ref SBarricade.chrPos );
												FieldManager.SetNewPosition( (int)newChr.chrPos.X, (int)newChr.chrPos.Y, newChr.CW_ID );

												CWManager.ReleaseWork( SBarricade );
											}
										}
									}
								}
							// カタパルトもとかしておいて・・初めからやりなおすために・・・
							int catapultCWID = FieldManager.GetCWIDbyKind( Main.CHAR_KIND.EF_CATAPULT );
							if ( catapultCWID != -1 )
							{
								CharWork Catapult = CWManager.GetCharWorkByID( catapultCWID );
								if ( Catapult != null )
								{
									CharWork newChr = CWManager.GetWork();		// サバイブは無限ループ>cWを大切に
									Barricade.Init( newChr );
									if ( newChr != null )
									{
										FieldManager.RemovePosition( (int)Catapult.chrPos.X, (int)Catapult.chrPos.Y, Catapult.CW_ID );
										GameManager.GMINFO_DeleteCatapult();
										GameManager.GMINFO_DeletFieldObject();			// 置く前に減らしておかないと防御しながら・・・

										Barricade.SetParm( newChr, ref Catapult.chrPos );
										FieldManager.SetNewPosition( (int)newChr.chrPos.X, (int)newChr.chrPos.Y, newChr.CW_ID );
									}
									Barricade.UpgradeSuperBarricade( newChr );

									CWManager.ReleaseWork( Catapult );
								}
							}
							}
						}
					}
					// Normal Mode
					else if ( cEventNum < cStgEventList.Count )
						SetCurrentEvent( cStgEventList[cEventNum] );
					// ゲームクリア!
					else
						GameManager.SetGameState( GameManager.GAME_State.MG_STAGECLEAR );
				}
			}
			}

			// Banner state machine driven by DispStgNum_EventCounter. Both digits always move by
			// CW_StgName's velocity so the three parts stay aligned, while CW_Ready moves by its
			// own velocity.
			if ( Main.GAME_isSURVIVEMODE && isDisplayStageNum )
			{
				switch ( DispStgNum_EventCounter )
				{
				// Counter values 5 to 59 land here. Both parts drift on their leftover velocities
				// and the counter rises once per call, giving a hold of 55 calls before case 60.
				default:
					CW_StgName.chrPos.X += CW_StgName.chrVelocity.X;
					CW_StgNum0.chrPos.X += CW_StgName.chrVelocity.X;
					CW_StgNum10.chrPos.X += CW_StgName.chrVelocity.X;
					CW_Ready.chrPos.X += CW_Ready.chrVelocity.X;
					DispStgNum_EventCounter ++;
					break;
				case 0:
					CW_StgName.chrPos.X += CW_StgName.chrVelocity.X;
					CW_StgNum0.chrPos.X += CW_StgName.chrVelocity.X;
					CW_StgNum10.chrPos.X += CW_StgName.chrVelocity.X;
					// Starting at X 520 and moving 20 per call, the title drops below 450 on the
					// fourth call (440). That shows the score and starts CW_Ready moving in case
					// 1.
					if ( CW_StgName.chrPos.X < 450.0F )
					{
						if ( Main.GAME_isSURVIVEMODE )
							GameManager.Display_CurrentScore( new Vector2( 512.0F - 248.0F, 224.0F ) );
						DispStgNum_EventCounter ++;
					}
					break;
				case 1:
					CW_StgName.chrPos.X += CW_StgName.chrVelocity.X;
					CW_StgNum0.chrPos.X += CW_StgName.chrVelocity.X;
					CW_StgNum10.chrPos.X += CW_StgName.chrVelocity.X;
					CW_Ready.chrPos.X += CW_Ready.chrVelocity.X;
					// From 440 the title needs five more calls, reaching 340, to drop below 360.
					if ( CW_StgName.chrPos.X < 360.0F )
						DispStgNum_EventCounter ++;
					break;
				case 2:
					// Velocity is scaled by 0.8 each call. From -20 it passes -0.5 after 17 calls
					// (-20 × 0.8^17 ≈ -0.45), easing the title to a stop.
					CW_StgName.chrVelocity *= 0.8F;
					CW_StgName.chrPos.X += CW_StgName.chrVelocity.X;
					CW_StgNum0.chrPos.X += CW_StgName.chrVelocity.X;
					CW_StgNum10.chrPos.X += CW_StgName.chrVelocity.X;
					CW_Ready.chrPos.X += CW_Ready.chrVelocity.X;
					if ( CW_StgName.chrVelocity.X > -0.5F )
						DispStgNum_EventCounter ++;
					break;
				case 3:
					CW_StgName.chrPos.X += CW_StgName.chrVelocity.X;
					CW_StgNum0.chrPos.X += CW_StgName.chrVelocity.X;
					CW_StgNum10.chrPos.X += CW_StgName.chrVelocity.X;
					CW_Ready.chrPos.X += CW_Ready.chrVelocity.X;
					// CW_Ready started at X -300 and has moved +20 per call since case 1; it keeps
					// coming until it passes 160.
					if ( CW_Ready.chrPos.X > 160.0F )
						DispStgNum_EventCounter ++;
					break;
				case 4:
					CW_StgName.chrPos.X += CW_StgName.chrVelocity.X;
					CW_StgNum0.chrPos.X += CW_StgName.chrVelocity.X;
					CW_StgNum10.chrPos.X += CW_StgName.chrVelocity.X;
					// CW_Ready eases its velocity the same way and stops once below 0.5; the title
					// keeps its tiny leftover velocity.
					CW_Ready.chrVelocity *= 0.8F;
					CW_Ready.chrPos.X += CW_Ready.chrVelocity.X;
					if ( CW_Ready.chrVelocity.X < 0.5F )
						DispStgNum_EventCounter ++;
					break;
				case 60:
					// Both parts leave the screen in opposite directions at 20 per call. The
					// counter is not advanced here, so this case repeats until the title passes
					// -550; then the four CharWorks are released and the score is hidden.
					CW_StgName.chrVelocity.X = -20.0F;
					CW_Ready.chrVelocity.X = 20.0F;
					CW_StgName.chrPos.X += CW_StgName.chrVelocity.X;
					CW_StgNum0.chrPos.X += CW_StgName.chrVelocity.X;
					CW_StgNum10.chrPos.X += CW_StgName.chrVelocity.X;
					CW_Ready.chrPos.X += CW_Ready.chrVelocity.X;
					if ( CW_StgName.chrPos.X < -550.0F )
					{
						Release_StageNum();
						GameManager.Hide_CurrentScore();
					}
					break;
				}
			}
		}


		private static void Init_StageNum()
		{
			isDisplayStageNum = true;
			DispStgNum_EventCounter = 0;
			// Example: stage 37 gives ones 7 and tens 3. Both digits are clamped to 9, so the
			// animation index never passes _9.
			int StgNum0 = GameManager.GM_CurrentStage % DIGIT_BASE;		// 1の位
			int StgNum10 = GameManager.GM_CurrentStage / DIGIT_BASE;		// 10の位
			if ( StgNum0 > 9 )
				StgNum0 = 9;
			if ( StgNum10 > 9 )
				StgNum10 = 9;

			// Each of the four CharWorks is set up only if CWManager had one free. All use
			// SYS_GAMEOVER graphics on draw layer 7. The title starts at X 520, the tens digit at
			// 616 and the ones digit at 648, all on Y 112 and moving left at 20. CW_Ready starts
			// at X -300 on Y 176, moving right at 20.
			CW_StgName = CWManager.GetWork();
			if ( CW_StgName != null )
			{
				CW_StgName.Init( Main.CHAR_KIND.SYS_GAMEOVER );
				CW_StgName.chrPos.X = GETREADY_StartPos.X + 8.0F;
				CW_StgName.chrPos.Y = GETREADY_StartPos.Y;
				CW_StgName.chrVelocity.X = -20.0F;
				CW_StgName.chrVelocity.Y = 0.0F;
				CW_StgName.chrDrawLayer = 7;
				CWManager.Anm_SetAnim_EFF( CW_StgName, (int)GO_AnimList.STAGE );
			}
			CW_StgNum10 = CWManager.GetWork();
			if ( CW_StgNum10 != null )
			{
				CW_StgNum10.Init( Main.CHAR_KIND.SYS_GAMEOVER );
				CW_StgNum10.chrPos.X = GETREADY_StartPos.X + 104.0F;
				CW_StgNum10.chrPos.Y = GETREADY_StartPos.Y;
				CW_StgNum10.chrVelocity.X = -20.0F;
				CW_StgNum10.chrVelocity.Y = 0.0F;
				CW_StgNum10.chrDrawLayer = 7;
				CWManager.Anm_SetAnim_EFF( CW_StgNum10, ((int)GO_AnimList._0)+StgNum10 );
			}	
			CW_StgNum0 = CWManager.GetWork();
			if ( CW_StgNum0 != null )
			{
				CW_StgNum0.Init( Main.CHAR_KIND.SYS_GAMEOVER );
				CW_StgNum0.chrPos.X = GETREADY_StartPos.X + 136.0F;
				CW_StgNum0.chrPos.Y = GETREADY_StartPos.Y;
				CW_StgNum0.chrVelocity.X = -20.0F;
				CW_StgNum0.chrVelocity.Y = 0.0F;
				CW_StgNum0.chrDrawLayer = 7;
				CWManager.Anm_SetAnim_EFF( CW_StgNum0, ((int)GO_AnimList._0)+StgNum0 );
			}
			CW_Ready = CWManager.GetWork();
			if ( CW_Ready != null )
			{
				CW_Ready.Init( Main.CHAR_KIND.SYS_GAMEOVER );
				CW_Ready.chrPos.X = -300.0F;
				CW_Ready.chrPos.Y = GETREADY_StartPos.Y + 64.0F;
				CW_Ready.chrVelocity.X = 20.0F;
				CW_Ready.chrVelocity.Y = 0.0F;
				CW_Ready.chrDrawLayer = 7;
				CWManager.Anm_SetAnim_EFF( CW_Ready, (int)GO_AnimList.START);
			}
			if ( CW_StgName == null || CW_StgNum0 == null || CW_StgNum10 == null || CW_Ready == null )
				Release_StageNum();
		}
		/// <summary>
		/// Returns all four banner CharWorks and clears the flag, so Update stops animating them.
		/// </summary>
		private static void Release_StageNum()
		{
			CWManager.ReleaseWork( CW_StgName );
			CWManager.ReleaseWork( CW_StgNum0 );
			CWManager.ReleaseWork( CW_StgNum10 );
			CWManager.ReleaseWork( CW_Ready );
			isDisplayStageNum = false;
		}

		/// <summary>
		/// 現在のStageのMapObjectsを構築する
		/// </summary>
		/// <param name="StageNum">読み込むStage[Num]</param>
		public static void SetMapObject( int StageNum )
		{
			// Reads the stage grid row by row. Index i sits at column i%21 and row i/21, placed 32
			// pixels per cell and offset by -64. Example: i 46 is column 4, row 2, so its position
			// is (64, 0). Entries of 0 or below, such as -1 and -9, allocate nothing.
			for ( int i=0; i<StgMapObjList[StageNum].Length; i++ )
			{
				if ( StgMapObjList[StageNum][i] > 0 )
				{
					CharWork newChr = CWManager.GetWork();
					Vector2 pos = new Vector2( (i%MAPOBJ_WIDTH)*32-64, (i/MAPOBJ_WIDTH)*32-64 );// little tuned
					// If no CharWork is free, the cell is skipped without placing anything.
					if ( newChr != null )
					{
						switch ( StgMapObjList[StageNum][i] )
						{
						case (int)MapObejct.Barricade :
							Barricade.Init( newChr );
							Barricade.SetParm( newChr, ref pos );
							break;
						// 72 places this barricade only at difficulty 0. At other difficulties the
						// CharWork already taken is released so it does not stay allocated.
						case (int)MapObejct.Barricade + 70:
							if ( Main.GAME_Difficulty == 0 )		// かんたんモードのみ
							{
								Barricade.Init( newChr );
								Barricade.SetParm( newChr, ref pos );
								break;
							}
							CWManager.ReleaseWork( newChr );
							break;
						// 82 places the barricade at difficulty 0 or 1 only, releasing the
						// CharWork otherwise.
						case (int)MapObejct.Barricade + 80:
							if ( Main.GAME_Difficulty < 2 )	// nomalオンリー
							{
								Barricade.Init( newChr );
								Barricade.SetParm( newChr, ref pos );
								break;
							}
							CWManager.ReleaseWork( newChr );
							break;
						case (int)MapObejct.S_Barricade :
							Barricade.Init( newChr );
							Barricade.SetParm( newChr, ref pos );
							Barricade.UpgradeSuperBarricade( newChr );
							break;
						// 73 and 83 follow the same difficulty rules for super barricades, which
						// are created as barricades and then upgraded.
						case (int)MapObejct.S_Barricade + 70:
							if ( Main.GAME_Difficulty == 0 )
							{
								Barricade.Init( newChr );
								Barricade.SetParm( newChr, ref pos );
								Barricade.UpgradeSuperBarricade( newChr );
								break;
							}
							CWManager.ReleaseWork( newChr );
							break;
						case (int)MapObejct.S_Barricade + 80:
							if ( Main.GAME_Difficulty < 2 )	// nomalオンリー
							{
								Barricade.Init( newChr );
								Barricade.SetParm( newChr, ref pos );
								Barricade.UpgradeSuperBarricade( newChr );
								break;
							}
							CWManager.ReleaseWork( newChr );
							break;
						case (int)MapObejct.Catapult :
							Catapult.Init( newChr );
							Catapult.SetParm( newChr, ref pos );
							break;
						// 74 and 84 apply the same difficulty rules to catapults.
						case (int)MapObejct.Catapult + 70:
							if ( Main.GAME_Difficulty == 0 )
							{
								Catapult.Init( newChr );
								Catapult.SetParm( newChr, ref pos );
								break;
							}
							CWManager.ReleaseWork( newChr );
							break;
						case (int)MapObejct.Catapult + 80:
							if ( Main.GAME_Difficulty < 2 )	// nomalオンリー
							{
								Catapult.Init( newChr );
								Catapult.SetParm( newChr, ref pos );
								break;
							}
							CWManager.ReleaseWork( newChr );
							break;
						// StageObject kinds share one path and differ only in animation. Poison,
						// Gero and Lava pass false as SetPosition's last argument, while the rest
						// pass true.
						case (int)MapObejct.Rock :
							StageObject.Init( newChr );
							StageObject.SetParm( newChr, StageObject.AnimList.Rock );
							StageObject.SetPosition( newChr, ref pos, true );
							break;
						case (int)MapObejct.Hole :
							StageObject.Init( newChr );
							StageObject.SetParm( newChr, StageObject.AnimList.Hole );
							StageObject.SetPosition( newChr, ref pos, true );
							break;
						case (int)MapObejct.Tree :
							StageObject.Init( newChr );
							StageObject.SetParm( newChr, StageObject.AnimList.Tree );
							StageObject.SetPosition( newChr, ref pos, true );
							break;
						case (int)MapObejct.Poison :
							StageObject.Init( newChr );
							StageObject.SetParm( newChr, StageObject.AnimList.Poison );
							StageObject.SetPosition( newChr, ref pos, false );
							break;
						case (int)MapObejct.Gero :
							StageObject.Init( newChr );
							StageObject.SetParm( newChr, StageObject.AnimList.Gero );
							StageObject.SetPosition( newChr, ref pos, false );
							break;
						case (int)MapObejct.Lava :
							StageObject.Init( newChr );
							StageObject.SetParm( newChr, StageObject.AnimList.Lava );
							StageObject.SetPosition( newChr, ref pos, false );
							break;
						case (int)MapObejct.Pole :
							StageObject.Init( newChr );
							StageObject.SetParm( newChr, StageObject.AnimList.Pole );
							StageObject.SetPosition( newChr, ref pos, true );
							break;
						case (int)MapObejct.DeadTree :
							StageObject.Init( newChr );
							StageObject.SetParm( newChr, StageObject.AnimList.DeadTree );
							StageObject.SetPosition( newChr, ref pos, true );
							break;
						case (int)MapObejct.LivingTree :
							StageObject.Init( newChr );
							StageObject.SetParm( newChr, StageObject.AnimList.LivingTree );
							StageObject.SetPosition( newChr, ref pos, true );
							break;
						case (int)MapObejct.DesertTree :
							StageObject.Init( newChr );
							StageObject.SetParm( newChr, StageObject.AnimList.DesertTree );
							StageObject.SetPosition( newChr, ref pos, true );
							break;
						case (int)MapObejct.Pole_s :
							StageObject.Init( newChr );
							StageObject.SetParm( newChr, StageObject.AnimList.Pole_s );
							StageObject.SetPosition( newChr, ref pos, true );
							break;
						case (int)MapObejct.Stone_Head :
							StageObject.Init( newChr );
							StageObject.SetParm( newChr, StageObject.AnimList.Stone_Head );
							StageObject.SetPosition( newChr, ref pos, true );
							break;
						case (int)MapObejct.Stone_Wall :
							StageObject.Init( newChr );
							StageObject.SetParm( newChr, StageObject.AnimList.Stone_Wall );
							StageObject.SetPosition( newChr, ref pos, true );
							break;
						case (int)MapObejct.Water :
							StageObject.Init( newChr );
							StageObject.SetParm( newChr, StageObject.AnimList.Water );
							StageObject.SetPosition( newChr, ref pos, true );
							break;
						case (int)MapObejct.StoneHenge1:
							StageObject.Init(newChr);
							StageObject.SetParm(newChr, StageObject.AnimList.StoneHenge1);
							StageObject.SetPosition(newChr, ref pos, true);
							break;
						case (int)MapObejct.StoneHenge2:
							StageObject.Init(newChr);
							StageObject.SetParm(newChr, StageObject.AnimList.StoneHenge2);
							StageObject.SetPosition(newChr, ref pos, true);
							break;
						case (int)MapObejct.Flower :
							EF_Secret.Init( newChr );
							EF_Secret.SetParm( newChr, ref pos );
							break;
						// Any unmatched code releases the CharWork, so no slot stays taken for a
						// cell that places nothing.
						default :
							CWManager.ReleaseWork( newChr );
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// 現在のStageのBG(Texture)を返す
		/// </summary>
		/// <param name="cStageNum">Stage[番号]</param>
		public static Texture2D GetCurrentBG( int cStageNum )
		{
			// Out-of-range indexes are clamped: -1 returns the first background, and an index past
			// the end returns the last.
			if ( cStageNum < 0 )
				cStageNum = 0;
			else if ( cStageNum >= StgTexList.Count )
				cStageNum = StgTexList.Count-1;
			return StgTexList[ cStageNum ];
		}

		/// <summary>
		/// 現在のプレイヤー数を設定する
		/// </summary>
		/// <param name="PlNum"></param>
		public static void SetCurrentPlayerCount( int PlNum )
		{
			// Index into each event's MultiplayIncreaseValue. CountMonster and SetCurrentEvent
			// read it, so set it before counting monsters or starting a stage.
			cPlayerCount = PlNum;
		}

		/// <summary>
		/// Restarts survive mode at level 0, event 0. Timers and the current event are reloaded
		/// only by SetNewStageEventList or SetCurrentEvent.
		/// </summary>
		public static void SV_ResetParm()
		{
			SV_cEventLV = 0;
			cEventNum = 0;
		}
	}
}
