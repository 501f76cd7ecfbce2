/*
 * Drives a player character each frame. Init fills the character's free buffer, read through the
 * FBW overlay, with class and color data, sets base stats from the class tables and registers
 * Update. While the player is NoDisplay, Update counts down to respawn. While Playing, it applies
 * received damage, regenerates MP and HP, and runs the held-Y barricade countdown and the held-A
 * love flash charge. It then dispatches on the current animation kind to read pad input and to
 * chain attacks, specials, guard and death. StartSpecial, GetMPCost and Get3rdAtkRep turn the four
 * SKL levels stored by SetParm_SKLLevel into class-specific costs and combo lengths. Per-character
 * state lives in the buffer; the static fields hold only the shared random source and the
 * AmazonStep factor.
 */
using System;
using Microsoft.Xna.Framework;
using LanveNo.System;
using LanveNo.Action;
using LanveNo.GameSystem;

namespace LanveNo.EnemyAlgo
{
    public static partial class Player
    {
        /// <summary>
        /// 自動エイム設定用のフレームサイクル
        /// </summary>
        public const int BARRICADE_EXEC_TIMER = 60;

        /// <summary>
        /// ダメージレベルが最大になった時に「ラブ・フラッシュ！」をやるまでの時間
        /// </summary>
        private const int MAX_LOVE_FLASH_TIMER = 20;

        /// <summary>
        /// Ａボタンをおしっぱなしにしてダメージレベル（ラブフラッシュのため）が最大になるまでの時間
        /// </summary>
        private const int MAX_DAMAGE_LEVEL = 60;

        /// <summary>
        /// Ｂボタンおしっぱなしで変わるトマホークの最大パワー（飛距離）
        /// </summary>
        private const int MAX_TOMAHAWK_POWER = 20;

        /// <summary>
        /// ガードボタン
        /// </summary>
        private const UInt32 PAD_GUARD = GameStick.GPAD_LT | GameStick.GPAD_RT;

        /// <summary>
        /// 外観の設定
        /// </summary>
        private enum PLINFO_AnimList
        {
            /// <summary>
            /// Values run four per player slot in the order Red, Blue, Pink, Green, so a 0-based
            /// slot n with color c gives n*4+c.
            /// </summary>
            _1P_Red = 0,
            _1P_Blue = 1,
            _1P_Pink = 2,
            _1P_Green = 3,
            _2P_Red = 4,
            _2P_Blue = 5,
            _2P_Pink = 6,
            _2P_Green = 7,
            _3P_Red = 8,
            _3P_Blue = 9,
            _3P_Pink = 10,
            _3P_Green = 11,
            _4P_Red = 12,
            _4P_Blue = 13,
            _4P_Pink = 14,
            _4P_Green = 15,
        }

        /// <summary>
        /// プレイヤー用フリーバッファ
        /// </summary>
        private unsafe struct FBW
        {
            /// <summary>
            /// Frames past the attack's AtkCol_StartFrame that must pass before a new A press
            /// chains to the next attack; Init loads it per class.
            /// </summary>
            public Int32 CancelDelay;
            /// <summary>
            /// Player slot; indexes the pad arrays and every GameManager per-player array used
            /// here.
            /// </summary>
            public Int32 PlIndex;
            /// <summary>
            /// Frames left before respawn while the player is NoDisplay; set to
            /// GAME_RESPARWN_DELAY*60 when the death animation ends.
            /// </summary>
            public Int32 RespawnDelay;
            public Main.CLASS_KIND CharaClass;
            public Main.COLOR_KIND CharaColor;
            /// <summary>
            /// Shared counter: tomahawk power while in Throw, and the number of extra third-stage
            /// repeats during a combo; each use resets it to 0 first.
            /// </summary>
            public Int32 GeneralCounter;
            /// <summary>
            /// Facing saved on the first frame of Atk03; the mage's flame fireballs in Atk04 fly
            /// along it.
            /// </summary>
            public Vector2 MAG_LastDir;
            /// <summary>
            /// Prm_FinalAtk captured on the first frame of Atk04 and copied to each flame fireball.
            /// </summary>
            public Int32 MAG_FlameDamage;
            /// <summary>
            /// Countdown while Y is held; sits at BARRICADE_EXEC_TIMER when Y is up.
            /// </summary>
            public Int32 BarricadeSetTimer;
            /// <summary>
            /// The four levels index the Main skill tables directly, so each must stay inside those
            /// tables' bounds.
            /// </summary>
            public Int32 SKL0LV;            //プレイヤー能力に関するレベル値
            public Int32 SKL1LV;            //プレイヤー能力に関するレベル値
            public Int32 SKL2LV;            //プレイヤー能力に関するレベル値
            public Int32 SKL3LV;            //プレイヤー能力に関するレベル値
            public Int32 MP_RegenerateTimer;//MP再生用のタイマー
            /// <summary>
            /// Reset to 60 and checked after decrementing, so the heal fires every 61 frames.
            /// </summary>
            public Int32 HP_RegenerateTimer;
            /// <summary>
            /// Frames A has been held while standing or walking; releasing A at MAX_DAMAGE_LEVEL or
            /// more starts a love flash.
            /// </summary>
            public Int32 GetDamageLevel;
            /// <summary>
            /// MAX_LOVE_FLASH_TIMER means idle; any lower value means a love flash countdown is
            /// running and Stand/Walk input is locked.
            /// </summary>
            public Int32 LoveFlash_Timer;
        }

