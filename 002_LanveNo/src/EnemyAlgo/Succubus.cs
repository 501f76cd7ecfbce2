/*
 * Runs a succubus enemy that enters above the field and flies to a point near one of the four
 * corners. There it hovers with a vertical sine sway and shoots at the nearest player. Init picks
 * the first point and places the character above the top edge. Update delegates to UpdateFloating,
 * which runs Make → Walk → Stand → Atk01, with Damage also fleeing through Walk. cPos is the
 * unswayed position that Walk moves, and chrPos is rebuilt from it at the end of every frame
 * except Dead, so direct writes to chrPos do not last.
 */
using System;
using Microsoft.Xna.Framework;
using LanveNo.System;
using LanveNo.Action;

namespace LanveNo.EnemyAlgo
{
    public partial class Succubus : MonsterBase
    {
        /// <summary>
        /// One instance shared by every succubus.
        /// </summary>
        private static global::System.Random rnd = new Random();

        /// <summary>
        /// FinalTargetPos is where Walk snaps on arrival, cDir the unit travel direction and Length
        /// the distance still to fly.
        /// </summary>
        private unsafe struct FBW
        {
            public Vector2 FinalTargetPos;
            public Vector2 cPos;
            public Vector2 cDir;
            public Single Length;
            public Int32 WaitTimer;
            public Vector2 FirstPoint;
            public Single Yure;
        }


        public static bool Init(CharWork cw)
        {
            unsafe
            {
                fixed (UInt32* pfBuf = &cw.arrayFreeBuffer[0])
                {
                    FBW* fbw = (FBW*)pfBuf;
                    fbw->FinalTargetPos = new Vector2(0.0f, 0.0f);
                    fbw->cPos = new Vector2(0.0f, 0.0f);
                    fbw->WaitTimer = 0;
                    fbw->Yure = 0.0f;
                    // X 32–223 becomes 32–128 or, above 128, 385–479; Y 32–143 becomes 32–88 or,
                    // above 88, 265–319, so the point always lies near a corner.
                    fbw->FirstPoint = new Vector2(rnd.Next(32, 224), rnd.Next(32, 144));
                    if (fbw->FirstPoint.X > 128.0f)
                    {
                        fbw->FirstPoint.X += 256.0f;
                    }
                    if (fbw->FirstPoint.Y > 88.0f)
                    {
                        fbw->FirstPoint.Y += 176.0f;
                    }

                    cw.Init(Main.CHAR_KIND.ENE_SUCCUBUS);

                    CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Make, ref cw.chrDir);
                    cw.SetUpdateFunction(Update);
                    cw.CW_Group = CharWork.CW_GROUP.MONSTER;
                    cw.Prm_MaxHP = (Int32)((Single)Main.EnemyParms[(Int32)Main.EnemyAlgoKind.SUCCUBUS].MaxHP[Main.GAME_Difficulty] * Main.EnemyParms[(Int32)Main.EnemyAlgoKind.SUCCUBUS].MultiPlay_HP_Value[GameManager.PL_Count - 1]);
                    cw.Prm_HP = cw.Prm_MaxHP;
                    // Accelerated survive mode doubles flight speed.
                    if (Main.GAME_isSURVIVEMODE && Main.GAME_isACCEL)
                    {
                        cw.Prm_WalkSpeed = Main.EnemyParms[(Int32)Main.EnemyAlgoKind.SUCCUBUS].WalkSpeed[Main.GAME_Difficulty] * 2.0f;
                    }
                    else
                    {
                        cw.Prm_WalkSpeed = Main.EnemyParms[(Int32)Main.EnemyAlgoKind.SUCCUBUS].WalkSpeed[Main.GAME_Difficulty];
                    }
                    cw.Prm_BaseAtk = Main.EnemyParms[(Int32)Main.EnemyAlgoKind.SUCCUBUS].BaseAtk[Main.GAME_Difficulty] * Main.EnemyParms[(Int32)Main.EnemyAlgoKind.SUCCUBUS].MultiPlay_Atk_Value[GameManager.PL_Count - 1];
                    cw.Prm_BaseDef = Main.EnemyParms[(Int32)Main.EnemyAlgoKind.SUCCUBUS].BaseDef[Main.GAME_Difficulty];
                    cw.chrPos.X = fbw->FirstPoint.X;
                    // Starts 32 units above the top edge at the corner's X; cPos picks this up on
                    // the first Make frame.
                    cw.chrPos.Y = -32.0f;
                }
            }
            return (true);
        }

        public static void SetParm(CharWork cw, ref Vector2 Pos)
        {
            cw.chrPos = Pos;
        }

        private static void Update(Main main, CharWork cw)
        {
            // Ball speed 2.5, a single shot, not the Lilith variant.
            UpdateFloating(cw, 2.5f, false, false);
        }

