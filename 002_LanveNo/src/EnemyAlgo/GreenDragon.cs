/*
 * Runs a boss that crosses the screen sideways again and again, either walking along the ground or
 * flying and dropping one fireball. Its per-instance state lives in the CharWork free buffer,
 * which is read as the FBW struct. Init fills that buffer, sets up four shared static Act profiles
 * for collision and sound, installs Update as the per-frame callback, and derives HP, speed and
 * attack from difficulty and player-count tables. Each frame, Update advances the animation,
 * applies damage through Calc_Damage, handles the hit flash, and then switches on the animation
 * number. Stand (0) waits, walking cycles through 1 to 4, flying uses 5 and 6, and death (7)
 * unregisters the monster.
 */
using System;
using Microsoft.Xna.Framework;
using LanveNo.System;
using LanveNo.Action;

namespace LanveNo.EnemyAlgo
{
    /// <summary>
    /// ボス「グリーンドラゴン」(横 x→x←)
    /// </summary>
    public class GreenDragon : MonsterBase
    {
        #region private フィールド
        /// <summary>
        /// A single generator shared by every GreenDragon, used for choosing the row and choosing
        /// between walking and flying.
        /// </summary>
        static Random rnd = new Random();
        /// <summary>
        /// These Act profiles are static, so all instances share them, and every Init call writes
        /// the same values into them again. WalkActAtk is used for walk steps 2 and 4, the only
        /// walk frames that hurt on contact.
        /// </summary>
        static Act WalkActAtk = new Act();
        static Act WalkAct = new Act();
        static Act FlyAct = new Act();
        static Act DeadAct = new Act();

        /// <summary>
        /// アニメーションインデックス 
        /// </summary>
        enum AnimList
        {
            /// <summary>
            /// Each value must equal the spAnmNum that Update switches on. Walk steps 1 to 4 must
            /// stay consecutive, because Update moves to the next step with spAnmNum + 1.
            /// </summary>
            _00_Stand = 0,
            _01_Walk,
            _02_Walk,
            _03_Walk,
            _04_Walk,
            _05_Fly_Normal,
            _06_Fly_Fire,
            _07_Dead,
            _08_Warning,

            MAX,
        }
        #endregion

        // フリーバッファ用
        private struct FBW
        {
            /// <summary>
            /// These fields overlay the uint array cw.arrayFreeBuffer through a pointer cast, so
            /// the struct's total size has to stay within that array's byte length.
            /// </summary>
            public Vector2 FinalTargetPos;      // ベクトルの終点
            public Vector2 CurrentTargetPos;    // 現在目標ポインタ
            /// <summary>
            /// Update decrements it every frame in every state, but only the stand state reads it.
            /// After a reset to 100, the stand state fires on the 101st following frame, once the
            /// value reaches -1.
            /// </summary>
            public int WaitTimer;
            /// <summary>
            /// Limits each fly pass to one fireball. The stand state clears it again.
            /// </summary>
            public bool FireBallShot;
            public bool FstAction;				// 一番最初はflyじゃない
            /// <summary>
            /// Frames of black and white flicker that remain after a hit.
            /// </summary>
            public int FlashTimer;
            /// <summary>
            /// Raises the odds of aligning with the index-4 player's row; it only takes the values
            /// 0, 2 or 3.
            /// </summary>
            public int TargetPrincess_Counter;
        }

