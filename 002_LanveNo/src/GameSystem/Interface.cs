/// <summary>
/// プレイヤーごとのインターフェイスと、共通インターフェイスの処理
/// </summary>
using Microsoft.Xna.Framework;
using SpxSprite;
using LanveNo.System;

namespace LanveNo.GameSystem
{
    /// <summary>
    /// Drives a side panel with one section for each of four players, plus a shared princess panel
    /// and on-screen counters. It uses sprite works taken from CWManager and numbers printed with
    /// main.gameFont. Init must run first: it builds every sprite, stacks the four player panels 72
    /// pixels apart, then calls Reset. Game code passes values in through the setters, which clamp
    /// them and pick animation numbers. Update runs each frame to advance animations, finish timed
    /// apply and cancel steps, show or hide gauges and print numbers. All state is static and
    /// shared.
    /// </summary>
    class Interface
    {
        /// <summary>
        /// Per-player window state. SetMessage maps each one to a window animation, and Update
        /// moves the APPLY and CANCEL states on. RESPAWN_0 to RESPAWN_9 must stay adjacent and in
        /// order, because Update range-checks them and SetMessage_RespawnDelay reaches them by
        /// adding a count to RESPAWN_0.
        /// </summary>
        public enum WndMsg
        {
            NOT_AVAILABLE,
            PUSH_START,
            PUSH_START_APPLY,
            SELECT_CLASS,
            SELECT_CLASS_APPLY,
            SELECT_CLASS_CANCEL,
            SELECT_COLOR,
            SELECT_COLOR_APPLY,
            SELECT_COLOR_CANCEL,
            GET_READY,
            GET_READY_CANCEL,
            MAIN_GAME,
            MAIN_GAME_PINCH,
            RESPAWN_0,
            RESPAWN_1,
            RESPAWN_2,
            RESPAWN_3,
            RESPAWN_4,
            RESPAWN_5,
            RESPAWN_6,
            RESPAWN_7,
            RESPAWN_8,
            RESPAWN_9,
            /// <summary>
            /// SET_BARRICADE and the BUY entries have no case in SetMessage, so passing one there
            /// changes neither state nor animation.
            /// </summary>
            SET_BARRICADE,
            BUY01_BARRICADE,
            BUY02_S_BARRICADE,
            BUY03_GOLEM,
            BUY04_DWARF,
            BUY05_DRAGON,
        }

        /// <summary>
        /// Animation numbers passed to CWManager.Anm_SetAnim_EFF. Members without a value count up
        /// from the one before, so Respawn_0 is 9 and its ten frames run to 18, just below Gauge_0.
        /// A gauge shows Gauge_0 plus its fill, and the pinch set works the same way starting at
        /// 39.
        /// </summary>
        public enum AnimList
        {
            NotAvailable = 0,
            PushStart,
            Cancel,
            Apply,
            SelectClass,
            SelectColor,
            GetReady,
            MainGame,
            MainGamePinch,
            Respawn_0,
            Gauge_0 = 19,
            Gauge_Pinch_0 = 39,
            /// <summary>
            /// Faces come in blocks of four colors per class, e.g. class 1 with color 2 is 59 + 4*1
            /// + 2 = 65; see GetAnimNum_ClassAndColor.
            /// </summary>
            Face_FIG_RED = 59,
            Face_NIN_RED = 63,
            Face_AMZ_RED = 67,
            Face_MAG_RED = 71,
            PrincessWnd_Normal = 75,
            PrincessWnd_Pinch = 76,
            /// <summary>
            /// Skill icons take four numbers per class starting at 77, one per skill slot, so class
            /// 2, slot 3 is 77 + 8 + 3 = 88.
            /// </summary>
            SKL_FIG0 = 77,
            SKL_NIN0 = 77 + 4,
            SKL_AMA0 = 77 + 8,
            SKL_MAG0 = 77 + 12,
        }

        /// <summary>
        /// Set at the end of Init; Update returns at once until it is true.
        /// </summary>
        private static bool isInit = false;
        /// <summary>
        /// Set by SetVisible; Update checks it before printing any number and before turning gauges
        /// back on.
        /// </summary>
        private static bool isVisible = true;

        /// <summary>
        /// Top-left of player 0's section. Every panel sprite copies it and adds its own offset;
        /// because Vector2 is a struct, changing a copy never moves this base.
        /// </summary>
        private static Vector2 BASE_POS = new Vector2(512.0f, 12.0f);
        /// <summary>
        /// Screen spots where Update prints the player number and gold; the Y value grows by
        /// OFFSET_Y per player.
        /// </summary>
        private static Vector2 NUM_POS = new Vector2(544.0f, 14.0f);
        private static Vector2 GOLD_POS = new Vector2(596.0f, 33.0f);

        /// <summary>
        /// Where Update prints the remaining monster count.
        /// </summary>
        private static Vector2 MONSTER_POS = new Vector2(596.0f, 317.0f);

        /// <summary>
        /// Offsets from a section's base for the four skill icons, laid out in a 2 by 2 grid.
        /// </summary>
        private static Vector2 SKL0_POS = new Vector2(4.0f, 52.0f);
        private static Vector2 SKL1_POS = new Vector2(48.0f, 52.0f);
        private static Vector2 SKL2_POS = new Vector2(4.0f, 68.0f);
        private static Vector2 SKL3_POS = new Vector2(48.0f, 68.0f);

        /// <summary>
        /// Offsets for the matching skill gauges, each 16 pixels to the right of its icon.
        /// </summary>
        private static Vector2 SKL0G_POS = new Vector2(20.0f, 52.0f);
        private static Vector2 SKL1G_POS = new Vector2(64.0f, 52.0f);
        private static Vector2 SKL2G_POS = new Vector2(20.0f, 68.0f);
        private static Vector2 SKL3G_POS = new Vector2(64.0f, 68.0f);

