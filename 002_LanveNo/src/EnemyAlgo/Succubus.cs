using System;
using Microsoft.Xna.Framework;
using LanveNo.System;
using LanveNo.Action;

namespace LanveNo.EnemyAlgo
{
    public partial class Succubus : MonsterBase
    {
        private static global::System.Random rnd = new Random();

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
                    if (Main.GAME_isSURVIVEMODE && Main.GAME_isACCEL)
                    {
                        cw.Prm_WalkSpeed = Main.EnemyParms[(Int32)Main.EnemyAlgoKind.SUCCUBUS].WalkSpeed[Main.GAME_Difficulty] * 2.0f;
                    }
                    else
                    {
                        cw.Prm_WalkSpeed = Main.EnemyParms[(Int32)Main.EnemyAlgoKind.SUCCUBUS].WalkSpeed[Main.GAME_Difficulty];
                    }
                    cw.Prm_BaseAtk = (Single)Main.EnemyParms[(Int32)Main.EnemyAlgoKind.SUCCUBUS].BaseAtk[Main.GAME_Difficulty] * Main.EnemyParms[(Int32)Main.EnemyAlgoKind.SUCCUBUS].MultiPlay_Atk_Value[GameManager.PL_Count - 1];
                    cw.Prm_BaseDef = Main.EnemyParms[(Int32)Main.EnemyAlgoKind.SUCCUBUS].BaseDef[Main.GAME_Difficulty];
                    cw.chrPos.X = fbw->FirstPoint.X;
                    cw.chrPos.Y = -32.0f;
                }
            }
            return (true);
        }

        public static void SetParm(CharWork cw, ref Vector2 Pos)
        {
            cw.chrPos = Pos;
        }
    }
}
