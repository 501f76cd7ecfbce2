/*
 * Spawns a chain of ground explosion effects that advance in a straight line. Init sets up a
 * shared attack and sound action and starts the bomb animation. SetParm places the bomb and fixes
 * its heading. Update runs each frame: when the animation reaches the delay frame it spawns the
 * next bomb 32 pixels ahead, and it frees the work once the animation has looped. The chain stops
 * when a spawn point falls outside the field or no free work is available.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using LanveNo.Action;
using LanveNo.System;
using static LanveNo.System.CWManager;

namespace LanveNo.EnemyAlgo {
    public static partial class EF_GrndBomb {
        private static int seed = 0;

        /// <summary>
        /// Besides setting the frame that triggers the next bomb, this value is reused as the
        /// attack collision size.
        /// </summary>
        private const int GRNDBOMB_DELAY = 20;  //爆発開始ディレイ

        /// <summary>
        /// Per-bomb state laid over the work's free buffer; Update spawns a successor only while
        /// isHit is false.
        /// </summary>
        private struct FBW {
            public bool isHit;
        }


        /// <summary>
        /// One action is shared by every bomb, and each Init rewrites its fields before handing it
        /// to the animation setup.
        /// </summary>
        static Act GrndBAct = new Act();

        public static unsafe void Init(CharWork cw) {
            new Random(seed++);
            cw.Init(Main.CHAR_KIND.EF_FIRE);

            cw.SetUpdateFunction(Update);

            //当たり判定設定
            GrndBAct.AtkCol_HasAtkCol = true;
            GrndBAct.AtkCol_EndFrame = 3;
            GrndBAct.AtkCol_Prop = Act.COL_GROUP.ENEMY_FLYING;
            GrndBAct.AtkCol_Size = GRNDBOMB_DELAY;
            GrndBAct.AtkCol_KnockBack = 2f;
            // Damage is 15 on EASY and 30 on any other difficulty.
            if (Main.GAME_Difficulty == (int)Main.GAME_Difficult.EASY) {
                GrndBAct.AtkCol_Damage = 15;
            } else {
                GrndBAct.AtkCol_Damage = 30;
            }
            GrndBAct.AtkCol_Lv = 10;
            GrndBAct.DmgCol_HasDmgCol = false;

            //サウンドの設定
            GrndBAct.Snd_SoundKind = SoundManager.SEList.SE28_BreakRock;
            GrndBAct.Snd_StartFrame = 1;
            GrndBAct.Snd_StopPriority = 1;
            GrndBAct.Snd_InterruptPriority = 0;

            Anm_SetAnim_EFF(cw, (int)EF_FireBall.AnimList._06_GrndBomb, GrndBAct);

            cw.chrDrawLayer = 5;
            cw.CW_Group = CharWork.CW_GROUP.EFFECT;

            // The buffer is pinned so FBW can be written through a pointer; the flag is cleared
            // here because Update reads it.
            fixed (uint* p_array = cw.arrayFreeBuffer) {
                var p_fbw = (FBW*)p_array;

                p_fbw->isHit = false;
            }
        }

        //Dirは向きだけ使う（次の爆発はchrPos + chrDir*32）
        public static void SetParm(CharWork cw, ref Vector2 Pos, ref Vector2 Dir) {
            cw.chrPos = Pos;
            cw.chrDir = Dir;
            // Example: Dir (3,0) becomes (1,0), so a bomb at (100,50) spawns its successor at
            // (132,50).
            cw.chrDir.Normalize();

            //フィールドの外では爆発しない（連鎖はここで終わる）
            if (!(Pos.X >= 0 && Pos.X <= Main.FIELD_WIDTH && Pos.Y >= 0 && Pos.Y <= Main.FIELD_HEIGHT)) {
                ReleaseWork(cw);
            }
        }

        private static unsafe void Update(Main main, CharWork cw) {
            fixed (uint* p_array = cw.arrayFreeBuffer) {
                var p_fbw = (FBW*)p_array;

                Anm_UpdateAnimation(cw, 1);

                // A positive loop counter means the animation has played through once, so the bomb
                // is freed.
                if (cw.spLoopCounter > 0) {
                    ReleaseWork(cw);
                }

                if (cw.spAnmFrame == GRNDBOMB_DELAY && !p_fbw->isHit) {
                    CharWork cw_T = GetWork();
                    // A null from GetWork means there is no free work, and the chain quietly ends
                    // here.
                    if (cw_T != null) {
                        var iPos = cw.chrPos + (cw.chrDir * 32f);

                        Init( cw_T);
                        // The successor inherits this bomb's normalized heading, so the chain
                        // stays on one line; SetParm frees it at once if the new point is off the
                        // field.
                        SetParm( cw_T, ref iPos, ref cw.chrDir);
                    }                    
                }

            }
        }
    }
}