        /// <summary>
        /// Vertical spacing between player sections: section i sits at Y = 12 + 72*i, so section 3
        /// is at 228.
        /// </summary>
        private static float OFFSET_Y = 72.0f - 0.0f;

        /// <summary>
        /// Top values of the HP, MP and skill gauges. Each is added to Gauge_0, so a full HP gauge
        /// is animation 38.
        /// </summary>
        private static int MAX_HP = 19;
        private static int MAX_MP = 11;
        private static int MAX_SKL = 7;

        /// <summary>
        /// Top of the princess gauge; below half of it (7), SetPrincessParm_HP switches to the
        /// pinch art.
        /// </summary>
        private static int MAX_HP_PRINCESS = 14;

        private static int MAX_GAUGE = 19;

        /// <summary>
        /// Remaining monster count printed by Update; SetLastMonster keeps it in 0..999 and Reset
        /// sets it to 0.
        /// </summary>
        private static int LastMonster = 999;

        /// <summary>
        /// Stage label built by SetStageNum and printed on every Update.
        /// </summary>
        private static string STR_StageNum = "";
        /// <summary>
        /// Indexed by the difficulty passed to SetStageNum, so that value must be 0..3.
        /// </summary>
        private static string[] DifficultName = { "EASY", "NORMAL", "HARD", "HELL" };
        private static Vector2 STG_NUM_POS = new Vector2(516.0f, 325.0f);

        /// <summary>
        /// Game object handed to Init; Update prints through its gameFont.
        /// </summary>
        private static Main main;
        /// <summary>
        /// One entry per player, indexed 0..3 by every setter. It is created in Init, so setters
        /// called before Init have nothing to write to.
        /// </summary>
        private static InterfaceData[] IFdata;
        /// <summary>
        /// Backdrop behind the panels. It stays null when Main.isHIDE_INTERFACE_MASK is set, which
        /// is why Reset and SetVisible test it.
        /// </summary>
        private static CharWork BlackBase;

        private static int PrnHP;
        /// <summary>
        /// Princess window and gauge sprites; Reset sets their first animation and
        /// SetPrincessParm_HP changes it later.
        /// </summary>
        private static CharWork PrnWnd;
        private static CharWork PrnHPGauge;

