/*
 * Runs the game's XNA entry class and holds most of its shared tuning data as public statics. The
 * constructor sets up a 1280×720 back buffer, trial simulation and the UI language. Initialize
 * starts each subsystem, fills the enemy and skill tables and calls the first mode's Init. Screens
 * go through funcGameMode, a table of Init/Release/Update/Draw delegates with one row per
 * GAMEMODE. ChangeGameMode moves between rows by releasing the old mode before initializing the
 * new one. Each frame, Update runs input, collision, game logic, interface and sound in a fixed
 * order, and Draw renders into a 640×360 region off screen and stretches it 2× to the window.
 */
using System;
using System.Text;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using LanveNo.System;

namespace LanveNo
{
	/// <summary>
	/// Game subclass that holds both the frame loop and global tables; most members are static, so
	/// other systems read them as Main.X without needing the instance.
	/// </summary>
	public class Main : Microsoft.Xna.Framework.Game
	{
		/// <summary>
		/// Logical image size: Draw copies exactly this rectangle from the render target and scales
		/// it by 2, so 640×2 = 1280 and 360×2 = 720 fill the back buffer.
		/// </summary>
		public const int GAMESCREEN_WIDTH		= 640;
		public const int GAMESCREEN_HEIGHT		= 360;
		/// <summary>
		/// Back buffer size requested in the constructor, and also the size of the render target
		/// made in Initialize, of which only the top-left 640×360 is shown.
		/// </summary>
		public const int SCREEN_WIDTH			= 1280;
		public const int SCREEN_HEIGHT			= 720;
		public const int SCREEN_WIDTH_S			= 640;
		public const int SCREEN_HEIGHT_S		= 360;
		public const int	RENDER_SCREEN_WIDTH = 640;
		public const int RENDER_SCREEN_HEIGHT	= 480;

		/// <summary>
		/// Playfield size in game pixels; with MAP_GRID_SIZE 32 that is 16 by 11 cells (512/32,
		/// 352/32).
		/// </summary>
		public const int FIELD_WIDTH = 512;
		public const int FIELD_HEIGHT = 352;

		/// <summary>
		/// The field-info overlay in Draw places its labels 64 back-buffer pixels apart, which is
		/// one 32-pixel cell after the 2× stretch.
		/// </summary>
		public const int	MAP_GRID_SIZE = 32;

		public const int	MAX_DRAWLAYERNUM = 10;
		/// <summary>
		/// Number of pads scanned by the quick-exit and debug-pause loops in Update; it also
		/// matches the four player-count slots of EnemyParm.
		/// </summary>
		public const int		MAX_PLAYER_NUM = 4;
		public const int		CHARWORK_MAX = 512;

		/// <summary>
		/// Instance fields, unlike the constants around them; the constructor completes them so the
		/// limits span -64..576 horizontally and -64..416 vertically, a 64-pixel margin round the
		/// 512×352 field (512+64 = 576, 352+64 = 416).
		/// </summary>
		public int FIELD_LIMIT_LEFT = -64;
		public int FIELD_LIMIT_RIGHT;
		public int FIELD_LIMIT_TOP = -64;
		public int FIELD_LIMIT_BOTTOM;

		public const int BOSS_FLASHTIME = 10;

		public const int SURVIVE_ZAP_STAGE_NUM = 8;
		/// <summary>
		/// A static mutable struct field: any code that assigns its X or Y changes the value seen
		/// by every other reader.
		/// </summary>
		public static Vector2 PRINCESS_POS = new Vector2( 256, 160 );

		public static int MAX_STAGE_COUNT = 11;

		public const int SURVIVE_MAKECOST_INCREASE = 5;		//	ステージ数を進めるごとに製造コストを加算する
		public const int SURVIVE_MAX_FIELDOBJECT_COUNT = 40;	//	フィールドに設置できるオブジェクトの数

		public const int SURVIVE_ENDING_SCORE = 3000;			//	アタックタイプでエンディングになるスコア
		public const int GAME_START_STAGENUM = 1;				//	１ステージからゲームを開始する
		public const int GAME_START_SURVIVESTAGE = 0;
		/// <summary>
		/// Column indexes into funcGameMode; every row lists Init, Release, Update, Draw in this
		/// order, so these values must stay in step with the table's column order.
		/// </summary>
		public const int	CALLMODE_INIT				= 0;
		public const int	CALLMODE_RELEASE			= 1;
		public const int	CALLMODE_UPDATE				= 2;
		public const int	CALLMODE_DRAW				= 3;

		public const int		GAME_RESPARWN_DELAY = 4;
		public const int		GAME_HIT_STOP_8FRAME = 8;	//	8フレームのヒットストップ

		//	ハートポイントがいくつで、どういうボーナスが加算されるか
		public const int GAME_COMBO_HEARTPOINT_5		= 2;
		public const int GAME_COMBO_HEARTPOINT_10	= 5;
		public const int GAME_COMBO_HEARTPOINT_25	= 15;
		public const int GAME_COMBO_HEARTPOINT_50	= 20;

		public const int GAME_BARRICADE_COST_MAX = 40;		//	バリケードの最大コスト
		public const int GAME_S_BARRICADE_COST_MAX = 60;	//	強化バリケードの最大コスト
		public const int GAME_CATPULT_COST_MAX = 80 ;		//	カタパルトの最大コスト
		public const int	MAX_CATPULT_COUNT = 1;			//	カタパルトの最大数

		/// <summary>
		/// Highest skill level index; each skill table below holds eight entries, levels 0 through
		/// this value.
		/// </summary>
		public const int GAME_MAX_SKILL_LEVEL = 7;		//	スキルの最大レベル
		/// <summary>
		/// Skills per class; matches the second dimension (4) of the skill requirement, explanation
		/// and name tables and bounds the trial-mode loop in InitSkillParm.
		/// </summary>
		public const int	GAME_MAX_SKILL_COUNT = 4;		//	１クラスあたりのスキルの数

		/// <summary>
		/// Rewritten on every Update from Guide.IsTrialMode; InitSkillParm reads it when it runs to
		/// decide whether to cut the love-point requirements.
		/// </summary>
		public static bool	isTRIAL_MODE = false;

		public const bool	GAME_isSKIL_BONUS = false;	//	スキルポイントに少量のボーナス
		public static int	TrialMode_StageLimit = 6;	//	トライアルモードでのステージ数制限

		//-----------------------------
		//+  定義コンスタント
		//-----------------------------
		public const int GAME_DEFAULT_LOVEPOINT = 50;
		public static int SURVIVE_INCREASE_YK2MAN_COUNT_BY_STAGECLEAR = 5;

		public static int[] LOVE_FLASH_COST = new int[ 4 ] { 10, 10, 10, 10 };
		public static float[] LOVE_FLASH_COST_VALUE = new float[ 4 ] { 1.1f, 1.15f, 1.2f, 1.2f };
		public static int[] LOSTLOVE_BY_DEAD = new int[ 4 ] { 5, 8, 14, 20 };

		//	サバイブモード
		public static int Survive_AllClear_Count = 0;
		public static int Survive_CurrentMakeCost = 0;

		/// <summary>
		/// Allocated here with null slots and rebuilt with filled entries by Init_EnemyParms during
		/// Initialize, so a lookup before that point finds null.
		/// </summary>
		public static EnemyParm[] EnemyParms = new EnemyParm[ (int)EnemyAlgoKind.MAX ];

