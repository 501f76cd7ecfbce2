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


        public enum ShootWay
        {
            Left,		//左
            Center,		//中心
            Right,		//右
            Random		//ランダム
        };


        private static Random rnd = new Random();
        private static Vector2 RightBomb = new Vector2(80, 64);
        private static Vector2 CenterBomb = new Vector2(0, 112);
        private static Vector2 LeftBomb = new Vector2(-80, 64);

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
            cw.Act_cAct = ActPlayer.ActList[0];
            cw.SetUpdateFunction(Update);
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

       
    }
}
