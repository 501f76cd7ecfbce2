/*
 * Spawns and drives a goblin that belongs to the last boss's child group. Init fills a movement
 * struct laid over the character's free buffer, reads stats from the enemy table, registers
 * Update, and tries to place the goblin just outside one edge of the field. Each frame, Update
 * advances the animation and applies pending damage through Calc_Damage. It then hands the stored
 * targets and wait timer to Walker_Update by reference, so any changes stay in the buffer, and
 * finally clears the damage point.
 */
namespace LanveNo.EnemyAlgo
{
    public partial class Goblin2 : MonsterBase
    {
        private static global::System.Random rnd = new global::System.Random();

        /// <summary>
        /// Target positions and the wait timer are kept here between frames, and Walker_Update
        /// receives them by reference through the pinned pointer.
        /// </summary>
        private struct FBW
        {
            public Microsoft.Xna.Framework.Vector2 FinalTargetPos;
            public Microsoft.Xna.Framework.Vector2 CurrentTargetPos;
            public int WaitTimer;
        }

        public static bool Init(System.CharWork cw)
        {
            unsafe
            {
                fixed (uint* pBuffer = cw.arrayFreeBuffer)
                {
                    FBW* pFreeWork;
                    pFreeWork = (FBW*)pBuffer;
                    pFreeWork->FinalTargetPos = new Microsoft.Xna.Framework.Vector2(0, 0);
                    pFreeWork->CurrentTargetPos = new Microsoft.Xna.Framework.Vector2(0, 0);
                    pFreeWork->WaitTimer = 0;
                }
            }

            cw.Init(Main.CHAR_KIND.ENE_GOBLIN);

            cw.Act_cAct = Action.Act_Goblin.ActList[(int)System.CWManager.AnmKind.Stand];

            cw.CW_Group = System.CharWork.CW_GROUP.LASTBOSS_CHILD;

            // Table rows are indexed by difficulty and by player count minus one, so one player
            // reads entry 0 and PL_Count must be at least 1. HP is truncated to int after the
            // multiplier is applied.
            cw.Prm_MaxHP = (int)(Main.EnemyParms[(int)Main.EnemyAlgoKind.GOBLIN2].MaxHP[Main.GAME_Difficulty] * Main.EnemyParms[(int)Main.EnemyAlgoKind.GOBLIN2].MultiPlay_HP_Value[System.GameManager.PL_Count - 1]);
            cw.Prm_HP = cw.Prm_MaxHP;
            cw.Prm_WalkSpeed = Main.EnemyParms[(int)Main.EnemyAlgoKind.GOBLIN2].WalkSpeed[Main.GAME_Difficulty];
            cw.Prm_BaseAtk = Main.EnemyParms[(int)Main.EnemyAlgoKind.GOBLIN2].BaseAtk[Main.GAME_Difficulty] * Main.EnemyParms[(int)Main.EnemyAlgoKind.GOBLIN2].MultiPlay_Atk_Value[System.GameManager.PL_Count - 1];
            cw.Prm_BaseDef = Main.EnemyParms[(int)Main.EnemyAlgoKind.GOBLIN2].BaseDef[Main.GAME_Difficulty];

            cw.SetUpdateFunction(Update);

            int SpawnDirection = 0;
            // Makes up to 50 tries. Each try adds 0 to 11 to a running total and uses the total
            // modulo 4 to pick an edge: 0 is above the top at Y -64 with X in 0..480, 1 is below
            // at Y 416, 2 is left at X -64 with Y in 0..320, and 3 is right at X 576. For example,
            // rolls of 5 then 7 give totals 5 (bottom) and 12 (top).
            for (int i = 0; i < 50; i++)
            {
                SpawnDirection += rnd.Next(12);
                if (SpawnDirection % 4 == 0)
                {
                    cw.chrPos.X = rnd.Next(0, 16) * 32;
                    cw.chrPos.Y = -64;
                }
                else if (SpawnDirection % 4 == 1)
                {
                    cw.chrPos.X = rnd.Next(0, 16) * 32;
                    cw.chrPos.Y = 416;
                }
                else if (SpawnDirection % 4 == 2)
                {
                    cw.chrPos.X = -64;
                    cw.chrPos.Y = rnd.Next(0, 11) * 32;
                }
                else
                {
                    cw.chrPos.X = 576;
                    cw.chrPos.Y = rnd.Next(0, 11) * 32;
                }

                // Succeeds only when FieldManager takes the cell for this ID; otherwise another
                // edge and cell are tried.
                if (System.FieldManager.SetNewPosition((int)cw.chrPos.X, (int)cw.chrPos.Y, cw.CW_ID))
                {
                    return true;
                }
            }
            // When all tries fail, the work goes back to the pool and false tells the caller not
            // to use cw.
            System.CWManager.ReleaseWork(cw);
            return false;
        }

        private static void Update(Main main, System.CharWork cw)
        {
            unsafe
            {
                fixed (uint* pBuffer = cw.arrayFreeBuffer)
                {
                    FBW* pFreeWork = (FBW*)pBuffer;

                    // The animation runs at double step when survive mode and acceleration are
                    // both on.
                    System.CWManager.Anm_UpdateAnimation(cw, Main.GAME_isSURVIVEMODE && Main.GAME_isACCEL ? 2 : 1);
                    Calc_Damage(cw);
                    Walker_Update(cw, ref pFreeWork->FinalTargetPos, ref pFreeWork->CurrentTargetPos, ref pFreeWork->WaitTimer,
                                  System.CWManager.AnmKind.Atk01, System.CWManager.AnmKind.Atk02);
                    // Cleared after Calc_Damage has read it, so each hit is applied once.
                    cw.Prm_GetDmg_Point = 0;
                }
            }
        }

        /// <summary>
        /// Sets the position without claiming the cell in FieldManager, unlike the edge placement
        /// in Init.
        /// </summary>
        public static void SetParm(System.CharWork cw, ref Microsoft.Xna.Framework.Vector2 Pos)
        {
            cw.chrPos = Pos;
        }

        /// <summary>
        /// Only positive damage counts here. At zero HP, the goblin's field cells are cleared, the
        /// death animation is drawn on layer 6, and a death hit effect is spawned if a free work is
        /// available. Otherwise the damage animation plays, unless the character resists damage.
        /// Hit stop is applied in both cases.
        /// </summary>
        protected static void Calc_Damage(System.CharWork cw)
        {
            if (cw.Prm_GetDmg_Point > 0)
            {
                cw.Prm_HP -= cw.Prm_GetDmg_Point;

                if (cw.Prm_HP <= 0)
                {
                    LanveNo.System.FieldManager.RemoveAll(cw.CW_ID);

                    LanveNo.System.CWManager.Anm_SetAnim_CHR(cw, LanveNo.System.CWManager.AnmKind.Dead, ref cw.chrDir);
                    cw.chrDrawLayer = 6;

                    System.CharWork EffWork = System.CWManager.GetWork();
                    if (EffWork != null)
                    {
                        EFF_Hit.Init(EffWork);
                        EFF_Hit.SetParm(EffWork, ref cw.chrPos, EFF_Hit.HIT_TYPE.DEATH_HIT);
                    }
                }
                else if (!cw.Prm_isDamageRegist)
                    LanveNo.System.CWManager.Anm_SetAnim_CHR(cw, LanveNo.System.CWManager.AnmKind.Damage, ref cw.chrDir);

                System.CWManager.Chr_SetHitStop(cw, Main.GAME_HIT_STOP_8FRAME);
            }
        }

    }
}