        // 初期化
        public static void Init(Main _main)
        {
            main = _main;
            // Four sections are built, one per player, and the player index doubles as the
            // starting class and color.
            IFdata = new InterfaceData[4];
            for (int loop = 0; loop < 4; loop++)
            {
                IFdata[loop].ClassKind = (Main.CLASS_KIND)loop;
                IFdata[loop].ColorKind = (Main.COLOR_KIND)loop;
                // These start values fill every gauge; Reset, called at the end, later sets the
                // skill levels back to 0.
                IFdata[loop].HP = MAX_HP;
                IFdata[loop].MP = MAX_MP;
                IFdata[loop].SKL0_LV = MAX_SKL;
                IFdata[loop].SKL1_LV = MAX_SKL;
                IFdata[loop].SKL2_LV = MAX_SKL;
                IFdata[loop].SKL3_LV = MAX_SKL;
                IFdata[loop].state = WndMsg.NOT_AVAILABLE;

                // 顔グラフィック作成
                CharWork work = CWManager.GetWork();
                // Each sprite follows the same steps: take a work from CWManager, init it as an
                // interface sprite on draw layer 9, set its animation, place it relative to
                // BASE_POS shifted by loop*OFFSET_Y, and tag it SYSTEM.
                work.Init(Main.CHAR_KIND.SYS_INTERFACE);
                work.chrDrawLayer = 9;
                // The face animation comes from GetAnimNum_ClassAndColor, with the player index
                // used as both class and color.
                CWManager.Anm_SetAnim_EFF(work, GetAnimNum_ClassAndColor(loop, loop), null);
                work.chrPos = BASE_POS;
                work.chrPos.Y += loop * OFFSET_Y;
                work.CW_Group = CharWork.CW_GROUP.SYSTEM;
                IFdata[loop].FaceCW = work;

                // ウィンドウグラフィック作成
                work = CWManager.GetWork();
                work.Init(Main.CHAR_KIND.SYS_INTERFACE);
                work.chrDrawLayer = 9;
                // The window starts on PushStart until Reset switches it to NotAvailable through
                // SetMessage.
                CWManager.Anm_SetAnim_EFF(work, (int)AnimList.PushStart, null);
                work.chrPos = BASE_POS;
                work.chrPos.Y += loop * OFFSET_Y;
                work.CW_Group = CharWork.CW_GROUP.SYSTEM;
                IFdata[loop].WindowCW = work;

                
                // HPゲージ
                work = CWManager.GetWork();
                work.Init(Main.CHAR_KIND.SYS_INTERFACE);
                work.chrDrawLayer = 9;
                // The HP gauge sits 16 pixels right and 28 down in its section, e.g. section 1
                // puts it at (528, 112).
                CWManager.Anm_SetAnim_EFF(work, (int)AnimList.Gauge_0 + IFdata[loop].HP, null);
                work.chrPos = BASE_POS;
                work.chrPos.X += 16.0f;
                work.chrPos.Y += loop * OFFSET_Y + 28.0f;
                work.CW_Group = CharWork.CW_GROUP.SYSTEM;
                IFdata[loop].HPGaugeCW = work;

                // MPゲージ
                work = CWManager.GetWork();
                work.Init(Main.CHAR_KIND.SYS_INTERFACE);
                work.chrDrawLayer = 9;
                // The MP gauge uses the same frames as HP and sits 8 pixels lower.
                CWManager.Anm_SetAnim_EFF(work, (int)AnimList.Gauge_0 + IFdata[loop].MP, null);
                work.chrPos = BASE_POS;
                work.chrPos.X += 16.0f;
                work.chrPos.Y += loop * OFFSET_Y + 36.0f;
                work.CW_Group = CharWork.CW_GROUP.SYSTEM;
                IFdata[loop].MPGaugeCW = work;


                // SKL0アイコン
                work = CWManager.GetWork();
                work.Init(Main.CHAR_KIND.SYS_INTERFACE);
                work.chrDrawLayer = 9;
                // The icon number is the class block (ClassKind*4) plus the slot; SetFace
                // recomputes it whenever the class changes.
                CWManager.Anm_SetAnim_EFF(work, (int)AnimList.SKL_FIG0 + ((int)IFdata[loop].ClassKind * 4) + 0, null);
                work.chrPos = BASE_POS + SKL0_POS;
                work.chrPos.Y += loop * OFFSET_Y;
                work.CW_Group = CharWork.CW_GROUP.SYSTEM;
                IFdata[loop].SKL0IconCW = work;

                // SKL1アイコン
                work = CWManager.GetWork();
                work.Init(Main.CHAR_KIND.SYS_INTERFACE);
                work.chrDrawLayer = 9;
                CWManager.Anm_SetAnim_EFF(work, (int)AnimList.SKL_FIG0 + ((int)IFdata[loop].ClassKind * 4) + 1, null);
                work.chrPos = BASE_POS + SKL1_POS;
                work.chrPos.Y += loop * OFFSET_Y;
                work.CW_Group = CharWork.CW_GROUP.SYSTEM;
                IFdata[loop].SKL1IconCW = work;

                // SKL2アイコン
                work = CWManager.GetWork();
                work.Init(Main.CHAR_KIND.SYS_INTERFACE);
                work.chrDrawLayer = 9;
                CWManager.Anm_SetAnim_EFF(work, (int)AnimList.SKL_FIG0 + ((int)IFdata[loop].ClassKind * 4) + 2, null);
                work.chrPos = BASE_POS + SKL2_POS;
                work.chrPos.Y += loop * OFFSET_Y;
                work.CW_Group = CharWork.CW_GROUP.SYSTEM;
                IFdata[loop].SKL2IconCW = work;

                // SKL3アイコン
                work = CWManager.GetWork();
                work.Init(Main.CHAR_KIND.SYS_INTERFACE);
                work.chrDrawLayer = 9;
                CWManager.Anm_SetAnim_EFF(work, (int)AnimList.SKL_FIG0 + ((int)IFdata[loop].ClassKind * 4) + 3, null);
                work.chrPos = BASE_POS + SKL3_POS;
                work.chrPos.Y += loop * OFFSET_Y;
                work.CW_Group = CharWork.CW_GROUP.SYSTEM;
                IFdata[loop].SKL3IconCW = work;

                // SKL0ゲージ
                work = CWManager.GetWork();
                work.Init(Main.CHAR_KIND.SYS_INTERFACE);
                work.chrDrawLayer = 9;
                // Skill gauges start full at MAX_SKL, which is animation 19 + 7 = 26.
                CWManager.Anm_SetAnim_EFF(work, (int)AnimList.Gauge_0 + IFdata[loop].SKL0_LV, null);
                work.chrPos = BASE_POS + SKL0G_POS;
                work.chrPos.Y += loop * OFFSET_Y;
                work.CW_Group = CharWork.CW_GROUP.SYSTEM;
                IFdata[loop].SKL0GaugeCW = work;

                // SKL1ゲージ
                work = CWManager.GetWork();
                work.Init(Main.CHAR_KIND.SYS_INTERFACE);
                work.chrDrawLayer = 9;
                CWManager.Anm_SetAnim_EFF(work, (int)AnimList.Gauge_0 + IFdata[loop].SKL1_LV, null);
                work.chrPos = BASE_POS + SKL1G_POS;
                work.chrPos.Y += loop * OFFSET_Y;
                work.CW_Group = CharWork.CW_GROUP.SYSTEM;
                IFdata[loop].SKL1GaugeCW = work;

                // SKL2ゲージ
                work = CWManager.GetWork();
                work.Init(Main.CHAR_KIND.SYS_INTERFACE);
                work.chrDrawLayer = 9;
                CWManager.Anm_SetAnim_EFF(work, (int)AnimList.Gauge_0 + IFdata[loop].SKL2_LV, null);
                work.chrPos = BASE_POS + SKL2G_POS;
                work.chrPos.Y += loop * OFFSET_Y;
                work.CW_Group = CharWork.CW_GROUP.SYSTEM;
                IFdata[loop].SKL2GaugeCW = work;

                // SKL3ゲージ
                work = CWManager.GetWork();
                work.Init(Main.CHAR_KIND.SYS_INTERFACE);
                work.chrDrawLayer = 9;
                CWManager.Anm_SetAnim_EFF(work, (int)AnimList.Gauge_0 + IFdata[loop].SKL3_LV, null);
                work.chrPos = BASE_POS + SKL3G_POS;
                work.chrPos.Y += loop * OFFSET_Y;
                work.CW_Group = CharWork.CW_GROUP.SYSTEM;
                IFdata[loop].SKL3GaugeCW = work;

            }

            // 姫ウィンドウ
            PrnWnd = CWManager.GetWork();
            // The princess window sits below the four sections at Y = 12 + 4*72 - 12 = 288. No
            // animation is set here; Reset does that.
            PrnWnd.Init(Main.CHAR_KIND.SYS_INTERFACE);
            PrnWnd.chrDrawLayer = 9;
            PrnWnd.chrPos = BASE_POS;
            PrnWnd.chrPos.Y += 4 * OFFSET_Y;
            PrnWnd.chrPos.Y -= 12;
            PrnWnd.CW_Group = CharWork.CW_GROUP.SYSTEM;

            // 姫HPゲージ
            PrnHPGauge = CWManager.GetWork();
            PrnHPGauge.Init(Main.CHAR_KIND.SYS_INTERFACE);
            PrnHPGauge.chrDrawLayer = 9;
            PrnHPGauge.chrPos = BASE_POS;
            // The princess gauge sits 36 pixels right and 36 down inside the princess window, at
            // (548, 324).
            PrnHPGauge.chrPos.X += 36;
            PrnHPGauge.chrPos.Y += 4 * OFFSET_Y;
            PrnHPGauge.chrPos.Y -= 12;
            PrnHPGauge.chrPos.Y += 36;
            PrnHPGauge.CW_Group = CharWork.CW_GROUP.SYSTEM;


            // 黒背景
            if (Main.isHIDE_INTERFACE_MASK == false)
            {
                // Draw layer 8 puts the backdrop under the layer 9 panel sprites, and X = 512
                // lines it up with the panels' left edge.
                BlackBase = CWManager.GetWork();
                BlackBase.Init(Main.CHAR_KIND.SYS_WALL);
                BlackBase.chrDrawLayer = 8;
                BlackBase.chrPos.X = 512;
                BlackBase.CW_Group = CharWork.CW_GROUP.SYSTEM;
            }

            // Reset sets the real starting animations and values. isInit is raised only after it,
            // so Update skips its work until everything exists.
            Reset();
            isInit = true;
        }

