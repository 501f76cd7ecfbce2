/*
 * Drives a helper character that flies in from the screen edge farther from the princess (player
 * index 4), hovers beside her, heals her on a fixed rhythm while swinging a tact, then leaps up
 * and off the top of the screen. Init records her position once and picks the side to enter from.
 * Update is a state machine keyed on the current animation number, and each state moves to the
 * next one through Anm_SetAnim_EFF. SetParm, called after Init, replaces the default heal amount.
 */
using System;


using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using LanveNo.Action;
using LanveNo.System;


namespace LanveNo.EnemyAlgo
{
    public static partial class EF_YK2Man  
    {
        public enum AnimList
        {
            _00_Flying_LEFT,
            _01_Stay,
            _02_SwingTact,
            _03_Jump_ST,
            _04_Jump_LP
        }


        // 静的に確保するワークの構造体
        private struct FBW
        {
            /// <summary>
            /// The princess's position, captured once in Init and never refreshed, so the stand
            /// spot does not follow her afterward.
            /// </summary>
            public Vector2 PriPos;
            /// <summary>
            /// True when entering from the left edge and flying right. It also flips the sprite and
            /// decides which side of her the helper stands on.
            /// </summary>
            public bool isRightWay;

            /// <summary>
            /// Horizontal speed in pixels per frame while flying in.
            /// </summary>
            public float Velocity;
            public int HealValue;

            /// <summary>
            /// Phase for the hovering sway. EventCounter counts frames spent swinging the tact.
            /// </summary>
            public float SinValue;
            public int EventCounter;


            public Vector2 OffsetPos;
        } 

        static int seed = 0;

        private const float MAX_FLY_SPEED = 10f;
        private const float DEFAULT_FLY_SPEED = 4f;
        /// <summary>
        /// Horizontal gap kept between the helper and the princess, on the side it arrives from.
        /// </summary>
        private const float STAND_OFFSET = 48f;     // 姫の横に立つ距離
        private const int HEAL_INTERVAL = 4;        // 回復する間隔
        /// <summary>
        /// Together with HEAL_INTERVAL this gives 4 * 30 = 120 frames of swinging and 30 heals.
        /// </summary>
        private const int HEAL_COUNT = 30;          // 回復する回数

