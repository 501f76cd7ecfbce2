/*
 * Plays a burst of hearts that spin around a center point while flying outward, and damages
 * players through a shared attack action. Init takes the center work, requests up to eight more
 * works for the hearts, and stores their IDs in the center's free buffer. Update resolves those
 * IDs each frame, animates everything, and places each heart by rotating an outward offset.
 * Rotation speed and outward speed decay by the same factor each frame. When rotation speed falls
 * below 1, all hearts and the center are released.
 */
using System;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using LanveNo.System;
using LanveNo.Action;

namespace LanveNo.EnemyAlgo
{
    public static class LoveFlash
    {
        /// <summary>
        /// Must match the eight ID fields CW00 to CW07, since Update fills LoveCWArray from exactly
        /// those.
        /// </summary>
        private const int LOVE_COUNT = 8;
        /// <summary>
        /// Caps how many times Update restarts the effect animation.
        /// </summary>
        private const int MAX_LOOP_COUNT = 3;

        private struct FBW
        {
            public float HeartLength;
            public float Trns_Velocity;
            public float Rot_Velocity;
            public float Rot;
            public int CW00;
            public int CW01;
            public int CW02;
            public int CW03;
            public int CW04;
            public int CW05;
            public int CW06;
            public int CW07;
            public int LoopCounter;
        }

