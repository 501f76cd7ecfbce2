/*
 * Plays the game's ending: a band on stage performs to the ending BGM while lyrics and staff
 * credits scroll across the screen, a crowd of goblins stands in front, and players can set off
 * bombs. Init loads the background once, picks a lyric set by game mode, takes work slots from
 * CWManager for every on-screen object, arranges them and starts the BGM. Update runs once per
 * frame. It counts StartTimer down, then counts MusicTimer up, and triggers band animations, lyric
 * and credit slides, the groupie and YK2 state machines and the finale on exact MusicTimer values.
 * All state is static, so Init must run before Update each time the mode is entered. Release hands
 * the slots back and resets the game.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using LanveNo.System;
using LanveNo.Action;
using LanveNo.EnemyAlgo;

namespace LanveNo.GameMode
{
    /// <summary>
    /// Every field and method is static, so only one ending can run at a time, and each run depends
    /// on Init resetting the shared fields.
    /// </summary>
    class Ending
    {
        /// <summary>
        /// Init stores this and uses it for content loading and the timestep setting; Update, Draw
        /// and Release use the Main passed to them.
        /// </summary>
        private static Main main;   // メイン
        /// <summary>
        /// Loaded from "Content/Ending/BackGround" on the first Init only, and kept across later
        /// runs of the ending.
        /// </summary>
        private static Texture2D EndingMainScreen;  // 背景
        /// <summary>
        /// Set after the first load so that later Init calls reuse the background texture instead
        /// of loading it again.
        /// </summary>
        private static bool isLoadTexture = false;
        /// <summary>
        /// The two bars are drawn on layer 7. The top one sits at Y -184 and the bottom one at Y
        /// 304, the same Y as the lyric line.
        /// </summary>
        private static CharWork BlackMask_TOP;         //黒帯
        private static CharWork BlackMask_BOTTOM;      //黒帯

        /// <summary>
        /// Update refers to these slots by index: 0 is the PRN figure at the centre, 1 MAG, 2 NIN,
        /// 3 AMA and 4 FIG.
        /// </summary>
        private static CharWork[] BandCharaCW = new CharWork[5];        //バンドメンバー描画用
        private static CharWork SpeakerL;               //スピーカー
        private static CharWork SpeakerR;               //スピーカー
        private static CharWork Mic;                    //マイク

        /// <summary>
        /// Sizes the four parallel letter arrays below. OSHIMAI itself is sized with a literal 4,
        /// so changing the letter count means changing both.
        /// </summary>
        private static int OSHIMAI_WORD_NUM = 4;        // おしまい文字の個数
        private static CharWork[] OSHIMAI = new CharWork[4];
        /// <summary>
        /// Each letter flies from its start point to its end point along an arc once MusicTimer
        /// passes MUSIC_OVER.
        /// </summary>
        private static Vector2[] OSHIMAI_StartPOS = new Vector2[OSHIMAI_WORD_NUM];
        private static Vector2[] OSHIMAI_EndPOS = new Vector2[OSHIMAI_WORD_NUM];
        private static Vector2[] OSHIMAI_cPOS = new Vector2[OSHIMAI_WORD_NUM];
        /// <summary>
        /// Per-letter progress along the flight, from 0.0 at the start point to 1.0 at the end
        /// point, clamped at 1.0.
        /// </summary>
        private static float[] OSHIMAI_MoveValue = new float[OSHIMAI_WORD_NUM];

        /// <summary>
        /// Number of Update frames counted down before the song starts and MusicTimer begins to
        /// advance.
        /// </summary>
        private static int START_TIME = 120;                      //演奏開始までの時間
        /// <summary>
        /// These three values are the resting X centres for FIG, AMA and PRI, and the sway offsets
        /// are added to them. Bomb also uses FIG_BASE_POS and AMA_BASE_POS to keep the mic between
        /// X 246 and 394.
        /// </summary>
        private static float FIG_BASE_POS = 246.0F;
        private static float AMA_BASE_POS = 394.0F;
        private static float PRI_BASE_POS = 320.0F;

        /// <summary>
        /// Matches the crowd grid built in Init: 4 rows of 20 cells is 80, minus 10 cells skipped
        /// in row 0 and 8 in row 1, which leaves 62.
        /// </summary>
        private static int MAX_GOBLIN = 62;              //ゴブリンの数
        private static CharWork[] GobCW = new CharWork[MAX_GOBLIN];	// ワークエリア
        private static Vector2[] GobPos = new Vector2[MAX_GOBLIN];

        /// <summary>
        /// Ring index into BombCW. Bomb wraps it to 0 after slot 7, so a ninth bomb restarts the
        /// animation in slot 0.
        /// </summary>
        private static int cBombCount = 0;             // 次の爆発使用枠
        private static int MAX_BOMB = 8;                // 爆弾の弾数
        private static CharWork[] BombCW = new CharWork[MAX_BOMB];
        /// <summary>
        /// Collision settings passed with every bomb animation. Init fills them in.
        /// </summary>
        private static Act BombAct = new Act();
        /// <summary>
        /// Scratch position for the scripted finale bombs in Update. BombRandom uses its own local
        /// variable of the same name.
        /// </summary>
        private static Vector2 BombPos = Vector2.Zero;

        /// <summary>
        /// State of the groupie sequence. It runs from 0 (waiting) through 1 (falling), 2 (landing)
        /// and 3 (standing) to 4–7, which follow the song sections.
        /// </summary>
        private static int SacTimer;                    // サキュバス実行内容カウンタ
        /// <summary>
        /// Init sets this from the survive score to a value from 2 to 8. The array is sized for 8,
        /// and the loops in Update and Release use this count.
        /// </summary>
        private static int MAX_SACCUBUS = 8;            // サキュバス数
        private static CharWork[] SacCW = new CharWork[MAX_SACCUBUS];
        /// <summary>
        /// Landing points for the groupies in order of use. Each pair is mirrored about X 320
        /// (140/500, 60/580, 100/540, 180/460), so any even count stays symmetric. Y 144 is the
        /// landing height.
        /// </summary>
        private static Vector2[] SacPos = new Vector2[]
        {
            new Vector2(140,144),
            new Vector2(500,144),
            new Vector2(60,144),
            new Vector2(580,144),
            new Vector2(100,144),
            new Vector2(540,144),
            new Vector2(180,144),
            new Vector2(460,144)
        };
        /// <summary>
        /// Sway phase for the groupies in states 4–7. It starts at -0.75 and grows by 0.025 per
        /// frame once SacTimer is above 2.
        /// </summary>
        private static float SacYure;
        
        /// <summary>
        /// Resting point of the YK2 figure. It enters from X 700 and comes to rest here.
        /// </summary>
        private static Vector2 YK2_Pos = new Vector2(384, 144);
        /// <summary>
        /// State of the YK2 sequence, from 0 (entry pending) to 9 (leaving upward).
        /// </summary>
        private static int YK2_Timer;
        private static CharWork YK2_CW;                 //ワークエリア
        private static bool isYK2Man;                   //YK-２マン出現判定
        /// <summary>
        /// Sway phases for the YK2 figure. X grows by 0.05 and Y by 0.025 per frame, giving ±5 px
        /// and ±3 px of motion.
        /// </summary>
        private static float YK2_yureX;                 //ユレ値Ｘ
        private static float YK2_yureY;                 //ユレ値Ｙ

        /// <summary>
        /// MusicTimer markers for the song sections. The switch in Update repeats 870, 2220, 2880,
        /// 2890, 4430, 5300 and 5500 as literals, so a change here must also be made there.
        /// </summary>
        private static int SONG_START = 870;            //お姫様
        private static int SONG_B_MELODY = 2220;        //Bメロ
        private static int SONG_B_MELODY2 = 2880;       //２回目Bメロ
        private static int SONG_SABI = 2890;            //サビ
        private static int SONG_OVER = 4430;            //エンディング演出
        private static int ROLLUP = 5300;               //エンディング演出
        private static int MUSIC_OVER = 5500;           //曲終了
        /// <summary>
        /// Starts at START_TIME and counts down. At 0 the song starts and the value drops to -1; it
        /// stays negative from then on, which selects the running branch in Update.
        /// </summary>
        private static int StartTimer;                  //演奏開始までの時間
        /// <summary>
        /// Frames since the song started. Update holds it at 5600 once the song is over.
        /// </summary>
        private static int MusicTimer;                  //ミュージック経過時間
        private static Vector2 UpVec = new Vector2(0, -1);
        /// <summary>
        /// Turns on the AMA and FIG sway from the song start until 5500.
        /// </summary>
        private static bool isYure;                     // 歌い手がゆれている演出中
        /// <summary>
        /// Adds the PRN sway. It is on from 2220 to 2889.
        /// </summary>
        private static bool isHimeYure;                 // 姫がゆれている演出中
        /// <summary>
        /// Shared sway phase. It grows by 0.05 per frame while isYure is true, one cycle being
        /// about 126 frames, and also drives the groupie X in states 1–3.
        /// </summary>
        private static float Yura;
        /// <summary>
        /// Set once an end letter has finished its flight and begins its small bounce. Only after
        /// that does Start return to the title.
        /// </summary>
        private static bool isAllOver;
        private static Random rnd = new Random();

        #region クレジット--------------------
        /// <summary>
        /// Sprite showing the credit image. It slides in step with the caption text drawn by the
        /// font.
        /// </summary>
        private static CharWork CreditCW;
        private static Vector2 Cre_cPos;
        private static Vector2 Cre_StopPos;
        private static int cCreNum;
        /// <summary>
        /// Slide state of the current credit. It follows the same In, Disp, Out, NoDisp cycle as
        /// the lyrics.
        /// </summary>
        private static NameState cCreState;

        /// <summary>
        /// Slide states shared by lyrics and credits. In moves the entry 40 px left per frame until
        /// it reaches its stop X. Disp holds it there. Out moves it left again until it is 400 px
        /// past the stop X. Then the entry goes to NoDisp and the index advances.
        /// </summary>
        private enum NameState
        {
            NoDisp,     // なし
            In,         // 登場
            Disp,       // 表示
            Out         // 退場
        };

        /// <summary>
        /// Animation numbers passed to Anm_SetAnim_EFF for SYS_END_CHARA slots. The members before
        /// END_WORD_00 number 0 to 23 in order, so MIC_Bound is 1, and pinning END_WORD_00 to 24
        /// keeps the four letters at 24–27.
        /// </summary>
        private enum AnimList 
        {
            MIC_Stand1,			// マイクスタンド
            MIC_Bound,			// マイク弾む

            PRN_CHANGE,			// プリン変化
            PRN_Stand,			// プリン待機
            MAG_Stand,			// 魔王ノーラ待機
            NIN_Stand,			// 忍者マイ待機
            AMA_Stand1,			// アマツキ待機１
            AMA_Stand2,			// アマツキ待機２
            FIG_Stand,			// フィガロ待機

            PRN_Act01_OJIGI,        // プリン演奏項目01
            PRN_Act02_WAKUWAKU,     // プリン演奏項目02
            PRN_Act03_A_MELODY,     // プリン演奏項目03
            PRN_Act04_B_MELODY,     // プリン演奏項目04
            PRN_Act05_SABI,         // プリン演奏項目05
            PRN_Act06_BYEBYE,       // プリン演奏項目06

            MAG_Act01,
            NIN_Act01,
            AMA_Act01,
            AMA_Act02,
            FIG_Act01,
            FIG_Act02,
            FIG_Act03,
            SPEAKER01,			// スピーカー 上
            SPEAKER00,			// スピーカー 下
            END_WORD_00 = 24,			// 下段　歌
            END_WORD_01,    			// 下段　会
            END_WORD_02,      			// 下段　し
            END_WORD_03,	    		// 下段　ま
        };

        /// <summary>
        /// Animation numbers for CreditCW, 0 to 15 in declaration order. Each credit entry picks
        /// one through CreditSpNum.
        /// </summary>
        private enum CreditAnimList
        {
            KARU_GAMO,
            OREDOKORO,
            GONCHICHI,
            ARIGA10,
            NACHAN,
            AYA_N,
            YK_2,
            ERO_I,
            TAKA_D,
            SAKAI,
            TOMOCHAN,
            SUDAPIN,
            ANCIENT_CORP_2010,
            THANK_YOU_FOR_PLAYINT,  // THANK YOU FOR PLAYING?!!
            OTHER_ANCIENT_STAFF,
            MAMOTTE_KNIGHT_STAFF    // MAMOTTEKNIGHT STAFF
        }

        /// <summary>
        /// Animation numbers used for the succubus kinds. The values are explicit and not in
        /// declaration order; Warp is 24 and sits among the 30s.
        /// </summary>
        private enum SacAnm
        {
            Stand = 0,
            Walk = 3,
            Damage = 6,
            Dead = 9,
            Run = 12,
            Drop = 15,
            Attack = 18,
            Attack2 = 21,
            jumping = 30,
            yubisasai = 31,
            hassuru = 32,
            Warp = 24,
            Landing = 33,
            MAX = 34
        }

        /// <summary>
        /// Caption text for each credit entry. This array, CreditSpNum, CreditInTimer and
        /// CreditOutTimer each hold 23 entries and are read with the same index, so they must keep
        /// the same length and order.
        /// </summary>
        static private string[] CreditCaption =
        {//            ---------------------------
            " ",
            "PRODUCER",
            "DIRECTOR",
            "MAIN PROGRAM",
            "PROGRAM SUPPORT",
            "MAIN GRPAHIC",
            "GRPAHIC SUPPORT",
            "GRPAHIC SUPPORT",
            "MUSIC COMPOSER",
            "SOUND COMPOSER",
            "SOUND SUPPORT",
            "PLANNER",
            "TRANSLATION SUPPORT",
            "TRANSLATION SUPPORT",
            "PACKAGE ILLUST&DESIGN(JP)",
            "PACKAGE ILLUST&DESIGN(EN)",
            "HARUNA MIZUSE ILLUSTRATION",
            "WEB DESIGN",
            "NAME WRITER ON CARTRIDGE",
            "EXECTIVE PRODUCER",
            "SPECIAL THANKS",
            " ",
            " "
        };
        /// <summary>
        /// For each credit entry, the CreditAnimList image shown on CreditCW while that entry's
        /// caption is on screen.
        /// </summary>
        static private int[] CreditSpNum =
        {
            (int)CreditAnimList.MAMOTTE_KNIGHT_STAFF,
            (int)CreditAnimList.YK_2,
            (int)CreditAnimList.KARU_GAMO,
            (int)CreditAnimList.KARU_GAMO,
            (int)CreditAnimList.OREDOKORO,
            (int)CreditAnimList.KARU_GAMO,
            (int)CreditAnimList.GONCHICHI,
            (int)CreditAnimList.ARIGA10,
            (int)CreditAnimList.YK_2,
            (int)CreditAnimList.KARU_GAMO,
            (int)CreditAnimList.ERO_I,
            (int)CreditAnimList.KARU_GAMO,
            (int)CreditAnimList.TAKA_D,
            (int)CreditAnimList.SAKAI,
            (int)CreditAnimList.GONCHICHI,
            (int)CreditAnimList.AYA_N,
            (int)CreditAnimList.NACHAN,
            (int)CreditAnimList.TAKA_D,
            (int)CreditAnimList.SUDAPIN,
            (int)CreditAnimList.TOMOCHAN,
            (int)CreditAnimList.OTHER_ANCIENT_STAFF,
            (int)CreditAnimList.THANK_YOU_FOR_PLAYINT,
            (int)CreditAnimList.ANCIENT_CORP_2010,
        };

        /// <summary>
        /// Frames between an entry's in time and its out time for most credits. For example, entry
        /// 1 comes in at 900, goes out at 1050, has slid away by about 1061, and entry 2 starts its
        /// slide at 1090.
        /// </summary>
        private static int BASE_CREDIT_DISPLAY_WAIT = 150;

        /// <summary>
        /// MusicTimer values at which each credit arrives at its stop X. The slide in starts 10
        /// frames earlier, and 10 steps of 40 px cover the 400 px offset.
        /// </summary>
        static private int[] CreditInTimer = 
        {
            90,
            900,
            1100,
            1300,
            1500,
            1700,
            1900,
            2100,
            2300,
            2500,
            2700,
            2900,
            3100,
            3300,
            3500,
            3700,
            3900,
            4100,
            4300,
            4500,
            4700,
            4950,
            5300
        };
        /// <summary>
        /// Out times for the credits. Entry 0 stays 760 frames, the last two stay 300, and entry 20
        /// gets an extra 50. The last out time, 5300 + 300 = 5600, equals the value MusicTimer is
        /// held at, so it is still reached.
        /// </summary>
        static private int[] CreditOutTimer = 
        {
			CreditInTimer[0] + 760,
            CreditInTimer[1] + BASE_CREDIT_DISPLAY_WAIT + 0,
			CreditInTimer[2] + BASE_CREDIT_DISPLAY_WAIT,
			CreditInTimer[3] + BASE_CREDIT_DISPLAY_WAIT,
			CreditInTimer[4] + BASE_CREDIT_DISPLAY_WAIT,
			CreditInTimer[5] + BASE_CREDIT_DISPLAY_WAIT,
			CreditInTimer[6] + BASE_CREDIT_DISPLAY_WAIT,
			CreditInTimer[7] + BASE_CREDIT_DISPLAY_WAIT,
			CreditInTimer[8] + BASE_CREDIT_DISPLAY_WAIT,
			CreditInTimer[9] + BASE_CREDIT_DISPLAY_WAIT,
			CreditInTimer[10] + BASE_CREDIT_DISPLAY_WAIT,
			CreditInTimer[11] + BASE_CREDIT_DISPLAY_WAIT,
			CreditInTimer[12] + BASE_CREDIT_DISPLAY_WAIT,
			CreditInTimer[13] + BASE_CREDIT_DISPLAY_WAIT,
			CreditInTimer[14] + BASE_CREDIT_DISPLAY_WAIT,
			CreditInTimer[15] + BASE_CREDIT_DISPLAY_WAIT,
			CreditInTimer[16] + BASE_CREDIT_DISPLAY_WAIT,
			CreditInTimer[17] + BASE_CREDIT_DISPLAY_WAIT,
			CreditInTimer[18] + BASE_CREDIT_DISPLAY_WAIT,
			CreditInTimer[19] + BASE_CREDIT_DISPLAY_WAIT,
			CreditInTimer[20] + BASE_CREDIT_DISPLAY_WAIT+50,
			CreditInTimer[21] + 300,
			CreditInTimer[22] + 300,
		};
        #endregion

        #region 歌と字幕--------------------
        /// <summary>
        /// Each lyric set has a title line plus 14 lines, 15 in all, to match the 15 entries of
        /// RylicInTimer and RylicOutTimer.
        /// </summary>
        static private string[] Rylics_HIRUMA =
        {//            ---------------------------
            "ハッピータイム  さっきょく:QX-7  さくし:ハルカゼ",
            "いつでも　まどべで　ながめてた",
            "おそらの　さみしい　EVENING STARヿ",
            "あぁ そんな たいくつな ひび",
            "あるひ きゅうに　おわかれ　きたの",
            "とつぜんの　トラブルに　みんなとの　せかいりょこう",
            "もしかして　いまが　さいだいの　ハッピータイム",
            "ゾクゾク　アイツ　キラリ　ほしくず",
            "ウフフ　わたしの　ハート　らんぶ",
            "でもね　わたし　かよわい",
            "おひめさま なの",
            "ヘルプよナイト　あなたの　むねが　ドッキリ",
            "えへへ　あなたに　ハート　らんぶ",
            "こんな　チャンス　にどない",
            "まもられてる　このスマイル　きみに　メモリ!",
        };
        static private string[] Rylics_TSUJI =
        {//            ---------------------------
            "むてきヿプリンセス  さっきょく:QX-7  さくし:MIヿRUN",
            "まいにち しんか するの エブリディ",
            "きのうの じぶんで いられないの ",
            "すこしずつ たまってく ラブパワー",
            "たのしいこと やらなきゃ ソンね",
            "カッコいいじゃん レベルアップ ドレス おうかん ぬぎすてて",
            "いどんでいく むげんの たびじへ LET'S & GO!",
            "むてきの テンション!  すてき テンション!",
            "すべてのてき　ぶっとばして いくよ",
            "まっすぐ　まえを みて",
            "どこまでもいく",
            "わたしが むてき モーション  アンド ハレーション",
            "つらいことも とびこえて ウインク",
            "そして　スマイル",
            "わたしの そばにいてよね まもってナイト",
        };
        static private string[] Rylics_YOSHIDA =
        {//            ---------------------------
            "\u3102こいの タックル\u3103  さっきょく:QX-7  さくし:KEN4",
            "ヾ みあげた よぞらを ながれる ほし",
            "ヾ ねがいを ききとどけてから きえた",
            "ヾ りそうてきな ゆめの シチュエーション",
            "ヾ ひかりと やみ いろどる グラデーション",
            "ヾ めとめ あって てれわらいして ことばもなく うつむいて",
            "ヾ ニブいの? あなたは きづかない だから",
            "ヾ ぶちかますのよ こいの タックル",
            "ヾ キアイいっせん つきあげる ように",
            "ヾ むねのおくに ふかくに",
            "ヾ えぐり こんだら",
            "ヾ トドメ さすまで つっこめ こいの タックル",
            "ヾ あたたかいもの こみあがるでしょ?",
            "ヾ こいにおちて もだえて",
            "ヾ いきも できずに みつめつづける ふたり",
        };
        /// <summary>
        /// Init replaces this array with one of the named sets before the song starts.
        /// </summary>
        static private string[] Rylics =
        {//            ---------------------------
            "やりたいほーだい!",
            "わたしね! わかっちゃったの! ぜんぶ!",
            "すべてね! わたしの ために あるのよ!",
            "ぜんぶ ぜんぶ わたしのものよ",
            "あなたも ホラ! きがついたでしょ?",
            "スゴイでしょ? スゴイでしょ? わたしは おひめさま!",
            "わたしこそが! セカイの ちゅうしん なのよ!",
            "ねがえば ねぇホラ! なんだ-って!",
            "おもいの まま! ぜったい なの!",
            "セカイじゅうが キラーキラ!",
            "とても キレイに かがやいてるわ",
            "わたしの たからもの",
            "とてもステキ! だから ぜったい!",
            "どんなことも わたしの",
            "おもいどおりに しちゃうの! すばらしいでしょ!",
        };
        static private string[] Rylics_CHIBA =
        {//            ---------------------------
            "\u3102やりたい ほーだい!\u3103  さっきょく:QX-7  さくし:Mo-ru",
            "ヾ ようこそ! ココが わたしの ステージ!",
            "ヾ きょうはね! ここで ハジけて いってね!",
            "ヾ キリョクぜんかい! これでイケイケ!",
            "ヾ ミリョクぜんかい! みんなメロメロ!",
            "ヾ どんなもんよ! こんなもんよ? これが じつりょく なのよ!",
            "ヾ わたし こそが セカイの ちゅうしん なのよ!",
            "ヾ セカイの キセキ! わたし ムテキ!",
            "ヾ おひめさまよ! モンクあるの?",
            "ヾ セカイじゅうが! キラキラ!",
            "ヾ かがやいてるわ!",
            "ヾ トキメキ それは キセキ! わたし ムテキ!",
            "ヾ とうぜん でしょ! だから ぜったい!",
            "ヾ どんなことも わたしの",
            "ヾ おもいどおりに しちゃうの! なんてね テヘヿ",
        };
        // 歌詞の出し入れ時間
        static private int[] RylicInTimer = 
        {
            420,
            880,
            1210,
            1550,
            1890,
            2230,
            2570,
            2870,
            3060,
            3240,
            3420,
            3540,
            3760,
            3930,
            4110,
        };
        // 歌詞の出し入れ時間
        static private int[] RylicOutTimer = 
        {
			RylicInTimer[0] + 300,
			RylicInTimer[1] + (RylicInTimer[2] - RylicInTimer[1] - 30),
			RylicInTimer[2] + (RylicInTimer[3] - RylicInTimer[2] - 30),
			RylicInTimer[3] + (RylicInTimer[4] - RylicInTimer[3] - 30),
			RylicInTimer[4] + (RylicInTimer[5] - RylicInTimer[4] - 30),
			RylicInTimer[5] + (RylicInTimer[6] - RylicInTimer[5] - 30),
			RylicInTimer[6] + (RylicInTimer[7] - RylicInTimer[6] - 30),
			RylicInTimer[7] + (RylicInTimer[8] - RylicInTimer[7] - 30),
			RylicInTimer[8] + (RylicInTimer[9] - RylicInTimer[8] - 30),
			RylicInTimer[9] + (RylicInTimer[10] - RylicInTimer[9] - 30),
			RylicInTimer[10] + (RylicInTimer[11] - RylicInTimer[10] - 30), 
			RylicInTimer[11] + (RylicInTimer[12] - RylicInTimer[11] - 30),
			RylicInTimer[12] + (RylicInTimer[13] - RylicInTimer[12] - 30),
			RylicInTimer[13] + (RylicInTimer[14] - RylicInTimer[13] - 30),
			RylicInTimer[14] + 350,
        };
        /// <summary>
        /// Index of the current lyric line. Init resets it, and it advances after each line has
        /// slid out.
        /// </summary>
        private static int cRylicNum;
        /// <summary>
        /// Stop point of the current line, centred by assuming 8 px per character. A 20-character
        /// line stops at X 320 - 80 = 240, Y 304.
        /// </summary>
        private static Vector2 Ryl_StopPos;
        private static Vector2 Ryl_cPos;
        private static NameState cRylicState;
        #endregion
        //==============================================================================
        //
        //      初期化
        //
        //==============================================================================
        static public void Init(Main _main)
        {
            main = _main;
            // With a variable timestep XNA calls Update once per frame, and every timer here
            // counts Update calls. Release switches fixed timestep back on.
            main.IsFixedTimeStep = false;
            isAllOver = false;
            GameStick.SetVibrate(0.0F);

            // 使用するテクスチャのロード
            if (!isLoadTexture)
            {
                EndingMainScreen = main.objContent.Load<Texture2D>("Content/Ending/BackGround");
                isLoadTexture = true;
            }

            // The value actually used comes from the next line: 2 in survive mode selects
            // Rylics_YOSHIDA, and 0 otherwise selects Rylics_CHIBA.
            int rand = rnd.Next(4);
            rand = Main.GAME_isSURVIVEMODE ? 2 : 0;
            switch (rand)
            {
                case 0: Rylics = Rylics_CHIBA; break;
                case 1: Rylics = Rylics_HIRUMA; break;
                case 2: Rylics = Rylics_YOSHIDA; break;
                case 3: Rylics = Rylics_TSUJI; break;
                default: break;
            }

            // Resetting these lets the ending run again from the start after a previous run.
            StartTimer = START_TIME;
            MusicTimer = 0;
            Yura = 0.0F;
            isYure = false;
            isHimeYure = false;

			//黒帯２本
            BlackMask_TOP = CWManager.GetWork();
            if (BlackMask_TOP != null)
            {
                BlackMask_TOP.Init(Main.CHAR_KIND.EF_BLACK_MASK);
                BlackMask_TOP.chrPos.X = PRI_BASE_POS;
                // -192 + 8 = -184 places the top bar mostly above the screen, mirroring the bottom
                // bar at 304.
                BlackMask_TOP.chrPos.Y = -192 + 8;
                BlackMask_TOP.chrDrawLayer = 7;
            }
            BlackMask_BOTTOM = CWManager.GetWork();
            if (BlackMask_BOTTOM != null)
            {
                BlackMask_BOTTOM.Init(Main.CHAR_KIND.EF_BLACK_MASK);
                BlackMask_BOTTOM.chrPos.X = PRI_BASE_POS;
                BlackMask_BOTTOM.chrPos.Y = 304;
                BlackMask_BOTTOM.chrDrawLayer = 7;
            }

            // プレイヤー
            int num = 0;
            // PRN starts in PRN_CHANGE. Update replaces that with PRN_Act02_WAKUWAKU once the
            // change animation has looped after the song start.
            BandCharaCW[num] = CWManager.GetWork();
            if (BandCharaCW[num] != null)
            {
                BandCharaCW[num].Init(Main.CHAR_KIND.SYS_END_CHARA);
                CWManager.Anm_SetAnim_EFF(BandCharaCW[num], (int)AnimList.PRN_CHANGE);
                BandCharaCW[num].chrPos = new Vector2(PRI_BASE_POS, 232 - 16);
            }
            num = 1;
            BandCharaCW[num] = CWManager.GetWork();
            if (BandCharaCW[num] != null)
            {
                BandCharaCW[num].Init(Main.CHAR_KIND.SYS_END_CHARA);
                CWManager.Anm_SetAnim_EFF(BandCharaCW[num], (int)AnimList.MAG_Stand);
                BandCharaCW[num].chrPos = new Vector2(216, 168);
            }
            num = 2;
            BandCharaCW[num] = CWManager.GetWork();
            if (BandCharaCW[num] != null)
            {
                BandCharaCW[num].Init(Main.CHAR_KIND.SYS_END_CHARA);
                CWManager.Anm_SetAnim_EFF(BandCharaCW[num], (int)AnimList.NIN_Stand);
                BandCharaCW[num].chrPos = new Vector2(PRI_BASE_POS, 160);
            }
            num = 3;
            BandCharaCW[num] = CWManager.GetWork();
            if (BandCharaCW[num] != null)
            {
                BandCharaCW[num].Init(Main.CHAR_KIND.SYS_END_CHARA);
                CWManager.Anm_SetAnim_EFF(BandCharaCW[num], (int)AnimList.AMA_Stand2);
                BandCharaCW[num].chrPos = new Vector2(AMA_BASE_POS, 208);
            }
            num = 4;
            BandCharaCW[num] = CWManager.GetWork();
            if (BandCharaCW[num] != null)
            {
                BandCharaCW[num].Init(Main.CHAR_KIND.SYS_END_CHARA);
                CWManager.Anm_SetAnim_EFF(BandCharaCW[num], (int)AnimList.FIG_Stand);
                BandCharaCW[num].chrPos = new Vector2(FIG_BASE_POS, 208);
            }

            // ゴブリン
            int key = 0;
            // The grid loop below overwrites slot 0 with the first kept cell, (16, 200).
            GobPos[key] = new Vector2(48, 208);
            int num2 = 0;
            // Builds a 20 by 4 grid of 32 px cells with centres at X*32+16 and Y*32+200. Row 0
            // skips columns 5–14 (X 176–464) and row 1 skips columns 6–13 (X 208–432), leaving an
            // opening in front of the stage. 62 cells remain, one per goblin slot.
            for (int Y = 0; Y < 4; Y++)
            {
                for (int X = 0; X < 20; X++)
                {
                    if (X >= 5 && X <= 14 && Y == 0)
                    {
                        continue;
                    }
                    else if (X >= 6 && X <= 13 && Y == 1)
                    {
                        continue;
                    }
                    GobPos[num2] = new Vector2(X * 32 + 16, Y * 32 + 192 + 8);
                    num2++;
                }
            }
            // Each goblin gets a slot and is set up by Goblin_Ending with its grid position,
            // passed by reference.
            for (key = 0; key < GobCW.Length; key++)
            {
                GobCW[key] = CWManager.GetWork();
                if (GobCW[key] != null)
                {
                    Goblin_Ending.Init(GobCW[key]);
                    Goblin_Ending.SetParm(GobCW[key], ref GobPos[key]);
                }
            }

            // 演奏用爆弾
            for (int num3 = 0; num3 < MAX_BOMB; num3++)
            {
                BombCW[num3] = CWManager.GetWork();
                if (BombCW != null)
                {
                    BombCW[num3].Init(Main.CHAR_KIND.EF_SP_ATK);
                    BombCW[num3].isActive = false;
                }
            }
            // Every bomb carries an attack collision of size 80 until frame 5, dealing 130 damage
            // in the PLAYER group, and has no damage collision of its own.
            BombAct.AtkCol_HasAtkCol = true;
            BombAct.AtkCol_Size = 80;
            BombAct.AtkCol_EndFrame = 5;
            BombAct.AtkCol_Damage = 130;
            BombAct.AtkCol_Prop = Act.COL_GROUP.PLAYER;
            BombAct.DmgCol_HasDmgCol = false;

            // スピーカー
            SpeakerL = CWManager.GetWork();
            SpeakerL.Init(Main.CHAR_KIND.SYS_END_CHARA);
            // Both speakers idle on SPEAKER00 until MusicTimer 80, go to SPEAKER01, and return to
            // SPEAKER00 at 5500.
            CWManager.Anm_SetAnim_EFF(SpeakerL, (int)AnimList.SPEAKER00);
            SpeakerR = CWManager.GetWork();
            SpeakerR.Init(Main.CHAR_KIND.SYS_END_CHARA);
            CWManager.Anm_SetAnim_EFF(SpeakerR, (int)AnimList.SPEAKER00);
            SpeakerL.chrPos = new Vector2(212, 144);
            SpeakerR.chrPos = new Vector2(428, 144);

            // マイク
            Mic = CWManager.GetWork();
            if (Mic != null)
            {
                Mic.Init(Main.CHAR_KIND.SYS_END_CHARA);
                CWManager.Anm_SetAnim_EFF(Mic, (int)AnimList.MIC_Stand1);
                // Mic sits on layer 5 at (320, 217). Bomb nudges its X and plays MIC_Bound.
                Mic.chrDrawLayer = 5;
                Mic.chrPos = new Vector2(PRI_BASE_POS, 225 - 8);
            }
            
            //    お　し　ま　い
            for (int num3 = 0; num3 < OSHIMAI_WORD_NUM; num3++)
            {
                OSHIMAI[num3] = CWManager.GetWork();
                if (OSHIMAI[num3] != null)
                {
                    // Letters are hidden until their flight starts, drawn on top at layer 9, and
                    // given a downward Y velocity of 4 that the post-arrival bounce uses.
                    OSHIMAI[num3].Init(Main.CHAR_KIND.SYS_END_CHARA);
                    OSHIMAI[num3].isVisible = false;
                    OSHIMAI[num3].chrDrawLayer = 9;
                    OSHIMAI[num3].chrVelocity = new Vector2(0, 4.0F);
                    // END_WORD_00 + index gives animation 24 to 27, one letter per slot.
                    CWManager.Anm_SetAnim_EFF(OSHIMAI[num3], (int)AnimList.END_WORD_00 + num3);
                }
                // Each start point matches a scripted finale bomb (80,280), (256,285), (384,285)
                // or (560,280), so the letters rise from explosions. The end points are 64 px
                // apart on Y 100.
                OSHIMAI_StartPOS[0] = new Vector2(80, 280);
                OSHIMAI_StartPOS[1] = new Vector2(256, 285);
                OSHIMAI_StartPOS[2] = new Vector2(384, 285);
                OSHIMAI_StartPOS[3] = new Vector2(560, 280);
                OSHIMAI_EndPOS[0] = new Vector2(236 - 12, 100);
                OSHIMAI_EndPOS[1] = new Vector2(300 - 12, 100);
                OSHIMAI_EndPOS[2] = new Vector2(364 - 12, 100);
                OSHIMAI_EndPOS[3] = new Vector2(428 - 12, 100);
                OSHIMAI_MoveValue[0] = 0.0F;
                OSHIMAI_MoveValue[1] = 0.0F;
                OSHIMAI_MoveValue[2] = 0.0F;
                OSHIMAI_MoveValue[3] = 0.0F;
            }

            // グルーピー
            SacTimer = 0;
            // Starting below zero offsets the groupie sway phase from Yura when states 4–7 switch
            // over to it.
            SacYure = -0.75F;
            if (Main.GAME_isSURVIVEMODE)
            {
                // The score sets the groupie count in 1000-point steps: below 4000 gives 2, and
                // 9000 or more gives 8. For example, a score of 5500 falls under 6000 and gives 4
                // groupies at SacPos 0 to 3.
                if (GameManager.Survive_Score < 4000)
                {
                    MAX_SACCUBUS = 2;
                }
                else if (GameManager.Survive_Score < 5000)
                {
                    MAX_SACCUBUS = 3;
                }
                else if (GameManager.Survive_Score < 6000)
                {
                    MAX_SACCUBUS = 4;
                }
                else if (GameManager.Survive_Score < 7000)
                {
                    MAX_SACCUBUS = 5;
                }
                else if (GameManager.Survive_Score < 8000)
                {
                    MAX_SACCUBUS = 6;
                }
                else if (GameManager.Survive_Score < 9000)
                {
                    MAX_SACCUBUS = 7;
                }
                else
                {
                    MAX_SACCUBUS = 8;
                }

                for (int num3 = 0; num3 < MAX_SACCUBUS; num3++)
                {
                    SacCW[num3] = CWManager.GetWork();
                    if (SacCW != null)
                    {
                        // Each groupie gets one of four succubus kinds at random, with equal odds.
                        rand = rnd.Next(4);
                        switch(rand)
                        {
                            case 0: 
                                SacCW[num3].Init(Main.CHAR_KIND.ENE_SUCCUBUS_LILITH);
                                break;
                            case 1: 
                                SacCW[num3].Init(Main.CHAR_KIND.ENE_SUCCUBUS);
                                break;
                            case 2: 
                                SacCW[num3].Init(Main.CHAR_KIND.ENE_SUCCUBUS_BLOOD);
                                break;
                            case 3:
                                SacCW[num3].Init(Main.CHAR_KIND.ENE_SUCCUBUS_QUEEN);
                                break;
                        }
                        // Groupies start at the top of the screen (Y 0) above their landing X,
                        // facing the flipped way, playing Drop until state 1 moves them down.
                        SacCW[num3].chrPos.X = SacPos[num3].X;
                        SacCW[num3].chrPos.Y = 0;
                        SacCW[num3].spXrev = true;
                        CWManager.Anm_SetAnim_EFF(SacCW[num3], (int)SacAnm.Drop);
                    }
                }
            }

            // あまつきマン
            if (Main.GAME_isSURVIVEMODE)
            {
                YK2_Timer = 0;
                YK2_yureX = 1.0F;
                YK2_yureY = 0.5F;
                // The YK2 figure appears only in survive mode at a score of 9999 or more. It
                // starts off screen at X 700 with a leftward speed of 10 that the YK2 state
                // machine uses.
                if (GameManager.Survive_Score >= 9999)
                {
                    isYK2Man = true;
                    YK2_CW = CWManager.GetWork();
                    if (YK2_CW != null)
                    {
                        YK2_CW.Init(Main.CHAR_KIND.EF_YK2MAN);
                        CWManager.Anm_SetAnim_EFF(YK2_CW, 0);
                        YK2_CW.chrPos.X = 700;
                        YK2_CW.chrPos.Y = YK2_Pos.Y;
                        YK2_CW.chrVelocity = new Vector2(10, 0);
                    }
                }

            }

            // ゲームモードの変更
            GameManager.SetGameState(GameManager.GAME_State.ENDING);

            // BGM再生
            SoundManager.PlayBGM(SoundManager.BGMList.BGM09_Ending, 0.0F);


            // クレジット関連の初期化
            cRylicNum = 0;
            cRylicState = NameState.NoDisp;
            cCreNum = 0;
            cCreState = NameState.NoDisp;
            CreditCW = CWManager.GetWork();
            // The credit image set depends on the language flag; the caption text is the same in
            // both.
            if (Main.isJAPANESE)
            {
                CreditCW.Init(Main.CHAR_KIND.SYS_END_CREDIT);
            }
            else
            {
                CreditCW.Init(Main.CHAR_KIND.SYS_END_CREDIT_EN);
            }
            // The image rests at X 320, Y 64 on layer 8, above the bars, and stays hidden until
            // the first credit slides in.
            CreditCW.chrPos = new Vector2(PRI_BASE_POS, 64);
            CreditCW.isVisible = false;
            CreditCW.chrDrawLayer = 8;
        }

        /// <summary>
        /// 開放
        /// </summary>
        /// <param name="main">メイン</param>
        static public void Release(Main main)
        {
            // Returns the band, goblin, groupie and credit slots, restores the fixed timestep that
            // Init turned off, then resets the game manager.
            for (int key = 0; key < BandCharaCW.Length; key++)
            {
                CWManager.ReleaseWork(BandCharaCW[key]);
            }
            for (int key = 0; key < GobCW.Length; key++)
            {
                CWManager.ReleaseWork(GobCW[key]);
            }
            for (int key = 0; key < MAX_SACCUBUS; key++)
            {
                CWManager.ReleaseWork(SacCW[key]);
            }
            CWManager.ReleaseWork(CreditCW);
            main.IsFixedTimeStep = true;
            GameManager.GameReset();
        }

        /// <summary>
        /// 爆弾ランダム
        /// </summary>
        static private void BombRandom()
        {
            // Picks X in 16–623 and Y in 200–299, and picks again while the point lies inside X
            // 181–455 with Y below 260. That region roughly covers the opening left in the first
            // two goblin rows. For example, (300, 230) is drawn again and (300, 270) is accepted.
            Vector2 BombPos = Vector2.Zero;
            do
            {
                BombPos.X = rnd.Next(16, 624);
                BombPos.Y = rnd.Next(200, 300);
            }
            while (BombPos.X > 180 && BombPos.X < 456 && BombPos.Y < 260);
            Bomb(ref BombPos);
        }

        /// <summary>
        /// 爆弾セット
        /// </summary>
        /// <param name="BombPos">爆発位置</param>
        static private void Bomb(ref Vector2 BombPos)
        {
            // Uses the ring slot at cBombCount, restarting animation 12 with BombAct, so a slot
            // still exploding is cut short and reused.
            BombCW[cBombCount].isActive = true;
            BombCW[cBombCount].chrPos.X= BombPos.X;
            BombCW[cBombCount].chrPos.Y = BombPos.Y;
            CWManager.Anm_SetAnim_EFF(BombCW[cBombCount], 12, BombAct);

            // 爆発音
            SoundManager.PlaySE(SoundManager.SEList.SE65_EndingScream, 9, 5);

            cBombCount++;
            if (cBombCount >= MAX_BOMB)
            {
                cBombCount = 0;
            }
            // Animation 1 is MIC_Bound. Update sets MIC_Stand1 again once it has looped.
            CWManager.Anm_SetAnim_EFF(Mic, 1);
            // Next(-3, 4) excludes 4, so the mic moves by -3 to +3 px and is then clamped to X
            // 246–394.
            Mic.chrPos.X += rnd.Next(-3, 4);
            if (Mic.chrPos.X < FIG_BASE_POS)
            {
                Mic.chrPos.X = FIG_BASE_POS;
            }
            else if (Mic.chrPos.X > AMA_BASE_POS)
            {
                Mic.chrPos.X = AMA_BASE_POS;
            }
        }

        //==============================================================================
        //
        //      更新
        //
        //==============================================================================
        static public void Update(Main main)
        {
            // Joypad 1..4
            for (int i = 0; i < 4; i++)
            {
                // Start returns to the title only after isAllOver is set, and only from a pad
                // whose player is active. It returns at once, so nothing else runs this frame.
                if ((GameStick.intPadTrigger[i] & GameStick.GPAD_START) > 0 && isAllOver == true && GameManager.PL_Active[i] == true)
                {
                    main.ChangeGameMode(Main.GAMEMODE.Title);
                    return;
                }
            }

            // アニメーション
            for (int key = 0; key < BandCharaCW.Length; key++)
            {
                // Band, speakers and mic animate every frame, including during the countdown.
                // Groupies animate only in survive mode, which is the only mode where Init creates
                // them.
                CWManager.Anm_UpdateAnimation(BandCharaCW[key]);
            }
            CWManager.Anm_UpdateAnimation(SpeakerL);
            CWManager.Anm_UpdateAnimation(SpeakerR);
            CWManager.Anm_UpdateAnimation(Mic);

            if (Main.GAME_isSURVIVEMODE)
            {
                for (int key = 0; key < MAX_SACCUBUS; key++)
                {
                    CWManager.Anm_UpdateAnimation(SacCW[key]);
                }
            }
            // A loop counter above zero means MIC_Bound has played through, so the mic goes back
            // to standing.
            if (Mic.spLoopCounter > 0)
            {
                CWManager.Anm_SetAnim_EFF(Mic, (int)AnimList.MIC_Stand1);
            }

            // ボタンで爆発
            if (MusicTimer < ROLLUP)
            {
                // Each pad that triggers A this frame adds one random bomb, up to four per frame,
                // until MusicTimer reaches ROLLUP (5300).
                for (int i = 0; i < 4; i++)
                {
                    if ((GameStick.intPadTrigger[i] & GameStick.GPAD_A) > 0)
                    {
                        BombRandom();
                    }
                }
            }

            // 爆発
            for (int num3 = 0; num3 < BombCW.Length; num3++)
            {
                // Active bombs animate until their first full loop and are then switched off.
                if (BombCW[num3].isActive == true)
                {
                    CWManager.Anm_UpdateAnimation(BombCW[num3]);
                    if (BombCW[num3].spLoopCounter > 0)
                    {
                        BombCW[num3].isActive = false;
                    }
                }
            }
            // These checks run before MusicTimer advances this frame, so they see the previous
            // frame's value. Together they fire 3 + 3 + 2 = 8 scripted bombs, one full pass of the
            // ring, each once, because MusicTimer goes past them only once before it is held at
            // 5600.
            if (MusicTimer == 5496)
            {
                BombPos = new Vector2(80, 280);
                Bomb(ref BombPos);
                BombPos = new Vector2(560, 280);
                Bomb(ref BombPos);
                BombPos = new Vector2(384, 285);
                Bomb(ref BombPos);
            }
            if (MusicTimer == 5502)
            {
                BombPos = new Vector2(608, 226);
                Bomb(ref BombPos);
                BombPos = new Vector2(32, 226);
                Bomb(ref BombPos);
                BombPos = new Vector2(256, 285);
                Bomb(ref BombPos);
            }
            if (MusicTimer == 5508)
            {
                BombPos = new Vector2(146, 226);
                Bomb(ref BombPos);
                BombPos = new Vector2(494, 226);
                Bomb(ref BombPos);
            }
            // The letters move only while MusicTimer is above 5500. Since the timer is held at
            // 5600, this block keeps running every frame after the song.
            if (MusicTimer > MUSIC_OVER)
            {
                for (int num3 = 0; num3 < OSHIMAI_WORD_NUM; num3++)
                {
                    if ((double)OSHIMAI_MoveValue[num3] < 1.0)
                    {
                        // 0.01667 per frame is about 1/60. After 59 steps the value is 0.98353,
                        // and the 60th step exceeds 1.0 and is clamped, so each flight takes 60
                        // frames.
                        OSHIMAI_MoveValue[num3] += 0.01667F;
                        if ((double)OSHIMAI_MoveValue[num3] > 1.0)
                        {
                            OSHIMAI_MoveValue[num3] = 1.0F;
                        }
                        // Linear blend from the start point to the end point. For letter 0 at 0.5
                        // this gives (152, 190).
                        OSHIMAI_cPOS[num3] = OSHIMAI_StartPOS[num3] * (1.0F - OSHIMAI_MoveValue[num3]) + OSHIMAI_EndPOS[num3] * OSHIMAI_MoveValue[num3];
                        OSHIMAI[num3].chrPos = OSHIMAI_cPOS[num3];
                        // Lifts the path into an arc that is highest at progress 0.5. Letter 0 at
                        // that point is 160 px above (152, 190), at Y 30, and lands back on Y 100
                        // at the end.
                        OSHIMAI[num3].chrPos.Y += (float)Math.Sin((double)OSHIMAI_MoveValue[num3] * 3.14) * -160.0F;
                        OSHIMAI[num3].isVisible = true;
                    }
                    else if ((double)OSHIMAI[num3].chrVelocity.Y > -3.0)
                    {
                        // After arrival the velocity steps from 4 down to -3 in 0.5 steps, 14
                        // frames. The positive steps move the letter down and the negative ones
                        // up, a net 3.5 px lower.
                        OSHIMAI[num3].chrVelocity.Y -= 0.5F;
                        OSHIMAI[num3].chrPos.Y += OSHIMAI[num3].chrVelocity.Y;
                        isAllOver = true;
                    }
                }
            }

            // 演奏開始？
            if (StartTimer > 0)
            {
                // During the countdown only the code above this block, plus the YK2 sequence
                // below, runs.
                StartTimer--;
            }
            else if (StartTimer == 0)
            {
                // Runs on exactly one frame. The BGM starts again without the second argument, the
                // sway starts, and the players switch to their playing animations. StartTimer then
                // drops to -1 so this branch is not entered again.
                SoundManager.PlayBGM(SoundManager.BGMList.BGM09_Ending);
                isYure = true;
                CWManager.Anm_SetAnim_EFF(BandCharaCW[1], (int)AnimList.MAG_Act01);
                CWManager.Anm_SetAnim_EFF(BandCharaCW[2], (int)AnimList.NIN_Act01);
                CWManager.Anm_SetAnim_EFF(BandCharaCW[3], (int)AnimList.AMA_Stand1);
                CWManager.Anm_SetAnim_EFF(BandCharaCW[4], (int)AnimList.FIG_Act01);
                StartTimer--;
            }
            else
            {
                // 計時開始後

                if (BandCharaCW[0].spAnmNum == (int)AnimList.PRN_CHANGE && BandCharaCW[0].spLoopCounter > 0)
                {
                    CWManager.Anm_SetAnim_EFF(BandCharaCW[0], (int)AnimList.PRN_Act02_WAKUWAKU);
                }

                if (BandCharaCW[3].spAnmNum == (int)AnimList.AMA_Stand1 && BandCharaCW[3].spLoopCounter > 0)
                {
                    CWManager.Anm_SetAnim_EFF(BandCharaCW[3], (int)AnimList.AMA_Act01);
                }

                // MusicTimer first reaches 1 on the frame after the start frame, so the time-keyed
                // checks below never see 0.
                MusicTimer++;
                if (isYure == true)
                {
                    Yura += 0.05F;
                    // Sine sway around the base X: ±2 px for AMA and PRN and ±5 px for FIG, all
                    // sharing the Yura phase.
                    BandCharaCW[3].chrPos.X = AMA_BASE_POS + (float)(Math.Sin((double)Yura) * 2.0);
                    BandCharaCW[4].chrPos.X = FIG_BASE_POS + (float)(Math.Sin((double)Yura) * 5.0);
                    if (isHimeYure == true)
                    {
                        BandCharaCW[0].chrPos.X = PRI_BASE_POS + (float)(Math.Sin((double)Yura) * 2.0);
                    }
                }

                // The literals here equal the SONG_ and ROLLUP markers above. Each case fires on
                // one frame, since MusicTimer passes each value once.
                switch (MusicTimer)
                {
                    // スピーカー動作開始
                    case 80:
                        CWManager.Anm_SetAnim_EFF(SpeakerL, (int)AnimList.SPEAKER01);
                        CWManager.Anm_SetAnim_EFF(SpeakerR, (int)AnimList.SPEAKER01);
                        break;
                    // ゆらゆら開始
                    case 870:
                        CWManager.Anm_SetAnim_EFF(BandCharaCW[0], (int)AnimList.PRN_Act03_A_MELODY);
                        break;
                    // お姫様がゆれ始める
                    case 2220:
                        isHimeYure = true;
                        CWManager.Anm_SetAnim_EFF(BandCharaCW[0], (int)AnimList.PRN_Act04_B_MELODY);
                        break;
                    // ２回目Bメロ
                    case 2880:
                        // Restarts the B-melody animation for the second B melody. The chorus
                        // replaces it 10 frames later at 2890.
                        CWManager.Anm_SetAnim_EFF(BandCharaCW[0], (int)AnimList.PRN_Act04_B_MELODY);
                        break;
                    // サビ
                    case 2890:
                        isHimeYure = false;
                        CWManager.Anm_SetAnim_EFF(BandCharaCW[0], (int)AnimList.PRN_Act05_SABI);
                        CWManager.Anm_SetAnim_EFF(BandCharaCW[3], (int)AnimList.AMA_Act02);
                        CWManager.Anm_SetAnim_EFF(BandCharaCW[4], (int)AnimList.FIG_Act02);
                        break;
                    // 歌終了
                    case 4430:
                        CWManager.Anm_SetAnim_EFF(BandCharaCW[0], (int)AnimList.PRN_Act02_WAKUWAKU);
                        CWManager.Anm_SetAnim_EFF(BandCharaCW[3], (int)AnimList.AMA_Act01);
                        CWManager.Anm_SetAnim_EFF(BandCharaCW[4], (int)AnimList.FIG_Act01);
                        break;
                    // ロールアップ
                    case 5300:
                        // FIG and PRN keep these animations after 5500; the 5500 case resets only
                        // the speakers and band slots 1–3.
                        CWManager.Anm_SetAnim_EFF(BandCharaCW[4], (int)AnimList.FIG_Act03);
                        CWManager.Anm_SetAnim_EFF(BandCharaCW[0], (int)AnimList.PRN_Act06_BYEBYE);
                        break;
                    // 演奏終了
                    case 5500:
                        CWManager.Anm_SetAnim_EFF(SpeakerL, (int)AnimList.SPEAKER00);
                        CWManager.Anm_SetAnim_EFF(SpeakerR, (int)AnimList.SPEAKER00);
                        CWManager.Anm_SetAnim_EFF(BandCharaCW[1], (int)AnimList.MAG_Stand);
                        CWManager.Anm_SetAnim_EFF(BandCharaCW[2], (int)AnimList.NIN_Stand);
                        CWManager.Anm_SetAnim_EFF(BandCharaCW[3], (int)AnimList.AMA_Stand2);
                        isYure = false;
                        break;
                }

                // サキュバス動作
                if (Main.GAME_isSURVIVEMODE)
                {
                    // The sway phase for states 4–7 starts advancing only once the groupies have
                    // landed and stood up.
                    if (SacTimer > 2)
                    {
                        SacYure += 0.025F;
                    }
                    switch (SacTimer)
                    {
                        // サキュバス降下開始待ち
                        case 0:
                            // Waits for MusicTimer 20 after the start.
                            if (MusicTimer != 20) break;
                            SacTimer = 1;
                            break;

                        // サキュバス　降下～着地
                        case 1:
                            // All groupies fall 6 px per frame from Y 0. After 25 frames Y is 150,
                            // which is past 144, so each is clamped to 144 and plays Landing. All
                            // land on the same frame because they start and move together.
                            for (int num3 = 0; num3 < MAX_SACCUBUS; num3++)
                            {
                                SacCW[num3].chrPos.X = SacPos[num3].X + (float)(Math.Sin((double)Yura) * 5.0);
                                SacCW[num3].chrPos.Y += 6f;
                                if (SacCW[num3].chrPos.Y > SacPos[num3].Y)
                                {
                                    SacCW[num3].chrPos.Y = SacPos[num3].Y;
                                    CWManager.Anm_SetAnim_EFF(SacCW[num3], (int)SacAnm.Landing);
                                    SacTimer = 2;
                                }
                            }
                            break;

                        // サキュバス　停止
                        case 2:
                            for (int num3 = 0; num3 < MAX_SACCUBUS; num3++)
                            {
                                SacCW[num3].chrPos.X = SacPos[num3].X + (float)(Math.Sin((double)Yura) * 5.0);
                                // Each groupie whose Landing has looped switches to Stand. The
                                // first one to do so moves the state to 3.
                                if (SacCW[num3].spLoopCounter > 0)
                                {
                                    CWManager.Anm_SetAnim_EFF(SacCW[num3], (int)SacAnm.Stand);
                                    SacTimer = 3;
                                }
                            }
                            break;

                        // サキュバス　待機
                        case 3:
                            for (int num3 = 0; num3 < MAX_SACCUBUS; num3++)
                            {
                                SacCW[num3].chrPos.X = SacPos[num3].X + (float)(Math.Sin((double)Yura) * 5.0);
                                if (SacCW[num3].spLoopCounter > 0)
                                {
                                    // Each time a groupie's animation loops it restarts with its
                                    // current facing, and spXrev is then toggled, so it turns to
                                    // the other side on every loop. States 4 to 7 repeat this with
                                    // their own animation.
                                    CWManager.Anm_SetAnim_EFF(SacCW[num3], (int)SacAnm.Stand, null, true, true, SacCW[num3].spXrev);
                                    if (SacCW[num3].spXrev == true)
                                    {
                                        SacCW[num3].spXrev = false;
                                    }
                                    else
                                    {
                                        SacCW[num3].spXrev = true;
                                    }
                                }
                                // The move to the next section happens only on the exact marker
                                // frame, so the groupies must already be in this state when
                                // MusicTimer reaches SONG_START (870).
                                if (MusicTimer == SONG_START)
                                {
                                    CWManager.Anm_SetAnim_EFF(SacCW[num3], (int)SacAnm.jumping);
                                    SacTimer = 4;
                                }
                            }
                            break;

                        // Aメロ
                        case 4:
                            for (int num3 = 0; num3 < MAX_SACCUBUS; num3++)
                            {
                                // From state 4 on, the X sway uses SacYure instead of Yura, so the
                                // groupies drift out of step with the band.
                                SacCW[num3].chrPos.X = SacPos[num3].X + (float)(Math.Sin((double)SacYure) * 5.0);
                                if (SacCW[num3].spLoopCounter > 0)
                                {
                                    CWManager.Anm_SetAnim_EFF(SacCW[num3], (int)SacAnm.jumping, null, true, true, SacCW[num3].spXrev);
                                    if (SacCW[num3].spXrev == true)
                                    {
                                        SacCW[num3].spXrev = false;
                                    }
                                    else
                                    {
                                        SacCW[num3].spXrev = true;
                                    }
                                }
                                // At the B melody (2220) every groupie switches to yubisasai, and
                                // the state moves to 5.
                                if (MusicTimer == SONG_B_MELODY)
                                {
                                    CWManager.Anm_SetAnim_EFF(SacCW[num3], (int)SacAnm.yubisasai);
                                    SacTimer = 5;
                                }
                            }
                            break;

                        // Bメロ
                        case 5:
                            for (int num3 = 0; num3 < MAX_SACCUBUS; num3++)
                            {
                                SacCW[num3].chrPos.X = SacPos[num3].X + (float)(Math.Sin((double)SacYure) * 5.0);
                                if (SacCW[num3].spLoopCounter > 0)
                                {
                                    CWManager.Anm_SetAnim_EFF(SacCW[num3], (int)SacAnm.yubisasai, null, true, true, SacCW[num3].spXrev);
                                    if (SacCW[num3].spXrev == true)
                                    {
                                        SacCW[num3].spXrev = false;
                                    }
                                    else
                                    {
                                        SacCW[num3].spXrev = true;
                                    }
                                }
                                // At the chorus (2890) every groupie switches to hassuru, and the
                                // state moves to 6.
                                if (MusicTimer == SONG_SABI)
                                {
                                    CWManager.Anm_SetAnim_EFF(SacCW[num3], (int)SacAnm.hassuru);
                                    SacTimer = 6;
                                }
                            }
                            break;

                        // サビ
                        case 6:
                            for (int num3 = 0; num3 < MAX_SACCUBUS; num3++)
                            {
                                SacCW[num3].chrPos.X = SacPos[num3].X + (float)(Math.Sin((double)SacYure) * 5.0);
                                if (SacCW[num3].spLoopCounter > 0)
                                {
                                    CWManager.Anm_SetAnim_EFF(SacCW[num3], (int)SacAnm.hassuru, null, true, true, SacCW[num3].spXrev);
                                    if (SacCW[num3].spXrev == true)
                                    {
                                        SacCW[num3].spXrev = false;
                                    }
                                    else
                                    {
                                        SacCW[num3].spXrev = true;
                                    }
                                }
                                // At the end of the song (4430) the groupies go back to Stand.
                                // State 7 has no exit and turns them on each loop until the end.
                                if (MusicTimer == SONG_OVER)
                                {
                                    CWManager.Anm_SetAnim_EFF(SacCW[num3], (int)SacAnm.Stand);
                                    SacTimer = 7;
                                }
                            }
                            break;

                        // 歌終了
                        case 7:
                            for (int num3 = 0; num3 < MAX_SACCUBUS; num3++)
                            {
                                SacCW[num3].chrPos.X = SacPos[num3].X + (float)(Math.Sin((double)SacYure) * 5.0);
                                if (SacCW[num3].spLoopCounter > 0)
                                {
                                    CWManager.Anm_SetAnim_EFF(SacCW[num3], (int)SacAnm.Stand, null, true, true, SacCW[num3].spXrev);
                                    if (SacCW[num3].spXrev == true)
                                    {
                                        SacCW[num3].spXrev = false;
                                    }
                                    else
                                    {
                                        SacCW[num3].spXrev = true;
                                    }
                                }
                            }
                            break;
                    }
                }

                // 曲終了後は経過時間を固定
                if (MusicTimer > 5600)
                {
                    MusicTimer = 5600;
                }

                #region クレジット処理
                // Reading RylicInTimer and RylicOutTimer with cRylicNum relies on the selected
                // lyric set having the same 15 entries.
                if (cRylicNum < Rylics.Length)
                {
                    // The slide starts 10 frames early from 400 px right of the stop X. At 40 px
                    // per frame it reaches the stop exactly on RylicInTimer. The match is exact,
                    // so if the previous line has not yet slid out by then, this line does not
                    // start.
                    if (MusicTimer == RylicInTimer[cRylicNum] - 10)
                    {
                        // Ｘ開始位置はセンターから逆算
                        int SufLen = Rylics[cRylicNum].Length;
                        // Integer arithmetic: a 15-character line gives 15*8/2 = 60 and a stop X
                        // of 260.
                        Ryl_StopPos = new Vector2((320 - SufLen * 8 / 2), 304);
                        Ryl_cPos = new Vector2(Ryl_StopPos.X + 400, Ryl_StopPos.Y);
                        cRylicState = NameState.In;
                        CreditCW.isVisible = true;
                    }
                    if (MusicTimer == RylicOutTimer[cRylicNum])
                    {
                        cRylicState = NameState.Out;
                    }
                    // 歌詞状態更新
                    if (cRylicState == NameState.In)
                    {
                        Ryl_cPos.X -= 40;
                        if (Ryl_cPos.X <= Ryl_StopPos.X)
                        {
                            Ryl_cPos.X = Ryl_StopPos.X;
                            cRylicState = NameState.Disp;
                        }
                    }
                    else if (cRylicState == NameState.Out)
                    {
                        Ryl_cPos.X -= 40;
                        // The line has slid away once it is more than 400 px left of its stop.
                        // Only then does the index move on, so each line keeps its index until it
                        // is fully gone.
                        if (Ryl_cPos.X < Ryl_StopPos.X - 400)
                        {
                            cRylicNum++;
                            cRylicState = NameState.NoDisp;
                        }
                    }

                    if (cRylicState != NameState.NoDisp)
                    {
                        // The text is drawn from Update each frame the line is on screen.
                        main.gameFont.Draw((int)Ryl_cPos.X, (int)Ryl_cPos.Y, Rylics[cRylicNum]);
                    }
                }


                if( cCreNum < CreditCaption.Length )
                {
                    // Works like the lyrics, 10 frames before CreditInTimer, and also sets the
                    // entry's image on CreditCW and starts the image at X 720, 400 px right of its
                    // resting X of 320.
                    if( MusicTimer == CreditInTimer[cCreNum] - 10 )
                    {
                        // Ｘ開始位置はセンターから逆算
                        int SufLen = CreditCaption[cCreNum].Length;
                        Cre_StopPos = new Vector2( (320 - SufLen * 8 / 2), 32 );
                        Cre_cPos = new Vector2( Cre_StopPos.X + 400, Cre_StopPos.Y );

                        // アニメーション指定
                        CWManager.Anm_SetAnim_EFF( CreditCW, CreditSpNum[cCreNum] );
                        CreditCW.chrPos.X = 320 + 400;

                        cCreState = NameState.In;
                    }
                    if( MusicTimer == CreditOutTimer[cCreNum] )
                    {
                        cCreState = NameState.Out;
                    }
                    // クレジット状態更新
                    if( cCreState == NameState.In )
                    {
                        // Image and text move 40 px per frame together. When the text reaches its
                        // stop, the image is set to exactly X 320, so the image stays centred
                        // whatever length the caption has.
                        CreditCW.chrPos.X -= 40;
                        Cre_cPos.X -= 40;
                        if( Cre_cPos.X <= Cre_StopPos.X )
                        {
                            CreditCW.chrPos.X = 320;
                            Cre_cPos.X = Cre_StopPos.X;
                            cCreState = NameState.Disp;
                        }
                    }
                    else if( cCreState == NameState.Out )
                    {
                        CreditCW.chrPos.X -= 40;
                        Cre_cPos.X -= 40;
                        if( Cre_cPos.X < Cre_StopPos.X - 400 )
                        {
                            cCreNum++;
                            cCreState = NameState.NoDisp;
                        }
                    }

                    // The image is shown only while an entry is sliding or held, and hidden
                    // between entries and after the last one.
                    if( cCreState != NameState.NoDisp )
                    {
                        main.gameFont.Draw( (int)Cre_cPos.X, (int)Cre_cPos.Y, CreditCaption[cCreNum] );
                        CreditCW.isVisible = true;
                    }
                    else
                    {
                        CreditCW.isVisible = false;
                    }
                }
                #endregion
            }

            #region あまつきボス

            // Runs every frame in survive mode once the figure exists, including during the
            // countdown, since it sits outside the StartTimer branches.
            if (Main.GAME_isSURVIVEMODE == true && isYK2Man == true)
            {
                CWManager.Anm_UpdateAnimation(YK2_CW);
                YK2_yureX += 0.05F;
                YK2_yureY += 0.025F;
                switch (YK2_Timer)
                {
                    case 0:             // ステージング前待ち
                        // StartTimer is already 119 on the first Update, so the entry sound plays
                        // and the figure starts moving on that first frame.
                        if (StartTimer > 50)
                        {
                            SoundManager.PlaySE(SoundManager.SEList.SE66_YK2man_StageIn, 3, 2);
                            YK2_Timer = 1;
                        }
                        break;
                    case 1:             // ステージング中
                        // Moves left 10 px per frame from X 700. The first position below 484 is
                        // 480, after 22 frames.
                        YK2_CW.chrPos.X -= YK2_CW.chrVelocity.X;
                        if (YK2_CW.chrPos.X < YK2_Pos.X + 100.0F)
                        {
                            YK2_Timer = 2;
                        }
                        break;
                    case 2:             // ステージング完了待ち
                        // Moves by the speed, then cuts the speed by 10% each frame. Starting at
                        // 480 with speed 10, the total remaining travel approaches 100 px, and X
                        // first drops below 384 after 31 frames. The figure is then snapped to
                        // YK2_Pos.
                        YK2_CW.chrPos.X -= YK2_CW.chrVelocity.X;
                        YK2_CW.chrVelocity *= 0.9F;
                        if (YK2_CW.chrPos.X < YK2_Pos.X)
                        {
                            YK2_CW.chrPos = YK2_Pos;
                            CWManager.Anm_SetAnim_EFF(YK2_CW, 1);
                            YK2_Timer = 3;
                        }
                        break;
                    case 3: // 演奏中
                        // Sways ±5 px in X and ±3 px in Y around the resting point. Arrival takes
                        // about 54 frames, so it is in place before the 120-frame countdown ends
                        // and StartTimer goes negative.
                        YK2_CW.chrPos.X = YK2_Pos.X + (float)(Math.Sin((double)YK2_yureX) * 5.0);
                        YK2_CW.chrPos.Y = YK2_Pos.Y + (float)(Math.Sin((double)YK2_yureY) * 3.0);
                        if (StartTimer < 0)
                        {
                            CWManager.Anm_SetAnim_EFF(YK2_CW, 2);
                            YK2_Timer = 4;
                        }
                        break;
                    case 4:
                        YK2_CW.chrPos.X = YK2_Pos.X + (float)(Math.Sin((double)YK2_yureX) * 5.0);
                        YK2_CW.chrPos.Y = YK2_Pos.Y + (float)(Math.Sin((double)YK2_yureY) * 3.0);
                        // ROLLUP and MUSIC_OVER each match on one frame only, so the figure must
                        // already be in state 4 or 5 when that frame comes.
                        if (MusicTimer == ROLLUP)
                        {
                            CWManager.Anm_SetAnim_EFF(YK2_CW, 1);
                            YK2_Timer = 5;
                        }
                        break;
                    case 5:
                        YK2_CW.chrPos.X = YK2_Pos.X + (float)(Math.Sin((double)YK2_yureX) * 5.0);
                        YK2_CW.chrPos.Y = YK2_Pos.Y + (float)(Math.Sin((double)YK2_yureY) * 3.0);
                        if (MusicTimer == MUSIC_OVER)
                        {
                            CWManager.Anm_SetAnim_EFF(YK2_CW, 2);
                            YK2_Timer = 6;
                        }
                        break;
                    case 6:
                        YK2_CW.chrPos.X = YK2_Pos.X + (float)(Math.Sin((double)YK2_yureX) * 5.0);
                        YK2_CW.chrPos.Y = YK2_Pos.Y + (float)(Math.Sin((double)YK2_yureY) * 3.0);
                        // State 6 waits for animation 2 to play through once. State 7 then waits
                        // until animation 1 has looped more than twice before the exit animation
                        // and sound.
                        if (YK2_CW.spLoopCounter > 0)
                        {
                            CWManager.Anm_SetAnim_EFF(YK2_CW, 1);
                            YK2_Timer = 7;
                        }
                        break;
                    case 7:
                        YK2_CW.chrPos.X = YK2_Pos.X + (float)(Math.Sin((double)YK2_yureX) * 5.0);
                        YK2_CW.chrPos.Y = YK2_Pos.Y + (float)(Math.Sin((double)YK2_yureY) * 3.0);
                        if (YK2_CW.spLoopCounter > 2)
                        {
                            CWManager.Anm_SetAnim_EFF(YK2_CW, 3);
                            SoundManager.PlaySE(SoundManager.SEList.SE68_YK2man_StageOut, 3, 2);
                            YK2_Timer = 8;
                        }
                        break;
                    case 8:
                        // After animation 3 loops, animation 4 plays while the figure rises 6 px
                        // per frame without sway until its Y is -10 or less.
                        if (YK2_CW.spLoopCounter > 0)
                        {
                            CWManager.Anm_SetAnim_EFF(YK2_CW, 4);
                            YK2_Timer = 9;
                        }
                        break;
                    case 9:
                        if (YK2_CW.chrPos.Y > -10)
                        {
                            YK2_CW.chrPos.Y -= 6;
                        }
                        break;
                    default: break;
                }
            }
            #endregion
        }

        //==============================================================================
        //
        //      描画処理
        //
        //==============================================================================
        static public void Draw(Main main)
        {
            // Only the background is drawn here: the screen is cleared to black and the texture is
            // drawn at the origin with a white tint, which leaves its colours unchanged.
            main.objGraphics.GraphicsDevice.Clear(Color.Black);
            main.objSprite.Begin();
            main.objSprite.Draw(EndingMainScreen, Vector2.Zero, Color.White);
            main.objSprite.End();
        }
    }
}
