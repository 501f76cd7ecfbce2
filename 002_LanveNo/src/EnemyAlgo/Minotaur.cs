/*
 * Sets up and runs one minotaur enemy. Init fills its character work with stats chosen by
 * difficulty and player count and registers Update as its per-frame routine. It then tries up to
 * 50 random spots along the four field edges and releases the work if none is free. Per-frame
 * state lives in an FBW struct laid over the character's free buffer, so Init must run before
 * Update and Calc_Damage read it. Each frame, Update advances the animation, applies damage taken
 * since the last frame, hands movement and attack choice to the walker routines, and clears the
 * pending damage.
 */
using System;
using Microsoft.Xna.Framework;
using LanveNo.Action;

namespace LanveNo.EnemyAlgo
{
    // ===========================================================================
    /// <summary>
    /// ミノタウロス
    /// </summary>
    public partial class Minotaur : MonsterBase
    {
        //************************************************************
        //定数定義
        private const int MAX_DAMAGE_REGIST = 19;		//一定ダメージINTERVAL
        /// <summary>
        /// The damage-decay timer must exceed this, so one point decays every 17 frames. Init also
        /// uses this value as the tile width of the top and bottom spawn rows.
        /// </summary>
        private const int MAX_DAMAGE_COUNTER_TIMER = 16;		//カウンター下げ用タイマーの関連数

        //************************************************************
        //ローカル型定義
        private struct FBW
        {
            /// <summary>
            /// These fields are read and written through a pointer into cw.arrayFreeBuffer, so the
            /// struct's layout must fit inside that buffer and hold only unmanaged types.
            /// </summary>
            public Vector2 FinalTargetPos;
            public Vector2 CurrentTargetPos;
            public int WaitTimer;
            public int DamageCounter;
            public int DamageCounter_Timer;
            public bool wasLovePublish;		//愛される報酬フラグ
        };

        //************************************************************
        //メンバ変数定義
        private static Random rnd = new Random();



        //************************************************************
        //関数群

