/*
 * Sets up and runs a basic goblin enemy that spawns just outside a random screen edge and then
 * uses the shared walker routine for movement and attacks. Init clears the FBW timers, loads stats
 * from the enemy parameter table, and tries up to 50 random edge spots with FieldManager. If none
 * is accepted, it releases its own work and returns false. Each frame, Update advances the
 * animation, applies damage, runs Walker_Update on the FBW fields by reference, then clears that
 * frame's damage.
 */
using System;


using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using LanveNo;
using LanveNo.Action;
using LanveNo.System;

namespace LanveNo.EnemyAlgo
{
    public partial class Goblin : MonsterBase  
    {
        // 静的に確保するワークの構造体
        struct FBW
        {
            /// <summary>
            /// Walker_Update keeps its targets and wait timer here between frames. It receives them
            /// by ref through the pinned FBW pointer.
            /// </summary>
            public Vector2 FinalTargetPos;
            public Vector2 CurrentTargetPos;
            public int WaitTimer;
        }

        //------------------------------------ 定数
        private static Random rnd = new Random();


        //---------------------------------------------------
        //
        public static unsafe bool Init( CharWork cw )
        {
            fixed (uint* lpFreeBuffer = cw.arrayFreeBuffer)
            {
                FBW* fbw = (FBW*)lpFreeBuffer;

                // Zeroed here because the shared free buffer may hold another character's leftover
                // data.
                fbw->FinalTargetPos = new Vector2(0, 0);
                fbw->CurrentTargetPos = new Vector2(0, 0);
                fbw->WaitTimer = 0;
            }

            cw.Init(Main.CHAR_KIND.ENE_GOBLIN);
            
            cw.Act_cAct = Act_Goblin.ActList[(int)CWManager.AnmKind.Stand];       // アクションをセット

            cw.CW_Group = CharWork.CW_GROUP.MONSTER;    // グループを「敵１」に指定

            // エネミーパラメータより
            cw.Prm_MaxHP = (int)(Main.EnemyParms[(int)Main.EnemyAlgoKind.GOBLIN].MaxHP[Main.GAME_Difficulty]
                                    * Main.EnemyParms[(int)Main.EnemyAlgoKind.GOBLIN].MultiPlay_HP_Value[GameManager.PL_Count - 1]);
            cw.Prm_HP = cw.Prm_MaxHP;

            // In the accelerated survive mode, walk speed doubles and attack drops to a third, and
            // Update also plays animations at double speed.
            if (Main.GAME_isSURVIVEMODE && Main.GAME_isACCEL)
            {
                cw.Prm_WalkSpeed = Main.EnemyParms[(int)Main.EnemyAlgoKind.GOBLIN].WalkSpeed[Main.GAME_Difficulty] * 2f;
                cw.Prm_BaseAtk = Main.EnemyParms[(int)Main.EnemyAlgoKind.GOBLIN].BaseAtk[Main.GAME_Difficulty]
                                    * Main.EnemyParms[(int)Main.EnemyAlgoKind.GOBLIN].MultiPlay_Atk_Value[GameManager.PL_Count - 1]
                                    * 0.33f;
            }
            else
            {
                // Normal stats: the table values for the difficulty, with attack scaled by the
                // multiplayer factor for PL_Count-1.
                cw.Prm_WalkSpeed = Main.EnemyParms[(int)Main.EnemyAlgoKind.GOBLIN].WalkSpeed[Main.GAME_Difficulty];
                cw.Prm_BaseAtk = Main.EnemyParms[(int)Main.EnemyAlgoKind.GOBLIN].BaseAtk[Main.GAME_Difficulty]
                                     * Main.EnemyParms[(int)Main.EnemyAlgoKind.GOBLIN].MultiPlay_Atk_Value[GameManager.PL_Count - 1];
            }
            cw.Prm_BaseDef = Main.EnemyParms[(int)Main.EnemyAlgoKind.GOBLIN].BaseDef[Main.GAME_Difficulty];


            cw.SetUpdateFunction(Update);             // 通常ルーチンを 設定して 更新開始


            // 場所を決める
            int Tmp_PosCntr = 0;
            // Up to 50 tries to find a spawn point the field accepts.
            for (int i = 0; i < 50; i++)
            {
                // A running sum of rnd.Next(12) values (0 to 11), taken mod 4 to choose a side. If
                // the first draw is 7, then 7 % 4 = 3 and the goblin tries the right edge.
                Tmp_PosCntr += rnd.Next(12);
                if (Tmp_PosCntr %  4 == 0) 
                {
                    // Top edge: X is a multiple of 32 from 0 to 480, just above the screen at Y =
                    // -64.
                    cw.chrPos.X = rnd.Next(0,16) * 32;
                    cw.chrPos.Y = -64;
                }
                else if (Tmp_PosCntr % 4 == 1) 
                {
                    cw.chrPos.X = rnd.Next(0,16) * 32;
                    // Bottom edge at Y = 32*13 = 416, with the same X spread as the top.
                    cw.chrPos.Y = 32 * 13;
                }
                else if (Tmp_PosCntr % 4 == 2) 
                {
                    // Left edge at X = -64, with Y a multiple of 32 from 0 to 320.
                    cw.chrPos.X = -64;
                    cw.chrPos.Y = rnd.Next(0,11) * 32;
                }
                else 
                {
                    // Right edge at X = 32*18 = 576, with the same Y spread as the left.
                    cw.chrPos.X = 32 * 18;
                    cw.chrPos.Y = rnd.Next(0,11) * 32;
                }     

                // Returns on the first position FieldManager accepts, which registers it under
                // this work's CW_ID.
                if (FieldManager.SetNewPosition( (int)cw.chrPos.X, (int)cw.chrPos.Y, cw.CW_ID))
                    return true;
            }

            // うまく場所が見つからなければ開放して終わる
            CWManager.ReleaseWork(cw);
            
            // False means the work has already been released, so the caller must not keep using
            // cw.
            return false;

        }


        //---------------------------------------------------
        //
        static unsafe void Update( Main main, CharWork cw )
        {
            fixed (uint* lpFreeBuffer = cw.arrayFreeBuffer)
            {
                FBW* fbw = (FBW*)lpFreeBuffer;

                // Animations run at double speed in the accelerated survive mode, to match the
                // doubled walk speed.
                CWManager.Anm_UpdateAnimation(cw, Main.GAME_isSURVIVEMODE && Main.GAME_isACCEL ? 2 : 1);
                Calc_Damage(cw);

                // プレイヤーには攻撃１、バリケードには溜め攻撃２
                Walker_Update(cw, ref fbw->FinalTargetPos, ref fbw->CurrentTargetPos, ref fbw->WaitTimer,
                              CWManager.AnmKind.Atk01, CWManager.AnmKind.Atk02);

                // Cleared at the end so a hit counts for this frame only.
                cw.Prm_GetDmg_Point = 0;
            }
        }


        //---------------------------------------------------
        //
        public static void SetParm( CharWork cw, ref Vector2 Pos )
        {
            // Replaces the position Init chose. Nothing else is updated here.
            cw.chrPos = Pos;
        }
    }
}
