/*
 * Spawns a goblin-chief enemy at a random screen edge and drives it each frame with the shared
 * walker logic. Init fills the FBW state overlaid on cw.arrayFreeBuffer, sets HP, speed, attack
 * and defence from the enemy table scaled by difficulty and player count, then searches up to 50
 * edge positions. Update applies animation, damage and walking, then clears the received damage.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SpxSprite;
using LanveNo.System;
using LanveNo.Action;

namespace LanveNo.EnemyAlgo
{
    public partial class Goblin_Cheaf : MonsterBase
    {
        static Random rnd = new Random();

        /// <summary>
        /// Walker state stored in the CharWork's free buffer through a pointer cast; Update reads
        /// it back the same way.
        /// </summary>
        struct FBW
        {
            public Vector2 FinalTargetPos;
            public Vector2 CurrentTargetPos;
            public int WaitTimer;
        }

        public static unsafe bool Init(CharWork cw)
        {
            //FBWユニオンのアクセッサ（クリアすると自身が消えるので）
            fixed (uint* fptr = &cw.arrayFreeBuffer[0])
            {
                FBW* fbw = (FBW*)fptr;

                fbw->FinalTargetPos = new Vector2(0, 0);
                fbw->CurrentTargetPos = new Vector2(0, 0);
                fbw->WaitTimer = 0;
            }

            cw.Init(Main.CHAR_KIND.ENE_GOBLIN_CF);
            cw.Act_cAct = Act_Goblin.ActList[(int)CWManager.AnmKind.Stand];
            cw.CW_Group = CharWork.CW_GROUP.MONSTER;



            //マルチプレイ時、人数に応じてHP変動
            cw.Prm_MaxHP = (int)(Main.EnemyParms[(int)Main.EnemyAlgoKind.GOBLIN_CHIEF].MaxHP[Main.GAME_Difficulty] * Main.EnemyParms[(int)Main.EnemyAlgoKind.GOBLIN_CHIEF].MultiPlay_HP_Value[GameManager.PL_Count - 1]);
            cw.Prm_HP = cw.Prm_MaxHP;

            //サバイバルの場合、最初から最速移動
            if (Main.GAME_isSURVIVEMODE && Main.GAME_isACCEL)
            {
                cw.Prm_WalkSpeed = Main.EnemyParms[(int)Main.EnemyAlgoKind.GOBLIN_CHIEF].WalkSpeed[Main.GAME_Difficulty] * 2;

                //ゴブリンチーフはサバイバル時弱体化。
                cw.Prm_BaseAtk = Main.EnemyParms[(int)Main.EnemyAlgoKind.GOBLIN_CHIEF].BaseAtk[Main.GAME_Difficulty] * Main.EnemyParms[(int)Main.EnemyAlgoKind.GOBLIN_CHIEF].MultiPlay_Atk_Value[GameManager.PL_Count - 1] * 0.75f;
            }
            else
            {
                //通常
                cw.Prm_WalkSpeed = Main.EnemyParms[(int)Main.EnemyAlgoKind.GOBLIN_CHIEF].WalkSpeed[Main.GAME_Difficulty];

                //ゴブリンチーフはここで設定
                cw.Prm_BaseAtk = Main.EnemyParms[(int)Main.EnemyAlgoKind.GOBLIN_CHIEF].BaseAtk[Main.GAME_Difficulty] * Main.EnemyParms[(int)Main.EnemyAlgoKind.GOBLIN_CHIEF].MultiPlay_Atk_Value[GameManager.PL_Count - 1];
            }

            cw.Prm_BaseDef = Main.EnemyParms[(int)Main.EnemyAlgoKind.GOBLIN_CHIEF].BaseDef[Main.GAME_Difficulty];



            // The update function is registered before the spawn search, and the work is released
            // anyway if no spot is found.
            cw.SetUpdateFunction(new CharWork.ExecAlgo(Update));

            int SpawnDirection = 0;

            for (int a = 0; a < 50; a++)
            {
                // Adding rnd.Next(12) and taking mod 4 chooses top, bottom, left or right edge;
                // positions are multiples of 32 off-screen by 64 pixels on the chosen side.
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
                    cw.chrPos.X = 512 + 32 * 2;
                    cw.chrPos.Y = rnd.Next(0, 11) * 32;
                }

                if (FieldManager.SetNewPosition((int)cw.chrPos.X, (int)cw.chrPos.Y, cw.CW_ID) == true)
                {
                    return true;
                }
            }

            //見つからなければ消す
            CWManager.ReleaseWork(cw);
            return false;
        }

        static unsafe void Update(Main main, CharWork cw)
        {
            fixed (uint* fptr = &cw.arrayFreeBuffer[0])
            {
                FBW* fbw = (FBW*)fptr;

                CWManager.Anm_UpdateAnimation(cw, Main.GAME_isSURVIVEMODE && Main.GAME_isACCEL ? 2 : 1);
                Calc_Damage(cw);
                Walker_Update(cw, ref fbw->FinalTargetPos, ref fbw->CurrentTargetPos, ref fbw->WaitTimer,
                              CWManager.AnmKind.Atk01, CWManager.AnmKind.Atk02);
                // Resets the damage taken this frame so Calc_Damage does not apply it twice.
                cw.Prm_GetDmg_Point = 0;
            }
        }

        public static void SetParm(CharWork cw, ref Vector2 Pos)
        {
            cw.chrPos = Pos;
        }
    }
}