        // リセット
        public static void Reset()
        {
            // Returns every section to its idle look. It touches IFdata and the sprites, so it can
            // only run after Init has built them.
            for (int loop = 0; loop < 4; loop++)
            {
                SetFace(loop, (Main.CLASS_KIND)loop, (Main.COLOR_KIND)loop);
                // 10 of 10 scales to a full gauge (19), gold starts at its 999 cap, and the window
                // shows NotAvailable.
                SetPlayerHP(loop, 10, 10);
                SetGold(loop, 999);
                SetMessage(loop, WndMsg.NOT_AVAILABLE);
                // These fields are written again after the setter calls, so the stored values end
                // up exactly as listed here.
                IFdata[loop].ClassKind = (Main.CLASS_KIND)loop;
                IFdata[loop].ColorKind = (Main.COLOR_KIND)loop;
                IFdata[loop].HP = MAX_HP;
                IFdata[loop].MP = MAX_MP;
                IFdata[loop].SKL0_LV = 0;
                IFdata[loop].SKL1_LV = 0;
                IFdata[loop].SKL2_LV = 0;
                IFdata[loop].SKL3_LV = 0;
                IFdata[loop].state = WndMsg.NOT_AVAILABLE;
                // Update prints PlayerNum + 1, so players show as 1 to 4.
                IFdata[loop].PlayerNum = loop;
            }

            PrnHP = MAX_HP_PRINCESS;
            // LastMonster falls from its first value of 999 to 0.
            LastMonster = 0;
            // The princess window goes back to normal art with a full gauge: 19 + 14 = animation
            // 33.
            CWManager.Anm_SetAnim_EFF(PrnWnd, (int)AnimList.PrincessWnd_Normal, null);
            CWManager.Anm_SetAnim_EFF(PrnHPGauge, (int)AnimList.Gauge_0 + PrnHP, null);
            // The backdrop is animated only when Init created it.
            if (BlackBase != null) CWManager.Anm_SetAnim_EFF(BlackBase, 8, null);
        }

        // 指定職業と指定信仰の、顔グラフィックアニメ番号の取得
        private static int GetAnimNum_ClassAndColor(int ClassNum, int ColorNum)
        {
            // Four colors per class: class 3 with color 3 gives 59 + 15 = 74, the last face number
            // before PrincessWnd_Normal.
            return (int)AnimList.Face_FIG_RED + (4 * ClassNum + ColorNum);
        }

