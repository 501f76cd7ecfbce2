/*
 * Sets up and runs one shielded enemy kind whose per-enemy state lives in the character work's
 * free buffer, read as the FBW struct through a fixed pointer. Init fills that struct and reads
 * HP, speed, attack and defence from the enemy parameter table for the current difficulty and
 * player count. It then tries up to 50 spots just outside the field edges, and releases the work
 * if none is accepted. Each frame Update runs the shield, damage, love-drop and walking steps in a
 * fixed order, then clears the damage received that frame. Calc_Damage subtracts that damage; on
 * death it hands ownership to the last attacking player and plays the death effect.
 */
using System;

using Microsoft.Xna.Framework;

using LanveNo.System;
using LanveNo.Action;

namespace LanveNo.EnemyAlgo
{
    public partial class DarkKnight_Blood : MonsterBase
    {
        /// <summary>
        /// Overlaid on cw.arrayFreeBuffer rather than allocated, so its fields have to fit inside
        /// that buffer.
        /// </summary>
        private struct FBW
        {
            public Vector2 FinalTargetPos;   //最終的な目標地点
            public Vector2 CurrentTargetPos; //現在の中間目標地点
            public int WaitTimer;            //目標変更タイマーが立っている間は移動しない（移動モーションの切り替えの都合）
            public bool hasShield;           //盾を装備 装備している場合はダメージを受けると装備を破壊されその後大きなダメージを受ける。
            public int ShieldRepair;         //装備修理タイマー
            public bool wasLovePublish;      //愛を捧げるの発動済みか
        }

        /// <summary>
        /// Frame count passed to Walker_Shield as the repair duration that drives ShieldRepair.
        /// </summary>
        private const int SHIELD_REPAIR_TIMER = 600;

        //ランダム
        private static global::System.Random rnd = new global::System.Random();

        public static unsafe bool Init(CharWork cw)
        {
            // Pins the free buffer so it can be written through an FBW pointer; Update pins it
            // again because the pointer is not kept between calls.
            fixed (uint* work_32_ptr = cw.arrayFreeBuffer)
            {

                //初期化
                FBW* ptr = (FBW*)work_32_ptr;
                ptr->FinalTargetPos = new Vector2(0, 0);
                ptr->CurrentTargetPos = new Vector2(0, 0);
                ptr->WaitTimer = 0;
                // The enemy spawns with its shield and with no repair pending.
                ptr->hasShield = true;
                ptr->wasLovePublish = false;

                ptr->ShieldRepair = 0;
            }

            cw.Init(Main.CHAR_KIND.ENE_DARK_KNIGHT_BLOOD);
            cw.Act_cAct = ActPlayer.ActList[(int)CWManager.AnmKind.Stand];
            cw.SetUpdateFunction(Update);
            cw.CW_Group = CharWork.CW_GROUP.MONSTER;

            //パラメータ(Hp)
            cw.Prm_MaxHP = (int)(Main.EnemyParms[(int)Main.EnemyAlgoKind.DARK_KNIGHT_BLOOD].MaxHP[Main.GAME_Difficulty] * Main.EnemyParms[(int)Main.EnemyAlgoKind.DARK_KNIGHT_BLOOD].MultiPlay_HP_Value[GameManager.PL_Count - 1]);
            // Max HP is the difficulty's base HP times the multiplayer factor indexed by PL_Count
            // - 1, so one player uses entry 0; e.g. base 100 and factor 1.5 give 150, truncated to
            // int, and the enemy starts at full HP.
            cw.Prm_HP = cw.Prm_MaxHP;

            // サバイバルモードでなおかつアクセルモードが有効なら移動スピード150%
            if (Main.GAME_isSURVIVEMODE && Main.GAME_isACCEL) cw.Prm_WalkSpeed = Main.EnemyParms[(int)Main.EnemyAlgoKind.DARK_KNIGHT_BLOOD].WalkSpeed[Main.GAME_Difficulty] * 1.5f;

            else cw.Prm_WalkSpeed = Main.EnemyParms[(int)Main.EnemyAlgoKind.DARK_KNIGHT_BLOOD].WalkSpeed[Main.GAME_Difficulty];

            //パラメータ(Atk、Def)
            cw.Prm_BaseAtk = Main.EnemyParms[(int)Main.EnemyAlgoKind.DARK_KNIGHT_BLOOD].BaseAtk[Main.GAME_Difficulty] * Main.EnemyParms[(int)Main.EnemyAlgoKind.DARK_KNIGHT_BLOOD].MultiPlay_Atk_Value[GameManager.PL_Count - 1];
            // Only attack gets the multiplayer factor; defence comes straight from the difficulty
            // entry.
            cw.Prm_BaseDef = Main.EnemyParms[(int)Main.EnemyAlgoKind.DARK_KNIGHT_BLOOD].BaseDef[Main.GAME_Difficulty];
            // With this flag set, Calc_Damage skips the Damage animation on non-lethal hits.
            cw.Prm_isDamageRegist = true;

            #region Posの決定
            // SpawnDirection is a running sum of values 0 to 11, and its remainder mod 4 picks the
            // edge: 0 top, 1 bottom, 2 left, 3 right. Positions are in 32-pixel tiles: two tiles
            // outside the top or left edge, row 13 at the bottom or column 18 at the right, with a
            // random column 0 to 15 or row 0 to 10 along that edge.
            int SpawnDirection = 0;
            for (int roopCounter = 0; roopCounter < 50; roopCounter++)
            {
                SpawnDirection += rnd.Next(12);
                if (SpawnDirection % 4 == 0)
                {
                    cw.chrPos.X = rnd.Next(0, 16) * 32; //出現Pos決定
                    cw.chrPos.Y = -2 * 32; //出現Pos決定
                }
                else if (SpawnDirection % 4 == 1)
                {
                    cw.chrPos.X = rnd.Next(0, 16) * 32; //出現Pos決定
                    cw.chrPos.Y = 13 * 32; //出現Pos決定
                }
                else if (SpawnDirection % 4 == 2)
                {
                    cw.chrPos.X = -2 * 32; //出現Pos決定
                    cw.chrPos.Y = rnd.Next(0, 11) * 32; //出現Pos決定
                }
                else
                {
                    cw.chrPos.X = 18 * 32; //出現Pos決定
                    cw.chrPos.Y = rnd.Next(0, 11) * 32; //出現Pos決定
                }
                // The first spot FieldManager accepts ends Init with true; after 50 rejected tries
                // the work is released and false is returned, so callers must check the result
                // before using cw.
                if (FieldManager.SetNewPosition((int)cw.chrPos.X, (int)cw.chrPos.Y, cw.CW_ID))
                {
                    return true;
                }
            }

            #endregion Posの決定
            CWManager.ReleaseWork(cw);
            return false;
        }

