/*
 * Spawns a fire-breathing boss enemy at a random screen edge and runs its per-frame behaviour.
 * Init overlays the FBW struct onto the CharWork's free buffer to hold per-enemy state between
 * frames, scales stats by difficulty and player count, then tries up to 50 edge positions before
 * giving up and releasing the work. Update runs animation, damage, damage resistance, the fire
 * attack timing and walking in that order, and clears the frame's received damage last.
 */
using System;
using LanveNo.Action;
using LanveNo.System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using SpxSprite;

namespace LanveNo.EnemyAlgo
{
    public partial class EN_Daemon_Hell : MonsterBase
    {
        static Random rnd = new Random();
        const int FLAME_HIT_COL_FRAME = -8;		//攻撃が当たる最初のフレーム		実行時には-1しています!
        const int REGIST_DAMAGE_TIME = 10;		//●ヒット時までにかかる時間
        const int REGIST_DAMAGE_LIMIT = 60;		//ダメージの蓄積限界
        const int FIREWAIT = 240;				//少なくともこれだけまたないと起動しない

        /// <summary>
        /// Per-enemy state kept inside cw.arrayFreeBuffer through a pointer cast, so it lives as
        /// long as the CharWork and is reached again each frame.
        /// </summary>
        struct FBW
        {
            public Vector2 FinalTargetPos;
            public Vector2 CurrentTargetPos;
            public int WaitTimer;
            //炎放射ようの待ち時間（240未満だと炎放射は起動しない）
            public int FireWait;
            public int RegistDamageLimit;
            public int RegistDamageTime;
            public Vector2 LastDir_Flame;	//プレイヤーを向いたときの方向ベクトルを保存
            /// <summary>
            /// Negative while counting up to the frame that releases the fireball; once it reaches
            /// 0 it stays there until the next attack start resets it.
            /// </summary>
            public int FlameHitCol_Counter;	//攻撃が当たるときになったらToルーチンを起動させる。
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

                fbw->FireWait = FIREWAIT;
                fbw->RegistDamageLimit = REGIST_DAMAGE_LIMIT;
                fbw->RegistDamageTime = REGIST_DAMAGE_TIME;
            }



            cw.Init(Main.CHAR_KIND.ENE_DAEMON_HELL);
            cw.Act_cAct = ActPlayer.ActList[(int)CWManager.AnmKind.Stand];
            cw.SetUpdateFunction(new CharWork.ExecAlgo(Update));
            cw.CW_Group = CharWork.CW_GROUP.MONSTER;

            //マルチプレイ時、人数に応じてHP変動
            cw.Prm_MaxHP = (int)(Main.EnemyParms[(int)Main.EnemyAlgoKind.DAEMON_HELL].MaxHP[Main.GAME_Difficulty] * Main.EnemyParms[(int)Main.EnemyAlgoKind.DAEMON_HELL].MultiPlay_HP_Value[GameManager.PL_Count - 1]);
            cw.Prm_HP = cw.Prm_MaxHP;

            //サバイバルの場合、最初から最速移動
            if (Main.GAME_isSURVIVEMODE && Main.GAME_isACCEL)
            {
                cw.Prm_WalkSpeed = Main.EnemyParms[(int)Main.EnemyAlgoKind.DAEMON_HELL].WalkSpeed[Main.GAME_Difficulty] * 2;
            }
            else
            {
                //通常
                cw.Prm_WalkSpeed = Main.EnemyParms[(int)Main.EnemyAlgoKind.DAEMON_HELL].WalkSpeed[Main.GAME_Difficulty];
            }

            cw.Prm_BaseAtk = (int)(Main.EnemyParms[(int)Main.EnemyAlgoKind.DAEMON_HELL].BaseAtk[Main.GAME_Difficulty] * Main.EnemyParms[(int)Main.EnemyAlgoKind.DAEMON_HELL].MultiPlay_Atk_Value[GameManager.PL_Count - 1]);
            cw.Prm_BaseDef = Main.EnemyParms[(int)Main.EnemyAlgoKind.DAEMON_HELL].BaseDef[Main.GAME_Difficulty];