        /// <summary>
        /// Incremented on every Init, so each call seeds the new Random with a different value.
        /// </summary>
        private static Int32 seed = 0;
        /// <summary>
        /// One instance shared by all players; each Init replaces it.
        /// </summary>
        private static global::System.Random rnd;
        /// <summary>
        /// Extra multiplier on amazon walking speed, applied together with SKL_A0_SpeedUp.
        /// </summary>
        private static Single AmazonStep = 1.0F;

        /// <summary>
        /// Must run before the first Update. Writes the slot, class, color, timers and zeroed skill
        /// levels into the free buffer, sets HP to the class maximum, then calls cw.Init and
        /// registers Update. Skill-based stats come later from SetParm_SKLLevel.
        /// </summary>
        public static void Init(CharWork cw, Main.CLASS_KIND Pl_Class, Main.COLOR_KIND Pl_Color, Int32 PlIndex)
        {
            rnd = new Random(seed++);

            unsafe
            {
                // Pins the array so the FBW pointer stays valid; FBW is laid over the UInt32
                // buffer and must not be larger than it.
                fixed (UInt32* pfBuf = &cw.arrayFreeBuffer[0])
                {
                    FBW* pfbw = (FBW*)pfBuf;
                    pfbw->PlIndex = PlIndex;
                    pfbw->RespawnDelay = 0;
                    pfbw->CharaClass = Pl_Class;
                    pfbw->CharaColor = Pl_Color;
                    pfbw->MP_RegenerateTimer = Main.GAME_MP_REGENERATE_TIME[Main.GAME_Difficulty];
                    pfbw->SKL0LV = 0;
                    pfbw->SKL1LV = 0;
                    pfbw->SKL2LV = 0;
                    pfbw->SKL3LV = 0;

                    cw.Prm_MaxHP = (Int32)Main.CHARA_MaxHP[(Int32)Pl_Class];
                    cw.Prm_HP = cw.Prm_MaxHP;
                    cw.Prm_MP = cw.Prm_MaxMP;
                    cw.Prm_FireRegist = 0.3F;
                    cw.Prm_WalkSpeed = Main.CHARA_WalkSpeed[(Int32)Pl_Class];
                    cw.Prm_Weight = Main.CHARA_Weight[(Int32)Pl_Class];
                    pfbw->CancelDelay = Main.CHARA_CancelFrame[(Int32)Pl_Class];
                    pfbw->GeneralCounter = 0;
                    pfbw->BarricadeSetTimer = BARRICADE_EXEC_TIMER;
                    pfbw->GetDamageLevel = 0;
                    pfbw->LoveFlash_Timer = MAX_LOVE_FLASH_TIMER;
                }
            }
            // Kind is 1 + class*4 + color, four colors per class; e.g. class value 2 and color
            // value 3 give kind 12.
            cw.Init((Main.CHAR_KIND)(1 + ((Int32)Pl_Class * 4) + (Int32)Pl_Color));

            // Starts standing, so the first playing frame enters the Stand/Walk branch of Update.
            cw.Act_cAct = ActPlayer.ActList[(Int32)CWManager.AnmKind.Stand];
            cw.CW_Group = CharWork.CW_GROUP.PLAYER;
            cw.SetUpdateFunction(Update);
        }