		/// <summary>
		/// Builds one EnemyParm per EnemyAlgoKind, then fills every kind with four SetParm calls
		/// (max HP, attack, defence, walk speed for each difficulty) and four SetParm_MP calls (HP
		/// and attack multipliers for 1 to 4 players). A kind left without its calls would keep the
		/// zeros of freshly allocated arrays.
		/// </summary>
		private void Init_EnemyParms()
		{
			// A new array replaces any earlier one, so running this again discards values other
			// code may have changed at runtime.
			EnemyParms = new EnemyParm[ (int)EnemyAlgoKind.MAX ];
			for( int i = 0; i < (int)EnemyAlgoKind.MAX; i++ )
			{
				// Each slot gets its own instance, so the SetParm calls below never share arrays
				// between kinds.
				EnemyParms[ i ] = new EnemyParm();
			}

			// Example: GOBLIN on NORMAL stores MaxHP[1] = 22, BaseAtk[1] = 1, BaseDef[1] = 1 and
			// WalkSpeed[1] = 0.7, because NORMAL is 1 in GAME_Difficult.
			EnemyParms[ (int)EnemyAlgoKind.GOBLIN ].SetParm( 18, 1, 1, 0.7f, GAME_Difficult.EASY );
			EnemyParms[ (int)EnemyAlgoKind.GOBLIN ].SetParm( 22, 1, 1, 0.7f, GAME_Difficult.NORMAL );
			EnemyParms[ (int)EnemyAlgoKind.GOBLIN ].SetParm( 26, 1.05f, 1, 0.7f, GAME_Difficult.HARD );
			EnemyParms[ (int)EnemyAlgoKind.GOBLIN ].SetParm( 28, 1.15f, 1, 0.7f, GAME_Difficult.HELL );
			// Player count 1 is stored as the 1.0 baseline for every kind; SetParm_MP(1.05f,
			// 1.05f, 3) further down lands in index 2 because the method subtracts one from the
			// count.
			EnemyParms[ (int)EnemyAlgoKind.GOBLIN ].SetParm_MP( 1, 1, 1 );
			EnemyParms[ (int)EnemyAlgoKind.GOBLIN ].SetParm_MP( 1.025f, 1.025f, 2 );
			EnemyParms[ (int)EnemyAlgoKind.GOBLIN ].SetParm_MP( 1.05f, 1.05f, 3 );
			EnemyParms[ (int)EnemyAlgoKind.GOBLIN ].SetParm_MP( 1.1f, 1.1f, 4 );

			EnemyParms[ (int)EnemyAlgoKind.GOBLIN_CHIEF ].SetParm( 70, 1, 1, 0.7f, GAME_Difficult.EASY );
			EnemyParms[ (int)EnemyAlgoKind.GOBLIN_CHIEF ].SetParm( 75, 1, 1, 0.7f, GAME_Difficult.NORMAL );
			EnemyParms[ (int)EnemyAlgoKind.GOBLIN_CHIEF ].SetParm( 80, 1.1f, 1, 0.8f, GAME_Difficult.HARD );
			EnemyParms[ (int)EnemyAlgoKind.GOBLIN_CHIEF ].SetParm( 90, 1.3f, 1, 0.9f, GAME_Difficult.HELL );
			EnemyParms[ (int)EnemyAlgoKind.GOBLIN_CHIEF ].SetParm_MP( 1, 1, 1 );
			EnemyParms[ (int)EnemyAlgoKind.GOBLIN_CHIEF ].SetParm_MP( 1.2f, 1.05f, 2 );
			EnemyParms[ (int)EnemyAlgoKind.GOBLIN_CHIEF ].SetParm_MP( 1.3f, 1.1f, 3 );
			EnemyParms[ (int)EnemyAlgoKind.GOBLIN_CHIEF ].SetParm_MP( 1.5f, 1.2f, 4 );

			EnemyParms[ (int)EnemyAlgoKind.GOBLIN_GUARD ].SetParm( 70, 1, 1, 0.7f, GAME_Difficult.EASY );
			EnemyParms[ (int)EnemyAlgoKind.GOBLIN_GUARD ].SetParm( 90, 1, 1, 0.7f, GAME_Difficult.NORMAL );
			EnemyParms[ (int)EnemyAlgoKind.GOBLIN_GUARD ].SetParm( 100, 1, 1, 0.7f, GAME_Difficult.HARD );
			EnemyParms[ (int)EnemyAlgoKind.GOBLIN_GUARD ].SetParm( 110, 1, 1, 0.7f, GAME_Difficult.HELL );
			EnemyParms[ (int)EnemyAlgoKind.GOBLIN_GUARD ].SetParm_MP( 1, 1, 1 );
			EnemyParms[ (int)EnemyAlgoKind.GOBLIN_GUARD ].SetParm_MP( 1.1f, 1.025f, 2 );
			EnemyParms[ (int)EnemyAlgoKind.GOBLIN_GUARD ].SetParm_MP( 1.2f, 1.05f, 3 );
			EnemyParms[ (int)EnemyAlgoKind.GOBLIN_GUARD ].SetParm_MP( 1.3f, 1.1f, 4 );

			EnemyParms[ (int)EnemyAlgoKind.GOBLIN2 ].SetParm( 18, 1, 1, 0.7f, GAME_Difficult.EASY );
			EnemyParms[ (int)EnemyAlgoKind.GOBLIN2 ].SetParm( 22, 1, 1, 0.7f, GAME_Difficult.NORMAL );
			EnemyParms[ (int)EnemyAlgoKind.GOBLIN2 ].SetParm( 26, 1.1f, 1, 0.7f, GAME_Difficult.HARD );
			EnemyParms[ (int)EnemyAlgoKind.GOBLIN2 ].SetParm( 28, 1.2f, 1, 0.7f, GAME_Difficult.HELL );
			EnemyParms[ (int)EnemyAlgoKind.GOBLIN2 ].SetParm_MP( 1, 1, 1 );
			EnemyParms[ (int)EnemyAlgoKind.GOBLIN2 ].SetParm_MP( 1.1f, 1.025f, 2 );
			EnemyParms[ (int)EnemyAlgoKind.GOBLIN2 ].SetParm_MP( 1.2f, 1.05f, 3 );
			EnemyParms[ (int)EnemyAlgoKind.GOBLIN2 ].SetParm_MP( 1.3f, 1.1f, 4 );

			EnemyParms[ (int)EnemyAlgoKind.GOBLIN2_CHIEF ].SetParm( 70, 1, 1, 0.7f, GAME_Difficult.EASY );
			EnemyParms[ (int)EnemyAlgoKind.GOBLIN2_CHIEF ].SetParm( 75, 1, 1, 0.7f, GAME_Difficult.NORMAL );
			EnemyParms[ (int)EnemyAlgoKind.GOBLIN2_CHIEF ].SetParm( 80, 1.1f, 1, 0.8f, GAME_Difficult.HARD );
			EnemyParms[ (int)EnemyAlgoKind.GOBLIN2_CHIEF ].SetParm( 90, 1.3f, 1, 0.9f, GAME_Difficult.HELL );
			EnemyParms[ (int)EnemyAlgoKind.GOBLIN2_CHIEF ].SetParm_MP( 1, 1, 1 );
			EnemyParms[ (int)EnemyAlgoKind.GOBLIN2_CHIEF ].SetParm_MP( 1.1f, 1.025f, 2 );
			EnemyParms[ (int)EnemyAlgoKind.GOBLIN2_CHIEF ].SetParm_MP( 1.2f, 1.05f, 3 );
			EnemyParms[ (int)EnemyAlgoKind.GOBLIN2_CHIEF ].SetParm_MP( 1.3f, 1.1f, 4 );
			
			EnemyParms[ (int)EnemyAlgoKind.GOBLIN2_GUARD ].SetParm( 70, 1, 1, 0.7f, GAME_Difficult.EASY );
			EnemyParms[ (int)EnemyAlgoKind.GOBLIN2_GUARD ].SetParm( 90, 1, 1, 0.7f, GAME_Difficult.NORMAL );
			EnemyParms[ (int)EnemyAlgoKind.GOBLIN2_GUARD ].SetParm( 100, 1, 1, 0.7f, GAME_Difficult.HARD );
			EnemyParms[ (int)EnemyAlgoKind.GOBLIN2_GUARD ].SetParm( 110, 1, 1, 0.7f, GAME_Difficult.HELL );
			EnemyParms[ (int)EnemyAlgoKind.GOBLIN2_GUARD ].SetParm_MP( 1, 1, 1 );
			EnemyParms[ (int)EnemyAlgoKind.GOBLIN2_GUARD ].SetParm_MP( 1.2f, 1.025f, 2 );
			EnemyParms[ (int)EnemyAlgoKind.GOBLIN2_GUARD ].SetParm_MP( 1.3f, 1.05f, 3 );
			EnemyParms[ (int)EnemyAlgoKind.GOBLIN2_GUARD ].SetParm_MP( 1.4f, 1.1f, 4 );
			
			// Zombies and ghouls use a walk speed of 0.3 on every difficulty, well below the 0.7
			// most kinds use, and raise attack rather than speed as difficulty grows.
			EnemyParms[ (int)EnemyAlgoKind.ZOMBIE ].SetParm( 30, 1, 1, 0.3f, GAME_Difficult.EASY );
			EnemyParms[ (int)EnemyAlgoKind.ZOMBIE ].SetParm( 36, 1.2f, 1, 0.3f, GAME_Difficult.NORMAL );
			EnemyParms[ (int)EnemyAlgoKind.ZOMBIE ].SetParm( 40, 1.4f, 1, 0.3f, GAME_Difficult.HARD );
			EnemyParms[ (int)EnemyAlgoKind.ZOMBIE ].SetParm( 46, 1.6f, 1, 0.3f, GAME_Difficult.HELL );
			EnemyParms[ (int)EnemyAlgoKind.ZOMBIE ].SetParm_MP( 1, 1, 1 );
			EnemyParms[ (int)EnemyAlgoKind.ZOMBIE ].SetParm_MP( 1.1f, 1.025f, 2 );
			EnemyParms[ (int)EnemyAlgoKind.ZOMBIE ].SetParm_MP( 1.17f, 1.05f, 3 );
			EnemyParms[ (int)EnemyAlgoKind.ZOMBIE ].SetParm_MP( 1.25f, 1.1f, 4 );

			EnemyParms[ (int)EnemyAlgoKind.ZOMBIE_GOUL ].SetParm( 50, 1.2f, 1, 0.3f, GAME_Difficult.EASY );
			EnemyParms[ (int)EnemyAlgoKind.ZOMBIE_GOUL ].SetParm( 60, 1.6f, 1, 0.3f, GAME_Difficult.NORMAL );
			EnemyParms[ (int)EnemyAlgoKind.ZOMBIE_GOUL ].SetParm( 70, 2f, 1, 0.3f, GAME_Difficult.HARD );
			EnemyParms[ (int)EnemyAlgoKind.ZOMBIE_GOUL ].SetParm( 80, 2.4f, 1, 0.3f, GAME_Difficult.HELL );
			EnemyParms[ (int)EnemyAlgoKind.ZOMBIE_GOUL ].SetParm_MP( 1, 1, 1 );
			EnemyParms[ (int)EnemyAlgoKind.ZOMBIE_GOUL ].SetParm_MP( 1.22f, 1.05f, 2 );
			EnemyParms[ (int)EnemyAlgoKind.ZOMBIE_GOUL ].SetParm_MP( 1.35f, 1.1f, 3 );
			EnemyParms[ (int)EnemyAlgoKind.ZOMBIE_GOUL ].SetParm_MP( 1.5f, 1.2f, 4 );

			EnemyParms[ (int)EnemyAlgoKind.SPECTER ].SetParm( 10, 1, 1, 0.7f, GAME_Difficult.EASY );
			EnemyParms[ (int)EnemyAlgoKind.SPECTER ].SetParm( 16, 1, 1, 0.7f, GAME_Difficult.NORMAL );
			EnemyParms[ (int)EnemyAlgoKind.SPECTER ].SetParm( 20, 1, 1, 0.7f, GAME_Difficult.HARD );
			EnemyParms[ (int)EnemyAlgoKind.SPECTER ].SetParm( 24, 1, 1, 0.7f, GAME_Difficult.HELL );
			EnemyParms[ (int)EnemyAlgoKind.SPECTER ].SetParm_MP( 1, 1, 1 );
			EnemyParms[ (int)EnemyAlgoKind.SPECTER ].SetParm_MP( 1.05f, 1.05f, 2 );
			EnemyParms[ (int)EnemyAlgoKind.SPECTER ].SetParm_MP( 1.1f, 1.1f, 3 );
			EnemyParms[ (int)EnemyAlgoKind.SPECTER ].SetParm_MP( 1.15f, 1.2f, 4 );

			EnemyParms[ (int)EnemyAlgoKind.GHOST ].SetParm( 20, 1, 1, 0.7f, GAME_Difficult.EASY );
			EnemyParms[ (int)EnemyAlgoKind.GHOST ].SetParm( 30, 1, 1, 0.7f, GAME_Difficult.NORMAL );
			EnemyParms[ (int)EnemyAlgoKind.GHOST ].SetParm( 35, 1, 1, 0.7f, GAME_Difficult.HARD );
			EnemyParms[ (int)EnemyAlgoKind.GHOST ].SetParm( 40, 1, 1, 0.7f, GAME_Difficult.HELL );
			EnemyParms[ (int)EnemyAlgoKind.GHOST ].SetParm_MP( 1, 1, 1 );
			EnemyParms[ (int)EnemyAlgoKind.GHOST ].SetParm_MP( 1.2f, 1.05f, 2 );
			EnemyParms[ (int)EnemyAlgoKind.GHOST ].SetParm_MP( 1.3f, 1.1f, 3 );
			EnemyParms[ (int)EnemyAlgoKind.GHOST ].SetParm_MP( 1.4f, 1.2f, 4 );

			EnemyParms[ (int)EnemyAlgoKind.LYCH ].SetParm( 50, 1, 1, 0.7f, GAME_Difficult.EASY );
			EnemyParms[ (int)EnemyAlgoKind.LYCH ].SetParm( 80, 1, 1, 0.7f, GAME_Difficult.NORMAL );
			EnemyParms[ (int)EnemyAlgoKind.LYCH ].SetParm( 100, 1, 1, 0.7f, GAME_Difficult.HARD );
			EnemyParms[ (int)EnemyAlgoKind.LYCH ].SetParm( 120, 1, 1, 0.7f, GAME_Difficult.HELL );
			EnemyParms[ (int)EnemyAlgoKind.LYCH ].SetParm_MP( 1, 1, 1 );
			EnemyParms[ (int)EnemyAlgoKind.LYCH ].SetParm_MP( 1.2f, 1.05f, 2 );
			EnemyParms[ (int)EnemyAlgoKind.LYCH ].SetParm_MP( 1.3f, 1.1f, 3 );
			EnemyParms[ (int)EnemyAlgoKind.LYCH ].SetParm_MP( 1.4f, 1.2f, 4 );

			EnemyParms[ (int)EnemyAlgoKind.DAEMON ].SetParm( 60, 1, 1, 0.7f, GAME_Difficult.EASY );
			EnemyParms[ (int)EnemyAlgoKind.DAEMON ].SetParm( 80, 1, 1, 0.7f, GAME_Difficult.NORMAL );
			EnemyParms[ (int)EnemyAlgoKind.DAEMON ].SetParm( 100, 1, 1, 0.7f, GAME_Difficult.HARD );
			EnemyParms[ (int)EnemyAlgoKind.DAEMON ].SetParm( 120, 1, 1, 0.7f, GAME_Difficult.HELL );
			EnemyParms[ (int)EnemyAlgoKind.DAEMON ].SetParm_MP( 1, 1, 1 );
			EnemyParms[ (int)EnemyAlgoKind.DAEMON ].SetParm_MP( 1.1f, 1.05f, 2 );
			EnemyParms[ (int)EnemyAlgoKind.DAEMON ].SetParm_MP( 1.2f, 1.1f, 3 );
			EnemyParms[ (int)EnemyAlgoKind.DAEMON ].SetParm_MP( 1.3f, 1.2f, 4 );

			EnemyParms[ (int)EnemyAlgoKind.DAEMON_HELL ].SetParm( 100, 1, 1, 0.7f, GAME_Difficult.EASY );
			EnemyParms[ (int)EnemyAlgoKind.DAEMON_HELL ].SetParm( 150, 1, 1, 0.7f, GAME_Difficult.NORMAL );
			EnemyParms[ (int)EnemyAlgoKind.DAEMON_HELL ].SetParm( 180, 1, 1, 0.7f, GAME_Difficult.HARD );
			EnemyParms[ (int)EnemyAlgoKind.DAEMON_HELL ].SetParm( 200, 1, 1, 0.7f, GAME_Difficult.HELL );
			EnemyParms[ (int)EnemyAlgoKind.DAEMON_HELL ].SetParm_MP( 1, 1, 1 );
			EnemyParms[ (int)EnemyAlgoKind.DAEMON_HELL ].SetParm_MP( 1.15f, 1.1f, 2 );
			EnemyParms[ (int)EnemyAlgoKind.DAEMON_HELL ].SetParm_MP( 1.25f, 1.2f, 3 );
			EnemyParms[ (int)EnemyAlgoKind.DAEMON_HELL ].SetParm_MP( 1.35f, 1.3f, 4 );

			// DAEMON_LORD is one of the few kinds with defence below 1 (0.8) on all difficulties.
			EnemyParms[ (int)EnemyAlgoKind.DAEMON_LORD ].SetParm( 170, 1.1f, 0.8f, 0.5f, GAME_Difficult.EASY );
			EnemyParms[ (int)EnemyAlgoKind.DAEMON_LORD ].SetParm( 210, 1.3f, 0.8f, 0.5f, GAME_Difficult.NORMAL );
			EnemyParms[ (int)EnemyAlgoKind.DAEMON_LORD ].SetParm( 240, 1.3f, 0.8f, 0.5f, GAME_Difficult.HARD );
			EnemyParms[ (int)EnemyAlgoKind.DAEMON_LORD ].SetParm( 260, 1.3f, 0.8f, 0.5f, GAME_Difficult.HELL );
			EnemyParms[ (int)EnemyAlgoKind.DAEMON_LORD ].SetParm_MP( 1, 1, 1 );
			EnemyParms[ (int)EnemyAlgoKind.DAEMON_LORD ].SetParm_MP( 1.1f, 1.3f, 2 );
			EnemyParms[ (int)EnemyAlgoKind.DAEMON_LORD ].SetParm_MP( 1.15f, 1.4f, 3 );
			EnemyParms[ (int)EnemyAlgoKind.DAEMON_LORD ].SetParm_MP( 1.2f, 1.6f, 4 );

			EnemyParms[ (int)EnemyAlgoKind.SUCCUBUS ].SetParm( 50, 1, 1, 0.7f, GAME_Difficult.EASY );
			EnemyParms[ (int)EnemyAlgoKind.SUCCUBUS ].SetParm( 60, 1, 1, 0.7f, GAME_Difficult.NORMAL );
			EnemyParms[ (int)EnemyAlgoKind.SUCCUBUS ].SetParm( 65, 1, 1, 0.7f, GAME_Difficult.HARD );
			EnemyParms[ (int)EnemyAlgoKind.SUCCUBUS ].SetParm( 70, 1, 1, 0.7f, GAME_Difficult.HELL );
			EnemyParms[ (int)EnemyAlgoKind.SUCCUBUS ].SetParm_MP( 1, 1, 1 );
			EnemyParms[ (int)EnemyAlgoKind.SUCCUBUS ].SetParm_MP( 1.2f, 1.1f, 2 );
			EnemyParms[ (int)EnemyAlgoKind.SUCCUBUS ].SetParm_MP( 1.4f, 1.15f, 3 );
			EnemyParms[ (int)EnemyAlgoKind.SUCCUBUS ].SetParm_MP( 1.6f, 1.2f, 4 );

			EnemyParms[ (int)EnemyAlgoKind.SUCCUBUS_LILITH ].SetParm( 30, 1, 1, 0.7f, GAME_Difficult.EASY );
			EnemyParms[ (int)EnemyAlgoKind.SUCCUBUS_LILITH ].SetParm( 40, 1, 1, 0.7f, GAME_Difficult.NORMAL );
			EnemyParms[ (int)EnemyAlgoKind.SUCCUBUS_LILITH ].SetParm( 45, 1, 1, 0.7f, GAME_Difficult.HARD );
			EnemyParms[ (int)EnemyAlgoKind.SUCCUBUS_LILITH ].SetParm( 50, 1, 1, 0.7f, GAME_Difficult.HELL );
			EnemyParms[ (int)EnemyAlgoKind.SUCCUBUS_LILITH ].SetParm_MP( 1, 1, 1 );
			EnemyParms[ (int)EnemyAlgoKind.SUCCUBUS_LILITH ].SetParm_MP( 1.1f, 1.1f, 2 );
			EnemyParms[ (int)EnemyAlgoKind.SUCCUBUS_LILITH ].SetParm_MP( 1.15f, 1.15f, 3 );
			EnemyParms[ (int)EnemyAlgoKind.SUCCUBUS_LILITH ].SetParm_MP( 1.2f, 1.2f, 4 );

			EnemyParms[ (int)EnemyAlgoKind.SUCCUBUS_BLOOD ].SetParm( 60, 1, 1, 0.7f, GAME_Difficult.EASY );
			EnemyParms[ (int)EnemyAlgoKind.SUCCUBUS_BLOOD ].SetParm( 80, 1, 1, 0.7f, GAME_Difficult.NORMAL );
			EnemyParms[ (int)EnemyAlgoKind.SUCCUBUS_BLOOD ].SetParm( 100, 1, 1, 0.7f, GAME_Difficult.HARD );
			EnemyParms[ (int)EnemyAlgoKind.SUCCUBUS_BLOOD ].SetParm( 120, 1, 1, 0.7f, GAME_Difficult.HELL );
			EnemyParms[ (int)EnemyAlgoKind.SUCCUBUS_BLOOD ].SetParm_MP( 1, 1, 1 );
			EnemyParms[ (int)EnemyAlgoKind.SUCCUBUS_BLOOD ].SetParm_MP( 1.2f, 1.1f, 2 );
			EnemyParms[ (int)EnemyAlgoKind.SUCCUBUS_BLOOD ].SetParm_MP( 1.5f, 1.15f, 3 );
			EnemyParms[ (int)EnemyAlgoKind.SUCCUBUS_BLOOD ].SetParm_MP( 2, 1.2f, 4 );

			EnemyParms[ (int)EnemyAlgoKind.SUCCUBUS_QUEEN ].SetParm( 200, 1, 1, 0.7f, GAME_Difficult.EASY );
			EnemyParms[ (int)EnemyAlgoKind.SUCCUBUS_QUEEN ].SetParm( 300, 1, 1, 0.7f, GAME_Difficult.NORMAL );
			EnemyParms[ (int)EnemyAlgoKind.SUCCUBUS_QUEEN ].SetParm( 350, 1, 1, 0.7f, GAME_Difficult.HARD );
			EnemyParms[ (int)EnemyAlgoKind.SUCCUBUS_QUEEN ].SetParm( 400, 1, 1, 0.7f, GAME_Difficult.HELL );
			EnemyParms[ (int)EnemyAlgoKind.SUCCUBUS_QUEEN ].SetParm_MP( 1, 1, 1 );
			EnemyParms[ (int)EnemyAlgoKind.SUCCUBUS_QUEEN ].SetParm_MP( 1.25f, 1.1f, 2 );
			EnemyParms[ (int)EnemyAlgoKind.SUCCUBUS_QUEEN ].SetParm_MP( 1.5f, 1.15f, 3 );
			EnemyParms[ (int)EnemyAlgoKind.SUCCUBUS_QUEEN ].SetParm_MP( 1.75f, 1.2f, 4 );

			EnemyParms[ (int)EnemyAlgoKind.DARK_KNIGHT ].SetParm( 150, 1, 1, 0.7f, GAME_Difficult.EASY );
			EnemyParms[ (int)EnemyAlgoKind.DARK_KNIGHT ].SetParm( 200, 1, 1, 0.7f, GAME_Difficult.NORMAL );
			EnemyParms[ (int)EnemyAlgoKind.DARK_KNIGHT ].SetParm( 225, 1, 1, 0.8f, GAME_Difficult.HARD );
			EnemyParms[ (int)EnemyAlgoKind.DARK_KNIGHT ].SetParm( 250, 1.2f, 1.2f, 0.9f, GAME_Difficult.HELL );
			EnemyParms[ (int)EnemyAlgoKind.DARK_KNIGHT ].SetParm_MP( 1, 1, 1 );
			EnemyParms[ (int)EnemyAlgoKind.DARK_KNIGHT ].SetParm_MP( 1.3f, 1.2f, 2 );
			EnemyParms[ (int)EnemyAlgoKind.DARK_KNIGHT ].SetParm_MP( 1.6f, 1.4f, 3 );
			EnemyParms[ (int)EnemyAlgoKind.DARK_KNIGHT ].SetParm_MP( 1.9f, 1.6f, 4 );

			EnemyParms[ (int)EnemyAlgoKind.DARK_KNIGHT_BLOOD ].SetParm( 300, 1.3f, 1.3f, 0.7f, GAME_Difficult.EASY );
			EnemyParms[ (int)EnemyAlgoKind.DARK_KNIGHT_BLOOD ].SetParm( 400, 1.65f, 1.8f, 0.7f, GAME_Difficult.NORMAL );
			EnemyParms[ (int)EnemyAlgoKind.DARK_KNIGHT_BLOOD ].SetParm( 450, 1.8f, 2, 0.8f, GAME_Difficult.HARD );
			EnemyParms[ (int)EnemyAlgoKind.DARK_KNIGHT_BLOOD ].SetParm( 500, 1.8f, 2.2f, 0.9f, GAME_Difficult.HELL );
			EnemyParms[ (int)EnemyAlgoKind.DARK_KNIGHT_BLOOD ].SetParm_MP( 1, 1, 1 );
			EnemyParms[ (int)EnemyAlgoKind.DARK_KNIGHT_BLOOD ].SetParm_MP( 1.3f, 1.2f, 2 );
			EnemyParms[ (int)EnemyAlgoKind.DARK_KNIGHT_BLOOD ].SetParm_MP( 1.6f, 1.4f, 3 );
			EnemyParms[ (int)EnemyAlgoKind.DARK_KNIGHT_BLOOD ].SetParm_MP( 1.9f, 1.6f, 4 );

			// DARK_KNIGHT_GOLD raises all four values with difficulty: HP 500 to 800, attack 1.5
			// to 2.5, and walk speed 1.3 to 1.7.
			EnemyParms[ (int)EnemyAlgoKind.DARK_KNIGHT_GOLD ].SetParm( 500, 1.5f, 1.3f, 1.3f, GAME_Difficult.EASY );
			EnemyParms[ (int)EnemyAlgoKind.DARK_KNIGHT_GOLD ].SetParm( 700, 2, 1.5f, 1.6f, GAME_Difficult.NORMAL );
			EnemyParms[ (int)EnemyAlgoKind.DARK_KNIGHT_GOLD ].SetParm( 750, 2.25f, 1.5f, 1.65f, GAME_Difficult.HARD );
			EnemyParms[ (int)EnemyAlgoKind.DARK_KNIGHT_GOLD ].SetParm( 800, 2.5f, 1.5f, 1.7f, GAME_Difficult.HELL );
			EnemyParms[ (int)EnemyAlgoKind.DARK_KNIGHT_GOLD ].SetParm_MP( 1, 1, 1 );
			EnemyParms[ (int)EnemyAlgoKind.DARK_KNIGHT_GOLD ].SetParm_MP( 1.25f, 1.2f, 2 );
			EnemyParms[ (int)EnemyAlgoKind.DARK_KNIGHT_GOLD ].SetParm_MP( 1.5f, 1.4f, 3 );
			EnemyParms[ (int)EnemyAlgoKind.DARK_KNIGHT_GOLD ].SetParm_MP( 1.75f, 1.6f, 4 );

			EnemyParms[ (int)EnemyAlgoKind.MINOTAUR ].SetParm( 200, 1, 1, 0.7f, GAME_Difficult.EASY );
			EnemyParms[ (int)EnemyAlgoKind.MINOTAUR ].SetParm( 300, 1, 1, 0.7f, GAME_Difficult.NORMAL );
			EnemyParms[ (int)EnemyAlgoKind.MINOTAUR ].SetParm( 350, 1, 1, 0.8f, GAME_Difficult.HARD );
			EnemyParms[ (int)EnemyAlgoKind.MINOTAUR ].SetParm( 400, 1.2f, 1, 0.9f, GAME_Difficult.HELL );
			EnemyParms[ (int)EnemyAlgoKind.MINOTAUR ].SetParm_MP( 1, 1, 1 );
			EnemyParms[ (int)EnemyAlgoKind.MINOTAUR ].SetParm_MP( 1.2f, 1.2f, 2 );
			EnemyParms[ (int)EnemyAlgoKind.MINOTAUR ].SetParm_MP( 1.4f, 1.4f, 3 );
			EnemyParms[ (int)EnemyAlgoKind.MINOTAUR ].SetParm_MP( 1.6f, 1.6f, 4 );

			EnemyParms[ (int)EnemyAlgoKind.MINOTAUR_DARK ].SetParm( 200, 1, 1, 0.7f, GAME_Difficult.EASY );
			EnemyParms[ (int)EnemyAlgoKind.MINOTAUR_DARK ].SetParm( 300, 1.1f, 1, 0.7f, GAME_Difficult.NORMAL );
			EnemyParms[ (int)EnemyAlgoKind.MINOTAUR_DARK ].SetParm( 350, 1.15f, 1, 0.8f, GAME_Difficult.HARD );
			EnemyParms[ (int)EnemyAlgoKind.MINOTAUR_DARK ].SetParm( 400, 1.2f, 1, 0.9f, GAME_Difficult.HELL );
			EnemyParms[ (int)EnemyAlgoKind.MINOTAUR_DARK ].SetParm_MP( 1, 1, 1 );
			EnemyParms[ (int)EnemyAlgoKind.MINOTAUR_DARK ].SetParm_MP( 1.2f, 1.2f, 2 );
			EnemyParms[ (int)EnemyAlgoKind.MINOTAUR_DARK ].SetParm_MP( 1.4f, 1.4f, 3 );
			EnemyParms[ (int)EnemyAlgoKind.MINOTAUR_DARK ].SetParm_MP( 1.6f, 1.6f, 4 );

			// Centipedes use walk speeds of 2 and 2.35, several times the common 0.7.
			EnemyParms[ (int)EnemyAlgoKind.CENTIPEDE ].SetParm( 80, 1, 1, 2, GAME_Difficult.EASY );
			EnemyParms[ (int)EnemyAlgoKind.CENTIPEDE ].SetParm( 120, 1, 1, 2, GAME_Difficult.NORMAL );
			EnemyParms[ (int)EnemyAlgoKind.CENTIPEDE ].SetParm( 150, 1, 1, 2, GAME_Difficult.HARD );
			EnemyParms[ (int)EnemyAlgoKind.CENTIPEDE ].SetParm( 180, 1.2f, 1, 2, GAME_Difficult.HELL );
			EnemyParms[ (int)EnemyAlgoKind.CENTIPEDE ].SetParm_MP( 1, 1, 1 );
			EnemyParms[ (int)EnemyAlgoKind.CENTIPEDE ].SetParm_MP( 1.5f, 1.05f, 2 );
			EnemyParms[ (int)EnemyAlgoKind.CENTIPEDE ].SetParm_MP( 1.75f, 1.1f, 3 );
			EnemyParms[ (int)EnemyAlgoKind.CENTIPEDE ].SetParm_MP( 2, 1.2f, 4 );

			// CENTIPEDE_DARK keeps 60 HP and speed 2.35 on every difficulty; only HELL changes a
			// value, attack 1.2.
			EnemyParms[ (int)EnemyAlgoKind.CENTIPEDE_DARK ].SetParm( 60, 1, 1, 2.35f, GAME_Difficult.EASY );
			EnemyParms[ (int)EnemyAlgoKind.CENTIPEDE_DARK ].SetParm( 60, 1, 1, 2.35f, GAME_Difficult.NORMAL );
			EnemyParms[ (int)EnemyAlgoKind.CENTIPEDE_DARK ].SetParm( 60, 1, 1, 2.35f, GAME_Difficult.HARD );
			EnemyParms[ (int)EnemyAlgoKind.CENTIPEDE_DARK ].SetParm( 60, 1.2f, 1, 2.35f, GAME_Difficult.HELL );
			EnemyParms[ (int)EnemyAlgoKind.CENTIPEDE_DARK ].SetParm_MP( 1, 1, 1 );
			EnemyParms[ (int)EnemyAlgoKind.CENTIPEDE_DARK ].SetParm_MP( 1.5f, 1.05f, 2 );
			EnemyParms[ (int)EnemyAlgoKind.CENTIPEDE_DARK ].SetParm_MP( 1.75f, 1.1f, 3 );
			EnemyParms[ (int)EnemyAlgoKind.CENTIPEDE_DARK ].SetParm_MP( 2, 1.2f, 4 );

			EnemyParms[ (int)EnemyAlgoKind.DRAGONOID ].SetParm( 400, 1, 1, 1, GAME_Difficult.EASY );
			EnemyParms[ (int)EnemyAlgoKind.DRAGONOID ].SetParm( 600, 1, 1, 1, GAME_Difficult.NORMAL );
			EnemyParms[ (int)EnemyAlgoKind.DRAGONOID ].SetParm( 700, 1.1f, 1, 1, GAME_Difficult.HARD );
			EnemyParms[ (int)EnemyAlgoKind.DRAGONOID ].SetParm( 800, 1.25f, 1, 1, GAME_Difficult.HELL );
			EnemyParms[ (int)EnemyAlgoKind.DRAGONOID ].SetParm_MP( 1, 1, 1 );
			EnemyParms[ (int)EnemyAlgoKind.DRAGONOID ].SetParm_MP( 1.35f, 1.2f, 2 );
			EnemyParms[ (int)EnemyAlgoKind.DRAGONOID ].SetParm_MP( 2, 1.4f, 3 );
			EnemyParms[ (int)EnemyAlgoKind.DRAGONOID ].SetParm_MP( 2.5f, 1.5f, 4 );

			EnemyParms[ (int)EnemyAlgoKind.DRAGONOID_DARK ].SetParm( 700, 1, 1, 0.7f, GAME_Difficult.EASY );
			EnemyParms[ (int)EnemyAlgoKind.DRAGONOID_DARK ].SetParm( 900, 1, 1, 0.7f, GAME_Difficult.NORMAL );
			EnemyParms[ (int)EnemyAlgoKind.DRAGONOID_DARK ].SetParm( 1000, 1, 1, 0.8f, GAME_Difficult.HARD );
			// HARD and HELL share 1000 HP here; HELL differs by attack 1.2 and speed 0.9.
			EnemyParms[ (int)EnemyAlgoKind.DRAGONOID_DARK ].SetParm( 1000, 1.2f, 1, 0.9f, GAME_Difficult.HELL );
			EnemyParms[ (int)EnemyAlgoKind.DRAGONOID_DARK ].SetParm_MP( 1, 1, 1 );
			EnemyParms[ (int)EnemyAlgoKind.DRAGONOID_DARK ].SetParm_MP( 1.4f, 1.1f, 2 );
			EnemyParms[ (int)EnemyAlgoKind.DRAGONOID_DARK ].SetParm_MP( 1.8f, 1.2f, 3 );
			EnemyParms[ (int)EnemyAlgoKind.DRAGONOID_DARK ].SetParm_MP( 2.2f, 1.3f, 4 );

			EnemyParms[ (int)EnemyAlgoKind.DRAGONOID_KING ].SetParm( 1000, 1, 1, 0.7f, GAME_Difficult.EASY );
			EnemyParms[ (int)EnemyAlgoKind.DRAGONOID_KING ].SetParm( 1200, 1, 1, 0.7f, GAME_Difficult.NORMAL );
			EnemyParms[ (int)EnemyAlgoKind.DRAGONOID_KING ].SetParm( 1400, 1, 1, 0.8f, GAME_Difficult.HARD );
			EnemyParms[ (int)EnemyAlgoKind.DRAGONOID_KING ].SetParm( 1500, 1.2f, 1, 0.9f, GAME_Difficult.HELL );
			EnemyParms[ (int)EnemyAlgoKind.DRAGONOID_KING ].SetParm_MP( 1, 1, 1 );
			EnemyParms[ (int)EnemyAlgoKind.DRAGONOID_KING ].SetParm_MP( 1.3f, 1.25f, 2 );
			EnemyParms[ (int)EnemyAlgoKind.DRAGONOID_KING ].SetParm_MP( 1.6f, 1.5f, 3 );
			EnemyParms[ (int)EnemyAlgoKind.DRAGONOID_KING ].SetParm_MP( 1.5f, 1.75f, 4 );

			EnemyParms[ (int)EnemyAlgoKind.BLACK_DRAGON ].SetParm( 1300, 1, 1, 0.7f, GAME_Difficult.EASY );
			EnemyParms[ (int)EnemyAlgoKind.BLACK_DRAGON ].SetParm( 1600, 1, 1, 0.7f, GAME_Difficult.NORMAL );
			EnemyParms[ (int)EnemyAlgoKind.BLACK_DRAGON ].SetParm( 1700, 1, 1, 0.7f, GAME_Difficult.HARD );
			EnemyParms[ (int)EnemyAlgoKind.BLACK_DRAGON ].SetParm( 1800, 1, 1, 0.7f, GAME_Difficult.HELL );
			EnemyParms[ (int)EnemyAlgoKind.BLACK_DRAGON ].SetParm_MP( 1, 1, 1 );
			EnemyParms[ (int)EnemyAlgoKind.BLACK_DRAGON ].SetParm_MP( 1.5f, 1.25f, 2 );
			EnemyParms[ (int)EnemyAlgoKind.BLACK_DRAGON ].SetParm_MP( 2, 1.5f, 3 );
			EnemyParms[ (int)EnemyAlgoKind.BLACK_DRAGON ].SetParm_MP( 3, 1.75f, 4 );

			EnemyParms[ (int)EnemyAlgoKind.GREEN_DRAGON ].SetParm( 1000, 0.8f, 1, 1, GAME_Difficult.EASY );
			EnemyParms[ (int)EnemyAlgoKind.GREEN_DRAGON ].SetParm( 1200, 1, 1, 1, GAME_Difficult.NORMAL );
			EnemyParms[ (int)EnemyAlgoKind.GREEN_DRAGON ].SetParm( 1300, 1.2f, 1, 1, GAME_Difficult.HARD );
			EnemyParms[ (int)EnemyAlgoKind.GREEN_DRAGON ].SetParm( 1400, 1.5f, 1, 1, GAME_Difficult.HELL );
			EnemyParms[ (int)EnemyAlgoKind.GREEN_DRAGON ].SetParm_MP( 1, 1, 1 );
			EnemyParms[ (int)EnemyAlgoKind.GREEN_DRAGON ].SetParm_MP( 1.5f, 1.15f, 2 );
			EnemyParms[ (int)EnemyAlgoKind.GREEN_DRAGON ].SetParm_MP( 2, 1.3f, 3 );
			EnemyParms[ (int)EnemyAlgoKind.GREEN_DRAGON ].SetParm_MP( 3, 1.5f, 4 );

			EnemyParms[ ( int )EnemyAlgoKind.RED_DRAGON ].SetParm( 1600, 1, 1, 0.7f, GAME_Difficult.EASY );
			EnemyParms[ ( int )EnemyAlgoKind.RED_DRAGON ].SetParm( 1800, 1, 1, 0.7f, GAME_Difficult.NORMAL );
			EnemyParms[ ( int )EnemyAlgoKind.RED_DRAGON ].SetParm( 2000, 1, 1, 0.7f, GAME_Difficult.HARD );
			EnemyParms[ ( int )EnemyAlgoKind.RED_DRAGON ].SetParm( 2200, 1, 1, 0.7f, GAME_Difficult.HELL );
			EnemyParms[ ( int )EnemyAlgoKind.RED_DRAGON ].SetParm_MP( 1, 1, 1 );
			EnemyParms[ ( int )EnemyAlgoKind.RED_DRAGON ].SetParm_MP( 1.25f, 1.25f, 2 );
			EnemyParms[ ( int )EnemyAlgoKind.RED_DRAGON ].SetParm_MP( 1.5f, 1.5f, 3 );
			EnemyParms[ ( int )EnemyAlgoKind.RED_DRAGON ].SetParm_MP( 2, 1.75f, 4 );

			EnemyParms[ (int)EnemyAlgoKind.MASTER_GOBLIN ].SetParm( 1800, 1, 1, 0.7f, GAME_Difficult.EASY );
			EnemyParms[ (int)EnemyAlgoKind.MASTER_GOBLIN ].SetParm( 2800, 1, 1, 0.7f, GAME_Difficult.NORMAL );
			EnemyParms[ (int)EnemyAlgoKind.MASTER_GOBLIN ].SetParm( 3300, 1, 1, 0.7f, GAME_Difficult.HARD );
			EnemyParms[ (int)EnemyAlgoKind.MASTER_GOBLIN ].SetParm( 4000, 1, 1, 0.7f, GAME_Difficult.HELL );
			EnemyParms[ (int)EnemyAlgoKind.MASTER_GOBLIN ].SetParm_MP( 1, 1, 1 );
			EnemyParms[ (int)EnemyAlgoKind.MASTER_GOBLIN ].SetParm_MP( 1.5f, 1.25f, 2 );
			EnemyParms[ (int)EnemyAlgoKind.MASTER_GOBLIN ].SetParm_MP( 2, 1.5f, 3 );
			EnemyParms[ (int)EnemyAlgoKind.MASTER_GOBLIN ].SetParm_MP( 3, 1.75f, 4 );
		}
	