        private const int LOVE_COUNT = 4; //倒された時に出す愛

        /// <summary>
        /// 更新処理 盾が壊れている間は盾なしの絵になり、のけぞる
        /// </summary>
        private static unsafe void Update(Main main, CharWork cw)
        {
            fixed (uint* work_32_ptr = cw.arrayFreeBuffer)
            {
                FBW* ptr = (FBW*)work_32_ptr;

                // Animation advances two steps per frame in survival accel mode, alongside the
                // 1.5x walk speed set in Init.
                CWManager.Anm_UpdateAnimation(cw, Main.GAME_isSURVIVEMODE && Main.GAME_isACCEL ? 2 : 1);
                // The shield step runs before Calc_Damage, so it sees this frame's
                // Prm_GetDmg_Point first.
                Walker_Shield(cw, ref ptr->hasShield, ref ptr->ShieldRepair, SHIELD_REPAIR_TIMER, Main.CHAR_KIND.ENE_DARK_KNIGHT_BLOOD_NOS, EFF_Hit.HIT_TYPE.SHIELD_BREAK_BLOOD);
                Calc_Damage(cw);
                Walker_PublishLove(cw, ref ptr->wasLovePublish, LOVE_COUNT);
                Walker_Update(cw, ref ptr->FinalTargetPos, ref ptr->CurrentTargetPos, ref ptr->WaitTimer,
                              CWManager.AnmKind.Atk01, CWManager.AnmKind.Atk02);
                // Clearing the received damage after all steps makes each hit count once; without
                // it Calc_Damage would subtract the same amount again next frame.
                cw.Prm_GetDmg_Point = 0;
            }
        }

        /// <summary>
        /// Only moves the enemy; FBW and the FieldManager position are left as they are.
        /// </summary>
        public static void SetParm(CharWork cw, ref Vector2 Pos)
        {
            cw.chrPos = Pos;
        }

        /// <summary>
        /// ダメージ計算処理
        /// </summary>
        protected static void Calc_Damage(CharWork cw)
        {
            if (cw.Prm_GetDmg_Point > 0)
            { //ダメージ獲得
                // Example: HP 30 and a hit of 50 leave HP at -20, which takes the Dead branch.
                cw.Prm_HP -= cw.Prm_GetDmg_Point;
                if (cw.Prm_HP <= 0)
                {//Dead
                    // Each hit taken while HP is at or below zero raises this count; once it
                    // reaches GAME_MAX_ENEMY_BOUNDinDEAD, further hits still replay the death
                    // animation and effect but bring no owner change or combo.
                    cw.Prm_DeadDmg_Count++; //超過ダメージ量取得
                    if (cw.Prm_DeadDmg_Count < Main.GAME_MAX_ENEMY_BOUNDinDEAD)
                    { //規定値を超えていないならばリンク開始
                        if (cw.Prm_GetDmg_LastAttackerCW != null)
                        {
                            if (cw.Act_cAct.Act_ActKind != CWManager.AnmKind.Dead)
                            {
                                // The attacker is looked up again among player works by ID, and
                                // ownership moves only if it is found and the enemy was not
                                // already in its Dead animation.
                                CharWork lastAttacker = GameManager.PL_GetCW_byCWID(cw.Prm_GetDmg_LastAttackerCW.CW_ID);
                                if (lastAttacker != null)
                                {
                                    cw.OwnerCW = lastAttacker;
                                }
                            }
                        }
                        //コンボ追加
                        GameManager.Combo_Add(ref cw.chrPos);
                    }
                    //死亡アニメにする	
                    CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Dead, ref cw.chrDir);
                    cw.chrDrawLayer = 6;//キャラクタの奥に描画する。敵Outだから
                    //集中線エフェクト追加
                    CharWork eff = CWManager.GetWork();
                    // The effect is skipped when no free work is available.
                    if (eff != null)
                    {
                        EFF_Hit.Init(eff);
                        EFF_Hit.SetParm(eff, ref cw.chrPos, EFF_Hit.HIT_TYPE.DEATH_HIT);
                    }
                }
                else
                {//Alive
                    if (!cw.Prm_isDamageRegist)
                    { //ダメージアニメタイマー無し
                        //被ダメージアニメにする
                        CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Damage, ref cw.chrDir);
                    }
                }
                // Every hit, lethal or not, applies the 8-frame hit stop.
                CWManager.Chr_SetHitStop(cw, Main.GAME_HIT_STOP_8FRAME);

            }
        }
    }
}
