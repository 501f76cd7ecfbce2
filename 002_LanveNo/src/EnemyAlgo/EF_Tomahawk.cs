/*
 * Moves a thrown projectile along an arc and removes it after it lands. SetParm places a work at
 * the thrower's position, builds its starting velocity from the direction and Power, adds it to
 * its player's count in isActiveArray and starts its animation with that player's Act, which
 * carries the damage. Update, attached by Init, moves the work each frame and adds gravity. After
 * TOMAHAWK_FLY_TIME frames it switches to the landing animation, and once that has looped it
 * decrements the count and releases the work. Per-work state lives in FBW, laid over the work's
 * free buffer.
 */
using System;
using LanveNo.System;
using LanveNo.Action;
using Microsoft.Xna.Framework;
using LanveNo.GameSystem;
namespace LanveNo.EnemyAlgo
{
    public static partial class EF_Tomahawk
    {
        /// <summary>
        /// Read and written by casting a pointer to cw.arrayFreeBuffer, so it must fit in that
        /// buffer; SetParm sets Power and PlIndex, and Init sets FlyTimer.
        /// </summary>
        private struct FBW
        {
            public int PlIndex;
            public int Power;
            public int FlyTimer;    //投げてからのフレーム数

        }

        const float TOMAHAWK_GRAVITY = 0.25f;   //落ちる加速度
        const int TOMAHAWK_FLY_TIME = 30;       //この時間で着地する

        static int seed;
        static Random rnd;

        static Act[] actArray;
        /// <summary>
        /// One counter per player index 0–3. It goes up for each tomahawk SetParm starts and down
        /// when one is released, so it reads as that player's tomahawks in flight.
        /// </summary>
        public static int[] isActiveArray;

        public static float BASE_DAMAGE;

        /// <summary>
        /// Gives each of the four player slots its own Act, with an attack area of size 38 in the
        /// PL_FLYING group and no damage area; SetParm overwrites the damage on each throw.
        /// </summary>
        static EF_Tomahawk()
        {
            seed = 0;
            rnd = new Random();
            actArray = new Act[4];
            isActiveArray = new int[4];
            BASE_DAMAGE = 24.0f;

            for (int i = 0; i < actArray.Length; ++i)
            {
                actArray[i] = new Act();

                actArray[i].AtkCol_HasAtkCol = true;
                actArray[i].AtkCol_StartFrame = -1;
                actArray[i].AtkCol_Damage = (int)BASE_DAMAGE;
                actArray[i].AtkCol_Size = 38;
                actArray[i].AtkCol_Prop = Act.COL_GROUP.PL_FLYING;

                actArray[i].DmgCol_HasDmgCol = false;
            }
        }

        public static unsafe void Init(CharWork cw)
        {
            cw.Init(Main.CHAR_KIND.EF_SP_ATK);
            cw.chrDrawLayer = 6;
            cw.SetUpdateFunction(Update);
            fixed (uint* pFreeBuffer = cw.arrayFreeBuffer)
            {
                FBW* wp = (FBW*)pFreeBuffer;
                wp->FlyTimer = 0;
            }
        }

        static unsafe void Update(Main main, CharWork cw)
        {
            fixed (uint* pFreeBuffer = cw.arrayFreeBuffer)
            {
                FBW* wp = (FBW*)pFreeBuffer;

                // The animation advances first, so spLoopCounter already reflects this frame when
                // the landing check reads it.
                CWManager.Anm_UpdateAnimation(cw, 1);

                //着地したら消える
                if (cw.spAnmNum == (int)EF_Decoy.AnimList._01_Tomahawk_END)
                {
                    // While the landing animation plays, the work does not move. It is freed only
                    // after that animation has completed at least once, and the return skips
                    // movement in both cases.
                    if (cw.spLoopCounter > 0)
                    {
                        isActiveArray[wp->PlIndex]--;
                        CWManager.ReleaseWork(cw);
                    }
                    return;
                }

                //放物線を描いて飛ぶ
                cw.chrPos += cw.chrDir;
                cw.chrDir.Y += TOMAHAWK_GRAVITY;
                wp->FlyTimer++;

                // Landing depends only on the frame count: after 30 frames the landing animation
                // starts wherever the work is.
                if (wp->FlyTimer >= TOMAHAWK_FLY_TIME)
                {
                    CWManager.Anm_SetAnim_EFF(cw, (int)EF_Decoy.AnimList._01_Tomahawk_END, null, true, false, cw.spXrev);
                }
            }
        }