		/// <summary>
		/// Shared signature of every mode handler: a static method taking the Main instance,
		/// through which modes reach graphics and game state.
		/// </summary>
		public delegate void call( Main main );
		/// <summary>
		/// Rows follow GAMEMODE order from Title = 0 and the row count is GAMEMODE.End (14), so a
		/// new mode needs its row inserted at the matching position; WaitScreen (-1) has no row.
		/// Some rows use classes named differently from the enum: Title_Intro uses CharaIntro,
		/// Title_HowToPlay uses HowToPlay and BeforePlaying uses Scn_BeforePlaying.
		/// </summary>
		public call[,] funcGameMode = new call[(int)GAMEMODE.End,4]
			{

				{	LanveNo.GameMode.Title.Init,					LanveNo.GameMode.Title.Release,					LanveNo.GameMode.Title.Update,					LanveNo.GameMode.Title.Draw					},
				{	LanveNo.GameMode.Title_BugScreen.Init,			LanveNo.GameMode.Title_BugScreen.Release,		LanveNo.GameMode.Title_BugScreen.Update,			LanveNo.GameMode.Title_BugScreen.Draw		},
				{	LanveNo.GameMode.CharaIntro.Init,				LanveNo.GameMode.CharaIntro.Release,				LanveNo.GameMode.CharaIntro.Update,				LanveNo.GameMode.CharaIntro.Draw				},
				{	LanveNo.GameMode.HowToPlay.Init,				LanveNo.GameMode.HowToPlay.Release,				LanveNo.GameMode.HowToPlay.Update,				LanveNo.GameMode.HowToPlay.Draw				},
				{	LanveNo.GameMode.Scn_BeforePlaying.Init,		LanveNo.GameMode.Scn_BeforePlaying.Release,		LanveNo.GameMode.Scn_BeforePlaying.Update,		LanveNo.GameMode.Scn_BeforePlaying.Draw		},
				{	LanveNo.GameMode.DebugMenu.Init,				LanveNo.GameMode.DebugMenu.Release,				LanveNo.GameMode.DebugMenu.Update,				LanveNo.GameMode.DebugMenu.Draw				},
				{	LanveNo.GameMode.Dungeon.Init,				LanveNo.GameMode.Dungeon.Release,				LanveNo.GameMode.Dungeon.Update,				LanveNo.GameMode.Dungeon.Draw				},
				{	LanveNo.GameMode.SkillSetup.Init,				LanveNo.GameMode.SkillSetup.Release,				LanveNo.GameMode.SkillSetup.Update,				LanveNo.GameMode.SkillSetup.Draw				},
				{	LanveNo.GameMode.Result.Init,					LanveNo.GameMode.Result.Release,					LanveNo.GameMode.Result.Update,					LanveNo.GameMode.Result.Draw					},
				{	LanveNo.GameMode.Ending.Init,					LanveNo.GameMode.Ending.Release,					LanveNo.GameMode.Ending.Update,					LanveNo.GameMode.Ending.Draw					},
				{	LanveNo.GameMode.DemoOver_1stDemo.Init,		LanveNo.GameMode.DemoOver_1stDemo.Release,		LanveNo.GameMode.DemoOver_1stDemo.Update,		LanveNo.GameMode.DemoOver_1stDemo.Draw		},
				{	LanveNo.GameMode.DemoOver_InGame.Init,			LanveNo.GameMode.DemoOver_InGame.Release,			LanveNo.GameMode.DemoOver_InGame.Update,			LanveNo.GameMode.DemoOver_InGame.Draw			},
				{	LanveNo.GameMode.DifficultSelect.Init,		LanveNo.GameMode.DifficultSelect.Release,			LanveNo.GameMode.DifficultSelect.Update,			LanveNo.GameMode.DifficultSelect.Draw			},
				{	LanveNo.GameMode.GameModeSelect.Init,		LanveNo.GameMode.GameModeSelect.Release,			LanveNo.GameMode.GameModeSelect.Update,			LanveNo.GameMode.GameModeSelect.Draw			},
			};