        /// <summary>
        /// サキュバス一族の共通動作（FBWの並びは一族とも同じ、クイーンはその後ろに追加）。
        /// 画面の上から配置場所へ降り、ゆらゆら浮きながら近くのプレイヤーへ弾を撃つ。
        /// </summary>
        /// <returns>消えたらfalse</returns>
        internal static bool UpdateFloating(CharWork cw, Single BallSpeed, bool ThreeWay, bool isLilith)
        {
            unsafe
            {
                fixed (UInt32* pfBuf = &cw.arrayFreeBuffer[0])
                {
                    FBW* fbw = (FBW*)pfBuf;
                    if (Main.GAME_isSURVIVEMODE && Main.GAME_isACCEL)
                    {
                        CWManager.Anm_UpdateAnimation(cw, 2);
                    }
                    else
                    {
                        CWManager.Anm_UpdateAnimation(cw, 1);
                    }
                    MonsterBase.Calc_Damage(cw);
                    switch (cw.Act_cAct.Act_ActKind)
                    {
                        case CWManager.AnmKind.Make://画面上に出現
                            if (cw.Act_newAct == true)
                            {
                                cw.Act_newAct = false;
                                // cPos must take chrPos on the first frame; otherwise the sway at
                                // the end would move the character to the zero cPos set in Init.
                                fbw->cPos = cw.chrPos;
                            }
                            if (cw.spLoopCounter > 0)
                            {
                                StartMove(cw, fbw, fbw->FirstPoint);
                            }
                            break;
                        case CWManager.AnmKind.Walk://目的地へ飛ぶ
                            cw.Act_newAct = false;
                            // cPos advances by the speed each frame while Length shrinks by the
                            // same amount. Then it snaps to the target, so a 100-unit trip at 2.5
                            // per frame lands after 40 frames, followed by a 30–89 frame wait.
                            fbw->cPos += fbw->cDir * cw.Prm_WalkSpeed;
                            fbw->Length -= cw.Prm_WalkSpeed;
                            if (fbw->Length <= 0.0f)
                            {
                                fbw->cPos = fbw->FinalTargetPos;
                                fbw->WaitTimer = 30 + rnd.Next(60);
                                CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Stand, ref cw.chrDir);
                            }
                            break;
                        case CWManager.AnmKind.Stand://待機
                            cw.Act_newAct = false;
                            fbw->WaitTimer--;
                            if (fbw->WaitTimer < 0)
                            {
                                Vector2 tPos;
                                // Faces the nearest player before the shot animation starts.
                                GameManager.PL_GetNearestPlayerPos(out tPos, ref cw.chrPos);
                                cw.chrDir = tPos - cw.chrPos;
                                CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Atk01, ref cw.chrDir);
                            }
                            break;
                        case CWManager.AnmKind.Atk01://弾を撃つ
                            cw.Act_newAct = false;
                            if (cw.spLoopCounter > 0)
                            {
                                Vector2 tDir;
                                // The ball is aimed at the nearest player's position when the shot
                                // animation ends. Afterwards one roll in three flies to a new
                                // corner point, and otherwise the succubus waits 60–179 frames.
                                GameManager.PL_GetNearestPlayerPos(out tDir, ref cw.chrPos);
                                tDir -= cw.chrPos;
                                CharWork nCw = CWManager.GetWork();
                                if (nCw != null)
                                {
                                    EF_SuccubusBall.Init(nCw);
                                    EF_SuccubusBall.SetParm(nCw, ref cw.chrPos, ref tDir, BallSpeed, ThreeWay, isLilith);
                                }
                                if (rnd.Next(3) == 0)
                                {
                                    StartMove(cw, fbw, NextPoint());
                                }
                                else
                                {
                                    fbw->WaitTimer = 60 + rnd.Next(120);
                                    CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Stand, ref cw.chrDir);
                                }
                            }
                            break;
                        case CWManager.AnmKind.Damage://殴られたら別の場所へ逃げる
                            cw.Act_newAct = false;
                            if (cw.spLoopCounter > 0)
                            {
                                StartMove(cw, fbw, NextPoint());
                            }
                            break;
                        case CWManager.AnmKind.Dead:
                            cw.Act_newAct = false;
                            // Dead returns before the sway; the result is false only on the frame
                            // the monster is removed.
                            if (cw.spLoopCounter > 0)
                            {
                                FieldManager.RemoveAll(cw.CW_ID);
                                GameManager.MON_unRegistMonster(cw);
                                return (false);
                            }
                            return (true);
                    }
                    //ゆらゆら
                    fbw->Yure += 0.1f;
                    // Yure rises by 0.1 per frame, so the ±4-unit sway repeats about every 63
                    // frames (2π/0.1).
                    cw.chrPos = fbw->cPos;
                    cw.chrPos.Y += (Single)Math.Sin(fbw->Yure) * 4.0f;
                }
            }
            return (true);
        }

        /// <summary>
        /// 現在参照座標から目的地への移動を始める
        /// </summary>
        private static unsafe void StartMove(CharWork cw, FBW* fbw, Vector2 Target)
        {
            // Length is taken before Normalize so that Walk knows the full distance; chrDir faces
            // the travel direction.
            fbw->FinalTargetPos = Target;
            fbw->cDir = Target - fbw->cPos;
            fbw->Length = fbw->cDir.Length();
            fbw->cDir.Normalize();
            cw.chrDir = fbw->cDir;
            CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Walk, ref cw.chrDir);
        }

        /// <summary>
        /// 次の配置場所（Initと同じく画面の四隅寄り）
        /// </summary>
        private static Vector2 NextPoint()
        {
            Vector2 Point = new Vector2(rnd.Next(32, 224), rnd.Next(32, 144));
            if (Point.X > 128.0f)
            {
                Point.X += 256.0f;
            }
            if (Point.Y > 88.0f)
            {
                Point.Y += 176.0f;
            }
            return (Point);
        }
    }
}