        //============================================================
        //初期化処理。
        //ここでは単純な移動速度と攻撃力を含むパラメータを設定している
        public static unsafe bool Init(LanveNo.System.CharWork cw)
        {
            // Pinning the buffer keeps the pointer valid while the struct is written. Every field
            // starts at zero so that a reused work has no leftover timers or flags.
            fixed (uint* pW = cw.arrayFreeBuffer)
            {

                FBW* pBW = (FBW*)pW;

                pBW->FinalTargetPos = new Vector2(0.0f, 0.0f);
                pBW->CurrentTargetPos = new Vector2(0.0f, 0.0f);
                pBW->WaitTimer = 0;
                pBW->DamageCounter = 0;
                pBW->DamageCounter_Timer = 0;
                pBW->wasLovePublish = false;
            }


            //############インジケーターの初期化############################

            cw.Init( Main.CHAR_KIND.ENE_MINOTAUR ) ;
            cw.Act_cAct = LanveNo.Action.Act_Minotaur.ActList[(int)System.CWManager.AnmKind.Stand];

            //重要
            cw.CW_Group = LanveNo.System.CharWork.CW_GROUP.MONSTER ;

            //HP
            cw.Prm_MaxHP = (int)(Main.EnemyParms[(int)Main.EnemyAlgoKind.MINOTAUR].MaxHP[Main.GAME_Difficulty]
                * Main.EnemyParms[(int)Main.EnemyAlgoKind.MINOTAUR].MultiPlay_HP_Value[LanveNo.System.GameManager.PL_Count-1]);
            // Max HP is the difficulty's base HP times the multiplayer factor at index PL_Count-1,
            // so PL_Count must be at least 1. The enemy starts at full health.
            cw.Prm_HP = cw.Prm_MaxHP;

            if (Main.GAME_isSURVIVEMODE && Main.GAME_isACCEL)
            {
                //加速モード時はスピードを上げ、攻撃力を半分にする
                cw.Prm_WalkSpeed = Main.EnemyParms[(int)Main.EnemyAlgoKind.MINOTAUR].WalkSpeed[Main.GAME_Difficulty] * 2.0f;
                cw.Prm_BaseAtk = (Main.EnemyParms[(int)Main.EnemyAlgoKind.MINOTAUR].BaseAtk[Main.GAME_Difficulty]
                    * Main.EnemyParms[(int)Main.EnemyAlgoKind.MINOTAUR].MultiPlay_Atk_Value[LanveNo.System.GameManager.PL_Count-1]) * 0.5f ;
            }
            else
            {
                cw.Prm_WalkSpeed = Main.EnemyParms[(int)Main.EnemyAlgoKind.MINOTAUR].WalkSpeed[Main.GAME_Difficulty];
                cw.Prm_BaseAtk = Main.EnemyParms[(int)Main.EnemyAlgoKind.MINOTAUR].BaseAtk[Main.GAME_Difficulty]
                    * Main.EnemyParms[(int)Main.EnemyAlgoKind.MINOTAUR].MultiPlay_Atk_Value[LanveNo.System.GameManager.PL_Count-1];
            }


            //防御力、ダメージ無敵
            cw.Prm_BaseDef = Main.EnemyParms[(int)Main.EnemyAlgoKind.MINOTAUR].BaseDef[Main.GAME_Difficulty];
            cw.Prm_isDamageRegist = true;

            //動作ルーチン
            cw.SetUpdateFunction(new LanveNo.System.CharWork.ExecAlgo(Update));


            //######################################
            //登場座標設定

            int SpawnDirection = 0;
            bool isFit = false;

            // Each try adds 0-11 to SpawnDirection and picks an edge from the sum mod 4. 0 is two
            // tiles above the field with X tile 0-15, 1 is Y = 13 tiles (416 px), 2 is two tiles
            // to the left with Y tile 0-10, and 3 is X = 18 tiles (576 px). A sum of 7 gives 3,
            // the right edge.
            for (int tryCount = 0; tryCount < 50; tryCount++)
            {
                SpawnDirection += rnd.Next(12);
                if ((SpawnDirection % 4) == 0)
                {
                    cw.chrPos.X = rnd.Next(0, MAX_DAMAGE_COUNTER_TIMER) * 32.0f;
                    cw.chrPos.Y = -1.0f * 2.0f * 32.0f;
                }
                else if ((SpawnDirection % 4) == 1)
                {
                    cw.chrPos.X = rnd.Next(0, MAX_DAMAGE_COUNTER_TIMER) * 32.0f;
                    cw.chrPos.Y = (MAX_DAMAGE_COUNTER_TIMER - 3) * 32.0f;
                }
                else if ((SpawnDirection % 4) == 2)
                {
                    cw.chrPos.X = -1.0f * 2.0f * 32.0f;
                    cw.chrPos.Y = rnd.Next(0, 11) * 32.0f;
                }
                else
                {
                    cw.chrPos.X = (MAX_DAMAGE_COUNTER_TIMER + 2) * 32.0f;
                    cw.chrPos.Y = rnd.Next(0, 11) * 32.0f;
                }

                //**空間登録を実行
                if (LanveNo.System.FieldManager.SetNewPosition((int)cw.chrPos.X, (int)cw.chrPos.Y, cw.CW_ID))
                {
                    //セットできたので成功
                    LanveNo.System.SoundManager.PlaySE(LanveNo.System.SoundManager.SEList.SE38_MinotaurBorn, 1, 1);
                    // SetNewPosition accepted this spot for the CW_ID, so the search stops at the
                    // first free one.
                    isFit = true;
                    break;
                }

            }

            // After 50 refused spots the work is handed back to CWManager and false is returned,
            // so the caller must not keep using cw.
            if (!isFit)
            {
                //NEWポジションが一度も取れなかった
                //システムワーク開放する 
                LanveNo.System.CWManager.ReleaseWork(cw);
                return false;
            }

            return true;
        }


        //============================================================
        //セッティング処理

        public static void SetParm(LanveNo.System.CharWork cw, ref Vector2 Pos)
        {
            // Only chrPos is overwritten here; the spot that Init registered with FieldManager is
            // not changed.
            cw.chrPos = Pos;
        }






        //============================================================
        //更新処理
        //プレイヤーにはパンチ(攻撃1)か、時々溜めパンチ(攻撃2)。バリケードは溜めパンチで壊す

        private const int LOVE_COUNT = 5;		//倒された時に出す愛

        private static unsafe void Update(Main main, LanveNo.System.CharWork cw)
        {
            fixed (uint* pW = cw.arrayFreeBuffer)
            {
                FBW* pBW = (FBW*)pW;

                LanveNo.System.CWManager.Anm_UpdateAnimation(cw, Main.GAME_isSURVIVEMODE && Main.GAME_isACCEL ? 2 : 1);
                // Damage is applied before Walker_Update is called, so a flinch or death animation
                // set here is already current when movement and attacks are chosen.
                Calc_Damage(cw);
                Walker_PublishLove(cw, ref pBW->wasLovePublish, LOVE_COUNT);
                // Against players, one call in three picks the charged punch Atk02 and the rest
                // pick Atk01. The last argument is always Atk02, which the header comment ties to
                // breaking barricades.
                Walker_Update(cw, ref pBW->FinalTargetPos, ref pBW->CurrentTargetPos, ref pBW->WaitTimer,
                    (rnd.Next(3) == 0) ? LanveNo.System.CWManager.AnmKind.Atk02 : LanveNo.System.CWManager.AnmKind.Atk01,
                    LanveNo.System.CWManager.AnmKind.Atk02);
                // Clearing the pending damage means each hit is subtracted from HP only once.
                cw.Prm_GetDmg_Point = 0;
            }
        }



