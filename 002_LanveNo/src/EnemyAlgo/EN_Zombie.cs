/*
 * Creates and drives a zombie monster. Init fills the FBW movement state in the work's free buffer
 * and sets up the work. Stats come from EnemyParms, indexed by difficulty and by player count.
 * Init then plays the rise-up (Make) animation and tries up to 50 random cells, reserving one
 * through FieldManager.SetNewPosition. It returns false if no free cell was found. Each frame
 * Update steps the animation, applies damage and hands walking and attacking to Walker_Update with
 * the FBW targets, then clears the damage points.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using LanveNo.System;
using LanveNo.Action;

namespace LanveNo.EnemyAlgo
{
    public partial class EN_Zombie : MonsterBase
    {
        /// <summary>
        /// One Random is shared by every zombie and created with the default seed.
        /// </summary>
        static private Random rnd = new Random();

        //========================================
        // ブートブロックのワーク
        //========================================

        private struct FBW
        {
            /// <summary>
            /// Walker_Update gets these three fields by ref and keeps them across frames. They must
            /// survive between Update calls.
            /// </summary>
            public Vector2		FinalTargetPos;			//!< 最終目標地点
            public Vector2		CurrentTargetPos;		//!< 一時的な目標地点(8方向移動用
            public int			WaitTimer;
        }

        /// <summary>
        /// 初期化メソッド
        ///	この関数はプールで作られたキャラクタワークの初期化を行います
        /// per frameのアクションパターン、レイヤー、グループ等を初期化します。
        /// また、最初のアクションパターンを設定している箇所もあるので
        /// OAMポインタの初期値もセットしています。
        /// </summary>
        /// <param name="cw">CharWorkへの参照</param>
        public unsafe static bool Init(CharWork cw)
        {
            //========================================
            // フリーブロック配列を定義
            //========================================

            fixed ( UInt32 *flBufferPointer = cw.arrayFreeBuffer){

                // Pins the work's free buffer and views it as an FBW. The struct has to fit inside
                // arrayFreeBuffer.
                FBW *pFBuffer = (FBW *)flBufferPointer;

                pFBuffer->FinalTargetPos   = new Vector2(0,0);
                pFBuffer->CurrentTargetPos = new Vector2(0,0);
                pFBuffer->WaitTimer = 0;
            }

            cw.Init( Main.CHAR_KIND.ENE_ZOMBIE);

            //アクションパターンの初期値に表示する場合のアクションパターン番号
            cw.Act_cAct = ActPlayer.ActList[(int)CWManager.AnmKind.Stand];

            //アップデートファンクションの決定
            cw.SetUpdateFunction( Update );

            //キャラクタグループをモンスターに設定
            cw.CW_Group = CharWork.CW_GROUP.MONSTER;	//モンスターは全部ここ！

            //その他初期化
            cw.Prm_MaxHP		= (int)((Main.EnemyParms[(int)Main.EnemyAlgoKind.ZOMBIE].MaxHP[Main.GAME_Difficulty])*Main.EnemyParms[(int)Main.EnemyAlgoKind.ZOMBIE].MultiPlay_HP_Value[GameManager.PL_Count-1]);
            // MaxHP above is the difficulty's base HP times the multiplayer factor for PL_Count
            // players, truncated to int. For example, base 100 with factor 1.5 gives 150. PL_Count
            // must be at least 1 because the table is indexed with PL_Count-1.
            cw.Prm_HP			= cw.Prm_MaxHP;

            // Survive mode with accel triples walk speed, and Update also steps the animation by 2
            // in that mode.
            if( Main.GAME_isSURVIVEMODE && Main.GAME_isACCEL ){
                cw.Prm_WalkSpeed	= Main.EnemyParms[(int)Main.EnemyAlgoKind.ZOMBIE].WalkSpeed[Main.GAME_Difficulty]*3;
            }else{
                cw.Prm_WalkSpeed	= Main.EnemyParms[(int)Main.EnemyAlgoKind.ZOMBIE].WalkSpeed[Main.GAME_Difficulty];
            }

            // Attack is scaled by the same multiplayer table. Defense is not scaled.
            cw.Prm_BaseAtk		= Main.EnemyParms[(int)Main.EnemyAlgoKind.ZOMBIE].BaseAtk[Main.GAME_Difficulty]*
                                        Main.EnemyParms[(int)Main.EnemyAlgoKind.ZOMBIE].MultiPlay_Atk_Value[GameManager.PL_Count-1];
            cw.Prm_BaseDef		= Main.EnemyParms[(int)Main.EnemyAlgoKind.ZOMBIE].BaseDef[Main.GAME_Difficulty];

            //座標出力が反転されている場合、初期フレームを下向きにする
            Vector2 zVector = Vector2.UnitY;
            CWManager.Anm_SetAnim_CHR( cw, CWManager.AnmKind.Make, ref zVector);

            //初期出現位置の決定 X方向ランダム Y1*32~9*32が範囲
            for(int i=0; i<50;i++){

                // X falls in 32..448 and Y in 32..288, both in steps of 32.
                cw.chrPos.X = (1+rnd.Next(14))*32;
                cw.chrPos.Y = (1+rnd.Next(9))*32;

                // Moves spawns out of the middle. X 160..224 shifts left to 32..96, and X 256..352
                // shifts right to 384..480. For example, 192 becomes 64 and 288 becomes 416, so no
                // zombie starts between 160 and 352.
                if((cw.chrPos.X>4*32)&&(cw.chrPos.X<8*32)){
                    cw.chrPos.X -= 128;
                }else if((cw.chrPos.X<12*32)&&(cw.chrPos.X>=8*32)){
                    cw.chrPos.X += 128;
                }

                // SetNewPosition maps the pixel position to cell (X/32+2, Y/32+2) and claims it
                // only if the cell is empty. A taken cell costs one of the 50 tries.
                if( FieldManager.SetNewPosition( (int)cw.chrPos.X, (int)cw.chrPos.Y, cw.CW_ID) ){
                    //スポーン出来た
                    return true;
                }
            }
            //50回検索しに行ったら、一匹隠居するよ！
            return false;
        }

        /// <summary>
        /// 更新メソッド
        /// 起き上がり(Make)の後は歩いてお姫様やプレイヤーを襲う
        /// </summary>
        private unsafe static void Update(Main main, CharWork cw)
        {
            fixed ( UInt32 *flBufferPointer = cw.arrayFreeBuffer){

                FBW *pFBuffer = (FBW *)flBufferPointer;

                CWManager.Anm_UpdateAnimation( cw, Main.GAME_isSURVIVEMODE && Main.GAME_isACCEL ? 2 : 1 );
                // Calc_Damage must read this frame's Prm_GetDmg_Point before it is reset below.
                // Otherwise hits would be lost.
                Calc_Damage( cw );
                // Atk01 and Atk02 are the attack animations that Walker_Update may use for this
                // monster.
                Walker_Update( cw, ref pFBuffer->FinalTargetPos, ref pFBuffer->CurrentTargetPos, ref pFBuffer->WaitTimer,
                               CWManager.AnmKind.Atk01, CWManager.AnmKind.Atk02 );
                cw.Prm_GetDmg_Point = 0;
            }
        }

        public static void SetParm( CharWork cw, ref Vector2 Pos){

            cw.chrPos = Pos;
        }
    }
}
