/*
 * Controls a balloon that sways near the top of the screen and drops monsters. Init starts it 128
 * units above its resting height, with its state in FBW on the free buffer, and attaches Update.
 * Update lowers the balloon, sways it with two sine waves and returns it to its standing animation
 * after each drop. ShootGoblin picks a left, center or right drop point, hands the monster to
 * MonsterShoot, registers it and plays the matching animation. GetOut makes Update raise the
 * balloon until it is unregistered.
 */
using System;
using Microsoft.Xna.Framework;
using LanveNo.System;
using LanveNo.GameSystem;
using LanveNo.Action;

namespace LanveNo.EnemyAlgo
{
    public partial class Goblin_Balloon : MonsterBase
    {
        //リアクション
        private enum AnimList
        {
            Stand_LP,		//通常
            Shoot_Center,		//中心爆弾落下
            Shoot_Left,		//左爆弾落下
            Shoot_Right,		//右爆弾落下
        };


        /// <summary>
        /// Random is used only as the exclusive upper bound in ShootGoblin, so it is never picked
        /// itself.
        /// </summary>
        public enum ShootWay
        {
            Left,		//左
            Center,		//中心
            Right,		//右
            Random		//ランダム
        };


        private static Random rnd = new Random();
        /// <summary>
        /// ShootGoblin adds the balloon's X to these offsets; the Y values are used as given.
        /// </summary>
        private static Vector2 RightBomb = new Vector2(80, 64);
        private static Vector2 CenterBomb = new Vector2(0, 112);
        private static Vector2 LeftBomb = new Vector2(-80, 64);

        /// <summary>
        /// BasePos is the position before sway, SinValue is the sway phase, and isGetOut is set by
        /// GetOut.
        /// </summary>
        private struct FBW
        {
            public float SinValue;
            public Vector2 BasePos;
            public bool isGetOut;
        };

        public static unsafe bool Init(CharWork cw)
        {
            fixed (uint* pFreeBuffer = cw.arrayFreeBuffer)
            {
                FBW* wp = (FBW*)pFreeBuffer;
                wp->BasePos = new Vector2(256, -128);
                wp->SinValue = 0;
                wp->isGetOut = false;
            }
            cw.Init(Main.CHAR_KIND.ENE_GOBLIN_BALLOON);
            // Uses the Stand entry of ActPlayer.ActList; this same Act is passed back on every
            // animation change.
            cw.Act_cAct = ActPlayer.ActList[(int)CWManager.AnmKind.Stand];
            cw.SetUpdateFunction(Update);
            // Update overwrites chrPos from BasePos each frame, so after its first run the balloon
            // sits near (256,-128) plus sway.
            cw.chrPos.X = 100;
            cw.chrPos.Y = 0;

            cw.CW_Group = CharWork.CW_GROUP.EFFECT;
            cw.chrDrawLayer = 7;

            return true;

        }

        public static void SetParm(CharWork cw, ref Vector2 Pos)
        {			//クエストによってセットされるパラメータ群　場所は決め打ち
            cw.chrPos = Pos;


            return;

        }

        public static unsafe void GetOut(CharWork cw)
        {
            fixed (uint* pFreeBuffer = cw.arrayFreeBuffer)
            {
                FBW* wp = (FBW*)pFreeBuffer;
                wp->isGetOut = true;

                SoundManager.PlaySE(SoundManager.SEList.SE40_BalloonFlying, 3, 2);
            }
        }

        //モンスターを気球から投げ落とす（場所は気球の下の左・中心・右からランダム）
        public static bool ShootGoblin(CharWork balloon, CharWork cw, Main.CHAR_KIND kind)
        {
            // With no balloon, the monster's work is released and false is returned, so callers
            // must not use cw after a false result.
            if (balloon == null)
            {
                CWManager.ReleaseWork(cw);
                return false;
            }

            Vector2 TargetPos;
            AnimList Anim;
            // rnd.Next(3) yields 0, 1 or 2, which map to Left, Center and Right; default catches
            // Right.
            switch ((ShootWay)rnd.Next((int)ShootWay.Random))
            {
                case ShootWay.Left:
                    TargetPos = LeftBomb;
                    Anim = AnimList.Shoot_Left;
                    break;
                case ShootWay.Center:
                    TargetPos = CenterBomb;
                    Anim = AnimList.Shoot_Center;
                    break;
                default:
                    TargetPos = RightBomb;
                    Anim = AnimList.Shoot_Right;
                    break;
            }
            //落下先は気球の定位置（画面上端）から
            TargetPos.X += balloon.chrPos.X;

            MonsterShoot.SetPerm(cw, ref balloon.chrPos, ref TargetPos, kind);
            // The monster leaves the EFFECT group the balloon uses and is registered as a monster.
            cw.CW_Group = CharWork.CW_GROUP.MONSTER;
            GameManager.MON_RegistMonsterCW(cw);

            CWManager.Anm_SetAnim_EFF(balloon, (int)Anim, balloon.Act_cAct);

            return true;
        }

        private static unsafe void Update(Main main, CharWork cw)
        {
            fixed (uint* pFreeBuffer = cw.arrayFreeBuffer)
            {
                FBW* wp = (FBW*)pFreeBuffer;

                CWManager.Anm_UpdateAnimation(cw);

                //投下が終わったら通常に戻る
                if (cw.spAnmNum != (int)AnimList.Stand_LP && cw.spLoopCounter > 0)
                {
                    CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.Stand_LP, cw.Act_cAct);
                }

                if (wp->isGetOut)
                {
                    //上空へ飛び去り、見えなくなったら除籍
                    wp->BasePos.Y -= 1.5f;
                    // From a base of 1.0, rising 1.5 per frame passes -128 after 87 frames. The
                    // return skips the sway update on that last frame.
                    if (wp->BasePos.Y < -128)
                    {
                        GameManager.MON_UnregistGobBalloon();
                        return;
                    }
                }
                else if (wp->BasePos.Y < 0)
                {
                    //定位置（画面上端）まで降りてくる
                    wp->BasePos.Y += 1.5f;
                }

                //ゆらゆら
                wp->SinValue += 0.02f;
                // Horizontal sway is ±32 with a period of about 314 frames (2π/0.02); vertical
                // sway is ±4 and three times faster.
                cw.chrPos.X = wp->BasePos.X + (float)Math.Sin(wp->SinValue) * 32;
                cw.chrPos.Y = wp->BasePos.Y + (float)Math.Sin(wp->SinValue * 3) * 4;
            }
        }

       
    }
}
