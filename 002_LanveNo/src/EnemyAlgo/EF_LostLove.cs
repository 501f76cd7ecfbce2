/*
 * Shows a floating "-N" point-loss label that drifts upward and then frees itself. Init sets the
 * countdown and update hook, SetParm supplies the position and number, and Update draws the text
 * each frame from state kept in the work's free buffer. Numbers above 9 are drawn 8 pixels further
 * right than single digits.
 */
using System;
using Microsoft.Xna.Framework;
using LanveNo.System;
using static LanveNo.Main;
using static LanveNo.System.CWManager;

namespace LanveNo.EnemyAlgo {
    public static class EF_LostLove {
        private static int seed = 0;

        private const int DISPLAY_TIMER = 60;

        /// <summary>
        /// State overlaid on the work's free buffer; Init fills Timer and SetParm fills LostPoint.
        /// </summary>
        struct FBW {
            public int LostPoint;
            public int Timer;
        };

        public static unsafe void Init(CharWork cw) {
            new Random(seed++);
            cw.Init(CHAR_KIND.EF_LOVE);

            cw.CW_Group = CharWork.CW_GROUP.OBJECT;
            cw.chrDrawLayer = 6;
            cw.SetUpdateFunction(Update);

            fixed (uint* p_array = cw.arrayFreeBuffer) {
                var p_fbw = (FBW*)p_array;

                p_fbw->Timer = DISPLAY_TIMER;
            }
        }

        private static unsafe void Update(Main main, CharWork cw) {
            fixed (uint* p_array = cw.arrayFreeBuffer) {
                var p_fbw = (FBW*)p_array;

                Anm_UpdateAnimation(cw, 1);

                p_fbw->Timer--;

                // At half a pixel per frame, the label rises about 30 pixels over its 61 updates.
                cw.chrPos.Y -= 0.5f;

                //-の表示
                main.gameFont.Draw((int)cw.chrPos.X + 4, (int)cw.chrPos.Y - 8, "-");

                //点数の表示
                if (p_fbw->LostPoint > 9)
                    main.gameFont.Draw((int)cw.chrPos.X + 20, (int)cw.chrPos.Y - 8, p_fbw->LostPoint);
                else
                    main.gameFont.Draw((int)cw.chrPos.X + 12, (int)cw.chrPos.Y - 8, p_fbw->LostPoint);

                // Timer starts at 60 and is decremented before this test, so it reaches -1 on the
                // 61st update, which releases the work.
                if (p_fbw->Timer < 0)
                    ReleaseWork(cw);
            }

        }

        //SetParm
        public static unsafe void SetParm(CharWork cw, ref Vector2 Pos, int LostPoint) {
            fixed (uint* p_array = cw.arrayFreeBuffer) {
                var p_fbw = (FBW*)p_array;

                cw.chrPos = Pos;
                // Init does not set LostPoint, so this call supplies the number Update draws.
                p_fbw->LostPoint = LostPoint;
            }

        }
    }
}