        /// <summary>
        /// Velocity starts as Dir doubled and is then changed by one branch. Example: Dir (1,0),
        /// Power 10 gives (2,0); the horizontal branch subtracts 1 + 30/6 = 6 from Y and multiplies
        /// X by 1.45, giving (2.9,-6).
        /// </summary>
        public static unsafe void SetParm(CharWork cw, int PlIndex, ref Vector2 Pos, ref Vector2 Dir, int Power, int DamagePoint ,bool isDoubleTomahawk)
        {
            fixed (uint* pFreeBuffer = cw.arrayFreeBuffer)
            {
                FBW* wp = (FBW*)pFreeBuffer;
                wp->Power = Power;
                wp->PlIndex = PlIndex;
                cw.chrPos = Pos;
                // The tomahawk starts 16 units toward negative Y from the given position.
                cw.chrPos.Y -= 16;

                cw.chrDir = Dir * 2.0f;

                // The branches are tested in order: horizontal first, then straight up (Y ≤ -1),
                // straight down (Y ≥ 1), slanted up (Y between -1 and 0), and everything else,
                // including a zero direction. In the horizontal case, more Power gives a lower arc
                // and more X speed.
                if (Math.Abs(Dir.X) >= 1.0f)
                {
                    cw.chrDir.Y -= (1.0f + (40-Power) / 6.0f);
                    cw.chrDir.X *= (Power * 0.145f);
                }
                else if (Dir.Y <= -1.0f)
                {
                    // For an upward throw, the lift grows with Power.
                    cw.chrDir.Y -= (1.0f + (19 + Power) / 7f);
                }
                else if (Dir.Y >= 1.0f)
                {
                    // A downward throw still gets upward lift, and the lift shrinks with Power;
                    // Power 20 gives exactly 1.
                    cw.chrDir.Y -= (1.0f +(20 - Power) / 3f);
                }
                else if (Dir.Y < 0.0f)
                {                    
                    cw.chrDir.Y -= (1.0f + (10+Power) / 8f);
                    cw.chrDir.X *= (Power * 0.075f + 1.0f);
                }
                else
                {                 
                    // With a zero X component the multiplier has no effect, so a zero direction
                    // goes straight up.
                    cw.chrDir.Y -= (1.0f + (24 - Power) / 6.5f);
                    
                    cw.chrDir.X *= (Power * 0.075f + 1.25f);
                }

                isActiveArray[PlIndex]++;
                // The damage is written into the player's shared Act, the one passed to the
                // animation below.
                actArray[PlIndex].AtkCol_Damage = DamagePoint;

                // The sixth argument is false only for leftward velocity; zero X takes the second
                // call.
                if (cw.chrDir.X < 0)
                {
                    CWManager.Anm_SetAnim_EFF(cw, 0, actArray[PlIndex], true, true ,false);
               }else{
                    CWManager.Anm_SetAnim_EFF(cw, 0, actArray[PlIndex], true, true, true);
                }
				
            }

            // The second tomahawk copies the first one's adjusted position and 0.75 of its
            // velocity, so it falls shorter. It counts in the same player's slot. If GetWork
            // returns null, only one is thrown.
            if (isDoubleTomahawk)
            {
                CharWork cw2 = CWManager.GetWork();
                if (cw2 != null)
                {
                    fixed (uint* pFreeBuffer = cw2.arrayFreeBuffer)
                    {
                        FBW* wp = (FBW*)pFreeBuffer;
                        // Init comes before the position, velocity and FBW fields are set, so
                        // those are the values left in place after it.
                        Init(cw2);
                        cw2.chrPos = cw.chrPos;
                        cw2.chrDir = cw.chrDir * 0.75f;
                        cw2.OwnerCW = cw.OwnerCW;
                        wp->Power = Power;
                        wp->PlIndex = PlIndex;
                        isActiveArray[PlIndex]++;
                        // This tests cw's velocity, which has the same sign as cw2's because the
                        // scale 0.75 is positive.
                        if (cw.chrDir.X < 0)
                        {
                            CWManager.Anm_SetAnim_EFF(cw2, 0, actArray[PlIndex], true, true, false);
                        }
                        else
                        {
                            CWManager.Anm_SetAnim_EFF(cw2, 0, actArray[PlIndex], true, true, true);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Zeroes every player's count without releasing any work that is still flying.
        /// </summary>
        public static void ResetParm()
        {
            for (int i = 0; i < isActiveArray.Length; ++i)
            {
                isActiveArray[i] = 0;
            }
        }
    }
}