		public static bool		isVibrate = true;

		public static int[]		GAME_BARRICADE_COST		= { 4, 4, 5, 6 };			//	最大コスト＋このまんまいくと、このコストかかるよ
		public static int[]		GAME_S_BARRICADE_COST	= { 4, 5, 6, 6 };

		public static int[]		GAME_CATPULT_COST = {  6,  8, 10, 10 };
		public static float[]	GAME_MAKECOST_MP_VALUE = { 1, 1.5f, 1.625f, 1.75f };
		public static int[]		GAME_BARRICADE_BONUS = { 3, 3, 2, 2 };
		public static int[]		GAME_S_BARRICADE_BONUS = { 3, 2, 1, 1 };
		public static int[]		GAME_CATPULT_BONUS = { 2, 2, 1, 1 };
		public static int[]		GAME_CATPULT_DAMAGE = { 150, 130, 120, 120 };
		public static int[]		GAME_BARRICADE_REPAIR_VALUE = { -8 , -7, -7, -6 };
		public static float		GAME_S_BARRICADE_REPAIR_VALUE = 2;
		public static int[]		GAME_DEFAULT_SKILLPOINT = new int[] { 0, 0, 0, 0 };	//	初期配布時のスキルポイント
		public static int[]		GAME_MP_REGENERATE_TIME = new int[] { 14, 15, 16, 17 };	//	MPリチャージ時間

		public static int		GAME_MAX_ENEMY_BOUNDinDEAD = 5;

		/// <summary>
		/// Four entries paired index by index with DefaultColor, both in enum order: index 1 gives
		/// NINJA with BLUE.
		/// </summary>
		public static CLASS_KIND[] DefaultClass = { CLASS_KIND.FIGHTER, CLASS_KIND.NINJA, CLASS_KIND.AMAZON, CLASS_KIND.MAGE }; //デフォルトのクラス
		public static COLOR_KIND[] DefaultColor = { COLOR_KIND.RED, COLOR_KIND.BLUE, COLOR_KIND.PINK, COLOR_KIND.GREEN };

		public static int[] GAME_COMBO_DURATION = { 60, 50, 45, 40 };

		//-----------------------------
		//+	ゲーム中の定義（途中で変わるよ系）
		//-----------------------------
		public static float		GAME_EARTHQUAKE = 0;				//	地震の騒ぎ具合　これがゼロ以上なら地震が起きている
		/// <summary>
		/// Holds a GAME_Difficult value as an int, the same numbering SetParm uses for the
		/// per-difficulty slots of EnemyParm.
		/// </summary>
		public static int		GAME_Difficulty = (int)GAME_Difficult.NORMAL;
		public static bool		GAME_isSURVIVEMODE = false;
		public static bool		GAME_isACCEL = false;

		public float VOLUME_BGM = 1.0f;
		public float VOLUME_SE = 1.0f;

		/// <summary>
		/// Overwritten by the constructor from the current culture whenever isAutoLanguageSetting
		/// is true.
		/// </summary>
		public static     bool	isJAPANESE				= true;		//	これには、自動言語設定を解除したら手動で決める
		public static bool	isAutoLanguageSetting	= true;

		/// <summary>
		/// Debug display switches; Draw itself checks isDISPLAY_FIELD_INFO, isDISPLAY_FRAMERATE,
		/// isDISPLAY_FRAMERATE_COLLISION, isDISPLAY_COLLISION_COUNT and isDISPLAY_SAFEAREA.
		/// </summary>
		public static     bool	isDISPLAY_CHARWORK_COUNT		= false;		//	キャラワーク数の数値表示
		public static bool	isDISPLAY_FIELD_INFO			= false;		//	デバック用のフィールド情報
		public static bool	isDISPLAY_FRAMERATE			= false;		//	デバッグ用のFPS表示
		public static bool	isDISPLAY_FRAMERATE_COLLISION	= false;		//  あたり判定にかかったフレーム数を表示
		public static bool	isDISPLAY_COLLISION_COUNT		= false;		//  アタリ判定の回数
		/// <summary>
		/// Also read by LoadContent: the overlay texture loads only if this is already true then,
		/// so it has to be set before startup for Draw to have a texture.
		/// </summary>
		public static bool	isDISPLAY_SAFEAREA			= false;		//	切れ目確認用マスク
		public static bool	isHIDE_INTERFACE_MASK			= false;		//	インターフェイスを消すか消さないか

		public static bool	isDEBUG_DISPLAY_SPRITE_POSITION = false;
		public static bool	isDEBUG_DISPLAY_CHRWORK_POSITION = false;
		public static bool	isDEBUG_DISPLAY_COLLISION		= false;	//	コリジョン枠の表示
		public static bool	isDISPLAY_CONTROLLER_STATE1	= false;	//	コントローラ情報
		public static bool	isDISPLAY_CONTROLLER_STATE2	= false;	//	コントローラ情報
		public static bool	isDISPLAY_CONTROLLER_STATE3	= false;	//	コントローラ情報
		public static bool	isDISPLAY_CONTROLLER_STATE4	= false;	//	コントローラ情報

		//-----------------------------
		//+	定義/テスト中にはオンにしておくと便利にゃ
		//-----------------------------
		public static     bool	is4PLAYHELL_MODE_PAD	= false;		//	４プレイモードのためのパッドだけでプレイできる設定
		public static bool	is4PLAYHELL_MODE_KB		= false;		//	４プレイモードでキーボードプレイを無効化する
		public static bool	isSkillLevelChangeByLButton	= false;	//	スキルアップ方法を変更
		public static bool	isBGM_OFF						= false;		//	BGMをオフにする
		public static bool	isSE_OFF						= false;		//	SEをオフにする
		/// <summary>
		/// Read once in the constructor to set Guide.SimulateTrialMode; changing it afterwards has
		/// no effect in this class.
		/// </summary>
		public static bool	isSIMULATE_TRIAL_MODE			= false;		//	トライアルモードの仮想設定
		/// <summary>
		/// When true, Update exits as soon as any pad holds Back together with any of A, B, X or Y.
		/// </summary>
		public static bool	isDEBUG_QUICKEXIT				= false;		//	ボタン同時押しで終了する
		/// <summary>
		/// Enables the Y-button toggle of isDebugPause in Update.
		/// </summary>
		public static bool	isDEBUG_PAUSE					= false;		//	Yボタンでポーズ
		public static bool	isDISPLAY_GAME_SCORE			= false;		//	いつでもランキングを表示する

		/// <summary>
		/// When false, Update returns right after base.Update while the Guide overlay is visible,
		/// skipping input, game logic and sound for those frames.
		/// </summary>
		public static bool	isUPDATE_IN_XBOXMENU			= false;		//	Xboxガイド操作中にも更新するマン

		public static bool	isPrincessGod					= false;		//	お姫様無敵化
		public static bool	isPlayerGod					= false;		//	プレイヤー無敵化
		public static bool isMPQuickRegenerate			= false;		//	MPの回復を超速化する
		
		//-----------------------------
		//+		お客様への提案
		//-----------------------------
		public static bool	is1stDemo						= false;		//	試遊台用モード

		/// <summary>
		/// Flipped by Update's debug-pause block; no step in Update itself checks it, so whatever
		/// pausing happens is decided by the code that reads it.
		/// </summary>
		public static bool	isDebugPause					= false;		//	デバッグ用の一時停止中

		//-----------------------------
		//+		キャラクターのパラメータ
		//-----------------------------
		public static int[]		SP_MagicCost		= { 26, 32, 28, 27 };
		public static float[]	CHARA_WalkSpeed		= { 1.95f, 2f, 2f, 2.2f };
		public static float[]	CHARA_Weight		= { 1.3f, 1.5f, 1.1f, 1.4f };
		public static int[]		CHARA_CancelFrame	= { 4, 2, 3, 5 };
		public static int[]		CHARA_MaxHP			= { 160, 150, 150, 120 };

		//-----------------------------
		//+		スキルのパラメータ（レベル０～７）
		//-----------------------------
		//	ファイター
		public static float[]	SKL_F0_MaxHP			= { 1f, 1.2f, 1.4f, 1.6f, 1.8f, 2f, 2.25f, 2.5f };
		public static float[]	SKL_F0_Weight			= { 1f, 1f, 1f, 1f, 1f, 0.6f, 0.2f, 0.2f };
		/// <summary>
		/// Boolean tables switch a feature on from a certain level; here only level 7 is true.
		/// </summary>
		public static bool[]	SKL_F0_DamageRegist		= { false, false, false, false, false, false, false, true };
		public static float[]	SKL_F1_ATK				= { 1f, 1.35f, 1.35f, 1.5f, 1.5f, 1.5f, 1.7f, 1.7f };
		public static bool[]	SKL_F1_3rdATK			= { false, false, true, true, true, true, true, true };
		public static int[]		SKL_F1_3rdATK_Rep		= { 2, 2, 2, 2, 3, 5, 5, 7 };
		public static int[]		SKL_F2_Regenerate		= { 0, 2, 3, 5, 6, 8, 10, 12 };
		public static float[]	SKL_F3_MPCost			= { 1f, 0.9f, 0.9f, 0.8f, 0.8f, 0.6f, 0.6f, 0.9f };
		public static float[]	SKL_F3_ATK				= { 1f, 1f, 1.5f, 1.5f, 2f, 2f, 3f, 3f };
		public static bool[]	SKL_F3_W_Tomahawk		= { false, false, false, false, false, false, false, true };

		//	ニンジャ
		public static float[]	SKL_N0_SpeedUp			= { 1f, 1.1f, 1.2f, 1.3f, 1.4f, 1.5f, 1.6f, 1.7f };
		public static float[]	SKL_N1_ATK				= { 1f, 1.2f, 1.3f, 1.3f, 1.4f, 1.4f, 1.6f, 1.6f };
		public static bool[]	SKL_N1_SuperDecoy		= { false, false, false, false, false, false, false, true };
		public static bool[]	SKL_N1_DragonSpiral		= { false, false, false, false, false, true, true, true };
		public static bool[]	SKL_N1_3rdATK			= { false, false, false, true, true, true, true, true };
		public static int[]		SKL_N2_Regenerate		= { 0, 0, 2, 2, 5, 5, 7, 7 };
		public static float[]	SKL_N2_Def				= { 1f, 0.9f, 0.9f, 0.8f, 0.8f, 0.7f, 0.7f, 0.5f };
		public static int[]		SKL_N3_DecoySuccess		= { 3, 4, 5, 6, 7, 7, 7, 8 };
		public static bool[]	SKL_N3_AutoMove			= { false, false, true, true, true, true, true, true };
		public static int[]		SKL_N3_FireWall			= { 0, 0, 0, 0, 0, 1, 2, 3 };

