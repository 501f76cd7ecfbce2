/*
 * Runs the between-stage skill shop, where each of up to four seats spends love points to raise
 * four skill levels and then confirms with Start. Init must run first. It records which seats are
 * playing, builds each active seat's sprite panel in its screen quadrant, loads the tip textures
 * on the first call, picks the current stage's tip text and preloads that stage's enemy sprite
 * sets. Update runs once per frame. It starts the music after a delay, reads each seat's pad
 * triggers, moves the cursor over a 2×2 skill grid, buys or refunds levels and draws the panel
 * text through gameFont. Once every active seat is ready, Update waits out a countdown, writes the
 * chosen levels back to GameManager and switches to Dungeon mode. Draw only clears the screen and
 * draws the stage tip image; all state is static and shared across these calls.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using LanveNo.System;
using LanveNo.GameSystem;




namespace LanveNo.GameMode
{
    public static class SkillSetup
    {
        /// <summary>
        /// Stored by Init and used there to load content. Update and Draw take a parameter with the
        /// same name, which hides this field inside those methods.
        /// </summary>
        static Main main;

        /// <summary>
        /// Per-seat sprite works, indexed by player number 0–3. InitCharWork fills them only for
        /// seats that become active, so entries for seats that never join stay null.
        /// </summary>
        static CharWork[] ChrFace = new CharWork[4];
        /// <summary>
        /// Each seat's panel background. Its animation index is the seat's class cast to int, which
        /// matches FIG_base..MAG_base in AnimList. It switches to AnimList.Ready once the seat
        /// confirms.
        /// </summary>
        static CharWork[] SklScreen = new CharWork[4];
        /// <summary>
        /// Skl_Last0..3 show each skill's level as it was on entry and are drawn on layer 7.
        /// Skl_Current0..3 show the level being bought and sit on layer 6 at the same spots.
        /// </summary>
        static CharWork[] Skl_Last0 = new CharWork[4];
        static CharWork[] Skl_Last1 = new CharWork[4];
        static CharWork[] Skl_Last2 = new CharWork[4];
        static CharWork[] Skl_Last3 = new CharWork[4];
        static CharWork[] Skl_Current0 = new CharWork[4];
        static CharWork[] Skl_Current1 = new CharWork[4];
        static CharWork[] Skl_Current2 = new CharWork[4];
        static CharWork[] Skl_Current3 = new CharWork[4];
        static CharWork[] Cursor = new CharWork[4];

        /// <summary>
        /// Shared backdrop work created in Init. It is the only work that Release hands back to
        /// CWManager.
        /// </summary>
        static CharWork Base;
        /// <summary>
        /// Number of Update calls to wait before the setup BGM starts.
        /// </summary>
        const int BGM_START_TIMER = 60;
        /// <summary>
        /// Counts down once per Update. After the music starts it is pushed to -1, so neither
        /// branch in Update fires again and the BGM is started once.
        /// </summary>
        static int BgmStartTimer;
        /// <summary>
        /// Latch set when all active seats are ready, so the fade-out and countdown setup happen
        /// once.
        /// </summary>
        static bool isSceneEnd;
        /// <summary>
        /// Length of the countdown, in Update calls, between everyone being ready and the switch to
        /// Dungeon mode.
        /// </summary>
        const int SCENE_END_TIMER = 60;
        static int SceneEndTimer;


        
        /// <summary>
        /// True when a seat has a panel. Init sets it for seats in the Playing state, and Update
        /// sets it later for a seat that moves into the Menu state.
        /// </summary>
        static bool[] Chr_ActiveArray = new bool[4];
        /// <summary>
        /// Quadrant offset added to every position in a seat's panel. Seat 0 is top-left, seat 1 is
        /// 224 pixels right, seat 2 is 88 down, and seat 3 is both.
        /// </summary>
        static Vector2[] OffsetPos = { new Vector2(0,0), new Vector2(224,0), new Vector2(0,88), new Vector2(224,88) }; 
        
        /// <summary>
        /// [seat,0] holds the cursor column (0 or 1) and [seat,1] the row (0 or 1). Update combines
        /// them as column + row*2 into the skill slot 0–3.
        /// </summary>
        static int[,] cPosMenu = new int[4, 2];
        /// <summary>
        /// Cursor position for each skill slot before the seat offset is added. For example, seat 3
        /// on slot 3 gives (176,88) + (224,88) = (400,176).
        /// </summary>
        static Vector2[] CursorPosBase = { new Vector2(96, 64), new Vector2(176, 64), new Vector2(96, 88), new Vector2(176, 88) };
        /// <summary>
        /// True once a seat has pressed Start to confirm; B undoes it.
        /// </summary>
        static bool[] isReady = new bool[4];

        /// <summary>
        /// Animation indices used with the SYS_SKILLSETUP kind. A level n digit is drawn with
        /// CurrentSkillPoint_0 + n or LastSkillPoint_0 + n. Since each run has eight entries,
        /// levels must stay in 0–7.
        /// </summary>
        enum AnimList
        {
            FIG_base, 
            NIN_base,
            AMA_base,
            MAG_base,
            Ready,
            Base,
            Cursor,
            CurrentSkillPoint_0,
            CurrentSkillPoint_1,
            CurrentSkillPoint_2,
            CurrentSkillPoint_3,
            CurrentSkillPoint_4,
            CurrentSkillPoint_5,
            CurrentSkillPoint_6,
            CurrentSkillPoint_7,
            LastSkillPoint_0,
            LastSkillPoint_1,
            LastSkillPoint_2,
            LastSkillPoint_3,
            LastSkillPoint_4,
            LastSkillPoint_5,
            LastSkillPoint_6,
            LastSkillPoint_7,
            MAX,
        }


        // === 以下、スキルウインドウ用郡 ===
        static Vector2 cLovePos = new Vector2(80,96);
        /// <summary>
        /// Anchor for the cost of the next level. The next level number is drawn 64 pixels to its
        /// left.
        /// </summary>
        static Vector2 reqLovePos = new Vector2(256,112);
        /// <summary>
        /// Anchor for the selected skill's name. Its explanation lines are drawn 8 and 16 pixels
        /// below it.
        /// </summary>
        static Vector2 NextSkillWordPos = new Vector2(48, 112);
        

        /// <summary>
        /// Levels per seat and skill at the time the panel was built. They are the floor that B
        /// refunds cannot go below.
        /// </summary>
        static int[,] LastSkillPoint = new int[4, 4];
        /// <summary>
        /// Levels being bought on this screen. Update caps them at 7 and copies them to
        /// GameManager.SKL_cSkillLevel only when the scene ends.
        /// </summary>
        static int[,] CurrentSkillPoint = new int[4, 4];
        



        //=== Tips情報 ===

        static bool isLoadTexture = false;
        /// <summary>
        /// Tip images, one per stage index 0–9. Because the fields are static and guarded by
        /// isLoadTexture, they are loaded on the first Init only and reused on later visits.
        /// </summary>
        static Texture2D[] TipsTEXarray = new Texture2D[10];
        /// <summary>
        /// Zero-based stage index, clamped in Init to 0..TipsTEXarray.Length-1. It selects both the
        /// tip image and the tip text.
        /// </summary>
        static int cStageNum = 1;
        /// <summary>
        /// Top-left corner where Draw places the tip image; the tip text positions below lie in the
        /// same area.
        /// </summary>
        static Vector2 TipsPos = new Vector2(48, 240);
        /// <summary>
        /// Tip image chosen for the current stage and drawn by Draw.
        /// </summary>
        static Texture2D cStipsTEX;

        /// <summary>
        /// Parallel arrays chosen in Init. Update draws cWordStr[k] at cWordPos[k] for every k
        /// below cWordStr.Length, so a position array must have at least as many entries as its
        /// strings.
        /// </summary>
        static string[] cWordStr;
        static Vector2[] cWordPos;

        //=== 日本語 ===
        static string[] WordStr_JP00 = { "ニンジャは やっぱりピンクだよね", "はだかなら タイガーせんしゃなみ" };
        static Vector2[] WordPos_JP00 = { new Vector2(48 + 160,     248), 
                                          new Vector2(48 + 160 + 48, 344),};

        static string[] WordStr_JP01 = { "ゴブリンは いろごとに とくちょうがあるぞ",
                                          "つよい","かたい","ふつう"};                                          
        /// <summary>
        /// Four strings and four positions; the last three share row 312 side by side, at x 112,
        /// 152 and 208.
        /// </summary>
        static Vector2[] WordPos_JP01 = { new Vector2(48 + 160,      248),
                                          new Vector2(48 + 64, 312), 
                                          new Vector2(48 + 104, 312), 
                                          new Vector2(48 + 160,      312),};

        static string[] WordStr_JP02 = { "ゴーストは ワープしてくるので ちゅうい", 
                                          "ゾンビは じめんから わいてくるぞ"};  
        static Vector2[] WordPos_JP02 = { new Vector2(48 + 160,   248),
                                          new Vector2(48 + 160,      264),  };

        static string[] WordStr_JP03 = { "サキュバスの たまには ちゅうい しよう", 
                                          "おうと すぐ にげてしまうよ"};    
        static Vector2[] WordPos_JP03 = { new Vector2(48 + 176,   248),
                                          new Vector2(48 + 176,      264),  };


        static string[] WordStr_JP04 = { "あつくるしい ひくうせんに ちゅうい", 
                                          "ゆだんすると てきだらけだ!"};    
        static Vector2[] WordPos_JP04 = { new Vector2(48 +   8,   248),
                                          new Vector2(48 +   8,      264),  };

        static string[] WordStr_JP05 = { "きょだい ムカデは みじかくなるほど はやくなるぞ!", 
                                          "あたまが じゃくてんだ"};
        static Vector2[] WordPos_JP05 = { new Vector2(48+128,   248),
                                          new Vector2(48+216,      272),  };

        static string[] WordStr_JP06 = { "オレたちの たたかいは まだ はじまった ばかりだ!"};         
        static Vector2[] WordPos_JP06 = { new Vector2(48+112,   248),};


        static string[] WordStr_JP07 = { "きもいミノタウロスは とてもカタくて つよい!"};
        static Vector2[] WordPos_JP07 = { new Vector2(48 + 144,   248),  };


       
        

        static string[] WordStr_JP08 = { "デーモンは ひをはくし、しかも くさいぞ!"};                
        static Vector2[] WordPos_JP08 = { new Vector2(48 + 160,  248),};


        static string[] WordStr_JP09 = { "いよいよ さいごの たたかいが はじまるのか!?"};     
        static Vector2[] WordPos_JP09 = { new Vector2(48+128, 248),};


        //=== EN ===
        static string[] WordStr_EN00 = { "ニンジャは やっぱりピンクだよね", "はだかなら タイガーせんしゃなみ" };
        /// <summary>
        /// The English sets start at y 240 and step 8 pixels per line, matching the 8-pixel line
        /// step Update uses for English text.
        /// </summary>
        static Vector2[] WordPos_EN00 = { new Vector2(48 + 160,     240), 
                                          new Vector2(48 + 160 + 48, 344),};

        static string[] WordStr_EN01 = { "GOBLIN'S COLOR SHOWS",
                                         "THEIR FEATURE.",
                                         "POWER","HARD","USUAL"};
        /// <summary>
        /// Five strings and five positions: two stacked header lines, then three words on row 312.
        /// </summary>
        static Vector2[] WordPos_EN01 = { new Vector2(48 + 160,      240),
                                          new Vector2(48 + 160,      248),
                                          new Vector2(48 + 56, 312), 
                                          new Vector2(48 + 104, 312), 
                                          new Vector2(48 + 152, 312),};

        static string[] WordStr_EN02 = { "GHOSTS CAN TELEPORT.", 
                                         "ZOMBIES SHOW UP FROM",
                                         "GROUND SUDDENLY.",
                                         "TAKE CARE BOTH."
                                        };  
        /// <summary>
        /// Four lines stacked at a fixed x, 8 pixels apart, from 240 to 264.
        /// </summary>
        static Vector2[] WordPos_EN02 = { new Vector2(48 + 160,     240),
                                          new Vector2(48 + 160,     248),
                                          new Vector2(48 + 160,     256),
                                          new Vector2(48 + 160,     264),  };

        static string[] WordStr_EN03 = { "TAKE CARE SUCCUBUS'S",
                                         "SHOT!! AND THEY RUN",
                                         "AWAY WHEN YOUR RUN",
                                         "AFTER."
                                        };    
        static Vector2[] WordPos_EN03 = { new Vector2(48 + 176,   240),
                                          new Vector2(48 + 176,   248),
                                          new Vector2(48 + 176,   256),
                                          new Vector2(48 + 176,   264),};


        static string[] WordStr_EN04 = { "TAKE CARE UGLY",
                                         "AIRSHIP.",
                                         "IT GIVES YOU A LOT",
                                         "OF MONSTERS."
                                        };    
        static Vector2[] WordPos_EN04 = { new Vector2(48 +   8,   240),
                                          new Vector2(48 +   8,   248),
                                          new Vector2(48 +   8,   256),
                                          new Vector2(48 +   8,   264),};

        static string[] WordStr_EN05 = { "HUGE CENTIPEDE RUN FASTER",
                                         "WHEN IT'S SHORT.",
                                         "WEAK POINT",
                                         "IS HEAD."};
        /// <summary>
        /// The first two lines sit at x 176 and the last two at x 264, lower down the area.
        /// </summary>
        static Vector2[] WordPos_EN05 = { new Vector2(48+128,   240),
                                          new Vector2(48+128,   248),
                                          new Vector2(48+216,   264),
                                          new Vector2(48+216,   272),  };

        static string[] WordStr_EN06 = { "OUR FIGHT JUST STARTED!!"};         
        static Vector2[] WordPos_EN06 = { new Vector2(48+112,  248),};


        static string[] WordStr_EN07 = { "PINK MINOTAUR IS STRONG",
                                         "SO HARD TO KNOCK DOWN."};
        static Vector2[] WordPos_EN07 = { new Vector2(48 + 144,    240),  
                                          new Vector2(48 + 144,    248),  };

        static string[] WordStr_EN08 = { "DAEMON VOMITS THE FIRE",
                                         "AND IS PONGY."};                
        static Vector2[] WordPos_EN08 = { new Vector2(48 + 160,    240),  
                                          new Vector2(48 + 160,    248),  };


        static string[] WordStr_EN09 = { "THE LAST BATTLE MIGHT", "START FINALLY."};     
        static Vector2[] WordPos_EN09 = { new Vector2(48+128,  240),
                                          new Vector2(48+128,  248),  };


        /// <summary>
        /// Prepares the scene for one visit. It must run before Update, which reads every array set
        /// up here, and it uses the stage number and seat states held by GameManager at that
        /// moment.
        /// </summary>
        public static void Init(Main _main)
        {
            main = _main;

            for (int PlNum = 0; PlNum < 4; PlNum++)
            {
                // Only seats already in the Playing state get a panel now. Other seats can still
                // join later through the Menu check in Update.
                if (GameManager.PL_StateArray[PlNum] == GameManager.PL_State.Playing)
                {
                    Chr_ActiveArray[PlNum] = true;
                }
                else
                {
                    Chr_ActiveArray[PlNum] = false;
                }

                // Ready flags and cursors are reset for all four seats, active or not, so a seat
                // that joins later starts unready on skill slot 0.
                isReady[PlNum] = false;
                cPosMenu[PlNum, 0] = 0;
                cPosMenu[PlNum, 1] = 0;
            }

            // The result is checked for null. If no work is returned, the backdrop is skipped and
            // the rest of Init goes on.
            Base = CWManager.GetWork();
            if (Base != null)
            {
                Base.Init(Main.CHAR_KIND.SYS_SKILLSETUP);
                CWManager.Anm_SetAnim_EFF(Base, (int)AnimList.Base, null);
                Base.chrPos.X = 48;
                Base.chrPos.Y = 64;
            }
            

            // Builds the ten panel works and copies the saved skill levels for each active seat.
            for (int PlNum = 0; PlNum < 4; PlNum++)
            {
                if (Chr_ActiveArray[PlNum])
                {
                    InitCharWork(PlNum);
                }
            }

            // The flag is static, so textures are loaded only on the first visit; later visits
            // keep the loaded Texture2D objects.
            if (!isLoadTexture)
            {
                TipsTEXarray[0] = main.objContent.Load<Texture2D>("Content/SkillSetup/Tips00");
                TipsTEXarray[1] = main.objContent.Load<Texture2D>("Content/SkillSetup/Tips01");
                TipsTEXarray[2] = main.objContent.Load<Texture2D>("Content/SkillSetup/Tips02");
                TipsTEXarray[3] = main.objContent.Load<Texture2D>("Content/SkillSetup/Tips03");
                TipsTEXarray[4] = main.objContent.Load<Texture2D>("Content/SkillSetup/Tips04");
                TipsTEXarray[5] = main.objContent.Load<Texture2D>("Content/SkillSetup/Tips05");
                TipsTEXarray[6] = main.objContent.Load<Texture2D>("Content/SkillSetup/Tips06");
                TipsTEXarray[7] = main.objContent.Load<Texture2D>("Content/SkillSetup/Tips07");
                TipsTEXarray[8] = main.objContent.Load<Texture2D>("Content/SkillSetup/Tips08");
                TipsTEXarray[9] = main.objContent.Load<Texture2D>("Content/SkillSetup/Tips09");

                
                isLoadTexture = true;
            }

            // GM_CurrentStage is one-based. Stage 1 gives index 0, and the clamp turns stage 0 or
            // lower into 0 and stage 11 or higher into 9.
            cStageNum = GameManager.GM_CurrentStage-1;

            if (cStageNum < 0)
            {
                cStageNum = 0;
            }
            else if (cStageNum >= TipsTEXarray.Length)
            {
                cStageNum = TipsTEXarray.Length-1;
            }

            // The clamp guarantees a valid index into the ten-entry array.
            cStipsTEX = TipsTEXarray[cStageNum];

            
            // The clamp keeps cStageNum in 0–9 and both switches cover every value, so cWordStr
            // and cWordPos are set on every Init.
            if (Main.isJAPANESE)
            {
                // === JP ===
                switch (cStageNum)
                {
                    case 0:
                        cWordStr = WordStr_JP00;
                        cWordPos = WordPos_JP00;
                        break;
                    case 1:
                        cWordStr = WordStr_JP01;
                        cWordPos = WordPos_JP01;
                        break;
                    case 2:
                        cWordStr = WordStr_JP02;
                        cWordPos = WordPos_JP02;
                        break;
                    case 3:
                        cWordStr = WordStr_JP03;
                        cWordPos = WordPos_JP03;
                        break;
                    case 4:
                        cWordStr = WordStr_JP04;
                        cWordPos = WordPos_JP04;
                        break;
                    case 5:
                        cWordStr = WordStr_JP05;
                        cWordPos = WordPos_JP05;
                        break;
                    case 6:
                        cWordStr = WordStr_JP06;
                        cWordPos = WordPos_JP06;
                        break;
                    case 7:
                        cWordStr = WordStr_JP07;
                        cWordPos = WordPos_JP07;
                        break;
                    case 8:
                        cWordStr = WordStr_JP08;
                        cWordPos = WordPos_JP08;
                        break;
                    case 9:
                        cWordStr = WordStr_JP09;
                        cWordPos = WordPos_JP09;
                        break;
                }
            }
            else
            {
                // === ENG ===
                switch (cStageNum)
                {
                    case 0:
                        cWordStr = WordStr_EN00;
                        cWordPos = WordPos_EN00;
                        break;
                    case 1:
                        cWordStr = WordStr_EN01;
                        cWordPos = WordPos_EN01;
                        break;
                    case 2:
                        cWordStr = WordStr_EN02;
                        cWordPos = WordPos_EN02;
                        break;
                    case 3:
                        cWordStr = WordStr_EN03;
                        cWordPos = WordPos_EN03;
                        break;
                    case 4:
                        cWordStr = WordStr_EN04;
                        cWordPos = WordPos_EN04;
                        break;
                    case 5:
                        cWordStr = WordStr_EN05;
                        cWordPos = WordPos_EN05;
                        break;
                    case 6:
                        cWordStr = WordStr_EN06;
                        cWordPos = WordPos_EN06;
                        break;
                    case 7:
                        cWordStr = WordStr_EN07;
                        cWordPos = WordPos_EN07;
                        break;
                    case 8:
                        cWordStr = WordStr_EN08;
                        cWordPos = WordPos_EN08;
                        break;
                    case 9:
                        cWordStr = WordStr_EN09;
                        cWordPos = WordPos_EN09;
                        break;
                }
            }



            


            // The scene-end countdown is not reset here. Update sets SceneEndTimer when it raises
            // isSceneEnd.
            BgmStartTimer = BGM_START_TIMER;
            isSceneEnd = false;


            // Preloads enemy sprite sets by the raw one-based stage number, not by cStageNum.
            // Stage 2, and any stage not listed, loads nothing here.
            switch (GameManager.GM_CurrentStage)
            {
                case 2:
                    break;

                case 10:
                        GameManager.SpxCollection_Load(Main.CHAR_KIND.ENE_DAEMON_LORD);
                        GameManager.SpxCollection_Load(Main.CHAR_KIND.ENE_DARK_KNIGHT_BLOOD);
                        GameManager.SpxCollection_Load(Main.CHAR_KIND.ENE_DARK_KNIGHT_BLOOD_NOS);
                        GameManager.SpxCollection_Load(Main.CHAR_KIND.ENE_DARK_KNIGHT_GOLD);
                        GameManager.SpxCollection_Load(Main.CHAR_KIND.ENE_DARK_KNIGHT_GOLD_NOS);
                        GameManager.SpxCollection_Load(Main.CHAR_KIND.ENE_MASTER_GOBLIN);
                        GameManager.SpxCollection_Load(Main.CHAR_KIND.ENE_GOBLIN2);
                        GameManager.SpxCollection_Load(Main.CHAR_KIND.ENE_GOBLIN2_CF);
                        GameManager.SpxCollection_Load(Main.CHAR_KIND.ENE_GOBLIN2_GD);
                        break;




                case 3:

                    GameManager.SpxCollection_Load(Main.CHAR_KIND.ENE_ZOMBIE);
                    GameManager.SpxCollection_Load(Main.CHAR_KIND.ENE_ZOMBIE_GOUL);
                    GameManager.SpxCollection_Load(Main.CHAR_KIND.ENE_GHOST_SPECTER);
                    GameManager.SpxCollection_Load(Main.CHAR_KIND.ENE_GHOST);
                    GameManager.SpxCollection_Load(Main.CHAR_KIND.ENE_DARK_KNIGHT);
                    GameManager.SpxCollection_Load(Main.CHAR_KIND.ENE_DARK_KNIGHT_NOS);
                    break;


                case 4:
                    GameManager.SpxCollection_Load(Main.CHAR_KIND.ENE_SUCCUBUS);
                    GameManager.SpxCollection_Load(Main.CHAR_KIND.ENE_SUCCUBUS_BLOOD);
                    GameManager.SpxCollection_Load(Main.CHAR_KIND.ENE_SUCCUBUS_LILITH);
                    GameManager.SpxCollection_Load(Main.CHAR_KIND.ENE_DRAGONOID_DARK);
                    GameManager.SpxCollection_Load(Main.CHAR_KIND.ENE_GHOST_LYCH);
                    break;

                case 5:
                    GameManager.SpxCollection_Load(Main.CHAR_KIND.ENE_GOBLIN_BALLOON);
                    GameManager.SpxCollection_Load(Main.CHAR_KIND.ENE_DRAGON_GRN);
                    break;

                case 6:
                    GameManager.SpxCollection_Load(Main.CHAR_KIND.ENE_CENTIPEDE);
                    GameManager.SpxCollection_Load(Main.CHAR_KIND.ENE_DRAGONOID);
                    
                    break;

                case 7:
                    GameManager.SpxCollection_Load(Main.CHAR_KIND.ENE_DRAGON_BLK);
                    break;

                case 8:
                    GameManager.SpxCollection_Load(Main.CHAR_KIND.ENE_SUCCUBUS_QUEEN);
                    GameManager.SpxCollection_Load(Main.CHAR_KIND.ENE_MINOTAUR_DARK);
                    break;

                case 9:
                    GameManager.SpxCollection_Load(Main.CHAR_KIND.ENE_DAEMON);
                    GameManager.SpxCollection_Load(Main.CHAR_KIND.ENE_DAEMON_HELL);
                    GameManager.SpxCollection_Load(Main.CHAR_KIND.ENE_DRAGONOID_KING);
                    break;
                



                

            }


        }
        /// <summary>
        /// Shows or hides a seat's face, level digits and cursor. SklScreen is left alone because
        /// it carries the Ready animation. All nine works must already exist, so this is only
        /// called for seats whose panel has been built.
        /// </summary>
        static void SetVisibleMenu(int PlNum, bool isVisible)
        {
            ChrFace[PlNum].isVisible = isVisible;
            
            Skl_Last0[PlNum].isVisible = isVisible;
            Skl_Last1[PlNum].isVisible = isVisible;
            Skl_Last2[PlNum].isVisible = isVisible;
            Skl_Last3[PlNum].isVisible = isVisible;

            Skl_Current0[PlNum].isVisible = isVisible;
            Skl_Current1[PlNum].isVisible = isVisible;
            Skl_Current2[PlNum].isVisible = isVisible;
            Skl_Current3[PlNum].isVisible = isVisible;

            Cursor[PlNum].isVisible = isVisible;
        }

        /// <summary>
        /// Creates the ten works of one seat's panel, places them in that seat's quadrant and
        /// copies the saved skill levels into LastSkillPoint and CurrentSkillPoint. It is called
        /// from Init for seats already playing and from Update for late joiners.
        /// </summary>
        private static void InitCharWork(int PlNum)
        {

            ChrFace[PlNum] = CWManager.GetWork();
            if (ChrFace[PlNum] != null)
            {
                ChrFace[PlNum].Init(Main.CHAR_KIND.SYS_INTERFACE);
                // The face animation in SYS_INTERFACE is 59 + 4*class + color. For example, class
                // 2 with color 1 gives 59 + 8 + 1 = 68.
                CWManager.Anm_SetAnim_EFF(ChrFace[PlNum], 59 + (4*(int)GameManager.PL_ClassArray[PlNum]) + (int)GameManager.PL_ColorArray[PlNum], null);
                ChrFace[PlNum].chrPos.X = 56+ OffsetPos[PlNum].X;
                ChrFace[PlNum].chrPos.Y = 72+ OffsetPos[PlNum].Y;
            }

            SklScreen[PlNum] = CWManager.GetWork();
            if (SklScreen[PlNum] != null)
            {
                SklScreen[PlNum].Init(Main.CHAR_KIND.SYS_SKILLSETUP);
                // The class index doubles as the AnimList entry, since FIG_base..MAG_base are 0–3.
                CWManager.Anm_SetAnim_EFF(SklScreen[PlNum], (int)GameManager.PL_ClassArray[PlNum], null);
                SklScreen[PlNum].chrPos.X = 48+ OffsetPos[PlNum].X;
                SklScreen[PlNum].chrPos.Y = 64+ OffsetPos[PlNum].Y;
            }

            Skl_Last0[PlNum] = CWManager.GetWork();
            if (Skl_Last0[PlNum] != null)
            {
                Skl_Last0[PlNum].Init(Main.CHAR_KIND.SYS_SKILLSETUP);
                // Slot layout before the seat offset: slot 0 at (120,72), slot 1 at (200,72), slot
                // 2 at (120,96) and slot 3 at (200,96), where 0x98 is 152. Each CursorPosBase
                // entry sits 24 pixels left of and 8 pixels above its slot.
                CWManager.Anm_SetAnim_EFF(Skl_Last0[PlNum], (int)AnimList.LastSkillPoint_0 + GameManager.SKL_cSkillLevel[PlNum,0], null);
                Skl_Last0[PlNum].chrPos.X = 48 + 72+ OffsetPos[PlNum].X;
                Skl_Last0[PlNum].chrPos.Y = 72+ OffsetPos[PlNum].Y;
                Skl_Last0[PlNum].chrDrawLayer = 7;
            }

            Skl_Last1[PlNum] = CWManager.GetWork();
            if (Skl_Last1[PlNum] != null)
            {
                Skl_Last1[PlNum].Init(Main.CHAR_KIND.SYS_SKILLSETUP);
                CWManager.Anm_SetAnim_EFF(Skl_Last1[PlNum], (int)AnimList.LastSkillPoint_0 + GameManager.SKL_cSkillLevel[PlNum, 1], null);
                // 48 + 0x98 = 200, so the right column of digits is 80 pixels right of the left
                // column at 120.
                Skl_Last1[PlNum].chrPos.X = 48 + 0x98 + OffsetPos[PlNum].X;
                Skl_Last1[PlNum].chrPos.Y = 72 + OffsetPos[PlNum].Y;
                Skl_Last1[PlNum].chrDrawLayer = 7;
            }
            Skl_Last2[PlNum] = CWManager.GetWork();
            if (Skl_Last2[PlNum] != null)
            {
                Skl_Last2[PlNum].Init(Main.CHAR_KIND.SYS_SKILLSETUP);
                CWManager.Anm_SetAnim_EFF(Skl_Last2[PlNum], (int)AnimList.LastSkillPoint_0 + GameManager.SKL_cSkillLevel[PlNum, 2], null);
                Skl_Last2[PlNum].chrPos.X = 48 + 72 + OffsetPos[PlNum].X;
                Skl_Last2[PlNum].chrPos.Y = 96 + OffsetPos[PlNum].Y;
                Skl_Last2[PlNum].chrDrawLayer = 7;
            }
            Skl_Last3[PlNum] = CWManager.GetWork();
            if (Skl_Last3[PlNum] != null)
            {
                Skl_Last3[PlNum].Init(Main.CHAR_KIND.SYS_SKILLSETUP);
                CWManager.Anm_SetAnim_EFF(Skl_Last3[PlNum], (int)AnimList.LastSkillPoint_0 + GameManager.SKL_cSkillLevel[PlNum, 3], null);
                Skl_Last3[PlNum].chrPos.X = 48 + 0x98 + OffsetPos[PlNum].X;
                Skl_Last3[PlNum].chrPos.Y = 96 + OffsetPos[PlNum].Y;
                Skl_Last3[PlNum].chrDrawLayer = 7;
            }



            // The current-level digits start from the same saved levels and the same places as the
            // last-level ones. They only differ once Update changes CurrentSkillPoint.
            Skl_Current0[PlNum] = CWManager.GetWork();
            if (Skl_Current0[PlNum] != null)
            {
                Skl_Current0[PlNum].Init(Main.CHAR_KIND.SYS_SKILLSETUP);
                CWManager.Anm_SetAnim_EFF(Skl_Current0[PlNum], (int)AnimList.CurrentSkillPoint_0 + GameManager.SKL_cSkillLevel[PlNum, 0], null);
                Skl_Current0[PlNum].chrPos.X = 48 + 72 + OffsetPos[PlNum].X;
                Skl_Current0[PlNum].chrPos.Y = 72 + OffsetPos[PlNum].Y;
                Skl_Current0[PlNum].chrDrawLayer = 6;
            }

            Skl_Current1[PlNum] = CWManager.GetWork();
            if (Skl_Current1[PlNum] != null)
            {
                Skl_Current1[PlNum].Init(Main.CHAR_KIND.SYS_SKILLSETUP);
                CWManager.Anm_SetAnim_EFF(Skl_Current1[PlNum], (int)AnimList.CurrentSkillPoint_0 + GameManager.SKL_cSkillLevel[PlNum, 1], null);
                Skl_Current1[PlNum].chrPos.X = 48 + 0x98 + OffsetPos[PlNum].X;
                Skl_Current1[PlNum].chrPos.Y = 72 + OffsetPos[PlNum].Y;
                Skl_Current1[PlNum].chrDrawLayer = 6;
            }
            Skl_Current2[PlNum] = CWManager.GetWork();
            if (Skl_Current2[PlNum] != null)
            {
                Skl_Current2[PlNum].Init(Main.CHAR_KIND.SYS_SKILLSETUP);
                CWManager.Anm_SetAnim_EFF(Skl_Current2[PlNum], (int)AnimList.CurrentSkillPoint_0 + GameManager.SKL_cSkillLevel[PlNum, 2], null);
                Skl_Current2[PlNum].chrPos.X = 48 + 72 + OffsetPos[PlNum].X;
                Skl_Current2[PlNum].chrPos.Y = 96 + OffsetPos[PlNum].Y;
                Skl_Current2[PlNum].chrDrawLayer = 6;
            }
            Skl_Current3[PlNum] = CWManager.GetWork();
            if (Skl_Current3[PlNum] != null)
            {
                Skl_Current3[PlNum].Init(Main.CHAR_KIND.SYS_SKILLSETUP);
                CWManager.Anm_SetAnim_EFF(Skl_Current3[PlNum], (int)AnimList.CurrentSkillPoint_0 + GameManager.SKL_cSkillLevel[PlNum, 3], null);
                Skl_Current3[PlNum].chrPos.X = 48 + 0x98 + OffsetPos[PlNum].X;
                Skl_Current3[PlNum].chrPos.Y = 96 + OffsetPos[PlNum].Y;
                Skl_Current3[PlNum].chrDrawLayer = 6;
            }

            Cursor[PlNum] = CWManager.GetWork();
            if (Cursor[PlNum] != null)
            {
                Cursor[PlNum].Init(Main.CHAR_KIND.SYS_SKILLSETUP);
                CWManager.Anm_SetAnim_EFF(Cursor[PlNum], (int)AnimList.Cursor, null);
                // The starting spot (96,64) plus the offset equals CursorPosBase[0], matching the
                // reset cursor.
                Cursor[PlNum].chrPos.X = 48 + 48 + OffsetPos[PlNum].X;
                Cursor[PlNum].chrPos.Y = 64 +  OffsetPos[PlNum].Y;
                Cursor[PlNum].chrDrawLayer = 6;
            }


            // Both arrays start from the saved levels. This lets a purchase be undone, but never
            // below the level the seat had when the panel was built.
            for (int x = 0; x < 4; x++)
            {
                LastSkillPoint[PlNum, x] = GameManager.SKL_cSkillLevel[PlNum, x];
                CurrentSkillPoint[PlNum, x] = LastSkillPoint[PlNum, x];
            }

        }

        /// <summary>
        /// Hands back the backdrop work only.
        /// </summary>
        public static void Release(Main main)
        {
            CWManager.ReleaseWork(Base);
        }




        /// <summary>
        /// Called once per frame after Init. It handles the BGM delay, late joiners, each seat's
        /// input and panel text, the all-ready check, the end countdown and the tip text.
        /// </summary>
        public static void Update(Main main)
        {
            // With a start value of 60, the timer reaches 0 after 60 calls. On the next call the
            // music starts and the timer drops to -1, so the BGM starts only once.
            if (BgmStartTimer > 0) BgmStartTimer--;
            else if(BgmStartTimer == 0)
            {
                BgmStartTimer--;
                SoundManager.PlayBGM(SoundManager.BGMList.BGM07_SetUp, 1.0f);
            }

            for (int PlNum = 0; PlNum < 4; PlNum++)
            {
                // A seat that was not active but whose state is now Menu joins mid-scene. It gets
                // a full panel and is counted in the ready check from this frame on.
                if (!Chr_ActiveArray[PlNum] && GameManager.PL_StateArray[PlNum] == GameManager.PL_State.Menu)
                {
                    GameManager.PL_SetVisiblity(false);
                    InitCharWork(PlNum);
                    Chr_ActiveArray[PlNum] = true;
                }

                if (Chr_ActiveArray[PlNum])
                {


                    // === アニメ ===
                    CWManager.Anm_UpdateAnimation(SklScreen[PlNum], 1);
                    if (!isReady[PlNum])
                    {
                        // intPadTrigger is tested, so each press acts once. Left and right set the
                        // column, and up and down set the row, directly with no wrap-around; the
                        // select sound plays even if the cursor is already there.
                        if ((GameStick.intPadTrigger[PlNum] & GameStick.GPAD_L_L) != 0)
                        {
                            SoundManager.PlaySE(SoundManager.SEList.SE01_Select, 0, 0);
                            cPosMenu[PlNum, 0] = 0;
                        }
                        if ((GameStick.intPadTrigger[PlNum] & GameStick.GPAD_L_R) != 0)
                        {
                            SoundManager.PlaySE(SoundManager.SEList.SE01_Select, 0, 0);
                            cPosMenu[PlNum, 0] = 1;
                        }
                        if ((GameStick.intPadTrigger[PlNum] & GameStick.GPAD_L_U) != 0)
                        {
                            SoundManager.PlaySE(SoundManager.SEList.SE01_Select, 0, 0);
                            cPosMenu[PlNum, 1] = 0;
                        }
                        if ((GameStick.intPadTrigger[PlNum] & GameStick.GPAD_L_D) != 0)
                        {
                            SoundManager.PlaySE(SoundManager.SEList.SE01_Select, 0, 0);
                            cPosMenu[PlNum, 1] = 1;
                        }

                        // Slot index from column and row. For example, column 1 and row 1 give 1 +
                        // 1*2 = 3, the bottom-right skill.
                        int i = (cPosMenu[PlNum, 0] + (cPosMenu[PlNum, 1] * 2));
                        Cursor[PlNum].chrPos = CursorPosBase[i] + OffsetPos[PlNum];
                        
                        // The cap only affects the displayed value; the stored love points are not
                        // changed.
                        int cLovePoint = GameManager.PL_LovePoint[PlNum];
                        if (cLovePoint > 999)
                        {
                            cLovePoint = 999;
                        }

                        // Panel text is drawn from Update through gameFont every frame the seat is
                        // not ready. The +1 lowers the number by one pixel.
                        main.gameFont.Draw((int)(cLovePos.X + OffsetPos[PlNum].X), (int)(cLovePos.Y + OffsetPos[PlNum].Y + 1), cLovePoint);
                        


                        // Level 7 is the highest, since AnimList has digits for 0–7 only. At that
                        // level, dashes replace the next level and cost, and a fixed line says no
                        // more can be bought.
                        if (CurrentSkillPoint[PlNum,i] >= 7)
                        {
                            main.gameFont.Draw((int)(NextSkillWordPos.X + OffsetPos[PlNum].X), (int)(NextSkillWordPos.Y + OffsetPos[PlNum].Y + 1), 
                                Main.SKL_SkillName[(int)GameManager.PL_ClassArray[PlNum], i]);
                            main.gameFont.Draw((int)(reqLovePos.X + OffsetPos[PlNum].X - 64), (int)(reqLovePos.Y + OffsetPos[PlNum].Y + 1), "-");
                            main.gameFont.Draw((int)(reqLovePos.X + OffsetPos[PlNum].X - 16), (int)(reqLovePos.Y + OffsetPos[PlNum].Y), "---");

                            if (Main.isJAPANESE)
                            {
                                main.gameFont.Draw((int)(NextSkillWordPos.X + OffsetPos[PlNum].X), (int)(NextSkillWordPos.Y + OffsetPos[PlNum].Y + 1 + 16), "もう　じゅうぶんに　つよいです。");
                            }
                            else
                            {
                                main.gameFont.Draw((int)(NextSkillWordPos.X + OffsetPos[PlNum].X), (int)(NextSkillWordPos.Y + OffsetPos[PlNum].Y + 1 + 8), "YOU HAVE ENOUGH SKILLS...");
                                main.gameFont.Draw((int)(NextSkillWordPos.X + OffsetPos[PlNum].X), (int)(NextSkillWordPos.Y + OffsetPos[PlNum].Y + 1 + 16), " ALREADY...");
                            }
                        }
                        else
                        {
                            // For a skill below 7, the next level is current + 1 and its text is
                            // looked up at that level. Japanese uses one explanation line (entry
                            // 1) 16 pixels down, while English uses entries 0 and 1 at 8 and 16
                            // pixels down.
                            main.gameFont.Draw((int)(NextSkillWordPos.X + OffsetPos[PlNum].X), (int)(NextSkillWordPos.Y + OffsetPos[PlNum].Y + 1),
                                Main.SKL_SkillName[(int)GameManager.PL_ClassArray[PlNum], i]);

                            if (Main.isJAPANESE)
                            {
                                main.gameFont.Draw((int)(NextSkillWordPos.X + OffsetPos[PlNum].X), (int)(NextSkillWordPos.Y + OffsetPos[PlNum].Y + 1 + 16), 
                                    Main.SKL_ExplainSkill_JP[(int)GameManager.PL_ClassArray[PlNum],i, CurrentSkillPoint[PlNum,i]+1, 1]);
                            }
                            else
                            {
                                main.gameFont.Draw((int)(NextSkillWordPos.X + OffsetPos[PlNum].X), (int)(NextSkillWordPos.Y + OffsetPos[PlNum].Y + 1 + 8), 
                                    Main.SKL_ExplainSkill_EN[(int)GameManager.PL_ClassArray[PlNum], i, CurrentSkillPoint[PlNum, i] + 1, 0]);
                                main.gameFont.Draw((int)(NextSkillWordPos.X + OffsetPos[PlNum].X), (int)(NextSkillWordPos.Y + OffsetPos[PlNum].Y + 1 + 16), 
                                    Main.SKL_ExplainSkill_EN[(int)GameManager.PL_ClassArray[PlNum], i, CurrentSkillPoint[PlNum, i] + 1, 1]);
                            }
                            

                            // Next level number and its cost. For example, at level 2 it shows 3
                            // and SKL_SkillReqLovePoint[class, slot, 3].
                            main.gameFont.Draw((int)(reqLovePos.X + OffsetPos[PlNum].X - 64), (int)(reqLovePos.Y + OffsetPos[PlNum].Y + 1),
                                        CurrentSkillPoint[PlNum, i] + 1);
                            main.gameFont.Draw((int)(reqLovePos.X + OffsetPos[PlNum].X), (int)(reqLovePos.Y + OffsetPos[PlNum].Y), 
                                Main.SKL_SkillReqLovePoint[(int)GameManager.PL_ClassArray[PlNum], i, CurrentSkillPoint[PlNum, i] + 1]);
                        }


                        // A buys the next level of the selected skill. The continue at level 7,
                        // and the one in the B branch, skip the rest of this seat's frame,
                        // including the digit refresh, SetGold and the Start check.
                        if ((GameStick.intPadTrigger[PlNum] & GameStick.GPAD_A) != 0)
                        {


                            if (CurrentSkillPoint[PlNum, i] >= 7)
                            {
                                SoundManager.PlaySE(SoundManager.SEList.SE02_Cancel, 0, 0);
                                continue;
                            }

                            // The purchase goes through only if the seat can pay the full cost.
                            // For example, with 150 points and a cost of 100, 50 remain and the
                            // level goes up by one.
                            if (GameManager.PL_LovePoint[PlNum] >= Main.SKL_SkillReqLovePoint[(int)GameManager.PL_ClassArray[PlNum], i, CurrentSkillPoint[PlNum, i] + 1])
                            {
                                SoundManager.PlaySE(SoundManager.SEList.SE00_Entry, 0, 0);
                                GameManager.PL_LovePoint[PlNum] -= Main.SKL_SkillReqLovePoint[(int)GameManager.PL_ClassArray[PlNum], i, CurrentSkillPoint[PlNum, i] + 1];
                                CurrentSkillPoint[PlNum, i]++;


                            }
                            else
                            {
                                SoundManager.PlaySE(SoundManager.SEList.SE02_Cancel, 0, 0);
                            }

                            
                        }

                        // B undoes one purchase, but only while the level is above the level on
                        // entry.
                        if ((GameStick.intPadTrigger[PlNum] & GameStick.GPAD_B) != 0)
                        {
                            if (CurrentSkillPoint[PlNum, i] <= LastSkillPoint[PlNum, i])
                            {
                                SoundManager.PlaySE(SoundManager.SEList.SE02_Cancel, 0, 0);
                                continue;
                            }
                            SoundManager.PlaySE(SoundManager.SEList.SE02_Cancel, 0, 0);
                            // The refund is the cost stored at the current level, which is what A
                            // charged to reach it. For example, buying level 3 charged cost[3],
                            // and B at level 3 returns cost[3] and drops back to 2.
                            GameManager.PL_LovePoint[PlNum] += Main.SKL_SkillReqLovePoint[(int)GameManager.PL_ClassArray[PlNum], i, CurrentSkillPoint[PlNum, i]];
                            CurrentSkillPoint[PlNum, i]--;

                        }


                        // Re-syncs the four current-level digits with CurrentSkillPoint after any
                        // change this frame.
                        CWManager.Anm_SetAnim_EFF(Skl_Current0[PlNum], (int)AnimList.CurrentSkillPoint_0 + CurrentSkillPoint[PlNum, 0], null);
                        CWManager.Anm_SetAnim_EFF(Skl_Current1[PlNum], (int)AnimList.CurrentSkillPoint_0 + CurrentSkillPoint[PlNum, 1], null);
                        CWManager.Anm_SetAnim_EFF(Skl_Current2[PlNum], (int)AnimList.CurrentSkillPoint_0 + CurrentSkillPoint[PlNum, 2], null);
                        CWManager.Anm_SetAnim_EFF(Skl_Current3[PlNum], (int)AnimList.CurrentSkillPoint_0 + CurrentSkillPoint[PlNum, 3], null);

                        // Passes the updated love point total to Interface.SetGold every frame.
                        Interface.SetGold(PlNum, GameManager.PL_LovePoint[PlNum]);

                        // === 「すきる きめた」 ===
                        if ((GameStick.intPadTrigger[PlNum] & GameStick.GPAD_START) != 0)
                        {
                            // Start confirms even if points remain. The panel background switches
                            // to the Ready animation, and the cursor, face and digits are hidden.
                            SoundManager.PlaySE(SoundManager.SEList.SE00_Entry, 0, 0);
                            CWManager.Anm_SetAnim_EFF(SklScreen[PlNum], (int)AnimList.Ready, null);
                            SetVisibleMenu(PlNum, false);
                            isReady[PlNum] = true;
                        }

                    }
                    else
                    {
                        // While ready, only B is read. It cancels readiness, shows the panel again
                        // and restores the class animation.
                        if ((GameStick.intPadTrigger[PlNum] & GameStick.GPAD_B) != 0)
                        {
                            SoundManager.PlaySE(SoundManager.SEList.SE02_Cancel, 0, 0);
                            SetVisibleMenu(PlNum, true);

                            CWManager.Anm_SetAnim_EFF(SklScreen[PlNum], (int)GameManager.PL_ClassArray[PlNum], null);
                            isReady[PlNum] = false;
                        }

                    }

                }

            }


            // === 4人のスキルが決定されているか確認して、次シーンへ ===
            bool isFinish = true;
            // The scene ends only when every active seat is ready. If no seat is active at all,
            // isFinish stays true and the scene ends right away.
            for (int x = 0; x < 4; x++)
            {
                if (Chr_ActiveArray[x])
                {
                    if (!isReady[x])
                    {
                        isFinish = false;
                    }
                }
            }

            // The latch makes the BGM fade and panel hiding happen once.
            if (isFinish && !isSceneEnd)
            {
                isSceneEnd = true;
                SceneEndTimer = SCENE_END_TIMER;
                SoundManager.SetFadeOutBGM(0.75f);

                // Null entries, belonging to seats that never joined, are skipped.
                for (int x = 0; x < SklScreen.Length; x++)
                {
                    if (SklScreen[x] != null)
                    {
                        SklScreen[x].isVisible = false;
                    }
                }

            }

            if (isSceneEnd)
            {
                // The timer is set to 60 and decremented in the same call as the latch, reaching
                // 59. It goes below zero 60 calls later, and only then do the levels get committed
                // and the mode change.
                SceneEndTimer--;
                if (SceneEndTimer < 0)
                {
                    for (int x = 0; x < 4; x++)
                    {
                        if (Chr_ActiveArray[x])
                        {
                            // Commits the bought levels for active seats to GameManager and
                            // updates the on-screen skill levels. Inactive seats keep their stored
                            // values.
                            GameManager.SKL_cSkillLevel[x, 0] = CurrentSkillPoint[x, 0];
                            GameManager.SKL_cSkillLevel[x, 1] = CurrentSkillPoint[x, 1];
                            GameManager.SKL_cSkillLevel[x, 2] = CurrentSkillPoint[x, 2];
                            GameManager.SKL_cSkillLevel[x, 3] = CurrentSkillPoint[x, 3];

                            Interface.SetSkillLV(x, 0, CurrentSkillPoint[x, 0]);
                            Interface.SetSkillLV(x, 1, CurrentSkillPoint[x, 1]);
                            Interface.SetSkillLV(x, 2, CurrentSkillPoint[x, 2]);
                            Interface.SetSkillLV(x, 3, CurrentSkillPoint[x, 3]);

                        }

                    }
                // The game state is set to MG_GETREADY before the switch to Dungeon mode.
                GameManager.SetGameState(GameManager.GAME_State.MG_GETREADY);
                main.ChangeGameMode(Main.GAMEMODE.Dungeon);
                }
            }

            // === ゲームノート描画 ===
            for(int PlNum = 0;PlNum < cWordStr.Length;PlNum++)
            {
                // The stage tips are drawn every frame, whatever each seat's state. The loop index
                // runs over the strings and also picks the matching position.
                main.gameFont.Draw((int)cWordPos[PlNum].X, (int)cWordPos[PlNum].Y, cWordStr[PlNum]);
            }


        }
        /// <summary>
        /// Clears to black and draws the stage tip image at TipsPos in its own sprite batch. The
        /// panel text and tip strings are drawn from Update through gameFont, not here.
        /// </summary>
        public static void Draw(Main main)
        {
            main.objGraphics.GraphicsDevice.Clear(Color.Black);
            
            main.objSprite.Begin();
            main.objSprite.Draw(cStipsTEX, TipsPos, Color.White);
            main.objSprite.End();
        }
    }
}