        #region 初期設定
        /// <summary>
        /// 初期化呼び出し
        /// </summary>
        /// <param name="cw">呼び元のキャラワーク</param>
        public static unsafe Boolean Init(CharWork cw)
        {
            // Pins the buffer so the raw pointer stays valid inside this block.
            fixed (uint* fb0 = cw.arrayFreeBuffer)
            {
                FBW* fb = (FBW*)fb0;

                fb->FinalTargetPos = new Vector2(0f, 0f);
                fb->CurrentTargetPos = new Vector2(0f, 0f);
                // Gives a delay of about 101 frames before the first appearance.
                fb->WaitTimer = 100;
                fb->FireBallShot = false;
                fb->FstAction = true;
                fb->FlashTimer = 0;
                fb->TargetPrincess_Counter = 0;
            }

            cw.Init(Main.CHAR_KIND.ENE_DRAGON_GRN);

            // ダメージ判定
            WalkActAtk.DmgCol_HasDmgCol = true;
            // Hurtbox for the attacking walk steps: 150 wide and 80 high, raised 16 above the
            // origin.
            WalkActAtk.DmgCol_Shape = Act.COL_SHAPE.SQUARE;
            WalkActAtk.DmgCol_SizeHeight = 80;
            WalkActAtk.DmgCol_Size = 150;
            WalkActAtk.DmgCol_Pos_RIGHT = new Vector2(0, -16f);

            // 攻撃判定
            WalkActAtk.AtkCol_HasAtkCol = true;
            // The contact-attack box is smaller than the hurtbox, at 96 by 48, with the same
            // offset.
            WalkActAtk.AtkCol_Shape = Act.COL_SHAPE.SQUARE;
            WalkActAtk.AtkCol_SizeHeight = 48;
            WalkActAtk.AtkCol_Size = 96;
            WalkActAtk.AtkCol_Pos_RIGHT = new Vector2(0, -16f);

            WalkActAtk.AtkCol_KnockBack = 1f;
            WalkActAtk.AtkCol_Damage = 10;
            WalkActAtk.AtkCol_Prop = Act.COL_GROUP.COMMON;	//ダメージ無効

            // サウンド
            WalkActAtk.Snd_StartFrame = 0;
            // The boss footstep sound starts on frame 0 of each attacking step.
            WalkActAtk.Snd_SoundKind = SoundManager.SEList.SE13_BossWalk;
            WalkActAtk.Snd_StopPriority = 2;
            WalkActAtk.Snd_InterruptPriority = 0;

            #region Actパラメータ 歩行
            // Same hurtbox as WalkActAtk, but with no attack box, so steps 1 and 3 can be hit but
            // deal no contact damage.
            WalkAct.DmgCol_HasDmgCol = true;
            WalkAct.DmgCol_Shape = Act.COL_SHAPE.SQUARE;
            WalkAct.DmgCol_SizeHeight = 80;
            WalkAct.DmgCol_Size = 150;
            WalkAct.DmgCol_Pos_RIGHT = new Vector2(0, -16f);
            WalkAct.AtkCol_HasAtkCol = false;
            #endregion

            #region Actパラメータ 飛行
            // While flying, the boss can't be hit and deals no contact damage. Its only threat in
            // flight is the fireball spawned in state 5.
            FlyAct.Snd_SoundKind = SoundManager.SEList.SE41_FlyingDragon;
            FlyAct.Snd_StartFrame = 0;
            FlyAct.Snd_StopPriority = 0;
            FlyAct.Snd_InterruptPriority = 0;
            FlyAct.DmgCol_HasDmgCol = false;
            FlyAct.AtkCol_HasAtkCol = false;
            #endregion

            #region Actパラメータ 撃破
            // The death animation carries a 1280-size attack area on frames 1 to 3, meant to cover
            // the whole screen.
            DeadAct.AtkCol_HasAtkCol = true;
            DeadAct.AtkCol_Prop = Act.COL_GROUP.PL_FLYING;
            DeadAct.AtkCol_Size = 1280;
            DeadAct.AtkCol_StartFrame = 1;
            DeadAct.AtkCol_EndFrame = 3;
            DeadAct.AtkCol_Damage = 100;			// プレイヤーの残機が減る
            DeadAct.DmgCol_HasDmgCol = false;
            #endregion

            // Update is called from here on. Init itself does no per-frame work.
            cw.SetUpdateFunction(new CharWork.ExecAlgo(Update));

            // 初期位置
            cw.chrPos.X = -256f;
            cw.chrPos.Y = 200;

            // 初期移動方向
            cw.chrDir.X = 1;
            cw.chrDir.Y = 0;

            // 初期作業グループ
            cw.CW_Group = CharWork.CW_GROUP.EFFECT;

            // Base HP for the difficulty, times the multiplayer factor indexed by PL_Count - 1, so
            // PL_Count must be at least 1. The cast truncates any fraction.
            cw.Prm_MaxHP = (int)(Main.EnemyParms[(int)Main.EnemyAlgoKind.GREEN_DRAGON].MaxHP[Main.GAME_Difficulty] * Main.EnemyParms[(int)Main.EnemyAlgoKind.GREEN_DRAGON].MultiPlay_HP_Value[GameManager.PL_Count - 1]);
            cw.Prm_HP = cw.Prm_MaxHP;

            // In survival mode with acceleration on, walking speed is 2.5 times the table value
            // and attack is a quarter of its usual value.
            if (Main.GAME_isSURVIVEMODE && Main.GAME_isACCEL)
            {
                cw.Prm_WalkSpeed = Main.EnemyParms[(int)Main.EnemyAlgoKind.GREEN_DRAGON].WalkSpeed[Main.GAME_Difficulty] * 2.5f;
                cw.Prm_BaseAtk = Main.EnemyParms[(int)Main.EnemyAlgoKind.GREEN_DRAGON].BaseAtk[Main.GAME_Difficulty] * Main.EnemyParms[(int)Main.EnemyAlgoKind.GREEN_DRAGON].MultiPlay_Atk_Value[GameManager.PL_Count - 1] * 0.25f;
            }
            else
            {
                cw.Prm_WalkSpeed = Main.EnemyParms[(int)Main.EnemyAlgoKind.GREEN_DRAGON].WalkSpeed[Main.GAME_Difficulty];
                cw.Prm_BaseAtk = Main.EnemyParms[(int)Main.EnemyAlgoKind.GREEN_DRAGON].BaseAtk[Main.GAME_Difficulty] * Main.EnemyParms[(int)Main.EnemyAlgoKind.GREEN_DRAGON].MultiPlay_Atk_Value[GameManager.PL_Count - 1];
            }
            // Defense takes no multiplayer factor.
            cw.Prm_BaseDef = Main.EnemyParms[(int)Main.EnemyAlgoKind.GREEN_DRAGON].BaseDef[Main.GAME_Difficulty];
            return true;
        }

