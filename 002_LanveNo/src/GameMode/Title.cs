/*
 * Runs the title screen as a static game mode: Init takes sprite works from CWManager and resets
 * all shared state, Update advances one frame, Draw paints the background, and Release hands the
 * works back, so Init must run before the other three. While no player has joined, a timer counts
 * down and then switches to the intro demo. Once GameManager reports a player, a cutscene plays
 * out step by step through EventCounter. The logo rises away, three menu labels slide in, and each
 * player in the Menu state moves a cursor over game start, music and volume rows. A button
 * sequence entered during Entry toggles that player's burst mode.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using LanveNo.Action;
using LanveNo.System;
using LanveNo.GameSystem;

namespace LanveNo.GameMode
{
    public static class Title
    {
		/// <summary>
		/// Values are passed as animation numbers to Anm_SetAnim_EFF, so the order of the members
		/// is significant.
		/// </summary>
		private enum AnimList_Title_Logo
        {
            Title_Logo = 0,
			Push_Start,
			Credits,
			Cloud,
			Castle
        }
        /// <summary>
        /// GameStart_EASY to GameStart_HELL are 0 to 3, which lets Init pass Main.GAME_Difficulty
        /// straight in as the animation number.
        /// </summary>
        private enum AnimList_Title_Menu 
        {
            GameStart_EASY = 0,
            GameStart_NORMAL,
            GameStart_HARD,
            GameStart_HELL,
            Music_TrialMode,
            Music_Player,
            Volume_BGM,
            Volume_SE,
            Volume_VIBRATION
        }
            /// <summary>
            /// Each player's info marker owns a block of MAX (6) animations, and player i's entry k
            /// is i*6+k, so player 2's Glay is 2*6+5 = 17.
            /// </summary>
            private enum AnimList_PLInfo
        {
            Red = 0,
            Blue,
            Pink,
            Green,
            Flash,
            Glay,
            MAX
        }
	
		/// <summary>
		/// Frame counter shared by the cutscene steps; steps 3 and 4 count on without a reset, so
		/// step 4 waits from 16 up to 31.
		/// </summary>
		private static int GeneralCounter = 0;
        private static Random rnd = new Random();
		
        //===================変数定義
        private static Main main = null;
		
		/// <summary>
		/// Kept across Init calls so the background texture loads only once; Release leaves it as
		/// it is.
		/// </summary>
		private static bool isLoadTexture = false;
		private static Microsoft.Xna.Framework.Graphics.Texture2D Title_BG_TEX = null;
		private static LanveNo.System.CharWork Title_SaveMe = null;
		private static LanveNo.System.CharWork Title_Logo = null;
		private static LanveNo.System.CharWork Title_PushStart = null;
		private static LanveNo.System.CharWork Title_Credit = null;
		private static LanveNo.System.CharWork Title_Castle = null;
		private static LanveNo.System.CharWork Title_Goblin = null;
		/// <summary>
		/// Counts down 3 frames after Init, then the TITLE state is set once and the field is
		/// parked at -1.
		/// </summary>
		private static int JoinWait = 0;
		
		private static int EventCounter = 0;
				
		private static int BGM_StartCounter = 0;
		
		/// <summary>
		/// Frames of idle title before the intro demo starts; any joined player refills it every
		/// frame.
		/// </summary>
		private static int DemoLoopTimer_Default = 650;
		private static int DemoLoopTimer;
        /// <summary>
        /// Added to each frame and then subtracted from the logo's Y; starting at -5 makes the logo
        /// dip for about 12 frames before it rises.
        /// </summary>
        private static float Title_UpSpeed = 0;
		
		private static LanveNo.System.CharWork Hero = null;
		private static LanveNo.System.CharWork Princess = null;
		/// <summary>
		/// Ring of goblin works for the cutscene; cGoblinNum is the next slot to fill and wraps at
		/// MAX_GOBLIN.
		/// </summary>
		private static LanveNo.System.CharWork[] Goblins = null;
		
		private static int cGoblinNum = 0;
		private static int MAX_GOBLIN = 100;
		/// <summary>
		/// Frames the pacing goblin stands still at each end; cGobWaitTimer counts them down.
		/// </summary>
		private static int GobWaitTimer = 60;
		private static int cGobWaitTimer = 0;
		/// <summary>
		/// Only X is used: the end point the pacing goblin walks toward.
		/// </summary>
		private static Microsoft.Xna.Framework.Vector2 GobTargetPos = new Vector2(220, 248);
		
        private static LanveNo.System.CharWork Menu_GameStart = null;
        private static LanveNo.System.CharWork Menu_Music = null;
        private static LanveNo.System.CharWork Menu_Volume = null;

        /// <summary>
        /// X at which each sliding menu label is clamped.
        /// </summary>
        private static float Menu_StopPosX = 88;
        private static bool isMenuEnable = false;

        /// <summary>
        /// Number of cursor rows; the cursor wraps modulo this.
        /// </summary>
        private static int Menu_count = 3;
        private static int Menu_MusicNum = 0;
        private static bool Menu_MusicPlaying = true;
        /// <summary>
        /// Volume levels run 0 to Menu_MAX_Volume-1 and are sent as level*0.1, so 8 gives 0.8 and
        /// 10 gives 1.0.
        /// </summary>
        private static int Menu_Volume_BGM = 8;
        private static int Menu_Volume_SE = 8;
        private static int Menu_MAX_Volume = 11;
        /// <summary>
        /// 0 = BGM volume, 1 = SE volume, 2 = vibration on/off; Start/A on the volume row cycles
        /// it.
        /// </summary>
        private static int Menu_Volume_ModeNum = 0;
        /// <summary>
        /// Frames left on the test vibration; once it goes below zero the rumble is zeroed every
        /// frame.
        /// </summary>
        private static int VibrateTime = 0;
        /// <summary>
        /// Frames BGM has been silent while music mode expects playback.
        /// </summary>
        private static int Menu_AutoPlayDuration = 0;
        private const int MENU_AUTO_PLAY_DURATION = 10;

        /// <summary>
        /// Marker Y = 56 + 16*player + 72*cursor row; player 1 on row 2 gives 56+16+144 = 216.
        /// </summary>
        private static Vector2 PLINFO_BASEPOS = new Vector2(104, 56);
        private static float PLINFO_OFFSET_MENU = 72.0f;
        private static float PLINFO_OFFSET_PLINFO = 16.0f;
        /// <summary>
        /// Cursor row per player, 0 to Menu_count-1.
        /// </summary>
        private static int[] PLINFO_cPos = new int[4];
        private static LanveNo.System.CharWork[] PLINFO_CW = new LanveNo.System.CharWork[4];
        /// <summary>
        /// Whether a player's marker has left its grey animation for flash/colour.
        /// </summary>
        private static bool[] PLINFO_MENU_ACTIVATE = new bool[4];

        /// <summary>
        /// Per-player count of correct presses so far; it indexes SECRET_COMMAND, so it must stay
        /// below COMMAND_NUM, which is the length of that table.
        /// </summary>
        private static uint[] Command_Count = new uint[4];
        private static bool[] isSuccessCommand = new bool[4];
        private static uint[] SECRET_COMMAND = new uint[] {
            LanveNo.System.GameStick.GPAD_Y, LanveNo.System.GameStick.GPAD_A, LanveNo.System.GameStick.GPAD_X,
            LanveNo.System.GameStick.GPAD_B, LanveNo.System.GameStick.GPAD_X, LanveNo.System.GameStick.GPAD_Y,
            LanveNo.System.GameStick.GPAD_B, LanveNo.System.GameStick.GPAD_A,
        };
        private const int COMMAND_NUM = 8; 
        //------------------------------------------------------
        //初期化
        //------------------------------------------------------
        public static void Init(Main _main)
        {
            // Stored for use by Update and Draw, which also receive main as a parameter.
            main = _main;
			
			DemoLoopTimer= DemoLoopTimer_Default;
			BGM_StartCounter = 0;
			
			// Resets the game manager before works are taken, so the player states checked by
			// Update start fresh.
			LanveNo.System.GameManager.GameReset();
			
			if(isLoadTexture==false){
				Title_BG_TEX = main.objContent.Load<Texture2D>("Content/Title/Title_BG");
				isLoadTexture = true;
			}
			
			//タイトルロゴ
			Title_SaveMe = LanveNo.System.CWManager.GetWork();
			// GetWork can return null, so each work is set up only when one was obtained.
			if(Title_SaveMe!=null) {
	            Title_SaveMe.Init(LanveNo.Main.CHAR_KIND.SYS_TITLE_SAVEME);
				Title_SaveMe.chrPos = new Microsoft.Xna.Framework.Vector2( 376, 242);
	            Title_SaveMe.isActive = true;
	            Title_SaveMe.chrDrawLayer = 9;
			    Title_SaveMe.CW_Group = LanveNo.System.CharWork.CW_GROUP.SYSTEM;		
			}
			
			Title_Logo = LanveNo.System.CWManager.GetWork();
			if(Title_Logo!=null) {
				//10/03 JAP/ENGで変更
				if(Main.isJAPANESE==true){
		            Title_Logo.Init(LanveNo.Main.CHAR_KIND.SYS_TITLE_LOGO);
				}
				else{
		            Title_Logo.Init(LanveNo.Main.CHAR_KIND.SYS_TITLE_LOGO_EN);
				}
				Title_Logo.chrPos = new Microsoft.Xna.Framework.Vector2( 255, 110);
	            Title_Logo.chrDrawLayer = 8;
			    Title_Logo.CW_Group = LanveNo.System.CharWork.CW_GROUP.SYSTEM;
			
		        LanveNo.System.CWManager.Anm_SetAnim_EFF(Title_Logo, (int)AnimList_Title_Logo.Title_Logo);
			}
			
			Title_PushStart = LanveNo.System.CWManager.GetWork();
			if(Title_PushStart!=null) {
	            Title_PushStart.Init(LanveNo.Main.CHAR_KIND.SYS_TITLE_LOGO);
				Title_PushStart.chrPos = new Microsoft.Xna.Framework.Vector2( 256, 186);
	            Title_PushStart.chrDrawLayer = 8;
			    Title_PushStart.CW_Group = LanveNo.System.CharWork.CW_GROUP.SYSTEM;
			
		        LanveNo.System.CWManager.Anm_SetAnim_EFF(Title_PushStart, (int)AnimList_Title_Logo.Push_Start);
			}
			
			Title_Credit = LanveNo.System.CWManager.GetWork();
			if(Title_Credit!=null) {
	            Title_Credit.Init(LanveNo.Main.CHAR_KIND.SYS_TITLE_LOGO);
				Title_Credit.chrPos = new Microsoft.Xna.Framework.Vector2( 264, 315);
	            Title_Credit.chrDrawLayer = 8;
			    Title_Credit.CW_Group = LanveNo.System.CharWork.CW_GROUP.SYSTEM;
			
		        LanveNo.System.CWManager.Anm_SetAnim_EFF(Title_Credit, (int)AnimList_Title_Logo.Credits);
			}

			Title_Castle = LanveNo.System.CWManager.GetWork();
			if(Title_Castle!=null) {
	            Title_Castle.Init(LanveNo.Main.CHAR_KIND.SYS_TITLE_LOGO);
				Title_Castle.chrPos = new Microsoft.Xna.Framework.Vector2( 256, 288);
	            Title_Castle.chrDrawLayer = 4;
			    Title_Castle.CW_Group = LanveNo.System.CharWork.CW_GROUP.SYSTEM;
			
		        LanveNo.System.CWManager.Anm_SetAnim_EFF(Title_Castle, (int)AnimList_Title_Logo.Castle);
			}
			
			//ゴブリン
			Title_Goblin = LanveNo.System.CWManager.GetWork();
			if(Title_Goblin!=null) {
	            Title_Goblin.Init(LanveNo.Main.CHAR_KIND.ENE_GOBLIN);
				Title_Goblin.chrPos = new Vector2(220, 248);
				Title_Goblin.chrDir = new Vector2(-1, 0);
	            Title_Goblin.chrDrawLayer = 3;
			    Title_Goblin.CW_Group = LanveNo.System.CharWork.CW_GROUP.SYSTEM;
			}
			
			//メニュー系
			Menu_GameStart = LanveNo.System.CWManager.GetWork();
			if(Menu_GameStart!=null) {
	            Menu_GameStart.Init(LanveNo.Main.CHAR_KIND.SYS_TITLE_MENU);
				// The menu labels start off-screen left at staggered X (-600, -500, -400) and
				// slide in once the cutscene starts.
				Menu_GameStart.chrPos = new Vector2(-600, 32); //88
				Menu_GameStart.chrDir = new Vector2(0, 0);
	            Menu_GameStart.chrDrawLayer = 8;
			    Menu_GameStart.CW_Group = LanveNo.System.CharWork.CW_GROUP.SYSTEM;
				
		        LanveNo.System.CWManager.Anm_SetAnim_EFF(Menu_GameStart, Main.GAME_Difficulty);
			}
			
			Menu_Music = LanveNo.System.CWManager.GetWork();
			if(Menu_Music!=null) {
	            Menu_Music.Init(LanveNo.Main.CHAR_KIND.SYS_TITLE_MENU);
				Menu_Music.chrPos = new Vector2(-500, 104);
				Menu_Music.chrDir = new Vector2(0, 0);
	            Menu_Music.chrDrawLayer = 8;
			    Menu_Music.CW_Group = LanveNo.System.CharWork.CW_GROUP.SYSTEM;
				// In the first demo or trial mode the music row shows the trial label instead of
				// the player.
				if(Main.is1stDemo || Main.isTRIAL_MODE){
		            LanveNo.System.CWManager.Anm_SetAnim_EFF(Menu_Music, (int)AnimList_Title_Menu.Music_TrialMode);	//1stDemoはTRAIL MODE表現			
				}
				else{
		            LanveNo.System.CWManager.Anm_SetAnim_EFF(Menu_Music, (int)AnimList_Title_Menu.Music_Player);
				}
			}
			Menu_Volume = LanveNo.System.CWManager.GetWork();
			if(Menu_Volume!=null) {
	            Menu_Volume.Init(LanveNo.Main.CHAR_KIND.SYS_TITLE_MENU);
				Menu_Volume.chrPos = new Vector2(-400, 176);
				Menu_Volume.chrDir = new Vector2(0, 0);
	            Menu_Volume.chrDrawLayer = 8;
			    Menu_Volume.CW_Group = LanveNo.System.CharWork.CW_GROUP.SYSTEM;
		        LanveNo.System.CWManager.Anm_SetAnim_EFF(Menu_Volume, (int)AnimList_Title_Menu.Volume_BGM);
			}
			
			// INTRO until JoinWait expires and Update sets TITLE.
			LanveNo.System.GameManager.SetGameState(GameManager.GAME_State.INTRO);
			
			// A fresh array drops any goblin references left from an earlier run.
			Goblins = new LanveNo.System.CharWork[MAX_GOBLIN];
			Hero = null;
			Princess = null;
			GobTargetPos = new Vector2(220, 248);
			cGobWaitTimer = 0;
			isMenuEnable = false;
			Menu_MusicNum = 0;
			Menu_MusicPlaying = true;
			Menu_Volume_ModeNum = 0;
			Title_UpSpeed = -5;
			for(int i=0; i<4; i++)
			{
			    PLINFO_cPos[i] = 0;
				
				PLINFO_CW[i] = LanveNo.System.CWManager.GetWork();
				if(PLINFO_CW[i]!=null) {
				    PLINFO_CW[i].Init(LanveNo.Main.CHAR_KIND.SYS_PLINFO);
					// Starts every marker on its grey animation and stacks the markers 16 pixels
					// apart, hidden until the game start label has arrived.
					LanveNo.System.CWManager.Anm_SetAnim_EFF(PLINFO_CW[i], i*(int)AnimList_PLInfo.MAX + (int)AnimList_PLInfo.Glay);
				    PLINFO_CW[i].chrPos = PLINFO_BASEPOS;
					PLINFO_CW[i].chrPos.Y = PLINFO_BASEPOS.Y + i*PLINFO_OFFSET_PLINFO ;
				    PLINFO_CW[i].chrDrawLayer = 9;
					PLINFO_CW[i].isVisible = false;
				}
				
				PLINFO_MENU_ACTIVATE[i] = false;
			}
			VibrateTime = 0;
			
			
			// Fills the HUD with dummy 1/1 HP and MP and stage 0 for the title.
			LanveNo.GameSystem.Interface.SetVisible(true);
			for(int p=0; p<4; p++) {
				LanveNo.GameSystem.Interface.SetPlayerHP(p, 1, 1);
				LanveNo.GameSystem.Interface.SetPlayerMP(p, 1, 1);
			}
			LanveNo.GameSystem.Interface.SetStageNum(0, Main.GAME_Difficulty);

			JoinWait = 3;

			GeneralCounter = 0;
			EventCounter = 0;
			
			LanveNo.System.GameStick.SetVibrate(0.0f);
			
			LanveNo.System.GameManager.GScr_Init();
			for(int p=0; p<4; p++) {
				isSuccessCommand[p] = false;
				Command_Count[p] = 0;
				// Burst mode and command progress are cleared for all four players on each entry
				// to the title.
				LanveNo.System.GameManager.PL_BurstMode[p] = false;
			}
			
			// Preloads effect sprite collections through GameManager.
			LanveNo.System.GameManager.SpxCollection_Load(LanveNo.Main.CHAR_KIND.EF_BARRICADE);
			LanveNo.System.GameManager.SpxCollection_Load(LanveNo.Main.CHAR_KIND.EF_CATAPULT);
			LanveNo.System.GameManager.SpxCollection_Load(LanveNo.Main.CHAR_KIND.EF_COMBO);
			LanveNo.System.GameManager.SpxCollection_Load(LanveNo.Main.CHAR_KIND.EF_FIRE);
			LanveNo.System.GameManager.SpxCollection_Load(LanveNo.Main.CHAR_KIND.EF_GAMEINFO);
			LanveNo.System.GameManager.SpxCollection_Load(LanveNo.Main.CHAR_KIND.EF_HIT);
        }
        //------------------------------------------------------
        //終了処理
        //------------------------------------------------------
        public static void Release(Main main)
        {
			// Title_SaveMe can be null here after event step 3, and Hero and Princess can be null
			// if the cutscene never created them.
			LanveNo.System.CWManager.ReleaseWork(Title_SaveMe);
			LanveNo.System.CWManager.ReleaseWork(Title_Logo);
			LanveNo.System.CWManager.ReleaseWork(Title_PushStart);
			LanveNo.System.CWManager.ReleaseWork(Title_Credit);
			LanveNo.System.CWManager.ReleaseWork(Title_Castle);
			LanveNo.System.CWManager.ReleaseWork(Title_Goblin);
			LanveNo.System.CWManager.ReleaseWork(Menu_GameStart);
			LanveNo.System.CWManager.ReleaseWork(Menu_Music);
			LanveNo.System.CWManager.ReleaseWork(Menu_Volume);
			LanveNo.System.CWManager.ReleaseWork(Hero);
			LanveNo.System.CWManager.ReleaseWork(Princess);

			// Only occupied goblin slots are handed back.
			for(int i=0; i<MAX_GOBLIN; i++) {
				//進入ルートでゴブリンの枠を使い切ると、ここで引っ掛る
				if(Goblins[i]!=null){
					LanveNo.System.CWManager.ReleaseWork(Goblins[i]);
				}
			}
			
			for(int i=0; i<PLINFO_CW.Length; i++)
			{
				LanveNo.System.CWManager.ReleaseWork(PLINFO_CW[i]);
			}
        }
        //------------------------------------------------------
        //更新処理
        //------------------------------------------------------
        public static void Update(Main main)
        {
			//エスケープで終了
			for(int p=0;p<4;p++) {
		        // A held Back on any pad leaves: trial mode goes to the demo-over screen and
		        // returns at once, and otherwise the game exits.
		        if((GameStick.intPadHold[p] & GameStick.GPAD_BACK) > 0) {
					if(Main.isTRIAL_MODE) {
						main.ChangeGameMode(Main.GAMEMODE.DemoOver_1stDemo);
						return;
					}
					else {
						main.Exit();
					}
				}
			}

			//タイトルアニメ描画
			if(Title_SaveMe!=null) LanveNo.System.CWManager.Anm_UpdateAnimation(Title_SaveMe);
			// Title_SaveMe is checked above because event step 3 releases it and sets it to null.
			LanveNo.System.CWManager.Anm_UpdateAnimation(Title_Logo);
			LanveNo.System.CWManager.Anm_UpdateAnimation(Title_Castle);
			LanveNo.System.CWManager.Anm_UpdateAnimation(Title_Goblin);
			LanveNo.System.CWManager.Anm_UpdateAnimation(Title_PushStart);
			LanveNo.System.CWManager.Anm_UpdateAnimation(Menu_GameStart);
			LanveNo.System.CWManager.Anm_UpdateAnimation(Menu_Music);
			LanveNo.System.CWManager.Anm_UpdateAnimation(Menu_Volume);
			for(int i=0; i<4; i++)
			{
				LanveNo.System.CWManager.Anm_UpdateAnimation(PLINFO_CW[i]);
			}

			// The command is checked only for players in Entry state, only on frames with a
			// trigger, and never in trial mode.
			for(int i=0; i<4; i++)
			{
				if(Main.isTRIAL_MODE) {
					break;
				}
				if(GameStick.intPadTrigger[i] > 0 && GameManager.PL_StateArray[i] == GameManager.PL_State.Entry)
				{
					// A wrong press resets progress and is rechecked against the first entry, so
					// it can begin a new attempt; Y, A, Y ends with the count at 1, not 0.
					if((GameStick.intPadTrigger[i] & SECRET_COMMAND[Command_Count[i]]) > 0)
					{
						Command_Count[i] += 1;
					}
					else {
						Command_Count[i] = 0;
            			if((GameStick.intPadTrigger[i] & SECRET_COMMAND[Command_Count[i]]) > 0)
						{
							Command_Count[i] += 1;
						}
					}
					
					// Completing all 8 presses flips burst mode, plays a matching sound and resets
					// the count.
					if(Command_Count[i] == COMMAND_NUM) {
						if(GameManager.PL_BurstMode[i] == false) 
						{
							GameManager.PL_BurstMode[i] = true;
							SoundManager.PlaySE(SoundManager.SEList.SE42_CounterAttack, 9, 8);
						}
						else 
						{
							GameManager.PL_BurstMode[i] = false;
							SoundManager.PlaySE(SoundManager.SEList.SE02_Cancel, 9, 8);
						}
						
						Command_Count[i] = 0;
					}
				}
			}
			
			
			
			// BGM starts on the 15th Update after Init and is not retried.
			BGM_StartCounter++;
			if(BGM_StartCounter == 15) {
				SoundManager.PlayBGM(SoundManager.BGMList.BGM00_Title);
			}
			
			//ゴブリン移動
			GoblinAlgo();

			
			//====================
			//デモループ
			//====================
			int joinCounter = 0;
			// Any player who is not NotEntry refills the timer, so it counts down only on frames
			// with nobody joined; 650 idle frames in a row switch to the intro.
			for(int i=0; i<4; i++)
			{
				if(GameManager.PL_StateArray[i] != GameManager.PL_State.NotEntry) {
					joinCounter++;
					DemoLoopTimer = DemoLoopTimer_Default;
				}
			}
			if(joinCounter==0){
				DemoLoopTimer--;
			}
			if(DemoLoopTimer == 0){
            	main.ChangeGameMode(Main.GAMEMODE.Title_Intro);
				return;
			}
			
			for(int i=0; i<4; i++)
			{
				// LT or RT on any pad resets the game and opens the how-to-play mode.
				if((GameStick.intPadTrigger[i] & (GameStick.GPAD_LT | GameStick.GPAD_RT)) != 0)
				{
					LanveNo.System.GameManager.GameReset();
				    main.ChangeGameMode(Main.GAMEMODE.Title_HowToPlay);
					return;
				}
			}
			
			//====================
			//タイトル表示
			//====================
			if (JoinWait > 0) {
				JoinWait--;
			}
			else if(JoinWait==0) {
		        // Runs on the fourth Update: sets TITLE and shows the push-start message in all
		        // four player windows.
		        LanveNo.System.GameManager.SetGameState(GameManager.GAME_State.TITLE);
				for(int p=0; p<4; p++) {
					LanveNo.GameSystem.Interface.SetMessage(p, LanveNo.GameSystem.Interface.WndMsg.PUSH_START);
				}
		        JoinWait = -1;
			}
			
			//==========================================
			//====================
			//セーブミー
			switch(EventCounter){
				// Step 0 waits until GameManager counts at least one player.
				case 0: //入場, 勇者移動
					if(LanveNo.System.GameManager.PL_Count>0){
						EventCounter = 1;
					}
					break;
				case 1:
					// The class and colour loop overwrites on every match, so the highest-numbered
					// player in Menu state wins; with none, both stay 0.
					Hero = LanveNo.System.CWManager.GetWork();
						
					//表示キャラクタを取得（最初に見付けたのを使う）
					int tmpClass = 0;
					int tmpColor = 0;
					for(int i=0; i<4; i++){
						if(LanveNo.System.GameManager.PL_StateArray[i] == LanveNo.System.GameManager.PL_State.Menu){
							tmpClass = (int)LanveNo.System.GameManager.PL_ClassArray[i];
							tmpColor = (int)LanveNo.System.GameManager.PL_ColorArray[i];
						}
					}
					// Character kind is 1 + class*4 + colour, so class 2 with colour 3 gives kind
					// 12.
					Hero.Init((LanveNo.Main.CHAR_KIND)(1+tmpClass*4+tmpColor));

					Hero.chrPos = new Vector2(256, 352);
					Vector2 dir = new Vector2(0 ,-1);
		            LanveNo.System.CWManager.Anm_SetAnim_CHR(Hero, LanveNo.System.CWManager.AnmKind.Walk, ref dir);
					EventCounter++;
					break;
					
				case 2:	//doukutu -> 勇者前進 -> 金庫破壊
		            LanveNo.System.CWManager.Anm_UpdateAnimation(Hero);
					// Walking up 2.75 per frame from 352, the hero passes 288 after 24 frames,
					// ending near 286, then is hidden.
					Hero.chrPos.Y -= 2.75f;
					if(Hero.chrPos.Y < 288){
						Hero.isActive = false;
						EventCounter++;
						GeneralCounter = 0;
						LanveNo.System.SoundManager.PlaySE(SoundManager.SEList.SE26_BarBreak, 8, 0);
					}
					break;
					
				case 3:
					GeneralCounter++;
					if(GeneralCounter > 15){
			            // After 16 frames the SaveMe sprite is released and nulled, which the
			            // guarded update above relies on.
			            LanveNo.System.CWManager.ReleaseWork(Title_SaveMe);
						Title_SaveMe = null;
						EventCounter++;
					}
					break;
					
				case 4: //勇者
					GeneralCounter++;
					// GeneralCounter continues from 16, so this waits about 15 more frames before
					// the hero reappears walking down.
					if(GeneralCounter > 30){
						dir = new Vector2(0 ,+1);
		            	LanveNo.System.CWManager.Anm_SetAnim_CHR(Hero, LanveNo.System.CWManager.AnmKind.Walk, ref dir);
						Hero.isActive = true;
						EventCounter++;
						LanveNo.System.SoundManager.PlaySE(SoundManager.SEList.SE26_BarBreak, 0, 0);
					}
					break;
				case 5:
		            LanveNo.System.CWManager.Anm_UpdateAnimation(Hero);
					Hero.chrPos.Y += 2;
					// From about 286 at 2 per frame, 8 frames pass 300, and the princess is
					// created at (272, 288).
					if(Hero.chrPos.Y > 300){
						Princess = LanveNo.System.CWManager.GetWork();
						Princess.Init(LanveNo.Main.CHAR_KIND.EF_PRINCESS);
		            	LanveNo.System.CWManager.Anm_SetAnim_EFF(Princess, 0);
						Princess.chrPos.X = 272;
						Princess.chrPos.Y = 288;
						EventCounter++;
					}
					break;
				
				case 6: //プリンセス移動
		            LanveNo.System.CWManager.Anm_UpdateAnimation(Hero);
		            LanveNo.System.CWManager.Anm_UpdateAnimation(Princess);
					Hero.chrPos.Y += 2;
					Princess.chrPos.Y += 2;
					// Both walk down together until the hero passes 320; cGoblinNum restarts at
					// slot 0 for the goblin stream.
					if(Hero.chrPos.Y > 320){
						GeneralCounter = 0;
						EventCounter++;
						cGoblinNum = 0;
					}
					break;
				
				case 7: //イベント
					// GeneralCounter is reset to 0 on a spawn and incremented after the check, so
					// a goblin appears every sixth frame.
					if(GeneralCounter>5){
						GeneralCounter = 0;
						Goblins[cGoblinNum] = LanveNo.System.CWManager.GetWork();
						if(Goblins[cGoblinNum]!=null) {
							Goblins[cGoblinNum].Init(LanveNo.Main.CHAR_KIND.ENE_GOBLIN);
							// Next(-8, 8) yields -8 to 7, so X is 248 to 263; the sideways drift
							// is -50..49 * 0.0075, about -0.375 to 0.3675.
							Goblins[cGoblinNum].chrPos.X = 256 + rnd.Next(-8, 8);
							Goblins[cGoblinNum].chrPos.Y = 288;
							Goblins[cGoblinNum].chrDir.X = (rnd.Next(-50, 50))*0.0075f;
							Goblins[cGoblinNum].chrDir.Y = 1;
							
							dir = new Vector2(0 ,+1);
		            		LanveNo.System.CWManager.Anm_SetAnim_CHR(Goblins[cGoblinNum], LanveNo.System.CWManager.AnmKind.Make, ref dir);
							cGoblinNum++;
							// Wraps the ring index; each goblin lives about 84 frames, so with one
							// spawn every six frames about 14 slots are in use at a time.
							if(cGoblinNum>=MAX_GOBLIN){
								cGoblinNum = 0;
							}
						}
					}
					GeneralCounter++;
					
					//ゴブリン移動
					for(int i=0; i<MAX_GOBLIN; i++){
						if(Goblins[i]!=null) {
				            LanveNo.System.CWManager.Anm_UpdateAnimation(Goblins[i]);
							Goblins[i].chrPos += Goblins[i].chrDir*1.25f;
			            	// Moving at 1.25 per frame from Y 288, a goblin passes 392 after 84
			            	// frames, is released and its slot cleared.
			            	if(Goblins[i].chrPos.Y > 392){
			                	LanveNo.System.CWManager.ReleaseWork(Goblins[i]);
								Goblins[i] = null;
			            	}
		            	}
					}

					//勇者移動
		            LanveNo.System.CWManager.Anm_UpdateAnimation(Hero);
		            LanveNo.System.CWManager.Anm_UpdateAnimation(Princess);
					Hero.chrPos.Y += 2;
					Princess.chrPos.Y += 2;
					break;
				case 10: //期間終了
		            // Step 10 switches to the dungeon mode and sets the get-ready state.
		            main.ChangeGameMode(Main.GAMEMODE.Dungeon);
        		    LanveNo.System.GameManager.SetGameState(GameManager.GAME_State.MG_GETREADY);
					break;
			}//switch

			// From the first event step on, every frame hides push-start, lifts the logo until Y
			// reaches -128, and accelerates each menu label rightward.
			if(EventCounter > 0) {
				Title_PushStart.isVisible = false;
				if(Title_Logo.chrPos.Y > -128){
					Title_UpSpeed += 0.40f;
					Title_Logo.chrPos.Y -= Title_UpSpeed;
				}
				
				// chrDir.X grows by 0.40 each frame and X grows by chrDir.X, so X travels
				// 0.2*n*(n+1); the 688 pixels from -600 to 88 take 59 frames, after which X is
				// clamped each frame.
				Menu_GameStart.chrDir.X += 0.40f;
				Menu_GameStart.chrPos.X += Menu_GameStart.chrDir.X;
				if(Menu_GameStart.chrPos.X > Menu_StopPosX){
					Menu_GameStart.chrPos.X = Menu_StopPosX;
					// The game start label's arrival opens the menu and shows all four player
					// markers.
					isMenuEnable = true;
					
					for(int i=0; i<4; i++)
					{
						PLINFO_CW[i].isVisible = true;
					}
				}
				
				// At 0.35 and 0.30 per frame the other two labels cover 588 and 488 pixels in
				// about 58 and 57 frames, so all three settle at almost the same time.
				Menu_Music.chrDir.X += 0.35f;
				Menu_Music.chrPos.X += Menu_Music.chrDir.X;
				if(Menu_Music.chrPos.X > Menu_StopPosX)
				{
					Menu_Music.chrPos.X = Menu_StopPosX;
				}
				
				Menu_Volume.chrDir.X += 0.30f;
				Menu_Volume.chrPos.X += Menu_Volume.chrDir.X;
				if(Menu_Volume.chrPos.X > Menu_StopPosX){
					Menu_Volume.chrPos.X = Menu_StopPosX;
				}
			}


// From here on the code runs only after the game start label has reached its stop position.
if(isMenuEnable){
			//==========================================
			//====================
			//メニュー
			//====================
			if(!Main.isTRIAL_MODE) {
				// BGM_NameList holds two lines per track, read at Menu_MusicNum*2 and *2+1 and
				// drawn one row apart.
				main.gameFont.Draw(304, 137, SoundManager.BGM_NameList[Menu_MusicNum*2]);
				main.gameFont.Draw(304, 145, SoundManager.BGM_NameList[Menu_MusicNum*2+1]);
			}
			
			//振動切った
			VibrateTime--;
			// VibrateTime counts down only while the menu is enabled; from 30 it goes below zero
			// after 31 frames, and the rumble is then zeroed every frame.
			if(VibrateTime < 0) {
				LanveNo.System.GameStick.SetVibrate(0.0f);
			}
			
			//MUSIC MODE設定
			if(Main.is1stDemo || Main.isTRIAL_MODE){
				LanveNo.System.CWManager.Anm_SetAnim_EFF(Menu_Music, (int)AnimList_Title_Menu.Music_TrialMode, null, false, true, false); //1stDemoはTRAIL MODE表現			
			}
			else{
				LanveNo.System.CWManager.Anm_SetAnim_EFF(Menu_Music, (int)AnimList_Title_Menu.Music_Player, null, false, true, false);
			}
			
			if(Menu_Volume_ModeNum == 0)
			{
				// The value row sits 72 pixels below the music row; mode 2 shows ON/OFF from
				// Main.isVibrate instead of a number.
				main.gameFont.Draw(336, 145+(int)PLINFO_OFFSET_MENU, Menu_Volume_BGM);		
			}
			else if(Menu_Volume_ModeNum == 1)
			{
				main.gameFont.Draw(336, 145+(int)PLINFO_OFFSET_MENU, Menu_Volume_SE);	
			}
			else
			{
				if(Main.isVibrate){
					main.gameFont.Draw(336, 145+(int)PLINFO_OFFSET_MENU, "ON");
				}
				else{
					main.gameFont.Draw(336, 145+(int)PLINFO_OFFSET_MENU, "OFF");
				}
			}
			
			// When music mode expects playback but BGM has stopped, after 11 silent frames the
			// random or ordered selections are restarted and any single track ends music mode.
			if(Menu_MusicPlaying == true && !SoundManager.isPlayBGM()) 
			{
				Menu_AutoPlayDuration++;
				if(Menu_AutoPlayDuration > MENU_AUTO_PLAY_DURATION)
				{
					if(Menu_MusicNum == (int)SoundManager.BGMList.RANDOM_PLAY) {
						SoundManager.PlayBGM(SoundManager.BGMList.RANDOM_PLAY, 1.0f);
					}
					else if(Menu_MusicNum == (int)SoundManager.BGMList.ORDER_PLAY) {
						SoundManager.PlayBGM(SoundManager.BGMList.ORDER_PLAY, 1.0f);
					}
					else {
						Menu_MusicPlaying = false;
					}
					Menu_AutoPlayDuration = 0;
				}
			}
			
			for(int i=0; i<4; i++)
			{
				if(GameManager.PL_StateArray[i] == GameManager.PL_State.Menu)
				{
					//自アニメーション終了、アクティベート未
					if(PLINFO_MENU_ACTIVATE[i]==false &&  PLINFO_CW[i].spAnmNum == i*(int)AnimList_PLInfo.MAX + (int)AnimList_PLInfo.Glay)
					{
						// A player newly in Menu whose marker still shows its grey animation is
						// switched to flash.
						LanveNo.System.CWManager.Anm_SetAnim_EFF(PLINFO_CW[i], (int)AnimList_PLInfo.Flash + i*(int)AnimList_PLInfo.MAX);
						PLINFO_MENU_ACTIVATE[i] = true;
					}
					else if(PLINFO_MENU_ACTIVATE[i]==true && PLINFO_CW[i].spLoopCounter > 0)
					{
						// Once activated and the current animation's loop counter is above zero,
						// the marker shows the player's colour.
						LanveNo.System.CWManager.Anm_SetAnim_EFF(PLINFO_CW[i], (int)GameManager.PL_ColorArray[i] + i*(int)AnimList_PLInfo.MAX);
					}
					
					//カーソル移動
					if((GameStick.intPadTrigger[i] & GameStick.GPAD_COM_U) != 0)
					{ //↑
						// The cursor wraps both ways over the three rows: up from 0 gives 2, and
						// down from 2 gives 0.
						PLINFO_cPos[i]--;
						if(PLINFO_cPos[i] < 0)
						{
							PLINFO_cPos[i] += Menu_count;
						}
						LanveNo.System.SoundManager.PlaySE(SoundManager.SEList.SE01_Select, 5, 5);
					}
					else if((GameStick.intPadTrigger[i] & GameStick.GPAD_COM_D) != 0)
					{ //↓
						PLINFO_cPos[i]++;
						if(PLINFO_cPos[i] >= Menu_count)
						{
							PLINFO_cPos[i] -= Menu_count;
						}
						LanveNo.System.SoundManager.PlaySE(SoundManager.SEList.SE01_Select, 5, 5);
					}
					// The marker is placed on every menu frame from the player's slot and cursor
					// row.
					PLINFO_CW[i].chrPos.Y = PLINFO_BASEPOS.Y + i*PLINFO_OFFSET_PLINFO + PLINFO_OFFSET_MENU * PLINFO_cPos[i];
					
					//いぇーい
					switch(PLINFO_cPos[i])
					{
						case 0: //GAME START
							// Start or A readies the player; B returns them to Entry, unregisters
							// them and shows the cancel message.
							if((GameStick.intPadTrigger[i] & (GameStick.GPAD_START | GameStick.GPAD_A)) != 0)
							{
								LanveNo.System.CWManager.Anm_SetAnim_EFF(PLINFO_CW[i], (int)AnimList_PLInfo.Flash + i*(int)AnimList_PLInfo.MAX);

								LanveNo.System.GameManager.PL_StateArray[i] = LanveNo.System.GameManager.PL_State.GetReady;
								SoundManager.PlaySE(SoundManager.SEList.SE00_Entry, 5, 5);
							}
							else if((GameStick.intPadTrigger[i] & GameStick.GPAD_B) != 0)
							{
								LanveNo.System.GameManager.PL_StateArray[i] = LanveNo.System.GameManager.PL_State.Entry;
								LanveNo.GameSystem.Interface.SetMessage(i, LanveNo.GameSystem.Interface.WndMsg.GET_READY_CANCEL);
								LanveNo.System.GameManager.PL_unRegistPlayer(i);
								SoundManager.PlaySE(SoundManager.SEList.SE02_Cancel, 5, 5);
							}
							break;
						case 1: //MUSIC MODE
							if((GameStick.intPadTrigger[i] & GameStick.GPAD_COM_L) != 0)
							{
								if(Main.is1stDemo || Main.isTRIAL_MODE){
									SoundManager.PlaySE(SoundManager.SEList.SE23_BarWarn, 5, 5);
								}
								else{
									// In the 4-player hell modes only player 0 may change tracks;
									// continue skips every remaining check for that player this
									// frame.
									if((Main.is4PLAYHELL_MODE_PAD && (i!=0)) || (Main.is4PLAYHELL_MODE_KB && (i!=0))){
										//メニューの音楽切替えは先頭プレイヤのみ有効
										continue;
									}
									else{
										Menu_MusicNum++;
										// Left steps the track forward and right steps it back,
										// wrapping over 14 entries, so 13 plus one gives 0.
										if(Menu_MusicNum >= 14){
											Menu_MusicNum -= 14;
										}
				
										SoundManager.PlaySE(SoundManager.SEList.SE01_Select, 5, 5);
									}
								}
							}
							if((GameStick.intPadTrigger[i] & GameStick.GPAD_COM_R) != 0)
							{
								if(Main.is1stDemo || Main.isTRIAL_MODE){
									SoundManager.PlaySE(SoundManager.SEList.SE23_BarWarn, 5, 5);
								}
								else{
									if((Main.is4PLAYHELL_MODE_PAD && (i!=0)) || (Main.is4PLAYHELL_MODE_KB && (i!=0))){
										//メニューの音楽切替えは先頭プレイヤのみ有効
										continue;
									}
									else{
										Menu_MusicNum--;
										if(Menu_MusicNum < 0)
										{
											Menu_MusicNum += 14;
										}
				
										SoundManager.PlaySE(SoundManager.SEList.SE01_Select, 5, 5);
									}
								}
							}
							if((GameStick.intPadTrigger[i] & (GameStick.GPAD_START | GameStick.GPAD_A)) != 0)
							{
								// In the first demo or trial mode, Start/A opens the marketplace
								// for this pad's player if a gamer is signed in on that index, and
								// otherwise opens a one-pane, online-only sign-in.
								if(Main.is1stDemo || Main.isTRIAL_MODE){
									SoundManager.PlaySE(SoundManager.SEList.SE23_BarWarn, 5, 5);
									SoundManager.PlaySE(SoundManager.SEList.SE00_Entry, 5, 5);

									///////////////////////////////////////
									//Xbox live Marketplaceへ転送
									///////////////////////////////////////
									Microsoft.Xna.Framework.PlayerIndex Match_Indx = (Microsoft.Xna.Framework.PlayerIndex)i;
									SignedInGamerCollection signedInGamers = Gamer.SignedInGamers; 
									
							        //ガメルに参加し、サインインしているか
							        bool signedIn = false;
							        for (int j = 0; j < signedInGamers.Count; ++j)
							        {
							             if (signedInGamers[j].PlayerIndex == Match_Indx)
							             {
							                 signedIn = true;
							             }
							        }
									
							         if (signedIn == true)
							         {
										 Guide.ShowMarketplace(Match_Indx);
									 }
									 else {
										 //サインインで止まる
										Guide.ShowSignIn(1, true);
									}
								}
								else if(Menu_MusicPlaying == true)
								{
									// Outside trial, Start/A toggles playback, starting the
									// selected index cast to a BGMList value.
									Menu_MusicPlaying = false;
									SoundManager.StopBGM();	
								}
								else
								{
									Menu_MusicPlaying = true;
									SoundManager.PlayBGM((SoundManager.BGMList)Menu_MusicNum);
								}
							}
							else if((GameStick.intPadTrigger[i] & GameStick.GPAD_B) != 0)
							{
								LanveNo.System.GameManager.PL_StateArray[i] = LanveNo.System.GameManager.PL_State.Entry;
								LanveNo.GameSystem.Interface.SetMessage(i, LanveNo.GameSystem.Interface.WndMsg.GET_READY_CANCEL);
								LanveNo.System.GameManager.PL_unRegistPlayer(i);
								SoundManager.PlaySE(SoundManager.SEList.SE02_Cancel, 5, 5);
							}
							break;
						case 2: //VOLUME
							if((GameStick.intPadTrigger[i] & GameStick.GPAD_COM_L) != 0)
							{
								if(Menu_Volume_ModeNum == 0) {
									// Left raises the selected volume and right lowers it; in mode
									// 2 either one flips vibration, and turning it on rumbles at
									// full strength for 30 frames.
									Menu_Volume_BGM++;
								}
								else if(Menu_Volume_ModeNum == 1) {
									Menu_Volume_SE++;
								}
								else{
									if(Main.isVibrate){
										Main.isVibrate = false;
									}
									else{
										Main.isVibrate = true;
										LanveNo.System.GameStick.SetVibrate(1.0f);
										VibrateTime = 30;
									}
								}
								// Levels wrap in 0 to 10: 10 plus one gives 0.
								if(Menu_Volume_BGM >= Menu_MAX_Volume) {
									Menu_Volume_BGM -= Menu_MAX_Volume;
								}
								
								if(Menu_Volume_SE >= Menu_MAX_Volume) {
									Menu_Volume_SE -= Menu_MAX_Volume;
								}
								
								
								// Both base volumes are re-sent after every change, as level*0.1.
								SoundManager.SetBaseVolume_SE((float)Menu_Volume_SE * 0.1f);
								SoundManager.SetBaseVolume_BGM((float)Menu_Volume_BGM * 0.1f);
								SoundManager.PlaySE(SoundManager.SEList.SE01_Select, 5, 5);
							}
							if((GameStick.intPadTrigger[i] & GameStick.GPAD_COM_R) != 0)
							{
								if(Menu_Volume_ModeNum == 0) {
									Menu_Volume_BGM--;
								}
								else if(Menu_Volume_ModeNum == 1) {
									Menu_Volume_SE--;
								}
								else{
									if(Main.isVibrate){
										Main.isVibrate = false;
									}
									else{
										Main.isVibrate = true;
										LanveNo.System.GameStick.SetVibrate(1.0f);
										VibrateTime = 30;
									}
								}
								// Levels wrap the other way too: 0 minus one gives 10.
								if(Menu_Volume_BGM < 0)
								{
									Menu_Volume_BGM += Menu_MAX_Volume;
								}
								if(Menu_Volume_SE < 0)
								{
									Menu_Volume_SE += Menu_MAX_Volume;
								}

								SoundManager.SetBaseVolume_SE((float)Menu_Volume_SE * 0.1f);
								SoundManager.SetBaseVolume_BGM((float)Menu_Volume_BGM * 0.1f);
								SoundManager.PlaySE(SoundManager.SEList.SE01_Select, 5, 5);
							}
							if((GameStick.intPadTrigger[i] & (GameStick.GPAD_START | GameStick.GPAD_A)) != 0)
							{
								// Start/A cycles BGM, then SE, then vibration, then back to BGM,
								// swapping the label animation to match.
								if(Menu_Volume_ModeNum == 0)
								{
									Menu_Volume_ModeNum = 1;
									LanveNo.System.CWManager.Anm_SetAnim_EFF(Menu_Volume, (int)AnimList_Title_Menu.Volume_SE);
									SoundManager.PlaySE(SoundManager.SEList.SE01_Select, 5, 5);
								}
								else if(Menu_Volume_ModeNum == 1)
								{
									Menu_Volume_ModeNum = 2;
									LanveNo.System.CWManager.Anm_SetAnim_EFF(Menu_Volume, (int)AnimList_Title_Menu.Volume_VIBRATION);
									SoundManager.PlaySE(SoundManager.SEList.SE01_Select, 5, 5);
								}
								else if(Menu_Volume_ModeNum == 2)
								{
									Menu_Volume_ModeNum = 0;
									LanveNo.System.CWManager.Anm_SetAnim_EFF(Menu_Volume, (int)AnimList_Title_Menu.Volume_BGM);
									SoundManager.PlaySE(SoundManager.SEList.SE01_Select, 5, 5);
								}
							}
							else if((GameStick.intPadTrigger[i] & GameStick.GPAD_B) != 0)
							{
								LanveNo.System.GameManager.PL_StateArray[i] = LanveNo.System.GameManager.PL_State.Entry;
								LanveNo.GameSystem.Interface.SetMessage(i, LanveNo.GameSystem.Interface.WndMsg.GET_READY_CANCEL);
								LanveNo.System.GameManager.PL_unRegistPlayer(i);
								SoundManager.PlaySE(SoundManager.SEList.SE02_Cancel, 5, 5);
							}
							break;
					}
				}
				else {
					// Players outside Menu fall back to grey and lose activation, except those in
					// GetReady, who keep the flash set when they confirmed.
					if(GameManager.PL_StateArray[i] != GameManager.PL_State.GetReady)
					{
						LanveNo.System.CWManager.Anm_SetAnim_EFF(PLINFO_CW[i], (int)AnimList_PLInfo.Glay + i*(int)AnimList_PLInfo.MAX);
						PLINFO_MENU_ACTIVATE[i] = false;
					}
				}
			}
}//if(isMenuEnable)
			//==========================================

        }//Update()
        //------------------------------------------------------
        //フレーム毎の描画
        //------------------------------------------------------
        public static void Draw(Main main) {
			// Only the background texture is drawn here, over a black clear.
			main.objGraphics.GraphicsDevice.Clear(Color.Black);
			
			main.objSprite.Begin();
			
			//タイトル
			main.objSprite.Draw(Title_BG_TEX, Vector2.Zero, Color.White);
			
			main.objSprite.End();
        }//Draw()

		
		private static void GoblinAlgo() {
			// The pacing goblin waits out cGobWaitTimer, then walks at 0.5 per frame; starting at
			// X 220 facing -1, it turns to +1 and targets 256+36 = 292.
			cGobWaitTimer--;
			if(cGobWaitTimer<0)
			{
				// Standing on the target means an end was reached, so it turns, walks, and aims at
				// the opposite end: 292 facing right, 220 facing left.
				if(Title_Goblin.chrPos.X == GobTargetPos.X)
				{
					Title_Goblin.chrDir.X *= -1;
		            LanveNo.System.CWManager.Anm_SetAnim_CHR(Title_Goblin, LanveNo.System.CWManager.AnmKind.Walk, ref Title_Goblin.chrDir);
					GobTargetPos.X = 256 + 36*Title_Goblin.chrDir.X;
				}
				
				Title_Goblin.chrPos.X += Title_Goblin.chrDir.X*0.5f;
				// Multiplying both sides by the direction makes one test work both ways: X >=
				// target when facing right, X <= target when facing left; on arrival it snaps to
				// the target and stands for 60 frames.
				if(Title_Goblin.chrPos.X*Title_Goblin.chrDir.X >= GobTargetPos.X*Title_Goblin.chrDir.X)
				{
					Title_Goblin.chrPos.X = GobTargetPos.X;
					cGobWaitTimer = GobWaitTimer;
		            LanveNo.System.CWManager.Anm_SetAnim_CHR(Title_Goblin, LanveNo.System.CWManager.AnmKind.Stand, ref Title_Goblin.chrDir);
				}
			}
		}
    }//class Title
}//namespace LanveNo