        // 更新
        public static void Update()
        {
            // Called once per frame; returns at once until Init has finished.
            if (isInit == false) return;

            for (int loop = 0; loop < 4; loop++)
            {
                // Only the window and the HP gauge are advanced here, one step per call. The
                // window's loop counter drives the state changes below.
                CWManager.Anm_UpdateAnimation(IFdata[loop].WindowCW, 1);
                CWManager.Anm_UpdateAnimation(IFdata[loop].HPGaugeCW, 1);

                // Timed transitions: each APPLY or CANCEL state waits until its window animation
                // has looped at least once (spLoopCounter > 0). It then sets the next state and
                // its animation directly, without going through SetMessage. For example,
                // SELECT_CLASS_APPLY plays Apply and then becomes SELECT_COLOR, while
                // SELECT_COLOR_CANCEL goes back to SELECT_CLASS.
                switch (IFdata[loop].state)
                {
                    case WndMsg.PUSH_START_APPLY:
                        if (IFdata[loop].WindowCW.spLoopCounter > 0)
                        {
                            CWManager.Anm_SetAnim_EFF(IFdata[loop].WindowCW, (int)AnimList.SelectClass, null);
                            IFdata[loop].state = WndMsg.SELECT_CLASS;
                        }
                        break;
                    case WndMsg.SELECT_CLASS_APPLY:
                        if (IFdata[loop].WindowCW.spLoopCounter > 0)
                        {
                            CWManager.Anm_SetAnim_EFF(IFdata[loop].WindowCW, (int)AnimList.SelectColor, null);
                            IFdata[loop].state = WndMsg.SELECT_COLOR;
                        }
                        break;
                    case WndMsg.SELECT_CLASS_CANCEL:
                        if (IFdata[loop].WindowCW.spLoopCounter > 0)
                        {
                            CWManager.Anm_SetAnim_EFF(IFdata[loop].WindowCW, (int)AnimList.PushStart, null);
                            IFdata[loop].state = WndMsg.PUSH_START;
                        }
                        break;
                    case WndMsg.SELECT_COLOR_APPLY:
                        if (IFdata[loop].WindowCW.spLoopCounter > 0)
                        {
                            CWManager.Anm_SetAnim_EFF(IFdata[loop].WindowCW, (int)AnimList.GetReady, null);
                            IFdata[loop].state = WndMsg.GET_READY;
                        }
                        break;
                    case WndMsg.SELECT_COLOR_CANCEL:
                        if (IFdata[loop].WindowCW.spLoopCounter > 0)
                        {
                            CWManager.Anm_SetAnim_EFF(IFdata[loop].WindowCW, (int)AnimList.SelectClass, null);
                            IFdata[loop].state = WndMsg.SELECT_CLASS;
                        }
                        break;
                    case WndMsg.GET_READY_CANCEL:
                        if (IFdata[loop].WindowCW.spLoopCounter > 0)
                        {
                            CWManager.Anm_SetAnim_EFF(IFdata[loop].WindowCW, (int)AnimList.SelectColor, null);
                            IFdata[loop].state = WndMsg.SELECT_COLOR;
                        }
                        break;
                    // Other states, including GET_READY and the respawn countdown, change only
                    // through SetMessage.
                    default:
                        break;
                }

                // プレイヤー番号
                if ((IFdata[loop].state == WndMsg.MAIN_GAME) || (IFdata[loop].state == WndMsg.MAIN_GAME_PINCH))
                {
                    // During play the player number and gold are printed, shifted down 72 pixels
                    // per section; nothing is printed while the interface is hidden.
                    if(isVisible == true) main.gameFont.Draw((int)NUM_POS.X, (int)NUM_POS.Y + ((int)OFFSET_Y * loop), IFdata[loop].PlayerNum + 1);
                    if(isVisible == true) main.gameFont.Draw((int)GOLD_POS.X, (int)GOLD_POS.Y + ((int)OFFSET_Y * loop), IFdata[loop].Gold);

                    // ゲージの表示非表示(リスポーン中以外)
                    if ((IFdata[loop].state < WndMsg.RESPAWN_0) || (IFdata[loop].state > WndMsg.RESPAWN_9))
                    {
                        // Gauges and icons are switched on each frame only while isVisible is
                        // true, so SetVisible(false) keeps them off. The respawn range test above
                        // relies on RESPAWN_0..RESPAWN_9 being consecutive.
                        if(isVisible == true) IFdata[loop].HPGaugeCW.isVisible = true;
                        if(isVisible == true) IFdata[loop].MPGaugeCW.isVisible = true;
                        if(isVisible == true) IFdata[loop].SKL0GaugeCW.isVisible = true;
                        if(isVisible == true) IFdata[loop].SKL1GaugeCW.isVisible = true;
                        if(isVisible == true) IFdata[loop].SKL2GaugeCW.isVisible = true;
                        if(isVisible == true) IFdata[loop].SKL3GaugeCW.isVisible = true;
                        if(isVisible == true) IFdata[loop].SKL0IconCW.isVisible = true;
                        if(isVisible == true) IFdata[loop].SKL1IconCW.isVisible = true;
                        if(isVisible == true) IFdata[loop].SKL2IconCW.isVisible = true;
                        if(isVisible == true) IFdata[loop].SKL3IconCW.isVisible = true;

                    }
                }
                else
                {
                    // Outside play the player number is still printed, but gold is printed only
                    // during a respawn countdown.
                    if (isVisible == true) main.gameFont.Draw((int)NUM_POS.X, (int)NUM_POS.Y + ((int)OFFSET_Y * loop), IFdata[loop].PlayerNum + 1);
                    // リスポーン中なら所持金を表示
                    if ((IFdata[loop].state >= WndMsg.RESPAWN_0) &&
                        (IFdata[loop].state <= WndMsg.RESPAWN_9))
                    {
                        if (isVisible == true) main.gameFont.Draw((int)GOLD_POS.X, (int)GOLD_POS.Y + ((int)OFFSET_Y * loop), IFdata[loop].Gold);
                    }

                    // メインゲーム中ではないので、ゲージはすべて非表示にする
                    IFdata[loop].HPGaugeCW.isVisible = false;
                    // Hiding happens every frame and ignores isVisible, while the face and window
                    // sprites are left as they are.
                    IFdata[loop].MPGaugeCW.isVisible = false;
                    IFdata[loop].SKL0GaugeCW.isVisible = false;
                    IFdata[loop].SKL1GaugeCW.isVisible = false;
                    IFdata[loop].SKL2GaugeCW.isVisible = false;
                    IFdata[loop].SKL3GaugeCW.isVisible = false;
                    IFdata[loop].SKL0IconCW.isVisible = false;
                    IFdata[loop].SKL1IconCW.isVisible = false;
                    IFdata[loop].SKL2IconCW.isVisible = false;
                    IFdata[loop].SKL3IconCW.isVisible = false;
                }
            }

            // The princess sprites advance one step per frame, like the section windows.
            CWManager.Anm_UpdateAnimation(PrnWnd, 1);
            CWManager.Anm_UpdateAnimation(PrnHPGauge, 1);

            // 残りモンスター数
            if (isVisible == true) main.gameFont.Draw((int)MONSTER_POS.X, (int)MONSTER_POS.Y, LastMonster);

            // ステージ
            if (isVisible == true) main.gameFont.Draw((int)STG_NUM_POS.X, (int)STG_NUM_POS.Y, STR_StageNum);

        }