        /// <summary>
        /// Applies any pending damage. It lowers HP, starts the flash, and, once HP is at or below
        /// 0, credits the kill and switches to the death animation. It then clears the pending
        /// amount so the same damage isn't applied twice, and applies a hit stop.
        /// </summary>
        protected static unsafe void Calc_Damage(CharWork cw)
        {
            // ダメージ判定 ======================================
            fixed (uint* fb0 = cw.arrayFreeBuffer)
            {
                FBW* fb = (FBW*)fb0;

                if (cw.Prm_GetDmg_Point > 0)
                {
                    cw.Prm_HP -= cw.Prm_GetDmg_Point;
                    fb->FlashTimer = Main.BOSS_FLASHTIME;

                    if (cw.Prm_HP <= 0)// 0とった時に死んでいたらマズイよ
                    {
                        // The killer is only re-credited while the current Act is not already the
                        // dead kind. If the lookup by CW_ID returns null, OwnerCW keeps its
                        // previous value.
                        if (     cw.Prm_GetDmg_LastAttackerCW != null
                            && cw.Act_cAct.Act_ActKind != CWManager.AnmKind.Dead)
                        {
                            CharWork lastAttacker = GameManager.PL_GetCW_byCWID(cw.Prm_GetDmg_LastAttackerCW.CW_ID);
                            if (lastAttacker != null)
                            {
                                cw.OwnerCW = lastAttacker;
                            }
                        }
                        // GameManager.Combo_Add and the death sound run on every call that finds
                        // HP at or below 0.
                        CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._07_Dead, DeadAct);
                        GameManager.Combo_Add(ref cw.chrPos);
                        SoundManager.PlaySE(SoundManager.SEList.SE14_DragonDead, 3, 3);
                    }
                    cw.Prm_GetDmg_Point = 0;
                    // Hit stop is applied on every damaging hit, fatal or not.
                    CWManager.Chr_SetHitStop(cw, Main.GAME_HIT_STOP_8FRAME);
                }
            }
        }
        #endregion

