/*
 * Defines a static table of Act records, each describing one action: its kind, speed, friction,
 * animation, attack and damage hit areas, and sound. Init replaces the list and appends one filled
 * Act. Callers then read ActList by position, so the order of the Add calls fixes each entry's
 * index.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using LanveNo.System;

namespace LanveNo.Action
{
    class _Act_Template
    {

        /// <summary>
        /// Null until Init runs, and each call to Init replaces it with a new list.
        /// </summary>
        public static List<Act> ActList;

        public static void Init()
        {
            ActList = new List<Act>();
            Act act;

            //// 通常
            act									= new Act();
            act.Act_ActKind						= CWManager.AnmKind.Stand;					// 行動種類
            act.Act_Velocity					= 0.0f;												// 移動速度
            act.Act_Friction					= 0.95f;											// 空中摩擦
            act.Anm_AnmNum						= CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Stand];	// 行動時の画像
            act.Anm_ResetFrame					= true;												// フレーム初期化（行動変更時に最初からアニメを再生する）
            act.Anm_PlayLoop					= true;												// ループ
            act.AtkCol_HasAtkCol				= false;										// 攻撃判定があるかどうか
            // The value -1 marks unset start and end frames for the attack area, the damage area
            // and the sound alike.
            act.AtkCol_StartFrame				= -1;											// 攻撃判定発生フレーム
            act.AtkCol_EndFrame					= -1;											// 攻撃判定消滅フレーム
            act.AtkCol_Pos_DOWN					= new Vector2(0,0);							// 下向き攻撃判定オフセット
            act.AtkCol_Pos_UP					= new Vector2(0,0);							// 上向き攻撃判定オフセット
            act.AtkCol_Pos_RIGHT				= new Vector2(0,0);							// 右向き攻撃判定オフセット
            act.AtkCol_Size						= 16;											// 攻撃判定サイズ
            act.AtkCol_Damage					= 10;											// 攻撃ダメージ
            act.AtkCol_KnockBack				= 1.0f;										// 攻撃ノックバック
            act.AtkCol_Prop						= Act.COL_GROUP.ENEMY;				// 攻撃属性
            act.DmgCol_StartFrame				= -1;											// 被ダメージ判定発生
            act.DmgCol_EndFrame					= -1;											// 被ダメージ判定消滅
            // The same (0,-8) offset is used for all three facings, so turning does not move the
            // hurt area; it sits 8 units toward negative Y.
            act.DmgCol_Pos_DOWN					= new Vector2(0,-8);						// 下向き被ダメージ判定オフセット
            act.DmgCol_Pos_UP					= new Vector2(0,-8);						// 上向き被ダメージ判定オフセット
            act.DmgCol_Pos_RIGHT				= new Vector2(0,-8);						// 右向き被ダメージ判定オフセット
            act.DmgCol_Size						= 24;											// 被ダメージ判定サイズ
            act.DmgCol_Prop						= Act.COL_GROUP.ENEMY;				// 判定属性
            act.Snd_StartFrame					= -1;											// 効果音再生フレーム
            act.Snd_SoundKind					= SoundManager.SEList.NoSound;						// 効果音種類
            ActList.Add(act);

            
        }
    }
}
