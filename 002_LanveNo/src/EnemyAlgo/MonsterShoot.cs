/*
 * Flies a thrown monster along an arc to a target point and turns it into a real monster when it
 * lands. SetPerm stores the kind, start and target in the FBW struct overlaid on the work's free
 * buffer, and aims chrDir at the target. Update moves a ground position straight toward the target
 * and draws the work above it on a sine arc. On arrival it calls the matching monster Init on the
 * same work, then moves it to the landing point if the field allows.
 */
using System;

using Microsoft.Xna.Framework;

using LanveNo.System;
using LanveNo.Action;

namespace LanveNo.EnemyAlgo
{
    public static partial class MonsterShoot
    {
        private struct FBW
        {
            public Main.CHAR_KIND kind;
            public Vector2 tPos; //敵移動目標
            public Vector2 cPos;
            
            /// <summary>
            /// Straight-line distance from start to target, set once and used for both flight
            /// progress and arc height.
            /// </summary>
            public float TotalLength;
        }
        private static int seed = 0;
        private static float MoveSpeed = 3.5f;

        public static unsafe void SetPerm(CharWork cw, ref Vector2 Pos, ref Vector2 TargetPos, Main.CHAR_KIND Kind)
        {
            fixed (uint* work_32_ptr = cw.arrayFreeBuffer)
            {
                FBW* work_ptr = (FBW*)work_32_ptr;

                //初期化
                work_ptr->kind = Kind;
                
                work_ptr->tPos = TargetPos;
                work_ptr->cPos = Pos;

                cw.Init(Kind);
                cw.SetUpdateFunction(Update);
                cw.chrPos = Pos;
                cw.chrDir = TargetPos - Pos; //敵の向きを目標地点に向ける

                //目標地点までの距離を記録しておく
                work_ptr->TotalLength = cw.chrDir.Length();
                cw.chrDir.Normalize();

                cw.chrDrawLayer = 8;
                
                // During flight the work plays its Dead animation, facing the target.
                CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Dead, ref cw.chrDir);
            }
        }

        private static unsafe void Update(Main main, CharWork cw)
        {
            fixed (uint* work_32_ptr = cw.arrayFreeBuffer)
            {
                FBW* work_ptr = (FBW*)work_32_ptr;

                CWManager.Anm_UpdateAnimation(cw);

                //目標地点へ放物線を描いて飛ぶ
                work_ptr->cPos += cw.chrDir * MoveSpeed;
                // Flight continues while more than one step remains and the target is still ahead;
                // the dot product turns non-positive once cPos has passed the target.
                Vector2 Rest = work_ptr->tPos - work_ptr->cPos;
                float RestLength = Rest.Length();
                if (RestLength > MoveSpeed && Vector2.Dot(Rest, cw.chrDir) > 0)
                {
                    // Par is flight progress from 0 to 1, with 0.001 keeping the division defined;
                    // the drawn Y rises by sin(Par*π) times 0.3 of the distance, e.g. a 200-pixel
                    // throw peaks 60 pixels high at Par 0.5. cPos stays on the straight line, so
                    // the offset never accumulates.
                    float Par = (work_ptr->TotalLength - RestLength) / (work_ptr->TotalLength + 0.001f);
                    cw.chrPos = work_ptr->cPos;
                    cw.chrPos.Y -= (float)Math.Sin(Par * Math.PI) * work_ptr->TotalLength * 0.3f;
                    return;
                }

                //着地したらその種類のモンスターになる（InitでFBWは上書きされる）
                Main.CHAR_KIND Kind = work_ptr->kind;
                // Kind, target, group and ID are copied out first because the monster Init
                // rewrites the buffer and the work's settings.
                Vector2 Pos = work_ptr->tPos;
                bool isMonster = (cw.CW_Group == CharWork.CW_GROUP.MONSTER);
                int ID = cw.CW_ID;
                bool isBorn = false;
                // Kinds not listed here leave isBorn false and take the unborn path.
                switch (Kind)
                {
                    case Main.CHAR_KIND.ENE_GOBLIN:
                        isBorn = Goblin.Init(cw);
                        break;
                    case Main.CHAR_KIND.ENE_GOBLIN_CF:
                        isBorn = Goblin_Cheaf.Init(cw);
                        break;
                    case Main.CHAR_KIND.ENE_GOBLIN_GD:
                        isBorn = Goblin_Guard.Init(cw);
                        break;
                    case Main.CHAR_KIND.ENE_GOBLIN2:
                        isBorn = Goblin2.Init(cw);
                        break;
                    case Main.CHAR_KIND.ENE_GOBLIN2_CF:
                        isBorn = Goblin2_Cheaf.Init(cw);
                        break;
                    case Main.CHAR_KIND.ENE_GOBLIN2_GD:
                        isBorn = Goblin2_Guard.Init(cw);
                        break;
                    case Main.CHAR_KIND.ENE_MINOTAUR:
                        isBorn = Minotaur.Init(cw);
                        break;
                    case Main.CHAR_KIND.ENE_MINOTAUR_DARK:
                        isBorn = Minotaur_Dark.Init(cw);
                        break;
                }
                if (!isBorn)
                {
                    //生まれなかったら（ワークはInitが開放済み）元のIDで管理から外す
                    if (isMonster)
                    {
                        // The saved ID is put back before unregistering, so the removal uses the
                        // ID the work had during its flight.
                        cw.CW_ID = ID;
                        GameManager.MON_unRegistMonster(cw);
                    }
                    return;
                }

                //着地点が空いていればInitが決めた出現位置ではなくそこに置く
                if (FieldManager.SetPosition((int)Pos.X, (int)Pos.Y, cw.CW_ID))
                {
                    // If the landing cell is free the monster stays where it landed; otherwise it
                    // keeps the edge spawn position its Init chose.
                    cw.chrPos = Pos;
                }
            }
        }
    }
}