		//	アマゾン
		public static float[]	SKL_A0_SpeedUp			= { 1f, 1.05f, 1.1f, 1.15f, 1.2f, 1.3f, 1.3f, 1.3f };
		public static float[]	SKL_A0_Weight			= { 1f, 1f, 1.1f, 1.1f, 1.15f, 1.15f, 1.2f, 1.25f };
		public static float[]	SKL_A0_Def				= { 1f, 1f, 1f, 1f, 1f, 1f, 0.75f, 0.4f };
		public static float[]	SKL_A1_ATK				= { 1f, 1.2f, 1.2f, 1.2f, 1.4f, 1.4f, 1.6f, 1.6f };
		public static int[]		SKL_A1_3rdATK_Rep		= { 1, 1, 1, 2, 2, 3, 3, 3 };
		public static bool[]	SKL_A1_3rdATK			= { false, false, true, true, true, true, true, true };
		public static bool[]	SKL_A1_LightATK			= { false, false, false, false, false, false, false, true };
		public static int[]		SKL_A2_LeachSpear		= { 0, 1, 2, 2, 3, 4, 4, 5 };
		/// <summary>
		/// Paired with SKL_A2_LeachSpear at the same level, and the pairs match the explanation
		/// texts: level 3 is 2 HP at 50%, level 7 is 5 HP at 70%.
		/// </summary>
		public static int[]		SKL_A2_LeachSpear_Success	= { 0, 20, 20, 50, 50, 50, 70, 70 };
		/// <summary>
		/// Changes at levels 3 and 6, the levels whose texts announce throwing 2 and 3 boomerangs.
		/// </summary>
		public static int[]		SKL_A3_BoomerangCount	= { 1, 1, 1, 2, 2, 2, 3, 3 };
		public static int[]		SKL_A3_BoomerangLife	= { 75, 200, 200, 200, 500, 500, 500, 900 };
		public static float[]	SKL_A3_MPCost			= { 1f, 1f, 0.75f, 0.75f, 0.75f, 0.5f, 0.5f, 0.5f };

		//	メイジ
		public static float[]	SKL_M0_DefUp			= { 1f, 0.9f, 0.85f, 0.8f, 0.75f, 0.75f, 0.75f, 0.75f };
		public static float[]	SKL_M0_RegistFire		= { 0.5f, 0.5f, 0.5f, 0.5f, 0.5f, 0.4f, 0.3f, 0.1f };
		public static float[]	SKL_M1_ATK				= { 1f, 1.1f, 1.1f, 1.2f, 1.2f, 1.4f, 1.4f, 1.6f };
		public static bool[]	SKL_M1_3rdATK			= { false, false, true, true, true, true, true, true };
		public static int[]		SKL_M1_3rdATK_Rep		= { 0, 0, 2, 2, 5, 5, 8, 8 };
		public static float[]	SKL_M1_3rdATK_Len		= { 0f, 0f, 0.7f, 0.7f, 0.825f, 0.825f, 1f, 1f };
		public static float[]	SKL_M2_RegenerateMP_Time	= { 1f, 0.9f, 0.7f, 0.7f, 0.6f, 0.5f, 0.4f, 0.4f };
		public static int[]		SKL_M2_RegenerateHP		= { 0, 0, 0, 3, 3, 3, 3, 5 };
		public static float[]	SKL_M3_MPCost			= { 0.6f, 0.3f, 0.9f, 0.9f, 0.9f, 0.6f, 0.6f, 0.6f };
		public static bool[]	SKL_M3_FireWall			= { false, false, true, true, true, true, true, true };
		public static int[]		SKL_M3_FireWallExtraWall	= { 0, 0, 0, 1, 2, 3, 4, 5 };
		public static int[]		SKL_M3_FireWallTime		= { 6, 6, 6, 8, 8, 8, 11, 11 };

		//	スキル取得に必要なラブポイント / 説明文 / スキル名
		public static int[,,]		SKL_SkillReqLovePoint	= new int[ 4, 4, 8 ];
		public static string[,,,]	SKL_ExplainSkill_JP		= new string[ 4, 4, 8, 2 ];
		public static string[,,,]	SKL_ExplainSkill_EN		= new string[ 4, 4, 8, 2 ];
		/// <summary>
		/// One English name per class and skill; only these English names are stored.
		/// </summary>
		public static string[,]		SKL_SkillName			= new string[ 4, 4 ];

		/// <summary>
		/// Copies the love-point requirements into SKL_SkillReqLovePoint, loads the explanation
		/// texts, and in trial mode scales the requirements to 40 percent with truncation. Every
		/// call first rewrites all 4×4×8 entries from the literal table, so calling it again never
		/// compounds the reduction.
		/// </summary>
		public static void InitSkillParm()
		{
			// Layout [class, skill, level]; level 0 is 0 in every row, so the starting level costs
			// nothing.
			int[,,] reqLovePoint = new int[ 4, 4, 8 ]
			{
				{
					{ 0, 20, 30, 40, 50, 60, 70, 80 },
					{ 0, 20, 40, 60, 80, 80, 100, 100 },
					{ 0, 20, 30, 40, 50, 60, 70, 80 },
					{ 0, 20, 30, 40, 50, 60, 70, 100 },
				},
				{
					{ 0, 20, 30, 40, 50, 60, 70, 80 },
					{ 0, 20, 30, 30, 50, 60, 80, 100 },
					{ 0, 20, 30, 40, 50, 60, 70, 80 },
					{ 0, 20, 30, 40, 50, 70, 80, 100 },
				},
				{
					{ 0, 20, 20, 40, 60, 80, 100, 120 },
					{ 0, 20, 20, 40, 40, 60, 70, 80 },
					{ 0, 20, 20, 40, 40, 60, 60, 80 },
					{ 0, 20, 20, 40, 40, 60, 60, 80 },
				},
				{
					{ 0, 20, 30, 40, 40, 50, 50, 60 },
					{ 0, 20, 20, 30, 40, 50, 60, 70 },
					{ 0, 20, 30, 40, 50, 60, 80, 80 },
					{ 0, 20, 30, 40, 60, 80, 100, 150 },
				},
			};

			for( int cls = 0; cls < 4; cls++ ){
				for( int skill = 0; skill < 4; skill++ ){
					for( int level = 0; level < 8; level++ ){
						SKL_SkillReqLovePoint[ cls, skill, level ] = reqLovePoint[ cls, skill, level ];
					}
				}
			}

			// Touches only the text arrays, so its place before the trial reduction doesn't change
			// the numbers.
			InitSkillExplain();

			//	体験版では必要なラブポイントを減らす
			if( isTRIAL_MODE ){
				for( int cls = 0; cls < (int)CLASS_KIND.MAX; cls++ ){
					for( int skill = 0; skill < GAME_MAX_SKILL_COUNT; skill++ ){
						for( int level = 0; level < GAME_MAX_SKILL_LEVEL; level++ ){
							// The int cast drops the fraction: 50 becomes 20 and 30 becomes 12,
							// while 0 stays 0.
							SKL_SkillReqLovePoint[ cls, skill, level ] = (int)( SKL_SkillReqLovePoint[ cls, skill, level ] * 0.4f );
						}
					}
				}
			}
		}

		/// <summary>
		/// Copies three literal tables into the public statics: Japanese explanations with one line
		/// per level, English explanations with two lines per level, and English skill names.
		/// </summary>
		private static void InitSkillExplain()
		{
			// Indexed [class, skill, level] like the requirement table; "----" is the level 0
			// placeholder.
			string[,,] explainJP = new string[ 4, 4, 8 ]
			{
				{
					{ "----", "HP 20% アップ", "HP 40% アップ", "HP 60% アップ", "HP 80% アップ", "HP 100% アップ、ふきとび\u3000けいげん", "HP 125% アップ", "HP 150% アップ、ふきとび もっと けいげん" },
					{ "----", "こうげき 35% アップ", "しんわざ! ㄅれんだで かいてん", "こうげき 50% アップ", "ㄅボタン れんだで、もっと かいてん", "ㄅボタン れんだで、もっと もっと かいてん", "こうげき 70% アップ", "ㄅボタン れんだで、もっと もっと もっと かいてん" },
					{ "----", "HPじどう\u3000かいふく。2ポイント/びょう", "HPじどう\u3000かいふく。3ポイント/びょう", "HPじどう\u3000かいふく。5ポイント/びょう", "HPじどう\u3000かいふく。6ポイント/びょう", "HPじどう\u3000かいふく。8ポイント/びょう", "HPじどう\u3000かいふく。10ポイント/びょう", "HPじどう\u3000かいふく。12ポイント/びょう" },
					{ "----", "しょうひMP 10% へる", "こうげき 20% アップ", "しょうひMP 20% へる", "こうげき 50% アップ", "しょうひMP 40% へる", "こうげき 60% アップ", "ダブル トマホーク" },
				},
				{
					{ "----", "いどう そくど 10% アップ", "いどう そくど 20% アップ", "いどう そくど 30% アップ", "いどう そくど 40% アップ", "いどう そくど 50% アップ", "いどう そくど 60% アップ", "いどう そくど 70% アップ" },
					{ "----", "こうげき 20% アップ", "こうげき 30% アップ", "しんわざ! ぶんしんこうげき", "こうげき 40% アップ", "しんわざ! ツバメがえし。ガードちゅうにㄅボタン", "こうげき 60% アップ", "おうぎ! ちょうデコイ" },
					{ "----", "ぼうぎょ 10% アップ", "こうげき すると HPかいふく。2ポイント/1ふり", "ぼうぎょ 20% アップ", "こうげき すると HPかいふく。5ポイント/1ふり", "ぼうぎょ 30% アップ", "こうげき すると HPかいふく。7ポイント/1ふり", "ぼうぎょ 50% アップ" },
					{ "----", "せいこうりつ 40%", "せいこうりつ 50%", "せいこうりつ 60%", "せいこうりつ 70%", "ばくはつすると ひのうみ", "ばくはつすると もっと ひのうみ", "せいこうりつ80% ばくはつすると すごい ひのうみ" },
				},
				{
					{ "----", "いどう そくど 5% アップ。まだポッチャリ", "いどう そくど 10% アップ。すこし やせた", "いどう そくど 15% アップ。さきは ながい", "いどう そくど 20% アップ。やせたかな?", "いどう そくど 30% アップ。もういいかな?", "ぼうぎょ 25% アップ。スタイル ばつぐん", "ぼうぎょ 60% アップ。おめでとう" },
					{ "----", "こうげき 10% アップ", "しんわざ! ラピッドファイア", "もっとラピッドファイア", "こうげき 40% アップ", "はげしくラピッドファイア", "こうげき 60% アップ", "ガードが せいこう すると カウンターアタック!" },
					{ "----", "HP 1ポイントかいふく/こうげきヒット(20%)", "HP 2ポイントかいふく/こうげきヒット(20%)", "HP 2ポイントかいふく/こうげきヒット(50%)", "HP 3ポイントかいふく/こうげきヒット(50%)", "HP 4ポイントかいふく/こうげきヒット(50%)", "HP 4ポイントかいふく/こうげきヒット(70%)", "HP 5ポイントかいふく/こうげきヒット(70%)" },
					{ "----", "たいくう じかん アップ", "しょうひMP 25% へる", "2まいまで なげられる", "たいくう じかん アップ", "しょうひMP 50% へる", "3まいまで なげられる", "たいくう じかん アップ" },
				},
				{
					{ "----", "ぼうぎょ 10% アップ", "ぼうぎょ 15% アップ", "ぼうぎょ 20% アップ", "ぼうぎょ 25% アップ", "ほのお ダメージ 20% けいげん", "ほのお ダメージ 40% けいげん", "ほのお ダメージ 80% けいげん" },
					{ "----", "こうげき 10% アップ", "しんわざ!かえんほうしゃ", "こうげき 20% アップ", "のびろ!かえんほうしゃ", "こうげき 40% アップ", "やきつくせ!かえんほうしゃ", "こうげき 60% アップ" },
					{ "----", "MPかいふく そくど 10% アップ", "MPかいふく そくど 30% アップ", "MPさいだいじ HPじどう かいふく(3pt/びょう)", "MPかいふく そくど 40% アップ", "MPかいふく そくど 50% アップ", "MPかいふく そくど 60% アップ", "MPさいだいじ HPじどう かいふく(5pt/びょう)" },
					{ "----", "しょうひMP 50% ダウン", "ひのうみx1 しょうひMP 200% アップ", "ひのうみx2 じぞくじかん アップ", "ひのうみx3 アツっ!", "ひのうみx4 ひまみれ! MPコスト 30% ダウン", "ひのうみx5 じぞくじかん アップ", "ひのうみx6 かえん じごく!" },
				},
			};

			// Each level has two lines: the first is often blank (" " or "") with the effect in
			// the second, and longer texts are split across both.
			string[,,,] explainEN = new string[ 4, 4, 8, 2 ]
			{
				{
					{
						{ "----", "----" }, { " ", "HP 20% UP" }, { " ", "HP 40% UP" }, { " ", "HP 60% UP" },
						{ " ", "HP 80% UP" }, { "HP 100% UP", "REDUCE KNOCKBACK 40%" }, { " ", "HP 125% UP" }, { "HP 150% UP", "REDUCE KNOCKBACK 80%" },
					},
					{
						{ "----", "----" }, { "", "ATTACK 35% UP" }, { "", "YEAH! TORNADO ATTACK" }, { "", "ATTACK 50% UP" },
						{ "", "MORE TORNADE!" }, { "", "MORE MORE TORNADE!" }, { "", "ATTACK 60%UP" }, { "MORE MORE MORE MORE", "MORE MORE MORE TORNADE!" },
					},
					{
						{ "----", "----" }, { "", "REGENERATE 2HP/SEC" }, { "", "REGENERATE 3HP/SEC" }, { "", "REGENERATE 5HP/SEC" },
						{ "", "REGENERATE 6HP/SEC" }, { "", "REGENERATE 8HP/SEC" }, { "", "REGENERATE 10HP/SEC" }, { "", "REGENERATE 12HP/SEC" },
					},
					{
						{ "----", "----" }, { "", "MP COST 10% DOWN" }, { "", "ATTACK 20% UP" }, { "", "MP COST 20% DOWN" },
						{ "", "ATTACK 50% UP" }, { "", "MP COST 40% DOWN" }, { "", "ATTACK 60% UP" }, { "", "DOUBLE TOMAHAWK" },
					},
				},
				{
					{
						{ "----", "----" }, { "SHINOBI NO GOTOKU...", "10% SPEED UP!" }, { "YASEI NO GOTOKU...", "20% SPEED UP!" }, { "HAYATE NO GOTOKU...", "30% SPEED UP!" },
						{ "TORA NO GOTOKU...", "40% SPEED UP!" }, { "RYU NO GOTOKU...", "50% SPEED UP!" }, { "KAZE NO GOTOKU...", "60% SPEED UP!" }, { "HIKARI NO GOTOKU...", "70% SPEED UP!" },
					},
					{
						{ "----", "----" }, { "", "ATTACK 20% UP" }, { "", "ATTACK 30% UP" }, { "", "BUNSHIN NO JUTSU!" },
						{ "", "ATTACK 40% UP" }, { "PUSH ㄅBUTTON IN GUARD", "SWALLOW FLIP!" }, { "", "ATTACK 60% UP" }, { "CHO- HISSATSU OUGI!", "DECOY MAX!!" },
					},
					{
						{ "----", "----" }, { "", "DEFENSE 10% UP" }, { "", "REGENERATE 2HP/SWING WEAPON" }, { "", "DEFENSE 20% UP" },
						{ "", "REGENERATE 5HP/SWING WEAPON" }, { "", "DEFENSE 30% UP" }, { "", "REGENERATE 7HP/SWING WEAPON" }, { "", "DEFENSE 50% UP" },
					},
					{
						{ "----", "----" }, { "", "SUCCESS RATE 40%" }, { "", "SUCCESS RATE 50%" }, { "", "SUCCESS RATE 60%" },
						{ "", "SUCCESS RATE 70%" }, { "", "NAPALM DECOY" }, { "", "KING'S NAPALM DECOY" }, { "KING'S NAPALM DECOY OF", "THE ZODIAC.SUCCESS RATE 80%" },
					},
				},
				{
					{
						{ "----", "----" }, { "STILL VOLUPTUOUS?", "SPEED 5% UP" }, { "ROME WASN'T BUILT IN A DAY", "SPEED 10% UP" }, { "THIN A LITTLE...", "SPEED 15% UP" },
						{ "I WANNA EAT SOMETHING...", "SPEED 20% UP" }, { "I'M SLENDER...MAYBE...", "SPEED 30% UP" }, { "AM I SLENDER?? PLZ SAY YES!!", "DEFENSE 25% UP" }, { "CONGRATULATIONS!", "DEFENSE 60% UP" },
					},
					{
						{ "----", "----" }, { "", "ATTACK 20% UP" }, { "", "RAPID FIRE!!" }, { "", "RAPID FIRE LIKES A CAT" },
						{ "", "ATTACK 40% UP" }, { "", "RAPID FIRE LIKES A TIGER" }, { "", "ATTACK 60% UP" }, { "AUTO COUNTER ATTACK!", "THEN GUARD" },
					},
					{
						{ "----", "----" }, { "", "LEACH 1HP/HIT(20%)" }, { "", "LEACH 2HP/HIT(20%)" }, { "", "LEACH 2HP/HIT(50%)" },
						{ "", "LEACH 3HP/HIT(50%)" }, { "", "LEACH 4HP/HIT(50%)" }, { "", "LEACH 4HP/HIT(70%)" }, { "", "LEACH 5HP/HIT(70%)" },
					},
					{
						{ "----", "----" }, { "", "FLIGHT DURATION UP" }, { "", "MP COST 25% DOWN" }, { "", "THROW 2 BOOMERANGS" },
						{ "", "FLIGHT DURATION UP" }, { "", "MP COST 50% DOWN" }, { "", "THROW 3 BOOMERANGS" }, { "", "FLIGHT DURATION UP" },
					},
				},
				{
					{
						{ "----", "----" }, { "", "DEFENSE 10% UP" }, { "", "DEFENSE 15% UP" }, { "", "DEFENSE 20% UP" },
						{ "", "DEFENSE 25% UP" }, { "", "REDUSE FIRE DAMAGE 20%" }, { "", "REDUSE FIRE DAMAGE 40%" }, { "", "REDUSE FIRE DAMAGE 80%" },
					},
					{
						{ "----", "----" }, { "", "ATTACK 10% UP" }, { "", "FLAME THROWER" }, { "", "ATTACK 20% UP" },
						{ "", "INFERNO THROWER" }, { "", "ATTACK 40% UP" }, { "", "HELL THROWER" }, { "", "ATTACK 60% UP" },
					},
					{
						{ "----", "----" }, { "", "MP RECHARGE SPEED 10% UP" }, { "", "MP RECHARGE SPEED 30% UP" }, { "REGENERATE HP3/SEC,", "WHEN MP MAX" },
						{ "", "MP RECHARGE SPEED 40% UP" }, { "", "MP RECHARGE SPEED 50% UP" }, { "", "MP RECHARGE SPEED 60% UP" }, { "REGENERATE HP5/SEC,", "WHEN MP MAX" },
					},
					{
						{ "----", "----" }, { "", "MP COST 40% DOWN" }, { "", "FIRE WALLx1 MP COST 200% UP" }, { "", "FIRE WALLx2" },
						{ "", "FIRE WALLx3" }, { "", "FIRE WALLx4 MP COST 30%DOWN" }, { "", "FIRE WALLx5" }, { "", "FIRE WALLx6" },
					},
				},
			};

			// Rows in CLASS_KIND order; columns in the same order as the numbered skill tables, so
			// the fighter row lines up with SKL_F0 to SKL_F3.
			string[,] skillName = new string[ 4, 4 ]
			{
				{ "VITALITY",		"ATTACK",	"HP REGENERATE",	"TOMAHAWK"	},
				{ "SPEED UP",		"ATTACK",	"PUMP UP",			"DECOY"		},
				{ "DIET",			"ATTACK",	"LEACH SPEAR",		"BOOMERANG"	},
				{ "MAGIC SHIELD",	"ATTACK",	"MP REGENERATE",	"FIRE BALL"	},
			};

			for( int cls = 0; cls < 4; cls++ ){
				for( int skill = 0; skill < 4; skill++ ){
					for( int level = 0; level < 8; level++ ){
						//	日本語は２行目のみ
						SKL_ExplainSkill_JP[ cls, skill, level, 1 ] = explainJP[ cls, skill, level ];
						SKL_ExplainSkill_EN[ cls, skill, level, 0 ] = explainEN[ cls, skill, level, 0 ];
						SKL_ExplainSkill_EN[ cls, skill, level, 1 ] = explainEN[ cls, skill, level, 1 ];
					}
					// Written once per class and skill, outside the level loop.
					SKL_SkillName[ cls, skill ] = skillName[ cls, skill ];
				}
			}
		}

