using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using LanveNo.System;
using LanveNo.GameSystem;
using LanveNo.Action;

namespace LanveNo.EnemyAlgo
{
    //姫
    public static class Princess
    {

        public enum AnimList
        {
            Stand,
            Damage,
            Damage_LP,
            Happy,
            Walk_UP,
            Bye,
            MAX
        };


        static int seed;
        #region パラメータ

        const int MAX_HP = 300;		//姫の最大HP
        const int MAX_HEART_COUNT = 10;	//ハートの最大数
        static int HeartCount;				//姫の周りに表示するハートの数
        static float HeartLength;			//姫の周りに表示するハートの基準距離
        static float HeartLength_value;	//ハートの位置の変化量
        static float Rotate;				//回転角度
        static float Rot_Speed;			//回転速度
        #endregion


        static CharWork[] CW_Hearts = new CharWork[MAX_HEART_COUNT];

        //行動（喜ぶ）
        public static bool BeHappy(CharWork cw)
        {
            if (cw.spAnmNum != (int)AnimList.Damage)
            {
                if (cw.spAnmNum != (int)AnimList.Happy)
                {
                    CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.Happy, PriAct, true, true, false);
                }
                return true;
            }
            return false;
        }


        //値を指定数値でリセットする
        public static void SetLoveCircle(int NewHeartCount)
        {
            if (NewHeartCount > MAX_HEART_COUNT)
            {
                HeartCount = MAX_HEART_COUNT;
            }
            else
            {
                HeartCount = NewHeartCount;
            }

            HeartLength = 5;
            HeartLength_value = 1.5f;
            Rot_Speed = 1;

        }


        //-------
        //回復
        public static void Heal(CharWork cw, int HealPoint)
        {
            cw.Prm_HP += HealPoint;

            if (cw.Prm_HP > MAX_HP)
            {
                cw.Prm_HP = MAX_HP;
            }

            Interface.SetPrincessParm_HP(cw.Prm_HP ,MAX_HP);

            return;
        }


        static Act PriAct = new Act();
    }
}