        // 描画
        public static void Draw() { }

        // プレイヤーHP変更
        public static void SetPlayerHP(int PlayerIndex, int currentHP, int MaxHP)
        {
            // Scales currentHP to the 0..19 gauge and truncates. For example, 50 of 100 gives 9.5
            // and shows 9, and 120 of 100 gives 22.8, which is clamped to 19.
            int CalcHP = (int)(((float)currentHP) / ((float)MaxHP) * (float)MAX_HP);

            // CalcHPの範囲を制限
            if (CalcHP < 0)
            {
                CalcHP = 0;
            }
            else if (CalcHP > MAX_HP)
            {
                CalcHP = MAX_HP;
            }
            if ((CalcHP == 0) && (currentHP > 0))
            {
                // A player with any HP left never shows an empty gauge: 3 of 100 gives 0.57, which
                // truncates to 0 and is then raised to 1.
                CalcHP = 1;
            }

            // The stored value and the animation Gauge_0 + CalcHP (19..38) are set together.
            IFdata[PlayerIndex].HP = CalcHP;
            CWManager.Anm_SetAnim_EFF(IFdata[PlayerIndex].HPGaugeCW, (int)AnimList.Gauge_0 + CalcHP, null);
        }

        // プレイヤーMP変更
        public static void SetPlayerMP(int PlayerIndex, int currentMP, int MaxMP)
        {
            // Same scaling as SetPlayerHP but to 0..11, e.g. 40 of 60 gives 7.33 and shows 7.
            int CalcMP = (int)(((float)currentMP) / ((float)MaxMP) * (float)MAX_MP);

            // CalcMPの範囲を制限
            if (CalcMP < 0)
            {
                CalcMP = 0;
            }
            else if (CalcMP > MAX_MP)
            {
                CalcMP = MAX_MP;
            }
            if ((CalcMP == 0) && (currentMP > 0))
            {
                // Any MP left shows at least one step.
                CalcMP = 1;
            }

            IFdata[PlayerIndex].MP = CalcMP;
            // Uses the gauge frames shared with HP, so a full MP of 11 is animation 30.
            CWManager.Anm_SetAnim_EFF(IFdata[PlayerIndex].MPGaugeCW, (int)AnimList.Gauge_0 + IFdata[PlayerIndex].MP, null);
        }

        // プレイヤー所持金変更
        public static void SetGold(int PlayerIndex, int Gold)
        {
            // 所持金の値を規制
            if(Gold < 0)
            {
                Gold = 0;
            }
            else if(Gold > 999)
            {
                Gold = 999;
            }
            // Only the number is stored, and Update prints it on its next pass; e.g. an input of
            // 1500 is stored and shown as 999.
            IFdata[PlayerIndex].Gold = Gold;
        }

        // プレイヤー顔グラフィック変更
        public static void SetFace(int PlayerIndex, Main.CLASS_KIND NewClass, Main.COLOR_KIND NewColor)
        {
            // Changing the class also swaps all four skill icons, because their numbers are based
            // on ClassKind; the face depends on both class and color.
            IFdata[PlayerIndex].ClassKind = NewClass;
            IFdata[PlayerIndex].ColorKind = NewColor;
            CWManager.Anm_SetAnim_EFF(IFdata[PlayerIndex].FaceCW, GetAnimNum_ClassAndColor((int)NewClass, (int)NewColor), null);
            CWManager.Anm_SetAnim_EFF(IFdata[PlayerIndex].SKL0IconCW, (int)AnimList.SKL_FIG0 + ((int)IFdata[PlayerIndex].ClassKind * 4) + 0, null);
            CWManager.Anm_SetAnim_EFF(IFdata[PlayerIndex].SKL1IconCW, (int)AnimList.SKL_FIG0 + ((int)IFdata[PlayerIndex].ClassKind * 4) + 1, null);
            CWManager.Anm_SetAnim_EFF(IFdata[PlayerIndex].SKL2IconCW, (int)AnimList.SKL_FIG0 + ((int)IFdata[PlayerIndex].ClassKind * 4) + 2, null);
            CWManager.Anm_SetAnim_EFF(IFdata[PlayerIndex].SKL3IconCW, (int)AnimList.SKL_FIG0 + ((int)IFdata[PlayerIndex].ClassKind * 4) + 3, null);
        }

        // 指定プレイヤー、指定スキルのレベル設定
        public static void SetSkillLV(int PlayerIndex, int SkillNum, int SkillLV)
        {
            // SkillLvの値を規制
            if (SkillLV < 0)
            {
                SkillLV = 0;
            }
            else if (SkillLV > MAX_SKL)
            {
                // The level is held to 0..MAX_SKL, so 9 shows as 7 (animation 26).
                SkillLV = MAX_SKL;
            }

            // Only the gauge animation changes here. A SkillNum outside 0..3 matches no case and
            // does nothing.
            switch (SkillNum)
            {
                case 0:
                    CWManager.Anm_SetAnim_EFF(IFdata[PlayerIndex].SKL0GaugeCW, (int)AnimList.Gauge_0 + SkillLV, null);
                    break;
                case 1:
                    CWManager.Anm_SetAnim_EFF(IFdata[PlayerIndex].SKL1GaugeCW, (int)AnimList.Gauge_0 + SkillLV, null);
                    break;
                case 2:
                    CWManager.Anm_SetAnim_EFF(IFdata[PlayerIndex].SKL2GaugeCW, (int)AnimList.Gauge_0 + SkillLV, null);
                    break;
                case 3:
                    CWManager.Anm_SetAnim_EFF(IFdata[PlayerIndex].SKL3GaugeCW, (int)AnimList.Gauge_0 + SkillLV, null);
                    break;

            }

        }


