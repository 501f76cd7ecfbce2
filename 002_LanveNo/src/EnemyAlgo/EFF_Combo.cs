/*
 * Shows a combo count as a short sequence of sprites. EFF_Combo is a spawner work: it holds the
 * count and splits it into decimal digits in SetParm. On its update frames 1, 5, 10 and 15 it
 * creates one EFF_ComboDisplay work per character, each 8 pixels further right, ending with the
 * Hits sprite. Each display work shows its character for DISP_TIME frames and then frees itself,
 * while the spawner frees itself after frame 20. SetParm must follow Init and come before the
 * spawner's first update, because the digit fields are read from frame 1 on.
 */
using System;
using Microsoft.Xna.Framework;


using LanveNo;
using LanveNo.System;

namespace LanveNo.EnemyAlgo
{
    public static class EFF_Combo
    {
        /// <summary>
        /// Values 0–9 are the digit sprites and Hits is 10, which is why Update passes the literal
        /// 10 for the trailing word. The order must match the effect's animation list, since the
        /// index goes straight to Anm_SetAnim_EFF.
        /// </summary>
        public enum ComboAnim
        {
            _0,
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
        #region buffer構造体
        /// <summary>
        /// SetParm caches the digits here, so each spawn frame only has to pick one.
        /// </summary>
        private struct FBW
        {
            public int ComboNum;
            //アニメーション選択用変数
            public int Num_100;
            public int Num_10;
            public int Num_1;
            /// <summary>
            /// Counts updates. The switch matches exact values, so each character is spawned once.
            /// </summary>
            public int EventTimer;
        }
        #endregion

        #region 静的メンバ
        /// <summary>
        /// One random source shared by all spawners for the jitter in SetParm.
        /// </summary>
        static Random rnd = new Random();
        #endregion

        #region 初期化関数
        /// <summary>
        /// The spawner stays inactive and no animation is set for it here or in SetParm. Its job is
        /// to schedule the character works.
        /// </summary>
        public static unsafe void Init(CharWork cw1)
        {

            unsafe//ワーク構造体を定義して使いやすいようにする
            {
                fixed (uint* pbuffer = cw1.arrayFreeBuffer)
                {
                    FBW* pFBW = (FBW*)pbuffer;
                    pFBW->EventTimer = 0;
                }
            }
            cw1.Init(Main.CHAR_KIND.EF_COMBO);
            cw1.isActive = false;//コンボ表示を非アクティブ
            cw1.CW_Group = CharWork.CW_GROUP.EFFECT;
            cw1.SetUpdateFunction(Update);//アルゴリズムを指定
        }
        #endregion

        #region 自動処理関数
        static void Update(Main main, CharWork cw)
        {
            Vector2 tempPos;

            unsafe//ワーク構造体を定義して使いやすいようにする
            {
                fixed (uint* pbuffer = cw.arrayFreeBuffer)
                {
                    FBW* pFBW = (FBW*)pbuffer;
                    pFBW->EventTimer++;
                    // Every character sits 32 pixels above the spawner's position, which SetParm
                    // has already jittered.
                    tempPos = new Vector2(cw.chrPos.X, cw.chrPos.Y - 32);
                    // Example for 47: frame 1 spawns 4, frame 5 spawns 7 at +8, frame 10 spawns
                    // Hits at +16, and frame 15 takes a work and hands it back. For 123 the
                    // hundreds digit leads and Hits lands at +24 on frame 15.
                    switch (pFBW->EventTimer)
                    {
                        case 1:
                            tempPos.X += 0;
                            //アニメーションエフェクトは、一定時間で発生させるとよい
                            CharWork cw2 = CWManager.GetWork();
                            // A null work only skips that character; the later frames still run.
                            if (cw2 != null)
                            {
                                if (pFBW->ComboNum > 99)
                                {
                                    EFF_ComboDisplay.Init(cw2);
                                    EFF_ComboDisplay.SetParm(cw2, ref tempPos, pFBW->Num_100);
                                }
                                else if (pFBW->ComboNum > 9)
                                {
                                    EFF_ComboDisplay.Init(cw2);
                                    EFF_ComboDisplay.SetParm(cw2, ref tempPos, pFBW->Num_10);
                                }
                                else
                                {
                                    EFF_ComboDisplay.Init(cw2);
                                    EFF_ComboDisplay.SetParm(cw2, ref tempPos, pFBW->Num_1);
                                }
                            }
                            break;
                        case 5:
                            tempPos.X +=8;
                            CharWork cw3 = CWManager.GetWork();
                            if (cw3 != null)
                            {
                                if (pFBW->ComboNum > 99)
                                {
                                    EFF_ComboDisplay.Init(cw3);
                                    EFF_ComboDisplay.SetParm(cw3, ref tempPos, pFBW->Num_10);
                                }
                                else if (pFBW->ComboNum > 9)
                                {
                                    EFF_ComboDisplay.Init(cw3);
                                    EFF_ComboDisplay.SetParm(cw3, ref tempPos, pFBW->Num_1);
                                }
                                else
                                {
                                    EFF_ComboDisplay.Init(cw3);
                                    EFF_ComboDisplay.SetParm(cw3, ref tempPos, 10);
                                }
                            }
                            break;
                        case 10:
                            tempPos.X += 16;
                            CharWork cw4 = CWManager.GetWork();
                            if (cw4 != null)
                            {
                                if (pFBW->ComboNum > 99)
                                {
                                    EFF_ComboDisplay.Init(cw4);
                                    EFF_ComboDisplay.SetParm(cw4, ref tempPos, pFBW->Num_1);
                                }
                                else if (pFBW->ComboNum > 9)
                                {
                                    EFF_ComboDisplay.Init(cw4);
                                    EFF_ComboDisplay.SetParm(cw4, ref tempPos, 10);
                                }
                                else
                                {
                                    // For a single digit, Hits was already placed on frame 5, so
                                    // the work taken here goes straight back.
                                    CWManager.ReleaseWork(cw4);
                                }
                            }
                            break;
                        case 15:
                            tempPos.X += 24;
                            CharWork cw5 = CWManager.GetWork();
                            if (cw5 != null)
                            {
                                if (pFBW->ComboNum > 99)
                                {
                                    EFF_ComboDisplay.Init(cw5);
                                    EFF_ComboDisplay.SetParm(cw5, ref tempPos, 10);
                                }
                                else if (pFBW->ComboNum > 9)
                                {
                                    CWManager.ReleaseWork(cw5);
                                }
                                else
                                {
                                    CWManager.ReleaseWork(cw5);
                                }
                            }
                            break;
                    }
                    // Releasing the spawner leaves the character works alive; each one expires on
                    // its own timer.
                    if (pFBW->EventTimer > 20)
                    {
                        CWManager.ReleaseWork(cw);
                    }
                }
            }          
        }

