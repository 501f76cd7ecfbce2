/*
 * Minimal enemy skeleton. Init zeroes an FBW record laid over the character's free buffer, sets
 * kind PL_BASE, the first action in ActList and position (100, 100), and registers Update as the
 * per-frame callback. Stats come from the GOBLIN row for the current difficulty, with no
 * player-count scaling.
 */
using System;
using Microsoft.Xna.Framework;

namespace LanveNo.EnemyAlgo
{
    /// <summary>
    /// テンプレートサンプル
    /// </summary>
    public partial class MonsterTemplate : MonsterBase
    {
        private static Random rnd = new Random();

        /// <summary>
        /// Twenty bytes laid over arrayFreeBuffer, so that buffer needs at least five uint slots.
        /// </summary>
        private struct FBW
        {
            public Vector2 FinalTargetPos;
            public Vector2 CurrentTargetPos;
            public int WaitTimer;
        }

        public static void Init(System.CharWork cw)
        {
			unsafe{
			fixed (uint* buf = &cw.arrayFreeBuffer[0]) {
			FBW* fbw = (FBW*)buf;
            fbw->FinalTargetPos = new Vector2(0, 0);
            fbw->CurrentTargetPos = new Vector2(0, 0);
            fbw->WaitTimer = 0;
				}
			}

            cw.Init(Main.CHAR_KIND.PL_BASE);
            cw.Act_cAct = Action.ActPlayer.ActList[0];
            cw.SetUpdateFunction(new System.CharWork.ExecAlgo(Update));

            cw.chrPos.X = 100;
            cw.chrPos.Y = 100;

            cw.CW_Group = System.CharWork.CW_GROUP.MONSTER;
            cw.Prm_MaxHP = Main.EnemyParms[(int)Main.EnemyAlgoKind.GOBLIN].MaxHP[Main.GAME_Difficulty];
            cw.Prm_HP = cw.Prm_MaxHP;
            cw.Prm_WalkSpeed = Main.EnemyParms[(int)Main.EnemyAlgoKind.GOBLIN].WalkSpeed[Main.GAME_Difficulty];
            cw.Prm_BaseAtk = Main.EnemyParms[(int)Main.EnemyAlgoKind.GOBLIN].BaseAtk[Main.GAME_Difficulty];
            cw.Prm_BaseDef = Main.EnemyParms[(int)Main.EnemyAlgoKind.GOBLIN].BaseDef[Main.GAME_Difficulty];
        }

        /// <summary>
        /// Call after Init to replace the default (100, 100) position.
        /// </summary>
        public static void SetParm(System.CharWork cw, ref Vector2 Pos)
        {
            cw.chrPos = Pos;
        }

    }
}
