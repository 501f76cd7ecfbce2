/*
 * Sets up a queen enemy's work. A private FBW struct is laid over the work's free buffer to hold
 * per-instance movement and timer state, then the work gets its update function, its Make
 * animation, its group and its stats. The stats depend on difficulty and player count: survive
 * mode lowers max HP, and survive mode with accel on doubles walk speed. The spawn X comes from a
 * random point pushed away from the middle, and Y starts at -32. SetParm lets a caller overwrite
 * that position afterwards.
 */
using System;
using Microsoft.Xna.Framework;
using LanveNo.System;
using LanveNo.Action;

namespace LanveNo.EnemyAlgo
{
    /// <summary>
    /// エネミー個別アルゴリズム クラス
    /// </summary>
    public partial class Succubus_Queen : MonsterBase
    {
        /// <summary>
        /// Only a view of cw.arrayFreeBuffer through a pointer cast, so all its fields must fit
        /// within that buffer's bytes.
        /// </summary>
        private struct FBW
        {
            /// <summary>
            /// 最終目的地
            /// </summary>
            public Vector2 FinalTargetPos;
            /// <summary>
            /// 現在参照座標
            /// </summary>
            public Vector2 cPos;
            /// <summary>
            /// 移動方向
            /// </summary>
            public Vector2 cDir;
            /// <summary>
            /// ２点間の距離を格納
            /// </summary>
            public float Length;
            /// <summary>
            /// ウエイトタイマー
            /// </summary>
            public int WaitTimer;
            /// <summary>
            /// 配置場所
            /// </summary>
            public Vector2 FirstPoint;
            /// <summary>
            /// ゆれ具合
            /// </summary>
            public float Yure;
            /// <summary>
            /// ターゲット（猫さんの座標）
            /// </summary>
            public Vector2 CatPos;
            /// <summary>
            /// 猫さんを粉砕華麗にスルーする光玉を発射するまでのタイマー
            /// </summary>
            public int CatCrsh_Timer;
            /// <summary>
            /// 愛はポンピングマシーン
            /// </summary>
            public bool isLovePublish;
        }

        /// <summary>
        /// 粉砕華麗の画面外待機時間
        /// </summary>
        private const int CAT_CRUSH_TIME = 500;

        /// <summary>
        /// ランダム数の生成
        /// </summary>
        static Random rnd = new Random();


        /// <summary>
        /// 初期化関数
        /// </summary>
        /// <param name="cw">参照charwork</param>
        public static unsafe bool Init(CharWork cw)
        {
            // fixed pins the buffer so the FBW pointer stays valid, and the pointer must not be
            // used after this block ends.
            fixed (UInt32* pI = cw.arrayFreeBuffer)
            {
                FBW* pF = (FBW*)pI;
                pF->FinalTargetPos = new Vector2(0.0f, 0.0f);
                pF->cPos = new Vector2(0.0f, 0.0f);
                pF->WaitTimer = 0;
                pF->Yure = 0.0f;
                // Integer division gives 500 / 3 = 166, so the first count starts at a third of
                // CAT_CRUSH_TIME.
                pF->CatCrsh_Timer = CAT_CRUSH_TIME / 3;
                pF->isLovePublish = false;
                // X falls in 32..223 and Y in 32..143, and points past the midpoint are shifted
                // outward below. For example, X 200 becomes 456 and Y 100 becomes 276, while X 100
                // and Y 50 stay as they are.
                pF->FirstPoint = new Vector2(rnd.Next(32, 256 - 32), rnd.Next(32, 144));
                if (pF->FirstPoint.X > 256.0f / 2.0f)
                {
                    pF->FirstPoint.X += 256.0f;
                }
                if (pF->FirstPoint.Y > 176.0f / 2.0f)
                {
                    pF->FirstPoint.Y += 176.0f;
                }

                cw.Init(Main.CHAR_KIND.ENE_SUCCUBUS_QUEEN);  // CharWorkの初期化（必須）
                /* 
                 * Make
                 */
                CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Make, ref cw.chrDir);

                // Update関数の登録（そのキャラが働くためのもの）
                cw.SetUpdateFunction(Update);
                cw.CW_Group = CharWork.CW_GROUP.MONSTER;

                // ステータスの初期化

                // 残機増えた時はSurviveMode
                if (Main.GAME_isSURVIVEMODE)
                {
                    // Survive mode takes 100 plus 25 per difficulty step off the scaled HP, so
                    // difficulty 2 subtracts 150. PL_Count - 1 indexes the multiplayer factor, so
                    // PL_Count must be at least 1.
                    cw.Prm_MaxHP = (int)((float)Main.EnemyParms[(int)Main.EnemyAlgoKind.SUCCUBUS_QUEEN].MaxHP[Main.GAME_Difficulty]
                        * Main.EnemyParms[(int)Main.EnemyAlgoKind.SUCCUBUS_QUEEN].MultiPlay_HP_Value[GameManager.PL_Count - 1]) - (100 + Main.GAME_Difficulty * 25);
                }
                else
                {
                    cw.Prm_MaxHP = (int)((float)Main.EnemyParms[(int)Main.EnemyAlgoKind.SUCCUBUS_QUEEN].MaxHP[Main.GAME_Difficulty]
                        * Main.EnemyParms[(int)Main.EnemyAlgoKind.SUCCUBUS_QUEEN].MultiPlay_HP_Value[GameManager.PL_Count - 1]);
                }

                cw.Prm_HP = cw.Prm_MaxHP;
                if (Main.GAME_isSURVIVEMODE && Main.GAME_isACCEL)
                {
                    cw.Prm_WalkSpeed = Main.EnemyParms[(int)Main.EnemyAlgoKind.SUCCUBUS_QUEEN].WalkSpeed[Main.GAME_Difficulty] * 2.0f;
                }
                else
                {
                    cw.Prm_WalkSpeed = Main.EnemyParms[(int)Main.EnemyAlgoKind.SUCCUBUS_QUEEN].WalkSpeed[Main.GAME_Difficulty];
                }
                cw.Prm_BaseAtk = Main.EnemyParms[(int)Main.EnemyAlgoKind.SUCCUBUS_QUEEN].BaseAtk[Main.GAME_Difficulty]
                    * Main.EnemyParms[(int)Main.EnemyAlgoKind.SUCCUBUS_QUEEN].MultiPlay_Atk_Value[GameManager.PL_Count - 1];
                cw.Prm_BaseDef = Main.EnemyParms[(int)Main.EnemyAlgoKind.SUCCUBUS_QUEEN].BaseDef[Main.GAME_Difficulty];

                // Only X is taken from FirstPoint, and Y -32 puts the queen above the top.
                // FirstPoint.Y stays in the buffer.
                cw.chrPos.X = pF->FirstPoint.X;
                cw.chrPos.Y = -32.0f;
            }