        /// <summary>
        /// Incremented on each Init, so successive instances get different seeds.
        /// </summary>
        static int seed = 0;
        /// <summary>
        /// A single action shared by all instances, rewritten with the same values on each Init.
        /// </summary>
        static Act LoveACT = new Act();
        /// <summary>
        /// Static scratch array, refilled from the current instance's IDs at the start of every
        /// Update so nothing carries over between instances.
        /// </summary>
        static CharWork[] LoveCWArray = new CharWork[LOVE_COUNT];
        public static unsafe void Init(CharWork cw)
        {
            Random rnd = new Random(seed++);
            cw.Init(Main.CHAR_KIND.EF_LOVE);
            cw.SetUpdateFunction(Update);

            fixed (uint* p = cw.arrayFreeBuffer)
            {
                FBW* fpt = (FBW*)p;

                (*fpt).HeartLength = 00;
                (*fpt).Rot = 0;
                (*fpt).Rot_Velocity = 20;
                (*fpt).Trns_Velocity = 7;
                (*fpt).LoopCounter = 0;
                (*fpt).CW00 = (*fpt).CW01 = (*fpt).CW02 = (*fpt).CW03 = (*fpt).CW04 = (*fpt).CW05 = (*fpt).CW06 = (*fpt).CW07 = cw.CW_ID;

                // A heart whose GetWork returns null keeps the center's own ID, set just above.
                // Update then resolves it to cw itself and skips it in every loop, so missing
                // hearts are neither moved nor released twice.
                CharWork LoveCW00 = CWManager.GetWork();
                if (LoveCW00 != null)
                {
                    LoveCW00.Init(Main.CHAR_KIND.EF_LOVE);
                    LoveCW00.chrDrawLayer = (int)Main.DrawLayer.Effect;
                    (*fpt).CW00 = LoveCW00.CW_ID;
                }

                CharWork LoveCW01 = CWManager.GetWork();
                if (LoveCW01 != null)
                {
                    LoveCW01.Init(Main.CHAR_KIND.EF_LOVE);
                    LoveCW01.chrDrawLayer = (int)Main.DrawLayer.Effect;
                    (*fpt).CW01 = LoveCW01.CW_ID;
                }

                CharWork LoveCW02 = CWManager.GetWork();
                if (LoveCW02 != null)
                {
                    LoveCW02.Init(Main.CHAR_KIND.EF_LOVE);
                    LoveCW02.chrDrawLayer = (int)Main.DrawLayer.Effect;
                    (*fpt).CW02 = LoveCW02.CW_ID;
                }

                CharWork LoveCW03 = CWManager.GetWork();
                if (LoveCW03 != null)
                {
                    LoveCW03.Init(Main.CHAR_KIND.EF_LOVE);
                    LoveCW03.chrDrawLayer = (int)Main.DrawLayer.Effect;
                    (*fpt).CW03 = LoveCW03.CW_ID;
                }

                CharWork LoveCW04 = CWManager.GetWork();
                if (LoveCW04 != null)
                {
                    LoveCW04.Init(Main.CHAR_KIND.EF_LOVE);
                    LoveCW04.chrDrawLayer = (int)Main.DrawLayer.Effect;
                    (*fpt).CW04 = LoveCW04.CW_ID;
                }

                CharWork LoveCW05 = CWManager.GetWork();
                if (LoveCW05 != null)
                {
                    LoveCW05.Init(Main.CHAR_KIND.EF_LOVE);
                    LoveCW05.chrDrawLayer = (int)Main.DrawLayer.Effect;
                    (*fpt).CW05 = LoveCW05.CW_ID;
                }

                CharWork LoveCW06 = CWManager.GetWork();
                if (LoveCW06 != null)
                {
                    LoveCW06.Init(Main.CHAR_KIND.EF_LOVE);
                    LoveCW06.chrDrawLayer = (int)Main.DrawLayer.Effect;
                    (*fpt).CW06 = LoveCW06.CW_ID;
                }

                CharWork LoveCW07 = CWManager.GetWork();
                if (LoveCW07 != null)
                {
                    LoveCW07.Init(Main.CHAR_KIND.EF_LOVE);
                    LoveCW07.chrDrawLayer = (int)Main.DrawLayer.Effect;
                    (*fpt).CW07 = LoveCW07.CW_ID;
                }

                LoveACT.AtkCol_HasAtkCol = true;
                // Hits the player group for 60 damage with size 150 until frame 3 of the
                // animation.
                LoveACT.AtkCol_Damage = 60;
                LoveACT.AtkCol_Size = 150;
                LoveACT.AtkCol_EndFrame = 3;
                LoveACT.AtkCol_Prop = Act.COL_GROUP.PLAYER;
                LoveACT.DmgCol_HasDmgCol = false;
                CWManager.Anm_SetAnim_EFF(cw, (int)EFF_START_NO.HORN_CRASH_BLACK, LoveACT);
            }
        }
        private static unsafe void Update(Main main, CharWork cw)
        {
            fixed (uint* p = cw.arrayFreeBuffer)
            {
                FBW* fpt = (FBW*)p;
                LoveCWArray[0] = CWManager.GetCharWorkByID((*fpt).CW00);
                LoveCWArray[1] = CWManager.GetCharWorkByID((*fpt).CW01);
                LoveCWArray[2] = CWManager.GetCharWorkByID((*fpt).CW02);
                LoveCWArray[3] = CWManager.GetCharWorkByID((*fpt).CW03);
                LoveCWArray[4] = CWManager.GetCharWorkByID((*fpt).CW04);
                LoveCWArray[5] = CWManager.GetCharWorkByID((*fpt).CW05);
                LoveCWArray[6] = CWManager.GetCharWorkByID((*fpt).CW06);
                LoveCWArray[7] = CWManager.GetCharWorkByID((*fpt).CW07);

                CWManager.Anm_UpdateAnimation(cw, (int)EFF_START_NO.HORN_CRASH_BLACK);

                // When spLoopCounter is positive, the animation is restarted with LoveACT, at most
                // three times. Removal does not depend on this and comes only from the rotation
                // check below.
                if (cw.spLoopCounter > 0 && (*fpt).LoopCounter < MAX_LOOP_COUNT)
                {
                    (*fpt).LoopCounter++;
                    CWManager.Anm_SetAnim_EFF(cw, (int)EFF_START_NO.HORN_CRASH_BLACK, LoveACT, true, true, false, true);
                }
                for(int i=0;i<LOVE_COUNT;i++)
                {
                    if (LoveCWArray[i] == cw) continue;
                    CWManager.Anm_UpdateAnimation(LoveCWArray[i], (int)EFF_START_NO.HORN_CRASH_BLACK);
                }


                (*fpt).Rot += (*fpt).Rot_Velocity;
                (*fpt).Rot_Velocity *= 0.925f;
                (*fpt).Trns_Velocity *= 0.925f;

                (*fpt).HeartLength += (*fpt).Trns_Velocity;
                // Both velocities are scaled by 0.925 before use. Rotation speed therefore goes
                // 18.5, 17.1 and so on, and drops below 1 on the 39th Update. By then Rot totals
                // about 254 degrees, and HeartLength is about 82 of its limit of 7 × 0.925 /
                // 0.075, about 86.3.
                Matrix m1,m2,mo;
                Matrix.CreateTranslation((*fpt).HeartLength, 0, 0 ,out m1);
                for(int i=0;i<LOVE_COUNT;i++)
                {
                    if (LoveCWArray[i] == cw) continue;
                    // Hearts are spaced 360 / 8 = 45 degrees apart. The offset (HeartLength, 0) is
                    // translated first and rotated second, so M41 and M42 are the rotated point.
                    // For example, at HeartLength 10 and angle 90, the heart sits about 10 units
                    // along +Y from the center.
                    Matrix.CreateRotationZ(MathHelper.ToRadians((*fpt).Rot + (i * (360 / LOVE_COUNT))), out m2);
                    mo = m1 * m2;
                    LoveCWArray[i].chrPos.X = mo.M41 + cw.chrPos.X;
                    LoveCWArray[i].chrPos.Y = mo.M42 + cw.chrPos.Y;
                }
                // The center is released last, after every heart that is not the center itself.
                if((*fpt).Rot_Velocity<1)
                {
                    for (int i = 0; i < LOVE_COUNT; i++)
                    {
                        if (LoveCWArray[i] == cw) continue;
                        CWManager.ReleaseWork(LoveCWArray[i]);
                    }
                    CWManager.ReleaseWork(cw);
                }
                return;
            }
        }

        public static void SetParm(CharWork cw, ref Vector2 Pos)
        {
            cw.chrPos = Pos;
            return;
        }
    }
}
