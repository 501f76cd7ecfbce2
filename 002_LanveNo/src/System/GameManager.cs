/*
 * Runs the game's mode-independent bookkeeping from static state: Init is called once to build
 * player slots, monster tracking and banner sprites, and Update runs every frame. Update first
 * calls the current game mode's update callback through Main, then drives the in-game state
 * machine held in GameState. Player slots 0–3 hold human characters and slot 4 holds the princess,
 * all kept in PL_CWarray, which the stage, enemy and interface code reach through public static
 * members. Stage start, game over, stage clear and the pause prompts play out frame by frame in
 * GO_Update, which steps the counter GO_EventState. Love points, combos, monster registration,
 * barricade building and per-stage versus whole-run scores are tracked here too, with GameReset
 * clearing a run and StageReset preparing each stage.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using LanveNo;
using SpxSprite;


namespace LanveNo.System
{
	/// <summary>
	/// Static-only class; it holds no instance state, and every caller shares the same fields.
	/// </summary>
	class GameManager
	{
		//----------------------------------------
		//	ゲームの状態とスタート準備に関する変数
		//----------------------------------------
		static Main main;
		/// <summary>
		/// In-game flow states. SetGameState refuses some transitions between them, and Update and
		/// GO_Update branch on them every frame. MAX is a count sentinel, not a state.
		/// </summary>
		public enum GAME_State
		{
			DEBUG_MENU = 0,		//デバッグ用メニュー

			INTRO,				//イントロ
			TITLE,				//タイトル
			MG_GETREADY,		//ゲームメイン_準備中
			MG_PLAYING,			//ゲームメイン_プレイ中
			MG_PAUSE_PUSHBACK,	//ゲームメイン_ポーズ中選択待ち
			MG_PAUSE_SURE_TO_TITLE,	//ゲームメイン_ポーズ中選択待ちタイトルに戻るか本当に聞く
			MG_PAUSE_SURE_RESTART,	//ゲームメイン_ポーズ中選択待ち最初からやり直すか本当に聞く
			MG_GAMEOVER,		//ゲームメイン_ゲームオーバー
			MG_STAGECLEAR,		//ゲームメイン_ステージクリア
            SKL_SETUP,			//スキルセット画面
			ENDING,				//エンディング
			MAX
		}
		/// <summary>
		/// Starts at DEBUG_MENU until some mode code calls SetGameState.
		/// </summary>
		public static GAME_State GameState = GAME_State.DEBUG_MENU;
		/// <summary>
		/// False means the next MG_GETREADY frame in Update must run StageReset. That frame sets it
		/// true, and GO_Update clears it when the stage-start banner finishes or the stage-clear
		/// sequence leaves, so StageReset runs once per stage start.
		/// </summary>
		public static bool GM_isInitStage = false;
		public static int GM_CurrentStage = 0;
		/// <summary>
		/// Stays -1 until a stage is loaded. Outside survive mode, StageReset copies the stage's
		/// total monster count from StageManager into it. MON_unRegistMonster decrements it, and
		/// Update pushes it to the interface each frame.
		/// </summary>
		public static int GM_LastMonsterCount = -1;
		/// <summary>
		/// Raised and lowered only through GMINFO_SetNewCatapult and GMINFO_DeleteCatapult. It is
		/// checked against Main.MAX_CATPULT_COUNT before a catapult upgrade in survive mode.
		/// </summary>
		public static int GM_CurrentCatapultCount = 0;
		/// <summary>
		/// Raised and lowered through the GMINFO_ field-object helpers. In survive mode, a new
		/// barricade is refused once this reaches Main.SURVIVE_MAX_FIELDOBJECT_COUNT.
		/// </summary>
		public static int GM_CurrentFieldObjectCount = 0;
		/// <summary>
		/// Set to 0 when a stage is initialised in Update.
		/// </summary>
		public static int GETREADY_Timer = 0;
		public static int GETREADY_TimerEnd = 60;
		/// <summary>
		/// Frames of cooldown after a YK2Man is spawned by PRN_CallYK2Man. The countdown in Update
		/// runs only during MG_PLAYING, so paused frames do not use it up.
		/// </summary>
		const int CALL_YK2MAN_DURATION = 600;
		/// <summary>
		/// Remaining cooldown frames. While it is above zero, PRN_CallYK2Man returns without
		/// spawning.
		/// </summary>
		static int CallYK2Man_Timer = 0;
		/// <summary>
		/// Number of YK2Man calls available. GameReset sets it to 1. A stage-end call and a clear
		/// with the princess at full HP each add one, and each spawn spends one.
		/// </summary>
		public static int YK2Man_CallPoint = 0;
		/// <summary>
		/// Copy of YK2Man_CallPoint taken when a stage is cleared at full princess HP. Retries
		/// restore YK2Man_CallPoint from this copy.
		/// </summary>
		public static int YK2Man_CallPoint_LastStage = 0;
		/// <summary>
		/// Zeroed on survive-mode retries; it is not otherwise changed here.
		/// </summary>
		public static int YK2Man_ClearStageCount = 0;

		/// <summary>
		/// Spawn offsets added to Main.PRINCESS_POS, indexed by player slot 0–3. For example,
		/// player 1 appears at PRINCESS_POS + (32, -32).
		/// </summary>
		static Vector2[] RespawnPoint = new Vector2[]{
			new Vector2( - 32,-32),
			new Vector2(+ 32,-32),
			new Vector2( - 32,+32),
			new Vector2(+ 32,+32),
		};

		/// <summary>
		/// Stage music, read as StageBGMList[GM_CurrentStage - 1] when the stage banner arrives.
		/// Its seventeen entries cover stages 1 to 17.
		/// </summary>
		static SoundManager.BGMList[] StageBGMList = new SoundManager.BGMList[]{
			SoundManager.BGMList.BGM01_Battle1,	//Stage1
			SoundManager.BGMList.BGM01_Battle1,	//Stage2
			SoundManager.BGMList.BGM01_Battle1,	//Stage3
			SoundManager.BGMList.BGM02_Battle2,	//Stage4
			SoundManager.BGMList.BGM02_Battle2,	//Stage5
			SoundManager.BGMList.BGM01_Battle1,	//Stage6
			SoundManager.BGMList.BGM03_Battle3, //Stage7
			SoundManager.BGMList.BGM03_Battle3,	//Stage8
			SoundManager.BGMList.BGM02_Battle2,	//Stage9
			SoundManager.BGMList.BGM03_Battle3,	//Stage10
			SoundManager.BGMList.BGM04_Battle4,	//Stage11
			SoundManager.BGMList.BGM04_Battle4,	//Stage12
			SoundManager.BGMList.BGM03_Battle3,	//Stage13
			SoundManager.BGMList.BGM01_Battle1,	//Stage14
			SoundManager.BGMList.BGM02_Battle2,	//Stage15
			SoundManager.BGMList.BGM03_Battle3,	//Stage16
			SoundManager.BGMList.BGM03_Battle3,	//Stage17

		};

		//----------------------------------------
		//	プレイヤーに関する変数・関数
		//----------------------------------------
		public enum PL_State
		{
			/// <summary>
			/// Join and play states per pad. Check_PlayerJoin moves a pad from NotEntry to Entry
			/// (choosing class, then colour), then to Menu, then to Playing. GetReady is counted
			/// toward starting the game, and PL_RideOnValkyrie toggles between Playing and RideOn.
			/// </summary>
			NotEntry = 0,			//未参加
			Entry,					//参加したてホヤホヤ
			Menu,					//メニュー選択中
			GetReady,				//メイン開始確認中
			Event,					//イベント中（勝利ポーズorハッピー）
			NoDisplay,				//継続復活待ちで表示されない
			Playing,				//ゲーム中
			RideOn,					//ヴァルキリーに乗っているよ
			MAX
		}
		/// <summary>
		/// Chosen class per human slot 0–3. It is restored to Main.DefaultClass by PL_Reset and
		/// changed by the class picker in Check_PlayerJoin.
		/// </summary>
		public static Main.CLASS_KIND[] PL_ClassArray = new Main.CLASS_KIND[4];
		/// <summary>
		/// Chosen colour per human slot, handled like PL_ClassArray.
		/// </summary>
		public static Main.COLOR_KIND[] PL_ColorArray = new Main.COLOR_KIND[4];
		/// <summary>
		/// State per slot. GameReset writes slots 0–4, and Check_PlayerJoin reads slots 0–3.
		/// </summary>
		public static PL_State[] PL_StateArray = new PL_State[8];
		/// <summary>
		/// Love points per human player, used as currency for building and mirrored to the
		/// interface as gold every time they change.
		/// </summary>
		public static int[] PL_LovePoint = new int[4];
		/// <summary>
		/// Love points as they stood when the current stage began. Retry from game over or the
		/// pause menu copies these back into PL_LovePoint.
		/// </summary>
		public static int[] PL_LovePoint_LastStage = new int[4];
		public static int[] PL_cLoveFlashCost = new int[4];			//愛のフラッシュの場合コスト（現在）
		public static int[] PL_cLoveFlashCost_LastStage = new int[4];	//愛のフラッシュの場合（ステージ開始時点）
		/// <summary>
		/// Skill levels indexed [player, skill slot], four by four. Every write path here also
		/// pushes the values to the interface, and most paths push them to the player character
		/// too.
		/// </summary>
		public static int[,] SKL_cSkillLevel = new int[4, 4];

		/// <summary>
		/// When set for a player, all four skill levels are forced to Main.GAME_MAX_SKILL_LEVEL on
		/// registration and on the survive reroll.
		/// </summary>
		public static bool[] PL_BurstMode = new bool[4];
		/// <summary>
		/// Count of registered human players (slots below 4); the princess slot is excluded.
		/// PL_Count - 1 is used as an index into per-player-count tables, so it must be at least 1
		/// when those lookups run.
		/// </summary>
		public static int PL_Count;
		/// <summary>
		/// Pads that have pressed to join, minus those that cancelled. The GetReady case compares
		/// it with the number of ready pads.
		/// </summary>
		public static int PL_EntryCount;
		/// <summary>
		/// Five entries, allocated in PL_Init. True while a character is registered in the matching
		/// PL_CWarray slot.
		/// </summary>
		public static bool[] PL_Active;		//プレイヤーの参加状態
		/// <summary>
		/// Five slots: 0–3 are human characters and 4 is the princess. A null entry means the slot
		/// is empty. PL_RegistPlayer and PL_unRegistPlayer are the only code that fills and clears
		/// it.
		/// </summary>
		static CharWork[] PL_CWarray;		//プレイヤーのキャラワークの参照先
		
		/// <summary>
		/// Frames a combo survives without a new hit. StageReset overwrites it from
		/// Main.GAME_COMBO_DURATION using the player count.
		/// </summary>
		public static int COMBO_DURATION = 60;		//最大コンボ継続フレーム
		/// <summary>
		/// Capped at 999 by Combo_Add and reset to 0 by Combo_Update when the timer runs out.
		/// </summary>
		public static int ComboCount = 0;	//コンボカウント
		/// <summary>
		/// Counted down every playing frame by Combo_Update. It goes negative once a combo lapses.
		/// </summary>
		public static int cComboTimer = 0;	//コンボタイマー

		//----------------------------------------
		//	ゲームの情報表示に関する変数・関数
		//----------------------------------------
		public static CharWork[] GameInfo = new CharWork[4];
		/// <summary>
		/// Animation indices for the per-player GameInfo marker that shows build hints and errors.
		/// </summary>
		public enum GameInfo_Anim
		{
			PUSH_ENTER = 0,	//ENTERを押す
			MAKE_BARRICADE,	//愛をつかって防壁を造る
			UPGRADE_SUPERBARRICADE,	//愛をつかって強化防壁を造る
			UPGRADE_CATAPULT,	//愛をつかってカタパルトを造る
			CANT_MAKE_THERE,	//そこには作れません
			NOT_ENOUGH,		//愛が足りません
			PL_RESPAWN,		//リスポン位置です
			MONSTER_SPEEDUP,//モンスター移動速度ＵＰ機能発動
		}

		//----------------------------------------
		//	モンスターの管理に関する変数・関数
		//----------------------------------------
		public enum MonsterSpawnPoint
		{
			/// <summary>
			/// Spawn modes passed to MON_RegistMonster. In the code here only GOB_BALLOON takes a
			/// different path; the others fall through to the per-kind setup.
			/// </summary>
			TOP = 0,			//上から出現
			DOWN,				//下から出現
			LEFT,				//左から出現
			RIGHT,				//右から出現
			RANDOM,				//ランダムの位置から出現
			GOB_BALLOON,		//ゴブリンバルーンを飛ばしてくる
			MAX
		}
		/// <summary>
		/// Number of occupied slots at the front of MonsterCW. Removal swaps the last entry into
		/// the freed slot, so entries 0 to MON_MonsterCount-1 stay packed.
		/// </summary>
		public static int MON_MonsterCount = 0;
		/// <summary>
		/// Tracked monster works, sized to the global work pool.
		/// </summary>
		private static CharWork[] MonsterCW = new CharWork[Main.CHARWORK_MAX];
		/// <summary>
		/// The most recently registered goblin balloon. GOB_BALLOON spawns shoot goblins from it.
		/// </summary>
		private static CharWork MON_GobBalloon_CW = null;
		/// <summary>
		/// Guards MON_GobBalloon_GetOut so it does nothing until a balloon has been registered.
		/// </summary>
		private static bool MON_GobBalloon_isReady = false;
		/// <summary>
		/// Shared generator used for survive skill rolls, layout picks and debug skill increments.
		/// </summary>
		static global::System.Random rnd = new global::System.Random();

		//----------------------------------------
		//	ステージの壁に関する定義
		//----------------------------------------
		public enum STG_Wall
		{
			NO_WALL = 0,
			UP,
			BTM,
			RGHT,
			LEFT,
			UP_BTM,
			LEFT_RGHT,
			UP_RGHT,
			UP_LEFT,
			BTM_RGHT,
			BTM_LEFT,
			LEFT_RGHT_BTM,
			UP_LEFT_BTM,
			UP_LEFT_RGHT,
			UP_RGHT_BTM,
			MAX
		}
		public enum STG_Wall_Type
		{
			ROCK = 0,
			CASTLE,
			MAX
		}

		//----------------------------------------
		//	ゲームオーバー関係に関する変数・関数
		//----------------------------------------
		static int GO_EventState = 0;
		/// <summary>
		/// Animation indices within the SYS_GAMEOVER sprite. The digits _0 to _9 are consecutive,
		/// so (int)_0 + n selects the digit n; GO_Update relies on this to draw the stage number.
		/// </summary>
		enum GO_AnimList {
			GAMEOVER = 0,		//おわり
			GAMEOVER_CONTINUE,	//つづける？
			GAMEOVER_CONTINUE_AREYOUSURE,//ホント？
			KI,	//きい～
			YA,	//やあ～
			Ahh,	//あああ～
			BIKKURI,	//びっくり
			PAUSE_PUSHBACK,	//きぜつちゅう
			PAUSE_SURE,	//ホントにいい？
			STAGE,		//ステージ
			CLEAR,	//クリア
			START,	//ゲームスタート

			_0,	//０
			_1,	//１
			_2,	//２
			_3,	//３
			_4,	//４
			_5,	//５
			_6,	//６
			_7,	//７
			_8,	//８
			_9,	//９
		}
		/// <summary>
		/// First of four letter sprites. They fly apart at the start of the game-over sequence;
		/// GO_Init gives them the KI, YA, Ahh and BIKKURI animations.
		/// </summary>
		private static CharWork GOCW_Word0;	//ゲームオーバー文字
		private static CharWork GOCW_Word1;	//ゲームオーバー文字
		private static CharWork GOCW_Word2;	//ゲームオーバー文字
		private static CharWork GOCW_Word3;	//ゲームオーバー文字
		/// <summary>
		/// Main game-over banner. It drops in after the letters leave and switches between the
		/// plain, continue and are-you-sure animations.
		/// </summary>
		private static CharWork GOCW_GOver;	//ゲームオーバー文字
		/// <summary>
		/// Pause banner. It is shown when play is paused and switched to the confirmation animation
		/// while a title or restart prompt is open.
		/// </summary>
		private static CharWork GOCW_PAUSE;	//ゲームオーバー文字
		/// <summary>
		/// "STAGE" word. It is used by both the stage-start slide and the stage-clear bounce.
		/// </summary>
		private static CharWork GOCW_STAGE;	//ゲームオーバー文字
		private static CharWork GOCW_CLEAR;	//ゲームオーバー文字
		/// <summary>
		/// "START" word, which slides across after the stage number leaves.
		/// </summary>
		private static CharWork GOCW_START;	//ゲームオーバー文字

		/// <summary>
		/// Ones digit of the stage number on the stage-start banner.
		/// </summary>
		private static CharWork GOCW_0;
		/// <summary>
		/// Tens digit of the stage number on the stage-start banner.
		/// </summary>
		private static CharWork GOCW_00;

		/// <summary>
		/// Numeric counter created by Display_CurrentScore in survive mode and hidden by
		/// Hide_CurrentScore.
		/// </summary>
		private static CharWork GOCW_SvivalModeScore;
		/// <summary>
		/// Label sprite drawn 8 pixels to the right of the survive score counter.
		/// </summary>
		private static CharWork GOCW_SvivalModeScore_Point;
		/// <summary>
		/// Where the stage-start banner begins before it slides left into view.
		/// </summary>
		private static Vector2 GETREADY_StartPos = new Vector2(512, 112);
		/// <summary>
		/// Vertical speed of the stage-clear words. Each frame subtracts it from Y, so positive
		/// values move the words up the screen.
		/// </summary>
		static float STAGECLEAR_Gravity;
		/// <summary>
		/// Pad that opened the title or restart confirmation. Only that pad's A button confirms,
		/// while any active pad can back out.
		/// </summary>
		static int PrimaryPlayer_BACKTOTITLE = 0;
		/// <summary>
		/// Last survive-mode score computed by Display_CurrentScore. The game-over prompt compares
		/// it with Main.SURVIVE_ENDING_SCORE.
		/// </summary>
		public static int Survive_Score = 0;

		//----------------------------------------
		//	ステージクリアボーナスに関する変数
		//----------------------------------------
		private static CharWork ClearBonusCW;
		/// <summary>
		/// Barricades counted in the clear bonus. Together with the next two counters it is zeroed
		/// when the clear sequence starts and drawn with its bonus total.
		/// </summary>
		private static int ClBonus_BarCount;
		private static int ClBonus_SBarCount;
		private static int ClBonus_CatCount;
		
		//----------------------------------------
		//	ゲームスコアシステムに関する変数
		//----------------------------------------
		public struct GameScore
		{
			/// <summary>
			/// Love points earned, summed across stages in GScr_gameScore.
			/// </summary>
			public int LovePoint_Total;
			/// <summary>
			/// Average love held by active players at the last clear; it is replaced rather than
			/// summed.
			/// </summary>
			public int LovePoint_Current;
			/// <summary>
			/// Highest combo; kept as a maximum rather than summed.
			/// </summary>
			public int MAX_Combo;
			public int Dead_Count;
			public int Princess_TotalDamage;
			public int BrokenBarricade_Count;
		}
		/// <summary>
		/// Totals for the whole run. Gscr_RegistStageScore folds each cleared stage into it.
		/// </summary>
		public static GameScore GScr_gameScore;
		/// <summary>
		/// Figures for the stage in progress. A retry discards them with Gscr_ResetStageScore; a
		/// clear merges them into GScr_gameScore.
		/// </summary>
		public static GameScore GScr_cScore;
		
		//----------------------------------------
		//	プレイヤーの特殊能力タイプに関する変数
		//----------------------------------------
		private static CharWork[] DecoyCW = new CharWork[4];
		//----------------------------------------
		//	SpxSpriteデータの扱いに関する変数
		//----------------------------------------
		private static Spx[] SpxCollection;
		/// <summary>
		/// Texture sets parallel to SpxCollection, with the same CHAR_KIND index.
		/// </summary>
		private static spTextures[] TexsCollection;
		
		//----------------------------------------
		//	ゲーム初期化系関数
		//----------------------------------------
		public static void Init(Main _main)
		{
			// Stored for later calls to main.ChangeGameMode and the font from the static helpers.
			main = _main;
			// Must come first: PL_Init allocates PL_CWarray and PL_Active, which PL_Reset and
			// every later player call index into.
			PL_Init();
			Init_MonsterManage();
			// Takes the banner works from the pool once. Their SYSTEM group keeps them out of
			// every ReleaseGameWork call made in this class.
			GO_Init();
		}//public static void Init(Main _main)
		
		//----------------------------------------
		//	ゲームリセット
		//----------------------------------------
		public static void GameReset()
		{
			// Clearing this makes the next MG_GETREADY frame run StageReset.
			GM_isInitStage = false;
			GM_LastMonsterCount = -1;
			GM_CurrentStage = Main.GAME_START_STAGENUM;

			// Each new run starts with one YK2Man call in hand.
			YK2Man_CallPoint = 1;
			YK2Man_CallPoint_LastStage = 1;

			Main.GAME_isACCEL = false;

			Main.GAME_isSURVIVEMODE = false;

			// Stops any rumble left from the previous game.
			GameStick.SetVibrate(0);
			CWManager.ReleaseGameWork(CharWork.CW_GROUP.OBJECT);
			CWManager.ReleaseGameWork(CharWork.CW_GROUP.EFFECT);
			CWManager.ReleaseGameWork(CharWork.CW_GROUP.PRINCESS);
			// Covers all five slots, including the princess. PL_unRegistPlayer releases each
			// character and keeps PL_Count in step.
			for(int i = 0;i < PL_CWarray.Length;i++)
			{
				PL_StateArray[i] = PL_State.NotEntry;
				PL_unRegistPlayer(i);
			}
			// Runs after the slots are empty, so defaults for class, colour, love, flash cost and
			// skills start from a clean state.
			PL_Reset();
			Reset_MonsterManage();
			GM_CurrentCatapultCount = 0;
			GM_CurrentFieldObjectCount = 0;
			FieldManager.Reset();
			Reset_GameInfo();
			// Resets the princess HP bar to full (1 of 1) before a princess exists.
			LanveNo.GameSystem.Interface.SetPrincessParm_HP(1, 1);
		}//public static void GameReset()
		
		/// <summary>
		/// Runs on the first MG_GETREADY frame of each stage and each retry. It rebuilds the
		/// princess, field, markers and decoys, and loads the stage data for the current mode.
		/// </summary>
		public static void StageReset()
		{
			Reset_MonsterManage();
			// Frees the previous stage's decoys. PLSP_Init at the end allocates fresh ones.
			PLSP_Release();
			GameStick.SetVibrate(0);
			CWManager.ReleaseGameWork(CharWork.CW_GROUP.OBJECT);
			CWManager.ReleaseGameWork(CharWork.CW_GROUP.EFFECT);
			GM_CurrentCatapultCount = 0;
			GM_CurrentFieldObjectCount = 0;
			FieldManager.Reset();
			Reset_GameInfo();
			// The princess is unregistered first because PL_RegistPlayer ignores a slot that is
			// already filled. Without this, the new princess work would not be stored.
			PL_unRegistPlayer(4);
			CharWork prn = CWManager.GetWork();
			// Princess is rebuilt from a new work each stage and placed in slot 4.
			EnemyAlgo.Princess.Init(prn);
			PL_RegistPlayer(4, prn);
			prn.isVisible = true;
			LanveNo.GameSystem.Interface.SetPrincessParm_HP(1, 1);
			for(int i = 0;i < 4;i++)
				LanveNo.GameSystem.Interface.SetGold(i, PL_LovePoint[i]);
			LanveNo.GameSystem.Interface.SetStageNum(GameManager.GM_CurrentStage, Main.GAME_Difficulty);
			// Only registered players are healed, placed at their spawn offset and set to Playing.
			for(int i = 0;i < PL_ColorArray.Length;i++)
			{
				if(PL_Active[i]) {
					PL_ResetState(i);
				}
			}
			// Snapshot of love points, so a retry returns everyone to the amounts held when this
			// stage began.
			for(int i = 0;i < PL_LovePoint.Length;i++)
				PL_LovePoint_LastStage[i] = PL_LovePoint[i];
			// Snapshot of love-flash costs, for the same reason.
			PL_LoveFlashCost_Save();
			// Passes the player count minus one, matching the indexing used by the other per-count
			// tables.
			LanveNo.Stage.StageManager.SetCurrentPlayerCount(PL_Count - 1);

			// Survive mode always uses stage 11's event list and picks one of twenty map layouts
			// for it.
			if (Main.GAME_isSURVIVEMODE) {
				LanveNo.Stage.StageManager.SV_ResetParm();

				//Stage11の配置を取得
				LanveNo.Stage.StageManager.SetNewStageEventList(11);
				// rnd.Next(20) returns 0 to 19, and each value selects the MapObjArray with the
				// same suffix; for example, 7 selects MapObjArray7 and 0 selects MapObjArray.
				int option = rnd.Next(20);
				switch (option) {
					case 0: LanveNo.Stage.StageManager.StgMapObjList[11] = LanveNo.Stage.Stage11.MapObjArray; break;
					case 1: LanveNo.Stage.StageManager.StgMapObjList[11] = LanveNo.Stage.Stage11.MapObjArray1; break;
					case 2: LanveNo.Stage.StageManager.StgMapObjList[11] = LanveNo.Stage.Stage11.MapObjArray2; break;
					case 3: LanveNo.Stage.StageManager.StgMapObjList[11] = LanveNo.Stage.Stage11.MapObjArray3; break;
					case 4: LanveNo.Stage.StageManager.StgMapObjList[11] = LanveNo.Stage.Stage11.MapObjArray4; break;
					case 5: LanveNo.Stage.StageManager.StgMapObjList[11] = LanveNo.Stage.Stage11.MapObjArray5; break;
					case 6: LanveNo.Stage.StageManager.StgMapObjList[11] = LanveNo.Stage.Stage11.MapObjArray6; break;
					case 7: LanveNo.Stage.StageManager.StgMapObjList[11] = LanveNo.Stage.Stage11.MapObjArray7; break;
					case 8: LanveNo.Stage.StageManager.StgMapObjList[11] = LanveNo.Stage.Stage11.MapObjArray8; break;
					case 9: LanveNo.Stage.StageManager.StgMapObjList[11] = LanveNo.Stage.Stage11.MapObjArray9; break;
					case 10: LanveNo.Stage.StageManager.StgMapObjList[11] = LanveNo.Stage.Stage11.MapObjArray10; break;
					case 11: LanveNo.Stage.StageManager.StgMapObjList[11] = LanveNo.Stage.Stage11.MapObjArray11; break;
					case 12: LanveNo.Stage.StageManager.StgMapObjList[11] = LanveNo.Stage.Stage11.MapObjArray12; break;
					case 13: LanveNo.Stage.StageManager.StgMapObjList[11] = LanveNo.Stage.Stage11.MapObjArray13; break;
					case 14: LanveNo.Stage.StageManager.StgMapObjList[11] = LanveNo.Stage.Stage11.MapObjArray14; break;
					case 15: LanveNo.Stage.StageManager.StgMapObjList[11] = LanveNo.Stage.Stage11.MapObjArray15; break;
					case 16: LanveNo.Stage.StageManager.StgMapObjList[11] = LanveNo.Stage.Stage11.MapObjArray16; break;
					case 17: LanveNo.Stage.StageManager.StgMapObjList[11] = LanveNo.Stage.Stage11.MapObjArray17; break;
					case 18: LanveNo.Stage.StageManager.StgMapObjList[11] = LanveNo.Stage.Stage11.MapObjArray18; break;
					case 19: LanveNo.Stage.StageManager.StgMapObjList[11] = LanveNo.Stage.Stage11.MapObjArray19; break;
					default: LanveNo.Stage.StageManager.StgMapObjList[11] = LanveNo.Stage.Stage11.MapObjArray; break;
				}
				// The layout has to be assigned into StgMapObjList[11] before SetMapObject reads
				// it.
				LanveNo.Stage.StageManager.SetMapObject(11);
				GM_CurrentStage = Main.GAME_START_STAGENUM;

				// Rerolls every active player's survive skills from zero.
				PL_ResetSkillParm_Survive();

				Main.Survive_AllClear_Count = 0;
				Main.Survive_CurrentMakeCost = 0;
				Main.GAME_isACCEL = false;
			}
			else {
				// Normal mode loads the counts, objects and events of the current stage. The
				// monster count read below depends on CountAllMonster running first.
				LanveNo.Stage.StageManager.CountAllMonster(GM_CurrentStage);
				LanveNo.Stage.StageManager.SetMapObject(GM_CurrentStage);
				LanveNo.Stage.StageManager.SetNewStageEventList(GM_CurrentStage);
				GM_LastMonsterCount = LanveNo.Stage.StageManager.StgMonsterCountList[GM_CurrentStage];
			}
			// Combo window depends on headcount. With two players, for example, index 1 of
			// GAME_COMBO_DURATION is used.
			COMBO_DURATION = Main.GAME_COMBO_DURATION[PL_Count - 1];
			PLSP_Init();
			Main.InitSkillParm();
		}
		
		//----------------------------------------
		//	ゲームの状態を遷移する
		//----------------------------------------
		public static bool SetGameState(GAME_State NewState)
		{
			// Refuses three kinds of change: from GAMEOVER to STAGECLEAR or pause, from STAGECLEAR
			// to GAMEOVER or pause, and from GETREADY to pause. Every other change is accepted,
			// including setting the same state again. Callers only run the side effects of a
			// transition when this returns true.
			if(GameState == GAME_State.MG_GAMEOVER) {
				if(	NewState == GAME_State.MG_STAGECLEAR ||
					NewState == GAME_State.MG_PAUSE_PUSHBACK) {
					return false;
				}
			}
			else if(GameState == GAME_State.MG_STAGECLEAR) {
				if(	NewState == GAME_State.MG_GAMEOVER ||
					NewState == GAME_State.MG_PAUSE_PUSHBACK) {
					return false;
				}
			}
			else if(GameState == GAME_State.MG_GETREADY) {
				if(NewState == GAME_State.MG_PAUSE_PUSHBACK) {
					return false;
				}
			}
			GameState = NewState;
			return true;
		}
		
		//----------------------------------------
		//	ゲームのメイン更新
		//----------------------------------------
		public static void Update(Main _main)
		{
			// While debug pause is on, nothing advances, not even the random sequence.
			if(Main.isDebugPause == true) {
				return;
			}
			// Discards one value every frame, so later random draws also depend on how many frames
			// have passed.
			rnd.Next();

			// While a mode change is counting down, the whole frame is skipped. That includes join
			// checks and the score overlay.
			if(_main.cModeChangeTimer > 0) {
				_main.cModeChangeTimer--;
				return;
			}
			else {
				// Dispatches to the current mode's update function, looked up in a table by game
				// mode and call kind.
				_main.funcGameMode[(int)_main.gameMode,Main.CALLMODE_UPDATE](_main);
				LanveNo.GameSystem.Interface.SetLastMonster(GM_LastMonsterCount);
					
				if(GameState == GAME_State.MG_PLAYING) {
					// Cooldown counts down only while actually playing.
					if(CallYK2Man_Timer > 0) {
						CallYK2Man_Timer--;
					}
					Combo_Update(); //コンボ更新
					LanveNo.Stage.StageManager.Update();//ステージの状態更新


					// Start on any registered player's pad pauses the game. SetGameState guards
					// against pausing during states where it is not allowed.
					for(int i = 0;i < 4;i++)
					{
						if((GameStick.intPadTrigger[i] & GameStick.GPAD_START) > 0)
						{
							if(PL_Active[i])
							{
								if(SetGameState(GAME_State.MG_PAUSE_PUSHBACK))
								{
									GameStick.SetVibrate(0);
									GOCW_PAUSE.isActive = true;
									SoundManager.PlaySE(SoundManager.SEList.SE00_Entry,4,4);
									CWManager.Anm_SetAnim_EFF(GOCW_PAUSE, (int)GO_AnimList.PAUSE_PUSHBACK);
								}
							}
						}
					}
				}
				else if(GameState == GAME_State.MG_PAUSE_PUSHBACK) {
					// The pause prompt and both confirmation prompts are all handled inside
					// GO_Update.
					GO_Update();
				}
				else if(GameState == GAME_State.MG_PAUSE_SURE_TO_TITLE) {
					GO_Update();
				}
				else if(GameState == GAME_State.MG_PAUSE_SURE_RESTART) {
					GO_Update();
				}
				else if(GameState == GAME_State.MG_GETREADY) {
					// First GETREADY frame: build the stage and rewind the banner sequence, then
					// let GO_Update play the slide-in from the next step.
					if(GM_isInitStage == false) {
						GM_isInitStage = true;
						StageReset();
						GETREADY_Timer = 0;
						GO_EventState = 0;
						
					}
					GO_Update();

				}
				else if(GameState == GAME_State.MG_GAMEOVER) {
					GO_Update();
				}
				else if(GameState == GAME_State.MG_STAGECLEAR) {
					GO_Update();
				}
			}
			// Join handling runs only in these states. Pads can join at the title, before and
			// during play, while paused, and at skill setup.
			if(	GameState == GAME_State.TITLE		||
				GameState == GAME_State.MG_GETREADY	||
				GameState == GAME_State.MG_PLAYING		||
				GameState == GAME_State.MG_PAUSE_PUSHBACK ||
				GameState == GAME_State.SKL_SETUP) {
				Check_PlayerJoin();
			}
			// Debug overlay. The total lines add the whole-run figures to the stage in progress,
			// so they stay current mid-stage.
			if(Main.isDISPLAY_GAME_SCORE) {
				_main.gameFont.Draw(0, 64, "TOTAL LOVE POINT  :" + (GScr_gameScore.LovePoint_Total + GScr_cScore.LovePoint_Total));
				_main.gameFont.Draw(0, 72, "CURRENT LOVE POINT:" + GScr_gameScore.LovePoint_Current);
				_main.gameFont.Draw(0, 80, "MAX COMBO(CARRNET):" + GScr_cScore.MAX_Combo);
				_main.gameFont.Draw(0, 88, "MAX COMBO(TOTAL)  :" + GScr_gameScore.MAX_Combo);
				_main.gameFont.Draw(0, 96, "DEAD COUNT        :" + (GScr_gameScore.Dead_Count + GScr_cScore.Dead_Count));
				_main.gameFont.Draw(0, 104, "PRINCESS DAMAGE   :" + (GScr_gameScore.Princess_TotalDamage + GScr_cScore.Princess_TotalDamage));
				_main.gameFont.Draw(0, 112, "BROKEN BARRICADE  :" + (GScr_gameScore.BrokenBarricade_Count + GScr_cScore.BrokenBarricade_Count));
			}
		}
		
		//------------------------------------------------------------
		//------------------------------------------------------------
		//------------------------------------------------------------
		//	プレイヤーに関して
		//------------------------------------------------------------
		//------------------------------------------------------------
		//------------------------------------------------------------
		
		//----------------------------------------
		//	プレイヤーを初期化する関数
		//----------------------------------------
		private static void PL_Init()
		{
			// Burst mode is cleared only here, not on GameReset, so it carries over between runs.
			for(int i = 0;i < PL_BurstMode.Length;i++) {
				PL_BurstMode[i] = false;
			}
			// Five slots: 0–3 for humans and 4 for the princess.
			PL_CWarray = new CharWork[5];
			PL_Active = new bool[5];
			PL_Reset();
		}//private static void PL_Init()
		
		//----------------------------------------
		//	プレイヤーをリセットする関数
		//----------------------------------------
		private static void PL_Reset()
		{
			// Restores default looks, marks all five slots inactive and refills each human's love,
			// flash cost and skills, pushing each value to the interface.
			for(int i = 0;i < PL_ClassArray.Length;i++)
			{
				PL_ClassArray[i] = Main.DefaultClass[i];
				PL_ColorArray[i] = Main.DefaultColor[i];
			}
			for(int i = 0;i < PL_Active.Length;i++)
			{
				PL_Active[i] = false;
			}
			for(int i = 0;i < 4;i++)
			{
				PL_LovePoint[i] = Main.GAME_DEFAULT_LOVEPOINT;
				// Both the live cost and the stage-start copy start at the difficulty's base cost.
				PL_cLoveFlashCost[i] = Main.LOVE_FLASH_COST[Main.GAME_Difficulty];
				PL_cLoveFlashCost_LastStage[i] = Main.LOVE_FLASH_COST[Main.GAME_Difficulty];
				LanveNo.GameSystem.Interface.SetFace(i, PL_ClassArray[i], PL_ColorArray[i]);
				LanveNo.GameSystem.Interface.SetPlayerHP(i, 1, 1);
				LanveNo.GameSystem.Interface.SetGold(i, PL_LovePoint[i]);
				for(int ii = 0;ii < 4;ii++)
				{
					SKL_cSkillLevel[i, ii] = Main.GAME_DEFAULT_SKILLPOINT[ii];
					LanveNo.GameSystem.Interface.SetSkillLV(i, ii, SKL_cSkillLevel[i, ii]);
				}
			}
			// No pads count as entered after a reset.
			PL_EntryCount = 0;
		}//private static void PL_Reset()

		//----------------------------------------
		//	プレイヤーのステートをリセットする
		//----------------------------------------
		public static void PL_ResetState(int PlIndex)
		{
			// Empty slots are skipped. Otherwise it refills HP and MP, moves the character to its
			// spawn offset facing +Y, and resends the HUD and skill parameters.
			if(PL_CWarray[PlIndex] != null) {
				PL_CWarray[PlIndex].Prm_HP = PL_CWarray[PlIndex].Prm_MaxHP;
				PL_CWarray[PlIndex].Prm_MP = PL_CWarray[PlIndex].Prm_MaxMP;
				PL_CWarray[PlIndex].isActive = true;
				PL_CWarray[PlIndex].isVisible = true;
				PL_StateArray[PlIndex] = PL_State.Playing;
				PL_CWarray[PlIndex].chrPos = RespawnPoint[PlIndex] + Main.PRINCESS_POS;
				PL_CWarray[PlIndex].chrDir = Vector2.UnitY;
				// Passed by ref because the animation call takes the facing vector that way.
				CWManager.Anm_SetAnim_CHR(PL_CWarray[PlIndex], CWManager.AnmKind.Stand, ref PL_CWarray[PlIndex].chrDir);
				LanveNo.GameSystem.Interface.SetMessage(PlIndex, LanveNo.GameSystem.Interface.WndMsg.MAIN_GAME);
				LanveNo.GameSystem.Interface.SetPlayerHP(PlIndex, 1, 1);
				LanveNo.GameSystem.Interface.SetPlayerMP(PlIndex, 1, 1);
				LanveNo.EnemyAlgo.Player.SetParm_SKLLevel(PL_CWarray[PlIndex],
					SKL_cSkillLevel[PlIndex, 0], SKL_cSkillLevel[PlIndex, 1],
					SKL_cSkillLevel[PlIndex, 2], SKL_cSkillLevel[PlIndex, 3]);
			}
		}
		
		//----------------------------------------
		//	プレイヤーを仲間にいれる
		//----------------------------------------
		public static void PL_RegistPlayer(int PlayerIndex,CharWork cw)
		{
			// A filled slot is left alone, so a slot must be unregistered before it is reused.
			// Slot 4 (the princess) skips skill setup and does not count toward PL_Count.
			if(PL_CWarray[PlayerIndex] == null)
			{
				if(PlayerIndex < 4) {
					for(int i = 0;i < 4;i++) {
						// Fresh registrations always restart from the default skill levels,
						// dropping anything kept from before.
						SKL_cSkillLevel[PlayerIndex, i] = Main.GAME_DEFAULT_SKILLPOINT[i];
					}
					LanveNo.EnemyAlgo.Player.SetParm_SKLLevel(
						cw, SKL_cSkillLevel[PlayerIndex, 0], SKL_cSkillLevel[PlayerIndex, 1],
						SKL_cSkillLevel[PlayerIndex, 2], SKL_cSkillLevel[PlayerIndex, 3]);
					
					// Survive rolls a budget of level-ups: 0 gives 8, 81–99 gives 5, 21–80 gives
					// 4, and 1–20 gives 3. For example, a roll of 50 gives 4.
					if(Main.GAME_isSURVIVEMODE) {
						int m = rnd.Next(100);
						if(m == 0) {
							m = 8;
						}
						else if(m > 80) {
							m = 5;
						}
						else if(m > 20) {
							m = 4;
						}
						else {
							m = 3;
						}
						// Each pass gives every skill slot a 1-in-5 chance of +1, capped at the
						// maximum. Each success spends one point even when the cap absorbs it.
						// Passes repeat until the budget reaches zero or below. With a budget of
						// 3, for example, a pass hitting slots 0 and 2 leaves 1, and a later pass
						// spends it.
						do {
							for(int mm = 0;mm < 4;mm++) {
								if(rnd.Next(5) == 0) {
									SKL_cSkillLevel[PlayerIndex, mm]++;
									if(SKL_cSkillLevel[PlayerIndex, mm] > Main.GAME_MAX_SKILL_LEVEL) {
										SKL_cSkillLevel[PlayerIndex, mm] = Main.GAME_MAX_SKILL_LEVEL;
									}
									m--;
								}
							}
						}while(m > 0);
					}
					// Burst mode overrides any rolled or default levels with the maximum in every
					// slot.
					if(PL_BurstMode[PlayerIndex]) {
						for(int i = 0;i < 4;i++) {
							SKL_cSkillLevel[PlayerIndex, i] = Main.GAME_MAX_SKILL_LEVEL;
						}
					}
					for(int i = 0;i < 4;i++)
						LanveNo.GameSystem.Interface.SetSkillLV(PlayerIndex, i, SKL_cSkillLevel[PlayerIndex, i]);
				}
				// The character starts hidden, and callers show it when it should appear.
				PL_Active[PlayerIndex] = true;
				PL_CWarray[PlayerIndex] = cw;
				PL_CWarray[PlayerIndex].isVisible = false;
				if(PlayerIndex < 4) PL_Count++;
			}
		}//public static void PL_RegistPlayer(int PlayerIndex,CharWork cw)
		
		//----------------------------------------
		//	プレイヤーを除籍する
		//----------------------------------------
		public static void PL_unRegistPlayer(int PlayerIndex)
		{
			// Does nothing for an empty slot. Otherwise it returns the work to the pool, empties
			// the slot and, for humans, lowers PL_Count and zeroes their skill levels.
			if(PL_CWarray[PlayerIndex] != null)
			{
				PL_Active[PlayerIndex] = false;
				CWManager.ReleaseWork(PL_CWarray[PlayerIndex]);
				PL_CWarray[PlayerIndex] = null;
				if(PlayerIndex < 4) PL_Count--;
				if(PlayerIndex < 4) {
					for(int i = 0;i < 4;i++) {
						SKL_cSkillLevel[PlayerIndex, i] = 0;
					}
				}
			}
		}//public static void PL_unRegistPlayer(int PlayerIndex)
		
		//----------------------------------------
		//	プレイヤーを表示・非表示する
		//----------------------------------------
		public static void PL_SetVisiblity(bool Visible)
		{
			// Touches human slots 0–3 only; the princess has PRN_SetVisiblity.
			for(int i = 0;i < 4;i++)
			{
				if(PL_CWarray[i] != null)
				{
					PL_CWarray[i].isVisible = Visible;
				}
			}
		}//public static void PL_SetVisiblity(bool Visible)
		
		//----------------------------------------
		//	プレイヤーのキャラクターワークを
		//	取得する
		//----------------------------------------
		public static CharWork PL_GetCW_byIndex(int PlIndex)
		{
			// Returns null for an empty slot. The index is not range-checked, so it must be 0 to
			// 4.
			return PL_CWarray[PlIndex];
		}//public static CharWork PL_GetCharWorkIndex(int PlIndex)
		
		//----------------------------------------
		//	キャラクター情報からキャラクター
		//	ワークを取得
		//----------------------------------------
		public static CharWork PL_GetCW_byCWID(int CWID)
		{
			// Searches human slots only, so it never returns the princess, and it returns null
			// when no character has the given ID.
			for(int i = 0;i < 4;i++)
			{
				if(PL_CWarray[i] != null) {
					if(PL_CWarray[i].CW_ID == CWID) {
						return PL_CWarray[i];
					}
				}
			}
			return null;
		}//public static CharWork PL_GetCW_byCWID(int CWID)
		
		//----------------------------------------
		//	自分から一番近いプレイヤーの位置を
		//	取得する
		//----------------------------------------
		public static float PL_GetNearestPlayerPos(out Vector2 Pl_Pos,ref Vector2 Pos)
		{
			// Scans all five slots, so the princess counts as a target, plus any decoy that is in
			// Ready or Bomb state and passes its quality check. Distance is straight-line length;
			// on a tie the first one found is kept. If nothing qualifies, it returns -1 and leaves
			// Pl_Pos at zero.
			Pl_Pos = Vector2.Zero;
			Vector2 Vec = Vector2.Zero;
			float dist = -1;
			for(int i = 0;i < PL_CWarray.Length;i++) {
				if(PL_CWarray[i] != null && PL_CWarray[i].isActive == true) {
					Vec = Pos - PL_CWarray[i].chrPos;
					float t = Vec.Length();
					// -1 marks that no target has been found yet, so the first candidate always
					// wins.
					if(dist == -1 || dist > t) {
						dist = t;
						Pl_Pos = PL_CWarray[i].chrPos;
					}
				}
			}
			// A decoy can pull the target away from players if it is closer.
			for(int i = 0;i < DecoyCW.Length;i++) {
				EnemyAlgo.EF_Decoy.DecoyState state = EnemyAlgo.EF_Decoy.GetDecoyState(DecoyCW[i]);
				if(state == EnemyAlgo.EF_Decoy.DecoyState.Ready || state == EnemyAlgo.EF_Decoy.DecoyState.Bomb) {
					if(EnemyAlgo.EF_Decoy.GetDecoyQuality(DecoyCW[i]) == true) {
						Vec = Pos - DecoyCW[i].chrPos;
						float t = Vec.Length();
						if(dist == -1 || dist > t) {
							dist = t;
							Pl_Pos = DecoyCW[i].chrPos;
						}
					}
				}
			}
			return dist;
		}//float PL_GetNearestPlayerPos(out Vector2 Pl_Pos,Vector2 Pos)
		
		/// <summary>
		/// Same search as PL_GetNearestPlayerPos, but only slots 0–3 are scanned, so the princess
		/// is never chosen. Decoys still count.
		/// </summary>
		public static float PL_GetNearestPlayerPosWithoutPrincess(out Vector2 Pl_Pos,ref Vector2 Pos)
		{
			Pl_Pos = Vector2.Zero;
			Vector2 Vec = Vector2.Zero;
			float dist = -1;
			for(int i = 0;i < 4;i++) {
				if(PL_CWarray[i] != null && PL_CWarray[i].isActive == true) {
					Vec = Pos - PL_CWarray[i].chrPos;
					float t = Vec.Length();
					if(dist == -1 || dist > t) {
						dist = t;
						Pl_Pos = PL_CWarray[i].chrPos;
					}
				}
			}
			for(int i = 0;i < DecoyCW.Length;i++) {
				EnemyAlgo.EF_Decoy.DecoyState state = EnemyAlgo.EF_Decoy.GetDecoyState(DecoyCW[i]);
				if(state == EnemyAlgo.EF_Decoy.DecoyState.Ready || state == EnemyAlgo.EF_Decoy.DecoyState.Bomb) {
					if(EnemyAlgo.EF_Decoy.GetDecoyQuality(DecoyCW[i]) == true) {
						Vec = Pos - DecoyCW[i].chrPos;
						float t = Vec.Length();
						if(dist == -1 || dist > t) {
							dist = t;
							Pl_Pos = DecoyCW[i].chrPos;
						}
					}
				}
			}
			return dist;
		}//float PL_GetNearestPlayerPos(out Vector2 Pl_Pos,Vector2 Pos)
		
		//----------------------------------------
		//	プレイヤーがヴァルキリーに乗っている
		//	状態を設定する
		//----------------------------------------
		public static void PL_RideOnValkyrie(int PlIndex, bool isRideOn)
		{
			// Switches only from Playing to RideOn and back. Other states are left alone. Clearing
			// isActive removes the rider from the nearest-player searches.
			if(isRideOn) {
				if(PL_StateArray[PlIndex] == PL_State.Playing) {
					PL_StateArray[PlIndex] = PL_State.RideOn;
					PL_CWarray[PlIndex].isActive = false;
				}
			}
			else {
				if(PL_StateArray[PlIndex] == PL_State.RideOn) {
					PL_StateArray[PlIndex] = PL_State.Playing;
					PL_CWarray[PlIndex].isActive = true;
				}
			}
		}//public static void PL_RideOnValkyrie(int PlIndex, bool isRideOn)
		
		//----------------------------------------
		//	プレイヤーの愛保持ポイントを操作
		//	する関数
		//----------------------------------------
		public static void PL_SetLovePoint(int PlIndex, int NewLovePoint)
		{
			// Overwrites the amount without any range check and mirrors it to the interface gold
			// display.
			PL_LovePoint[PlIndex] = NewLovePoint;
			LanveNo.GameSystem.Interface.SetGold(PlIndex, PL_LovePoint[PlIndex]);
		}//public static void PL_SetLovePoint(int PlIndex, int NewLovePoint)
		
		//----------------------------------------
		//	プレイヤーの愛保持ポイントを
		//	加算する関数
		//----------------------------------------
		public static void PL_AddLovePoint(int PlIndex, int LovePoint)
		{
			// Gaining love also heals the character by six times the amount; for example, 10
			// points heal 60 HP. This applies to every active player during the stage-clear bonus.
			PL_LovePoint[PlIndex] += LovePoint;
			LanveNo.GameSystem.Interface.SetGold(PlIndex, PL_LovePoint[PlIndex]);
			LanveNo.EnemyAlgo.Player.HealHP(PL_CWarray[PlIndex], LovePoint * 6);
		}//public static void PL_AddLovePoint(int PlIndex, int LovePoint)
		
		//----------------------------------------
		//	プレイヤーの愛保持ポイントを
		//	減算する関数
		//----------------------------------------
		public static bool PL_SubLovePoint(int PlIndex, int LovePoint)
		{
			// Deducts only when the player can afford it. Otherwise nothing changes and false is
			// returned.
			if(PL_LovePoint[PlIndex] >= LovePoint) {
				PL_LovePoint[PlIndex] -= LovePoint;
				LanveNo.GameSystem.Interface.SetGold(PlIndex, PL_LovePoint[PlIndex]);
				return true;
			}
			return false;
		}//public static bool PL_SubLovePoint(int PlIndex, int LovePoint)
		
		//----------------------------------------
		//	愛のフラッシュコストを増やす
		//----------------------------------------
		public static void PL_LoveFlashCostIncrement(int PlIndex)
		{
			// Multiplies the current cost by the difficulty's growth factor, truncates toward zero
			// and caps at 99. With a factor of 1.5, for example, 10 becomes 15 and 70 becomes 99.
			PL_cLoveFlashCost[PlIndex] = (int)(PL_cLoveFlashCost[PlIndex] * Main.LOVE_FLASH_COST_VALUE[Main.GAME_Difficulty]);
			if(PL_cLoveFlashCost[PlIndex] > 99) {
				PL_cLoveFlashCost[PlIndex] = 99;
			}
		}//public static void PL_LoveFlashCostIncrement(int PlIndex)
		
		//----------------------------------------
		//	愛のフラッシュコストの保存
		//----------------------------------------
		public static void PL_LoveFlashCost_Save()
		{
			// Called from StageReset so retries have a stage-start value to return to.
			for(int i = 0;i < 4;i++) {
				PL_cLoveFlashCost_LastStage[i] = PL_cLoveFlashCost[i];
			}
		}//public static void PL_LoveFlashCost_Save()
		
		//----------------------------------------
		//	愛のフラッシュコストの読み込み
		//----------------------------------------
		public static void PL_LoveFlashCost_Load()
		{
			// Restores the stage-start flash costs on retry.
			for(int i = 0;i < 4;i++) {
				PL_cLoveFlashCost[i] = PL_cLoveFlashCost_LastStage[i];
			}
		}//public static void PL_LoveFlashCost_Load()

		//----------------------------------------
		//	サバイブパラメータのリセット
		//----------------------------------------
		public static void PL_ResetSkillParm_Survive()
		{
			// For each registered player, it zeroes skills, rolls the same level-up budget as
			// PL_RegistPlayer when in survive mode, applies burst mode, and pushes the result to
			// the HUD and the character.
			for(int i = 0;i < 4;i++)
			{
				if(PL_Active[i])
				{
					for(int ii = 0;ii < 4;ii++)
					{
						SKL_cSkillLevel[i, ii] = 0;
					}
					if(Main.GAME_isSURVIVEMODE) {
						int m = rnd.Next(100);
						if(m == 0) {
							m = 8;
						}
						else if(m > 80) {
							m = 5;
						}
						else if(m > 20) {
							m = 4;
						}
						else {
							m = 3;
						}
						do {
							for(int mm = 0;mm < 4;mm++) {
								if(rnd.Next(5) == 0) {
									SKL_cSkillLevel[i, mm]++;
									if(SKL_cSkillLevel[i, mm] > Main.GAME_MAX_SKILL_LEVEL) {
										SKL_cSkillLevel[i, mm] = Main.GAME_MAX_SKILL_LEVEL;
									}
									m--;
								}
							}
						}while(m > 0);
					}
					if(PL_BurstMode[i]) {
						for(int ii = 0;ii < 4;ii++) {
							SKL_cSkillLevel[i, ii] = Main.GAME_MAX_SKILL_LEVEL;
						}
					}
					for(int ii = 0;ii < 4;ii++)
					{
						LanveNo.GameSystem.Interface.SetSkillLV(i, ii, SKL_cSkillLevel[i, ii]);
					}
					LanveNo.EnemyAlgo.Player.SetParm_SKLLevel(
						PL_CWarray[i], SKL_cSkillLevel[i, 0], SKL_cSkillLevel[i, 1],
						SKL_cSkillLevel[i, 2], SKL_cSkillLevel[i, 3]);
				}
			}
		}//public static void PL_ResetSkillParm_Survive()
		
		
		//------------------------------------------------------------
		//------------------------------------------------------------
		//------------------------------------------------------------
		//	プリンセスに関して
		//------------------------------------------------------------
		//------------------------------------------------------------
		//------------------------------------------------------------

		//----------------------------------------
		//	プリンセスが幸せを感じたのか確認
		//----------------------------------------
		public static bool PRN_LovePointShot()
		{
			// True only when a princess exists and her BeHappy call returns true.
			if(PL_CWarray[4] != null) {
				if(LanveNo.EnemyAlgo.Princess.BeHappy(PL_CWarray[4])) {
					return true;
				}
			}
			return false;
		}//public static bool PRN_LovePointShot()
		
		/// <summary>
		/// No-op when there is no princess.
		/// </summary>
		public static void PRN_SetVisiblity(bool isVisible)
		{
			if(PL_CWarray[4] != null) {
				PL_CWarray[4].isVisible = isVisible;
			}
		}

		/// <summary>
		/// Spawns a YK2Man helper. A stage-end call always earns a point first, even if the
		/// cooldown then blocks the spawn. Without a point or during the cooldown, nothing happens.
		/// </summary>
		public static void PRN_CallYK2Man(bool StageEndCall)
		{
			if(StageEndCall) {
				YK2Man_CallPoint++;
			}
			if(StageEndCall && CallYK2Man_Timer > 0) {
				return;
			}
			if(CallYK2Man_Timer > 0 || YK2Man_CallPoint <= 0) {
				return;
			}

			// HP checks apply only when a princess exists. With MaxHP 100 in survive mode, a
			// mid-stage call needs HP at or below 75, and any call needs HP at or below 80. In
			// normal mode, a mid-stage call needs HP at or below 50, and a stage-end call has no
			// HP limit.
			CharWork prn = PL_CWarray[4];
			if(prn != null) {
				if(Main.GAME_isSURVIVEMODE) {
					if(	!StageEndCall &&
						PL_CWarray[4].Prm_HP > PL_CWarray[4].Prm_MaxHP - PL_CWarray[4].Prm_MaxHP / 4) {
						return;
					}
					if(PL_CWarray[4].Prm_HP > PL_CWarray[4].Prm_MaxHP - PL_CWarray[4].Prm_MaxHP / 5) {
						return;
					}
				}
				else {
					if(	!StageEndCall &&
						PL_CWarray[4].Prm_HP > PL_CWarray[4].Prm_MaxHP / 2) {
						return;
					}
				}
			}

			// Starts the 600-frame cooldown and spends a point. In survive mode, stage-end calls
			// get parameter 1 and mid-stage calls parameter 4; normal mode keeps whatever Init
			// set.
			CharWork yk2 = CWManager.GetWork();
			if(yk2 != null) {
				CallYK2Man_Timer = CALL_YK2MAN_DURATION;
				YK2Man_CallPoint--;
				EnemyAlgo.EF_YK2Man.Init(yk2);
				if(Main.GAME_isSURVIVEMODE) {
					if(StageEndCall) {
						EnemyAlgo.EF_YK2Man.SetParm(yk2, 1);
						return;
					}
				}
				if(Main.GAME_isSURVIVEMODE) {
					EnemyAlgo.EF_YK2Man.SetParm(yk2, 4);
				}
			}
		}//public static void PRN_CallYK2Man(bool StageEndCall)

		
		//------------------------------------------------------------
		//------------------------------------------------------------
		//------------------------------------------------------------
		//	SpxSpriteデータの扱いに関して
		//------------------------------------------------------------
		//------------------------------------------------------------
		//------------------------------------------------------------
		//----------------------------------------
		//	SpxSpriteの管理関数・システム初期化
		//----------------------------------------
		public static void SpxCollection_Init()
		{
			// One slot per CHAR_KIND. Every slot starts null and is filled lazily by
			// SpxCollection_Get.
			SpxCollection = new Spx[(int)Main.CHAR_KIND.MAX];
			TexsCollection = new spTextures[(int)Main.CHAR_KIND.MAX];
		}//public static void SpxCollection_Init()
		
		//----------------------------------------
		//	SpxSpriteの管理関数・読み込み処理
		//----------------------------------------
		public static void SpxCollection_Load(Main.CHAR_KIND kind)
		{
			// Overwrites both cached entries for the kind with whatever the loader produces.
			SpxLoader.LoadSpx(kind, out SpxCollection[(int)kind], out TexsCollection[(int)kind]);
		}//public static void SpxCollection_Load()
		
		//----------------------------------------
		//	SpxSpriteの管理関数・取得処理
		//----------------------------------------
		public static void SpxCollection_Get(Main.CHAR_KIND kind, out Spx spx, out spTextures texs)
		{
			// Returns the cached pair when both parts exist; otherwise it loads once and checks
			// again. If either part is still missing, both outputs are null, and the next call
			// tries loading again.
			if(SpxCollection[(int)kind] != null && TexsCollection[(int)kind] != null) {
				spx = SpxCollection[(int)kind];
				texs = TexsCollection[(int)kind];
				return;
			}
			SpxCollection_Load(kind);
			if(SpxCollection[(int)kind] != null && TexsCollection[(int)kind] != null) {
				spx = SpxCollection[(int)kind];
				texs = TexsCollection[(int)kind];
				return;
			}
			spx = null;
			texs = null;
		}//public static void SpxCollection_Get(Main.CHAR_KIND kind, out Spx spx, out spTextures texs)
		
		//----------------------------------------
		//	プレイヤーの参加状態を確認する
		//----------------------------------------
		public static void Check_PlayerJoin()
		{
			// Per-pad join flow for pads 0–3, called each frame from Update. countReady counts the
			// pads in GetReady seen so far in this frame's loop.
			int countReady = 0;
			for(int i = 0;i < 4;i++)
			{
				switch(PL_StateArray[i]) {
					// Pads already in an event, waiting to respawn, or playing need nothing from
					// this loop.
					case PL_State.Event: {
					}break;
					case PL_State.NoDisplay: {
					}break;
					case PL_State.Playing: {
					}break;
					case PL_State.NotEntry: {
						// Only a pad whose slot is empty can join. Start or A moves it to Entry
						// and shows the apply prompt.
						if(PL_CWarray[i] == null) { //PL_CWarrayの中身がないというのはゲーム中リスポンされていないプレイヤー
							if((GameStick.intPadTrigger[i] & (GameStick.GPAD_START | GameStick.GPAD_A)) > 0)
							{
								PL_StateArray[i] = PL_State.Entry;
								LanveNo.GameSystem.Interface.SetMessage(i, LanveNo.GameSystem.Interface.WndMsg.PUSH_START_APPLY);
								SoundManager.PlaySE(SoundManager.SEList.SE00_Entry,5,5);
								PL_EntryCount++;
							}
						}
					}break;

					case PL_State.Entry: {
						// The interface's current window message decides whether the pad is
						// picking a class or a colour.
						LanveNo.GameSystem.Interface.WndMsg wndMsg = LanveNo.GameSystem.Interface.GetMessage(i);
						if(wndMsg == LanveNo.GameSystem.Interface.WndMsg.SELECT_CLASS)
						{
							if((GameStick.intPadTrigger[i] & (GameStick.GPAD_COM_L | GameStick.GPAD_COM_U)) > 0)
							{
								// Decrementing wraps around: with N classes, going below 0 yields
								// N-1. The increment path below wraps N back to 0.
								PL_ClassArray[i]--;
								if((int)PL_ClassArray[i] < 0)
								{
									PL_ClassArray[i] += (int)Main.CLASS_KIND.MAX;
								}
								SoundManager.PlaySE(SoundManager.SEList.SE01_Select,5,5);
							}
							if((GameStick.intPadTrigger[i] & (GameStick.GPAD_COM_R | GameStick.GPAD_COM_D)) > 0)
							{
								PL_ClassArray[i]++;
								if((int)PL_ClassArray[i] >= (int)Main.CLASS_KIND.MAX)
								{
									PL_ClassArray[i] -= Main.CLASS_KIND.MAX;
								}
								SoundManager.PlaySE(SoundManager.SEList.SE01_Select,5,5);
							}
							// Refreshes the portrait each frame so the current choice stays shown.
							LanveNo.GameSystem.Interface.SetFace(i, PL_ClassArray[i], PL_ColorArray[i]);
							if((GameStick.intPadTrigger[i] & (GameStick.GPAD_START | GameStick.GPAD_A)) > 0)
							{
								// In trial mode, only class 0 can be confirmed. Any other class
								// plays a warning sound and stays on the picker.
								if(Main.isTRIAL_MODE == true) {
									if((int)PL_ClassArray[i] != 0) {
										SoundManager.PlaySE(SoundManager.SEList.SE23_BarWarn,5,5);
									}
									else {
										LanveNo.GameSystem.Interface.SetMessage(i, LanveNo.GameSystem.Interface.WndMsg.SELECT_CLASS_APPLY);
										SoundManager.PlaySE(SoundManager.SEList.SE00_Entry,5,5);
									}
								}
								else {
									LanveNo.GameSystem.Interface.SetMessage(i, LanveNo.GameSystem.Interface.WndMsg.SELECT_CLASS_APPLY);
									SoundManager.PlaySE(SoundManager.SEList.SE00_Entry,5,5);
								}
							}
							else if((GameStick.intPadTrigger[i] & (GameStick.GPAD_B | GameStick.GPAD_BACK)) > 0)
							{
								// Cancelling the class choice leaves the entry altogether and
								// gives back the entry count.
								LanveNo.GameSystem.Interface.SetMessage(i, LanveNo.GameSystem.Interface.WndMsg.SELECT_CLASS_CANCEL);
								PL_StateArray[i] = PL_State.NotEntry;
								PL_EntryCount--;
								SoundManager.PlaySE(SoundManager.SEList.SE02_Cancel,5,5);
							}
						}
						if(wndMsg == LanveNo.GameSystem.Interface.WndMsg.SELECT_COLOR)
						{
							// Right/down steps the colour backward and left/up forward, the
							// opposite of the class picker. It wraps the same way.
							if((GameStick.intPadTrigger[i] & (GameStick.GPAD_COM_R | GameStick.GPAD_COM_D)) > 0)
							{
								PL_ColorArray[i]--;
								if((int)PL_ColorArray[i] < 0)
								{
									PL_ColorArray[i] += (int)Main.COLOR_KIND.MAX;
								}
								SoundManager.PlaySE(SoundManager.SEList.SE01_Select,5,5);
							}
							if((GameStick.intPadTrigger[i] & (GameStick.GPAD_COM_L | GameStick.GPAD_COM_U)) > 0)
							{
								PL_ColorArray[i]++;
								if((int)PL_ColorArray[i] >= (int)Main.COLOR_KIND.MAX)
								{
									PL_ColorArray[i] -= Main.COLOR_KIND.MAX;
								}
								SoundManager.PlaySE(SoundManager.SEList.SE01_Select,5,5);
							}
							LanveNo.GameSystem.Interface.SetFace(i, PL_ClassArray[i], PL_ColorArray[i]);
							if((GameStick.intPadTrigger[i] & (GameStick.GPAD_START | GameStick.GPAD_A)) > 0)
							{
								LanveNo.GameSystem.Interface.SetMessage(i, LanveNo.GameSystem.Interface.WndMsg.SELECT_COLOR_APPLY);
								PL_StateArray[i] = PL_State.Menu;
								SoundManager.PlaySE(SoundManager.SEList.SE00_Entry,5,5);
								//途中参加のハンデ
								PL_LovePoint[i] += (GameManager.GM_CurrentStage - 1) * 100;
								LanveNo.GameSystem.Interface.SetGold(i, PL_LovePoint[i]);
								PL_LovePoint_LastStage[i] = PL_LovePoint[i];
							}
							else if((GameStick.intPadTrigger[i] & (GameStick.GPAD_B | GameStick.GPAD_BACK)) > 0)
							{
								// Cancelling the colour keeps the pad in Entry; only the window
								// message changes.
								LanveNo.GameSystem.Interface.SetMessage(i, LanveNo.GameSystem.Interface.WndMsg.SELECT_COLOR_CANCEL);
								SoundManager.PlaySE(SoundManager.SEList.SE02_Cancel,5,5);
							}
						}
					}break;
					// Once play is running, a pad in Menu enters the field directly. An
					// already-registered character is shown at its spawn point, and that path
					// returns, ending this frame's loop for the remaining pads.
					case PL_State.Menu: {
						if(GameState == GAME_State.MG_PLAYING)
						{
							LanveNo.GameSystem.Interface.SetMessage(i, LanveNo.GameSystem.Interface.WndMsg.MAIN_GAME);
							if(PL_Active[i])
							{
								PL_CWarray[i].isVisible = true;
								PL_CWarray[i].chrPos = RespawnPoint[i] + Main.PRINCESS_POS;
								PL_StateArray[i] = PL_State.Playing;
								return;
							}
							else
							{
								// Otherwise a new character is built and registered. The pad is
								// set to Playing even if the pool had no work left.
								CharWork Pl_CW = CWManager.GetWork();
								if(Pl_CW != null)
								{
									LanveNo.EnemyAlgo.Player.Init(Pl_CW, PL_ClassArray[i], PL_ColorArray[i], i);
									Pl_CW.chrPos = RespawnPoint[i] + Main.PRINCESS_POS;
									PL_RegistPlayer(i, Pl_CW);
									Pl_CW.isVisible = true;
								}
								PL_StateArray[i] = PL_State.Playing;
							}
						}
						// After the colour is confirmed, the character is built straight away. It
						// stays inactive on the title screen and active elsewhere. If the pool is
						// empty, the loop ends and the pad retries next frame.
						LanveNo.GameSystem.Interface.WndMsg wndMsg = LanveNo.GameSystem.Interface.GetMessage(i);
						if(wndMsg == LanveNo.GameSystem.Interface.WndMsg.SELECT_COLOR_APPLY)
						{
							LanveNo.GameSystem.Interface.SetMessage(i, LanveNo.GameSystem.Interface.WndMsg.MAIN_GAME);
							CharWork Pl_CW = CWManager.GetWork();
							if(Pl_CW != null)
							{
								LanveNo.EnemyAlgo.Player.Init(Pl_CW, PL_ClassArray[i], PL_ColorArray[i], i);
								Pl_CW.chrPos = RespawnPoint[i] + Main.PRINCESS_POS;
								PL_RegistPlayer(i, Pl_CW);
								if(GameState == GAME_State.TITLE) {
									PL_CWarray[i].isActive = false;
								}
								else {
									PL_CWarray[i].isActive = true;
								}
							}
							else
							{
								return;
							}
						}
					}break;
					// Each ready pad adds one. When the count reaches PL_EntryCount, every entered
					// pad is ready. With two entries both in GetReady, for example, the second pad
					// brings the count to 2 and the game moves to mode select.
					case PL_State.GetReady: {
						countReady++;
						if(PL_EntryCount == countReady) {
							PL_StateArray[i] = PL_State.Playing;
							SoundManager.SetFadeOutBGM(0.25f);
							
							PL_SetVisiblity(false);
							PRN_SetVisiblity(false);
							main.ChangeGameMode(Main.GAMEMODE.GameModeSelect);
						}
						// B or Back sends this pad back to Menu and takes it out of the ready
						// count.
						if((GameStick.intPadTrigger[i] & (GameStick.GPAD_B | GameStick.GPAD_BACK)) > 0)
						{
							PL_StateArray[i] = PL_State.Menu;
							countReady--;
							SoundManager.PlaySE(SoundManager.SEList.SE25_BarDmg,5,5);
						}
					}
					break;
				}
			}
		}//public static void Check_PlayerJoin()
		
		//------------------------------------------------------------
		//------------------------------------------------------------
		//------------------------------------------------------------
		//	ゲームオーバー関係に関して
		//------------------------------------------------------------
		//------------------------------------------------------------
		//------------------------------------------------------------
		
		//----------------------------------------
		//	ゲームオーバー関係のワール初期化
		//----------------------------------------
		private static void GO_Init()
		{
			// Each banner work gets the SYS_GAMEOVER sprite and draw layer 7, starts inactive and
			// joins the SYSTEM group. A null work from the pool is skipped, and the matching field
			// stays null.
			GOCW_Word0 = CWManager.GetWork();
			if(GOCW_Word0 != null) {
				GOCW_Word0.Init(Main.CHAR_KIND.SYS_GAMEOVER);
				GOCW_Word0.chrDrawLayer = 7;
				GOCW_Word0.isActive = false;
				GOCW_Word0.CW_Group = CharWork.CW_GROUP.SYSTEM;
				CWManager.Anm_SetAnim_EFF(GOCW_Word0, (int)GO_AnimList.KI);
			}
			GOCW_Word1 = CWManager.GetWork();
			if(GOCW_Word1 != null) {
				GOCW_Word1.Init(Main.CHAR_KIND.SYS_GAMEOVER);
				GOCW_Word1.chrDrawLayer = 7;
				GOCW_Word1.isActive = false;
				GOCW_Word1.CW_Group = CharWork.CW_GROUP.SYSTEM;
				CWManager.Anm_SetAnim_EFF(GOCW_Word1, (int)GO_AnimList.YA);
			}
			GOCW_Word2 = CWManager.GetWork();
			if(GOCW_Word2 != null) {
				GOCW_Word2.Init(Main.CHAR_KIND.SYS_GAMEOVER);
				GOCW_Word2.chrDrawLayer = 7;
				GOCW_Word2.isActive = false;
				GOCW_Word2.CW_Group = CharWork.CW_GROUP.SYSTEM;
				CWManager.Anm_SetAnim_EFF(GOCW_Word2, (int)GO_AnimList.Ahh);
			}
			GOCW_Word3 = CWManager.GetWork();
			if(GOCW_Word3 != null) {
				GOCW_Word3.Init(Main.CHAR_KIND.SYS_GAMEOVER);
				GOCW_Word3.chrDrawLayer = 7;
				GOCW_Word3.isActive = false;
				GOCW_Word3.CW_Group = CharWork.CW_GROUP.SYSTEM;
				CWManager.Anm_SetAnim_EFF(GOCW_Word3, (int)GO_AnimList.BIKKURI);
			}
			GOCW_GOver = CWManager.GetWork();
			if(GOCW_GOver != null) {
				GOCW_GOver.Init(Main.CHAR_KIND.SYS_GAMEOVER);
				GOCW_GOver.chrDrawLayer = 7;
				GOCW_GOver.isActive = false;
				GOCW_GOver.CW_Group = CharWork.CW_GROUP.SYSTEM;
				CWManager.Anm_SetAnim_EFF(GOCW_GOver, (int)GO_AnimList.GAMEOVER);
			}
			GOCW_PAUSE = CWManager.GetWork();
			if(GOCW_PAUSE != null) {
				GOCW_PAUSE.Init(Main.CHAR_KIND.SYS_GAMEOVER);
				GOCW_PAUSE.chrDrawLayer = 7;
				GOCW_PAUSE.isActive = false;
				GOCW_PAUSE.CW_Group = CharWork.CW_GROUP.SYSTEM;
				// The pause banner has a fixed spot; the others are placed when their sequence
				// starts.
				GOCW_PAUSE.chrPos.X = 256;
				GOCW_PAUSE.chrPos.Y = 176;
				CWManager.Anm_SetAnim_EFF(GOCW_PAUSE, (int)GO_AnimList.PAUSE_PUSHBACK);
			}
			GOCW_STAGE = CWManager.GetWork();
			if(GOCW_STAGE != null) {
				GOCW_STAGE.Init(Main.CHAR_KIND.SYS_GAMEOVER);
				GOCW_STAGE.chrDrawLayer = 7;
				GOCW_STAGE.isActive = false;
				GOCW_STAGE.CW_Group = CharWork.CW_GROUP.SYSTEM;
				CWManager.Anm_SetAnim_EFF(GOCW_STAGE, (int)GO_AnimList.STAGE);
			}
			GOCW_CLEAR = CWManager.GetWork();
			if(GOCW_CLEAR != null) {
				GOCW_CLEAR.Init(Main.CHAR_KIND.SYS_GAMEOVER);
				GOCW_CLEAR.chrDrawLayer = 7;
				GOCW_CLEAR.isActive = false;
				GOCW_CLEAR.CW_Group = CharWork.CW_GROUP.SYSTEM;
				CWManager.Anm_SetAnim_EFF(GOCW_CLEAR, (int)GO_AnimList.CLEAR);
			}
			GOCW_START = CWManager.GetWork();
			if(GOCW_START != null) {
				GOCW_START.Init(Main.CHAR_KIND.SYS_GAMEOVER);
				GOCW_START.chrDrawLayer = 7;
				GOCW_START.isActive = false;
				GOCW_START.CW_Group = CharWork.CW_GROUP.SYSTEM;
				CWManager.Anm_SetAnim_EFF(GOCW_START, (int)GO_AnimList.START);
			}

			// Both digit sprites start on digit 0 and are set to the stage digits when the
			// stage-start banner begins.
			GOCW_0 = CWManager.GetWork();
			if(GOCW_0 != null) {
				GOCW_0.Init(Main.CHAR_KIND.SYS_GAMEOVER);
				GOCW_0.chrDrawLayer = 7;
				GOCW_0.isActive = false;
				GOCW_0.CW_Group = CharWork.CW_GROUP.SYSTEM;
				CWManager.Anm_SetAnim_EFF(GOCW_0, (int)GO_AnimList._0);
			}
			GOCW_00 = CWManager.GetWork();
			if(GOCW_00 != null) {
				GOCW_00.Init(Main.CHAR_KIND.SYS_GAMEOVER);
				GOCW_00.chrDrawLayer = 7;
				GOCW_00.isActive = false;
				GOCW_00.CW_Group = CharWork.CW_GROUP.SYSTEM;
				CWManager.Anm_SetAnim_EFF(GOCW_00, (int)GO_AnimList._0);
			}
		}//private static void GO_Init()
		
		/// <summary>
		/// Advances every banner animation by one frame, then runs the sequence step for the
		/// current GameState. GO_EventState is the step counter, and steps without a case act as
		/// delays by adding one each frame.
		/// </summary>
		private static void GO_Update()
		{
			CWManager.Anm_UpdateAnimation(GOCW_Word0, 1);
			CWManager.Anm_UpdateAnimation(GOCW_Word1, 1);
			CWManager.Anm_UpdateAnimation(GOCW_Word2, 1);
			CWManager.Anm_UpdateAnimation(GOCW_Word3, 1);
			CWManager.Anm_UpdateAnimation(GOCW_GOver, 1);
			CWManager.Anm_UpdateAnimation(GOCW_PAUSE, 1);
			CWManager.Anm_UpdateAnimation(GOCW_STAGE, 1);
			CWManager.Anm_UpdateAnimation(GOCW_CLEAR, 1);
			CWManager.Anm_UpdateAnimation(GOCW_START, 1);

			CWManager.Anm_UpdateAnimation(GOCW_0, 1);
			CWManager.Anm_UpdateAnimation(GOCW_00, 1);
			if(GameState == GAME_State.MG_GAMEOVER) {
				switch(GO_EventState) {
				case 0:
					// Game-over step 0: places the four letters in a row at Y 144, makes them
					// visible, stops the music, starts rumble and plays a scream.
					GO_EventState = 1;
					GOCW_Word0.isActive = true;
					GOCW_Word1.isActive = true;
					GOCW_Word2.isActive = true;
					GOCW_Word3.isActive = true;
					GOCW_Word0.chrPos = new Vector2(192, 144);
					GOCW_Word1.chrPos = new Vector2(224, 144);
					GOCW_Word2.chrPos = new Vector2(256, 144);
					GOCW_Word3.chrPos = new Vector2(304, 144);
					CWManager.GameOver();
					GameStick.SetVibrate(1);
					SoundManager.StopBGM();
					SoundManager.PlaySE(SoundManager.SEList.SE57_Scream4,9,9);

					break;
				case 1:
					// The letters rise 2 pixels per frame while spreading sideways. Starting at Y
					// 144, they pass -64 after 105 frames, and rumble is renewed only for the
					// first 40 frames, while Y is above 64.
					GOCW_Word0.chrPos.X -= 1.25f;
					GOCW_Word0.chrPos.Y -= 2f;
					GOCW_Word1.chrPos.X -= 0.5f;
					GOCW_Word1.chrPos.Y -= 2f;
					GOCW_Word2.chrPos.X += 0.75f;
					GOCW_Word2.chrPos.Y -= 2f;
					GOCW_Word3.chrPos.X += 1.25f;
					GOCW_Word3.chrPos.Y -= 2f;
					if(GOCW_Word0.chrPos.Y > 64) {
						GameStick.SetVibrate(1);
					}
					if(GOCW_Word0.chrPos.Y < -64) {
						GO_EventState = 2;
						GOCW_GOver.isActive = true;
						GOCW_GOver.chrPos = new Vector2(256, -64);
						SoundManager.PlayBGM(SoundManager.BGMList.JINGLE00_GameOver);
					}
					break;
				case 2:
					// The banner drops 2 pixels per frame from -64 and reaches 112 after 88
					// frames. Steps 3 to 62 are then a 60-frame pause before the prompt at 63.
					CWManager.Anm_SetAnim_EFF(GOCW_GOver, (int)GO_AnimList.GAMEOVER);
					GOCW_GOver.chrPos.Y += 2;
					if(GOCW_GOver.chrPos.Y >= 112) {
						GO_EventState = 3;
						Display_CurrentScore(new Vector2(264, 200));
					}
					GameStick.SetVibrate(0);
					break;
				// Survive mode has no continue. Releasing A on any pad goes to the ending if
				// Survive_Score reached Main.SURVIVE_ENDING_SCORE, otherwise to the title.
				case 63:
					if(Main.GAME_isSURVIVEMODE) {
						for(int i = 0;i < 4;i++) {
							if((GameStick.intPadRelease[i] & GameStick.GPAD_A) > 0) {
								if(Survive_Score >= Main.SURVIVE_ENDING_SCORE)
								{
									CWManager.ReleaseGameWork(CharWork.CW_GROUP.OBJECT);
									CWManager.ReleaseGameWork(CharWork.CW_GROUP.EFFECT);
									GameManager.MON_unRegistAllMonsters();
									CWManager.ReleaseGameWork(CharWork.CW_GROUP.MONSTER);
									CWManager.ReleaseGameWork(CharWork.CW_GROUP.LASTBOSS_CHILD);
									GameManager.PL_unRegistPlayer(4);
									GameManager.PL_SetVisiblity(false);
									GOCW_GOver.isActive = false;
									LanveNo.GameSystem.Interface.SetVisible(false);
									GameStick.SetVibrate(0);
									main.ChangeGameMode(Main.GAMEMODE.Ending);
								}
								else if(SetGameState(GAME_State.TITLE)) {
									CWManager.ReleaseGameWork(CharWork.CW_GROUP.OBJECT);
									CWManager.ReleaseGameWork(CharWork.CW_GROUP.EFFECT);
									GameManager.MON_unRegistAllMonsters();
									CWManager.ReleaseGameWork(CharWork.CW_GROUP.MONSTER);
									CWManager.ReleaseGameWork(CharWork.CW_GROUP.LASTBOSS_CHILD);
									GameManager.PL_unRegistPlayer(4);
									main.ChangeGameMode(Main.GAMEMODE.Title);
									GO_EventState = 0;
									GOCW_GOver.isActive = false;
									SoundManager.StopBGM();
								}
							}
						}
					}
					else {
						// Normal mode offers a continue. B or Back asks for confirmation at step
						// 64, and Start or A retries the stage.
						CWManager.Anm_SetAnim_EFF(GOCW_GOver, (int)GO_AnimList.GAMEOVER_CONTINUE);
						for(int i = 0;i < 4;i++) {
							if((GameStick.intPadRelease[i] & (GameStick.GPAD_B | GameStick.GPAD_BACK)) > 0) {
								CWManager.Anm_SetAnim_EFF(GOCW_GOver, (int)GO_AnimList.GAMEOVER_CONTINUE_AREYOUSURE);
								GO_EventState = 64;
							}
							else if((GameStick.intPadRelease[i] & GameStick.GPAD_START) > 0 ||
									(GameStick.intPadRelease[i] & GameStick.GPAD_A) > 0) {

									// Retry returns call points, love and flash costs to their
									// stage-start copies, discards this stage's score and clears
									// the field. Unregistering the princess lets StageReset
									// rebuild her when the next GETREADY frame runs.
									if(SetGameState(GAME_State.MG_GETREADY)) {
										YK2Man_CallPoint = YK2Man_CallPoint_LastStage;
										for(int ii = 0;ii < PL_LovePoint.Length;ii++)
											PL_LovePoint[ii] = PL_LovePoint_LastStage[ii];

										PL_LoveFlashCost_Load();
										CWManager.ReleaseGameWork(CharWork.CW_GROUP.OBJECT);
										CWManager.ReleaseGameWork(CharWork.CW_GROUP.EFFECT);
										MON_unRegistAllMonsters();
										CWManager.ReleaseGameWork(CharWork.CW_GROUP.MONSTER);
										CWManager.ReleaseGameWork(CharWork.CW_GROUP.LASTBOSS_CHILD);
										Gscr_ResetStageScore();
										PL_unRegistPlayer(4);
										PL_SetVisiblity(false);
										GO_EventState = 0;
										GOCW_GOver.isActive = false;
										SoundManager.StopBGM();

										if(Main.GAME_isSURVIVEMODE) {
											for(int ii = 0;ii < 4;ii++) {
												if(PL_Active[ii]) {
													GameManager.SKL_SetSkillLevel(ii, 0, 0);
													GameManager.SKL_SetSkillLevel(ii, 1, 0);
													GameManager.SKL_SetSkillLevel(ii, 2, 0);
													GameManager.SKL_SetSkillLevel(ii, 3, 0);
												}
											}
											YK2Man_ClearStageCount = 0;
											GM_CurrentStage = Main.GAME_START_STAGENUM;
											GM_CurrentCatapultCount = 0;
											GM_CurrentFieldObjectCount = 0;
											LanveNo.Stage.StageManager.SV_ResetParm();

											//Stage11の配置を取得
											LanveNo.Stage.StageManager.SetNewStageEventList(11);
											LanveNo.Stage.StageManager.SetMapObject(11);

											Main.Survive_AllClear_Count = 0;
											Main.Survive_CurrentMakeCost = 0;
											Main.GAME_isACCEL = false;

											PL_ResetSkillParm_Survive();
										}

									}
								}
						}
					}
					break;
				// Confirmation step: A on any pad quits to the title. Start, B or Back returns to
				// the continue prompt at step 63.
				case 64:
					for(int i = 0;i < 4;i++) {
						if((GameStick.intPadRelease[i] & GameStick.GPAD_A) > 0) {
							if(SetGameState(GameManager.GAME_State.TITLE)) {
								CWManager.ReleaseGameWork(CharWork.CW_GROUP.OBJECT);
								CWManager.ReleaseGameWork(CharWork.CW_GROUP.EFFECT);
								GameManager.MON_unRegistAllMonsters();
								CWManager.ReleaseGameWork(CharWork.CW_GROUP.MONSTER);
								CWManager.ReleaseGameWork(CharWork.CW_GROUP.LASTBOSS_CHILD);
								GameManager.PL_unRegistPlayer(4);
								main.ChangeGameMode(Main.GAMEMODE.Title);
								GO_EventState = 0;
								GOCW_GOver.isActive = false;
								SoundManager.StopBGM();
							}
						}
						else if((GameStick.intPadRelease[i] & GameStick.GPAD_START) > 0 ||
								(GameStick.intPadRelease[i] & (GameStick.GPAD_B | GameStick.GPAD_BACK)) > 0) {
							GO_EventState = 63;
						}
					}
					break;
				// Empty steps count up one per frame, producing the delays between scripted steps.
				default:
					GO_EventState++;
					break;
				}
			}
			else if(GameState == GAME_State.MG_GETREADY) {
				// Stage-start step 0 puts the STAGE word at (512, 112), with the tens digit 128
				// pixels and the ones digit 160 pixels to its right. Stage 12, for example, shows
				// digits 1 and 2.
				switch(GO_EventState) {
				case 0:
					GOCW_STAGE.isActive = true;
					GOCW_0.isActive = true;
					GOCW_00.isActive = true;
					GOCW_STAGE.chrPos.X = GETREADY_StartPos.X;
					GOCW_STAGE.chrPos.Y = GETREADY_StartPos.Y;
					GOCW_00.chrPos.X = GETREADY_StartPos.X + 128;
					GOCW_00.chrPos.Y = GETREADY_StartPos.Y;
					GOCW_0.chrPos.X =  GETREADY_StartPos.X + 128 + 32;
					GOCW_0.chrPos.Y = GETREADY_StartPos.Y;

					int StgNum0 = GM_CurrentStage % 10;
					int StgNum10 = GM_CurrentStage / 10;
					CWManager.Anm_SetAnim_EFF(GOCW_0, (int)GO_AnimList._0 + StgNum0);
					CWManager.Anm_SetAnim_EFF(GOCW_00, (int)GO_AnimList._0 + StgNum10);
					GO_EventState = 1;
					break;
				case 1:
					// Fast slide of 20 pixels per frame. From X 512, the word passes 232 after 15
					// frames, at X 212, and the stage music starts.
					GOCW_STAGE.chrPos.X -= 20;
					GOCW_0.chrPos.X -= 20;
					GOCW_00.chrPos.X -= 20;
					if(GOCW_STAGE.chrPos.X < 256 - 24) {
						SoundManager.PlayBGM(StageBGMList[GM_CurrentStage - 1]);
						GO_EventState = 2;
					}
					break;
				case 2:
					// Slow drift of half a pixel per frame. From 212, passing 192 takes 41 frames,
					// and then START enters from the left edge, 64 pixels below.
					GOCW_STAGE.chrPos.X -= 0.5f;
					GOCW_0.chrPos.X -= 0.5f;
					GOCW_00.chrPos.X -= 0.5f;
					if(GOCW_STAGE.chrPos.X < 256 - 64) {
						GO_EventState = 3;
						GOCW_START.chrPos.X = 0;
						GOCW_START.chrPos.Y = GETREADY_StartPos.Y + 64;
						GOCW_START.isActive = true;
					}
					break;
				case 3:
					// Both words race 20 pixels per frame in opposite directions. START passes 220
					// after 12 frames, at X 240, and the stage number is hidden.
					GOCW_STAGE.chrPos.X -= 20;
					GOCW_0.chrPos.X -= 20;
					GOCW_00.chrPos.X -= 20;
					GOCW_START.chrPos.X += 20;
					if(GOCW_START.chrPos.X > 256 - 36) {
						GO_EventState = 4;
						GOCW_STAGE.isActive = false;
						GOCW_0.isActive = false;
						GOCW_00.isActive = false;
					}
					break;
				case 4:
					// START drifts from 240 past 256 in 33 frames, then leaves at 20 pixels per
					// frame once it passes 512.
					GOCW_START.chrPos.X += 0.5f;
					if(GOCW_START.chrPos.X > 256) {
						GO_EventState = 5;
					}
					break;
					
				case 5:
					GOCW_START.chrPos.X += 20;
					if(GOCW_START.chrPos.X > 512) {
						GO_EventState = 6;
						GOCW_START.isActive = false;
					}
					break;
				case 6:
					// Play begins. The step counter and the stage-init flag are cleared for the
					// next stage start, and the players are shown.
					if(SetGameState(GAME_State.MG_PLAYING)) {
						GO_EventState = 0;
						GM_isInitStage = false;
						PL_SetVisiblity(true);
					}
					break;
				}
			}
			else if(GameState == GAME_State.MG_STAGECLEAR) {
				switch(GO_EventState) {
				case 0:
					// Stage-clear step 0: both words start at Y 352 with an upward speed of 27.5,
					// and the stage music fades out.
					ClBonus_BarCount = ClBonus_SBarCount = ClBonus_CatCount = 0;
					GOCW_STAGE.isActive = true;
					GOCW_STAGE.chrPos.X = 256 - 80;
					GOCW_STAGE.chrPos.Y = 320 + 32;
					GOCW_CLEAR.isActive = true;
					GOCW_CLEAR.chrPos.X = 256 + 80;
					GOCW_CLEAR.chrPos.Y = 320 + 32;
					STAGECLEAR_Gravity = 27.5f;
					GO_EventState = 1;
					SoundManager.SetFadeOutBGM(0.25f);
					break;
				case 1:
					// The words rise while the speed drops 1.5 per frame. After 19 frames it falls
					// below zero (27.5 − 28.5 = −1), and the clear jingle starts.
					GOCW_STAGE.chrPos.Y -= STAGECLEAR_Gravity;
					GOCW_CLEAR.chrPos.Y -= STAGECLEAR_Gravity;
					STAGECLEAR_Gravity -= 1.5f;
					if(STAGECLEAR_Gravity < 0) {
						SoundManager.PlayBGM(SoundManager.BGMList.JINGLE00_StageClear);
						GO_EventState = 2;
					}
					break;
				case 2:
					// With negative speed the words fall faster each frame. Passing Y 176, they
					// are clamped to 176 and bounce at 70% speed; falling at −20, for example,
					// they rebound at 14. The sequence moves on once a rebound is slower than 7.
					GOCW_STAGE.chrPos.Y -= STAGECLEAR_Gravity;
					GOCW_CLEAR.chrPos.Y -= STAGECLEAR_Gravity;
					STAGECLEAR_Gravity--;
					if(GOCW_CLEAR.chrPos.Y > 176) {
						GOCW_STAGE.chrPos.Y = 176;
						GOCW_CLEAR.chrPos.Y = 176;
						STAGECLEAR_Gravity *= -0.7f;
						if(STAGECLEAR_Gravity < 7) {
							GO_EventState = 3;
						}
					}
					break;
				case 3:
					// Creates the bonus panel. Steps 4 to 23 are then a 20-frame pause before
					// counting starts.
					ClearBonusCW = CWManager.GetWork();
					if(ClearBonusCW != null) {
						ClearBonusCW.Init(Main.CHAR_KIND.SYS_CLEAR_BONUS);
						ClearBonusCW.chrPos = new Vector2(256 - 48, 208);
						ClearBonusCW.chrDrawLayer = 7;
					}
					GO_EventState++;
					break;
				// Counts one structure per visit: plain barricades first, then super barricades,
				// then catapults. Each counted structure pays its bonus to every active player, is
				// released, and sends the step back 5, so the next one is counted 5 frames later.
				// When none are left, the step moves past 24 and waits until 80.
				case 24:	//一気にカウンター処理しても見づらいので、１足して５引くスタイルで
					CharWork cw = CWManager.BAR_GetBarricadeCW(CWManager.BAR_TYPE.BARRICADE);
					if(cw != null) {
						for(int i = 0;i < 4;i++) {
							if(PL_Active[i]) {
								PL_AddLovePoint(i, Main.GAME_BARRICADE_BONUS[Main.GAME_Difficulty]);
							}
						}
						SoundManager.PlaySE(SoundManager.SEList.SE29_Count,0,0);
						ClBonus_BarCount++;
						CWManager.ReleaseWork(cw);
						GO_EventState-= 5;
						Gscr_Add_LovePoint_Total(Main.GAME_BARRICADE_BONUS[Main.GAME_Difficulty]);
					}
					else {
						cw = CWManager.BAR_GetBarricadeCW(CWManager.BAR_TYPE.S_BARRICADE);
						if(cw != null) {
							for(int i = 0;i < 4;i++) {
								if(PL_Active[i]) {
									PL_AddLovePoint(i, Main.GAME_S_BARRICADE_BONUS[Main.GAME_Difficulty]);
								}
							}
							SoundManager.PlaySE(SoundManager.SEList.SE29_Count,0,0);
							ClBonus_SBarCount++;
							CWManager.ReleaseWork(cw);
							GO_EventState-= 5;
							Gscr_Add_LovePoint_Total(Main.GAME_S_BARRICADE_BONUS[Main.GAME_Difficulty]);
						}
						else {
							cw = CWManager.BAR_GetBarricadeCW(CWManager.BAR_TYPE.CATAPULT);
							if(cw != null) {
								for(int i = 0;i < 4;i++) {
									if(PL_Active[i]) {
										PL_AddLovePoint(i, Main.GAME_CATPULT_BONUS[Main.GAME_Difficulty]);
									}
								}
								SoundManager.PlaySE(SoundManager.SEList.SE29_Count,0,0);
								ClBonus_CatCount++;
								CWManager.ReleaseWork(cw);
								GO_EventState-= 5;
								Gscr_Add_LovePoint_Total(Main.GAME_CATPULT_BONUS[Main.GAME_Difficulty]);
							}
							else {
								GO_EventState++;
							}
						}
					}
					break;
				default:
					GO_EventState++;
					break;
				case 80:
					// Averages love over active players. It also records princess damage as MaxHP
					// minus HP and folds the stage score into the run totals.
					int beLove = 0;
					int pCount = 0;
					for(int i = 0;i < 4;i++) {
						if(PL_Active[i]) {
							pCount++;
							beLove += PL_LovePoint[i];
						}
					}
					if(PL_CWarray[4] != null) {
						Gscr_Set_Princess_TotalDamage(PL_CWarray[4].Prm_MaxHP - PL_CWarray[4].Prm_HP);
					}
					beLove /= pCount;
					Gscr_Set_LovePoint_Current(beLove);
					Gscr_RegistStageScore();
					// Clearing with the princess at full HP earns a YK2Man call and saves the new
					// count as the retry point.
					if(PL_CWarray[4] != null) {
						if(PL_CWarray[4].Prm_HP == PL_CWarray[4].Prm_MaxHP) {
							YK2Man_CallPoint++;
							YK2Man_CallPoint_LastStage = YK2Man_CallPoint;
						}
					}
					// Trial mode advances two stages. If the new number reaches the stage limit,
					// it is stepped back to the last stage and the sequence waits until step 200;
					// otherwise the game moves on to skill setup.
					GM_CurrentStage++;
					if(Main.isTRIAL_MODE) {
						GM_CurrentStage += 1;
					}
					if(GM_CurrentStage >= Main.MAX_STAGE_COUNT) {
						GO_EventState++;
						GM_CurrentStage--;
					}
					else if(Main.isTRIAL_MODE && (GM_CurrentStage >= Main.TrialMode_StageLimit)) {
						GO_EventState++;
						GM_CurrentStage--;
					}
					else {
						if(SetGameState(GameManager.GAME_State.SKL_SETUP)) {
							CWManager.ReleaseGameWork(CharWork.CW_GROUP.LASTBOSS_CHILD);
							CWManager.ReleaseGameWork(CharWork.CW_GROUP.OBJECT);
							CWManager.ReleaseGameWork(CharWork.CW_GROUP.EFFECT);
							GameManager.MON_unRegistAllMonsters();
							GameManager.PL_unRegistPlayer(4);
							GameManager.PL_SetVisiblity(false);
							main.ChangeGameMode(Main.GAMEMODE.SkillSetup);
							GOCW_STAGE.isActive = false;
							GOCW_CLEAR.isActive = false;
							GO_EventState = 0;
							GM_isInitStage = false;
						}
					}
					break;
				// Final clear: the field is cleaned as for the next stage, then the game goes to
				// the demo-over screen in demo or trial builds and to the result screen otherwise.
				case 200:	//クリアした時のモード
					CWManager.ReleaseGameWork(CharWork.CW_GROUP.LASTBOSS_CHILD);
					CWManager.ReleaseGameWork(CharWork.CW_GROUP.OBJECT);
					CWManager.ReleaseGameWork(CharWork.CW_GROUP.EFFECT);
					GameManager.MON_unRegistAllMonsters();
					GameManager.PL_unRegistPlayer(4);
					GameManager.PL_SetVisiblity(false);
					GOCW_STAGE.isActive = false;
					GOCW_CLEAR.isActive = false;
					GO_EventState = 0;
					GM_isInitStage = false;
					if(Main.is1stDemo || Main.isTRIAL_MODE) {
						GameManager.GM_CurrentStage++;
						main.ChangeGameMode(Main.GAMEMODE.DemoOver_InGame);
					}
					else {
						main.ChangeGameMode(Main.GAMEMODE.Result);
					}
					break;
				}
				// Once the panel exists, each frame draws the three counts and their bonus totals;
				// for example, 3 barricades draw 3 times the barricade bonus.
				if(GO_EventState > 3) {
					main.gameFont.Draw(256 + 8,168 + 64,ClBonus_BarCount);
					main.gameFont.Draw(256 + 8,200 + 64,ClBonus_SBarCount);
					main.gameFont.Draw(256 + 8,232 + 64,ClBonus_CatCount);
					main.gameFont.Draw(256 + 48,168 + 64,ClBonus_BarCount * Main.GAME_BARRICADE_BONUS[Main.GAME_Difficulty]);
					main.gameFont.Draw(256 + 48,200 + 64,ClBonus_SBarCount * Main.GAME_S_BARRICADE_BONUS[Main.GAME_Difficulty]);
					main.gameFont.Draw(256 + 48,232 + 64,ClBonus_CatCount * Main.GAME_CATPULT_BONUS[Main.GAME_Difficulty]);
				}
			}
			else if(GameState == GAME_State.MG_PAUSE_PUSHBACK) {
				// Pause prompt: the music is paused every frame while it is open. Start resumes,
				// Back opens the quit-to-title confirmation and Y opens the restart confirmation,
				// and each remembers the pad that asked.
				SoundManager.PauseBGM();
				for(int i = 0;i < 4;i++) {
					if((GameStick.intPadTrigger[i] & GameStick.GPAD_START) > 0) {
						if(PL_Active[i]) {
							if(SetGameState(GAME_State.MG_PLAYING)) {
								SoundManager.PlaySE(SoundManager.SEList.SE02_Cancel,4,4);
								SoundManager.PauseOutBGM();
								GOCW_PAUSE.isActive = false;
							}
						}
					}

					if((GameStick.intPadTrigger[i] & GameStick.GPAD_BACK) > 0) {
						if(PL_Active[i]) {
							PrimaryPlayer_BACKTOTITLE = i;
							if(SetGameState(GAME_State.MG_PAUSE_SURE_TO_TITLE)) {
								SoundManager.PlaySE(SoundManager.SEList.SE00_Entry,4,4);
								CWManager.Anm_SetAnim_EFF(GOCW_PAUSE, (int)GO_AnimList.PAUSE_SURE);
							}
						}
					}
					if((GameStick.intPadTrigger[i] & GameStick.GPAD_Y) > 0) {
						if(PL_Active[i]) {
							PrimaryPlayer_BACKTOTITLE = i;
							if(SetGameState(GAME_State.MG_PAUSE_SURE_RESTART)) {
								SoundManager.PlaySE(SoundManager.SEList.SE00_Entry,4,4);
								CWManager.Anm_SetAnim_EFF(GOCW_PAUSE, (int)GO_AnimList.PAUSE_SURE);
							}
						}
					}
				}
			}
			else if(GameState == GAME_State.MG_PAUSE_SURE_TO_TITLE) {
				// Quit confirmation: only the remembered pad's A goes to the title. Start, B or
				// Back on any registered pad returns to the pause prompt.
				for(int i = 0;i < 4;i++) {
					if((GameStick.intPadTrigger[i] & GameStick.GPAD_A) > 0) {
						if(PrimaryPlayer_BACKTOTITLE == i) {
							if(SetGameState(GameManager.GAME_State.TITLE)) {
								CWManager.ReleaseGameWork(CharWork.CW_GROUP.OBJECT);
								CWManager.ReleaseGameWork(CharWork.CW_GROUP.EFFECT);
								GameManager.MON_unRegistAllMonsters();
								CWManager.ReleaseGameWork(CharWork.CW_GROUP.MONSTER);
								CWManager.ReleaseGameWork(CharWork.CW_GROUP.LASTBOSS_CHILD);
								GOCW_PAUSE.isActive = false;
								SoundManager.StopBGM();
								SoundManager.PlaySE(SoundManager.SEList.SE00_Entry,4,4);
								main.ChangeGameMode(Main.GAMEMODE.Title);
							}
						}
					}
					if((GameStick.intPadTrigger[i] & (GameStick.GPAD_START | (GameStick.GPAD_B | GameStick.GPAD_BACK))) > 0) {
						if(PL_Active[i]) {
							if(SetGameState(GAME_State.MG_PAUSE_PUSHBACK)) {
								SoundManager.PlaySE(SoundManager.SEList.SE02_Cancel,4,4);
								CWManager.Anm_SetAnim_EFF(GOCW_PAUSE, (int)GO_AnimList.PAUSE_PUSHBACK);
							}
						}
					}
				}
				return;
			}
			else if(GameState == GAME_State.MG_PAUSE_SURE_RESTART) {
				// Restart confirmation: the remembered pad's A runs the same rollback as a
				// game-over retry, plus the survive-mode reset of stage, counters, skills and
				// layout. Backing out works as in the quit confirmation.
				for(int i = 0;i < 4;i++) {
					if((GameStick.intPadTrigger[i] & GameStick.GPAD_A) > 0) {
						if(PrimaryPlayer_BACKTOTITLE == i) {
							if(SetGameState(GAME_State.MG_GETREADY)) {
								YK2Man_CallPoint = YK2Man_CallPoint_LastStage;
								for(int ii = 0;ii < PL_LovePoint.Length;ii++)
									PL_LovePoint[ii] = PL_LovePoint_LastStage[ii];
								PL_LoveFlashCost_Load();
								CWManager.ReleaseGameWork(CharWork.CW_GROUP.OBJECT);
								CWManager.ReleaseGameWork(CharWork.CW_GROUP.EFFECT);
								GameManager.MON_unRegistAllMonsters();
								CWManager.ReleaseGameWork(CharWork.CW_GROUP.MONSTER);
								CWManager.ReleaseGameWork(CharWork.CW_GROUP.LASTBOSS_CHILD);
								Gscr_ResetStageScore();
								GameManager.PL_unRegistPlayer(4);
								GameManager.PL_SetVisiblity(false);
								GO_EventState = 0;
								GOCW_GOver.isActive = false;
								SoundManager.StopBGM();
								GOCW_PAUSE.isActive = false;
								if(Main.GAME_isSURVIVEMODE) {
									GM_CurrentStage = Main.GAME_START_STAGENUM;
									GM_CurrentCatapultCount = 0;
									GM_CurrentFieldObjectCount = 0;
									YK2Man_ClearStageCount = 0;
									for(int ii = 0;ii < 4;ii++) {
										if(PL_Active[ii]) {
											GameManager.SKL_SetSkillLevel(ii, 0, 0);
											GameManager.SKL_SetSkillLevel(ii, 1, 0);
											GameManager.SKL_SetSkillLevel(ii, 2, 0);
											GameManager.SKL_SetSkillLevel(ii, 3, 0);
										}
									}
									LanveNo.Stage.StageManager.SV_ResetParm();

									//Stage11の配置を取得
									LanveNo.Stage.StageManager.SetNewStageEventList(11);
									LanveNo.Stage.StageManager.SetMapObject(11);

									Main.Survive_AllClear_Count = 0;
									Main.Survive_CurrentMakeCost = 0;
									Main.GAME_isACCEL = false;
									PL_ResetSkillParm_Survive();
								}
							}
						}
					}
					if((GameStick.intPadTrigger[i] & (GameStick.GPAD_START | (GameStick.GPAD_B | GameStick.GPAD_BACK))) > 0) {
						if(PL_Active[i]) {
							if(SetGameState(GAME_State.MG_PAUSE_PUSHBACK)) {
								SoundManager.PlaySE(SoundManager.SEList.SE02_Cancel,4,4);
								CWManager.Anm_SetAnim_EFF(GOCW_PAUSE, (int)GO_AnimList.PAUSE_PUSHBACK);
							}
						}
					}
				}
			}
		}//private static void GO_Update()

		/// <summary>
		/// Survive score = stage love total + 30 × max combo + 1000 × all-clear count − 30 × broken
		/// barricades − 50 × deaths, clamped to 0–9999. For example, 500 + 300 + 0 − 60 − 50 gives
		/// 690. It is then shown with a 4-digit counter and a label. Normal mode draws nothing.
		/// </summary>
		public static void Display_CurrentScore(Vector2 DispPos)
		{
			if(Main.GAME_isSURVIVEMODE) {
				Survive_Score = 0;
				Survive_Score += GScr_cScore.LovePoint_Total;
				Survive_Score += GScr_cScore.MAX_Combo * 30;
				Survive_Score += Main.Survive_AllClear_Count * 1000;
				Survive_Score -= GScr_cScore.BrokenBarricade_Count * 30;
				Survive_Score -= GScr_cScore.Dead_Count * 50;
				if(Survive_Score > 9999) {
					Survive_Score = 9999;
				}
				else if(Survive_Score < 0) {
					Survive_Score = 0;
				}

				GOCW_SvivalModeScore = CWManager.GetWork();
				if(GOCW_SvivalModeScore != null) {
					EnemyAlgo.EF_Font_M_Counter.Init(GOCW_SvivalModeScore);
					EnemyAlgo.EF_Font_M_Counter.SetParm(GOCW_SvivalModeScore, 4, Survive_Score, DispPos);
				}
				GOCW_SvivalModeScore_Point = CWManager.GetWork();
				if(GOCW_SvivalModeScore_Point != null) {
					GOCW_SvivalModeScore_Point.Init(Main.CHAR_KIND.EF_COMBO);
					CWManager.Anm_SetAnim_EFF(GOCW_SvivalModeScore_Point, 11);
					GOCW_SvivalModeScore_Point.chrPos = new Vector2(DispPos.X + 8, DispPos.Y);
					GOCW_SvivalModeScore_Point.chrDrawLayer = 7;
				}
			}
		}//public static void Display_CurrentScore(Vector2 DispPos)

		/// <summary>
		/// Uses the works created by Display_CurrentScore, so it must be called after that display.
		/// </summary>
		public static void Hide_CurrentScore()
		{
			EnemyAlgo.EF_Font_M_Counter.HideCount(GOCW_SvivalModeScore);
			GOCW_SvivalModeScore_Point.isActive = false;
		}//public static void Hide_CurrentScore()

		//------------------------------------------------------------
		//------------------------------------------------------------
		//------------------------------------------------------------
		//	モンスター管理に関して
		//------------------------------------------------------------
		//------------------------------------------------------------
		//------------------------------------------------------------
		//----------------------------------------
		//	モンスターの初期化
		//----------------------------------------
		private static void Init_MonsterManage()
		{
			// Initialising the monster tracking is the same as resetting it.
			Reset_MonsterManage();
		}//private static void Init_MonsterManage()

		//----------------------------------------
		//	モンスターのリセット
		//----------------------------------------
		private static void Reset_MonsterManage()
		{
			// Forgets the balloon and both centipede flags, then returns every tracked monster
			// work to the pool.
			MON_GobBalloon_CW = null;
			MON_GobBalloon_isReady = false;
			EnemyAlgo.Centipede.alreadyActive = false;
			EnemyAlgo.Centipede_Dark.alreadyActive = false;
			MON_MonsterCount = 0;
			for(int i = 0; i < Main.CHARWORK_MAX;i++)
			{
				if(MonsterCW[i] != null) CWManager.ReleaseWork(MonsterCW[i]);
				MonsterCW[i] = null;
			}
		}//private static void Reset_MonsterManage()

		//----------------------------------------
		//	モンスターをゲーム上に発見・管理させる関数
		//	(Center等ExecHook関数が必要なのに必要)
		//----------------------------------------
		public static void MON_RegistMonsterCW(CharWork cw)
		{
			// Adds a work made elsewhere to the tracked list. Null and CK_NOP works are ignored,
			// and the count is not checked against the array size.
			if(cw == null) return;
			if(cw.kind == Main.CHAR_KIND.CK_NOP) return;

			MonsterCW[MON_MonsterCount] = cw;
			MON_MonsterCount++;
		}//public static void MON_RegistMonsterCW(CharWork cw)
		
		//----------------------------------------
		//	モンスターをゲーム上に出現させる関数
		//----------------------------------------
		public static bool MON_RegistMonster(Main.CHAR_KIND Kind, GameManager.MonsterSpawnPoint point)
		{
			// Monsters spawn only while playing. The balloon mode shoots a goblin from the tracked
			// balloon instead of adding a monster to the list here.
			if(GameState != GAME_State.MG_PLAYING) {
				return false;
			}
			//キャラ確保
			CharWork cw = CWManager.GetWork();
			if(cw != null)
			{
				if(point == MonsterSpawnPoint.GOB_BALLOON) {
					//ゴブリンバルーン
					if(EnemyAlgo.Goblin_Balloon.ShootGoblin(MON_GobBalloon_CW, cw, Kind)) {
						return true;
					}
					return false;
				}
				else {
					//モンスター登録
					switch(Kind)
					{
					case Main.CHAR_KIND.ENE_GOBLIN://ゴブリン
						if(!EnemyAlgo.Goblin.Init(cw)) {
							CWManager.ReleaseWork(cw);
							return false;
						}
						MonsterCW[MON_MonsterCount] = cw;
						break;
					case Main.CHAR_KIND.ENE_GOBLIN_CF://ゴブリン長
						if(!EnemyAlgo.Goblin_Cheaf.Init(cw)) {
							CWManager.ReleaseWork(cw);
							return false;
						}
						MonsterCW[MON_MonsterCount] = cw;
						break;
					case Main.CHAR_KIND.ENE_GOBLIN_GD://ゴブリン盾兵
						if(!EnemyAlgo.Goblin_Guard.Init(cw)) {
							CWManager.ReleaseWork(cw);
							return false;
						}
						MonsterCW[MON_MonsterCount] = cw;
						break;
					case Main.CHAR_KIND.ENE_GOBLIN_BALLOON://ゴブリンバルーン
						if(!EnemyAlgo.Goblin_Balloon.Init(cw)) {
							CWManager.ReleaseWork(cw);
							return false;
						}
						// Remembered so later GOB_BALLOON spawns and MON_GobBalloon_GetOut can
						// reach it.
						MON_GobBalloon_CW = cw;
						MON_GobBalloon_isReady = true;
						MonsterCW[MON_MonsterCount] = cw;
						break;
					case Main.CHAR_KIND.ENE_ZOMBIE://ゾンビ
						if(!EnemyAlgo.EN_Zombie.Init(cw)) {
							CWManager.ReleaseWork(cw);
							return false;
						}
						MonsterCW[MON_MonsterCount] = cw;
						break;
					case Main.CHAR_KIND.ENE_ZOMBIE_GOUL://ゾンビ
						if(!EnemyAlgo.EN_Zombie_Goul.Init(cw)) {
							CWManager.ReleaseWork(cw);
							return false;
						}
						MonsterCW[MON_MonsterCount] = cw;
						break;
					case Main.CHAR_KIND.ENE_GHOST://ゴースト
						if(!EnemyAlgo.Ghost.Init(cw)) {
							CWManager.ReleaseWork(cw);
							return false;
						}
						MonsterCW[MON_MonsterCount] = cw;
						break;
					case Main.CHAR_KIND.ENE_GHOST_SPECTER://スペクター
						if(!EnemyAlgo.Specter.Init(cw)) {
							CWManager.ReleaseWork(cw);
							return false;
						}
						MonsterCW[MON_MonsterCount] = cw;
						break;
					case Main.CHAR_KIND.ENE_GHOST_LYCH://リッチ
						if(!EnemyAlgo.Lych.Init(cw)) {
							CWManager.ReleaseWork(cw);
							return false;
						}
						MonsterCW[MON_MonsterCount] = cw;
						break;
					case Main.CHAR_KIND.ENE_DAEMON://デーモン
						if(!EnemyAlgo.EN_Daemon.Init(cw)) {
							CWManager.ReleaseWork(cw);
							return false;
						}
						MonsterCW[MON_MonsterCount] = cw;
						break;
					case Main.CHAR_KIND.ENE_DAEMON_HELL://ヘルデーモン
						if(!EnemyAlgo.EN_Daemon_Hell.Init(cw)) {
							CWManager.ReleaseWork(cw);
							return false;
						}
						MonsterCW[MON_MonsterCount] = cw;
						break;
					case Main.CHAR_KIND.ENE_DAEMON_LORD://デーモンロード
						if(!EnemyAlgo.EN_Daemon_Lord.Init(cw)) {
							CWManager.ReleaseWork(cw);
							return false;
						}
						MonsterCW[MON_MonsterCount] = cw;
						break;
					case Main.CHAR_KIND.ENE_SUCCUBUS://サキュバス
						if(!EnemyAlgo.Succubus.Init(cw)) {
							CWManager.ReleaseWork(cw);
							return false;
						}
						MonsterCW[MON_MonsterCount] = cw;
						break;
					case Main.CHAR_KIND.ENE_SUCCUBUS_LILITH://リリス
						if(!EnemyAlgo.Succubus_Lilith.Init(cw)) {
							CWManager.ReleaseWork(cw);
							return false;
						}
						MonsterCW[MON_MonsterCount] = cw;
						break;
					case Main.CHAR_KIND.ENE_SUCCUBUS_BLOOD:
						if(!EnemyAlgo.Succubus_Blood.Init(cw)) {
							CWManager.ReleaseWork(cw);
							return false;
						}
						MonsterCW[MON_MonsterCount] = cw;
						break;
					case Main.CHAR_KIND.ENE_SUCCUBUS_QUEEN://サキュバスクイーン
						if(!EnemyAlgo.Succubus_Queen.Init(cw)) {
							CWManager.ReleaseWork(cw);
							return false;
						}
						MonsterCW[MON_MonsterCount] = cw;
						break;
					case Main.CHAR_KIND.ENE_DARK_KNIGHT://ダークナイト
						if(!EnemyAlgo.DarkKnight.Init(cw)) {
							CWManager.ReleaseWork(cw);
							return false;
						}
						MonsterCW[MON_MonsterCount] = cw;
						break;
					case Main.CHAR_KIND.ENE_DARK_KNIGHT_BLOOD://ダークナイトブラッド
						if(!EnemyAlgo.DarkKnight_Blood.Init(cw)) {
							CWManager.ReleaseWork(cw);
							return false;
						}
						MonsterCW[MON_MonsterCount] = cw;
						break;
					case Main.CHAR_KIND.ENE_DARK_KNIGHT_GOLD://ダークナイトゴールド
						if(!EnemyAlgo.DarkKnight_Gold.Init(cw)) {
							CWManager.ReleaseWork(cw);
							return false;
						}
						MonsterCW[MON_MonsterCount] = cw;
						break;
					case Main.CHAR_KIND.ENE_MINOTAUR://ミノタウロス
						if(!EnemyAlgo.Minotaur.Init(cw)) {
							CWManager.ReleaseWork(cw);
							return false;
						}
						MonsterCW[MON_MonsterCount] = cw;
						break;
					case Main.CHAR_KIND.ENE_MINOTAUR_DARK://ダークミノタウロス
						if(!EnemyAlgo.Minotaur_Dark.Init(cw)) {
							CWManager.ReleaseWork(cw);
							return false;
						}
						MonsterCW[MON_MonsterCount] = cw;
						break;
					case Main.CHAR_KIND.ENE_CENTIPEDE://センチピード
						if(!EnemyAlgo.Centipede.Init(cw)) {
							CWManager.ReleaseWork(cw);
							return false;
						}
						// Centipede setup receives its own position as the start point.
						EnemyAlgo.Centipede.SetParm(cw, ref cw.chrPos, 0);
						MonsterCW[MON_MonsterCount] = cw;
						break;
					case Main.CHAR_KIND.ENE_CENTIPEDE_DARK://センチピードダーク
						if(!EnemyAlgo.Centipede_Dark.Init(cw)) {
							CWManager.ReleaseWork(cw);
							return false;
						}
						EnemyAlgo.Centipede_Dark.SetParm(cw, ref cw.chrPos, 0);
						MonsterCW[MON_MonsterCount] = cw;
						break;
					case Main.CHAR_KIND.ENE_DRAGONOID://ドラゴノイド
						if(!EnemyAlgo.Dragonoid.Init(cw)) {
							CWManager.ReleaseWork(cw);
							return false;
						}
						MonsterCW[MON_MonsterCount] = cw;
						break;
					case Main.CHAR_KIND.ENE_DRAGONOID_DARK://ドラゴノイド
						if(!EnemyAlgo.Dragonoid_Dark.Init(cw)) {
							CWManager.ReleaseWork(cw);
							return false;
						}
						MonsterCW[MON_MonsterCount] = cw;
						break;
					case Main.CHAR_KIND.ENE_DRAGONOID_KING://ドラゴノイドキング
						if(!EnemyAlgo.Dragonoid_King.Init(cw)) {
							CWManager.ReleaseWork(cw);
							return false;
						}
						MonsterCW[MON_MonsterCount] = cw;
						break;
					case Main.CHAR_KIND.ENE_DRAGON_BLK://黒ドラゴン
						if(!EnemyAlgo.BlackDragon.Init(cw)) {
							CWManager.ReleaseWork(cw);
							return false;
						}
						MonsterCW[MON_MonsterCount] = cw;
						break;
					case Main.CHAR_KIND.ENE_DRAGON_GRN://緑ドラゴン
						if(!EnemyAlgo.GreenDragon.Init(cw)) {
							CWManager.ReleaseWork(cw);
							return false;
						}
						MonsterCW[MON_MonsterCount] = cw;
						break;
					case Main.CHAR_KIND.ENE_DRAGON_RED://赤ドラゴン
						if(!EnemyAlgo.RedDragon.Init(cw)) {
							CWManager.ReleaseWork(cw);
							return false;
						}
						MonsterCW[MON_MonsterCount] = cw;
						break;
					case Main.CHAR_KIND.ENE_MASTER_GOBLIN:
						if(!EnemyAlgo.MasterGoblin.Init(cw)) {
							CWManager.ReleaseWork(cw);
							return false;
						}
						MonsterCW[MON_MonsterCount] = cw;
						break;
					}
				}
				// The count rises after the switch, so the slot written above becomes part of the
				// packed range.
				MON_MonsterCount++;
				return true;
			}
			return false;
		}//public static bool MON_RegistMonster(CharWork cw)
		
		//----------------------------------------
		//	モンスターが倒された時にモンスター
		//	管理システムから除外させる関数
		//----------------------------------------
		public static void MON_unRegistMonster(CharWork cw)
		{
			// Lowers the remaining-monster counter before searching, even if the work is not
			// found. The found work is released, and the last entry moves into its slot; with 5
			// tracked, removing index 1 moves index 4 there, so order is not kept.
			GM_LastMonsterCount--;
			for(int i = 0;i < MON_MonsterCount;i++){
				if(MonsterCW[i] != null && MonsterCW[i].CW_ID == cw.CW_ID) {
					CWManager.ReleaseWork(MonsterCW[i]);
					MonsterCW[i] = MonsterCW[MON_MonsterCount - 1];
					MonsterCW[MON_MonsterCount - 1] = null;
					MON_MonsterCount--;
					return;
				}
			}
		}//public static void MON_unRegistMonster(CharWork cw)
		
		//----------------------------------------
		//	モンスターが倒された時にモンスター
		//	管理システムから除外させる関数
		//----------------------------------------
		public static void MON_unRegistAllMonsters()
		{
			// Releases every non-null slot across the whole array, not just the counted range.
			for(int i = 0;i < MonsterCW.Length;i++){
				if(MonsterCW[i] != null) {
					CWManager.ReleaseWork(MonsterCW[i]);
					MonsterCW[i] = null;
				}
			}
			MON_MonsterCount = 0;
		}//public static void MON_unRegistAllMonsters()
		
		//----------------------------------------
		//	ゴブリンバルーンが地面へ降りる
		//	モードに入ることをゲームマネージャに
		//	伝える
		//----------------------------------------
		public static void MON_GobBalloon_GetOut()
		{
			// No-op until a balloon has been registered.
			if(MON_GobBalloon_isReady) {
				EnemyAlgo.Goblin_Balloon.GetOut(MON_GobBalloon_CW);
			}
		}
		//----------------------------------------
		//	ゴブリンバルーンを除籍する
		//----------------------------------------
		public static void MON_UnregistGobBalloon()
		{
			// Goes through MON_unRegistMonster, so removing the balloon also lowers
			// GM_LastMonsterCount.
			MON_unRegistMonster(MON_GobBalloon_CW);
			MON_GobBalloon_CW = null;
			MON_GobBalloon_isReady = false;
		}
		
		//----------------------------------------
		//	コンボカウントを追加する関数
		//----------------------------------------
		public static void Combo_Add(ref Vector2 DisplayPos)
		{
			// A hit extends the combo while the timer runs, or starts a new one when the count is
			// 0. The count caps at 999 and every hit refills the timer.
			if(cComboTimer > 0 || ComboCount == 0)
			{
				ComboCount++;
				if(ComboCount > 999)
				{
					ComboCount = 999;
				}
				cComboTimer = COMBO_DURATION;
				// From the second hit on, it shows the combo number and cheers the princess. Heart
				// bonuses come at 5 and 10, at every multiple of 50, and at multiples of 25 that
				// are not multiples of 50. Counts such as 20, 30 and 40 give nothing.
				if(ComboCount > 1) //最初のコンボは表示しないカウントは表示
				{
					//コンボ文字表示
					CharWork ComboCW = CWManager.GetWork();
					if(ComboCW != null) {
						EnemyAlgo.EFF_Combo.Init(ComboCW);
						EnemyAlgo.EFF_Combo.SetParm(ComboCW, ref DisplayPos, ComboCount);
					}

					//プリンセス（エフェクト用）
					if(PL_CWarray[4] != null) {
						EnemyAlgo.Princess.BeHappy(PL_CWarray[4]);
						EnemyAlgo.Princess.SetLoveCircle(ComboCount);
					}

					int upCombo = 0;
					if(ComboCount == 5) {
						upCombo = Main.GAME_COMBO_HEARTPOINT_5; //コンボが遅いのでピッチ上がってもらうようにしてみたよ
					}
					if(ComboCount % 10 == 0 && ComboCount < 20) {
						upCombo = Main.GAME_COMBO_HEARTPOINT_10;
					}
					else if(ComboCount % 50 == 0) {
						upCombo = Main.GAME_COMBO_HEARTPOINT_50;
					}
					else if(ComboCount % 25 == 0) {
						upCombo = Main.GAME_COMBO_HEARTPOINT_25;
					}
					if(upCombo > 0) {
						Love_PublishLove(upCombo);
					}
				}
			}
		}//public static void Combo_Add()

		/// <summary>
		/// Cheers the princess, then sends a love pickup toward each human character. The stage
		/// love total grows once by LoveCount, not once per player.
		/// </summary>
		public static void Love_PublishLove(int LoveCount)
		{
			if(PL_CWarray[4] != null) {
				EnemyAlgo.Princess.BeHappy(PL_CWarray[4]);
			}
			for(int i = 0;i < 4;i++)
			{
				CharWork pl_cw = GameManager.PL_GetCW_byIndex(i);
				if(pl_cw != null) {
					CharWork LOVE_CW = CWManager.GetWork();
					if(LOVE_CW != null) {
						if(EnemyAlgo.Love.Init(LOVE_CW)) {
							EnemyAlgo.Love.SetParm(LOVE_CW, pl_cw, LoveCount, main);
						}
					}
				}
			}
			Gscr_Add_LovePoint_Total(LoveCount);
		}//public static void Love_PublishLove(int LoveCount)

		/// <summary>
		/// Same as Love_PublishLove, but the pickups start from PublishPos and the princess is not
		/// cheered.
		/// </summary>
		public static void Love_Publish(int LoveCount, ref Vector2 PublishPos)
		{
			for(int i = 0;i < 4;i++)
			{
				CharWork pl_cw = GameManager.PL_GetCW_byIndex(i);
				if(pl_cw != null) {
					CharWork LOVE_CW = CWManager.GetWork();
					if(LOVE_CW != null) {
						if(EnemyAlgo.Love.Init(LOVE_CW)) {
							EnemyAlgo.Love.SetParm(LOVE_CW, pl_cw, LoveCount, ref PublishPos);
						}
					}
				}
			}
			Gscr_Add_LovePoint_Total(LoveCount);
		}//public static void Love_Publish(int LoveCount, ref Vector2 PublishPos)

		/// <summary>
		/// Runs once per playing frame. When the timer drops below zero, the combo is recorded as a
		/// candidate maximum and cleared; this repeats each idle frame without harm, because only
		/// larger values are kept.
		/// </summary>
		private static void Combo_Update()
		{
			cComboTimer--;
			if(cComboTimer < 0)
			{
				Gscr_Set_MAX_Combo(ComboCount);
				ComboCount = 0;
			}
			if(ComboCount == 0) {
				EnemyAlgo.Princess.SetLoveCircle(0);
			}
		}//private static void Combo_Check()
		
		//------------------------------------------------------------
		//------------------------------------------------------------
		//------------------------------------------------------------
		//	ゲームの情報表示に関して
		//------------------------------------------------------------
		//------------------------------------------------------------
		//------------------------------------------------------------
		private static void Reset_GameInfo()
		{
			// Markers are in the EFFECT group, so the ReleaseGameWork(EFFECT) call in each reset
			// frees the old ones before four new ones are taken here.
			for(int i = 0;i < 4;i++) {
				GameInfo[i] = CWManager.GetWork();
				if(GameInfo[i] != null) {
					GameInfo[i].Init(Main.CHAR_KIND.EF_GAMEINFO);
					GameInfo[i].isActive = false;
					GameInfo[i].chrDrawLayer = 6;
					GameInfo[i].CW_Group = CharWork.CW_GROUP.EFFECT;
				}
			}
		}//private static void Reset_GameInfo()
		
		/// <summary>
		/// Called repeatedly while a player builds, with cTime counting toward the build. The
		/// target cell is the grid cell under the sprite centre; Pos (100, 50), for example, snaps
		/// to (96, 64). Cells outside X 32–480 or Y 32–320 show the cannot-build marker.
		/// </summary>
		public static void GMINFO_DisplayGameInfo(int PlIndex, ref Vector2 Pos, int cTime)
		{
			int CWID = FieldManager.GetCharIDFromPosition((int)Pos.X + 16, (int)Pos.Y + 16);
			CharWork cw = CWManager.GetCharWorkByID(CWID);
			GameInfo[PlIndex].chrPos.X = (((int)Pos.X + 16) / 32) * 32;
			GameInfo[PlIndex].chrPos.Y = (((int)Pos.Y + 16) / 32) * 32;
			if( GameInfo[PlIndex].chrPos.X < 32 ||
				GameInfo[PlIndex].chrPos.Y < 32 ||
				GameInfo[PlIndex].chrPos.X > 480 ||
				GameInfo[PlIndex].chrPos.Y > 320) {
				CWManager.Anm_SetAnim_EFF(GameInfo[PlIndex], (int)GameInfo_Anim.CANT_MAKE_THERE);
				GameInfo[PlIndex].isActive = true;
				return;
			}

			//--------------
			//コスト変化
			//--------------
			int a = PL_Count - 1;
			if(a < 0) {
				a = 0;
			}
			else if(a > 3) {
				a = 3;
			}
			// An empty cell can take a new barricade. Normal cost is the difficulty table value.
			// Survive cost is multiplier × (2 × base + Survive_CurrentMakeCost), capped at
			// multiplier × GAME_BARRICADE_COST_MAX; with multiplier 1, base 10 and current 5, for
			// example, it is 25.
			if(cw == null) {
				if(Main.GAME_isSURVIVEMODE) {
					if(GM_CurrentFieldObjectCount >= Main.SURVIVE_MAX_FIELDOBJECT_COUNT) {
						CWManager.Anm_SetAnim_EFF(GameInfo[PlIndex], (int)GameInfo_Anim.CANT_MAKE_THERE);
						GameInfo[PlIndex].isActive = true;
						return;
					}
				}
				int cst;
				if(Main.GAME_isSURVIVEMODE) {
					cst = (int)(Main.GAME_MAKECOST_MP_VALUE[a] * ((Main.GAME_BARRICADE_COST[Main.GAME_Difficulty] * 2) + Main.Survive_CurrentMakeCost));
				}
				else {
					cst = Main.GAME_BARRICADE_COST[Main.GAME_Difficulty];
				}

				if(cst >= (int)(Main.GAME_MAKECOST_MP_VALUE[a] * Main.GAME_BARRICADE_COST_MAX)) {
					cst = (int)(Main.GAME_MAKECOST_MP_VALUE[a] * Main.GAME_BARRICADE_COST_MAX);
				}
				if(PL_LovePoint[PlIndex] >= cst) {
					CWManager.Anm_SetAnim_EFF(GameInfo[PlIndex], (int)GameInfo_Anim.MAKE_BARRICADE);
					GameInfo[PlIndex].isActive = true;
					// Build sounds play at ticks 20 and 40, and the build happens once cTime goes
					// negative.
					if(cTime == 20) {
						SoundManager.PlaySE(SoundManager.SEList.SE58_Build,2,1);
					}
					if(cTime == 40) {
						SoundManager.PlaySE(SoundManager.SEList.SE58_Build,2,1);
					}
					if(cTime < 0) {
						// Charges the cost, builds the barricade at the snapped cell, records it
						// in FieldManager, and floats the spent amount 32 pixels above it.
						PL_SubLovePoint(PlIndex, cst);
						//空か事が確認できたので、バリケードを作る
						CharWork BarCW = CWManager.GetWork();
						if(BarCW != null) {
							SoundManager.PlaySE(SoundManager.SEList.SE24_BarMake,1,1);
							EnemyAlgo.Barricade.Init(BarCW);
							EnemyAlgo.Barricade.SetParm(BarCW, ref GameInfo[PlIndex].chrPos);
							FieldManager.SetNewPosition((int)BarCW.chrPos.X, (int)BarCW.chrPos.Y, BarCW.CW_ID);
						}
						CharWork Lostl_CW = CWManager.GetWork();
						if(Lostl_CW != null) {
							Vector2 posL = BarCW.chrPos;
							posL.Y -= 32;
							EnemyAlgo.EF_LostLove.Init(Lostl_CW);
							EnemyAlgo.EF_LostLove.SetParm(Lostl_CW, ref posL, cst);
						}
					}
				}
				else {
					CWManager.Anm_SetAnim_EFF(GameInfo[PlIndex], (int)GameInfo_Anim.NOT_ENOUGH);
					GameInfo[PlIndex].isActive = true;
					return;
				}
			}
			else if(cw.kind == Main.CHAR_KIND.CK_NOP) {
				if(Main.GAME_isSURVIVEMODE) {
					if(GM_CurrentFieldObjectCount >= Main.SURVIVE_MAX_FIELDOBJECT_COUNT) {
						CWManager.Anm_SetAnim_EFF(GameInfo[PlIndex], (int)GameInfo_Anim.CANT_MAKE_THERE);
						GameInfo[PlIndex].isActive = true;
						return;
					}
				}
				int cst;
				if(Main.GAME_isSURVIVEMODE) {
					cst = (int)(Main.GAME_MAKECOST_MP_VALUE[a] * ((Main.GAME_BARRICADE_COST[Main.GAME_Difficulty] * 2) + Main.Survive_CurrentMakeCost));
				}
				else {
					cst = Main.GAME_BARRICADE_COST[Main.GAME_Difficulty];
				}
				if(cst >= (int)(Main.GAME_MAKECOST_MP_VALUE[a] * Main.GAME_BARRICADE_COST_MAX)) {
					cst = (int)(Main.GAME_MAKECOST_MP_VALUE[a] * Main.GAME_BARRICADE_COST_MAX);
				}
				if(PL_LovePoint[PlIndex] >= cst) {
					CWManager.Anm_SetAnim_EFF(GameInfo[PlIndex], (int)GameInfo_Anim.MAKE_BARRICADE);
					GameInfo[PlIndex].isActive = true;
					if(cTime == 20) {
						SoundManager.PlaySE(SoundManager.SEList.SE58_Build,2,1);
					}
					if(cTime == 40) {
						SoundManager.PlaySE(SoundManager.SEList.SE58_Build,2,1);
					}
					if(cTime < 0) {
						PL_SubLovePoint(PlIndex, cst);
						//空か事が確認できたので、バリケードを作る
						CharWork BarCW = CWManager.GetWork();
						if(BarCW != null) {
							SoundManager.PlaySE(SoundManager.SEList.SE24_BarMake,1,1);
							EnemyAlgo.Barricade.Init(BarCW);
							EnemyAlgo.Barricade.SetParm(BarCW, ref GameInfo[PlIndex].chrPos);
							FieldManager.SetNewPosition((int)BarCW.chrPos.X, (int)BarCW.chrPos.Y, BarCW.CW_ID);
						}
						CharWork Lostl_CW = CWManager.GetWork();
						if(Lostl_CW != null) {
							Vector2 posL = BarCW.chrPos;
							posL.Y -= 32;
							EnemyAlgo.EF_LostLove.Init(Lostl_CW);
							EnemyAlgo.EF_LostLove.SetParm(Lostl_CW, ref posL, cst);
						}
					}
				}
				else {
					CWManager.Anm_SetAnim_EFF(GameInfo[PlIndex], (int)GameInfo_Anim.NOT_ENOUGH);
					GameInfo[PlIndex].isActive = true;
					return;
				}
			}
			else if(cw.kind == Main.CHAR_KIND.EF_BARRICADE) {
				int cstS;
				if(Main.GAME_isSURVIVEMODE) {
					cstS = (int)(Main.GAME_MAKECOST_MP_VALUE[a] * ((Main.GAME_S_BARRICADE_COST[Main.GAME_Difficulty] * 2) + Main.Survive_CurrentMakeCost));
				}
				else {
					cstS = Main.GAME_S_BARRICADE_COST[Main.GAME_Difficulty];
				}
				if(cstS >= (int)(Main.GAME_MAKECOST_MP_VALUE[a] * Main.GAME_S_BARRICADE_COST_MAX)) {
					cstS = (int)(Main.GAME_MAKECOST_MP_VALUE[a] * Main.GAME_S_BARRICADE_COST_MAX);
				}
				int cstC;
				if(Main.GAME_isSURVIVEMODE) {
					cstC = (int)(Main.GAME_MAKECOST_MP_VALUE[a] * ((Main.GAME_CATPULT_COST[Main.GAME_Difficulty] * 3) + Main.Survive_CurrentMakeCost * 2));
				}
				else {
					cstC = Main.GAME_CATPULT_COST[Main.GAME_Difficulty];
				}
				if(cstC >= (int)(Main.GAME_MAKECOST_MP_VALUE[a] * Main.GAME_CATPULT_COST_MAX)) {
					cstC = (int)(Main.GAME_MAKECOST_MP_VALUE[a] * Main.GAME_CATPULT_COST_MAX);
				}
				if(PL_LovePoint[PlIndex] >= cstS && EnemyAlgo.Barricade.GetBarricadeType(cw) == EnemyAlgo.Barricade.BarricadeType.Barricade) {
					CWManager.Anm_SetAnim_EFF(GameInfo[PlIndex], (int)GameInfo_Anim.UPGRADE_SUPERBARRICADE);
					GameInfo[PlIndex].isActive = true;
					if(cTime == 20) {
						SoundManager.PlaySE(SoundManager.SEList.SE58_Build,2,1);
					}
					if(cTime == 40) {
						SoundManager.PlaySE(SoundManager.SEList.SE58_Build,2,1);
					}
					if(cTime < 0) {
						SoundManager.PlaySE(SoundManager.SEList.SE24_BarMake,1,1);
						PL_SubLovePoint(PlIndex, cstS);
						EnemyAlgo.Barricade.UpgradeSuperBarricade(cw);
						CharWork Lostl_CW = CWManager.GetWork();
						if(Lostl_CW != null) {
							Vector2 posL = cw.chrPos;
							posL.Y -= 32;
							EnemyAlgo.EF_LostLove.Init(Lostl_CW);
							EnemyAlgo.EF_LostLove.SetParm(Lostl_CW, ref posL, cstS);
						}
					}
				}
				else if(PL_LovePoint[PlIndex] >= cstC && EnemyAlgo.Barricade.GetBarricadeType(cw) == EnemyAlgo.Barricade.BarricadeType.SuperBarricade) {
					if(Main.GAME_isSURVIVEMODE) {
						if(GM_CurrentCatapultCount >= Main.MAX_CATPULT_COUNT) {
							CWManager.Anm_SetAnim_EFF(GameInfo[PlIndex], (int)GameInfo_Anim.CANT_MAKE_THERE);
							GameInfo[PlIndex].isActive = true;
							return;
						}
					}
					CWManager.Anm_SetAnim_EFF(GameInfo[PlIndex], (int)GameInfo_Anim.UPGRADE_CATAPULT);
					GameInfo[PlIndex].isActive = true;
					if(cTime == 20) {
						SoundManager.PlaySE(SoundManager.SEList.SE58_Build,2,1);
					}
					if(cTime == 40) {
						SoundManager.PlaySE(SoundManager.SEList.SE58_Build,2,1);
					}
					if(cTime < 0) {
						//空か事が確認できたので、カタパルトを作る
						CharWork CatCW = CWManager.GetWork();
						if(CatCW != null) {
							FieldManager.RemovePosition((int)cw.chrPos.X, (int)cw.chrPos.Y, cw.CW_ID);
							PL_SubLovePoint(PlIndex, cstC);
							SoundManager.PlaySE(SoundManager.SEList.SE24_BarMake,1,1);
							EnemyAlgo.Catapult.Init(CatCW);
							EnemyAlgo.Catapult.SetParm(CatCW, ref cw.chrPos);
							CWManager.ReleaseWork(cw);
						}
						CharWork Lostl_CW = CWManager.GetWork();
						if(Lostl_CW != null) {
							Vector2 posL = CatCW.chrPos;
							posL.Y -= 32;
							EnemyAlgo.EF_LostLove.Init(Lostl_CW);
							EnemyAlgo.EF_LostLove.SetParm(Lostl_CW, ref posL, cstC);
						}
					}
				}
				else {
					// Shown when the player cannot afford the step the barricade's type calls for.
					CWManager.Anm_SetAnim_EFF(GameInfo[PlIndex], (int)GameInfo_Anim.NOT_ENOUGH);
					GameInfo[PlIndex].isActive = true;
					return;
				}
			}
			else {
				// Cells holding any other kind cannot be built on.
				CWManager.Anm_SetAnim_EFF(GameInfo[PlIndex], (int)GameInfo_Anim.CANT_MAKE_THERE);
				GameInfo[PlIndex].isActive = true;
			}
		}//void GMINFO_DisplayGameInfo(int PlIndex, ref Vector2 Pos)
		public static void GMINFO_UnDisplayGameInfo(int PlIndex)
		{
			GameInfo[PlIndex].isActive = false;
		}//void GMINFO_UnDisplayGameInfo(int PlIndex)

		//バリケードがカタパルトになるかどうかのちぇーっく用
		public static void GMINFO_CheckCatpultInfo(ref Vector2 Pos, int PlIndex)
		{
			// Shows the push-enter marker over a catapult cell and hides the marker over an empty
			// cell. Other occupants leave the marker as it was.
			int CWID = FieldManager.GetCharIDFromPosition((int)Pos.X + 16, (int)Pos.Y + 16);
			CharWork cw = CWManager.GetCharWorkByID(CWID);
			if(cw == null) {
				GameInfo[PlIndex].isActive = false;
				return;
			}
			if(cw.kind == Main.CHAR_KIND.EF_CATAPULT) {
				GameInfo[PlIndex].chrPos.X = (((int)Pos.X + 16) / 32) * 32;
				GameInfo[PlIndex].chrPos.Y = (((int)Pos.Y + 16) / 32) * 32;
				CWManager.Anm_SetAnim_EFF(GameInfo[PlIndex], (int)GameInfo_Anim.PUSH_ENTER);
				GameInfo[PlIndex].isActive = true;
			}
		}//public static void GMINFO_CheckCatpultInfo(ref Vector2 Pos, PlIndex)
		
		public static void GMINFO_SetNewCatapult() {
			GameManager.GM_CurrentCatapultCount++;
		}
		public static void GMINFO_DeleteCatapult() {
			GameManager.GM_CurrentCatapultCount--;
		}
		public static void GMINFO_SetNewFieldObject() {
			GameManager.GM_CurrentFieldObjectCount++;
		}
		public static void GMINFO_DeletFieldObject() {
			GameManager.GM_CurrentFieldObjectCount--;
		}

		//------------------------------------------------------------
		//------------------------------------------------------------
		//------------------------------------------------------------
		//	プレイヤーの特殊能力に関して
		//------------------------------------------------------------
		//------------------------------------------------------------
		//------------------------------------------------------------
		//----------------------------------------
		//	初期化
		//----------------------------------------
		private static void PLSP_Init()
		{
			// One decoy work per human player. The saw and tomahawk effect states are reset
			// alongside.
			for(int i = 0;i < 4;i++) {
				DecoyCW[i] = CWManager.GetWork();
				EnemyAlgo.EF_Decoy.Init(DecoyCW[i]);
			}
			EnemyAlgo.EF_Bazzsaw.ResetParm();
			EnemyAlgo.EF_Tomahawk.ResetParm();
		}//private static void PLSP_Init()
		
		//----------------------------------------
		//	リリースワークの開放
		//----------------------------------------
		private static void PLSP_Release()
		{
			for(int i = 0;i < 4;i++) {
				if(DecoyCW[i] != null) {
					CWManager.ReleaseWork(DecoyCW[i]);
				}
			}
		}//private static void PLSP_Release()
		
		//----------------------------------------
		//	ディコイの作成
		//	上級職なら失敗あり、かつ２セット
		//	出る
		//----------------------------------------
		public static bool PLSP_MakeDecoy(
			int PlayerNum,
			bool Success,
			ref Vector2 Pos,
			int FireWallCount,
			bool isSuperDecoy)
		{
			// Player numbers outside 0–3 are refused. If the decoy cannot be set up, it is blown
			// up at once and false is returned.
			if(PlayerNum < 0 || PlayerNum >= 4) {
				return false;
			}
			if(EnemyAlgo.EF_Decoy.SetParm(DecoyCW[PlayerNum], ref Pos, Success, FireWallCount, isSuperDecoy)) {
				return true;
			}
			else {
				EnemyAlgo.EF_Decoy.BlowDecoy(DecoyCW[PlayerNum]);
				return false;
			}
		}//public static bool PLSP_MakeDecoy(int PlayerNum, bool Success, ref Vector2 Pos)
		
		//----------------------------------------
		//	ディコイをだしているかどうか
		//	チェックする。スキル一個しか
		//	だせないようにするため
		//----------------------------------------
		public static bool PLSP_CheckActiveDecoy(int PlayerNum)
		{
			// Any state other than NoDisplay counts as out, so a player has at most one decoy at a
			// time.
			EnemyAlgo.EF_Decoy.DecoyState state = EnemyAlgo.EF_Decoy.GetDecoyState(DecoyCW[PlayerNum]);
			if(state == EnemyAlgo.EF_Decoy.DecoyState.NoDisplay) {
				return false;
			}
			return true;
		}//public static bool PLSP_CheckActiveDecoy(int PlayerNum)

		//------------------------------------------------------------
		//------------------------------------------------------------
		//------------------------------------------------------------
		//	スキル情報の扱いに関して
		//------------------------------------------------------------
		//------------------------------------------------------------
		//------------------------------------------------------------
		private static void SKL_Reset()
		{
			// Zeroes all sixteen player × slot levels without telling the interface or the
			// characters.
			for(int i = 0;i < 4;i++) // ０～３プレイヤー
			{
				for(int ii = 0;ii < 4;ii++) //スキルスロット０～３
				{
					SKL_cSkillLevel[i, ii] = 0;
				}
			}
		}//private static void SKL_Reset()
		
		public static void SKL_SetSkillLevel(int PlayerNum, int SkillSlot, int NewSkillLevel)
		{
			// Clamps to 0 through Main.GAME_MAX_SKILL_LEVEL, so -3 becomes 0, then updates the HUD
			// and the character.
			if(NewSkillLevel < 0) { //不正なスキルレベルが決まらないように
				NewSkillLevel = 0;
			}
			else if(NewSkillLevel > Main.GAME_MAX_SKILL_LEVEL) { //不正なスキルレベルが決まらないように
				NewSkillLevel = Main.GAME_MAX_SKILL_LEVEL;
			}
			SKL_cSkillLevel[PlayerNum, SkillSlot] = NewSkillLevel;
			LanveNo.GameSystem.Interface.SetSkillLV(PlayerNum, SkillSlot, NewSkillLevel);
			LanveNo.EnemyAlgo.Player.SetParm_SKLLevel(PL_CWarray[PlayerNum],
				SKL_cSkillLevel[PlayerNum, 0],SKL_cSkillLevel[PlayerNum, 1],
				SKL_cSkillLevel[PlayerNum, 2],SKL_cSkillLevel[PlayerNum, 3]);
		}
		
		public static void SKL_DEBUG_SkillLevelIncrement(int PlayerNum)
		{
			// Survive mode raises one random skill. If that slot is already at the cap, another
			// random slot is tried. Trying stops when a raise sticks or all four slots equal 7.
			if(Main.GAME_isSURVIVEMODE) {
				int c = 0;
				int rr = rnd.Next(4);
				do {
					SKL_cSkillLevel[PlayerNum, rr]++;
					if(SKL_cSkillLevel[PlayerNum, rr] > Main.GAME_MAX_SKILL_LEVEL) {
						SKL_cSkillLevel[PlayerNum, rr] = Main.GAME_MAX_SKILL_LEVEL;
						rr = rnd.Next(4);
						for(int i = 0;i < 4;i++) {
							if(SKL_cSkillLevel[PlayerNum, i] == 7) {
								c++;
							}
						}
						if(c >= 4) {
							break;
						}
						else {
							c = 0;
						}
					}
					else {
						break;
					}
				}while(true);
				for(int i = 0;i < 4;i++)
				{
					LanveNo.GameSystem.Interface.SetSkillLV(PlayerNum, i, SKL_cSkillLevel[PlayerNum, i]);
				}
			}
			else {
				// Outside survive mode, all four skills rise by one, capped at the maximum.
				for(int i = 0;i < 4;i++)
				{
					SKL_cSkillLevel[PlayerNum, i]++;
					if(SKL_cSkillLevel[PlayerNum, i] > Main.GAME_MAX_SKILL_LEVEL) {
						SKL_cSkillLevel[PlayerNum, i] = Main.GAME_MAX_SKILL_LEVEL;
					}
					LanveNo.GameSystem.Interface.SetSkillLV(PlayerNum, i, SKL_cSkillLevel[PlayerNum, i]);
				}
			}
			LanveNo.EnemyAlgo.Player.SetParm_SKLLevel(PL_CWarray[PlayerNum],
				SKL_cSkillLevel[PlayerNum, 0],SKL_cSkillLevel[PlayerNum, 1],
				SKL_cSkillLevel[PlayerNum, 2],SKL_cSkillLevel[PlayerNum, 3]);
		}//public static void SKL_SkillLevelIncrement(int PlayerNum, int SklNum)
		/// <summary>
		/// Raises one skill slot by one, capped, and sends all four levels to the character.
		/// </summary>
		public static void SKL_SkillLevelIncrement(int PlayerNum, int SklNum)
		{
			SKL_cSkillLevel[PlayerNum, SklNum]++;
			if(SKL_cSkillLevel[PlayerNum, SklNum] > Main.GAME_MAX_SKILL_LEVEL) {
				SKL_cSkillLevel[PlayerNum, SklNum] = Main.GAME_MAX_SKILL_LEVEL;
			}
			LanveNo.GameSystem.Interface.SetSkillLV(PlayerNum, SklNum, SKL_cSkillLevel[PlayerNum, SklNum]);
			LanveNo.EnemyAlgo.Player.SetParm_SKLLevel(PL_CWarray[PlayerNum],
				SKL_cSkillLevel[PlayerNum, 0],SKL_cSkillLevel[PlayerNum, 1],
				SKL_cSkillLevel[PlayerNum, 2],SKL_cSkillLevel[PlayerNum, 3]);
		}

		public static void GScr_Init()
		{
			// The run total starts at the default love amount, matching what each player is given
			// at reset.
			GScr_gameScore.LovePoint_Total = Main.GAME_DEFAULT_LOVEPOINT;
			GScr_gameScore.LovePoint_Current = 0;
			GScr_gameScore.MAX_Combo = 0;
			GScr_gameScore.Dead_Count = 0;
			GScr_gameScore.Princess_TotalDamage = 0;
			GScr_gameScore.BrokenBarricade_Count = 0;
			Gscr_ResetStageScore();
		}

		public static void Gscr_ResetStageScore()
		{
			GScr_cScore.LovePoint_Total = 0;
			GScr_cScore.LovePoint_Current = 0;
			GScr_cScore.MAX_Combo = 0;
			GScr_cScore.Dead_Count = 0;
			GScr_cScore.Princess_TotalDamage = 0;
			GScr_cScore.BrokenBarricade_Count = 0;
		}
		public static void Gscr_RegistStageScore()
		{
			// Sums love, deaths, damage and broken barricades, replaces the current love, keeps
			// the larger max combo, then clears the stage figures.
			GScr_gameScore.LovePoint_Total += GScr_cScore.LovePoint_Total;
			GScr_gameScore.LovePoint_Current = GScr_cScore.LovePoint_Current;
			if(GScr_gameScore.MAX_Combo < GScr_cScore.MAX_Combo) {
				GScr_gameScore.MAX_Combo = GScr_cScore.MAX_Combo;
			}
			GScr_gameScore.Dead_Count += GScr_cScore.Dead_Count;
			GScr_gameScore.Princess_TotalDamage += GScr_cScore.Princess_TotalDamage;
			GScr_gameScore.BrokenBarricade_Count += GScr_cScore.BrokenBarricade_Count;
			Gscr_ResetStageScore();
		}
		public static void Gscr_Add_LovePoint_Total(int NewNum)
		{
			GScr_cScore.LovePoint_Total += NewNum;
		}
		public static void Gscr_Set_LovePoint_Current(int NewNum)
		{
			GScr_cScore.LovePoint_Current = NewNum;
		}
		public static void Gscr_Set_MAX_Combo(int NewNum)
		{
			// Keeps only the largest combo reported this stage.
			if(GScr_cScore.MAX_Combo < NewNum) {
				GScr_cScore.MAX_Combo = NewNum;
			}
		}
		public static void Gscr_Add_DeadCount()
		{
			GScr_cScore.Dead_Count++;
		}
		public static void Gscr_Set_Princess_TotalDamage(int NewNum)
		{
			// Replaces rather than adds; the stage-clear step passes the princess's total missing
			// HP.
			GScr_cScore.Princess_TotalDamage = NewNum;
		}
		public static void Gscr_Add_BrokenBarricade_Count()
		{
			GScr_cScore.BrokenBarricade_Count++;
		}
	}//class GameManager
}//namespace lanveno.system