            //ボスクラスは温度に極めて強く、弱体化するまで状態異常は免疫で。
            cw.Prm_FireRegist = 0.2f;
            cw.Prm_isDamageRegist = true;

            int SpawnDirection = 0;
            // SpawnDirection accumulates rnd.Next(12), so its value mod 4 picks the edge: 0 top (Y
            // -64), 1 bottom (Y 416), 2 left (X -64), 3 right (X 576), with the free coordinate on
            // a 32-pixel grid.
            for(int a=0;a<50;a++){
            	SpawnDirection += rnd.Next (12);
            	if(SpawnDirection % 4 == 0){
            		cw.chrPos.X = rnd.Next (0,16) * 32;
            		cw.chrPos.Y = -64;
            	}else if(SpawnDirection % 4 == 1){
            		cw.chrPos.X = rnd.Next (0,16) * 32;
            		cw.chrPos.Y = 416;
            	}else if(SpawnDirection % 4 == 2){
            		cw.chrPos.X = -64;
            		cw.chrPos.Y = rnd.Next (0,11) * 32;
            	}else{
            		cw.chrPos.X = 512 + 32 * 2;
            		cw.chrPos.Y = rnd.Next (0,11) * 32;
            	}
            	
            	// The first position FieldManager accepts ends the search with success.
            	if(FieldManager.SetNewPosition ((int)cw.chrPos.X,(int)cw.chrPos.Y,cw.CW_ID) == true){
            		return true;
            	}
            }
            
            //見つからなければ消す
            CWManager.ReleaseWork (cw);
            return false;
        }

        //溜まったダメージでのけぞり、FIREWAITごとに近くの敵へ炎を吐く
        static unsafe void Update(Main main, CharWork cw)
        {
            fixed (uint* fptr = &cw.arrayFreeBuffer[0])
            {
                FBW* fbw = (FBW*)fptr;
                Vector2 FireDir;

                // Animation runs at double speed in survival accelerated mode, matching the
                // doubled walk speed set in Init.
                CWManager.Anm_UpdateAnimation(cw, Main.GAME_isSURVIVEMODE && Main.GAME_isACCEL ? 2 : 1);
                Calc_Damage(cw);
                Walker_RegistDamage(cw, ref fbw->RegistDamageLimit, ref fbw->RegistDamageTime, REGIST_DAMAGE_LIMIT, REGIST_DAMAGE_TIME);

                //プレイヤーの方向を覚えて炎放射開始
                if (Walker_StartFire(cw, ref fbw->FireWait, FIREWAIT, out FireDir))
                {
                    fbw->LastDir_Flame = FireDir;
                    // Starts the counter at -9, so the fireball comes out after nine frames spent
                    // in the Atk02 animation.
                    fbw->FlameHitCol_Counter = FLAME_HIT_COL_FRAME - 1;
                }
                //当たるフレームになったら炎を出す
                if (cw.Act_cAct.Act_ActKind == CWManager.AnmKind.Atk02 && fbw->FlameHitCol_Counter < 0)
                {
                    fbw->FlameHitCol_Counter++;
                    if (fbw->FlameHitCol_Counter == 0)
                    {
                        // Fires only on the frame the counter hits 0, using the direction stored
                        // when the attack started rather than the current player position.
                        Walker_ShootFire(cw, fbw->LastDir_Flame, EF_FireBall.FIREBALL_TYPE.FIREBALL_L_ENEMY, 4.0f, 1);
                    }
                }

                Walker_Update(cw, ref fbw->FinalTargetPos, ref fbw->CurrentTargetPos, ref fbw->WaitTimer,
                              CWManager.AnmKind.Atk01, CWManager.AnmKind.Atk01);
                // Damage is consumed by Calc_Damage earlier this frame; clearing it here stops the
                // same hit being applied again next frame.
                cw.Prm_GetDmg_Point = 0;
            }
        }

        public static void SetParm(CharWork cw, ref Vector2 Pos)
        {
            cw.chrPos = Pos;
        }
    }
}
