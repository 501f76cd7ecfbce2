/*
 * Spawns a monster at a position just outside one edge of the field and runs it each frame through
 * the Walker_ helpers. Init overlays the FBW struct on the free buffer, loads stats from the enemy
 * table and sets a 0.25 fire resistance. It then tries up to 50 edge positions until
 * FieldManager.SetNewPosition accepts one, and releases the work if none is accepted. Update
 * chains the animation step, damage, damage-resist timing, fire timing and movement, passing FBW
 * fields by reference so their counters persist between frames.
 */
using Microsoft.Xna.Framework;

using LanveNo.System;
using LanveNo.Action;

namespace LanveNo.EnemyAlgo
{
    public partial class EN_Daemon : MonsterBase
    {
        static global::System.Random rnd = new global::System.Random();
        /// <summary>
        /// These values seed the counters handed to Walker_RegistDamage; REGIST_DAMAGE_LIMIT also
        /// caps the number of spawn attempts in Init.
        /// </summary>
        private const int REGIST_DAMAGE_TIME = 10;
        private const int REGIST_DAMAGE_LIMIT = 50;
        /// <summary>
        /// Frame period passed to Walker_StartFire; FireWait starts at this value.
        /// </summary>
        private const int FIREWAIT = 240;


        private struct FBW
        {
            public Vector2 FinalTargetPos;
            public Vector2 CurrentTargetPos;
            public int WaitTimer;
            public int FireWait;
            public int RegistDamageLimit;
            public int RegistDamageTime;
        }

        public unsafe static bool Init(CharWork cw)
        {
            fixed (uint* ptr = &cw.arrayFreeBuffer[0])
            {
                FBW* pWK = (FBW*)ptr;
                pWK->FinalTargetPos = new Vector2(0, 0);
                pWK->CurrentTargetPos = new Vector2(0, 0);
                pWK->WaitTimer = 0;
                pWK->FireWait = FIREWAIT;
                pWK->RegistDamageLimit = REGIST_DAMAGE_LIMIT;
                pWK->RegistDamageTime = REGIST_DAMAGE_TIME;
            }

            cw.Init(Main.CHAR_KIND.ENE_DAEMON);


            //	パラメータは別途に設定
            cw.Act_cAct = ActPlayer.ActList[(int)CWManager.AnmKind.Stand];
            cw.SetUpdateFunction(Update);

            cw.CW_Group = CharWork.CW_GROUP.MONSTER;

            //	ＨＰ
            //HP は　int 値です。
            cw.Prm_MaxHP = (int)(Main.EnemyParms[(int)Main.EnemyAlgoKind.DAEMON].MaxHP[Main.GAME_Difficulty] * Main.EnemyParms[(int)Main.EnemyAlgoKind.DAEMON].MultiPlay_HP_Value[GameManager.PL_Count - 1]);
            cw.Prm_HP = cw.Prm_MaxHP;
            if (Main.GAME_isSURVIVEMODE && Main.GAME_isACCEL)
            {
                cw.Prm_WalkSpeed = Main.EnemyParms[(int)Main.EnemyAlgoKind.DAEMON].WalkSpeed[Main.GAME_Difficulty] * 2.0f;
            }
            else
            {
                cw.Prm_WalkSpeed = Main.EnemyParms[(int)Main.EnemyAlgoKind.DAEMON].WalkSpeed[Main.GAME_Difficulty];
            }
            // Attack is the table value times the multiplayer factor, truncated to int;
            // accelerated survival mode changes only the walk speed, which it doubles.
            cw.Prm_BaseAtk = (int)((float)(Main.EnemyParms[(int)Main.EnemyAlgoKind.DAEMON].BaseAtk[Main.GAME_Difficulty]) * Main.EnemyParms[(int)Main.EnemyAlgoKind.DAEMON].MultiPlay_Atk_Value[GameManager.PL_Count - 1]);
            cw.Prm_BaseDef = Main.EnemyParms[(int)Main.EnemyAlgoKind.DAEMON].BaseDef[Main.GAME_Difficulty];

            cw.Prm_FireRegist = 0.25f;
            cw.Prm_isDamageRegist = true;	//	出現してもＨｉｔするまでダメージは食らわない

            {
                int SpawnDirection = 0;
                // Each try adds 0 to 11 to SpawnDirection and takes it modulo 4 to pick an edge: 0
                // is the top (Y -64), 1 the bottom (Y 416), 2 the left (X -64) and 3 the right (X
                // 576). The other coordinate is a random multiple of 32, X from 0 to 480 or Y from
                // 0 to 320.
                for (int RegistCounter = 0; RegistCounter < REGIST_DAMAGE_LIMIT; RegistCounter++)
                {
                    SpawnDirection += rnd.Next(12);

                    if ((SpawnDirection % 4) == 0)
                    {
                        cw.chrPos.X = rnd.Next(0, 16) * 32;
                        cw.chrPos.Y = 0 - 64;
                    }
                    else if ((SpawnDirection % 4) == 1)
                    {
                        cw.chrPos.X = rnd.Next(0, 16) * 32;
                        cw.chrPos.Y = 13 * 32;
                    }
                    else if ((SpawnDirection % 4) == 2)
                    {
                        cw.chrPos.X = 0 - 64;
                        cw.chrPos.Y = rnd.Next(0, 11) * 32;
                    }
                    else
                    {
                        cw.chrPos.X = 18 * 32;
                        cw.chrPos.Y = rnd.Next(0, 11) * 32;
                    }
                    if (FieldManager.SetNewPosition((int)cw.chrPos.X, (int)cw.chrPos.Y, cw.CW_ID))
                    {
                        return (true);
                    }

                }
                // After 50 rejected positions the work is released and false is returned, so the
                // caller must not keep using cw.
                CWManager.ReleaseWork(cw);

                return (false);
            }
        }