		#region フィールドパラメータ

		/// <summary>
		/// Sprite definition asset names indexed by CHAR_KIND value, 83 entries from PL_BASE (0) to
		/// SYS_GAMEMODE (82); the order must follow the enum exactly or every later kind loads a
		/// different asset. Several kinds share one file, such as the four colours of each player
		/// class, and the SYS_DBG_POINT slot is null.
		/// </summary>
		private static string[]	CHAR_SPX	= {
				"Player/Base/Base",

				//	プレイヤ実機
				"Player/Fighter/FIG",
				"Player/Fighter/FIG",
				"Player/Fighter/FIG",
				"Player/Fighter/FIG",
				"Player/Ninja/NIN",
				"Player/Ninja/NIN",
				"Player/Ninja/NIN",
				"Player/Ninja/NIN",
				"Player/Amazon/AMZ",
				"Player/Amazon/AMZ",
				"Player/Amazon/AMZ",
				"Player/Amazon/AMZ",
				"Player/Mage/MAG",
				"Player/Mage/MAG",
				"Player/Mage/MAG",
				"Player/Mage/MAG",

				//	雑魚キャラ
				"Monster/Goblin/Goblin",
				"Monster/Goblin_Guard/Goblin",
				"Monster/Goblin_Cheaf/Goblin",
				"Monster/Goblin/Goblin",
				"Monster/Goblin_Guard/Goblin",
				"Monster/Goblin_Cheaf/Goblin",
				"Monster/Goblin_Balloon/GobBalloon",
				"Monster/Zombie/Zombie",
				"Monster/Zombie/Zombie",
				"Monster/Ghost/Ghost",
				"Monster/Specter/Specter",
				"Monster/Lych/Lych",
				"Monster/Daemon/Daemon",
				"Monster/Daemon/Daemon",
				"Monster/Daemon/Daemon",
				"Monster/Succubus/Succubus",
				"Monster/Succubus/Succubus",
				"Monster/Succubus/Succubus",
				"Monster/Succubus/Succubus",
				"Monster/DarkKnight/DarkKnight",
				"Monster/DarkKnight/DarkKnight",
				"Monster/DarkKnight/DarkKnight",
				"Monster/DarkKnight/DarkKnight",
				"Monster/DarkKnight/DarkKnight",
				"Monster/DarkKnight/DarkKnight",
			    "Monster/Minotaur/Minotaur",
			    "Monster/Minotaur/Minotaur",
			    "Monster/Centipede/Centipede",
			    "Monster/Centipede/Centipede",
			    "Monster/Dragonoid/Dragonoid",
			    "Monster/Dragonoid/Dragonoid",
			    "Monster/Dragonoid/Dragonoid",
			    "Monster/Dragon/Dragon",
			    "Monster/Dragon/Dragon",
			    "Monster/Dragon/Dragon",
			    "Monster/MasterGoblin/MasterGoblin",
				"GBKing",

				"Effect/Common/Barricade",				//	エフェクトスプライト
				"Effect/Common/Barricade",
				"Effect/Common/Hit",
				"Effect/Common/Princess",
				"Effect/Common/Catapult",			
				"Effect/Common/Fire",
				"Effect/Common/Love",
				"Effect/Common/Combo",
				"Effect/Common/GameInfo",
				"Effect/Common/SpAtk",
				"Effect/Common/Secret",
				"Effect/Common/BlackMask",
				"Effect/Common/yk2",

				null,
				"2D/Interface",
				"Title/Title_SaveMe",
				"2D/GameOver",
				"Stage/Wall/Wall",
				"2D/PlayerInfo",
				"Title/Title_Menu",
				"Title/Title_Logo",
				"Title/Title_Logo",
				"SkillSetup/SKL_MainParts",
				"2D/ClearBonus",
				"Ending/End_Chara",
				"Ending/Credit",
				"Ending/Credit_EN",
				"Title/Difficulty",
				"Title/GameMode",
		};
		/// <summary>
		/// Casts the kind to its index and returns null instead of throwing when the index is at or
		/// past the end, for example CHAR_KIND.MAX (83).
		/// </summary>
		public static string GetSpxAssetName( CHAR_KIND AssetName){
			if( CHAR_SPX.Length <= (int)AssetName )return null;
			return CHAR_SPX[(int)AssetName];
							   }

		/// <summary>
		/// First texture per kind, in the same CHAR_KIND order; unlike CHAR_SPX, colour variants
		/// get separate textures here, COL0 to COL3 following COLOR_KIND RED, BLUE, PINK, GREEN,
		/// and SYS_TITLE_LOGO_EN has its own texture.
		/// </summary>
		private static string[]	CHAR_PIC0	= {
				"Player/Base/Base_TEX0",						//		ベーステクスチャ

				//	プレイヤ実機
				"Player/Fighter/FIG_COL0_TEX0",	//		ファイター赤テクスチャ
				"Player/Fighter/FIG_COL1_TEX0",	//		ファイター青テクスチャ
				"Player/Fighter/FIG_COL2_TEX0",	//		ファイターピンクテクスチャ
				"Player/Fighter/FIG_COL3_TEX0",	//		ファイター緑テクスチャ
				"Player/Ninja/NIN_COL0_TEX0",		//		ニンジャ赤テクスチャ
				"Player/Ninja/NIN_COL1_TEX0",		//		ニンジャ青テクスチャ
				"Player/Ninja/NIN_COL2_TEX0",		//		ニンジャピンクテクスチャ
				"Player/Ninja/NIN_COL3_TEX0",		//		ニンジャ緑テクスチャ
				"Player/Amazon/AMZ_COL0_TEX0",	//		アマゾン赤テクスチャ
				"Player/Amazon/AMZ_COL1_TEX0",	//		アマゾン青テクスチャ
				"Player/Amazon/AMZ_COL2_TEX0",	//		アマゾンピンクテクスチャ
				"Player/Amazon/AMZ_COL3_TEX0",	//		アマゾン緑テクスチャ
				"Player/Mage/MAG_COL0_TEX0",		//		メイジ赤テクスチャ
				"Player/Mage/MAG_COL1_TEX0",		//		メイジ青テクスチャ
				"Player/Mage/MAG_COL2_TEX0",		//		メイジピンクテクスチャ
				"Player/Mage/MAG_COL3_TEX0",		//		メイジ緑テクスチャ

				//	雑魚キャラ
				"Monster/Goblin/Goblin_TEX0",					//		ゴブリンテクスチャ
				"Monster/Goblin_Guard/Goblin_Guard_TEX0",		//		ゴブリン将軍テクスチャ
				"Monster/Goblin_Cheaf/Goblin_Cheaf_TEX0",		//		ゴブリン「チーフ」テクスチャ
				"Monster/Goblin/Goblin_TEX0",					//		ゴブリンテクスチャ
				"Monster/Goblin_Guard/Goblin_Guard_TEX0",		//		ゴブリン将軍テクスチャ
				"Monster/Goblin_Cheaf/Goblin_Cheaf_TEX0",		//		ゴブリン「チーフ」テクスチャ
				"Monster/Goblin_Balloon/GobBalloon_TEX0",		//		ゴブリン風船
				"Monster/Zombie/Zombie_TEX0",					//		ゾンビテクスチャ
				"Monster/Zombie/Zombie_Goul_TEX0",				//		ゾンビくえぃとテクスチャ
				"Monster/Ghost/Ghost_TEX0",						//		ゴーストテクスチャ
				"Monster/Specter/Specter_TEX0",					//		スペクターテクスチャ
				"Monster/Lych/Lych_TEX0",						//		リッチテクスチャ
				"Monster/Daemon/Daemon_TEX0",					//		デーモンテクスチャ
				"Monster/Daemon/Daemon_Hell_TEX0",				//		ヘルデーモンテクスチャ
				"Monster/Daemon/Daemon_Lord_TEX0",				//		デーモンロードテクスチャ
				"Monster/Succubus/Succubus_TEX0",				//		サキュバステクスチャ
				"Monster/Succubus/Succubus_Lilith_TEX0",		        //		リリステクスチャ
				"Monster/Succubus/Succubus_Blood_TEX0",		        //		サキュバスブラッドテクスチャ
				"Monster/Succubus/Succubus_Queen_TEX0",			//		サキュバスクイーンテクスチャ
				"Monster/DarkKnight/DarkKnight_TEX0",			//		ダークナイトテクスチャ
				"Monster/DarkKnight/DarkKnight_NoShield_TEX0",	//		ダークナイト「盾なし」テクスチャ
				"Monster/DarkKnight/DarkKnight_Blood_TEX0",		//		ダークナイト「ブラッド」テクスチャ
				"Monster/DarkKnight/DarkKnight_Blood_NoShield_TEX0",
				"Monster/DarkKnight/DarkKnight_Gold_TEX0",		//		ダークナイト「ゴールド」テクスチャ
				"Monster/DarkKnight/DarkKnight_Gold_NoShield_TEX0",
			    "Monster/Minotaur/Minotaur_TEX0",				//		ミノタウロス
			    "Monster/Minotaur/Minotaur_Dark_TEX0",			//		ダーク・ミノタウロス
			    "Monster/Centipede/Centipede_TEX0",				//		ムカデ
			    "Monster/Centipede/Centipede_Dark_TEX0",		//		ダーク・ムカデ
			    "Monster/Dragonoid/Dragonoid_TEX0",				//		ドラゴノイド
			    "Monster/Dragonoid/Dragonoid_Dark_TEX0",		//		ダーク・ドラゴノイド
			    "Monster/Dragonoid/Dragonoid_King_TEX0",		//		ドラゴノイド・キング
			    "Monster/Dragon/Dragon_TEX0",					//		ブラック・ドラゴン
			    "Monster/Dragon/GreenDragon_TEX0",			//		グリーン・ドラゴン
			    "Monster/Dragon/RedDragon_TEX0",				//		レッド・ドラゴン
			    "Monster/MasterGoblin/MasterGoblin_TEX0",		//		マスターゴブリン
				"GoblinKing",
				"Effect/Common/Barricade_TEX0",				//	エフェクトスプライト
				"Effect/Common/Barricade_TEX0",
				"Effect/Common/Hit_TEX0",
				"Effect/Common/Princess_TEX0",
				"Effect/Common/Catapult_TEX0",			
				"Effect/Common/Fire_TEX0",
				"Effect/Common/Love_TEX0",
				"Effect/Common/Combo_TEX0",
				"Effect/Common/GameInfo_TEX0",
				"Effect/Common/SpAtk_TEX0",
				"Effect/Common/Secret_TEX0",
				"Effect/Common/BlackMask_TEX0",
				"Effect/Common/yk2_TEX0",
				"DebugPoint",
				"2D/Interface_TEX0",
				"Title/Title_SaveMe_TEX0",
				"2D/GameOver_TEX0",
				"Stage/Wall/Wall_TEX0",
				"2D/PlayerInfo_TEX0",
				"Title/TitleMenu_TEX0",
				"Title/TitleLogo_TEX0",
				"Title/TitleLogo_EN_TEX0",
				"SkillSetup/SKL_MainParts_TEX",
				"2D/ClearBonus_TEX",
				"Ending/End_Chara_TEX0",
				"Ending/Credit_TEX0",
				"Ending/Credit_TEX0",
				"Title/Difficulty_TEX0",
				"Title/GameMode_TEX0",
		};
		/// <summary>
		/// Same bound check as GetSpxAssetName: an index at or past the end gives null.
		/// </summary>
		public static string GetTex0AssetName( CHAR_KIND AssetName){
			if( CHAR_PIC0.Length <= (int)AssetName )return null;
			return CHAR_PIC0[(int)AssetName];
							   }
		/// <summary>
		/// Second texture per kind; every entry is null except the single "GoblinKing" name, and
		/// the getter below returns those nulls as they are.
		/// </summary>
		private static string[]	CHAR_PIC1	= {
				null,	//		ベーステクスチャ

				//	プレイヤ実機
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,

				//	雑魚キャラ
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				"GoblinKing",

				//	エフェクトスプライト
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,

				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
		};
		/// <summary>
		/// Returns null both for out-of-range kinds and for the null entries.
		/// </summary>
		public static string GetTex1AssetName( CHAR_KIND AssetName){
			if( CHAR_PIC1.Length <= (int)AssetName )return null;
			return CHAR_PIC1[(int)AssetName];
							   }
		/// <summary>
		/// Every entry is null, so GetTex2AssetName returns null for all kinds.
		/// </summary>
		private static string[]	CHAR_PIC2	= {
				null,	//		ベーステクスチャ

				//	プレイヤ実機
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,

				//	雑魚キャラ
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,

				//	エフェクトスプライト
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,

				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
		};
		/// <summary>
		/// Same bound check as the other getters.
		/// </summary>
		public static string GetTex2AssetName( CHAR_KIND AssetName){
				if( CHAR_PIC2.Length <= (int)AssetName )return null;
			return CHAR_PIC2[(int)AssetName];
							   }
		/// <summary>
		/// Every entry is null, so GetTex3AssetName returns null for all kinds.
		/// </summary>
		private static string[]	CHAR_PIC3	= {
				null,	//		ベーステクスチャ

				//	プレイヤ実機
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,

				//	雑魚キャラ
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,

				//	エフェクトスプライト
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,

				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
				null,
		};
		public static string GetTex3AssetName(CHAR_KIND AssetName){
			if(CHAR_PIC3.Length <= (int)AssetName )return null;
			return CHAR_PIC3[(int)AssetName];
							   }

