/*
 * Drives a player's summoned buzzsaw. After Init and SetParm, it curves outward around its thrower
 * for BoomerangLife frames, shifting each frame by however far the thrower moved. Then it flies
 * straight back and frees itself on arrival. A static per-player counter rises in SetParm and
 * falls on that release, and GetCurrentBuzzsaw reports it. The attack settings live in one static
 * Act that every saw shares.
 */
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
        /// <summary>
        /// The distance from the thrower at which SetParm places a new saw.
        /// </summary>
        const int BOOMERAN_ROLL_RADIUS = 20;//ブーメランキャラの中心から回転まで
        static int seed = 0;
        static float DEFAULT_SPEED = 6.0f;
        /// <summary>
        /// Every saw shares this Act, so the damage set by the latest Init applies to all of them.
        /// </summary>
        static LanveNo.Action.Act act =new LanveNo.Action.Act();
        /// <summary>
        /// Holds one slot per player index. SetParm and Update index it directly, so PlayerIndex
        /// must be 0–3.
        /// </summary>
        private static int[] cBuzzsawCount = new int[4];
        /// <summary>
        /// At 0.1 rad per frame, a full circle takes about 63 frames.
        /// </summary>
        const float BOOMERANG_CURVE = 0.1f;//1フレームに曲がる角度（ラジアン）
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
                // SetParm overwrites this with the caller's lifetime.
                pFBW->BoomerangLife = 100;
            }
            act.DmgCol_HasDmgCol = false;
            act.AtkCol_HasAtkCol = true;
            act.AtkCol_Prop = Action.Act.COL_GROUP.PL_FLYING;
            act.AtkCol_Size = 24;
            act.AtkCol_Damage = 4;
            // Damage per hit by player count: 4 for one player, 5 for two, 4 for three and 3 for
            // four.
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

        #region 自動処理関数
        static unsafe void Update(Main main, CharWork cw)
        {
            fixed (uint* pbuffer = cw.arrayFreeBuffer)
            {
                FBW* pFBW = (FBW*)pbuffer;
                CWManager.Anm_UpdateAnimation(cw, 1);
                //一回りしたら同じ敵にもまた当たる
                if (cw.spLoopCounter > 0)
                {
                    CWManager.Anm_SetAnim_EFF(cw, 2, act);
                }

                //投げたPLが動いた分だけ一緒に動く
                cw.chrPos += cw.OwnerCW.chrPos - pFBW->PlShadowPos;
                pFBW->PlShadowPos = cw.OwnerCW.chrPos;

                if (pFBW->BoomerangLife > 0)
                {
                    //曲がりながら飛び、PLの周りを回り続ける
                    pFBW->BoomerangLife--;
                    float rad = pFBW->isRightWay ? BOOMERANG_CURVE : -BOOMERANG_CURVE;
                    float cos = (float)Math.Cos(rad);
                    float sin = (float)Math.Sin(rad);
                    // A standard 2D rotation of chrDir by rad, which keeps its length at 1.2 times
                    // the length of Dir.
                    cw.chrDir = new Vector2(cw.chrDir.X * cos - cw.chrDir.Y * sin, cw.chrDir.X * sin + cw.chrDir.Y * cos);
                    cw.chrPos += cw.chrDir * pFBW->Speed;
                }
                else
                {
                    //寿命が来たらPLの手元に戻る
                    Vector2 toPl = pFBW->PlShadowPos - cw.chrPos;
                    float length = toPl.Length();
                    // Each return step is Speed × 1.2, which is 7.2 pixels at the default speed
                    // and matches this threshold, so the saw is caught within one step instead of
                    // overshooting.
                    if (length <= pFBW->Speed * 1.2f)
                    {
                        cBuzzsawCount[pFBW->PlIndex]--;
                        CWManager.ReleaseWork(cw);
                        return;
                    }
                    cw.chrDir = toPl * (1.2f / length);
                    cw.chrPos += cw.chrDir * pFBW->Speed;
                }
            }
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
            // Zeroes all four counts without touching any saw works that are still alive.
            for (int i = 0; i < cBuzzsawCount.Length; i++) cBuzzsawCount[i] = 0;
        }

        public static int GetCurrentBuzzsaw(int PlayerIndex)
        {
            if (PlayerIndex >= 0 && PlayerIndex < 4)
            {
                return cBuzzsawCount[PlayerIndex];
            }
            // -1 marks an invalid index, so it can be told apart from a real count of zero.
            return -1;
        }
    }
}