        /// <summary>
        /// Runs once per frame per player. The animation always advances, but nothing else happens
        /// outside MG_PLAYING. Damage is applied before regeneration and input, so a killing blow
        /// switches to Dead before any action is read.
        /// </summary>
        private static void Update(Main main, CharWork cw)
        {
            unsafe
            {
                fixed (UInt32* pfBuf = &cw.arrayFreeBuffer[0])
                {
                    FBW* pfbw = (FBW*)pfBuf;
                    Int32 pl = pfbw->PlIndex;

                    CWManager.Anm_UpdateAnimation(cw);

                    if (GameManager.GameState != GameManager.GAME_State.MG_PLAYING)
                    {
                        return;
                    }
                    //復活待ち
                    if (GameManager.PL_StateArray[pl] == GameManager.PL_State.NoDisplay)
                    {
                        pfbw->RespawnDelay--;
                        // Shows whole seconds rounded up as (delay+59)/60; e.g. 61 frames show 2,
                        // 60 show 1, 1 shows 1.
                        Interface.SetMessage_RespawnDelay(pl, (pfbw->RespawnDelay + 59) / 60);
                        if (pfbw->RespawnDelay <= 0)
                        {
                            // When the countdown ends, the state is reset and a separate respawn
                            // effect gets this slot, color and class; if no free work exists, only
                            // the sound plays.
                            GameManager.PL_ResetState(pl);
                            CharWork rcw = CWManager.GetWork();
                            if (rcw != null)
                            {
                                EF_Respawn.Init(rcw);
                                EF_Respawn.SetParm(rcw, pl, pfbw->CharaColor, pfbw->CharaClass);
                            }
                            SoundManager.PlaySE(SoundManager.SEList.SE03_Respawn, 4, 4);
                        }
                        return;
                    }
                    //カタパルトに乗っている間はカタパルトが操作する
                    if (GameManager.PL_StateArray[pl] != GameManager.PL_State.Playing)
                    {
                        // Any other state skips damage, regeneration and input for this frame.
                        return;
                    }

                    UInt32 hold = GameStick.intPadHold[pl];
                    UInt32 trg = GameStick.intPadTrigger[pl];
                    // Digital pad to a direction: right overrides left and down overrides up, and
                    // diagonals are normalized so walking speed is the same in every direction.
                    Vector2 pad = Vector2.Zero;
                    if ((hold & GameStick.GPAD_COM_L) > 0) pad.X = -1.0F;
                    if ((hold & GameStick.GPAD_COM_R) > 0) pad.X = 1.0F;
                    if ((hold & GameStick.GPAD_COM_U) > 0) pad.Y = -1.0F;
                    if ((hold & GameStick.GPAD_COM_D) > 0) pad.Y = 1.0F;
                    if (pad != Vector2.Zero) pad.Normalize();

                    //ダメージ計算
                    if (cw.Prm_GetDmg_Point > 0 && cw.Act_cAct.Act_ActKind != CWManager.AnmKind.Dead)
                    {
                        // With isPlayerGod, the HP loss is skipped, but vibration, hit stop and
                        // the damage animation still apply.
                        if (!Main.isPlayerGod) cw.Prm_HP -= cw.Prm_GetDmg_Point;
                        GameStick.SetVibrate(0.5F, pl);
                        if (cw.Prm_HP <= 0)
                        {
                            // On death: clamp HP to 0, enter Dead, count the death, hide the
                            // barricade info, and cancel any charge, love flash countdown and pink
                            // tint.
                            cw.Prm_HP = 0;
                            CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Dead, ref cw.chrDir);
                            GameManager.Gscr_Add_DeadCount();
                            GameManager.GMINFO_UnDisplayGameInfo(pl);
                            pfbw->BarricadeSetTimer = BARRICADE_EXEC_TIMER;
                            pfbw->GetDamageLevel = 0;
                            pfbw->LoveFlash_Timer = MAX_LOVE_FLASH_TIMER;
                            cw.color = Color.White;
                            //死ぬと愛をおとす
                            Int32 lost = Math.Min(Main.LOSTLOVE_BY_DEAD[Main.GAME_Difficulty], GameManager.PL_LovePoint[pl]);
                            if (lost > 0 && GameManager.PL_SubLovePoint(pl, lost)) ShowLostLove(cw, lost);
                        }
                        else if (!cw.Prm_isDamageRegist && cw.Prm_GetDmg_Level > 0)
                        {
                            //ノックバックは残す
                            CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Damage, ref cw.chrDir, true, true, true, true, false);
                        }
                        // Hit stop applies to every hit that reaches this block, lethal or not;
                        // with Prm_isDamageRegist set or a damage level of 0, the animation is
                        // left unchanged.
                        CWManager.Chr_SetHitStop(cw, Main.GAME_HIT_STOP_8FRAME);
                    }

                    // Sampled after damage, so a death this frame skips regeneration, the
                    // barricade and the love flash block.
                    CWManager.AnmKind kind = cw.Act_cAct.Act_ActKind;
                    Main.CLASS_KIND cls = pfbw->CharaClass;
                    if (kind != CWManager.AnmKind.Dead)
                    {
                        //MP・HPの再生
                        if (--pfbw->MP_RegenerateTimer < 0)
                        {
                            // MP gains one point per expiry, capped at max. The reset value is the
                            // difficulty's time, scaled for mages by SKL_M2_RegenerateMP_Time.
                            // Quick regenerate resets to 0, so the next decrement expires again
                            // and MP rises every frame.
                            if (cw.Prm_MP < cw.Prm_MaxMP) cw.Prm_MP++;
                            pfbw->MP_RegenerateTimer = Main.isMPQuickRegenerate ? 0 : (Int32)(Main.GAME_MP_REGENERATE_TIME[Main.GAME_Difficulty]
                                * (cls == Main.CLASS_KIND.MAGE ? Main.SKL_M2_RegenerateMP_Time[pfbw->SKL2LV] : 1.0F));
                        }
                        // Fighters always heal here, mages only while MP is full, and other
                        // classes get nothing.
                        if (--pfbw->HP_RegenerateTimer < 0)
                        {
                            pfbw->HP_RegenerateTimer = 60;
                            if (cls == Main.CLASS_KIND.FIGHTER) HealHP(cw, Main.SKL_F2_Regenerate[pfbw->SKL2LV]);
                            else if (cls == Main.CLASS_KIND.MAGE && cw.Prm_MP >= cw.Prm_MaxMP) HealHP(cw, Main.SKL_M2_RegenerateHP[pfbw->SKL2LV]);
                        }
                        //リーチスピア
                        if (cls == Main.CLASS_KIND.AMAZON && cw.Prm_AtkHitCount > 0 && rnd.Next(100) < Main.SKL_A2_LeachSpear_Success[pfbw->SKL2LV])
                        {
                            // Amazon leech: while Prm_AtkHitCount is above zero, each frame rolls
                            // 0–99 and heals when the roll is below the success value.
                            HealHP(cw, Main.SKL_A2_LeachSpear[pfbw->SKL2LV]);
                        }

                        //Ｙおしっぱなしでバリケード
                        SetBarricade(cw);

                        //ラブフラッシュ（Ａおしっぱなしで光ったらはなす）
                        if (pfbw->LoveFlash_Timer < MAX_LOVE_FLASH_TIMER)
                        {
                            // The countdown starts at 19 and reaches 0 after 19 more frames. The
                            // flash effect then spawns at the player, the next flash becomes
                            // costlier and the timer returns to idle.
                            if (--pfbw->LoveFlash_Timer <= 0)
                            {
                                CharWork lcw = CWManager.GetWork();
                                if (lcw != null)
                                {
                                    LoveFlash.Init(lcw);
                                    LoveFlash.SetParm(lcw, ref cw.chrPos);
                                }
                                GameManager.PL_LoveFlashCostIncrement(pl);
                                pfbw->LoveFlash_Timer = MAX_LOVE_FLASH_TIMER;
                            }
                        }
                        else if ((hold & GameStick.GPAD_A) == 0)
                        {
                            // Releasing A with a full charge spends the current flash cost. On
                            // success the timer drops to 19 to start the countdown and the player
                            // is forced to Stand; with too little love a warning sound plays
                            // instead. Every release clears the charge.
                            if (pfbw->GetDamageLevel >= MAX_DAMAGE_LEVEL)
                            {
                                Int32 cost = GameManager.PL_cLoveFlashCost[pl];
                                if (GameManager.PL_SubLovePoint(pl, cost))
                                {
                                    ShowLostLove(cw, cost);
                                    pfbw->LoveFlash_Timer--;
                                    CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Stand, ref cw.chrDir);
                                }
                                else
                                {
                                    SoundManager.PlaySE(SoundManager.SEList.SE23_BarWarn, 1, 1);
                                }
                            }
                            pfbw->GetDamageLevel = 0;
                        }
                        else if (kind == CWManager.AnmKind.Stand || kind == CWManager.AnmKind.Walk)
                        {
                            // Counting happens only in Stand or Walk, and any other animation
                            // resets it. A held A therefore charges only once the attack that the
                            // press started has returned to Stand.
                            pfbw->GetDamageLevel++;
                        }
                        else
                        {
                            pfbw->GetDamageLevel = 0;
                        }
                        // Pink while fully charged or counting down, blinking four frames on and
                        // four off because the sum changes by one each frame; e.g. level 80 with
                        // timer 20 gives 100, bit 4 is set, so White.
                        cw.color = ((pfbw->GetDamageLevel >= MAX_DAMAGE_LEVEL || pfbw->LoveFlash_Timer < MAX_LOVE_FLASH_TIMER)
                            && ((pfbw->GetDamageLevel + pfbw->LoveFlash_Timer) & 4) == 0) ? Color.LightPink : Color.White;
                        // Re-read because releasing a charged flash may have just switched the
                        // animation to Stand.
                        kind = cw.Act_cAct.Act_ActKind;
                    }