        // 指定プレイヤーのメッセージ状態取得
        public static WndMsg GetMessage(int PlayerIndex)
        {
            // Returns the stored state, which Update may have moved on since the last SetMessage
            // call.
            return IFdata[PlayerIndex].state;
        }


        // 指定プレイヤーのメッセージ状態設定
        public static void SetMessage(int PlayerIndex, WndMsg msg)
        {
            // Sets the state and restarts the window on the matching animation. The apply states
            // share the Apply animation and the cancel states share Cancel, and Update later moves
            // them on. A state with no case here leaves both unchanged.
            switch (msg)
            {
                case WndMsg.NOT_AVAILABLE:
                    IFdata[PlayerIndex].state = msg;
                    CWManager.Anm_SetAnim_EFF(IFdata[PlayerIndex].WindowCW, (int)AnimList.NotAvailable, null);
                    break;
                case WndMsg.PUSH_START:
                    IFdata[PlayerIndex].state = msg;
                    CWManager.Anm_SetAnim_EFF(IFdata[PlayerIndex].WindowCW, (int)AnimList.PushStart, null);
                    break;
                case WndMsg.PUSH_START_APPLY:
                    IFdata[PlayerIndex].state = msg;
                    CWManager.Anm_SetAnim_EFF(IFdata[PlayerIndex].WindowCW, (int)AnimList.Apply, null);
                    break;
                case WndMsg.SELECT_CLASS:
                    IFdata[PlayerIndex].state = msg;
                    CWManager.Anm_SetAnim_EFF(IFdata[PlayerIndex].WindowCW, (int)AnimList.SelectClass, null);
                    break;
                case WndMsg.SELECT_CLASS_APPLY:
                    IFdata[PlayerIndex].state = msg;
                    CWManager.Anm_SetAnim_EFF(IFdata[PlayerIndex].WindowCW, (int)AnimList.Apply, null);
                    break;
                case WndMsg.SELECT_CLASS_CANCEL:
                    IFdata[PlayerIndex].state = msg;
                    CWManager.Anm_SetAnim_EFF(IFdata[PlayerIndex].WindowCW, (int)AnimList.Cancel, null);
                    break;
                case WndMsg.SELECT_COLOR:
                    IFdata[PlayerIndex].state = msg;
                    CWManager.Anm_SetAnim_EFF(IFdata[PlayerIndex].WindowCW, (int)AnimList.SelectColor, null);
                    break;
                case WndMsg.SELECT_COLOR_APPLY:
                    IFdata[PlayerIndex].state = msg;
                    CWManager.Anm_SetAnim_EFF(IFdata[PlayerIndex].WindowCW, (int)AnimList.Apply, null);
                    break;
                case WndMsg.SELECT_COLOR_CANCEL:
                    IFdata[PlayerIndex].state = msg;
                    CWManager.Anm_SetAnim_EFF(IFdata[PlayerIndex].WindowCW, (int)AnimList.Cancel, null);
                    break;
                case WndMsg.GET_READY:
                    IFdata[PlayerIndex].state = msg;
                    CWManager.Anm_SetAnim_EFF(IFdata[PlayerIndex].WindowCW, (int)AnimList.GetReady, null);
                    break;
                case WndMsg.GET_READY_CANCEL:
                    IFdata[PlayerIndex].state = msg;
                    CWManager.Anm_SetAnim_EFF(IFdata[PlayerIndex].WindowCW, (int)AnimList.Cancel, null);
                    break;
                // Respawn countdown: each RESPAWN_n shows Respawn_0 + n, e.g. RESPAWN_4 shows
                // animation 13.
                case WndMsg.RESPAWN_9:
                    IFdata[PlayerIndex].state = msg;
                    CWManager.Anm_SetAnim_EFF(IFdata[PlayerIndex].WindowCW, (int)AnimList.Respawn_0 + 9, null);
                    break;
                case WndMsg.RESPAWN_8:
                    IFdata[PlayerIndex].state = msg;
                    CWManager.Anm_SetAnim_EFF(IFdata[PlayerIndex].WindowCW, (int)AnimList.Respawn_0 + 8, null);
                    break;
                case WndMsg.RESPAWN_7:
                    IFdata[PlayerIndex].state = msg;
                    CWManager.Anm_SetAnim_EFF(IFdata[PlayerIndex].WindowCW, (int)AnimList.Respawn_0 + 7, null);
                    break;
                case WndMsg.RESPAWN_6:
                    IFdata[PlayerIndex].state = msg;
                    CWManager.Anm_SetAnim_EFF(IFdata[PlayerIndex].WindowCW, (int)AnimList.Respawn_0 + 6, null);
                    break;
                case WndMsg.RESPAWN_5:
                    IFdata[PlayerIndex].state = msg;
                    CWManager.Anm_SetAnim_EFF(IFdata[PlayerIndex].WindowCW, (int)AnimList.Respawn_0 + 5, null);
                    break;
                case WndMsg.RESPAWN_4:
                    IFdata[PlayerIndex].state = msg;
                    CWManager.Anm_SetAnim_EFF(IFdata[PlayerIndex].WindowCW, (int)AnimList.Respawn_0 + 4, null);
                    break;
                case WndMsg.RESPAWN_3:
                    IFdata[PlayerIndex].state = msg;
                    CWManager.Anm_SetAnim_EFF(IFdata[PlayerIndex].WindowCW, (int)AnimList.Respawn_0 + 3, null);
                    break;
                case WndMsg.RESPAWN_2:
                    IFdata[PlayerIndex].state = msg;
                    CWManager.Anm_SetAnim_EFF(IFdata[PlayerIndex].WindowCW, (int)AnimList.Respawn_0 + 2, null);
                    break;
                case WndMsg.RESPAWN_1:
                    IFdata[PlayerIndex].state = msg;
                    CWManager.Anm_SetAnim_EFF(IFdata[PlayerIndex].WindowCW, (int)AnimList.Respawn_0 + 1, null);
                    break;
                case WndMsg.RESPAWN_0:
                    IFdata[PlayerIndex].state = msg;
                    CWManager.Anm_SetAnim_EFF(IFdata[PlayerIndex].WindowCW, (int)AnimList.Respawn_0 + 0, null);
                    break;
                // Both main-game states make Update print gold and turn the gauges on.
                case WndMsg.MAIN_GAME:
                    IFdata[PlayerIndex].state = msg;
                    CWManager.Anm_SetAnim_EFF(IFdata[PlayerIndex].WindowCW, (int)AnimList.MainGame, null);
                    break;
                case WndMsg.MAIN_GAME_PINCH:
                    IFdata[PlayerIndex].state = msg;
                    CWManager.Anm_SetAnim_EFF(IFdata[PlayerIndex].WindowCW, (int)AnimList.MainGamePinch, null);
                    break;
            }
        }