        #endregion

        #region 外部から操作する全般

        /// <summary>
        /// Random.Next excludes its upper bound, so the offset is X from -16 to 15 and Y from 8 to
        /// 31. With the -32 applied in Update, the characters end up between 24 and 1 pixels above
        /// Pos.
        /// </summary>
        public static unsafe void SetParm(CharWork cw, ref Vector2 Pos, int ComboNum)
        {
            unsafe//ワーク構造体を定義して使いやすいようにする
            {
                fixed (uint* pbuffer = cw.arrayFreeBuffer)
                {
                    FBW* pFBW = (FBW*)pbuffer;
                    cw.chrPos = Pos;
                    cw.chrPos.X += rnd.Next(-16,16);
                    cw.chrPos.Y += rnd.Next(8, 32);
                    pFBW->ComboNum = ComboNum;
                    // Example: 347 gives Num_100 = 3, Num_10 = 34 % 10 = 4 and Num_1 = 7.
                    pFBW->Num_100 = pFBW->ComboNum / 100;
                    pFBW->Num_1 = pFBW->ComboNum % 10;
                    pFBW->Num_10 = pFBW->ComboNum / 10 % 10;                    
                }
            }
        }        
        #endregion

    }

    //コンボ数の1文字（数字0～9、10で"Hits"）
    public static class EFF_ComboDisplay
    {
        #region buffer構造体
        private struct FBW
        {
            public int DispTimer;   //残り表示フレーム
        }
        #endregion

        const int DISP_TIME = 30;   //1文字の表示フレーム数

        #region 初期化関数
        /// <summary>
        /// Call this before SetParm. The display timer starts here, so the character lasts about
        /// DISP_TIME frames from Init.
        /// </summary>
        public static unsafe void Init(CharWork cw)
        {
            cw.Init(Main.CHAR_KIND.EF_COMBO);
            cw.CW_Group = CharWork.CW_GROUP.EFFECT;
            cw.chrDrawLayer = 6;
            cw.SetUpdateFunction(Update);
            fixed (uint* pbuffer = cw.arrayFreeBuffer)
            {
                FBW* pFBW = (FBW*)pbuffer;
                pFBW->DispTimer = DISP_TIME;
            }
        }
        #endregion

        #region 自動処理関数
        static unsafe void Update(Main main, CharWork cw)
        {
            CWManager.Anm_UpdateAnimation(cw, 1);
            fixed (uint* pbuffer = cw.arrayFreeBuffer)
            {
                FBW* pFBW = (FBW*)pbuffer;
                // The work is released once the counter drops below zero, which is on the 31st
                // update after Init.
                pFBW->DispTimer--;
                if (pFBW->DispTimer < 0)
                {
                    CWManager.ReleaseWork(cw);
                }
            }
        }
        #endregion

        #region 外部から操作する全般
        /// <param name="anim">0～9:数字 10:"Hits"（EFF_Combo.ComboAnim）</param>
        public static void SetParm(CharWork cw, ref Vector2 Pos, int anim)
        {
            // Only placement and animation are set here; the lifetime comes from Init.
            cw.chrPos = Pos;
            CWManager.Anm_SetAnim_EFF(cw, anim, null);
        }
        #endregion
    }
}