                    switch (kind)
                    {
                        case CWManager.AnmKind.Stand:
                        case CWManager.AnmKind.Walk:
                            // During a love flash countdown no input is accepted.
                            if (pfbw->LoveFlash_Timer < MAX_LOVE_FLASH_TIMER)
                            {
                                break;
                            }
                            // Input priority in Stand/Walk is A trigger, B trigger, held guard, X
                            // trigger, then movement; a held direction aims the attack or special
                            // before it starts.
                            if ((trg & GameStick.GPAD_A) > 0)
                            {
                                if (pad != Vector2.Zero) cw.chrDir = pad;
                                CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Atk01, ref cw.chrDir);
                            }
                            else if ((trg & GameStick.GPAD_B) > 0)
                            {
                                if (pad != Vector2.Zero) cw.chrDir = pad;
                                StartSpecial(cw, pfbw);
                            }
                            else if ((hold & PAD_GUARD) > 0)
                            {
                                CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Make, ref cw.chrDir);
                            }
                            else if ((trg & GameStick.GPAD_X) > 0)
                            {
                                RideOnCatapult(cw);
                            }
                            else if (pad != Vector2.Zero && (hold & GameStick.GPAD_Y) == 0)
                            {
                                // Holding Y stops walking, so the barricade point in front stays
                                // put. Walk is restarted only when entering it or turning, so
                                // holding one direction keeps the running animation.
                                if (kind != CWManager.AnmKind.Walk || pad != cw.chrDir)
                                {
                                    cw.chrDir = pad;
                                    CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Walk, ref cw.chrDir, kind != CWManager.AnmKind.Walk, true);
                                }
                                Single spd = cw.Prm_WalkSpeed;
                                // Ninjas and amazons get skill-0 speed multipliers, amazons also
                                // times AmazonStep; fighters and mages walk at base speed.
                                if (cls == Main.CLASS_KIND.NINJA) spd *= Main.SKL_N0_SpeedUp[pfbw->SKL0LV];
                                else if (cls == Main.CLASS_KIND.AMAZON) spd *= Main.SKL_A0_SpeedUp[pfbw->SKL0LV] * AmazonStep;
                                cw.chrPos += cw.chrDir * spd;
                            }
                            else if (kind == CWManager.AnmKind.Walk)
                            {
                                // With no direction held, a walking player drops back to Stand.
                                CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Stand, ref cw.chrDir);
                            }
                            break;

                        case CWManager.AnmKind.Make:    //ガード
                            // A ninja with SKL_N1_DragonSpiral pressing A goes to Sp03. An amazon
                            // whose guard was hit and who has SKL_A1_LightATK goes to Sp04.
                            // Otherwise, releasing both guard triggers ends the guard.
                            if (cls == Main.CLASS_KIND.NINJA && (trg & GameStick.GPAD_A) > 0 && Main.SKL_N1_DragonSpiral[pfbw->SKL1LV])
                            {
                                CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Sp03, ref cw.chrDir);    //ツバメがえし
                            }
                            else if (cls == Main.CLASS_KIND.AMAZON && cw.Prm_GrdHitCount > 0 && Main.SKL_A1_LightATK[pfbw->SKL1LV])
                            {
                                CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Sp04, ref cw.chrDir);    //カウンターアタック
                            }
                            else if ((hold & PAD_GUARD) == 0)
                            {
                                CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Stand, ref cw.chrDir);
                            }
                            break;

                        case CWManager.AnmKind.Throw:   //トマホークのため
                            // While B stays held, power grows by one per frame up to
                            // MAX_TOMAHAWK_POWER. On release the tomahawk gets that power and
                            // BASE_DAMAGE scaled by SKL_F3_ATK, and the MP cost is paid only now,
                            // since StartSpecial only checked it.
                            if ((hold & GameStick.GPAD_B) > 0)
                            {
                                if (pfbw->GeneralCounter < MAX_TOMAHAWK_POWER) pfbw->GeneralCounter++;
                            }
                            else
                            {
                                CharWork tcw = CWManager.GetWork();
                                if (tcw != null)
                                {
                                    EF_Tomahawk.Init(tcw);
                                    tcw.OwnerCW = cw;
                                    EF_Tomahawk.SetParm(tcw, pl, ref cw.chrPos, ref cw.chrDir, pfbw->GeneralCounter,
                                        (Int32)(EF_Tomahawk.BASE_DAMAGE * Main.SKL_F3_ATK[pfbw->SKL3LV]), Main.SKL_F3_W_Tomahawk[pfbw->SKL3LV]);
                                }
                                cw.Prm_MP -= GetMPCost(pfbw);
                                CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Sp02, ref cw.chrDir);
                            }
                            break;

                        case CWManager.AnmKind.Atk01:
                        case CWManager.AnmKind.Atk02:
                        case CWManager.AnmKind.Atk03:
                        case CWManager.AnmKind.Atk04:
                        case CWManager.AnmKind.Atk05:
                            // Runs once, on the first frame of each attack: ninjas heal, Atk03
                            // saves the aim for the flame, and Atk04 saves the power for the flame
                            // fireballs.
                            if (cw.Act_newAct)
                            {
                                cw.Act_newAct = false;
                                if (cls == Main.CLASS_KIND.NINJA) HealHP(cw, Main.SKL_N2_Regenerate[pfbw->SKL2LV]);
                                if (kind == CWManager.AnmKind.Atk03) pfbw->MAG_LastDir = cw.chrDir;
                                if (kind == CWManager.AnmKind.Atk04) pfbw->MAG_FlameDamage = cw.Prm_FinalAtk;
                            }
                            //かえんほうしゃ
                            if (cls == Main.CLASS_KIND.MAGE && kind == CWManager.AnmKind.Atk04 && cw.spAnmFrame % 6 == 0)
                            {
                                // Mage flame: on every sixth animation frame of Atk04, a small
                                // fireball starts 16 units ahead along the saved Atk03 direction,
                                // at speed 5 scaled by SKL_M1_3rdATK_Len.
                                CharWork fcw = CWManager.GetWork();
                                if (fcw != null)
                                {
                                    Vector2 fpos = cw.chrPos + pfbw->MAG_LastDir * 16.0F;
                                    EF_FireBall.Init(fcw);
                                    EF_FireBall.SetParm(fcw, ref fpos, ref pfbw->MAG_LastDir, 5.0F * Main.SKL_M1_3rdATK_Len[pfbw->SKL1LV],
                                        EF_FireBall.FIREBALL_TYPE.FIREBALL_S_PLAYER, 1, 1.0F, 0);
                                    fcw.Prm_FinalAtk = pfbw->MAG_FlameDamage;
                                    fcw.OwnerCW = cw;
                                }
                            }
                            //連打で次の攻撃へ
                            Int32 rep = Get3rdAtkRep(pfbw);
                            // A press chains only once spAnmFrame exceeds AtkCol_StartFrame +
                            // CancelDelay; e.g. a start of 4 and a delay of 6 need frame 11 or
                            // later.
                            bool next = (trg & GameStick.GPAD_A) > 0 && cw.spAnmFrame > cw.Act_cAct.AtkCol_StartFrame + pfbw->CancelDelay;
                            // Atk01 always chains to Atk02, and Atk02 chains to Atk03 only when
                            // the repeat count is above 0. Amazons step Atk03→Atk04→Atk05 and loop
                            // Atk05 to Atk03 while ++GeneralCounter < rep; fighters and mages
                            // repeat Atk04 the same way. With rep 2, the first repeat press makes
                            // the counter 1 and repeats, and the next makes it 2 and is refused.
                            if (next && kind == CWManager.AnmKind.Atk01)
                            {
                                CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Atk02, ref cw.chrDir);
                            }
                            else if (next && kind == CWManager.AnmKind.Atk02 && rep > 0)
                            {
                                pfbw->GeneralCounter = 0;
                                CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Atk03, ref cw.chrDir);
                            }
                            else if (next && cls == Main.CLASS_KIND.AMAZON && kind != CWManager.AnmKind.Atk02)
                            {
                                //ラピッドファイア
                                if (kind != CWManager.AnmKind.Atk05) CWManager.Anm_SetAnim_CHR(cw, kind + 1, ref cw.chrDir);
                                else if (++pfbw->GeneralCounter < rep) CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Atk03, ref cw.chrDir);
                            }
                            else if (next && kind == CWManager.AnmKind.Atk04 && cls != Main.CLASS_KIND.NINJA && ++pfbw->GeneralCounter < rep)
                            {
                                //かいてん・かえんほうしゃを続ける
                                CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Atk04, ref cw.chrDir);
                            }
                            else if (cw.spLoopCounter > 0)
                            {
                                // Without a chain, once the animation loops non-amazons advance
                                // Atk03→Atk04→Atk05 on their own, then return to Stand; amazons
                                // and every other stage return to Stand.
                                if (cls != Main.CLASS_KIND.AMAZON && (kind == CWManager.AnmKind.Atk03 || kind == CWManager.AnmKind.Atk04))
                                    CWManager.Anm_SetAnim_CHR(cw, kind + 1, ref cw.chrDir);
                                else
                                    CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Stand, ref cw.chrDir);
                            }
                            break;

                        case CWManager.AnmKind.Dead:
                            if (cw.spLoopCounter > 0)
                            {
                                // Once the death animation loops, the player is hidden and
                                // deactivated and the respawn countdown starts in frames, which
                                // the NoDisplay branch then counts down.
                                GameManager.PL_StateArray[pl] = GameManager.PL_State.NoDisplay;
                                cw.isVisible = false;
                                cw.isActive = false;
                                pfbw->RespawnDelay = Main.GAME_RESPARWN_DELAY * 60;
                            }
                            break;

                        default:    //ダメージ・必殺技
                            if (cw.spLoopCounter > 0)
                            {
                                // Ninja specials chain Sp03→Sp04→Sp05; every other damage or
                                // special animation returns to Stand when it ends.
                                if (cls == Main.CLASS_KIND.NINJA && (kind == CWManager.AnmKind.Sp03 || kind == CWManager.AnmKind.Sp04))
                                    CWManager.Anm_SetAnim_CHR(cw, kind + 1, ref cw.chrDir);
                                else
                                    CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Stand, ref cw.chrDir);
                            }
                            break;
                    }

                    //フィールドの外に出ない
                    cw.chrPos.X = MathHelper.Clamp(cw.chrPos.X, 0.0F, 480.0F);
                    cw.chrPos.Y = MathHelper.Clamp(cw.chrPos.Y, 0.0F, 320.0F);
                    // HP and MP bars are refreshed every playing frame, after all of this frame's
                    // changes.
                    Interface.SetPlayerHP(pl, cw.Prm_HP, cw.Prm_MaxHP);
                    Interface.SetPlayerMP(pl, cw.Prm_MP, cw.Prm_MaxMP);
                }
            }
        }

        /// <summary>
        /// Ｂボタンの必殺技（MPを使う）
        /// </summary>
        private static unsafe void StartSpecial(CharWork cw, FBW* pfbw)
        {
            // The cost is computed once up front. Every class checks Prm_MP against it, but the
            // fighter pays only when the tomahawk is released in Update.
            Int32 pl = pfbw->PlIndex;
            Int32 cost = GetMPCost(pfbw);
            CharWork ecw;

            switch (pfbw->CharaClass)
            {
                case Main.CLASS_KIND.FIGHTER:   //トマホーク（はなすと投げる）
                    if (cw.Prm_MP >= cost)
                    {
                        pfbw->GeneralCounter = 0;
                        CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Throw, ref cw.chrDir);
                    }
                    break;
                case Main.CLASS_KIND.NINJA:     //デコイ（もういちど押すと爆発）
                    if (GameManager.PLSP_CheckActiveDecoy(pl))
                    {
                        // With a decoy already out, pressing B again calls PLSP_MakeDecoy with
                        // false and 0 arguments and plays Sp02; this costs no MP.
                        GameManager.PLSP_MakeDecoy(pl, false, ref cw.chrPos, 0, false);
                        CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Sp02, ref cw.chrDir);
                    }
                    else if (cw.Prm_MP >= cost && GameManager.PLSP_MakeDecoy(pl, rnd.Next(10) < Main.SKL_N3_DecoySuccess[pfbw->SKL3LV],
                        ref cw.chrPos, Main.SKL_N3_FireWall[pfbw->SKL3LV], Main.SKL_N1_SuperDecoy[pfbw->SKL1LV]))
                    {
                        // MP is spent only when MakeDecoy reports success. The first flag rolls
                        // 0–9 against SKL_N3_DecoySuccess, so a value of 7 is true on 7 rolls in
                        // 10.
                        cw.Prm_MP -= cost;
                        CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Sp01, ref cw.chrDir);
                    }
                    break;
                case Main.CLASS_KIND.AMAZON:    //ブーメラン
                    // Conditions run left to right, so a work is taken from the pool only after MP
                    // and the SKL_A3_BoomerangCount limit on live buzzsaws both pass.
                    if (cw.Prm_MP >= cost && EF_Bazzsaw.GetCurrentBuzzsaw(pl) < Main.SKL_A3_BoomerangCount[pfbw->SKL3LV]
                        && (ecw = CWManager.GetWork()) != null)
                    {
                        EF_Bazzsaw.Init(ecw);
                        EF_Bazzsaw.SetParm(ecw, pl, ref cw.chrPos, ref cw.chrDir, Main.SKL_A3_BoomerangLife[pfbw->SKL3LV]);
                        ecw.OwnerCW = cw;
                        cw.Prm_MP -= cost;
                        CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Sp01, ref cw.chrDir);
                    }
                    break;
                case Main.CLASS_KIND.MAGE:      //ファイアーボール（レベルが上がると火の海）
                    if (cw.Prm_MP >= cost && (ecw = CWManager.GetWork()) != null)
                    {
                        EF_FireBall.Init(ecw);
                        // Large fireball. The last argument is 0 without SKL_M3_FireWall,
                        // otherwise 1 plus SKL_M3_FireWallExtraWall.
                        EF_FireBall.SetParm(ecw, ref cw.chrPos, ref cw.chrDir, 6.0F, EF_FireBall.FIREBALL_TYPE.FIREBALL_L_PLAYER,
                            Main.SKL_M3_FireWallTime[pfbw->SKL3LV], 1.0F,
                            Main.SKL_M3_FireWall[pfbw->SKL3LV] ? 1 + Main.SKL_M3_FireWallExtraWall[pfbw->SKL3LV] : 0);
                        ecw.OwnerCW = cw;
                        cw.Prm_MP -= cost;
                        CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Sp01, ref cw.chrDir);
                    }
                    break;
            }
        }

        /// <summary>
        /// 必殺技の消費MP
        /// </summary>
        private static unsafe Int32 GetMPCost(FBW* pfbw)
        {
            // Base class cost times a skill-3 rate, truncated; ninjas keep a rate of 1.0. E.g. a
            // base of 30 with a rate of 0.8 gives 24.
            Single rate = 1.0F;
            switch (pfbw->CharaClass)
            {
                case Main.CLASS_KIND.FIGHTER: rate = Main.SKL_F3_MPCost[pfbw->SKL3LV]; break;
                case Main.CLASS_KIND.AMAZON: rate = Main.SKL_A3_MPCost[pfbw->SKL3LV]; break;
                case Main.CLASS_KIND.MAGE: rate = Main.SKL_M3_MPCost[pfbw->SKL3LV]; break;
            }
            return (Int32)(Main.SP_MagicCost[(Int32)pfbw->CharaClass] * rate);
        }

        /// <summary>
        /// ３段目の攻撃のくりかえし回数（０なら３段目なし）
        /// </summary>
        private static unsafe Int32 Get3rdAtkRep(FBW* pfbw)
        {
            // Returns the skill-1 repeat count if that class's third-attack flag is set, else 0;
            // ninjas get at most 1, and any unlisted class uses the mage tables.
            Int32 lv = pfbw->SKL1LV;
            switch (pfbw->CharaClass)
            {
                case Main.CLASS_KIND.FIGHTER: return Main.SKL_F1_3rdATK[lv] ? Main.SKL_F1_3rdATK_Rep[lv] : 0;
                case Main.CLASS_KIND.NINJA: return Main.SKL_N1_3rdATK[lv] ? 1 : 0;
                case Main.CLASS_KIND.AMAZON: return Main.SKL_A1_3rdATK[lv] ? Main.SKL_A1_3rdATK_Rep[lv] : 0;
                default: return Main.SKL_M1_3rdATK[lv] ? Main.SKL_M1_3rdATK_Rep[lv] : 0;
            }
        }

        /// <summary>
        /// なくした愛の表示
        /// </summary>
        private static void ShowLostLove(CharWork cw, Int32 LostPoint)
        {
            // Spawns the lost-love number 32 units above the player; does nothing if no work is
            // free.
            CharWork lcw = CWManager.GetWork();
            if (lcw != null)
            {
                Vector2 pos = cw.chrPos;
                pos.Y -= 32;
                EF_LostLove.Init(lcw);
                EF_LostLove.SetParm(lcw, ref pos, LostPoint);
            }
        }

        /// <summary>
        /// HPの回復（最大HPまで）
        /// </summary>
        public static void HealHP(CharWork cw, Int32 HealPoint)
        {
            // A character at 0 HP or below is not healed, so regeneration and leech cannot revive
            // the dead.
            if (cw.Prm_HP <= 0)
            {
                return;
            }
            cw.Prm_HP += HealPoint;
            if (cw.Prm_HP > cw.Prm_MaxHP)
            {
                cw.Prm_HP = cw.Prm_MaxHP;
            }
            Interface.SetPlayerHP(GetPLIndex(cw), cw.Prm_HP, cw.Prm_MaxHP);
        }

        /// <summary>
        /// Reads the slot straight from the free buffer, so cw must have gone through Init.
        /// </summary>
        public static Int32 GetPLIndex(CharWork cw)
        {
            unsafe
            {
                fixed (UInt32* pfBuf = &cw.arrayFreeBuffer[0])
                {
                    FBW* pfbw = (FBW*)pfBuf;
                    return (pfbw->PlIndex);
                }
            }
        }

        private static void RideOnCatapult(CharWork cw)
        {
            unsafe
            {
                fixed (UInt32* pfBuf = &cw.arrayFreeBuffer[0])
                {
                    FBW* pfbw = (FBW*)pfBuf;
                    // Probes the field cell at the position offset by +16,+16; a negative ID means
                    // nothing is there.
                    Int32 cID = FieldManager.GetCharIDFromPosition((Int32)cw.chrPos.X + 16, (Int32)cw.chrPos.Y + 16);

                    if (cID >= 0)
                    {
                        CharWork tcw = CWManager.GetCharWorkByID(cID);
                        // The player is marked as riding only when the object is a catapult and
                        // Catapult.RideOnCatapult accepts them.
                        if ((tcw.kind == Main.CHAR_KIND.EF_CATAPULT) && (Catapult.RideOnCatapult(tcw, cw, pfbw->PlIndex, true)))
                        {
                            GameManager.PL_RideOnValkyrie(pfbw->PlIndex, true);
                        }
                    }
                }
            }
        }

        private static void SetBarricade(CharWork cw)
        {
            Vector2 chkPos;
            unsafe
            {
                fixed (UInt32* pfBuf = &cw.arrayFreeBuffer[0])
                {
                    FBW* pfbw = (FBW*)pfBuf;
                    // While Y is held, the point 32 units ahead is shown with the countdown every
                    // frame. The values shown run from 59 down to -1, 61 frames, before it
                    // restarts at 60.
                    if ((GameStick.intPadHold[pfbw->PlIndex] & GameStick.GPAD_Y) > 0)
                    {
                        chkPos = cw.chrPos + (cw.chrDir * 32.0F);

                        pfbw->BarricadeSetTimer--;
                        GameManager.GMINFO_DisplayGameInfo(pfbw->PlIndex, ref chkPos, pfbw->BarricadeSetTimer);

                        if (pfbw->BarricadeSetTimer < 0)
                        {
                            pfbw->BarricadeSetTimer = BARRICADE_EXEC_TIMER;
                        }
                    }
                    else
                    {
                        // Released: hide the info, reset the countdown and let
                        // GMINFO_CheckCatpultInfo inspect the player's position.
                        GameManager.GMINFO_UnDisplayGameInfo(pfbw->PlIndex);
                        pfbw->BarricadeSetTimer = BARRICADE_EXEC_TIMER;
                        GameManager.GMINFO_CheckCatpultInfo(ref cw.chrPos, pfbw->PlIndex);
                    }
                }
            }
        }

        /// <summary>
        /// プレイヤー能力に関する変数を設定する。
        /// </summary>
        public static void SetParm_SKLLevel(CharWork cw, Int32 SKL0, Int32 SKL1, Int32 SKL2, Int32 SKL3)
        {
            // Stores the four levels used by every skill lookup, then applies the class stats; the
            // levels are not range-checked here.
            Single oldRate;
            unsafe
            {
                fixed (UInt32* pfBuf = &cw.arrayFreeBuffer[0])
                {
                    FBW* pfbw = (FBW*)pfBuf;
                    pfbw->SKL0LV = SKL0;
                    pfbw->SKL1LV = SKL1;
                    pfbw->SKL2LV = SKL2;
                    pfbw->SKL3LV = SKL3;

                    switch (pfbw->CharaClass)
                    {
                        case Main.CLASS_KIND.FIGHTER:
                            // Fighter HP keeps its ratio when max HP changes: 50/100 with a new
                            // max of 150 becomes 75, truncated.
                            oldRate = (Single)cw.Prm_HP / (Single)cw.Prm_MaxHP;
                            cw.Prm_MaxHP = (Int32)(Main.CHARA_MaxHP[(Int32)pfbw->CharaClass] * Main.SKL_F0_MaxHP[SKL0]);
                            cw.Prm_HP = (Int32)(cw.Prm_MaxHP * oldRate);
                            cw.Prm_Weight = Main.CHARA_Weight[(Int32)pfbw->CharaClass] * Main.SKL_F0_Weight[pfbw->SKL0LV];
                            cw.Prm_isDamageRegist = Main.SKL_F0_DamageRegist[pfbw->SKL0LV];
                            cw.Prm_BaseAtk = Main.SKL_F1_ATK[pfbw->SKL1LV];
                            break;
                        case Main.CLASS_KIND.AMAZON:
                            cw.Prm_Weight = Main.CHARA_Weight[(Int32)pfbw->CharaClass] * Main.SKL_A0_Weight[pfbw->SKL0LV];
                            cw.Prm_BaseAtk = Main.SKL_A1_ATK[pfbw->SKL1LV];
                            cw.Prm_BaseDef = Main.SKL_A0_Def[pfbw->SKL0LV];
                            break;
                        case Main.CLASS_KIND.MAGE:
                            cw.Prm_FireRegist = Main.SKL_M0_RegistFire[pfbw->SKL0LV];
                            cw.Prm_BaseAtk = Main.SKL_M1_ATK[pfbw->SKL1LV];
                            cw.Prm_BaseDef = Main.SKL_M0_DefUp[pfbw->SKL0LV];
                            break;
                        case Main.CLASS_KIND.NINJA:
                            cw.Prm_BaseAtk = Main.SKL_N1_ATK[pfbw->SKL1LV];
                            cw.Prm_BaseDef = Main.SKL_N2_Def[pfbw->SKL2LV];
                            break;
                    }
                }
            }
        }
    }
}
