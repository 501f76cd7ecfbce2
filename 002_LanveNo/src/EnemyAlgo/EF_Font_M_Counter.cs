/*
 * Shows a number as a row of digit sprites that spin through random digits and then settle one at
 * a time, starting from the ones digit. SetParm takes one extra CharWork per digit, places each 8
 * pixels left of the previous one, and stores their IDs and the decimal digits in the FBW struct
 * overlaid on the owner's free buffer. Update runs on the owner: it reloads those IDs into the
 * static scratch arrays, locks the next digit every 11 frames and randomises the unlocked digits
 * each frame. isEndOfCount reports when all digits have settled, and HideCount deactivates the
 * whole row.
 */
using System;
using Microsoft.Xna.Framework;
using SpxSprite;
using LanveNo.System;
using LanveNo.Action;

namespace LanveNo.EnemyAlgo
{
    public static class EF_Font_M_Counter
    {
        /// <summary>
        /// Shared by all counters; it produces the random spinning digits.
        /// </summary>
        static global::System.Random rnd = new global::System.Random();
        static int seed = 0;

        private const int MAX_KETA = 10;
        /// <summary>
        /// Holds ten ID fields and ten NUM fields instead of arrays, which keeps the struct
        /// unmanaged for the pointer overlay; index i in IDArray and NumArray maps to IDi and NUMi.
        /// </summary>
        private struct FBW
        {
            public int ID00;
            public int ID01;
            public int ID02;
            public int ID03;
            public int ID04;
            public int ID05;
            public int ID06;
            public int ID07;
            public int ID08;
            public int ID09;
            public int NUM00;
            public int NUM01;
            public int NUM02;
            public int NUM03;
            public int NUM04;
            public int NUM05;
            public int NUM06;
            public int NUM07;
            public int NUM08;
            public int NUM09;

            /// <summary>
            /// Becomes true once cKeta reaches Keta, and from then on stops the locking, ticking
            /// and randomising.
            /// </summary>
            public bool isEndOfCount;
            public int EventCounter;

            /// <summary>
            /// Keta is the digit count from SetParm, capped at 10; cKeta counts the digits locked
            /// so far, filled from index 0 upward.
            /// </summary>
            public int Keta;
            public int cKeta;
        }
		/// <summary>
		/// Digit values 0 to 9 equal their animation numbers, so a digit is shown by passing it
		/// straight to Anm_SetAnim_EFF.
		/// </summary>
		public enum AnimNum : int
		{
			_0 = 0,
			_1,
			_2,
			_3,
			_4,
			_5,
			_6,
			_7,
			_8,
			_9,
			Hits,
			Points,
		}
        

        /// <summary>
        /// Static scratch arrays shared by every counter; each method refills them from its own FBW
        /// before use, so nothing in them persists between calls.
        /// </summary>
        static int[] IDArray = new int[MAX_KETA];
        static int[] NumArray = new int[MAX_KETA];
        static CharWork[] CWArray = new CharWork[MAX_KETA];

        /// <summary>
        /// Resets only the progress fields; Keta, the IDs and the digits that Update relies on are
        /// written by SetParm.
        /// </summary>
        public unsafe static void Init(CharWork cw)
        {
            new Random(seed++);

            cw.Init(Main.CHAR_KIND.EF_COMBO);
            cw.chrDrawLayer = 7;
            cw.SetUpdateFunction(Update);

            fixed (uint* ptr = &cw.arrayFreeBuffer[0])
            {
                FBW* pWK = (FBW*)ptr;
                pWK->isEndOfCount = false;
                pWK->EventCounter = 0;
                pWK->cKeta = 0;
            }
        }

        unsafe private static void Update(Main main, CharWork cw)
        {
            fixed (uint* ptr = &cw.arrayFreeBuffer[0])
            {
                FBW* pWK = (FBW*)ptr;

                IDArray[0] = pWK->ID00;
                IDArray[1] = pWK->ID01;
                IDArray[2] = pWK->ID02;
                IDArray[3] = pWK->ID03;
                IDArray[4] = pWK->ID04;
                IDArray[5] = pWK->ID05;
                IDArray[6] = pWK->ID06;
                IDArray[7] = pWK->ID07;
                IDArray[8] = pWK->ID08;
                IDArray[9] = pWK->ID09;

                NumArray[0] = pWK->NUM00;
                NumArray[1] = pWK->NUM01;
                NumArray[2] = pWK->NUM02;
                NumArray[3] = pWK->NUM03;
                NumArray[4] = pWK->NUM04;
                NumArray[5] = pWK->NUM05;
                NumArray[6] = pWK->NUM06;
                NumArray[7] = pWK->NUM07;
                NumArray[8] = pWK->NUM08;
                NumArray[9] = pWK->NUM09;

                for (int i = 0; i < MAX_KETA; i++ )
                {
                    CWArray[i] = CWManager.GetCharWorkByID(IDArray[i]);
                }

                // Example: starting from 0, the counter reaches 11 on the eleventh frame, which
                // exceeds MAX_KETA, so digit cKeta is locked to its real value and the counter
                // restarts at 0; with Keta 3 the digits lock on frames 11, 22 and 33.
                pWK->EventCounter++;

                //	逐次進行表示
                if ( pWK->EventCounter > MAX_KETA && !pWK->isEndOfCount)
                {
                    CWManager.Anm_SetAnim_EFF(CWArray[pWK->cKeta], NumArray[pWK->cKeta]);
                    pWK->cKeta++;

                    pWK->EventCounter = 0;

                    SoundManager.PlaySE(SoundManager.SEList.SE00_Entry, 2, 0);

                    if (pWK->cKeta >= pWK->Keta)
                    {
                        pWK->isEndOfCount = true;
                    }
                }
                
                //	数字羅列
                if ( pWK->EventCounter%4 == 0 && !pWK->isEndOfCount)
                {
                    SoundManager.PlaySE(SoundManager.SEList.SE01_Select, 0,0,0.5f);
                }

                //	乱数一面
                if (pWK->cKeta < pWK->Keta && !pWK->isEndOfCount)
                {
                    for (int k = pWK->cKeta; k < pWK->Keta; k++)
                    {
                        CWManager.Anm_SetAnim_EFF(CWArray[k], rnd.Next(MAX_KETA));
                    }
                }
            }
        }
        
