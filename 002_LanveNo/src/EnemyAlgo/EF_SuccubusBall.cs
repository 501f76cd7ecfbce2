/*
 * Creates, moves and removes an enemy ball projectile. Init turns a CharWork into an effect with
 * an attack collider and the ball animation. SetParm then places it, normalises its direction and
 * stores its speed and pass-through flag in the work's free buffer. Update runs each frame to move
 * the ball and release it. With ThreeWay, SetParm also takes two more works and sends them 35
 * degrees to each side at 95% speed. Callers run Init before SetParm, as the ThreeWay branch does.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using LanveNo.Action;
using LanveNo.System;

namespace LanveNo.EnemyAlgo
{
    public static partial class EF_SuccubusBall 
    {
        static int seed = 0;
        /// <summary>
        /// Every ball shares this one Act, so each Init call writes the same collider settings onto
        /// it again.
        /// </summary>
        static Act ScbBallAct = new Act();
        static Random rnd = new Random(seed++);


        /// <summary>
        /// Per-ball state is laid over the start of cw.arrayFreeBuffer through a pointer cast, so
        /// it must fit inside that buffer.
        /// </summary>
        struct FBW　//FreeBufferWork
        {
            public float        Speed;
            /// <summary>
            /// When true, the ball keeps flying after a hit instead of being released.
            /// </summary>
            public bool         isLilith;
        };


        public static void Init(CharWork cw)
        {
            cw.Init(Main.CHAR_KIND.EF_FIRE);
            cw.CW_Group = CharWork.CW_GROUP.EFFECT;
            cw.chrDrawLayer = 6;
            cw.SetUpdateFunction(Update);

            //当たり判定設定（プレイヤーと姫に当たる）
            ScbBallAct.AtkCol_HasAtkCol = true;
            ScbBallAct.AtkCol_Prop = Act.COL_GROUP.ENEMY_FLYING;
            ScbBallAct.AtkCol_Size = 16;
            ScbBallAct.AtkCol_Damage = 10;
            ScbBallAct.AtkCol_KnockBack = 0.5f;
            ScbBallAct.AtkCol_Lv = 3;
            ScbBallAct.DmgCol_HasDmgCol = false;

            CWManager.Anm_SetAnim_EFF(cw, (int)EF_FireBall.AnimList._08_Scbs_Ball, ScbBallAct);
        }

        static unsafe void Update(Main main, CharWork cw)
        {
            // fixed pins the buffer so the FBW pointer stays valid inside this block.
            fixed (uint* ptr = cw.arrayFreeBuffer)
            {
                FBW* fw = (FBW*)ptr;

                CWManager.Anm_UpdateAnimation(cw, 1);

                //当たったら消える（リリスの弾は突き抜ける）
                if (cw.Prm_AtkHitCount > 0 && !fw->isLilith)
                {
                    // Return at once so a released work is not moved again.
                    CWManager.ReleaseWork(cw);
                    return;
                }

                // SetParm normalised chrDir, so Speed is the distance per update; for example,
                // Speed 4 moves 4 units each frame.
                cw.chrPos += cw.chrDir * fw->Speed;

                //画面外に出たら消える
                if (cw.chrPos.X < -32 || cw.chrPos.X > Main.FIELD_WIDTH + 32
                 || cw.chrPos.Y < -32 || cw.chrPos.Y > Main.FIELD_HEIGHT + 32)
                {
                    // The 32-unit margin lets the ball travel that far past any field edge before
                    // it is freed.
                    CWManager.ReleaseWork(cw);
                }
            }
        }

        public static unsafe void SetParm(CharWork cw, ref Vector2 Pos, ref Vector2 Dir, float Speed, bool ThreeWay,bool isLilith)
        {
            fixed (uint* ptr = cw.arrayFreeBuffer)
            {
                FBW* fw = (FBW*)ptr;

                cw.chrPos     = Pos;
                cw.chrDir     = Dir;
                // Normalising makes Speed alone set the step length, whatever length Dir was given
                // with.
                cw.chrDir.Normalize();
                fw->Speed = Speed;
                fw->isLilith = isLilith;

                if (ThreeWay)
                {
                    Matrix T1;
                    T1 = Matrix.CreateRotationZ(MathHelper.ToRadians(35));
                    // The unnormalised Dir is rotated here, which is fine because the recursive
                    // SetParm normalises D2.
                    Vector2 D2 = Vector2.Transform(Dir, T1);
                    CharWork CWork = CWManager.GetWork();
                    // GetWork can return null when no work is free; that side ball is then simply
                    // not spawned.
                    if (CWork != null)
                    {
                        Init(CWork);
                        // ThreeWay is false here so the side balls do not spawn further balls.
                        SetParm(CWork, ref Pos, ref D2, Speed * 0.95f, false, isLilith);
                    }

                    T1 = Matrix.CreateRotationZ(MathHelper.ToRadians(-35));
                    D2 = Vector2.Transform(Dir, T1);
                    CWork = CWManager.GetWork();
                    if (CWork != null)
                    {
                        Init(CWork);
                        SetParm(CWork, ref Pos, ref D2, Speed * 0.95f, false, isLilith);
                    }
                }
            }



        }
    }
}
