/*
 * Moves a catapult rock from a start point to a landing point along an arc, then breaks it and
 * deals area damage. Init prepares the buffer state and the shared BombAction. SetPosition must
 * then supply the points, because Update's flight reads CurrentPoint, StartPoint, ThrowVec and
 * Length, which only SetPosition fills. Update waits out a throw delay, advances along the ground
 * line at a fixed speed with a sine height, and switches to the break animation on landing. It
 * releases the work once that animation has looped.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using LanveNo.System;
using LanveNo.Action;

namespace LanveNo.EnemyAlgo
{
    public partial class Rock
    {
        private struct FBW
        {
            public Vector2 CurrentPoint;
            public Vector2 StartPoint;
            public Vector2 DropPoint;
            public Vector2 ThrowVec;
            public int PlIndex;
            public float Length;
            public bool isBroken;
            public int ThrowDelay;
        }

        /// <summary>
        /// Shared by every rock and rewritten on each Init, so its damage follows the current
        /// difficulty.
        /// </summary>
        private static Act BombAction = new Act();
        private const float ROCK_SPEED = 6.0f;     // 1フレームに進む地上距離
        private const float ROCK_HEIGHT = 0.3f;    // 飛距離に対する放物線の高さ
        public static unsafe void Init(CharWork cw)
        {
            fixed (uint* p = cw.arrayFreeBuffer)
            {
                FBW* fpt = (FBW*)p;
                (*fpt).PlIndex = -1;
                (*fpt).isBroken = false;
                (*fpt).ThrowDelay = 10;
            }
            cw.Init(Main.CHAR_KIND.EF_CATAPULT);
            cw.isActive = false;
            cw.chrDrawLayer = (int)Main.DrawLayer.Effect;
            cw.CW_Group = CharWork.CW_GROUP.OBJECT;
            // 目標地点用アクション設定

            BombAction.DmgCol_HasDmgCol = false;
            BombAction.AtkCol_HasAtkCol = true;
            BombAction.AtkCol_Size = 80;
            BombAction.AtkCol_EndFrame = 3;
            // Damage comes from the catapult table for the current difficulty, with an 80-size
            // attack collision until frame 3.
            BombAction.AtkCol_Damage = Main.GAME_CATPULT_DAMAGE[Main.GAME_Difficulty];
            BombAction.AtkCol_Prop = Act.COL_GROUP.COMMON;
            BombAction.Snd_StartFrame = 0;
            BombAction.Snd_SoundKind = SoundManager.SEList.SE28_BreakRock;
            BombAction.Snd_StopPriority = 2;
            BombAction.Snd_InterruptPriority = 2;
            CWManager.Anm_SetAnim_EFF(cw, (int)EFF_START_NO.PHANTOM_BREAK,null);
            cw.SetUpdateFunction(Update);
        }
        private static unsafe void Update(Main main, CharWork cw)
        {
            fixed (uint* p = cw.arrayFreeBuffer)
            {
                FBW* fpt = (FBW*)p;
                CWManager.Anm_UpdateAnimation(cw, 1);

                // カタパルトの投げモーションを待ってから出る
                if ((*fpt).ThrowDelay > 0)
                {
                    (*fpt).ThrowDelay--;
                    // With ThrowDelay 10, the rock becomes active on the 10th Update and starts
                    // moving on the 11th.
                    cw.isActive = (*fpt).ThrowDelay == 0;
                    return;
                }

                if ((*fpt).isBroken)
                {
                    // 砕けるアニメが終わったら消える
                    if (cw.spLoopCounter > 0)
                    {
                        CWManager.ReleaseWork(cw);
                    }
                    return;
                }

                // 照準に向かって放物線を描いて飛ぶ
                (*fpt).CurrentPoint += (*fpt).ThrowVec * ROCK_SPEED;
                // Distance is measured along the straight ground line, so landing is decided
                // without the arc height.
                float flown = ((*fpt).CurrentPoint - (*fpt).StartPoint).Length();
                if (flown >= (*fpt).Length)
                {
                    // 着弾、周りにダメージ
                    (*fpt).isBroken = true;
                    // Snapping to DropPoint removes any overshoot from the last 6-unit step.
                    cw.chrPos = (*fpt).DropPoint;
                    CWManager.Anm_SetAnim_EFF(cw, (int)Catapult.CAT_AnimList.BRAKE_ROCK, BombAction);
                }
                else
                {
                    cw.chrPos = (*fpt).CurrentPoint;
                    // Lift is sin(π × flown / Length) × Length × 0.3, zero at both ends and
                    // peaking at 0.3 × Length halfway. For Length 200, the lift is 60 at flown
                    // 100, and the rock lands on the 34th flight frame, when flown reaches 204.
                    cw.chrPos.Y -= (float)Math.Sin(Math.PI * flown / (*fpt).Length) * (*fpt).Length * ROCK_HEIGHT;
                }
            }
        }
        public static unsafe void SetPosition(CharWork cw, ref Vector2 StartPos, ref Vector2 EndPos,CharWork OwnerChar)
        {
            fixed (uint* p = cw.arrayFreeBuffer)
            {
                FBW* fpt = (FBW*)p;
                // Moving the end by 0.1 keeps ThrowVec non-zero, so Length is positive and
                // normalizing gives a unit direction. EndPos is passed by ref, so the caller's
                // vector changes too.
                if (StartPos.X == EndPos.X && StartPos.Y == EndPos.Y) EndPos.X += 0.1f;
                cw.OwnerCW = OwnerChar;
                cw.chrPos = StartPos;
                (*fpt).CurrentPoint = StartPos;
                (*fpt).StartPoint = StartPos;
                (*fpt).DropPoint = EndPos;
                (*fpt).ThrowVec = EndPos - StartPos;
                (*fpt).Length = (*fpt).ThrowVec.Length();
                (*fpt).ThrowVec.Normalize();
                (*fpt).PlIndex = Player.GetPLIndex(OwnerChar);
            }
        }
    }
}