		#endregion
		#region ゲームの定数

		/// <summary>
		/// Index space for the asset tables and for arrayCharPicture: values run 0 to 82 and MAX
		/// (83) is the array size. CK_NOP is -1 and lies outside every table; the getters only
		/// check the upper bound, so it must not be passed to them.
		/// </summary>
		public enum CHAR_KIND
		{
			CK_NOP = -1,
			PL_BASE = 0,
			PL_FIG_RED,
			PL_FIG_BLU,
			PL_FIG_PNK,
			PL_FIG_GRN,
			PL_NIN_RED,
			PL_NIN_BLU,
			PL_NIN_PNK,
			PL_NIN_GRN,
			PL_AMZ_RED,
			PL_AMZ_BLU,
			PL_AMZ_PNK,
			PL_AMZ_GRN,
			PL_MAG_RED,
			PL_MAG_BLU,
			PL_MAG_PNK,
			PL_MAG_GRN,
			ENE_GOBLIN,
			ENE_GOBLIN_GD,
			ENE_GOBLIN_CF,
			ENE_GOBLIN2,
			ENE_GOBLIN2_GD,
			ENE_GOBLIN2_CF,
			ENE_GOBLIN_BALLOON,
			ENE_ZOMBIE,
			ENE_ZOMBIE_GOUL,			//	ゾンビ↑のパンチキャラ
			ENE_GHOST,
			ENE_GHOST_SPECTER,
			ENE_GHOST_LYCH,
			ENE_DAEMON,
			ENE_DAEMON_HELL,
			ENE_DAEMON_LORD,
			ENE_SUCCUBUS,
			ENE_SUCCUBUS_LILITH,
			ENE_SUCCUBUS_BLOOD,
			ENE_SUCCUBUS_QUEEN,
			ENE_DARK_KNIGHT,
			ENE_DARK_KNIGHT_NOS,
			ENE_DARK_KNIGHT_BLOOD,
			ENE_DARK_KNIGHT_BLOOD_NOS,
			ENE_DARK_KNIGHT_GOLD,
			ENE_DARK_KNIGHT_GOLD_NOS,
			ENE_MINOTAUR,
			ENE_MINOTAUR_DARK,
			ENE_CENTIPEDE,
			ENE_CENTIPEDE_DARK,
			ENE_DRAGONOID,
			ENE_DRAGONOID_DARK,
			ENE_DRAGONOID_KING,
			ENE_DRAGON_BLK,
			ENE_DRAGON_GRN,
			ENE_DRAGON_RED,
			ENE_MASTER_GOBLIN,
			ENE_GBKING,

			/// <summary>
			/// Effect kinds start at index 54; EF_BARRICADE and EF_ROCK point at the same Barricade
			/// assets in every table.
			/// </summary>
			EF_BARRICADE,
			EF_ROCK,
			EF_HIT,
			EF_PRINCESS,
			EF_CATAPULT,
			EF_FIRE,
			EF_LOVE,
			EF_COMBO,
			EF_GAMEINFO,
			EF_SP_ATK,
			EF_SECRET,
			EF_BLACK_MASK,
			EF_YK2MAN,
			/// <summary>
			/// Index 67; null in CHAR_SPX but "DebugPoint" in CHAR_PIC0.
			/// </summary>
			SYS_DBG_POINT,
			SYS_INTERFACE,
			SYS_TITLE_SAVEME,
			SYS_GAMEOVER,
			SYS_WALL,
			SYS_PLINFO,
			SYS_TITLE_MENU,
			SYS_TITLE_LOGO,
			SYS_TITLE_LOGO_EN,
			SYS_SKILLSETUP,
			SYS_CLEAR_BONUS,
			SYS_END_CHARA,
			SYS_END_CREDIT,
			SYS_END_CREDIT_EN,
			SYS_DIFFICULTY,
			SYS_GAMEMODE,
			MAX
		}

		public enum DrawLayer { Effect = 6 }						//	エフェクトの描画レイヤー
		public enum CHAR_DRAWORDER { ENEMY = 5, HIGHER_OVER = 7 }	//	敵の描画レイヤー（ジャンプ中は上）

		/// <summary>
		/// Its order fixes the first index of SKL_SkillReqLovePoint, the explanation tables and
		/// SKL_SkillName; MAX (4) bounds the trial-mode loop in InitSkillParm.
		/// </summary>
		public enum CLASS_KIND
		{
			FIGHTER = 0,
			NINJA,
			AMAZON,
			MAGE,
			MAX
		}

		/////////////////////////////////////////////////////
		//	使用可能なエネミーのアルゴリズムリスト
		/////////////////////////////////////////////////////
		public enum EnemyAlgoKind
		{
			/// <summary>
			/// Values index Main.EnemyParms and MAX (32) is its length. The order differs from the
			/// enemy section of CHAR_KIND (CHIEF comes before GUARD here, after it there), so one
			/// can't be turned into the other by adding an offset.
			/// </summary>
			GOBLIN = 0,
			GOBLIN_CHIEF,
			GOBLIN_GUARD,
			GOBLIN2,
			GOBLIN2_CHIEF,
			GOBLIN2_GUARD,
			ZOMBIE,
			ZOMBIE_GOUL,
			SPECTER,
			GHOST,
			LYCH,
			DAEMON,
			DAEMON_HELL,
			DAEMON_LORD,
			SUCCUBUS,
			SUCCUBUS_LILITH,
			SUCCUBUS_BLOOD,
			SUCCUBUS_QUEEN,
			DARK_KNIGHT,
			DARK_KNIGHT_BLOOD,
			DARK_KNIGHT_GOLD,
			MINOTAUR,
			MINOTAUR_DARK,
			CENTIPEDE,
			CENTIPEDE_DARK,
			DRAGONOID,
			DRAGONOID_DARK,
			DRAGONOID_KING,
			BLACK_DRAGON,
			GREEN_DRAGON,
			RED_DRAGON,
			MASTER_GOBLIN,
			MAX
		}

		/////////////////////////////////////////////////////
		//CAPTION	ゲームモード/////////////////////////////
		/////////////////////////////////////////////////////
		public enum GAMEMODE
		{
			/// <summary>
			/// Each value from Title upward is a row of funcGameMode and End is the row count;
			/// WaitScreen (-1) has no row and can't be given to ChangeGameMode.
			/// </summary>
			WaitScreen	= -1,	//	待機モード
			Title		= 0,	//	タイトル
			Title_BugScreen,	//  タイトルバグ回避画面
			Title_Intro,		//  タイトルイントロ
			Title_HowToPlay,	//	あそびかた
			BeforePlaying,		//  ゲームスタート前だよ
			DebugMenu,				//  デバック用メニュー
			Dungeon,				//	ダンジョンに潜る
			SkillSetup,				//	スキルの強化
			Result,					//	査定結果ムービー
			Ending,					//	ゲームのエンディング
			DemoOver_1stDemo,		//	試遊台用モード
			DemoOver_InGame,		//	ゲーム中にタイムオーバーしたので終了
			DifficultSelect,		//  難易度設定
			GameModeSelect,
			End,

		};

		public enum GAME_Difficult
		{
			/// <summary>
			/// Values 0 to 3 are the slot indexes of EnemyParm's per-difficulty arrays; MAX (4)
			/// equals their length.
			/// </summary>
			EASY = 0,
			NORMAL,
			HARD,
			HELL,
			MAX,
		}

		/////////////////////////////////////////////////////
		//CAPTION	唯一の色指定/////////////////////////////
		/////////////////////////////////////////////////////
		public enum COLOR_KIND
		{
			/// <summary>
			/// Same order as the COL0 to COL3 textures in CHAR_PIC0 and as the four colour kinds of
			/// each player class in CHAR_KIND.
			/// </summary>
			RED = 0,
			BLUE,
			PINK,
			GREEN,
			MAX
		}

		/////////////////////////////////////////////////////
		//CAPTION	エネミーの難易度別パラメータ/////////////////
		/////////////////////////////////////////////////////
		public class EnemyParm
		{
			/// <summary>
			/// Every array has four slots: the first four are indexed by GAME_Difficult, the
			/// MultiPlay ones by player count minus one.
			/// </summary>
			public int[]	MaxHP				= new int[ 4 ];
			public float[]	BaseAtk				= new float[ 4 ];
			public float[]	BaseDef				= new float[ 4 ];
			public float[]	WalkSpeed			= new float[ 4 ];
			public float[]	MultiPlay_HP_Value	= new float[ 4 ];
			public float[]	MultiPlay_Atk_Value	= new float[ 4 ];

			/// <summary>
			/// Writes one difficulty column; there is no range check, so GAME_Difficult.MAX (4)
			/// would throw IndexOutOfRangeException.
			/// </summary>
			public void SetParm( int maxHP, float atk, float def, float walkSpeed, GAME_Difficult difficult )
			{
				MaxHP[ (int)difficult ]		= maxHP;
				BaseAtk[ (int)difficult ]	= atk;
				BaseDef[ (int)difficult ]	= def;
				WalkSpeed[ (int)difficult ]	= walkSpeed;
			}

			//	プレイ人数ごとの倍率
			public void SetParm_MP( float HP_Value, float ATK_Value, int PlayNum )
			{
				// PlayNum is 1-based: 1 writes index 0 and 4 writes index 3; 0 or 5 fall outside
				// the arrays and throw.
				MultiPlay_HP_Value[ PlayNum - 1 ]	= HP_Value;
				MultiPlay_Atk_Value[ PlayNum - 1 ]	= ATK_Value;
			}
		}

		#endregion

		//スプラッシュを表示する時間//
		public int	cModeChangeTimer;
		/// <summary>
		/// Splash length that ChangeGameMode gives cModeChangeTimer: 10 normally and 30 when
		/// switching to Ending; Draw shows only black while the timer is positive.
		/// </summary>
		private	int	MODE_CHANGE_TIMER	= 10;

		/// <summary>
		/// Starting mode; Initialize calls this row's Init, so the first screen is Title_BugScreen
		/// rather than Title.
		/// </summary>
		public GAMEMODE	gameMode = GAMEMODE.Title_BugScreen;
		
		#region	定数定義

		#region システムへのアクセサ定数

		private string		strWindowTitle;
		private int			intScreenMode;
	
		public		bool	DOUBLESIZE_SCREEN = true;

		/// <summary>
		/// Separate from the Game's built-in Content; its root directory stays at the default,
		/// which is why LoadContent passes paths that begin with "Content/".
		/// </summary>
		public ContentManager	objContent;	//	コンテントマネージャー：コンテンツ(.XNB)ファイルの読み込み管理に使われます。これで読んだイメージファイルをテクスチャに関連づけしたりします。
		#endregion

		#region XNAアクセサ定数

		//描画にはSpriteBatch必携
		public GraphicsDeviceManager	objGraphics;
		/// <summary>
		/// Created in Initialize and reused for both Draw passes and the font pass.
		/// </summary>
		public SpriteBatch				objSprite;
		public SpriteFont				objDebugFont;	//	デバッグフォントの宣言

		#endregion

		#endregion

		/*/////////////////////////////////////////
			通常の闘艦ヘル用プロパティ変数
		/*/////////////////////////////////////////
		public Texture2D[] arrayCharPicture = new Texture2D[ (int)CHAR_KIND.MAX ];

		public Texture2D	texFont;
		public GameFont		gameFont;
		/// <summary>
		/// Every frame's game image is drawn into this 1280×720 target before being stretched to
		/// the window; only its top-left 640×360 is shown.
		/// </summary>
		private RenderTarget2D	target;
		private Texture2D	Tex_SafeArea;
		private Texture2D	TestInterface;

		//定義変数
		Rectangle					rect;
		/// <summary>
		/// Shared by Update and Draw; each resets it after taking its reading, so the numbers shown
		/// are per pass, in whole milliseconds.
		/// </summary>
		global::System.Diagnostics.Stopwatch sw = new global::System.Diagnostics.Stopwatch();
		long UpdateTime = 0;
		long DrawTime = 0;
		/// <summary>
		/// Used only for the earthquake offsets in Draw.
		/// </summary>
		private global::System.Random	rnd = new global::System.Random();
		private Vector2		SpPos;
		
		/*==============================================================================*/
		/*		コンストラクタ															*/
		/*==============================================================================*/
		public Main( bool isDoubleSize )
		{
			// Sets the presentation size, fixed time step and field limits, then trial simulation
			// and UI language; graphics resources wait for Initialize.
			objGraphics = new GraphicsDeviceManager(this);
			objContent = new ContentManager( Services );

			Content.RootDirectory = "Content";

			// Gamer services must be registered for the Guide, presence and signed-in gamer calls
			// made later in Update.
			Components.Add( new Microsoft.Xna.Framework.GamerServices.GamerServicesComponent( this ) );

			objGraphics.PreferredBackBufferWidth = SCREEN_WIDTH;
			objGraphics.PreferredBackBufferHeight = SCREEN_HEIGHT;
			objGraphics.PreferredBackBufferFormat = SurfaceFormat.Color;

			intScreenMode=0;

			// With a fixed step XNA calls Update at its constant target rate rather than once per
			// rendered frame.
			IsFixedTimeStep = true;

			FIELD_LIMIT_LEFT	= -64;
			FIELD_LIMIT_TOP		= -64;
			// += on fresh fields: 0 + 576 and 0 + 416.
			FIELD_LIMIT_RIGHT	+= 576;
			FIELD_LIMIT_BOTTOM	+= 416;

			// Copies the static switch into the Guide before any trial check is made.
			if( isSIMULATE_TRIAL_MODE ){
				Microsoft.Xna.Framework.GamerServices.Guide.SimulateTrialMode = true;
			}
			else{
				Microsoft.Xna.Framework.GamerServices.Guide.SimulateTrialMode = false;
			}

			if( isAutoLanguageSetting )
			{
				// Only the exact culture name "ja-JP" selects Japanese; any other name selects
				// English.
				if( global::System.Globalization.CultureInfo.CurrentCulture.Name == "ja-JP" )
				{
					isJAPANESE = true;
				}
				else
				{
					isJAPANESE = false;
				}
			}
		}

