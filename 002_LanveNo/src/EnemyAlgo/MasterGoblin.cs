using System;


using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using LanveNo;
using LanveNo.Action;
using LanveNo.System;

namespace LanveNo.EnemyAlgo
{
    public partial class MasterGoblin : MonsterBase  
    {
        // 静的に確保するワークの構造体
        struct FBW
        {
            public int DamagePoint;
            public int FlashTimer;
            public bool isRightWay; 

            public float JumpSpeed;

            public float Length;
            public Vector2 WayVec;

            public Vector2 LastPos;
            public Vector2 NextPos;

            public Vector2 CrntPos;

            public int GobShoot_Timer;
            public int CtpltCrsh_Timer;
            public int BigFlame_Timer;
            public int WaitTimer;
            public int Fire_DamageCount;

            
            public Vector2 FireWay;
            public Vector2 CatPos; // スタンプした位置       
        }


        //------------------------------------ 定数
        private static Random rnd = new Random();

        private static Act StandACT = new Act();
        private static Act StumpACT = new Act();
        private static Act DeadACT = new Act();  

        private enum AnimList
        {
            STAND,
            JUMP_READY,
            JUMP,
            LANDING,
            ATTACK1,
            DEAD,
            ATTACK2_ST,
            ATTACK2_LP,
            ATTACK2_ED,
            DAMAGE,
            WALK1,
            WALK2,
            WALK3,
            ATTACK3,
            MAX
        }
        
        private const int CTPLT_CRSHR_WAITTIME = 800;
        private const int BIGFLAME_WAITTIME = 300;
        private static int GOBSHOOT_WAITTIMER = 400;
        private const float WALK_LENGTH = 24.0f;
        
        // ゴブリムの口の位置
        private static Vector2 MOUTH_OFFSET = new Vector2(16f, -30f);

        private const int FIRE_DAMAGECOUNT = -8;

        //------------------------------------

