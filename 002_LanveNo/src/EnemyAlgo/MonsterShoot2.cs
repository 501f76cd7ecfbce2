/*
 * Sets up a work to travel from a start point toward a target. FBW in the work's free buffer keeps
 * the kind, the target, the current point and the total distance, while chrDir becomes the unit
 * direction of travel.
 */
using System;
using Microsoft.Xna.Framework;
using LanveNo.System;
using LanveNo.GameSystem;

namespace LanveNo.EnemyAlgo
{
    public static partial class MonsterShoot2
    {
        private struct FBW
        {
            public Main.CHAR_KIND kind;
            public Vector2 tPos;
            public Vector2 cPos;
            public float TotalLength;
        };
        private static int seed = 0;
        private static float MoveSpeed = 3.5f;

        /// <summary>
        /// TotalLength is measured before Normalize, which would otherwise reduce it to 1. If Pos
        /// equals TargetPos the length is 0, and normalizing the zero vector gives NaN components.
        /// </summary>
        public static unsafe void SetPerm(CharWork cw, ref Vector2 Pos, ref Vector2 TargetPos, Main.CHAR_KIND Kind)
        {
            fixed (uint* pFreeBuffer = cw.arrayFreeBuffer)
            {
                FBW* wp = (FBW*)pFreeBuffer;
                wp->kind = Kind;
                wp->tPos = TargetPos;
                wp->cPos = Pos;

                cw.Init(Kind);
                cw.SetUpdateFunction(Update);

                cw.chrPos = Pos;
                cw.chrDir = TargetPos - Pos;

                wp->TotalLength = cw.chrDir.Length();
                cw.chrDir.Normalize();

                cw.chrDrawLayer = 8;
                // The Dead animation is chosen using the direction, which is passed by reference.
                CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Dead, ref (cw.chrDir));
            }
        }


    }


}