        //============================================================
        //ダメージ計算

        protected static unsafe void Calc_Damage(LanveNo.System.CharWork cw)
        {
            fixed (uint* pW = cw.arrayFreeBuffer)
            {
                //一定ダメージINTERVALのための時間処理
                FBW* pBW = (FBW*)pW;

                // The timer counts frames. Once it passes 16 it resets and DamageCounter drops by
                // one, so 20 accumulated points fade away over 340 frames.
                pBW->DamageCounter_Timer++;
                if (pBW->DamageCounter_Timer > MAX_DAMAGE_COUNTER_TIMER)
                {
                    pBW->DamageCounter_Timer = 0;
                    pBW->DamageCounter--;

                    //ダメージカウンターがマイナスにならないように
                    if (pBW->DamageCounter < 0) { pBW->DamageCounter = 0; }
                }

                //ダメージを喰らった時
                if (cw.Prm_GetDmg_Point > 0)
                {
                    cw.Prm_HP -= cw.Prm_GetDmg_Point;

                    //死亡処理
                    if (cw.Prm_HP <= 0)
                    {
                        // This branch runs for every hit that lands while HP is at or below zero,
                        // so Prm_DeadDmg_Count counts hits on the corpse. Only counts below
                        // GAME_MAX_ENEMY_BOUNDinDEAD add combo and may set the owner.
                        cw.Prm_DeadDmg_Count++;

                        if (cw.Prm_DeadDmg_Count < Main.GAME_MAX_ENEMY_BOUNDinDEAD)
                        {
                            // OwnerCW becomes the attacking player only when the last attacker
                            // maps to a player work and the Dead animation has not started yet.
                            if (cw.Prm_GetDmg_LastAttackerCW != null
                                && cw.Act_cAct.Act_ActKind != LanveNo.System.CWManager.AnmKind.Dead)
                            {
                                LanveNo.System.CharWork cwPL = LanveNo.System.GameManager.PL_GetCW_byCWID(cw.Prm_GetDmg_LastAttackerCW.CW_ID);
                                if (cwPL != null) { cw.OwnerCW = cwPL; }
                            }

                            //コンボ増加
                            LanveNo.System.GameManager.Combo_Add(ref cw.chrPos);
                        }

                        LanveNo.System.FieldManager.RemoveAll(cw.CW_ID);

                        LanveNo.System.CWManager.Anm_SetAnim_CHR(cw, LanveNo.System.CWManager.AnmKind.Dead, ref cw.chrDir);

                        //死亡時は一番上に描画
                        cw.chrDrawLayer = 6;

                        //指定座標にエフェクトを生成し、
                        LanveNo.System.CharWork cwEff = LanveNo.System.CWManager.GetWork();
                        // GetWork can return null when no work is free. The hit effect is then
                        // skipped, but the death still goes ahead.
                        if (cwEff != null)
                        {
                            EFF_Hit.Init(cwEff);
                            EFF_Hit.SetParm(cwEff, ref cw.chrPos, EFF_Hit.HIT_TYPE.DEATH_HIT);
                        }
                    }
                    else
                    {
                        // A hit the enemy survives is added to DamageCounter. Two hits of 10 give
                        // 20, which exceeds 19, so the Damage animation plays and the counter
                        // restarts at 0.
                        pBW->DamageCounter += cw.Prm_GetDmg_Point;

                        //サバイブ加速モード時はのけぞりにくい
                        if (Main.GAME_isSURVIVEMODE && Main.GAME_isACCEL)
                        {
                            if (pBW->DamageCounter > (MAX_DAMAGE_REGIST * 2))
                            {
                                LanveNo.System.CWManager.Anm_SetAnim_CHR(cw, LanveNo.System.CWManager.AnmKind.Damage, ref cw.chrDir);
                                pBW->DamageCounter = 0;
                            }
                        }
                            //それ以外で一定ダメージINTERVALを超えたかどうか
                        else if (pBW->DamageCounter > MAX_DAMAGE_REGIST)
                        {
                            LanveNo.System.CWManager.Anm_SetAnim_CHR(cw, LanveNo.System.CWManager.AnmKind.Damage, ref cw.chrDir);
                            pBW->DamageCounter = 0;
                        }
                    }
                    // Every damaging hit, fatal or not, applies an 8-frame hit stop.
                    LanveNo.System.CWManager.Chr_SetHitStop(cw, Main.GAME_HIT_STOP_8FRAME);
                }
            }
        }

    }
    //***** End of Class ******************************************
}
