using System;
using Microsoft.Xna.Framework;


using LanveNo;
using LanveNo.System;
using LanveNo.Action;

/*
 *ポスターウォルドの召喚したバザーソウの制御全般をおこなう
 * 
 * このエフェクトはフィールド制御をおこなわない
 * 
 * スーパーアタックなのでプレイヤーの持ち物
 * 
 * 空間規制をしないのでエフェクト同士の当たり判定で処理をおこなう
 */
namespace LanveNo.EnemyAlgo
{
    public static partial class EF_Bazzsaw
    {
        #region 静的メンバ
        const int BOOMERAN_ROLL_RADIUS = 20;//ブーメランキャラの中心から回転まで
        static int seed = 0;
        static float DEFAULT_SPEED = 6.0f;
        static LanveNo.Action.Act act =new LanveNo.Action.Act();
        private static int[] cBuzzsawCount = new int[4];
        #endregion

        #region buffer構造体
        private struct FBW
        {
            public int PlIndex;
            public float Speed;
            public int BoomerangLife;
            public Vector2 PlShadowPos;
            public bool isRightWay;
        }
        #endregion

        #region 初期化関数
        public static unsafe void Init(CharWork cw)
        {
            seed++;
            cw.Init(Main.CHAR_KIND.EF_SP_ATK);
            cw.chrDrawLayer = 6;
            cw.SetUpdateFunction(Update);
            fixed (uint* pbuffer = cw.arrayFreeBuffer)
            {
                FBW* pFBW = (FBW*)pbuffer;
                pFBW->Speed = DEFAULT_SPEED;
                pFBW->BoomerangLife = 100;
            }
            act.DmgCol_HasDmgCol = false;
            act.AtkCol_HasAtkCol = true;
            act.AtkCol_Prop = Action.Act.COL_GROUP.PL_FLYING;
            act.AtkCol_Size = 24;
            act.AtkCol_Damage = 4;
            switch (GameManager.PL_Count)
            {
                case 2:
                    act.AtkCol_Damage = 5;
                    break;
                case 3:
                    act.AtkCol_Damage = 4;
                    break;
                case 4:
                    act.AtkCol_Damage = 3;
                    break;
            }
            //ワーク構造体を使えない関数があるので、非ワークで関数作成
            CWManager.Anm_SetAnim_EFF(cw, 2, act);
        }
        #endregion

        public static unsafe void SetParm(CharWork cw, int PlayerIndex, ref Vector2 Pos, ref Vector2 Dir, int BoomerangLife)
        {
            unsafe//ワーク構造体を定義して使いやすいようにする
            {
                fixed (uint* pbuffer = cw.arrayFreeBuffer)
                {
                    FBW* pFBW = (FBW*)pbuffer;
                    pFBW->PlIndex = PlayerIndex;
                    pFBW->PlShadowPos = Pos;
                    pFBW->BoomerangLife = BoomerangLife;
                    cw.chrDir = Dir*1.2f;
                    cw.chrPos = Pos+(Dir*BOOMERAN_ROLL_RADIUS);
                    if (Dir.X > 0)
                    {
                        pFBW->isRightWay = true;
                    }
                    else
                    {
                        pFBW->isRightWay = false;
                    }
                    cBuzzsawCount[PlayerIndex]++;
                }
            }
        }

        public static void ResetParm()
        {
            for (int i = 0; i < cBuzzsawCount.Length; i++) cBuzzsawCount[i] = 0;
        }

        public static int GetCurrentBuzzsaw(int PlayerIndex)
        {
            if (PlayerIndex >= 0 && PlayerIndex < 4)
            {
                return cBuzzsawCount[PlayerIndex];
            }
            return -1;
        }
    }
}
