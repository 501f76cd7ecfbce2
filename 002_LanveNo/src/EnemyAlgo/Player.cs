using System;
using Microsoft.Xna.Framework;
using LanveNo.System;
using LanveNo.Action;

namespace LanveNo.EnemyAlgo
{
    public static partial class Player
    {
        /// <summary>
        /// 自動エイム設定用のフレームサイクル
        /// </summary>
        public const int BARRICADE_EXEC_TIMER = 60;

        /// <summary>
        /// ダメージレベルが最大になった時に「ラブ・フラッシュ！」をやるまでの時間
        /// </summary>
        private const int MAX_LOVE_FLASH_TIMER = 20;

        /// <summary>
        /// 外観の設定
        /// </summary>
        private enum PLINFO_AnimList
        {
            _1P_Red = 0,
            _1P_Blue = 1,
            _1P_Pink = 2,
            _1P_Green = 3,
            _2P_Red = 4,
            _2P_Blue = 5,
            _2P_Pink = 6,
            _2P_Green = 7,
            _3P_Red = 8,
            _3P_Blue = 9,
            _3P_Pink = 10,
            _3P_Green = 11,
            _4P_Red = 12,
            _4P_Blue = 13,
            _4P_Pink = 14,
            _4P_Green = 15,
        }

        /// <summary>
        /// プレイヤー用フリーバッファ
        /// </summary>
        private unsafe struct FBW
        {
            public Int32 CancelDelay;
            public Int32 PlIndex;
            public Int32 RespawnDelay;
            public Main.CLASS_KIND CharaClass;
            public Main.COLOR_KIND CharaColor;
            public Int32 GeneralCounter;
            public Vector2 MAG_LastDir;
            public Int32 MAG_FlameDamage;
            public Int32 BarricadeSetTimer;
            public Int32 SKL0LV;            //プレイヤー能力に関するレベル値
            public Int32 SKL1LV;            //プレイヤー能力に関するレベル値
            public Int32 SKL2LV;            //プレイヤー能力に関するレベル値
            public Int32 SKL3LV;            //プレイヤー能力に関するレベル値
            public Int32 MP_RegenerateTimer;//MP再生用のタイマー
            public Int32 HP_RegenerateTimer;
            public Int32 GetDamageLevel;
            public Int32 LoveFlash_Timer;
        }

        private static Int32 seed = 0;
        private static global::System.Random rnd;
        private static Single AmazonStep = 1.0F;

        public static void Init(CharWork cw, Main.CLASS_KIND Pl_Class, Main.COLOR_KIND Pl_Color, Int32 PlIndex)
        {
            rnd = new Random(seed++);

            unsafe
            {
                fixed (UInt32* pfBuf = &cw.arrayFreeBuffer[0])
                {
                    FBW* pfbw = (FBW*)pfBuf;
                    pfbw->PlIndex = PlIndex;
                    pfbw->RespawnDelay = 0;
                    pfbw->CharaClass = Pl_Class;
                    pfbw->CharaColor = Pl_Color;
                    pfbw->MP_RegenerateTimer = Main.GAME_MP_REGENERATE_TIME[Main.GAME_Difficulty];
                    pfbw->SKL0LV = 0;
                    pfbw->SKL1LV = 0;
                    pfbw->SKL2LV = 0;
                    pfbw->SKL3LV = 0;

                    cw.Prm_MaxHP = (Int32)Main.CHARA_MaxHP[(Int32)Pl_Class];
                    cw.Prm_HP = cw.Prm_MaxHP;
                    cw.Prm_MP = cw.Prm_MaxMP;
                    cw.Prm_FireRegist = 0.3F;
                    cw.Prm_WalkSpeed = Main.CHARA_WalkSpeed[(Int32)Pl_Class];
                    cw.Prm_Weight = Main.CHARA_Weight[(Int32)Pl_Class];
                    pfbw->CancelDelay = Main.CHARA_CancelFrame[(Int32)Pl_Class];
                    pfbw->GeneralCounter = 0;
                    pfbw->BarricadeSetTimer = BARRICADE_EXEC_TIMER;
                    pfbw->GetDamageLevel = 0;
                    pfbw->LoveFlash_Timer = MAX_LOVE_FLASH_TIMER;
                }
            }
            cw.Init((Main.CHAR_KIND)(1 + ((Int32)Pl_Class * 4) + (Int32)Pl_Color));

            cw.Act_cAct = ActPlayer.ActList[(Int32)CWManager.AnmKind.Stand];
            cw.CW_Group = CharWork.CW_GROUP.PLAYER;
            cw.SetUpdateFunction(Update);
        }


        public static Int32 GetPLIndex(CharWork cw)
        {
            unsafe
            {
                fixed (UInt32* pfBuf = &cw.arrayFreeBuffer[0])
                {
                    FBW* pfbw = (FBW*)pfBuf;
                    return (pfbw->PlIndex);
                }
            }
        }