            return true;
        }


        /// <summary>
        /// パラメータの設定
        /// </summary>
        /// <param name="cw">参照charwork</param>
        public static void SetParm(CharWork cw, ref Vector2 Pos)
        {
            cw.chrPos = Pos;
        }


        /// <summary>
        /// 更新関数（浮遊と３方向弾はサキュバス共通、クイーンは猫さんも粉砕する）
        /// </summary>
        /// <param name="cw">参照charwork</param>
        private static unsafe void Update(Main main, CharWork cw)
        {
            fixed (UInt32* pI = cw.arrayFreeBuffer)
            {
                FBW* pF = (FBW*)pI;

                // 倒されたら愛を振りまく
                if (cw.Act_cAct.Act_ActKind == CWManager.AnmKind.Dead && !pF->isLovePublish)
                {
                    pF->isLovePublish = true;
                    GameManager.Love_Publish(10, ref cw.chrPos);
                }

                if (!Succubus.UpdateFloating(cw, 3.5f, true, false))
                {
                    return;
                }

                switch (cw.Act_cAct.Act_ActKind)
                {
                    case CWManager.AnmKind.Stand:
                        // 猫さん（カタパルト）があれば粉砕弾の構え
                        pF->CatCrsh_Timer--;
                        if (pF->CatCrsh_Timer < 0)
                        {
                            pF->CatCrsh_Timer = CAT_CRUSH_TIME;
                            CharWork cat = CWManager.BAR_GetBarricadeCW(CWManager.BAR_TYPE.CATAPULT);
                            if (cat != null)
                            {
                                pF->CatPos = cat.chrPos;
                                cw.chrDir = pF->CatPos - cw.chrPos;
                                CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Atk02, ref cw.chrDir);
                            }
                        }
                        break;
                    case CWManager.AnmKind.Atk02:
                        cw.Act_newAct = false;
                        if (cw.spLoopCounter > 0)
                        {
                            CharWork nCw = CWManager.GetWork();
                            if (nCw != null)
                            {
                                Ctplt_Crusher.Init(nCw);
                                Ctplt_Crusher.SetParm(nCw, ref cw.chrPos, ref pF->CatPos);
                            }
                            pF->WaitTimer = 60 + rnd.Next(120);
                            CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Stand, ref cw.chrDir);
                        }
                        break;
                }
            }
        }
    }
}
