/*
 * Builds the Succubus character's action table: Init fills the static ActList with one Act record
 * for each of 16 animation kinds. The kinds are, in order, stand, walk, damage, dead, throw, make,
 * Atk01–Atk05 and Sp01–Sp05. Each record sets movement, animation, attack window, hurt window and
 * sound. Each animation number is read from CWManager.CharAnim_AnimNum, so that table must be
 * filled before Init runs. ActList stays null until Init is called, and each later call replaces
 * it with a freshly built list.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

using LanveNo.System;

namespace LanveNo.Action
{
    /// <summary>
    /// Static holder with no instance state: the only data is ActList, and the only behaviour is
    /// the one-shot fill in Init.
    /// </summary>
    public static class Act_Succubus
    {

        /// <summary>
        /// Null until Init runs, so reading it earlier throws. Init assigns a new list rather than
        /// clearing the old one, so a caller still holding the previous list keeps the old entries.
        /// The order of the Add calls fixes each entry's index; the stand entry is index 0 and Sp05
        /// is index 15.
        /// </summary>
        public static List<Act> ActList ;
        /// <summary>
        /// アクション初期設定
        /// </summary>
        public static void Init()
        {
            // アクションをリストに設定
            ActList = new List<Act>();

            //---------
            // 待機
            //---------
            Act act = new Act();

            // Every block follows the same pattern. It sets the kind here, then passes that same
            // kind as the index on the Anm_AnmNum line. When a block is duplicated for a new
            // action, both places must change together, or the entry will claim one kind but play
            // another kind's animation.
            act.Act_ActKind = CWManager.AnmKind.Stand;		// アクション種類
            // All 16 entries use velocity 0 and friction 0.95, so no action in this list has its
            // own movement speed.
            act.Act_Velocity = 0f;   // 移動速度(SetAnimの現アニメ移動量方式の場合は影響しない)
            act.Act_Friction = 0.95f;  // スピードの方向転換の抵抗(1.0～ ※0.94,0.98,1.0で1/16歩00で戻る)

            // The enum value is cast to int and used as an array index. For this line to succeed,
            // CharAnim_AnimNum must already hold an element at the integer value of every AnmKind
            // used below. Otherwise Init throws IndexOutOfRangeException partway through and
            // leaves ActList partly filled.
            act.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Stand];		// アニメーション番号
            // Every entry sets both Anm_ResetFrame and Anm_PlayLoop to true, including the damage
            // and dead entries.
            act.Anm_ResetFrame = true;		// フレームをリセットする
            act.Anm_PlayLoop = true;		// ループする

            // AtkCol_HasAtkCol is assigned false in all 16 entries. The attack window, offsets and
            // strength that follow are still filled in for each one.
            act.AtkCol_HasAtkCol = false;		// 攻撃演算を行うか
            // The attack window is -1 to -1 here. This pair is used by every entry except Atk01
            // (18–20) and Atk02 (24–30).
            act.AtkCol_StartFrame = -1;         // 攻撃演算開始フレーム
            act.AtkCol_EndFrame = -1;           // 攻撃演算終了フレーム
            // For non-attacking entries, all three pose offsets for the attack box are the zero
            // vector. Only Atk01 and Atk02 give non-zero offsets.
            act.AtkCol_Pos_DOWN = new Vector2(0, 0f);   // しゃがみ攻撃位置補正
            act.AtkCol_Pos_UP = new Vector2(0, 0f);     // ジャンプ攻撃位置補正
            act.AtkCol_Pos_RIGHT = new Vector2(0, 0f);  // 通常攻撃位置補正
            // Size 16, damage 10, knockback 1.0 and group ENEMY make up the attack profile most
            // entries share. Dead (2 damage, no knockback, BLOW) and Atk01/Atk02 (size 28, no
            // knockback) are the exceptions.
            act.AtkCol_Size = 16;               // 攻撃判定の大きさ
            act.AtkCol_Damage = 10;				// 攻撃判定のダメージ
            act.AtkCol_KnockBack = 1.0f;        // 攻撃判定のノックバック
            act.AtkCol_Prop = Act.COL_GROUP.ENEMY;              // 攻撃判定の攻撃タイプ

            // The hurt window is also -1 to -1 here. The dead entry is the only one that sets a
            // hurt start frame.
            act.DmgCol_StartFrame = -1;         // やられ演算開始フレーム
            act.DmgCol_EndFrame = -1;           // やられ演算終了フレーム
            // The hurt box sits 16 units up the y axis in all three poses for stand, walk, damage,
            // dead, throw, make, Atk01 and Sp01. The remaining attack and special entries use -8.
            act.DmgCol_Pos_DOWN = new Vector2(0, -16f);  // しゃがみやられ位置補正
            act.DmgCol_Pos_UP = new Vector2(0, -16f);    // ジャンプやられ位置補正
            act.DmgCol_Pos_RIGHT = new Vector2(0, -16f); // 通常やられ位置補正
            // Hurt box size is 24 in every entry, larger than the default attack box of 16.
            act.DmgCol_Size = 24;               // やられ判定の大きさ
            // In every entry the hurt group equals that entry's attack group: ENEMY everywhere
            // except the dead entry, which uses BLOW for both.
            act.DmgCol_Prop = Act.COL_GROUP.ENEMY;              // やられ判定の受けやられタイプ

            // With start frame -1 and NoSound, this entry plays no effect. Atk02 is the only entry
            // that schedules a sound.
            act.Snd_StartFrame = -1;            // 効果音開始フレーム
            act.Snd_SoundKind = SoundManager.SEList.NoSound; // 効果音の種類
           

            // アクションリストに登録
            ActList.Add(act);

            //---------
            // 歩く
            //---------
            act = new Act();

            // Walk entry at index 1. Apart from its kind and animation, its values match the stand
            // entry field for field.
            act.Act_ActKind = CWManager.AnmKind.Walk;		// アクション種類
            act.Act_Velocity = 0f;   // 移動速度(SetAnimの現アニメ移動量方式の場合は影響しない)
            act.Act_Friction = 0.95f;  // スピードの方向転換の抵抗(1.0～ ※0.94,0.98,1.0で1/16歩00で戻る)

            act.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Walk];		// アニメーション番号
            act.Anm_ResetFrame = true;		// フレームをリセットする
            act.Anm_PlayLoop = true;		// ループする

            act.AtkCol_HasAtkCol = false;		// 攻撃演算を行うか
            act.AtkCol_StartFrame = -1;         // 攻撃演算開始フレーム
            act.AtkCol_EndFrame = -1;           // 攻撃演算終了フレーム
            act.AtkCol_Pos_DOWN = new Vector2(0, 0f);   // しゃがみ攻撃位置補正
            act.AtkCol_Pos_UP = new Vector2(0, 0f);     // ジャンプ攻撃位置補正
            act.AtkCol_Pos_RIGHT = new Vector2(0, 0f);  // 通常攻撃位置補正
            act.AtkCol_Size = 16;               // 攻撃判定の大きさ
            act.AtkCol_Damage = 10;				// 攻撃判定のダメージ
            act.AtkCol_KnockBack = 1.0f;        // 攻撃判定のノックバック
            act.AtkCol_Prop = Act.COL_GROUP.ENEMY;              // 攻撃判定の攻撃タイプ

            act.DmgCol_StartFrame = -1;         // やられ演算開始フレーム
            act.DmgCol_EndFrame = -1;           // やられ演算終了フレーム
            act.DmgCol_Pos_DOWN = new Vector2(0, -16f);  // しゃがみやられ位置補正
            act.DmgCol_Pos_UP = new Vector2(0, -16f);    // ジャンプやられ位置補正
            act.DmgCol_Pos_RIGHT = new Vector2(0, -16f); // 通常やられ位置補正
            act.DmgCol_Size = 24;               // やられ判定の大きさ
            act.DmgCol_Prop = Act.COL_GROUP.ENEMY;              // やられ判定の受けやられタイプ

            act.Snd_StartFrame = -1;            // 効果音開始フレーム
            act.Snd_SoundKind = SoundManager.SEList.NoSound; // 効果音の種類
           

            // アクションリストに登録
            ActList.Add(act);

            //---------
            // やられ(ダメージ)
            //---------
            act = new Act();

            // Damage entry at index 2. Apart from the kind and animation number, its values are
            // the same as stand and walk.
            act.Act_ActKind = CWManager.AnmKind.Damage;		// アクション種類
            act.Act_Velocity = 0f;   // 移動速度(SetAnimの現アニメ移動量方式の場合は影響しない)
            act.Act_Friction = 0.95f;  // スピードの方向転換の抵抗(1.0～ ※0.94,0.98,1.0で1/16歩00で戻る)

            act.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Damage];		// アニメーション番号
            act.Anm_ResetFrame = true;		// フレームをリセットする
            act.Anm_PlayLoop = true;		// ループする

            act.AtkCol_HasAtkCol = false;		// 攻撃演算を行うか
            act.AtkCol_StartFrame = -1;         // 攻撃演算開始フレーム
            act.AtkCol_EndFrame = -1;           // 攻撃演算終了フレーム
            act.AtkCol_Pos_DOWN = new Vector2(0, 0f);   // しゃがみ攻撃位置補正
            act.AtkCol_Pos_UP = new Vector2(0, 0f);     // ジャンプ攻撃位置補正
            act.AtkCol_Pos_RIGHT = new Vector2(0, 0f);  // 通常攻撃位置補正
            act.AtkCol_Size = 16;               // 攻撃判定の大きさ
            act.AtkCol_Damage = 10;				// 攻撃判定のダメージ
            act.AtkCol_KnockBack = 1.0f;        // 攻撃判定のノックバック
            act.AtkCol_Prop = Act.COL_GROUP.ENEMY;              // 攻撃判定の攻撃タイプ

            act.DmgCol_StartFrame = -1;         // やられ演算開始フレーム
            act.DmgCol_EndFrame = -1;           // やられ演算終了フレーム
            act.DmgCol_Pos_DOWN = new Vector2(0, -16f);  // しゃがみやられ位置補正
            act.DmgCol_Pos_UP = new Vector2(0, -16f);    // ジャンプやられ位置補正
            act.DmgCol_Pos_RIGHT = new Vector2(0, -16f); // 通常やられ位置補正
            act.DmgCol_Size = 24;               // やられ判定の大きさ
            act.DmgCol_Prop = Act.COL_GROUP.ENEMY;              // やられ判定の受けやられタイプ

            act.Snd_StartFrame = -1;            // 効果音開始フレーム
            act.Snd_SoundKind = SoundManager.SEList.NoSound; // 効果音の種類
           

            // アクションリストに登録
            ActList.Add(act);
            //---------
            // 倒れる
            //---------
            act = new Act();

            // Dead entry at index 3. It is the only entry whose attack and hurt settings differ
            // from the shared baseline without being a numbered attack.
            act.Act_ActKind = CWManager.AnmKind.Dead;		// アクション種類
            act.Act_Velocity = 0f;   // 移動速度(SetAnimの現アニメ移動量方式の場合は影響しない)
            act.Act_Friction = 0.95f;  // スピードの方向転換の抵抗(1.0～ ※0.94,0.98,1.0で1/16歩00で戻る)

            act.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Dead];		// アニメーション番号
            act.Anm_ResetFrame = true;		// フレームをリセットする
            act.Anm_PlayLoop = true;		// ループする

            act.AtkCol_HasAtkCol = false;		// 攻撃演算を行うか
            act.AtkCol_StartFrame = -1;         // 攻撃演算開始フレーム
            act.AtkCol_EndFrame = -1;           // 攻撃演算終了フレーム
            act.AtkCol_Pos_DOWN = new Vector2(0, 0f);   // しゃがみ攻撃位置補正
            act.AtkCol_Pos_UP = new Vector2(0, 0f);     // ジャンプ攻撃位置補正
            act.AtkCol_Pos_RIGHT = new Vector2(0, 0f);  // 通常攻撃位置補正
            act.AtkCol_Size = 16;               // 攻撃判定の大きさ
            // Damage 2 instead of the baseline 10: one fifth of the usual hit value.
            act.AtkCol_Damage = 2;				// 攻撃判定のダメージ
            // Knockback 0, so contact with this entry's attack box carries no push, unlike the 1.0
            // used by most entries.
            act.AtkCol_KnockBack = 0f;          // 攻撃判定のノックバック
            // BLOW is used only in this entry; every other attack group in the list is ENEMY.
            act.AtkCol_Prop = Act.COL_GROUP.BLOW;   // 攻撃判定の攻撃タイプ

            // A hurt start frame of 4 with end -1. No other entry sets a hurt start frame, and
            // this one leaves the end unset.
            act.DmgCol_StartFrame = 4;          // やられ演算開始フレーム
            act.DmgCol_EndFrame = -1;           // やられ演算終了フレーム
            act.DmgCol_Pos_DOWN = new Vector2(0, -16f);  // しゃがみやられ位置補正
            act.DmgCol_Pos_UP = new Vector2(0, -16f);    // ジャンプやられ位置補正
            act.DmgCol_Pos_RIGHT = new Vector2(0, -16f); // 通常やられ位置補正
            act.DmgCol_Size = 24;               // やられ判定の大きさ
            // The hurt group matches the BLOW attack group set above for this entry.
            act.DmgCol_Prop = Act.COL_GROUP.BLOW;              // やられ判定の受けやられタイプ

            act.Snd_StartFrame = -1;            // 効果音開始フレーム
            act.Snd_SoundKind = SoundManager.SEList.NoSound; // 効果音の種類
           

            // アクションリストに登録
            ActList.Add(act);

            //---------
            // 投げられる
            //---------
            act = new Act();

            // Throw entry at index 4. Its values match the stand baseline, with only kind and
            // animation changed.
            act.Act_ActKind = CWManager.AnmKind.Throw;		// アクション種類
            act.Act_Velocity = 0f;   // 移動速度(SetAnimの現アニメ移動量方式の場合は影響しない)
            act.Act_Friction = 0.95f;  // スピードの方向転換の抵抗(1.0～ ※0.94,0.98,1.0で1/16歩00で戻る)

            act.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Throw];		// アニメーション番号
            act.Anm_ResetFrame = true;		// フレームをリセットする
            act.Anm_PlayLoop = true;		// ループする

            act.AtkCol_HasAtkCol = false;		// 攻撃演算を行うか
            act.AtkCol_StartFrame = -1;         // 攻撃演算開始フレーム
            act.AtkCol_EndFrame = -1;           // 攻撃演算終了フレーム
            act.AtkCol_Pos_DOWN = new Vector2(0, 0f);   // しゃがみ攻撃位置補正
            act.AtkCol_Pos_UP = new Vector2(0, 0f);     // ジャンプ攻撃位置補正
            act.AtkCol_Pos_RIGHT = new Vector2(0, 0f);  // 通常攻撃位置補正
            act.AtkCol_Size = 16;               // 攻撃判定の大きさ
            act.AtkCol_Damage = 10;				// 攻撃判定のダメージ
            act.AtkCol_KnockBack = 1.0f;        // 攻撃判定のノックバック
            act.AtkCol_Prop = Act.COL_GROUP.ENEMY;              // 攻撃判定の攻撃タイプ

            act.DmgCol_StartFrame = -1;         // やられ演算開始フレーム
            act.DmgCol_EndFrame = -1;           // やられ演算終了フレーム
            act.DmgCol_Pos_DOWN = new Vector2(0, -16f);  // しゃがみやられ位置補正
            act.DmgCol_Pos_UP = new Vector2(0, -16f);    // ジャンプやられ位置補正
            act.DmgCol_Pos_RIGHT = new Vector2(0, -16f); // 通常やられ位置補正
            act.DmgCol_Size = 24;               // やられ判定の大きさ
            act.DmgCol_Prop = Act.COL_GROUP.ENEMY;              // やられ判定の受けやられタイプ

            act.Snd_StartFrame = -1;            // 効果音開始フレーム
            act.Snd_SoundKind = SoundManager.SEList.NoSound; // 効果音の種類
           

            // アクションリストに登録
            ActList.Add(act);

            //-------------
            // 攻撃でつかむ
            //-------------
            act = new Act();

            // Make entry at index 5. It also keeps the stand baseline values and the -16 hurt
            // offsets.
            act.Act_ActKind = CWManager.AnmKind.Make;		// アクション種類
            act.Act_Velocity = 0f;   // 移動速度(SetAnimの現アニメ移動量方式の場合は影響しない)
            act.Act_Friction = 0.95f;  // スピードの方向転換の抵抗(1.0～ ※0.94,0.98,1.0で1/16歩00で戻る)

            act.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Make];		// アニメーション番号
            act.Anm_ResetFrame = true;		// フレームをリセットする
            act.Anm_PlayLoop = true;		// ループする

            act.AtkCol_HasAtkCol = false;		// 攻撃演算を行うか
            act.AtkCol_StartFrame = -1;         // 攻撃演算開始フレーム
            act.AtkCol_EndFrame = -1;           // 攻撃演算終了フレーム
            act.AtkCol_Pos_DOWN = new Vector2(0, 0f);   // しゃがみ攻撃位置補正
            act.AtkCol_Pos_UP = new Vector2(0, 0f);     // ジャンプ攻撃位置補正
            act.AtkCol_Pos_RIGHT = new Vector2(0, 0f);  // 通常攻撃位置補正
            act.AtkCol_Size = 16;               // 攻撃判定の大きさ
            act.AtkCol_Damage = 10;				// 攻撃判定のダメージ
            act.AtkCol_KnockBack = 1.0f;        // 攻撃判定のノックバック
            act.AtkCol_Prop = Act.COL_GROUP.ENEMY;              // 攻撃判定の攻撃タイプ

            act.DmgCol_StartFrame = -1;         // やられ演算開始フレーム
            act.DmgCol_EndFrame = -1;           // やられ演算終了フレーム
            act.DmgCol_Pos_DOWN = new Vector2(0, -16f);  // しゃがみやられ位置補正
            act.DmgCol_Pos_UP = new Vector2(0, -16f);    // ジャンプやられ位置補正
            act.DmgCol_Pos_RIGHT = new Vector2(0, -16f); // 通常やられ位置補正
            act.DmgCol_Size = 24;               // やられ判定の大きさ
            act.DmgCol_Prop = Act.COL_GROUP.ENEMY;              // やられ判定の受けやられタイプ

            act.Snd_StartFrame = -1;            // 効果音開始フレーム
            act.Snd_SoundKind = SoundManager.SEList.NoSound; // 効果音の種類
           

            // アクションリストに登録
            ActList.Add(act);

            //---------
            // 通常攻撃01
            //---------
            act = new Act();

            // Atk01 entry at index 6. It is the first of two entries that give the attack box real
            // frames, offsets and size.
            act.Act_ActKind = CWManager.AnmKind.Atk01;		// アクション種類
            act.Act_Velocity = 0f;   // 移動速度(SetAnimの現アニメ移動量方式の場合は影響しない)
            act.Act_Friction = 0.95f;  // スピードの方向転換の抵抗(1.0～ ※0.94,0.98,1.0で1/16歩00で戻る)

            act.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Atk01];		// アニメーション番号
            act.Anm_ResetFrame = true;		// フレームをリセットする
            act.Anm_PlayLoop = true;		// ループする

            act.AtkCol_HasAtkCol = false;		// 攻撃演算を行うか
            // The attack window runs from frame 18 to frame 20, a short span near the end of the
            // listed frame numbers for this entry.
            act.AtkCol_StartFrame = 18;         // 攻撃演算開始フレーム
            act.AtkCol_EndFrame = 20;           // 攻撃演算終了フレーム
            // The attack box is shifted per pose: 16 down when crouching, 28 up when jumping, and
            // 22 forward along x in the normal pose. Atk02 uses the same three offsets.
            act.AtkCol_Pos_DOWN = new Vector2(0, 16f);   // しゃがみ攻撃位置補正
            act.AtkCol_Pos_UP = new Vector2(0, -28f);     // ジャンプ攻撃位置補正
            act.AtkCol_Pos_RIGHT = new Vector2(22, 0f);  // 通常攻撃位置補正
            // Size 28 is larger than the default attack box of 16 and the hurt box of 24.
            act.AtkCol_Size = 28;               // 攻撃判定の大きさ
            act.AtkCol_Damage = 10;				// 攻撃判定のダメージ
            // Knockback 0, unlike the 1.0 baseline; Atk02 also uses 0.
            act.AtkCol_KnockBack = 0f;        // 攻撃判定のノックバック
            act.AtkCol_Prop = Act.COL_GROUP.ENEMY;              // 攻撃判定の攻撃タイプ

            act.DmgCol_StartFrame = -1;         // やられ演算開始フレーム
            act.DmgCol_EndFrame = -1;           // やられ演算終了フレーム
            act.DmgCol_Pos_DOWN = new Vector2(0, -16f);  // しゃがみやられ位置補正
            act.DmgCol_Pos_UP = new Vector2(0, -16f);    // ジャンプやられ位置補正
            act.DmgCol_Pos_RIGHT = new Vector2(0, -16f); // 通常やられ位置補正
            act.DmgCol_Size = 24;               // やられ判定の大きさ
            // Atk01 keeps the -16 hurt offsets. Every later attack entry switches to -8.
            act.DmgCol_Prop = Act.COL_GROUP.ENEMY;              // やられ判定の受けやられタイプ

            act.Snd_StartFrame = -1;            // 効果音開始フレーム
            act.Snd_SoundKind = SoundManager.SEList.NoSound; // 効果音の種類
           

            // アクションリストに登録
            ActList.Add(act);
            //---------
            // 通常攻撃02
            //---------
            act = new Act();

            // Atk02 entry at index 7. It is the only entry that also schedules a sound effect.
            act.Act_ActKind = CWManager.AnmKind.Atk02;		// アクション種類
            act.Act_Velocity = 0f;   // 移動速度(SetAnimの現アニメ移動量方式の場合は影響しない)
            act.Act_Friction = 0.95f;  // スピードの方向転換の抵抗(1.0～ ※0.94,0.98,1.0で1/16歩00で戻る)

            act.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Atk02];		// アニメーション番号
            act.Anm_ResetFrame = true;		// フレームをリセットする
            act.Anm_PlayLoop = true;		// ループする

            act.AtkCol_HasAtkCol = false;		// 攻撃演算を行うか
            // The attack window runs from frame 24 to frame 30. That is seven frame numbers,
            // against three for Atk01 (18 to 20).
            act.AtkCol_StartFrame = 24;         // 攻撃演算開始フレーム
            act.AtkCol_EndFrame = 30;           // 攻撃演算終了フレーム
            act.AtkCol_Pos_DOWN = new Vector2(0, 16f);   // しゃがみ攻撃位置補正
            act.AtkCol_Pos_UP = new Vector2(0, -28f);     // ジャンプ攻撃位置補正
            act.AtkCol_Pos_RIGHT = new Vector2(22, 0f);  // 通常攻撃位置補正
            act.AtkCol_Size = 28;               // 攻撃判定の大きさ
            // Damage 40 is four times the 10 used by Atk01 and the baseline, and the highest
            // damage in the list.
            act.AtkCol_Damage = 40;				// 攻撃判定のダメージ
            act.AtkCol_KnockBack = 0f;        // 攻撃判定のノックバック
            act.AtkCol_Prop = Act.COL_GROUP.ENEMY;              // 攻撃判定の攻撃タイプ

            act.DmgCol_StartFrame = -1;         // やられ演算開始フレーム
            act.DmgCol_EndFrame = -1;           // やられ演算終了フレーム
            // From here on, the hurt offsets are -8 in all three poses, half the -16 used by the
            // earlier entries.
            act.DmgCol_Pos_DOWN = new Vector2(0, -8f);  // しゃがみやられ位置補正
            act.DmgCol_Pos_UP = new Vector2(0, -8f);    // ジャンプやられ位置補正
            act.DmgCol_Pos_RIGHT = new Vector2(0, -8f); // 通常やられ位置補正
            act.DmgCol_Size = 24;               // やられ判定の大きさ
            act.DmgCol_Prop = Act.COL_GROUP.ENEMY;              // やられ判定の受けやられタイプ

            // The sound starts at frame 1, well before the attack window opens at frame 24.
            act.Snd_StartFrame = 1;            // 効果音開始フレーム
            act.Snd_SoundKind = SoundManager.SEList.SE16_Charge; // 効果音の種類
            // Only this entry assigns the two sound priority fields. All other entries rely on
            // whatever Act provides by default, because each block starts from a new Act rather
            // than reusing the previous one.
            act.Snd_StopPriority = 0;           // 止める時の優先順位
            act.Snd_InterruptPriority = -1;     // 他の効果音が止める優先順位

            // アクションリストに登録
            ActList.Add(act);	
            //---------
            // 通常攻撃03
            //---------
            act = new Act();

            // Atk03 entry at index 8. Its attack fields are back to the shared baseline, with the
            // -8 hurt offsets.
            act.Act_ActKind = CWManager.AnmKind.Atk03;		// アクション種類
            act.Act_Velocity = 0f;   // 移動速度(SetAnimの現アニメ移動量方式の場合は影響しない)
            act.Act_Friction = 0.95f;  // スピードの方向転換の抵抗(1.0～ ※0.94,0.98,1.0で1/16歩00で戻る)

            act.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Atk03];		// アニメーション番号
            act.Anm_ResetFrame = true;		// フレームをリセットする
            act.Anm_PlayLoop = true;		// ループする

            act.AtkCol_HasAtkCol = false;		// 攻撃演算を行うか
            act.AtkCol_StartFrame = -1;         // 攻撃演算開始フレーム
            act.AtkCol_EndFrame = -1;           // 攻撃演算終了フレーム
            act.AtkCol_Pos_DOWN = new Vector2(0, 0f);   // しゃがみ攻撃位置補正
            act.AtkCol_Pos_UP = new Vector2(0, 0f);     // ジャンプ攻撃位置補正
            act.AtkCol_Pos_RIGHT = new Vector2(0, 0f);  // 通常攻撃位置補正
            act.AtkCol_Size = 16;               // 攻撃判定の大きさ
            act.AtkCol_Damage = 10;				// 攻撃判定のダメージ
            act.AtkCol_KnockBack = 1.0f;        // 攻撃判定のノックバック
            act.AtkCol_Prop = Act.COL_GROUP.ENEMY;              // 攻撃判定の攻撃タイプ

            // Only Atk03 and Atk04 assign DmgCol_HasDmgCol, both to false. Every other entry
            // leaves this field at Act's default.
            act.DmgCol_HasDmgCol = false;		// やられ演算を行うか
            act.DmgCol_StartFrame = -1;         // やられ演算開始フレーム
            act.DmgCol_EndFrame = -1;           // やられ演算終了フレーム
            act.DmgCol_Pos_DOWN = new Vector2(0, -8f);  // しゃがみやられ位置補正
            act.DmgCol_Pos_UP = new Vector2(0, -8f);    // ジャンプやられ位置補正
            act.DmgCol_Pos_RIGHT = new Vector2(0, -8f); // 通常やられ位置補正
            act.DmgCol_Size = 24;               // やられ判定の大きさ
            act.DmgCol_Prop = Act.COL_GROUP.ENEMY;              // やられ判定の受けやられタイプ

            act.Snd_StartFrame = -1;            // 効果音開始フレーム
            act.Snd_SoundKind = SoundManager.SEList.NoSound; // 効果音の種類
           

            // アクションリストに登録
            ActList.Add(act);	
            //---------
            // 通常攻撃04
            //---------
            act = new Act();

            // Atk04 entry at index 9. It has the same values as Atk03, including the explicit
            // false for DmgCol_HasDmgCol.
            act.Act_ActKind = CWManager.AnmKind.Atk04;		// アクション種類
            act.Act_Velocity = 0f;   // 移動速度(SetAnimの現アニメ移動量方式の場合は影響しない)
            act.Act_Friction = 0.95f;  // スピードの方向転換の抵抗(1.0～ ※0.94,0.98,1.0で1/16歩00で戻る)

            act.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Atk04];		// アニメーション番号
            act.Anm_ResetFrame = true;		// フレームをリセットする
            act.Anm_PlayLoop = true;		// ループする

            act.AtkCol_HasAtkCol = false;		// 攻撃演算を行うか
            act.AtkCol_StartFrame = -1;         // 攻撃演算開始フレーム
            act.AtkCol_EndFrame = -1;           // 攻撃演算終了フレーム
            act.AtkCol_Pos_DOWN = new Vector2(0, 0f);   // しゃがみ攻撃位置補正
            act.AtkCol_Pos_UP = new Vector2(0, 0f);     // ジャンプ攻撃位置補正
            act.AtkCol_Pos_RIGHT = new Vector2(0, 0f);  // 通常攻撃位置補正
            act.AtkCol_Size = 16;               // 攻撃判定の大きさ
            act.AtkCol_Damage = 10;				// 攻撃判定のダメージ
            act.AtkCol_KnockBack = 1.0f;        // 攻撃判定のノックバック
            act.AtkCol_Prop = Act.COL_GROUP.ENEMY;              // 攻撃判定の攻撃タイプ

            // This is the second of the two assignments to DmgCol_HasDmgCol in the list.
            act.DmgCol_HasDmgCol = false;		// やられ演算を行うか
            act.DmgCol_StartFrame = -1;         // やられ演算開始フレーム
            act.DmgCol_EndFrame = -1;           // やられ演算終了フレーム
            act.DmgCol_Pos_DOWN = new Vector2(0, -8f);  // しゃがみやられ位置補正
            act.DmgCol_Pos_UP = new Vector2(0, -8f);    // ジャンプやられ位置補正
            act.DmgCol_Pos_RIGHT = new Vector2(0, -8f); // 通常やられ位置補正
            act.DmgCol_Size = 24;               // やられ判定の大きさ
            act.DmgCol_Prop = Act.COL_GROUP.ENEMY;              // やられ判定の受けやられタイプ

            act.Snd_StartFrame = -1;            // 効果音開始フレーム
            act.Snd_SoundKind = SoundManager.SEList.NoSound; // 効果音の種類
           

            // アクションリストに登録
            ActList.Add(act);	
            //---------
            // 通常攻撃05
            //---------
            act = new Act();

            // Atk05 entry at index 10. It has the same values as Atk03 and Atk04, but does not
            // assign DmgCol_HasDmgCol.
            act.Act_ActKind = CWManager.AnmKind.Atk05;		// アクション種類
            act.Act_Velocity = 0f;   // 移動速度(SetAnimの現アニメ移動量方式の場合は影響しない)
            act.Act_Friction = 0.95f;  // スピードの方向転換の抵抗(1.0～ ※0.94,0.98,1.0で1/16歩00で戻る)

            act.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Atk05];		// アニメーション番号
            act.Anm_ResetFrame = true;		// フレームをリセットする
            act.Anm_PlayLoop = true;		// ループする

            act.AtkCol_HasAtkCol = false;		// 攻撃演算を行うか
            act.AtkCol_StartFrame = -1;         // 攻撃演算開始フレーム
            act.AtkCol_EndFrame = -1;           // 攻撃演算終了フレーム
            act.AtkCol_Pos_DOWN = new Vector2(0, 0f);   // しゃがみ攻撃位置補正
            act.AtkCol_Pos_UP = new Vector2(0, 0f);     // ジャンプ攻撃位置補正
            act.AtkCol_Pos_RIGHT = new Vector2(0, 0f);  // 通常攻撃位置補正
            act.AtkCol_Size = 16;               // 攻撃判定の大きさ
            act.AtkCol_Damage = 10;				// 攻撃判定のダメージ
            act.AtkCol_KnockBack = 1.0f;        // 攻撃判定のノックバック
            act.AtkCol_Prop = Act.COL_GROUP.ENEMY;              // 攻撃判定の攻撃タイプ

            // Without a DmgCol_HasDmgCol line, this entry takes that field from Act's default,
            // unlike Atk03 and Atk04.
            act.DmgCol_StartFrame = -1;         // やられ演算開始フレーム
            act.DmgCol_EndFrame = -1;           // やられ演算終了フレーム
            act.DmgCol_Pos_DOWN = new Vector2(0, -8f);  // しゃがみやられ位置補正
            act.DmgCol_Pos_UP = new Vector2(0, -8f);    // ジャンプやられ位置補正
            act.DmgCol_Pos_RIGHT = new Vector2(0, -8f); // 通常やられ位置補正
            act.DmgCol_Size = 24;               // やられ判定の大きさ
            act.DmgCol_Prop = Act.COL_GROUP.ENEMY;              // やられ判定の受けやられタイプ

            act.Snd_StartFrame = -1;            // 効果音開始フレーム
            act.Snd_SoundKind = SoundManager.SEList.NoSound; // 効果音の種類
           

            // アクションリストに登録
            ActList.Add(act);
            //---------
            // 特殊攻撃01
            //---------
            act = new Act();

            // Sp01 entry at index 11. It is the only special entry that keeps the -16 hurt
            // offsets.
            act.Act_ActKind = CWManager.AnmKind.Sp01;		// アクション種類
            act.Act_Velocity = 0f;   // 移動速度(SetAnimの現アニメ移動量方式の場合は影響しない)
            act.Act_Friction = 0.95f;  // スピードの方向転換の抵抗(1.0～ ※0.94,0.98,1.0で1/16歩00で戻る)

            act.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Sp01];		// アニメーション番号
            act.Anm_ResetFrame = true;		// フレームをリセットする
            act.Anm_PlayLoop = true;		// ループする

            act.AtkCol_HasAtkCol = false;		// 攻撃演算を行うか
            act.AtkCol_StartFrame = -1;         // 攻撃演算開始フレーム
            act.AtkCol_EndFrame = -1;           // 攻撃演算終了フレーム
            act.AtkCol_Pos_DOWN = new Vector2(0, 0f);   // しゃがみ攻撃位置補正
            act.AtkCol_Pos_UP = new Vector2(0, 0f);     // ジャンプ攻撃位置補正
            act.AtkCol_Pos_RIGHT = new Vector2(0, 0f);  // 通常攻撃位置補正
            act.AtkCol_Size = 16;               // 攻撃判定の大きさ
            act.AtkCol_Damage = 10;				// 攻撃判定のダメージ
            act.AtkCol_KnockBack = 1.0f;        // 攻撃判定のノックバック
            act.AtkCol_Prop = Act.COL_GROUP.ENEMY;              // 攻撃判定の攻撃タイプ

            act.DmgCol_StartFrame = -1;         // やられ演算開始フレーム
            act.DmgCol_EndFrame = -1;           // やられ演算終了フレーム
            // The -16 offsets match the stand baseline. Sp02 through Sp05 use -8.
            act.DmgCol_Pos_DOWN = new Vector2(0, -16f);  // しゃがみやられ位置補正
            act.DmgCol_Pos_UP = new Vector2(0, -16f);    // ジャンプやられ位置補正
            act.DmgCol_Pos_RIGHT = new Vector2(0, -16f); // 通常やられ位置補正
            act.DmgCol_Size = 24;               // やられ判定の大きさ
            act.DmgCol_Prop = Act.COL_GROUP.ENEMY;              // やられ判定の受けやられタイプ

            act.Snd_StartFrame = -1;            // 効果音開始フレーム
            act.Snd_SoundKind = SoundManager.SEList.NoSound; // 効果音の種類
           

            // アクションリストに登録
            ActList.Add(act);

            //---------
            // 特殊攻撃02
            //---------
            act = new Act();

            // Sp02 entry at index 12. It uses baseline attack values with -8 hurt offsets, the
            // same as Atk05 apart from kind and animation.
            act.Act_ActKind = CWManager.AnmKind.Sp02;		// アクション種類
            act.Act_Velocity = 0f;   // 移動速度(SetAnimの現アニメ移動量方式の場合は影響しない)
            act.Act_Friction = 0.95f;  // スピードの方向転換の抵抗(1.0～ ※0.94,0.98,1.0で1/16歩00で戻る)

            act.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Sp02];		// アニメーション番号
            act.Anm_ResetFrame = true;		// フレームをリセットする
            act.Anm_PlayLoop = true;		// ループする

            act.AtkCol_HasAtkCol = false;		// 攻撃演算を行うか
            act.AtkCol_StartFrame = -1;         // 攻撃演算開始フレーム
            act.AtkCol_EndFrame = -1;           // 攻撃演算終了フレーム
            act.AtkCol_Pos_DOWN = new Vector2(0, 0f);   // しゃがみ攻撃位置補正
            act.AtkCol_Pos_UP = new Vector2(0, 0f);     // ジャンプ攻撃位置補正
            act.AtkCol_Pos_RIGHT = new Vector2(0, 0f);  // 通常攻撃位置補正
            act.AtkCol_Size = 16;               // 攻撃判定の大きさ
            act.AtkCol_Damage = 10;				// 攻撃判定のダメージ
            act.AtkCol_KnockBack = 1.0f;        // 攻撃判定のノックバック
            act.AtkCol_Prop = Act.COL_GROUP.ENEMY;              // 攻撃判定の攻撃タイプ

            act.DmgCol_StartFrame = -1;         // やられ演算開始フレーム
            act.DmgCol_EndFrame = -1;           // やられ演算終了フレーム
            act.DmgCol_Pos_DOWN = new Vector2(0, -8f);  // しゃがみやられ位置補正
            act.DmgCol_Pos_UP = new Vector2(0, -8f);    // ジャンプやられ位置補正
            act.DmgCol_Pos_RIGHT = new Vector2(0, -8f); // 通常やられ位置補正
            act.DmgCol_Size = 24;               // やられ判定の大きさ
            act.DmgCol_Prop = Act.COL_GROUP.ENEMY;              // やられ判定の受けやられタイプ

            act.Snd_StartFrame = -1;            // 効果音開始フレーム
            act.Snd_SoundKind = SoundManager.SEList.NoSound; // 効果音の種類
           

            // アクションリストに登録
            ActList.Add(act);

            //---------
            // 特殊攻撃03
            //---------
            act = new Act();

            // Sp03 entry at index 13. Its values are the same as Sp02.
            act.Act_ActKind = CWManager.AnmKind.Sp03;		// アクション種類
            act.Act_Velocity = 0f;   // 移動速度(SetAnimの現アニメ移動量方式の場合は影響しない)
            act.Act_Friction = 0.95f;  // スピードの方向転換の抵抗(1.0～ ※0.94,0.98,1.0で1/16歩00で戻る)

            act.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Sp03];		// アニメーション番号
            act.Anm_ResetFrame = true;		// フレームをリセットする
            act.Anm_PlayLoop = true;		// ループする

            act.AtkCol_HasAtkCol = false;		// 攻撃演算を行うか
            act.AtkCol_StartFrame = -1;         // 攻撃演算開始フレーム
            act.AtkCol_EndFrame = -1;           // 攻撃演算終了フレーム
            act.AtkCol_Pos_DOWN = new Vector2(0, 0f);   // しゃがみ攻撃位置補正
            act.AtkCol_Pos_UP = new Vector2(0, 0f);     // ジャンプ攻撃位置補正
            act.AtkCol_Pos_RIGHT = new Vector2(0, 0f);  // 通常攻撃位置補正
            act.AtkCol_Size = 16;               // 攻撃判定の大きさ
            act.AtkCol_Damage = 10;				// 攻撃判定のダメージ
            act.AtkCol_KnockBack = 1.0f;        // 攻撃判定のノックバック
            act.AtkCol_Prop = Act.COL_GROUP.ENEMY;              // 攻撃判定の攻撃タイプ

            act.DmgCol_StartFrame = -1;         // やられ演算開始フレーム
            act.DmgCol_EndFrame = -1;           // やられ演算終了フレーム
            act.DmgCol_Pos_DOWN = new Vector2(0, -8f);  // しゃがみやられ位置補正
            act.DmgCol_Pos_UP = new Vector2(0, -8f);    // ジャンプやられ位置補正
            act.DmgCol_Pos_RIGHT = new Vector2(0, -8f); // 通常やられ位置補正
            act.DmgCol_Size = 24;               // やられ判定の大きさ
            act.DmgCol_Prop = Act.COL_GROUP.ENEMY;              // やられ判定の受けやられタイプ

            act.Snd_StartFrame = -1;            // 効果音開始フレーム
            act.Snd_SoundKind = SoundManager.SEList.NoSound; // 効果音の種類
           

            // アクションリストに登録
            ActList.Add(act);

            //---------
            // 特殊攻撃04
            //---------
            act = new Act();

            // Sp04 entry at index 14. Its values are the same as Sp02 and Sp03.
            act.Act_ActKind = CWManager.AnmKind.Sp04;		// アクション種類
            act.Act_Velocity = 0f;   // 移動速度(SetAnimの現アニメ移動量方式の場合は影響しない)
            act.Act_Friction = 0.95f;  // スピードの方向転換の抵抗(1.0～ ※0.94,0.98,1.0で1/16歩00で戻る)

            act.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Sp04];		// アニメーション番号
            act.Anm_ResetFrame = true;		// フレームをリセットする
            act.Anm_PlayLoop = true;		// ループする

            act.AtkCol_HasAtkCol = false;		// 攻撃演算を行うか
            act.AtkCol_StartFrame = -1;         // 攻撃演算開始フレーム
            act.AtkCol_EndFrame = -1;           // 攻撃演算終了フレーム
            act.AtkCol_Pos_DOWN = new Vector2(0, 0f);   // しゃがみ攻撃位置補正
            act.AtkCol_Pos_UP = new Vector2(0, 0f);     // ジャンプ攻撃位置補正
            act.AtkCol_Pos_RIGHT = new Vector2(0, 0f);  // 通常攻撃位置補正
            act.AtkCol_Size = 16;               // 攻撃判定の大きさ
            act.AtkCol_Damage = 10;				// 攻撃判定のダメージ
            act.AtkCol_KnockBack = 1.0f;        // 攻撃判定のノックバック
            act.AtkCol_Prop = Act.COL_GROUP.ENEMY;              // 攻撃判定の攻撃タイプ

            act.DmgCol_StartFrame = -1;         // やられ演算開始フレーム
            act.DmgCol_EndFrame = -1;           // やられ演算終了フレーム
            act.DmgCol_Pos_DOWN = new Vector2(0, -8f);  // しゃがみやられ位置補正
            act.DmgCol_Pos_UP = new Vector2(0, -8f);    // ジャンプやられ位置補正
            act.DmgCol_Pos_RIGHT = new Vector2(0, -8f); // 通常やられ位置補正
            act.DmgCol_Size = 24;               // やられ判定の大きさ
            act.DmgCol_Prop = Act.COL_GROUP.ENEMY;              // やられ判定の受けやられタイプ

            act.Snd_StartFrame = -1;            // 効果音開始フレーム
            act.Snd_SoundKind = SoundManager.SEList.NoSound; // 効果音の種類
           

            // アクションリストに登録
            ActList.Add(act);

            //---------
            // 特殊攻撃05
            //---------
            act = new Act();

            // Sp05 entry at index 15, the last one built. After the Add below, ActList holds 16
            // entries.
            act.Act_ActKind = CWManager.AnmKind.Sp05;		// アクション種類
            act.Act_Velocity = 0f;   // 移動速度(SetAnimの現アニメ移動量方式の場合は影響しない)
            act.Act_Friction = 0.95f;  // スピードの方向転換の抵抗(1.0～ ※0.94,0.98,1.0で1/16歩00で戻る)

            act.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Sp05];		// アニメーション番号
            act.Anm_ResetFrame = true;		// フレームをリセットする
            act.Anm_PlayLoop = true;		// ループする

            act.AtkCol_HasAtkCol = false;		// 攻撃演算を行うか
            act.AtkCol_StartFrame = -1;         // 攻撃演算開始フレーム
            act.AtkCol_EndFrame = -1;           // 攻撃演算終了フレーム
            act.AtkCol_Pos_DOWN = new Vector2(0, 0f);   // しゃがみ攻撃位置補正
            act.AtkCol_Pos_UP = new Vector2(0, 0f);     // ジャンプ攻撃位置補正
            act.AtkCol_Pos_RIGHT = new Vector2(0, 0f);  // 通常攻撃位置補正
            act.AtkCol_Size = 16;               // 攻撃判定の大きさ
            act.AtkCol_Damage = 10;				// 攻撃判定のダメージ
            act.AtkCol_KnockBack = 1.0f;        // 攻撃判定のノックバック
            act.AtkCol_Prop = Act.COL_GROUP.ENEMY;              // 攻撃判定の攻撃タイプ

            act.DmgCol_StartFrame = -1;         // やられ演算開始フレーム
            act.DmgCol_EndFrame = -1;           // やられ演算終了フレーム
            act.DmgCol_Pos_DOWN = new Vector2(0, -8f);  // しゃがみやられ位置補正
            act.DmgCol_Pos_UP = new Vector2(0, -8f);    // ジャンプやられ位置補正
            act.DmgCol_Pos_RIGHT = new Vector2(0, -8f); // 通常やられ位置補正
            act.DmgCol_Size = 24;               // やられ判定の大きさ
            act.DmgCol_Prop = Act.COL_GROUP.ENEMY;              // やられ判定の受けやられタイプ

            act.Snd_StartFrame = -1;            // 効果音開始フレーム
            // With no sound scheduled here, Atk02 remains the only entry in the list with a sound
            // effect.
            act.Snd_SoundKind = SoundManager.SEList.NoSound; // 効果音の種類
           

            // アクションリストに登録
            ActList.Add(act);
        }
    }
}