        //---------------------------------------------------
        //
        public static unsafe void Init( CharWork cw )
        {
            new Random(seed++);

            cw.Init(Main.CHAR_KIND.EF_YK2MAN);

            cw.SetUpdateFunction(Update);             // 通常ルーチンを 設定して 更新開始

            fixed (uint* lpFreeBuffer = cw.arrayFreeBuffer)
            {
                FBW* fbw =(FBW*)lpFreeBuffer;

                fbw->EventCounter = 0;

                fbw->Velocity = DEFAULT_FLY_SPEED;
                fbw->SinValue = 0f;

                // Default heal per tick. SetParm overwrites it, so it has to be called after Init.
                fbw->HealValue = 5;

                CharWork pcw = GameManager.PL_GetCW_byIndex(4);
                if (pcw != null) 
                {
                    // The Y alignment means the helper flies in horizontally at the princess's
                    // height.
                    fbw->PriPos = pcw.chrPos; 

                    cw.chrPos.Y = pcw.chrPos.Y;
                }

                // 32*8 = 256 splits the screen. With the princess at x = 300, the helper enters at
                // -32, flies right and stops at x = 252.
                if (fbw->PriPos.X > 32*8)
                {
                    fbw->isRightWay = true;
                    cw.chrPos.X = -32;
                    CWManager.Anm_SetAnim_EFF( cw, 0, null, true, true, fbw->isRightWay );
                }
                else
                {
                    fbw->isRightWay = false;
                    // The right-side entry point is 32*17 = 544.
                    cw.chrPos.X = 32 * 17;
                    CWManager.Anm_SetAnim_EFF( cw, 0, null, true, true, fbw->isRightWay );
                }
            }
            
            // SＥ生成
            SoundManager.PlaySE( SoundManager.SEList.SE66_YK2man_StageIn, 3, 2 );           

        }
        //---------------------------------------------------
        //
        private static unsafe void Update( Main main, CharWork cw )
        {
            fixed (uint* lpFreeBuffer = cw.arrayFreeBuffer)
            {
                FBW* fbw =(FBW*)lpFreeBuffer;

                CWManager.Anm_UpdateAnimation( cw, 1 );

                // 姫の横でゆらゆら
                fbw->SinValue += 0.05f;
                // The sway is ±5 pixels on X and ±3 on Y, with Y at half the frequency so the
                // motion is not a plain line.
                fbw->OffsetPos.X = (float)Math.Sin( fbw->SinValue ) * 5f;
                fbw->OffsetPos.Y = (float)Math.Sin( fbw->SinValue * 0.5f ) * 3f;
                Vector2 standPos = fbw->PriPos;
                // The stand spot lies on the side the helper comes from, so it never has to cross
                // over the princess.
                standPos.X += fbw->isRightWay ? -STAND_OFFSET : STAND_OFFSET;

                switch ( cw.spAnmNum )
                {
                    case (int)AnimList._00_Flying_LEFT:     // 飛んでくる、近づいたら減速
                        // Speeds up by 0.5 per frame while more than 100 pixels away, capped at
                        // 10. From 4 it reaches the cap in 12 frames.
                        if ( Math.Abs( standPos.X - cw.chrPos.X ) > 100f )
                        {
                            fbw->Velocity = Math.Min( fbw->Velocity + 0.5f, MAX_FLY_SPEED );
                        }
                        else
                        {
                            // Slows down by 10% per frame near the spot, but never below 1, so it
                            // always arrives.
                            fbw->Velocity = Math.Max( fbw->Velocity * 0.9f, 1f );
                        }
                        cw.chrPos.X += fbw->isRightWay ? fbw->Velocity : -fbw->Velocity;
                        // Arrival works for both directions. Moving left, isRightWay is false, and
                        // the test passes once X drops below standPos.X. The snap then removes any
                        // overshoot.
                        if ( fbw->isRightWay == ( cw.chrPos.X >= standPos.X ) )
                        {
                            cw.chrPos = standPos;
                            fbw->EventCounter = 0;
                            CWManager.Anm_SetAnim_EFF( cw, (int)AnimList._01_Stay, null, true, true, fbw->isRightWay );
                        }
                        break;

                    case (int)AnimList._01_Stay:            // 一息ついてから応援
                        cw.chrPos = standPos + fbw->OffsetPos;
                        // Pauses until the stay animation has played through once.
                        if ( cw.spLoopCounter > 0 )
                        {
                            CWManager.Anm_SetAnim_EFF( cw, (int)AnimList._02_SwingTact, null, true, true, fbw->isRightWay );
                        }
                        break;

                    case (int)AnimList._02_SwingTact:       // タクトを振って姫を回復
                        cw.chrPos = standPos + fbw->OffsetPos;
                        fbw->EventCounter++;
                        // Heals on every 4th frame. With the default HealValue of 5, the 30 heals
                        // add up to 150.
                        if ( fbw->EventCounter % HEAL_INTERVAL == 0 )
                        {
                            CharWork pcw = GameManager.PL_GetCW_byIndex(4);
                            if ( pcw != null )
                            {
                                Princess.Heal( pcw, fbw->HealValue );
                            }
                        }
                        // Ends the swing once all heals are done, and plays the exit sound
                        // together with the jump start.
                        if ( fbw->EventCounter >= HEAL_INTERVAL * HEAL_COUNT )
                        {
                            CWManager.Anm_SetAnim_EFF( cw, (int)AnimList._03_Jump_ST, null, true, true, fbw->isRightWay );
                            SoundManager.PlaySE( SoundManager.SEList.SE68_YK2man_StageOut, 3, 2 );
                        }
                        break;

                    case (int)AnimList._03_Jump_ST:         // 飛び上がる
                        if ( cw.spLoopCounter > 0 )
                        {
                            CWManager.Anm_SetAnim_EFF( cw, (int)AnimList._04_Jump_LP, null, true, true, fbw->isRightWay );
                        }
                        break;

                    default:                                // 上へ去る
                        // Rises 6 pixels per frame and releases its own work once Y is below -32.
                        cw.chrPos.Y -= 6;
                        if ( cw.chrPos.Y < -32 )
                        {
                            CWManager.ReleaseWork( cw );
                        }
                        break;
                }
            }
        }
        public static unsafe void SetParm( CharWork cw, int HealValue )
        {
            fixed (uint* lpFreeBuffer = cw.arrayFreeBuffer)
            {
                FBW* fbw =(FBW*)lpFreeBuffer;

                // Overrides the value Init set, so calling this before Init would be undone.
                fbw->HealValue = HealValue;
            }
        }
    }
}
