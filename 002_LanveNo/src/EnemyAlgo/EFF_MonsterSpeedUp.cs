/*
 * Shows a banner effect that slides in from the left, pauses in the middle of the field, then
 * leaves to the right. Init sets the animation, the start position and the slide speed, registers
 * Update, and zeroes a wait counter. That counter is kept in the work's free buffer, which is
 * viewed as an FBW. Each frame Update steps the animation and picks a phase from the counter and
 * the X position: slide in, wait, or move out. The work is released once the banner has passed the
 * right edge.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using LanveNo.System;
using LanveNo.Action;

namespace LanveNo.EnemyAlgo
{
    public static partial class EFF_MonsterSpeedUp
    {
        static private int seed =0;

        /// <summary> プレートブロックのワーク </summary>
        private struct FBW
        {
            /// <summary>
            /// Counts frames spent at the stop position. Once it reaches BREAK_START_OFFSET (100),
            /// Update switches to moving out.
            /// </summary>
            public int	EventCounter;				//!< 出現待ち時間待ちカウンタ
        }

        /// <summary>
        /// At -240 the banner starts left of X 0 by the same 240 that FRAME_STOP_POS subtracts when
        /// centring.
        /// </summary>
        private const int FRAME_IN_POS =(-240);						// ウィンドウ
        /// <summary>
        /// Equals 752. When X goes past this, Update releases the work.
        /// </summary>
        private const int FRAME_OUT_POS =(240+480+32);					// ウィンドウ

        private const int BREAK_START_OFFSET =(100);				//待ち時間

        private const int SPRITE_MOVE_SPEED =(20);

        /// <summary>
        /// Centres a 240-wide span. For example, a field width of 640 would give (640-240)/2 = 200.
        /// </summary>
        private const int FRAME_STOP_POS =((Main.FIELD_WIDTH-240)/2);		// 止まる位置（フィールドの真ん中）

        /// <summary>
        /// 初期化メソッド
        ///	この関数はプールで作られたキャラクタワークの初期化を行います
        /// per frameのアクションパターン、レイヤー、グループ等を初期化します。
        /// また、最初のアクションパターンを設定している箇所もあるので
        /// OAMポインタの初期値もセットしています。
        /// </summary>
        /// <param name="cw">CharWorkへの参照</param>
        public unsafe static void Init(CharWork cw)
        {

            Random rnd = new Random(seed++);

            //========================================
            // フリーブロック配列を定義
            //========================================

            cw.Init( Main.CHAR_KIND.EF_GAMEINFO);

            //エフェクト用アニメーション番号だよ
            CWManager.Anm_SetAnim_EFF( cw, (int)GameManager.GameInfo_Anim.MONSTER_SPEEDUP, null);

            cw.chrPos.X =FRAME_IN_POS;
            cw.chrPos.Y =336;
            // Slides in at 30 pixels per frame. SPRITE_MOVE_SPEED (20) is used for the exit
            // instead.
            cw.chrVelocity.X =30;

            //アップデートファンクションの決定
            cw.SetUpdateFunction( Update );


            // Pins arrayFreeBuffer so it can be read as an FBW. The counter must start at zero or
            // the pause would be shortened.
            fixed ( UInt32 *flBufferPointer = cw.arrayFreeBuffer){

                FBW*	pFBuffer = (FBW *)flBufferPointer;

                pFBuffer->EventCounter = 0;
            }
        }
        /// <summary>
        /// 更新メソッド
        /// 左から滑り込み、しばらく止まってから右へ抜けて消えます
        /// </summary>
        /// <param name="main">Mainへの参照</param>
        /// <param name="cw">CharWorkへの参照</param>
        unsafe static void Update(Main main, CharWork cw)
        {
            CWManager.Anm_UpdateAnimation( cw, 1 );

            fixed ( UInt32 *flBufferPointer = cw.arrayFreeBuffer){

                FBW*	pFBuffer = (FBW *)flBufferPointer;

                if ( pFBuffer->EventCounter < BREAK_START_OFFSET ){
                    // Traced with a stop position of 200: X goes -240, -210, …, 180, then 210 on
                    // frame 15, which is clamped to 200. After that the counter runs for 100
                    // frames.
                    if ( cw.chrPos.X < FRAME_STOP_POS ){
                        //滑り込み
                        cw.chrPos.X += cw.chrVelocity.X;
                        // The clamp lands the banner exactly on the stop position. Any X at or
                        // past it falls into the waiting branch on the next frame.
                        if ( cw.chrPos.X > FRAME_STOP_POS ){
                            cw.chrPos.X = FRAME_STOP_POS;
                        }
                    }
                    else{
                        //待ち
                        pFBuffer->EventCounter++;
                    }
                }
                else{
                    //抜けていく
                    cw.chrPos.X += SPRITE_MOVE_SPEED;
                    // With a stop position of 200 at 20 pixels per frame, X passes 752 after 28
                    // frames (200 + 28*20 = 760).
                    if ( cw.chrPos.X > FRAME_OUT_POS ){
                        CWManager.ReleaseWork( cw );
                    }
                }
            }
        }
    }
}
