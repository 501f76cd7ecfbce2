/*
 * Sets up and runs a guard goblin spawned at a free spot just outside the screen edge. Init fills
 * the stats from the per-kind enemy table for the current difficulty and player count, then
 * searches for an unoccupied field cell. Each frame, Update advances the animation and applies
 * damage through Calc_Damage. It then hands walking and attacking to the MonsterBase walker along
 * with the buffer's target and wait fields.
 */
using System;
using Microsoft.Xna.Framework;
using LanveNo;
using LanveNo.System;
using LanveNo.Action;

namespace LanveNo.EnemyAlgo
{
    public partial class Goblin2_Guard : MonsterBase
    {
        #region 静的メンバ
        static Random rnd = new Random();
        #endregion

        #region buffer構造体
        /// <summary>
        /// Walker_Update keeps its targets and wait timer here from frame to frame.
        /// </summary>
        private struct FBW
        {
            public Vector2 FinalTargetPos;
            public Vector2 CurrentTargetPos;
            public int WaitTimer;
            
        }
        #endregion

        #region 初期化関数
        public static unsafe bool Init(CharWork cw)
        {
            unsafe//ワーク構造体を定義して使いやすいようにする
            {
                fixed (uint* pbuffer = cw.arrayFreeBuffer)
                {
                    FBW* pFBW = (FBW*)pbuffer;
                    pFBW->FinalTargetPos = new Vector2(0,0);
                    pFBW->CurrentTargetPos=new Vector2(0,0);
                    pFBW->WaitTimer = 0;

                }
            }
            cw.Init(Main.CHAR_KIND.ENE_GOBLIN_GD);//キャラクター初期化
            cw.Act_cAct = Act_Goblin.ActList[(int)CWManager.AnmKind.Stand];//移動アクト
            cw.CW_Group = CharWork.CW_GROUP.LASTBOSS_CHILD;
            // HP is the difficulty's base HP times the player-count multiplier, truncated; for
            // example, 120 × 1.5 = 180. PL_Count must be at least 1 because of the PL_Count - 1
            // index.
            cw.Prm_MaxHP = (int)(Main.EnemyParms[(int)Main.EnemyAlgoKind.GOBLIN2_GUARD].MaxHP[Main.GAME_Difficulty] * Main.EnemyParms[(int)Main.EnemyAlgoKind.GOBLIN2_GUARD].MultiPlay_HP_Value[GameManager.PL_Count - 1]);
            cw.Prm_HP = cw.Prm_MaxHP;
            cw.Prm_WalkSpeed = Main.EnemyParms[(int)Main.EnemyAlgoKind.GOBLIN2_GUARD].WalkSpeed[Main.GAME_Difficulty];
            cw.Prm_BaseAtk = (float)(Main.EnemyParms[(int)Main.EnemyAlgoKind.GOBLIN2_GUARD].BaseAtk[Main.GAME_Difficulty])* Main.EnemyParms[(int)Main.EnemyAlgoKind.GOBLIN2_GUARD].MultiPlay_Atk_Value[GameManager.PL_Count - 1];
            cw.Prm_BaseDef = Main.EnemyParms[(int)Main.EnemyAlgoKind.GOBLIN2_GUARD].BaseDef[Main.GAME_Difficulty];

            cw.SetUpdateFunction(Update);//アルゴリズムを指定

            int tempInt = 0;
            unsafe//ワーク構造体を定義して使いやすいようにする
            {
                //画面の外周に配置する
                for (int i = 0; i < 50; i++)
                {//50回トライして出来る限りバラけさせる                    
                    // The side is the running total modulo 4: 0 is the top at Y -64, 1 the bottom
                    // at Y 416, 2 the left at X -64 and 3 the right at X 576. The other coordinate
                    // is picked on a 32-pixel grid.
                    tempInt += rnd.Next(12);
                    if ((tempInt % 4) == 0)
                    {
                        cw.chrPos.X = rnd.Next(0, 16) * 32;
                        cw.chrPos.Y = -64;
                    }
                    else if ((tempInt % 4) == 1)
                    {
                        cw.chrPos.X = rnd.Next(0, 16) * 32;
                        cw.chrPos.Y = 416;
                    }
                    else if ((tempInt % 4) == 2)
                    {
                        cw.chrPos.X =-64;
                        cw.chrPos.Y = rnd.Next(0, 11) * 32;
                    }
                    else 
                    {
                        cw.chrPos.X = 576;
                        cw.chrPos.Y = rnd.Next(0, 11) * 32;
                    }
                    // Success claims the goblin's cell. A taken cell just moves on to the next
                    // try.
                    if (FieldManager.SetNewPosition((int)cw.chrPos.X, (int)cw.chrPos.Y, cw.CW_ID))
                    {
                        return true;
                    }                    
                }                
            }            
            //エネミーが配置出来ないのでエラー終了
            CWManager.ReleaseWork(cw);
            // After 50 failed tries the work has already been released, so the caller must not use
            // cw when this returns false.
            return false;
        }
        #endregion

        #region 更新関数
        private static unsafe void Update(Main main, CharWork cw)
        {
            fixed (uint* pbuffer = cw.arrayFreeBuffer)
            {
                FBW* pFBW = (FBW*)pbuffer;

                // The animation runs at double speed in accelerated survival mode.
                CWManager.Anm_UpdateAnimation(cw, Main.GAME_isSURVIVEMODE && Main.GAME_isACCEL ? 2 : 1);
                Calc_Damage(cw);
                Walker_Update(cw, ref pFBW->FinalTargetPos, ref pFBW->CurrentTargetPos, ref pFBW->WaitTimer,
                              CWManager.AnmKind.Atk01, CWManager.AnmKind.Atk02);
                // Clearing this after Walker_Update lets both Calc_Damage and the walker see this
                // frame's damage while it is never applied twice.
                cw.Prm_GetDmg_Point = 0;
            }
        }
        #endregion

        #region 外部から操作する全般
        public static void SetParm(CharWork cw, ref Vector2 Pos)
        {
            cw.chrPos = Pos;
        }
        #endregion

        #region 被弾関数
        protected static void Calc_Damage(CharWork cw)
        {
            // Only positive damage counts here; zero or negative values change nothing.
            if (cw.Prm_GetDmg_Point > 0)
            {
                cw.Prm_HP -= cw.Prm_GetDmg_Point;

                if (cw.Prm_HP <= 0)//死ぬ
                {
                    // Death frees every field cell the goblin holds, switches to the death
                    // animation on layer 6 and spawns a death hit effect at its position.
                    FieldManager.RemoveAll(cw.CW_ID);
                    CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Dead, ref cw.chrDir);//死亡アニメに設定
                    cw.chrDrawLayer = 6;

                    CharWork cwEF = CWManager.GetWork();
                    if (cwEF != null)
                    {
                        EFF_Hit.Init(cwEF);
                        EFF_Hit.SetParm(cwEF, ref cw.chrPos, EFF_Hit.HIT_TYPE.DEATH_HIT);
                    }
                }
                else if (cw.Prm_isDamageRegist == false)
                {
                    // A hit the goblin survives plays the damage animation unless damage
                    // resistance is set. Hit stop applies on every hit, fatal or not.
                    CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Damage, ref cw.chrDir);//被弾アニメに設定
                }
                CWManager.Chr_SetHitStop(cw, Main.GAME_HIT_STOP_8FRAME);
            }
        }
        #endregion
    }
}