        /// <summary>
        /// Keta above 10 is cut to 10 and a negative Keta becomes 1. Slot 0 is cw itself at Pos;
        /// each further slot takes a new work from CWManager placed i × 8 to the left, and a slot
        /// whose work is unavailable keeps ID -1.
        /// </summary>
        unsafe public static void SetParm(CharWork cw, int Keta, int Parm, Vector2 Pos)
        {
            fixed (uint* ptr = &cw.arrayFreeBuffer[0])
            {
                FBW* pWK = (FBW*)ptr;

                if (Keta > MAX_KETA)
                {
                    Keta = MAX_KETA;
                }
                else if (Keta < 0)
                {
                    Keta = 1;
                }

                pWK->Keta = Keta;

                for (int i = 0; i < IDArray.Length; i++)
                    IDArray[i] = -1;

                IDArray[0] = cw.CW_ID;
                cw.chrPos = Pos;
                for (int i = 1; i < Keta; i++)
                {
                    CharWork tempCW = CWManager.GetWork();
                    if (tempCW != null)
                    {
                        tempCW.Init(Main.CHAR_KIND.EF_COMBO);
                        tempCW.chrPos = Pos;
                        tempCW.chrPos.X -= i * 8;
                        tempCW.chrDrawLayer = 7;
                        IDArray[i] = tempCW.CW_ID;

                    }
                }



                // Digit i is (Parm / 10^i) % 10, filled only for the first Keta digits. Example:
                // Keta 3 with Parm 472 or 1472 gives NUM00 2, NUM01 7 and NUM02 4, shown right to
                // left at Pos, Pos - 8 and Pos - 16.
                pWK->NUM00 = 0;
                pWK->NUM01 = 0;
                pWK->NUM02 = 0;
                pWK->NUM03 = 0;
                pWK->NUM04 = 0;
                pWK->NUM05 = 0;
                pWK->NUM06 = 0;
                pWK->NUM07 = 0;
                pWK->NUM08 = 0;
                pWK->NUM09 = 0;

                if (Keta > 0)
                {
                    pWK->NUM00 = (Parm) % 10 ;
                }

                if (Keta > 1)
                {
                    pWK->NUM01 = (Parm/10) % 10;
                }

                if (Keta > 2)
                {
                    pWK->NUM02 = (Parm / 100) % 10;
                }
                if (Keta > 3)
                {
                    pWK->NUM03 = (Parm / 1000) % 10;
                }
                if (Keta > 4)
                {
                    pWK->NUM04 = (Parm / 10000) % 10;
                }
                if (Keta > 5)
                {
                    pWK->NUM05 = (Parm / 100000) % 10;
                }
                if (Keta > 6)
                {
                    pWK->NUM06 = (Parm / 1000000) % 10;
                }
                if (Keta > 7)
                {
                    pWK->NUM07 = (Parm / 10000000) % 10;
                }
                if (Keta > 8)
                {
                    pWK->NUM08 = (Parm / 100000000) % 10;
                }
                if (Keta > 9)
                {
                    pWK->NUM09 = (Parm / 1000000000) % 10;
                }



                // Saves the slot IDs in the owner's buffer, because IDArray is overwritten by the
                // next call on any counter.
                pWK->ID00 = IDArray[0];
                pWK->ID01 = IDArray[1];
                pWK->ID02 = IDArray[2];
                pWK->ID03 = IDArray[3];
                pWK->ID04 = IDArray[4];
                pWK->ID05 = IDArray[5];
                pWK->ID06 = IDArray[6];
                pWK->ID07 = IDArray[7];
                pWK->ID08 = IDArray[8];
                pWK->ID09 = IDArray[9];
            }
        }
        unsafe public static bool isEndOfCount(CharWork cw)
        {
            fixed (uint* ptr = &cw.arrayFreeBuffer[0])
            {
                FBW* pWK = (FBW*)ptr;

                return pWK->isEndOfCount;
            }
        }

        /// <summary>
        /// カウント表示を消去
        /// </summary>
        /// <param name="cw">数え終わったEF_Font_M_Counter</param>
        unsafe public static void HideCount(CharWork cw)
        {
            fixed (uint* ptr = &cw.arrayFreeBuffer[0])
            {
                FBW* pWK = (FBW*)ptr;

                IDArray[0] = pWK->ID00;
                IDArray[1] = pWK->ID01;
                IDArray[2] = pWK->ID02;
                IDArray[3] = pWK->ID03;
                IDArray[4] = pWK->ID04;
                IDArray[5] = pWK->ID05;
                IDArray[6] = pWK->ID06;
                IDArray[7] = pWK->ID07;
                IDArray[8] = pWK->ID08;
                IDArray[9] = pWK->ID09;

                // Slot 0 holds cw's own ID, so the owner is also covered by the loop when that ID
                // resolves; the final line deactivates it in any case.
                for (int i = 0; i < MAX_KETA; i++)
                {
                    CWArray[i] = CWManager.GetCharWorkByID(IDArray[i]);
                }

                foreach (CharWork tempCW in CWArray)
                {
                    if(tempCW!=null)
                    {
                        tempCW.isActive = false;
                    }
                }

                cw.isActive = false;
            }
        }
    }
}
