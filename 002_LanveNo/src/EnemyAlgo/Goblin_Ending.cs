/*
 * Animates a crowd goblin that walks up from below to a fixed spot, sways there, and when knocked
 * out is blown away and walks back. Init picks one of four character kinds at random, 11 in 20
 * plain goblin, 4 chief, 4 GD and 1 minotaur, but gives every kind the plain goblin stats. SetParm
 * must follow Init: it sets the home position and a start point below it and starts the Walk
 * animation. Update switches on the current animation (Stand, Walk or Dead), and this class's own
 * Calc_Damage moves the goblin into Dead or Damage when hit.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SpxSprite;
using LanveNo.System;
using LanveNo.Action;

namespace LanveNo.EnemyAlgo
{
    public class Goblin_Ending : MonsterBase
    {
        static Random rnd = new Random();

        /// <summary>
        /// State in cw.arrayFreeBuffer: MyPosition is the home spot, WalkWay a unit direction
        /// toward it, and YureValue the phase of the sideways sway.
        /// </summary>
        struct FBW
        {
            public Vector2 FinalTargetPos;
            public Vector2 CurrentTargetPos;
            public int WaitTimer;
            public Vector2 MyPosition;
            public Vector2 WalkWay;
            public float WalkSpeed;
            //ゆれ
            public float YureValue;
            public bool isYure;
        }

        public static unsafe void Init(CharWork cw)
        {
            //FBWユニオンのアクセッサ（クリアすると自身が消えるので）
            fixed (uint* fptr = &cw.arrayFreeBuffer[0])
            {
                FBW* fbw = (FBW*)fptr;

                fbw->FinalTargetPos = new Vector2(0, 0);
                fbw->CurrentTargetPos = new Vector2(0, 0);
                fbw->WaitTimer = 0;

                // NextDouble returns 0 to below 1, so each goblin walks at a speed from 0.5 up to
                // but not including 1.5 per frame.
                fbw->WalkSpeed = (float)rnd.NextDouble() + 0.5f;
                fbw->YureValue = 0;
                fbw->isYure = false;
            }

            int kindRoll = rnd.Next(20);
            switch (kindRoll)
            {
                case 0:
                    cw.Init(Main.CHAR_KIND.ENE_GOBLIN);
                    break;
                case 1:
                    cw.Init(Main.CHAR_KIND.ENE_GOBLIN);
                    break;
                case 2:
                    cw.Init(Main.CHAR_KIND.ENE_GOBLIN);
                    break;
                case 3:
                    cw.Init(Main.CHAR_KIND.ENE_GOBLIN);
                    break;
                case 4:
                    cw.Init(Main.CHAR_KIND.ENE_GOBLIN);
                    break;
                case 5:
                    cw.Init(Main.CHAR_KIND.ENE_GOBLIN);
                    break;
                case 6:
                    cw.Init(Main.CHAR_KIND.ENE_GOBLIN);
                    break;
                case 7:
                    cw.Init(Main.CHAR_KIND.ENE_GOBLIN);
                    break;
                case 8:
                    cw.Init(Main.CHAR_KIND.ENE_GOBLIN);
                    break;
                case 9:
                    cw.Init(Main.CHAR_KIND.ENE_GOBLIN);
                    break;
                case 10:
                    cw.Init(Main.CHAR_KIND.ENE_GOBLIN);
                    break;
                case 11:
                    cw.Init(Main.CHAR_KIND.ENE_GOBLIN_CF);
                    break;
                case 12:
                    cw.Init(Main.CHAR_KIND.ENE_GOBLIN_CF);
                    break;
                case 13:
                    cw.Init(Main.CHAR_KIND.ENE_GOBLIN_CF);
                    break;
                case 14:
                    cw.Init(Main.CHAR_KIND.ENE_GOBLIN_CF);
                    break;
                case 15:
                    cw.Init(Main.CHAR_KIND.ENE_GOBLIN_GD);
                    break;
                case 16:
                    cw.Init(Main.CHAR_KIND.ENE_GOBLIN_GD);
                    break;
                case 17:
                    cw.Init(Main.CHAR_KIND.ENE_GOBLIN_GD);
                    break;
                case 18:
                    cw.Init(Main.CHAR_KIND.ENE_GOBLIN_GD);
                    break;
                case 19:
                    cw.Init(Main.CHAR_KIND.ENE_MINOTAUR);
                    break;
            }

            cw.Act_cAct = ActPlayer.ActList[(int)CWManager.AnmKind.Stand];
            cw.SetUpdateFunction(new CharWork.ExecAlgo(Update));
            // Placeholder position; SetParm replaces it.
            cw.chrPos.X = 100;
            cw.chrPos.Y = 100;
            cw.CW_Group = CharWork.CW_GROUP.MONSTER;

            // Stats always come from the GOBLIN entry whatever kind was rolled, with no
            // player-count scaling.
            cw.Prm_MaxHP = Main.EnemyParms[(int)Main.EnemyAlgoKind.GOBLIN].MaxHP[Main.GAME_Difficulty];
            cw.Prm_HP = cw.Prm_MaxHP;

            cw.Prm_WalkSpeed = Main.EnemyParms[(int)Main.EnemyAlgoKind.GOBLIN].WalkSpeed[Main.GAME_Difficulty];

            cw.Prm_BaseAtk = Main.EnemyParms[(int)Main.EnemyAlgoKind.GOBLIN].BaseAtk[Main.GAME_Difficulty];
            cw.Prm_BaseDef = Main.EnemyParms[(int)Main.EnemyAlgoKind.GOBLIN].BaseDef[Main.GAME_Difficulty];
        }

        private static unsafe void Update(Main main, CharWork cw)
        {
            //FBWユニオンのアクセッサ（クリアすると自身が消えるので）
            fixed (uint* fptr = &cw.arrayFreeBuffer[0])
            {
                FBW* fbw = (FBW*)fptr;

                CWManager.Anm_UpdateAnimation(cw, 1);	//int 引数はスピード

                Calc_Damage(cw);

                switch (cw.Act_cAct.Act_ActKind)
                {
                    //停止
                    case CWManager.AnmKind.Stand:
                        //リセット
                        if (cw.Act_newAct == true)
                        {
                            cw.Act_newAct = false;
                        }
                        break;

                    //走っている
                    case CWManager.AnmKind.Walk:
                        //リセット
                        if (cw.Act_newAct == true)
                        {
                            cw.Act_newAct = false;
                        }

                        //移動制限値よりも上の場合は移動
                        if (fbw->MyPosition.Y < cw.chrPos.Y)
                        {
                            cw.chrPos += fbw->WalkWay * fbw->WalkSpeed;
                        }
                        else
                        {
                            fbw->isYure = true;
                            // Once home, the position snaps to MyPosition so an overshoot from the
                            // last step is removed.
                            cw.chrPos = fbw->MyPosition;

                            if (fbw->isYure == true)
                            {
                                fbw->YureValue += 0.05f;
                                // Phase grows 0.05 per frame, giving a sideways swing of up to 3
                                // pixels with a period of about 126 frames.
                                cw.chrPos.X = fbw->MyPosition.X + ((float)Math.Sin(fbw->YureValue) * 3);
                            }
                        }

                        break;

                    //死んでる
                    case CWManager.AnmKind.Dead:
                        //リセット
                        if (cw.Act_newAct == true)
                        {
                            cw.Act_newAct = false;

                            // Runs once on entering Dead; the knock-back strength is twice the
                            // damage received this frame, read before it is cleared at the end of
                            // Update.
                            CWManager.BlowChara(cw, ref cw.Prm_GetDmg_EnemyPos, cw.Prm_GetDmg_Point * 2);
                        }

                        // Velocity grows 10% each frame with 0.2 added downward, so the body
                        // speeds up as it falls.
                        cw.chrVelocity *= 1.1f;
                        cw.chrVelocity.Y += 0.2f;
                        
                        //画面から出ていたら戻る
                        if (cw.chrPos.Y > 360)
                        {
                            cw.chrPos.X = fbw->MyPosition.X + rnd.Next(-50, 50);
                            fbw->WalkWay = fbw->MyPosition - cw.chrPos;
                            fbw->WalkWay.Normalize();

                            CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Walk, ref cw.chrDir);
                            // Draw layer returns to 5 after the death layer of 6 set in
                            // Calc_Damage.
                            cw.chrDrawLayer = 5;
                        }

                        break;
                }

                cw.Prm_GetDmg_Point = 0;
            }
        }

        public static unsafe void SetParm(CharWork cw, ref Vector2 Pos)
        {
            //FBWユニオンのアクセッサ（クリアすると自身が消えるので）
            fixed (uint* fptr = &cw.arrayFreeBuffer[0])
            {
                FBW* fbw = (FBW*)fptr;

                // rnd.Next(-2, 2) yields -2 to 1; Pos is passed by ref, so the caller's vector is
                // shifted too.
                Pos.Y += rnd.Next(-2, 2);

                fbw->MyPosition = Pos;

                cw.chrPos = Pos;
                // Start point is 50 to 449 pixels below home and -50 to 49 pixels to the side.
                cw.chrPos.Y += rnd.Next(50, 450);
                cw.chrPos.X += rnd.Next(-50, 50);

                // Unit vector from start to home, scaled by WalkSpeed each frame in the Walk case.
                fbw->WalkWay = fbw->MyPosition - cw.chrPos;
                fbw->WalkWay.Normalize();

                cw.chrDir = Vector2.Zero;
                // Faces up, toward home, when the Walk animation starts.
                cw.chrDir.Y = -1;
                CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Walk, ref cw.chrDir);
            }
        }

        /// <summary>
        /// Update calls this version: subtracts damage, and at HP 0 or below switches to Dead,
        /// raises the draw layer and spawns a death-hit effect if a free work exists.
        /// </summary>
        protected static void Calc_Damage(CharWork cw)
        {
            if (cw.Prm_GetDmg_Point > 0)
            {
                cw.Prm_HP -= cw.Prm_GetDmg_Point;

                if (cw.Prm_HP <= 0)
                {
                    //死んだ時
                    CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Dead, ref cw.chrDir);

                    cw.chrDrawLayer = 6;

                    CharWork new_cw = CWManager.GetWork();
                    // GetWork returns null when none is free; the effect is then skipped but the
                    // death still happens.
                    if (new_cw != null)
                    {
                        EFF_Hit.Init(new_cw);
                        EFF_Hit.SetParm(new_cw, ref cw.chrPos, EFF_Hit.HIT_TYPE.DEATH_HIT);
                    }
                }
                else if (!cw.Prm_isDamageRegist)
                {
                    CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Damage, ref cw.chrDir);
                }
            }
        }
    }
}
