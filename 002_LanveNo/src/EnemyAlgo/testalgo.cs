/*
 * Moves a test character in a straight line across the screen. Init gives each work a random step
 * of 0.1 to 0.9 on each axis and stores it in the free buffer, and Update adds that step every
 * frame. The work is freed once X reaches 300, and Y wraps back up by 314 whenever it reaches 250.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using LanveNo.Action;
using LanveNo.System;

namespace LanveNo.EnemyAlgo
{
    public static class testalgo
    {
        struct FBW　//FreeBufferWork
        {
            public float fltMoveX;
            public float fltMoveY;
        };

        /// <summary>
        /// The seed is bumped on every Init, so works spawned in the same frame do not share a
        /// random sequence.
        /// </summary>
        private static int seed;

        public static unsafe void Init(CharWork cw)
        {
            fixed (uint* ptr = cw.arrayFreeBuffer)
            {
                Random rnd = new Random(seed++);
                FBW* fw = (FBW*)ptr;
                // rnd.Next(1, 10) returns 1 to 9, so each step is 0.1 to 0.9 units per update.
                fw->fltMoveX = rnd.Next(1, 10) * 0.1f;
                fw->fltMoveY = rnd.Next(1, 10) * 0.1f;
            }
            cw.Init(Main.CHAR_KIND.PL_BASE);
            cw.SetUpdateFunction(Update);
        }

        private static unsafe void Update(Main main, CharWork cw)
        {
            fixed (uint* ptr = cw.arrayFreeBuffer)
            {
                FBW* fw = (FBW*)ptr;
                cw.chrPos.X += fw->fltMoveX;
                cw.chrPos.Y += fw->fltMoveY;
                if (cw.chrPos.X >= 300)
                {
                    CWManager.ReleaseWork(cw);
                }
                if (cw.chrPos.Y >= 250)
                {
                    cw.chrPos.Y -= 314;
                }
            }
        }

    }
}