        //	溜まったダメージでのけぞり、FIREWAITごとに近くの敵へ火の玉を吐く
        private unsafe static void Update(Main main, CharWork cw)
        {
            fixed (uint* ptr = &cw.arrayFreeBuffer[0])
            {
                FBW* pWK = (FBW*)ptr;
                Vector2 FireDir;

                // In accelerated survival mode the animation advances two steps per frame.
                CWManager.Anm_UpdateAnimation(cw, Main.GAME_isSURVIVEMODE && Main.GAME_isACCEL ? 2 : 1);
                Calc_Damage(cw);
                Walker_RegistDamage(cw, ref pWK->RegistDamageLimit, ref pWK->RegistDamageTime, REGIST_DAMAGE_LIMIT, REGIST_DAMAGE_TIME);

                Walker_StartFire(cw, ref pWK->FireWait, FIREWAIT, out FireDir);
                //	火吹きアニメの終わりに火の玉
                if (cw.Act_cAct.Act_ActKind == CWManager.AnmKind.Atk02 && cw.spLoopCounter > 0)
                {
                    Walker_ShootFire(cw, cw.chrDir, EF_FireBall.FIREBALL_TYPE.FIREBALL_S_ENEMY, 3.0f, 1);
                }

                Walker_Update(cw, ref pWK->FinalTargetPos, ref pWK->CurrentTargetPos, ref pWK->WaitTimer,
                              CWManager.AnmKind.Atk01, CWManager.AnmKind.Atk01);
                // Clears pending damage at frame end so the same points are never applied twice.
                cw.Prm_GetDmg_Point = 0;
            }
        }

        /// <summary>
        /// Sets the position directly, without the FieldManager.SetNewPosition check that Init
        /// uses.
        /// </summary>
        public static void SetParm(CharWork cw, ref Vector2 Pos)
        {
            cw.chrPos = Pos;
        }
    }
}