        private static void RideOnCatapult(CharWork cw)
        {
            unsafe
            {
                fixed (UInt32* pfBuf = &cw.arrayFreeBuffer[0])
                {
                    FBW* pfbw = (FBW*)pfBuf;
                    Int32 cID = FieldManager.GetCharIDFromPosition((Int32)cw.chrPos.X + 16, (Int32)cw.chrPos.Y + 16);

                    if (cID >= 0)
                    {
                        CharWork tcw = CWManager.GetCharWorkByID(cID);
                        if ((tcw.kind == Main.CHAR_KIND.EF_CATAPULT) && (Catapult.RideOnCatapult(tcw, cw, pfbw->PlIndex, true)))
                        {
                            GameManager.PL_RideOnValkyrie(pfbw->PlIndex, true);
                        }
                    }
                }
            }
        }

        private static void SetBarricade(CharWork cw)
        {
            Vector2 chkPos;
            unsafe
            {
                fixed (UInt32* pfBuf = &cw.arrayFreeBuffer[0])
                {
                    FBW* pfbw = (FBW*)pfBuf;
                    if ((GameStick.intPadHold[pfbw->PlIndex] & 0x8000u) > 0)
                    {
                        chkPos = cw.chrPos + (cw.chrDir * 32.0F);

                        pfbw->BarricadeSetTimer--;
                        GameManager.GMINFO_DisplayGameInfo(pfbw->PlIndex, ref chkPos, pfbw->BarricadeSetTimer);

                        if (pfbw->BarricadeSetTimer < 0)
                        {
                            pfbw->BarricadeSetTimer = BARRICADE_EXEC_TIMER;
                        }
                    }
                    else
                    {
                        GameManager.GMINFO_UnDisplayGameInfo(pfbw->PlIndex);
                        pfbw->BarricadeSetTimer = BARRICADE_EXEC_TIMER;
                        GameManager.GMINFO_CheckCatpultInfo(ref cw.chrPos, pfbw->PlIndex);
                    }
                }
            }
        }

        /// <summary>
        /// プレイヤー能力に関する変数を設定する。
        /// </summary>
        public static void SetParm_SKLLevel(CharWork cw, Int32 SKL0, Int32 SKL1, Int32 SKL2, Int32 SKL3)
        {
            Single oldRate;
            unsafe
            {
                fixed (UInt32* pfBuf = &cw.arrayFreeBuffer[0])
                {
                    FBW* pfbw = (FBW*)pfBuf;
                    pfbw->SKL0LV = SKL0;
                    pfbw->SKL1LV = SKL1;
                    pfbw->SKL2LV = SKL2;
                    pfbw->SKL3LV = SKL3;

                    switch (pfbw->CharaClass)
                    {
                        case Main.CLASS_KIND.FIGHTER:
                            oldRate = (Single)cw.Prm_HP / (Single)cw.Prm_MaxHP;
                            cw.Prm_MaxHP = (Int32)(Main.CHARA_MaxHP[(Int32)pfbw->CharaClass] * Main.SKL_F0_MaxHP[SKL0]);
                            cw.Prm_HP = (Int32)(cw.Prm_MaxHP * oldRate);
                            cw.Prm_Weight = Main.CHARA_Weight[(Int32)pfbw->CharaClass] * Main.SKL_F0_Weight[pfbw->SKL0LV];
                            cw.Prm_isDamageRegist = Main.SKL_F0_DamageRegist[pfbw->SKL0LV];
                            cw.Prm_BaseAtk = Main.SKL_F1_ATK[pfbw->SKL1LV];
                            break;
                        case Main.CLASS_KIND.AMAZON:
                            cw.Prm_Weight = Main.CHARA_Weight[(Int32)pfbw->CharaClass] * Main.SKL_A0_Weight[pfbw->SKL0LV];
                            cw.Prm_BaseAtk = Main.SKL_A1_ATK[pfbw->SKL1LV];
                            cw.Prm_BaseDef = Main.SKL_A0_Def[pfbw->SKL0LV];
                            break;
                        case Main.CLASS_KIND.MAGE:
                            cw.Prm_FireRegist = Main.SKL_M0_RegistFire[pfbw->SKL0LV];
                            cw.Prm_BaseAtk = Main.SKL_M1_ATK[pfbw->SKL1LV];
                            cw.Prm_BaseDef = Main.SKL_M0_DefUp[pfbw->SKL0LV];
                            break;
                        case Main.CLASS_KIND.NINJA:
                            cw.Prm_BaseAtk = Main.SKL_N1_ATK[pfbw->SKL1LV];
                            cw.Prm_BaseDef = Main.SKL_N2_Def[pfbw->SKL2LV];
                            break;
                    }
                }
            }
        }
    }
}
