/*
 * Runs a hidden object with 80 HP. Hits wear it down until a flower grows, and then a duck runs
 * off away from the princess. The object leaves the pool once it is 32 pixels past either field
 * edge. The current animation number (spAnmNum) serves as the phase, and Update switches on it
 * each frame. Collision settings live in a single static Act shared by every instance.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using LanveNo.System;
using LanveNo.Action;

namespace LanveNo.EnemyAlgo
{
    public static class EF_Secret
    {
        static private int seed =0;

        /// <summary>
        /// One Act is shared by every instance. Each Init rewrites its collision fields, so all
        /// instances end up with the same settings.
        /// </summary>
        static Act		ScrtAct = new Act();

        /// <summary>
        /// These values are passed as animation numbers and read back through spAnmNum. Update's
        /// switch therefore depends on them as phase codes.
        /// </summary>
        enum AnimList{
            No_Disp = 0,
            Flower_Grow,
            Duck_Run,
            MAX,
        }

        private const int SECRET_HP =(80);
        private const float DUCK_SPEED = 2.0f;     //アヒルの走る速さ

        /// <summary>
        /// 初期化（隠れていて、プレイヤーに叩かれると花が咲く）
        /// </summary>
        /// <param name="cw">CharWorkへの参照</param>
        public static void Init(CharWork cw)
        {
            cw.Init(Main.CHAR_KIND.EF_SECRET);
            cw.Prm_MaxHP = SECRET_HP;
            cw.Prm_HP = SECRET_HP;

            //プレイヤーの攻撃だけ受ける
            ScrtAct.AtkCol_HasAtkCol = false;
            ScrtAct.DmgCol_HasDmgCol = true;
            // The damage collider is in the ENEMY group with a size of 32. The attack collider is
            // off, so this object only takes hits and never deals them.
            ScrtAct.DmgCol_Prop = Act.COL_GROUP.ENEMY;
            ScrtAct.DmgCol_Size = 32;

            CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.No_Disp, ScrtAct);
            cw.SetUpdateFunction(Update);
        }

        static void Update(Main main, CharWork cw)
        {
            CWManager.Anm_UpdateAnimation(cw, 1);

            switch (cw.spAnmNum)
            {
                case (int)AnimList.No_Disp:
                    // Damage gathered in Prm_GetDmg_Point is applied and then cleared, so it is
                    // never subtracted twice. For example, with 80 HP and hits of 30, HP goes 50,
                    // 20, -10, and the flower starts on the third hit.
                    if (cw.Prm_GetDmg_Point > 0)
                    {
                        cw.Prm_HP -= cw.Prm_GetDmg_Point;
                        cw.Prm_GetDmg_Point = 0;
                        if (cw.Prm_HP <= 0)
                        {
                            CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.Flower_Grow, null, true, false, false);
                        }
                    }
                    break;
                case (int)AnimList.Flower_Grow:
                    //咲いたらアヒルが姫と反対の方へ走っていく
                    if (cw.spLoopCounter > 0)
                    {
                        // The last flag is true when the object is at or to the right of the
                        // princess's X. Duck_Run moves right when spXrev is set and left
                        // otherwise.
                        CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.Duck_Run, null, true, true, cw.chrPos.X >= Main.PRINCESS_POS.X);
                    }
                    break;
                case (int)AnimList.Duck_Run:
                    cw.chrPos.X += cw.spXrev ? DUCK_SPEED : -DUCK_SPEED;
                    // The 32-pixel allowance lets the duck leave the screen completely before its
                    // work is released.
                    if (cw.chrPos.X < -32 || cw.chrPos.X > Main.FIELD_WIDTH + 32)
                    {
                        CWManager.ReleaseWork(cw);
                    }
                    break;
            }
        }

        /// <summary>
        /// 座標を設定する
        /// </summary>
        /// <param name="cw">CharWorkへの参照</param>
        public static void SetParm(CharWork cw, ref Vector2 Pos)
        {
            cw.chrPos = Pos;

        }
    }
}