        #region 更新
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="main"> main </param>
        /// <param name="cw">呼び元のキャラワーク</param>
        static unsafe void Update(Main main, CharWork cw)
        {
            fixed (uint* fb0 = cw.arrayFreeBuffer)
            {
                FBW* fb = (FBW*)fb0;

                // 共通
                CWManager.Anm_UpdateAnimation(cw, 1);
                // Damage is handled before the state switch, so a kill this frame can move the
                // boss into the death state right away.
                Calc_Damage(cw);        // ダメージ算出

                #region 点滅
                if (fb->FlashTimer > 0)
                {
                    fb->FlashTimer--;
                    // Odd remaining counts give black and even counts give white, so the flicker
                    // always ends on white. For example, a count of 1 is decremented to 0, which
                    // is even.
                    if ((fb->FlashTimer & 1) == 1)  //0b00000001 変わる
                    {
                        cw.color = Microsoft.Xna.Framework.Color.Black;
                    }
                    else
                    {
                        cw.color = Microsoft.Xna.Framework.Color.White;
                    }
                }
                #endregion
                fb->WaitTimer--;


                switch (cw.spAnmNum)
                {
                    #region アニメ状態0 出現準備
                    // Stand: the boss stays off screen until WaitTimer drops below 0, then
                    // prepares the next pass.
                    case 0:
                        fb->FireBallShot = false;
                        if (fb->WaitTimer < 0)
                        {
                            fb->WaitTimer = 100;
                            // Flipping the direction makes the boss alternate sides. Going left,
                            // it starts at 768; going right, it starts at -256.
                            cw.chrDir.X *= -1;      // 逆転
                            if (cw.chrDir.X < 0)    // (オープンのみ)
                            {
                                cw.chrWay = CharWork.CharWay.LEFT;

                                // 代入
                                cw.chrPos.X = 768f;
                            }
                            else
                            {
                                cw.chrWay = CharWork.CharWay.RIGHT;

                                // 代入
                                cw.chrPos.X = -256f;
                            }
                            // With a counter of 0 the chance is 1/4. A miss moves the counter to 2
                            // (1/2 chance), another miss to 3, where rnd.Next(1) always returns 0,
                            // so a hit is guaranteed. Every hit resets the counter to 0.
                            if (rnd.Next(4 - fb->TargetPrincess_Counter) == 0)    // 乱数 a%bチャンスで、姫を狙う
                            {
                                CharWork cw2 = GameManager.PL_GetCW_byIndex(4);
                                cw.chrPos.Y = cw2.chrPos.Y;
                                fb->TargetPrincess_Counter = 0;
                            }
                            else
                            {
                                fb->TargetPrincess_Counter++;
                                if (fb->TargetPrincess_Counter < 2)
                                {
                                    fb->TargetPrincess_Counter = 2;
                                }
                                // A random row from 90 to 379, since the upper bound of Next is
                                // exclusive.
                                cw.chrPos.Y = rnd.Next(90, 380);
                            }
                            // FstAction makes the first appearance a walk whatever the random roll
                            // gives. It is cleared after that.
                            if (rnd.Next(2) == 0 || fb->FstAction)    // 乱数50%チャンスでWalk(初回はwalk)
                            {
                                fb->FstAction = false;
                                if (cw.chrDir.X > 0)    // (オープンのみ)
                                {
                                    // The last argument is true exactly when the boss heads left.
                                    // The same pattern is used for every animation change below.
                                    CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._01_Walk, WalkAct, true, true, false);
                                }
                                else
                                {
                                    CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._01_Walk, WalkAct, true, true, true);
                                }
                            }
                            else
                            {
                                if (cw.chrDir.X > 0)    // (オープンのみ)
                                {
                                    CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._05_Fly_Normal, FlyAct, true, true, false);
                                }
                                else
                                {
                                    CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._05_Fly_Normal, FlyAct, true, true, true);
                                }
                            }
                        }
                        break;
                    #endregion

                    #region アニメ状態1 or 3 Walk
                    // Quiet walk steps: no vibration, and movement at 0.75 times walk speed. When
                    // the loop counter shows the step has finished, the boss moves to the next,
                    // attacking step using WalkActAtk.
                    case 1:
                    case 3:
                        GameStick.SetVibrate(0);
                        cw.chrPos += (cw.chrDir * 0.75f) * cw.Prm_WalkSpeed;

                        if (cw.spLoopCounter > 0)			// Walkループ終了時攻撃へ
                        {
                            if (cw.chrDir.X > 0)    // 逆転
                            {
                                CWManager.Anm_SetAnim_EFF(cw, cw.spAnmNum + 1, WalkActAtk, true, true, false);
                            }
                            else
                            {
                                CWManager.Anm_SetAnim_EFF(cw, cw.spAnmNum + 1, WalkActAtk, true, true, true);
                            }
                        }
                        break;
                    #endregion
                    #region アニメ状態2 Walk
                    // Attacking walk steps: full walk speed plus controller rumble.
                    case 2:
                    case 4:
                        float vib = 0f;
                        if (cw.chrPos.X > 256f)
                        {
                            // Rumble peaks at screen X 256 and falls off linearly toward -256 and
                            // 768. For example, X 256 gives 1, plus 0.25 makes 1.25, and at full
                            // HP that is clamped to 1. At either edge the value is 0.25.
                            vib = 1f - (cw.chrPos.X - 256f) / 512f;
                        }
                        else
                        {
                            vib = (cw.chrPos.X + 256f) / 512f;
                        }
                        vib += 0.25f;
                        // Rumble scales with remaining HP. At half HP, the centre gives 0.625 and
                        // the edges 0.125. Once the HP ratio falls below 0.4, the edges drop under
                        // 0.1 and become 0.
                        vib *= (float)cw.Prm_HP / (float)cw.Prm_MaxHP;
                        if (vib < 0.1f)
                        {
                            vib = 0;
                        }
                        else if (vib > 1f)
                        {
                            vib = 1f;
                        }
                        GameStick.SetVibrate(vib);
                        cw.chrPos += (cw.chrDir * 1) * cw.Prm_WalkSpeed;
                        // Leaving past the right or left limit ends the pass: the boss returns to
                        // Stand, the wait resets, and rumble stops.
                        if (cw.chrDir.X > 0 && cw.chrPos.X > 768f)
                        {
                            fb->WaitTimer = 100;
                            CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._00_Stand, null);
                            GameStick.SetVibrate(0);
                        }
                        else if (cw.chrDir.X < 0 && cw.chrPos.X < -256f)
                        {
                            fb->WaitTimer = 100;
                            CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._00_Stand, null);
                            GameStick.SetVibrate(0);
                        }

                        // When a step finishes, step 4 goes back to step 1 and step 2 goes to step
                        // 3, alternating quiet and attacking steps.
                        if (cw.spLoopCounter > 0)			// Walkループ終了時次のWalkへ
                        {
                            if (cw.spAnmNum == 4)
                            {
                                if (cw.chrDir.X > 0)    // 逆転
                                {
                                    CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._01_Walk, WalkAct, true, true, false);
                                }
                                else
                                {
                                    CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._01_Walk, WalkAct, true, true, true);
                                }
                            }
                            else
                            {
                                if (cw.chrDir.X > 0)    // 逆転
                                {
                                    CWManager.Anm_SetAnim_EFF(cw, cw.spAnmNum + 1, WalkAct, true, true, false);
                                }
                                else
                                {
                                    CWManager.Anm_SetAnim_EFF(cw, cw.spAnmNum + 1, WalkAct, true, true, true);
                                }
                            }
                            GameStick.SetVibrate(0);
                        }
                        break;
                    #endregion
                    #region アニメ状態6 Fly_Fire
                    // Fire-breathing flight moves at a fixed 2.25 per frame along the direction,
                    // ignoring Prm_WalkSpeed.
                    case 6:
                        cw.chrPos += cw.chrDir * 2.25f;

                        // The boss returns to normal flight after the loop counter passes 1.
                        // FireBallShot stays true, so it doesn't fire again this pass.
                        if (cw.spLoopCounter > 1)			// Fly_Fireループ終了時Fly_Normalへ
                        {
                            if (cw.chrDir.X > 0)    // 逆転
                            {
                                CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._05_Fly_Normal, FlyAct, false, true, false);
                            }
                            else
                            {
                                CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._05_Fly_Normal, FlyAct, false, true, true);
                            }
                        }
                        break;

                    #endregion
                    #region アニメ状態5 Fly_Normal
                    case 5:
                        cw.chrPos += cw.chrDir * 2.25f;

                        // Crossing the far limit ends the flight pass in the same way as walking.
                        if (cw.chrDir.X > 0 && cw.chrPos.X > 768f)
                        {
                            fb->WaitTimer = 100;
                            CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._00_Stand, null);
                        }
                        else if (cw.chrDir.X < 0 && cw.chrPos.X < -256f)
                        {
                            fb->WaitTimer = 100;
                            CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._00_Stand, null);
                        }
                        // The two trigger points, 102 and 410, each lie 154 from X 256, the centre
                        // of the -256 to 768 pass. Firing therefore happens at the same distance
                        // before the centre in either direction.
                        if (cw.chrDir.X > 0 && cw.chrPos.X > 102f && !fb->FireBallShot)
                        {
                            fb->FireBallShot = true;
                            CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._06_Fly_Fire, FlyAct, false, true, false);
                            // If no free work is available, no fireball spawns, but the animation
                            // still changes and FireBallShot is still set.
                            CharWork cwEff = CWManager.GetWork();
                            if (cwEff != null)
                            {
                                Vector2 FBArg = Vector2.Zero;
                                // The fireball spawns 128 ahead of the boss and 58 above it. Its
                                // direction is the facing direction with +0.3 added to Y, which
                                // aims it downward in screen coordinates.
                                FBArg.X = cw.chrPos.X + 128 * cw.chrDir.X;
                                FBArg.Y = cw.chrPos.Y - 58;
                                Vector2 FBAngleDir = cw.chrDir;
                                FBAngleDir.Y += 0.3f;
                                EF_FireBall.Init(cwEff);
                                EF_FireBall.SetParm(cwEff, ref FBArg, ref FBAngleDir, 5f, EF_FireBall.FIREBALL_TYPE.FIREBALL_L_ENEMY, 30, 1.0f, 10);
                            }
                        }
                        else if (cw.chrDir.X < 0 && cw.chrPos.X < 410f && !fb->FireBallShot)
                        {
                            fb->FireBallShot = true;
                            CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._06_Fly_Fire, FlyAct, false, true, true);
                            CharWork cwEff = CWManager.GetWork();
                            if (cwEff != null)
                            {
                                Vector2 FBArg = Vector2.Zero;
                                FBArg.X = cw.chrPos.X + 128 * cw.chrDir.X;
                                FBArg.Y = cw.chrPos.Y - 58;
                                Vector2 FBAngleDir = cw.chrDir;
                                FBAngleDir.Y += 0.3f;
                                EF_FireBall.Init(cwEff);
                                EF_FireBall.SetParm(cwEff, ref FBArg, ref FBAngleDir, 5f, EF_FireBall.FIREBALL_TYPE.FIREBALL_L_ENEMY, 30, 1.0f, 10);
                            }
                        }
                        break;
                    #endregion
                    #region アニメ状態7 Dead
                    case 7:
                        // The love reward of 50 is published when the animation frame index is 2.
                        if (cw.spAnmFrame == 2)
                        {
                            GameManager.Love_PublishLove(50);
                        }
                        GameStick.SetVibrate(0);
                        if (cw.spLoopCounter > 0)			// Deadループ終了で逃げる
                        {
                            GameManager.MON_unRegistMonster(cw);	// 登録解除して、データの上書きを許可
                        }
                        break;
                    #endregion
                    default:
                        break;
                }

                // Any damage recorded after Calc_Damage ran this frame is dropped here rather than
                // carried into the next frame.
                cw.Prm_GetDmg_Point = 0;
            }
        }
        /// <summary>各ステータスのセット
        /// </summary>
        public static void SetParm(CharWork cw, ref Vector2 Pos)
        {
            // Only sets the position. The stand state overwrites both X and Y when it starts the
            // next pass.
            cw.chrPos = Pos;
        }
        #endregion

    }
}