        //---------------------------------------------------
        //
        public static unsafe bool Init( CharWork cw )
        {
            cw.Init(Main.CHAR_KIND.ENE_MASTER_GOBLIN);

            fixed (uint* lpFreeBuffer = cw.arrayFreeBuffer)
            {
                FBW* fbw = (FBW*)lpFreeBuffer;
                fbw->WaitTimer = 0;
                fbw->DamagePoint = 0;
                fbw->isRightWay = true;

                //
                fbw->LastPos = new Vector2(60, -100);
                fbw->NextPos = new Vector2(60,  80);

                fbw->WayVec = fbw->NextPos - fbw->LastPos;
                fbw->Length = fbw->WayVec.Length();

                fbw->WayVec.Normalize();

                fbw->CrntPos = fbw->LastPos;
                cw.chrPos = fbw->LastPos;


                fbw->GobShoot_Timer = GOBSHOOT_WAITTIMER;
                fbw->CtpltCrsh_Timer = 400;
                fbw->BigFlame_Timer = BIGFLAME_WAITTIME;
                fbw->FlashTimer = 0;
                fbw->Fire_DamageCount = FIRE_DAMAGECOUNT;;



                
                {
                    // 通常のダメージ判定
                    StandACT.DmgCol_Shape = Act.COL_SHAPE.SQUARE;
                    StandACT.DmgCol_SizeHeight = 60;
                    StandACT.DmgCol_Size = 110;
                    StandACT.DmgCol_Pos_OTHER = new Vector2(0f, -16f);
                    StandACT.DmgCol_Prop = Act.COL_GROUP.ENEMY;
                    
                    // 地面を叩いた時の判定
                    StumpACT.DmgCol_Shape = Act.COL_SHAPE.SQUARE;
                    StumpACT.DmgCol_SizeHeight = 60;
                    StumpACT.DmgCol_Size = 110;
                    StumpACT.DmgCol_Pos_OTHER = new Vector2(0f, -16f);
                    StumpACT.DmgCol_Prop = Act.COL_GROUP.ENEMY;

                    StumpACT.AtkCol_HasAtkCol = true;
                    StumpACT.AtkCol_Shape = Act.COL_SHAPE.SQUARE;
                    StumpACT.AtkCol_SizeHeight = 32;
                    StumpACT.AtkCol_Size = 80;
                    StumpACT.AtkCol_Pos_OTHER = new Vector2(0f, 0f);
                    StumpACT.AtkCol_Prop = Act.COL_GROUP.ENEMY;
                    StumpACT.AtkCol_EndFrame = 12;
                    StumpACT.AtkCol_KnockBack =  0.75f;
                    StumpACT.AtkCol_Lv = 10;
                    StumpACT.AtkCol_Damage = 5;


    
                    // デッド用のフラッシュ後の攻撃判定
                    DeadACT.AtkCol_HasAtkCol = true;
                    DeadACT.AtkCol_Prop = Act.COL_GROUP.PL_FLYING;
                    DeadACT.AtkCol_Size = 32*40;
                    DeadACT.AtkCol_StartFrame = 1;
                    DeadACT.AtkCol_EndFrame = 3;
                    DeadACT.AtkCol_Damage = 100;
                    DeadACT.DmgCol_HasDmgCol = false;
                }


                CWManager.Anm_SetAnim_EFF( cw, (int)AnimList.JUMP_READY, null );
                cw.SetUpdateFunction(Update);             // 通常ルーチンを 設定して 更新開始

                cw.chrWay = CharWork.CharWay.OTHER;       // 左右逆転しない

                cw.CW_Group = CharWork.CW_GROUP.OBJECT;

                // エネミーパラメータより
                cw.Prm_MaxHP = (int)(Main.EnemyParms[(int)Main.EnemyAlgoKind.MASTER_GOBLIN].MaxHP[Main.GAME_Difficulty]
                                    * Main.EnemyParms[(int)Main.EnemyAlgoKind.MASTER_GOBLIN].MultiPlay_HP_Value[GameManager.PL_Count - 1]);
                cw.Prm_HP = cw.Prm_MaxHP;  

                cw.Prm_WalkSpeed = Main.EnemyParms[(int)Main.EnemyAlgoKind.MASTER_GOBLIN].WalkSpeed[Main.GAME_Difficulty];
                cw.Prm_BaseAtk = Main.EnemyParms[(int)Main.EnemyAlgoKind.MASTER_GOBLIN].BaseAtk[Main.GAME_Difficulty]
                                    * Main.EnemyParms[(int)Main.EnemyAlgoKind.MASTER_GOBLIN].MultiPlay_Atk_Value[GameManager.PL_Count - 1];
                cw.Prm_BaseDef = Main.EnemyParms[(int)Main.EnemyAlgoKind.MASTER_GOBLIN].BaseDef[Main.GAME_Difficulty];

                cw.Prm_FireRegist = 0.35f;
            }

            return true;
        }


        //---------------------------------------------------
        //
        public static void SetParm( CharWork cw, ref Vector2 Pos )
        {
            cw.chrPos = Pos;
        }



        //---------------------------------------------------
        //
        protected static unsafe void Calc_Damage( CharWork cw )
        {
            fixed (uint* lpFreeBuffer = cw.arrayFreeBuffer)
            {
                FBW* fbw =(FBW*)lpFreeBuffer;

                if (cw.Prm_GetDmg_Point > 0)
                {
                    cw.Prm_HP -= cw.Prm_GetDmg_Point;

                    fbw->FlashTimer = 10;

                    if (cw.Prm_HP <= 0)
                    {
                        // コンボAdd
                        if ((cw.Prm_GetDmg_LastAttackerCW != null) && (cw.Act_cAct.Act_ActKind != CWManager.AnmKind.Dead))
                        {
                            CharWork pcw = GameManager.PL_GetCW_byCWID(cw.Prm_GetDmg_LastAttackerCW.CW_ID);
                            if (pcw != null)
                            {
                                cw.OwnerCW = pcw;
                            }
                        }

                        // DEAD
                        CWManager.Anm_SetAnim_EFF(cw, 5, DeadACT);

                        // コンボAdd
                        GameManager.Combo_Add(ref cw.chrPos);
                        
                        SoundManager.PlaySE(SoundManager.SEList.SE15_BossDead, 9, 9);
                        fbw->FlashTimer = 0;
                    }

                    cw.Prm_GetDmg_Point = 0;

                    // 効果HitStop
                    CWManager.Chr_SetHitStop(cw, 8);
                }
            }
        }
    }
}