        /// <summary>
        /// Shows a respawn countdown digit: count is clamped to 0..9 and added to RESPAWN_0, so 12
        /// becomes RESPAWN_9 and -1 becomes RESPAWN_0.
        /// </summary>
        public static void SetMessage_RespawnDelay(int PlayerIndex, int count)
        {
            // 現状は9であることを前提とする。
            if (count > 9) count = 9;
            else if (count < 0) count = 0;
            // This enum addition relies on the ten RESPAWN entries being consecutive.
            SetMessage(PlayerIndex, WndMsg.RESPAWN_0 + count);
        }

        // 姫 HP 設定
        public static void SetPrincessParm_HP(int currentHP, int MaxHP)
        {
            // Scales to 0..14 and truncates, e.g. 30 of 100 gives 4.2 and shows 4.
            int CalcHP = (int)(((float)currentHP) / ((float)MaxHP) * (float)MAX_HP_PRINCESS);
            // Values below 7 switch to the pinch window and pinch gauge frames, so 4 shows
            // Gauge_Pinch_0 + 4 = 43; 7 and above use the normal frames.
            if (CalcHP < MAX_HP_PRINCESS / 2)
            {
                if ((CalcHP == 0) && (currentHP > 0))
                {
                    // Only the pinch branch raises a nonzero HP that truncated to 0 up to 1.
                    CalcHP = 1;
                }
                CWManager.Anm_SetAnim_EFF(PrnWnd, (int)AnimList.PrincessWnd_Pinch, null);
                CWManager.Anm_SetAnim_EFF(PrnHPGauge, (int)AnimList.Gauge_Pinch_0 + CalcHP, null);
            }
            else
            {
                // For example, 80 of 100 gives 11.2, which shows as Gauge_0 + 11 = 30 in the
                // normal window.
                CWManager.Anm_SetAnim_EFF(PrnWnd, (int)AnimList.PrincessWnd_Normal, null);
                CWManager.Anm_SetAnim_EFF(PrnHPGauge, (int)AnimList.Gauge_0 + CalcHP, null);
            }

        }

        // 残りモンスター数設定
        public static void SetLastMonster(int lastMonster)
        {
            // 規制
            if (lastMonster > 999)
            {
                // The count is held to 0..999, so 1200 is stored as 999; Update prints the stored
                // value each frame.
                LastMonster = 999;
            }
            else if (lastMonster < 0)
            {
                LastMonster = 0;
            }
            else
            {
                LastMonster = lastMonster;
            }
        }

        // 表示可否
        public static void SetVisible(bool _isVisible)
        {
            // This flag gates text printing in Update, while the loop below sets every section
            // sprite at once.
            isVisible = _isVisible;

            // Gauges turned on here may be hidden again by Update on the next frame for any player
            // who is not in play.
            for (int loop = 0; loop < IFdata.Length; loop++)
            {
                IFdata[loop].FaceCW.isVisible = _isVisible;
                IFdata[loop].HPGaugeCW.isVisible = _isVisible;
                IFdata[loop].MPGaugeCW.isVisible = _isVisible;
                IFdata[loop].SKL0GaugeCW.isVisible = _isVisible;
                IFdata[loop].SKL0IconCW.isVisible = _isVisible;
                IFdata[loop].SKL1GaugeCW.isVisible = _isVisible;
                IFdata[loop].SKL1IconCW.isVisible = _isVisible;
                IFdata[loop].SKL2GaugeCW.isVisible = _isVisible;
                IFdata[loop].SKL2IconCW.isVisible = _isVisible;
                IFdata[loop].SKL3GaugeCW.isVisible = _isVisible;
                IFdata[loop].SKL3IconCW.isVisible = _isVisible;
                IFdata[loop].WindowCW.isVisible = _isVisible;
            }
            PrnHPGauge.isVisible = _isVisible;
            PrnWnd.isVisible = _isVisible;
            // The backdrop is touched only when Init created it.
            if (BlackBase != null) BlackBase.isVisible = _isVisible;
        }


        // ステージ番号
        public static void SetStageNum(int StageNum, int Difficulty)
        {
            // 規制
            if (StageNum > 99)
            {
                // The stage number is kept in 0..99.
                StageNum = 99;
            }
            else if (StageNum < 0)
            {
                StageNum = 0;
            }

            // For example, stage 5 at difficulty 1 gives "ST5:NORMAL". A difficulty outside 0..3
            // throws IndexOutOfRangeException.
            STR_StageNum = "ST" + StageNum + ":" + DifficultName[Difficulty];

        }
    }
}