		/*------------------------------------------------*/
		/*		初期化															*/
		/*------------------------------------------------*/
		protected override void Initialize()
		{
			// Creates the render target and source rectangle, then starts GameStick, SpxLoader,
			// SpriteDraw, the sprite collection, CWManager, SoundManager, the action tables,
			// FieldManager and StageManager in this order, fills the enemy and skill tables, and
			// calls the first mode's Init.
			target	= new RenderTarget2D(GraphicsDevice, SCREEN_WIDTH, SCREEN_HEIGHT, false, SurfaceFormat.Color, DepthFormat.None );
			// Source region for the final stretch in Draw: the top-left 640×360 of target.
			rect	= new Rectangle(0, 0, GAMESCREEN_WIDTH, GAMESCREEN_HEIGHT );

			objSprite	= new SpriteBatch(objGraphics.GraphicsDevice);
			
			GameStick.Init(this);
			SpxLoader.Init(this);
			SpriteDraw.Init(this);
			GameManager.SpxCollection_Init();
			CWManager.Init(this);
			SoundManager.Init();

			LanveNo.Action.Act.Init();

			FieldManager.Init(this);
			LanveNo.Stage.StageManager.Init(this);
			Init_EnemyParms();
			InitSkillParm();

			// Runs before base.Initialize, and in XNA base.Initialize is what calls LoadContent,
			// so this first Init happens before the fonts are loaded.
			funcGameMode[(int)gameMode,CALLMODE_INIT](this);
			base.Initialize();
		}

		/*------------------------------------------------*/
		/*		ユーザ初期化														*/
		/*------------------------------------------------*/
		protected override void LoadContent()
		{
			// Loads through objContent, so each path carries its own "Content/" prefix.
			objDebugFont	= objContent.Load<SpriteFont>("Content/DebugFont");
			LanveNo.System.DebugService.Init( this );

			texFont = objContent.Load<Texture2D>("Content/gamefont");
			// Wraps the font texture; Draw calls its Exec inside its own SpriteBatch pass every
			// frame.
			gameFont = new GameFont( texFont );

			// Loaded only when the flag is on now; Draw relies on this texture whenever the same
			// flag is true.
			if( isDISPLAY_SAFEAREA ){
				Tex_SafeArea = objContent.Load<Texture2D>("Content/System/SafeArea");
			}

			base.LoadContent();
		}

		/*------------------------------------------------*/
		/*		ユーザ破棄														*/
		/*------------------------------------------------*/
		protected override void UnloadContent()
		{
			// Sets vibration to 0 before unloading, so the pads don't keep vibrating as the game
			// shuts down.
			GameStick.SetVibrate( 0 );
			objContent.Unload();	//	マジ基本

			base.UnloadContent();
		}

		/*==============================================================================*/
		/*		ゲームモードのクイックチェンジ関数								*/
		/*==============================================================================*/
		public void ChangeGameMode( GAMEMODE newGameMode )
		{
			// Sets the black-splash timer, releases the current mode, then switches and
			// initializes the new one; Release must run while gameMode still names the old row.
			// Passing the current mode releases and re-initializes it.
			if( newGameMode == GAMEMODE.Ending ){
				cModeChangeTimer = MODE_CHANGE_TIMER * 3;
				}else{
				cModeChangeTimer = MODE_CHANGE_TIMER;
				}
				funcGameMode[ (int)gameMode, CALLMODE_RELEASE ]( this );
			gameMode = newGameMode;
				funcGameMode[ (int)gameMode, CALLMODE_INIT ]( this );
		}

		/*------------------------------------------------*/
		/*		アップデート													*/
		/*------------------------------------------------*/
		protected override void Update(GameTime gameTime )
		{
			// Calls base first so components, gamer services included, update before the Guide
			// check. The rest then reads input, handles the pause toggle and runs CWManager,
			// GameManager, the interface and SoundManager in that order.
			base.Update(gameTime);

			// Returning here also skips the stopwatch, so no timing is taken for frames spent in
			// the Guide.
			if( Microsoft.Xna.Framework.GamerServices.Guide.IsVisible && isUPDATE_IN_XBOXMENU == false ){
				return;
			}

			//---------------
			//	フレームレート計測 ＋　早期終了
			//---------------
			if( isDISPLAY_FRAMERATE  )	sw.Start();

			if( isDEBUG_QUICKEXIT ){
				for( int i = 0 ; i < MAX_PLAYER_NUM ; i++ ){
					// Tests held bits for each pad; this runs before GameStick.Update further
					// down, so it sees the pad state stored by the previous frame.
					if( ( GameStick.intPadHold[ i ] & (GameStick.GPAD_A | GameStick.GPAD_B | GameStick.GPAD_X | GameStick.GPAD_Y) ) > 0 &&
						( GameStick.intPadHold[ i ] & GameStick.GPAD_BACK ) > 0 ){
						Exit();
					}
				}
			}

			//---------------
			//	XBOX LIVE 関連
			//---------------
			if( Microsoft.Xna.Framework.GamerServices.Guide.IsTrialMode ){
				// Refreshed every frame from Guide.IsTrialMode.
				isTRIAL_MODE = true;
			}
			else{
				//ゲーム体験版ではないよ
				isTRIAL_MODE = false;
			}

			//---------------
			//	PRESENCE ＋　リッチプレゼンス
			//---------------
			GamerPresenceMode presName = GamerPresenceMode.ArcadeMode;
			// Maps each GameManager state to one of XNA's predefined presence modes; states
			// without a case keep ArcadeMode.
			switch( GameManager.GameState )
			{
			case GameManager.GAME_State.INTRO:
				presName = GamerPresenceMode.Score;		//	開始デモ
				break;
			case GameManager.GAME_State.TITLE:
				presName = GamerPresenceMode.SurvivalMode;	//	メニュー選択画面
				break;
			case GameManager.GAME_State.MG_GETREADY:
				presName = GamerPresenceMode.TimeAttack;
				break;
			case GameManager.GAME_State.MG_PAUSE_PUSHBACK:
			case GameManager.GAME_State.MG_PAUSE_SURE_TO_TITLE:
			case GameManager.GAME_State.MG_PAUSE_SURE_RESTART:
				presName = GamerPresenceMode.TryingForRecord;
				break;
			case GameManager.GAME_State.MG_PLAYING:
				presName = GamerPresenceMode.CornflowerBlue;
				break;
			case GameManager.GAME_State.SKL_SETUP:
				presName = GamerPresenceMode.VersusScore;
				break;
			case GameManager.GAME_State.ENDING:
				presName = GamerPresenceMode.None;	//	エンディング
				break;
			case GameManager.GAME_State.MG_GAMEOVER:
				presName = GamerPresenceMode.OnlineCoOp;	//	ゲームオーバー画面
				break;
			case GameManager.GAME_State.DEBUG_MENU:
			case GameManager.GAME_State.MAX:
				presName = GamerPresenceMode.WonTheGame;
				break;

			}
			// Every signed-in gamer gets the same mode, with the current stage number as the
			// presence value.
			foreach( var presence in Microsoft.Xna.Framework.GamerServices.Gamer.SignedInGamers ){
				presence.Presence.PresenceMode		= presName;
				presence.Presence.PresenceValue		= GameManager.GM_CurrentStage;
			}
			//---------------
			//	スプライト描画カウンタ初期化
			//---------------
			SpriteDraw.ResetSpriteCounter();	//	前のフレームで出力したスプライトのカウンター初期化
			//---------------
			//	スティック更新
			//---------------
			GameStick.Update(this);	//	戻り値無し

			//---------------
			//	一時停止処理
			//---------------
			if( isDEBUG_PAUSE ){
				// Any pad's Y trigger flips isDebugPause.
				for( int i = 0 ; i < MAX_PLAYER_NUM ; i++ ){
					//	Yボタンの押下状態を検知
					if( ( GameStick.intPadTrigger[ i ] & GameStick.GPAD_Y ) > 0 ){
						//	ゲームが止まっているかどうか
						if( !isDebugPause ){
							//	ゲームが進行中
							isDebugPause = true;		//	ゲームを止める
						}
						else{
							//	ゲームが止まっている
							isDebugPause = false;		//	ゲームを進める
						}
						// In the 4-player test modes the loop stops at the first press; otherwise
						// two pads pressing Y in the same frame flip the flag twice and leave it
						// unchanged.
						if( is4PLAYHELL_MODE_PAD | is4PLAYHELL_MODE_KB ){
							//	もういいよ
							break;
						}
					}
				}
			}
			//---------------
			//	あたり判定の更新
			//---------------
			CWManager.Update(this);
			//---------------
			//	ゲーム本体更新
			//---------------
			GameManager.Update(this);

			//---------------
			//	インターフェイス更新
			//---------------
			GameSystem.Interface.Update();

			//---------------
			//	SE更新
			//---------------
			SoundManager.Update();

			//---------------
			//	コントローラ情報の表示
			//---------------
			GameStick.DisplayContoller(this);

			
			//---------------
			//	フレームレート計測 ＋　早期終了
			//---------------
			if( isDISPLAY_FRAMERATE  ){
				// UpdateTime holds only this frame's update in whole milliseconds; Reset clears
				// the stopwatch so Draw's timing starts from zero.
				sw.Stop();
				UpdateTime = sw.ElapsedMilliseconds;
				sw.Reset();
			}
		}

		/*==============================================================================*/
		/*		描画																*/
		/*==============================================================================*/
		protected override void Draw(GameTime gameTime )
		{

			//---------------
			//	スプラッシュ
			//---------------
			if( cModeChangeTimer > 0 ){
				// While the mode-change timer is positive, the frame is only cleared to black:
				// nothing of the new mode is drawn and the stopwatch isn't touched.
				GraphicsDevice.Clear(Color.Black);
				base.Draw(gameTime);
				return;
			}

			//---------------
			//	通常モードの描画
			//---------------

			//---------------
			//	フレームレート計測 ＋　早期終了
			//---------------
			if( isDISPLAY_FRAMERATE  )	sw.Start();
			//---------------
			//	ゲーム画面のレンダ
			//---------------
			objGraphics.GraphicsDevice.SetRenderTarget( target );

			// Clears the render target, not the window, before the mode draws into it.
			GraphicsDevice.Clear(Color.Black);
			// The mode draws first, then CWManager, the queued sprites, debug output, font text
			// and interface, so later calls appear on top inside the render target.
			funcGameMode[ (int)gameMode,CALLMODE_DRAW ]( this );
			CWManager.Draw(this);
			SpriteDraw.DrawAll();

			DebugService.Draw();

			objSprite.Begin();
			gameFont.Exec( objSprite );
			objSprite.End();

			GameSystem.Interface.Draw();


			// Switching back to the back buffer ends the off-screen pass; clearing it keeps the
			// area outside a shifted image black during shake.
			objGraphics.GraphicsDevice.SetRenderTarget(null);
			GraphicsDevice.Clear(Color.Black);

			// PointClamp keeps the 2× enlargement sharp instead of filtered.
			objSprite.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.PointClamp, null, null);
			SpPos = Vector2.Zero;
			// Example: 0.5 gives rnd.Next(-5, 5), an offset from -5 to 4 on each axis, and the
			// value falls by 0.1 per drawn frame. Once value×10 truncates to 0, Next(0, 0) returns
			// 0 and the image stays put.
			if( GAME_EARTHQUAKE > 0 ){
				SpPos.X = rnd.Next( -(int)(GAME_EARTHQUAKE * 10) , (int)(GAME_EARTHQUAKE * 10) );
				SpPos.Y = rnd.Next( -(int)(GAME_EARTHQUAKE * 10) , (int)(GAME_EARTHQUAKE * 10) );
				GAME_EARTHQUAKE -= 0.1f;
			}
			// Draws the 640×360 source rectangle at scale 2 from SpPos, covering 1280×720.
			objSprite.Draw(target, SpPos, rect , Color.White , 0, Vector2.Zero , 2, SpriteEffects.None, 0);
			if( isDISPLAY_SAFEAREA ){
				// Drawn at scale 1 over the stretched image, so it uses back-buffer pixels.
				objSprite.Draw(Tex_SafeArea, Vector2.Zero , Color.White );
			}
			


			// Draws one FieldManager.Position value per cell of a 21×16 grid, so that array must
			// cover at least 21×16 entries.
			if( isDISPLAY_FIELD_INFO )
			{
				Vector2 v = Vector2.Zero;
				for( int x = 0 ; x < 21 ; x++ )
				{
					for( int y = 0 ; y < 16 ; y++ )
					{
						// x=0 gives -144 and x=20 gives 1136; y=0 gives -120 and y=15 gives 840.
						// These are back-buffer pixels, so each 64-pixel step is one 32-pixel map
						// cell after the stretch.
						v.X = x * 64 - 128 - 16;
						v.Y = y * 64 - 128 + 8;
						objSprite.DrawString( objDebugFont , FieldManager.Position[ x, y ].ToString() , v,Color.Red );
						v.X = x * 64 - 128 - 16;
						v.Y = y * 64 - 128 - 8;
					}
				}

			}



			//---------------
			//	テスト描画
			//---------------
			if( isDISPLAY_FRAMERATE ){
				// DrawTime is read at the end of Draw, so the value printed here is the previous
				// frame's, as the label says.
				string str = "Update:" + UpdateTime + "  DrawTime(LastFrame):" + DrawTime;

				Vector2	vec=new Vector2(32,32);
				//		フレームレートの表示
				objSprite.DrawString(objDebugFont,str,vec,Color.White);
			}
			//---------------
			//	テスト描画Collision
			//---------------
			if( isDISPLAY_FRAMERATE_COLLISION ){
				// CWManager keeps its own collision timing; this only prints it.
				string str = "CollisionUpdate:" + CWManager.UpdateTime ;

				Vector2	vec=new Vector2(32,64);
				//		フレームレートの表示
				objSprite.DrawString(objDebugFont,str,vec,Color.White);
			}
			//---------------
			//	Collisionにかかった数
			//---------------
			if( isDISPLAY_COLLISION_COUNT ){
				//		アタリ判定の回数の表示
				string	strColCount = "AtckColCount:" + CWManager.AtkColCount + "  DmgColCount:" + CWManager.DmgColCount + " ColCalcCount:" + CWManager.ColCalcCount ;

				// Placed just below the two timing lines at y = 32 and 64, all in unscaled
				// back-buffer pixels.
				Vector2	vecColCount=new Vector2(32,80);

				objSprite.DrawString(objDebugFont,strColCount,vecColCount,Color.White);
			}


			// Ends the pass opened for the stretch, so every overlay above shares one batch.
			objSprite.End();

			//	end of drawtest
			base.Draw(gameTime);
			// Read after base.Draw so the measurement includes it; when isDISPLAY_FRAMERATE is off
			// the stopwatch is never started, so the reading is 0.
			DrawTime = sw.ElapsedMilliseconds;
			sw.Stop();
			sw.Reset();
		}

		/// <summary>
		/// Reused by each LogOut call; the using block disposes it, so outside LogOut it refers to
		/// a closed writer.
		/// </summary>
		global::System.IO.StreamWriter log;
		public void LogOut(string str)
		{
			// Opens log.txt relative to the working directory in append mode with Shift-JIS
			// encoding, writes one line and closes it, so each call's text is on disk when it
			// returns.
			using( log = new global::System.IO.StreamWriter( "log.txt" , true , Encoding.GetEncoding( "shift-jis" ) ) )
			{
				log.WriteLine( str );
			}
		}
	}
}
