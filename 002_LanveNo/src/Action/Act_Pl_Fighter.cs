/*
 * Builds the action table for one player fighter. Init creates a new List<Act> in the static
 * ActList field and appends one Act per action kind, sixteen in all, in a fixed order from Stand
 * through Sp05. Each Act bundles movement values, an animation number read from
 * CWManager.CharAnim_AnimNum, attack and damage collider settings, a guard collider for one entry,
 * and an optional sound cue. No other logic runs here, and ActList stays null until Init is first
 * called. Calling Init again replaces the field with a new list of new Act objects, so code that
 * kept the earlier list still holds the old objects.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using LanveNo.System;

namespace LanveNo.Action
{
    // 
    //  Soul Saber Fighter
    //
    //  ソウルセイバーファイター用のアクションリストクラス
    //
    public static class Act_Pl_Fighter
    {
        //  アクションリスト
        public static List<Act> ActList;

        //  初期化処理（アクションリストにキャラ固有の登録処理を行う）
        public static void Init()
        {
            //  アクションリストを生成する
            ActList = new List<Act>(); 

            //---------- ACT_KIND_STAND ----------

            Act ACT_KIND_STAND = new Act();
            // Stand is the first entry added, so it sits at index 0 of ActList, and the order of
            // the Add calls below sets the index of every later entry. Velocity 0 with friction
            // 0.95 is the pair shared by the idle, reaction and special entries that do not move
            // on their own.
            ACT_KIND_STAND.Act_ActKind = CWManager.AnmKind.Stand;
            ACT_KIND_STAND.Act_Velocity = 0;
            ACT_KIND_STAND.Act_Friction = 0.95f;

            // The animation number is found by casting the kind to int and indexing
            // CharAnim_AnimNum. That table is read once, at the moment Init runs, so it needs its
            // values in place before Init is called.
            ACT_KIND_STAND.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Stand];    // アニメーション番号
            // Every entry in this file sets both ResetFrame and PlayLoop to true, the attack
            // entries included, so changing one action's playback means editing only that entry's
            // two lines.
            ACT_KIND_STAND.Anm_ResetFrame = true;
            ACT_KIND_STAND.Anm_PlayLoop = true;

            // With HasAtkCol false, the remaining attack fields here hold one fixed set: frames -1
            // and -1, zero offsets, size 16, damage 10 and knockback 1. The same set is repeated
            // in every entry whose flag is false: Stand, Walk, Damage, Dead, Throw, Make, Sp01,
            // Sp02 and Sp05.
            ACT_KIND_STAND.AtkCol_HasAtkCol = false;                 // 攻撃判定を生成するか
            ACT_KIND_STAND.AtkCol_StartFrame = -1;                 // 攻撃判定を生成するフレーム番号
            ACT_KIND_STAND.AtkCol_EndFrame = -1;                   // 攻撃判定を消滅するフレーム番号
            // Offsets are given for down, up and right only. No entry in this file sets a left
            // offset for any collider.
            ACT_KIND_STAND.AtkCol_Pos_DOWN = new Vector2(0, 0);    // 下方向攻撃判定の各座標
            ACT_KIND_STAND.AtkCol_Pos_UP = new Vector2(0, 0);      // 上方向攻撃判定の各座標
            ACT_KIND_STAND.AtkCol_Pos_RIGHT = new Vector2(0, 0);     // 右方向攻撃判定の各座標
            ACT_KIND_STAND.AtkCol_Size = 16;                        // 攻撃判定のサイズ
            ACT_KIND_STAND.AtkCol_Damage = 10;                        // 攻撃が与えるダメージ量
            ACT_KIND_STAND.AtkCol_KnockBack = 1;                        // 攻撃がノックバックさせる力
            // Every collider in this file, whether attack, damage or guard, is assigned the PLAYER
            // group.
            ACT_KIND_STAND.AtkCol_Prop = Act.COL_GROUP.PLAYER;  // 攻撃判定のプロパティグループ

            // Damage collider frames stay at -1 in every entry except Make, which starts its
            // damage collider at frame 60. No entry sets a damage end frame other than -1.
            ACT_KIND_STAND.DmgCol_StartFrame = -1;                 // ダメージ判定を生成するフレーム番号
            ACT_KIND_STAND.DmgCol_EndFrame = -1;                   // ダメージ判定を消滅するフレーム番号
            ACT_KIND_STAND.DmgCol_Pos_DOWN = new Vector2(0, 0);    // 下方向ダメージ判定の各座標
            ACT_KIND_STAND.DmgCol_Pos_UP = new Vector2(0, 0);      // 上方向ダメージ判定の各座標
            ACT_KIND_STAND.DmgCol_Pos_RIGHT = new Vector2(0, 0);     // 右方向ダメージ判定の各座標
            // The damage collider size is 24 in every entry. The hitting actions use attack sizes
            // from 50 to 80.
            ACT_KIND_STAND.DmgCol_Size = 24;                        // ダメージ判定のサイズ
            ACT_KIND_STAND.DmgCol_Prop = Act.COL_GROUP.PLAYER;  // ダメージ判定のプロパティグループ

            // A start frame of -1 paired with NoSound is the pattern for each entry without a cue.
            // The entries that do play a sound start it at frame 1, except Sp02, which uses frame
            // 0.
            ACT_KIND_STAND.Snd_StartFrame = -1;                                      // サウンドを発生するフレーム
            ACT_KIND_STAND.Snd_SoundKind = SoundManager.SEList.NoSound;            // サウンドの種類
      
            // Index 0. Inserting or moving an Add call shifts the index of every entry after it.
            ActList.Add(ACT_KIND_STAND);    //アクションリストに追加する

            //---------- ACT_KIND_WALK ----------

            Act ACT_KIND_WALK = new Act();
            // Walk matches Stand field for field, velocity 0 included. Only the kind and the
            // animation slot read from the table differ.
            ACT_KIND_WALK.Act_ActKind = CWManager.AnmKind.Walk;
            ACT_KIND_WALK.Act_Velocity = 0;
            ACT_KIND_WALK.Act_Friction = 0.95f;

            ACT_KIND_WALK.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Walk]; // アニメーション番号
            ACT_KIND_WALK.Anm_ResetFrame = true;
            ACT_KIND_WALK.Anm_PlayLoop = true;

            ACT_KIND_WALK.AtkCol_HasAtkCol = false;                 // 攻撃判定を生成するか
            ACT_KIND_WALK.AtkCol_StartFrame = -1;                 // 攻撃判定を生成するフレーム番号
            ACT_KIND_WALK.AtkCol_EndFrame = -1;                   // 攻撃判定を消滅するフレーム番号
            ACT_KIND_WALK.AtkCol_Pos_DOWN = new Vector2(0, 0);    // 下方向攻撃判定の各座標
            ACT_KIND_WALK.AtkCol_Pos_UP = new Vector2(0, 0);      // 上方向攻撃判定の各座標
            ACT_KIND_WALK.AtkCol_Pos_RIGHT = new Vector2(0, 0);     // 右方向攻撃判定の各座標
            ACT_KIND_WALK.AtkCol_Size = 16;                        // 攻撃判定のサイズ
            ACT_KIND_WALK.AtkCol_Damage = 10;                        // 攻撃が与えるダメージ量
            ACT_KIND_WALK.AtkCol_KnockBack = 1;                        // 攻撃がノックバックさせる力
            ACT_KIND_WALK.AtkCol_Prop = Act.COL_GROUP.PLAYER;  // 攻撃判定のプロパティグループ

            ACT_KIND_WALK.DmgCol_StartFrame = -1;                 // ダメージ判定を生成するフレーム番号
            ACT_KIND_WALK.DmgCol_EndFrame = -1;                   // ダメージ判定を消滅するフレーム番号
            ACT_KIND_WALK.DmgCol_Pos_DOWN = new Vector2(0, 0);    // 下方向ダメージ判定の各座標
            ACT_KIND_WALK.DmgCol_Pos_UP = new Vector2(0, 0);      // 上方向ダメージ判定の各座標
            ACT_KIND_WALK.DmgCol_Pos_RIGHT = new Vector2(0, 0);     // 右方向ダメージ判定の各座標
            ACT_KIND_WALK.DmgCol_Size = 24;                        // ダメージ判定のサイズ
            ACT_KIND_WALK.DmgCol_Prop = Act.COL_GROUP.PLAYER;  // ダメージ判定のプロパティグループ

            ACT_KIND_WALK.Snd_StartFrame = -1;                                      // サウンドを発生するフレーム
            ACT_KIND_WALK.Snd_SoundKind = SoundManager.SEList.NoSound;            // サウンドの種類
      
            // Index 1.
            ActList.Add(ACT_KIND_WALK);    //アクションリストに追加する

            //---------- ACT_KIND_DAMAGE ----------

            Act ACT_KIND_DAMAGE = new Act();
            // Damage repeats the Stand values: no attack collider, damage collider frames at -1
            // and no sound. It differs only in kind and animation slot.
            ACT_KIND_DAMAGE.Act_ActKind = CWManager.AnmKind.Damage;
            ACT_KIND_DAMAGE.Act_Velocity = 0;
            ACT_KIND_DAMAGE.Act_Friction = 0.95f;

            ACT_KIND_DAMAGE.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Damage];   // アニメーション番号
            ACT_KIND_DAMAGE.Anm_ResetFrame = true;
            ACT_KIND_DAMAGE.Anm_PlayLoop = true;

            ACT_KIND_DAMAGE.AtkCol_HasAtkCol = false;                 // 攻撃判定を生成するか
            ACT_KIND_DAMAGE.AtkCol_StartFrame = -1;                 // 攻撃判定を生成するフレーム番号
            ACT_KIND_DAMAGE.AtkCol_EndFrame = -1;                   // 攻撃判定を消滅するフレーム番号
            ACT_KIND_DAMAGE.AtkCol_Pos_DOWN = new Vector2(0, 0);    // 下方向攻撃判定の各座標
            ACT_KIND_DAMAGE.AtkCol_Pos_UP = new Vector2(0, 0);      // 上方向攻撃判定の各座標
            ACT_KIND_DAMAGE.AtkCol_Pos_RIGHT = new Vector2(0, 0);     // 右方向攻撃判定の各座標
            ACT_KIND_DAMAGE.AtkCol_Size = 16;                        // 攻撃判定のサイズ
            ACT_KIND_DAMAGE.AtkCol_Damage = 10;                        // 攻撃が与えるダメージ量
            ACT_KIND_DAMAGE.AtkCol_KnockBack = 1;                        // 攻撃がノックバックさせる力
            ACT_KIND_DAMAGE.AtkCol_Prop = Act.COL_GROUP.PLAYER;  // 攻撃判定のプロパティグループ

            ACT_KIND_DAMAGE.DmgCol_StartFrame = -1;                 // ダメージ判定を生成するフレーム番号
            ACT_KIND_DAMAGE.DmgCol_EndFrame = -1;                   // ダメージ判定を消滅するフレーム番号
            ACT_KIND_DAMAGE.DmgCol_Pos_DOWN = new Vector2(0, 0);    // 下方向ダメージ判定の各座標
            ACT_KIND_DAMAGE.DmgCol_Pos_UP = new Vector2(0, 0);      // 上方向ダメージ判定の各座標
            ACT_KIND_DAMAGE.DmgCol_Pos_RIGHT = new Vector2(0, 0);     // 右方向ダメージ判定の各座標
            ACT_KIND_DAMAGE.DmgCol_Size = 24;                        // ダメージ判定のサイズ
            ACT_KIND_DAMAGE.DmgCol_Prop = Act.COL_GROUP.PLAYER;  // ダメージ判定のプロパティグループ
            
            ACT_KIND_DAMAGE.Snd_StartFrame = -1;                                      // サウンドを発生するフレーム
            ACT_KIND_DAMAGE.Snd_SoundKind = SoundManager.SEList.NoSound;            // サウンドの種類
      
            // Index 2.
            ActList.Add(ACT_KIND_DAMAGE);    //アクションリストに追加する

            //---------- ACT_KIND_DEAD ----------

            Act ACT_KIND_DEAD = new Act();
            // Dead keeps the same movement, animation flags and attack values as the other idle
            // entries.
            ACT_KIND_DEAD.Act_ActKind = CWManager.AnmKind.Dead;
            ACT_KIND_DEAD.Act_Velocity = 0;
            ACT_KIND_DEAD.Act_Friction = 0.95f;

            ACT_KIND_DEAD.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Dead];            // アニメーション番号
            ACT_KIND_DEAD.Anm_ResetFrame = true;
            ACT_KIND_DEAD.Anm_PlayLoop = true;

            ACT_KIND_DEAD.AtkCol_HasAtkCol = false;                 // 攻撃判定を生成するか
            ACT_KIND_DEAD.AtkCol_StartFrame = -1;                 // 攻撃判定を生成するフレーム番号
            ACT_KIND_DEAD.AtkCol_EndFrame = -1;                   // 攻撃判定を消滅するフレーム番号
            ACT_KIND_DEAD.AtkCol_Pos_DOWN = new Vector2(0, 0);    // 下方向攻撃判定の各座標
            ACT_KIND_DEAD.AtkCol_Pos_UP = new Vector2(0, 0);      // 上方向攻撃判定の各座標
            ACT_KIND_DEAD.AtkCol_Pos_RIGHT = new Vector2(0, 0);     // 右方向攻撃判定の各座標
            ACT_KIND_DEAD.AtkCol_Size = 16;                        // 攻撃判定のサイズ
            ACT_KIND_DEAD.AtkCol_Damage = 10;                        // 攻撃が与えるダメージ量
            ACT_KIND_DEAD.AtkCol_KnockBack = 1;                        // 攻撃がノックバックさせる力
            ACT_KIND_DEAD.AtkCol_Prop = Act.COL_GROUP.PLAYER;  // 攻撃判定のプロパティグループ

            // Dead is the only entry that assigns DmgCol_HasDmgCol, setting it to false. Every
            // other entry leaves that field at whatever the Act constructor gives it.
            ACT_KIND_DEAD.DmgCol_HasDmgCol = false;                  // ダメージ判定を生成するか
            ACT_KIND_DEAD.DmgCol_StartFrame = -1;                 // ダメージ判定を生成するフレーム番号
            ACT_KIND_DEAD.DmgCol_EndFrame = -1;                   // ダメージ判定を消滅するフレーム番号
            ACT_KIND_DEAD.DmgCol_Pos_DOWN = new Vector2(0, 0);    // 下方向ダメージ判定の各座標
            ACT_KIND_DEAD.DmgCol_Pos_UP = new Vector2(0, 0);      // 上方向ダメージ判定の各座標
            ACT_KIND_DEAD.DmgCol_Pos_RIGHT = new Vector2(0, 0);     // 右方向ダメージ判定の各座標
            ACT_KIND_DEAD.DmgCol_Size = 24;                        // ダメージ判定のサイズ
            ACT_KIND_DEAD.DmgCol_Prop = Act.COL_GROUP.PLAYER;  // ダメージ判定のプロパティグループ
            
            ACT_KIND_DEAD.Snd_StartFrame = -1;                                      // サウンドを発生するフレーム
            ACT_KIND_DEAD.Snd_SoundKind = SoundManager.SEList.NoSound;            // サウンドの種類
      
            // Index 3.
            ActList.Add(ACT_KIND_DEAD);    //アクションリストに追加する

            //---------- ACT_KIND_THROW ----------

            Act ACT_KIND_THROW = new Act();
            // Throw also repeats the Stand values apart from its kind and animation slot. It sets
            // no attack collider and no sound of its own.
            ACT_KIND_THROW.Act_ActKind = CWManager.AnmKind.Throw;
            ACT_KIND_THROW.Act_Velocity = 0;
            ACT_KIND_THROW.Act_Friction = 0.95f;

            ACT_KIND_THROW.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Throw];            // アニメーション番号
            ACT_KIND_THROW.Anm_ResetFrame = true;
            ACT_KIND_THROW.Anm_PlayLoop = true;

            ACT_KIND_THROW.AtkCol_HasAtkCol = false;                 // 攻撃判定を生成するか
            ACT_KIND_THROW.AtkCol_StartFrame = -1;                 // 攻撃判定を生成するフレーム番号
            ACT_KIND_THROW.AtkCol_EndFrame = -1;                   // 攻撃判定を消滅するフレーム番号
            ACT_KIND_THROW.AtkCol_Pos_DOWN = new Vector2(0, 0);    // 下方向攻撃判定の各座標
            ACT_KIND_THROW.AtkCol_Pos_UP = new Vector2(0, 0);      // 上方向攻撃判定の各座標
            ACT_KIND_THROW.AtkCol_Pos_RIGHT = new Vector2(0, 0);     // 右方向攻撃判定の各座標
            ACT_KIND_THROW.AtkCol_Size = 16;                        // 攻撃判定のサイズ
            ACT_KIND_THROW.AtkCol_Damage = 10;                        // 攻撃が与えるダメージ量
            ACT_KIND_THROW.AtkCol_KnockBack = 1;                        // 攻撃がノックバックさせる力
            ACT_KIND_THROW.AtkCol_Prop = Act.COL_GROUP.PLAYER;  // 攻撃判定のプロパティグループ

            ACT_KIND_THROW.DmgCol_StartFrame = -1;                 // ダメージ判定を生成するフレーム番号
            ACT_KIND_THROW.DmgCol_EndFrame = -1;                   // ダメージ判定を消滅するフレーム番号
            ACT_KIND_THROW.DmgCol_Pos_DOWN = new Vector2(0, 0);    // 下方向ダメージ判定の各座標
            ACT_KIND_THROW.DmgCol_Pos_UP = new Vector2(0, 0);      // 上方向ダメージ判定の各座標
            ACT_KIND_THROW.DmgCol_Pos_RIGHT = new Vector2(0, 0);     // 右方向ダメージ判定の各座標
            ACT_KIND_THROW.DmgCol_Size = 24;                        // ダメージ判定のサイズ
            ACT_KIND_THROW.DmgCol_Prop = Act.COL_GROUP.PLAYER;  // ダメージ判定のプロパティグループ
            
            ACT_KIND_THROW.Snd_StartFrame = -1;                                      // サウンドを発生するフレーム
            ACT_KIND_THROW.Snd_SoundKind = SoundManager.SEList.NoSound;            // サウンドの種類
      
            // Index 4.
            ActList.Add(ACT_KIND_THROW);    //アクションリストに追加する

            //---------- ACT_KIND_MAKE ----------

            Act ACT_KIND_MAKE = new Act();
            // Make is the one entry that uses all three collider blocks (attack, damage and
            // guard), and it also sets sound priorities.
            ACT_KIND_MAKE.Act_ActKind = CWManager.AnmKind.Make;
            ACT_KIND_MAKE.Act_Velocity = 0;
            ACT_KIND_MAKE.Act_Friction = 0.95f;
            // Make is the only entry that assigns Act_ResetVelocity, setting it to false. All
            // other entries leave it at the Act default.
            ACT_KIND_MAKE.Act_ResetVelocity = false;

            ACT_KIND_MAKE.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Make];          // アニメーション番号
            ACT_KIND_MAKE.Anm_ResetFrame = true;
            ACT_KIND_MAKE.Anm_PlayLoop = true;

            ACT_KIND_MAKE.AtkCol_HasAtkCol = false;                 // 攻撃判定を生成するか
            ACT_KIND_MAKE.AtkCol_StartFrame = -1;                 // 攻撃判定を生成するフレーム番号
            ACT_KIND_MAKE.AtkCol_EndFrame = -1;                   // 攻撃判定を消滅するフレーム番号
            ACT_KIND_MAKE.AtkCol_Pos_DOWN = new Vector2(0, 0);    // 下方向攻撃判定の各座標
            ACT_KIND_MAKE.AtkCol_Pos_UP = new Vector2(0, 0);      // 上方向攻撃判定の各座標
            ACT_KIND_MAKE.AtkCol_Pos_RIGHT = new Vector2(0, 0);     // 右方向攻撃判定の各座標
            ACT_KIND_MAKE.AtkCol_Size = 16;                        // 攻撃判定のサイズ
            ACT_KIND_MAKE.AtkCol_Damage = 10;                        // 攻撃が与えるダメージ量
            ACT_KIND_MAKE.AtkCol_KnockBack = 1;                        // 攻撃がノックバックさせる力
            ACT_KIND_MAKE.AtkCol_Prop = Act.COL_GROUP.PLAYER;  // 攻撃判定のプロパティグループ

            // The damage collider starts at frame 60, the same number the guard block below gives
            // as its end frame. Editing one of these two values without the other moves that
            // handover point.
            ACT_KIND_MAKE.DmgCol_StartFrame = 60;                 // ダメージ判定を生成するフレーム番号
            ACT_KIND_MAKE.DmgCol_EndFrame = -1;                   // ダメージ判定を消滅するフレーム番号
            ACT_KIND_MAKE.DmgCol_Pos_DOWN = new Vector2(0, 0);    // 下方向ダメージ判定の各座標
            ACT_KIND_MAKE.DmgCol_Pos_UP = new Vector2(0, 0);      // 上方向ダメージ判定の各座標
            ACT_KIND_MAKE.DmgCol_Pos_RIGHT = new Vector2(0, 0);     // 右方向ダメージ判定の各座標
            ACT_KIND_MAKE.DmgCol_Size = 24;                        // ダメージ判定のサイズ
            ACT_KIND_MAKE.DmgCol_Prop = Act.COL_GROUP.PLAYER;  // ダメージ判定のプロパティグループ

            // The guard block appears only in this entry. Its start frame stays at -1, its end
            // frame is 60, and its size of 36 is larger than the damage collider's 24.
            ACT_KIND_MAKE.GrdCol_HasGrdCol = true;                 // ガード判定を生成するか
            ACT_KIND_MAKE.GrdCol_StartFrame = -1;                 // ガード判定を生成するフレーム番号
            ACT_KIND_MAKE.GrdCol_EndFrame = 60;                   // ガード判定を消滅するフレーム番号
            ACT_KIND_MAKE.GrdCol_Pos_DOWN = new Vector2(0, 0);    // 下方向ガード判定の各座標
            ACT_KIND_MAKE.GrdCol_Pos_UP = new Vector2(0, 0);      // 上方向ガード判定の各座標
            ACT_KIND_MAKE.GrdCol_Pos_RIGHT = new Vector2(0, 0);     // 右方向ガード判定の各座標
            ACT_KIND_MAKE.GrdCol_Size = 36;                        // ガード判定のサイズ
            ACT_KIND_MAKE.GrdCol_Prop = Act.COL_GROUP.PLAYER;  // ガード判定のプロパティグループ
            
            // Make plays SE43_Guard at frame 1 with interrupt priority 0 and stop priority 1. For
            // comparison, Atk02 uses 1 and 1, and Atk04 uses 1 and 2.
            ACT_KIND_MAKE.Snd_StartFrame = 1;                                               // サウンドを発生するフレーム
            ACT_KIND_MAKE.Snd_SoundKind = SoundManager.SEList.SE43_Guard;                   // サウンドの種類
            ACT_KIND_MAKE.Snd_InterruptPriority = 0;                                        // このサウンドより優先度の低い効果音を中断するか
            ACT_KIND_MAKE.Snd_StopPriority = 1;								                // このサウンドより優先度の低い効果音を停止するか

            ActList.Add(ACT_KIND_MAKE);    //アクションリストに追加する

            //---------- ACT_KIND_ATK01 ----------

            Act ACT_KIND_ATK01 = new Act();
            // Atk01 uses friction 0.65, the lowest value in the file. The other four Atk entries
            // use 0.75.
            ACT_KIND_ATK01.Act_ActKind = CWManager.AnmKind.Atk01;
            ACT_KIND_ATK01.Act_Velocity = 0;
            ACT_KIND_ATK01.Act_Friction = 0.65f;

            ACT_KIND_ATK01.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Atk01];            // アニメーション番号
            ACT_KIND_ATK01.Anm_ResetFrame = true;
            ACT_KIND_ATK01.Anm_PlayLoop = true;
            
            ACT_KIND_ATK01.AtkCol_HasAtkCol = true;                 // 攻撃判定を生成するか
            // The attack window opens at frame 8 and closes at frame 20, a span of 12 by the two
            // frame numbers. The swing sound below starts earlier, at frame 1.
            ACT_KIND_ATK01.AtkCol_StartFrame = 8;                   // 攻撃判定を生成するフレーム番号
            ACT_KIND_ATK01.AtkCol_EndFrame = 20;                    // 攻撃判定を消滅するフレーム番号
            // Each facing gets its own offset: (0, 6) down, (0, -16) up and (12, 0) right. Up
            // offsets are negative y throughout this file.
            ACT_KIND_ATK01.AtkCol_Pos_DOWN = new Vector2(0, 6);     // 下方向攻撃判定の各座標
            ACT_KIND_ATK01.AtkCol_Pos_UP = new Vector2(0, -16);     // 上方向攻撃判定の各座標
            ACT_KIND_ATK01.AtkCol_Pos_RIGHT = new Vector2(12, 0);     // 右方向攻撃判定の各座標
            // Size 60, damage 18 and knockback 0. Every Atk entry sets knockback to 0, while the
            // idle entries keep 1.
            ACT_KIND_ATK01.AtkCol_Size = 60;                        // 攻撃判定のサイズ
            ACT_KIND_ATK01.AtkCol_Damage = 18;                        // 攻撃が与えるダメージ量
            ACT_KIND_ATK01.AtkCol_KnockBack = 0;                        // 攻撃がノックバックさせる力
            ACT_KIND_ATK01.AtkCol_Prop = Act.COL_GROUP.PLAYER;  // 攻撃判定のプロパティグループ

            ACT_KIND_ATK01.DmgCol_StartFrame = -1;                 // ダメージ判定を生成するフレーム番号
            ACT_KIND_ATK01.DmgCol_EndFrame = -1;                   // ダメージ判定を消滅するフレーム番号
            ACT_KIND_ATK01.DmgCol_Pos_DOWN = new Vector2(0, 0);    // 下方向ダメージ判定の各座標
            ACT_KIND_ATK01.DmgCol_Pos_UP = new Vector2(0, 0);      // 上方向ダメージ判定の各座標
            ACT_KIND_ATK01.DmgCol_Pos_RIGHT = new Vector2(0, 0);     // 右方向ダメージ判定の各座標
            ACT_KIND_ATK01.DmgCol_Size = 24;                        // ダメージ判定のサイズ
            ACT_KIND_ATK01.DmgCol_Prop = Act.COL_GROUP.PLAYER;  // ダメージ判定のプロパティグループ
            
            // Swing_S at frame 1. This entry assigns no interrupt or stop priority, so both stay
            // at the Act defaults.
            ACT_KIND_ATK01.Snd_StartFrame = 1;                                              // サウンドを発生するフレーム
            ACT_KIND_ATK01.Snd_SoundKind = SoundManager.SEList.SE04_Swing_S;                   // サウンドの種類
   
            ActList.Add(ACT_KIND_ATK01);    //アクションリストに追加する

            //---------- ACT_KIND_ATK02 ----------

            Act ACT_KIND_ATK02 = new Act();
            // Atk02 has the same movement as the other Atk entries from here on: velocity 0 and
            // friction 0.75.
            ACT_KIND_ATK02.Act_ActKind = CWManager.AnmKind.Atk02;
            ACT_KIND_ATK02.Act_Velocity = 0;
            ACT_KIND_ATK02.Act_Friction = 0.75f;

            ACT_KIND_ATK02.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Atk02];            // アニメーション番号
            ACT_KIND_ATK02.Anm_ResetFrame = true;
            ACT_KIND_ATK02.Anm_PlayLoop = true;

            ACT_KIND_ATK02.AtkCol_HasAtkCol = true;                 // 攻撃判定を生成するか
            // The window runs from frame 10 to 15, a span of 5. That is shorter than Atk01's 12
            // and Atk03's 12, and only Atk05's span of 4 (frames 1 to 5) is shorter.
            ACT_KIND_ATK02.AtkCol_StartFrame = 10;                   // 攻撃判定を生成するフレーム番号
            ACT_KIND_ATK02.AtkCol_EndFrame = 15;                    // 攻撃判定を消滅するフレーム番号
            ACT_KIND_ATK02.AtkCol_Pos_DOWN = new Vector2(0, 16);     // 下方向攻撃判定の各座標
            ACT_KIND_ATK02.AtkCol_Pos_UP = new Vector2(0, -24);     // 上方向攻撃判定の各座標
            ACT_KIND_ATK02.AtkCol_Pos_RIGHT = new Vector2(20, 0);     // 右方向攻撃判定の各座標
            ACT_KIND_ATK02.AtkCol_Size = 50;                        // 攻撃判定のサイズ
            ACT_KIND_ATK02.AtkCol_Damage = 24;                        // 攻撃が与えるダメージ量
            // Atk02 is the only entry that assigns AtkCol_Repair, here 20 alongside damage 24. All
            // other entries leave Repair at the Act default.
            ACT_KIND_ATK02.AtkCol_Repair = 20;                       // 修理値が与える修理量
            ACT_KIND_ATK02.AtkCol_KnockBack = 0;                        // 攻撃がノックバックさせる力
            ACT_KIND_ATK02.AtkCol_Prop = Act.COL_GROUP.PLAYER;  // 攻撃判定のプロパティグループ

            ACT_KIND_ATK02.DmgCol_StartFrame = -1;                 // ダメージ判定を生成するフレーム番号
            ACT_KIND_ATK02.DmgCol_EndFrame = -1;                   // ダメージ判定を消滅するフレーム番号
            ACT_KIND_ATK02.DmgCol_Pos_DOWN = new Vector2(0, 0);    // 下方向ダメージ判定の各座標
            ACT_KIND_ATK02.DmgCol_Pos_UP = new Vector2(0, 0);      // 上方向ダメージ判定の各座標
            ACT_KIND_ATK02.DmgCol_Pos_RIGHT = new Vector2(0, 0);     // 右方向ダメージ判定の各座標
            ACT_KIND_ATK02.DmgCol_Size = 24;                        // ダメージ判定のサイズ
            ACT_KIND_ATK02.DmgCol_Prop = Act.COL_GROUP.PLAYER;  // ダメージ判定のプロパティグループ
            
            // Swing_M at frame 1, with interrupt priority 1 and stop priority 1.
            ACT_KIND_ATK02.Snd_StartFrame = 1;                                              // サウンドを発生するフレーム
            ACT_KIND_ATK02.Snd_SoundKind = SoundManager.SEList.SE05_Swing_M;                   // サウンドの種類
            ACT_KIND_ATK02.Snd_InterruptPriority = 1;                                            // このサウンドより優先度の低い効果音を中断するか
            ACT_KIND_ATK02.Snd_StopPriority = 1;								                // このサウンドより優先度の低い効果音を停止するか
      
            ActList.Add(ACT_KIND_ATK02);    //アクションリストに追加する

            //---------- ACT_KIND_ATK03 ----------

            Act ACT_KIND_ATK03 = new Act();
            ACT_KIND_ATK03.Act_ActKind = CWManager.AnmKind.Atk03;
            ACT_KIND_ATK03.Act_Velocity = 0;
            ACT_KIND_ATK03.Act_Friction = 0.75f;
            // The animation slot matches the Atk03 kind.
            ACT_KIND_ATK03.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Atk03];            // アニメーション番号
            ACT_KIND_ATK03.Anm_ResetFrame = true;
            ACT_KIND_ATK03.Anm_PlayLoop = true;

            ACT_KIND_ATK03.AtkCol_HasAtkCol = true;                 // 攻撃判定を生成するか
            // The window runs from frame 14 to 26. It is the same length as Atk01's (12) but opens
            // six frames later.
            ACT_KIND_ATK03.AtkCol_StartFrame = 14;                   // 攻撃判定を生成するフレーム番号
            ACT_KIND_ATK03.AtkCol_EndFrame = 26;                    // 攻撃判定を消滅するフレーム番号
            ACT_KIND_ATK03.AtkCol_Pos_DOWN = new Vector2(0, 16);     // 下方向攻撃判定の各座標
            ACT_KIND_ATK03.AtkCol_Pos_UP = new Vector2(0, -22);     // 上方向攻撃判定の各座標
            // The right offset is (0, 0), so only the down and up offsets move the box, at 16 and
            // -22 in y.
            ACT_KIND_ATK03.AtkCol_Pos_RIGHT = new Vector2(0, 0);     // 右方向攻撃判定の各座標
            // Size 80 is the largest attack size in the file, shared with Atk04, Atk05, Sp03 and
            // Sp04.
            ACT_KIND_ATK03.AtkCol_Size = 80;                        // 攻撃判定のサイズ
            // Damage 2 is the lowest among the entries with an attack collider, shared only with
            // Atk05.
            ACT_KIND_ATK03.AtkCol_Damage = 2;                        // 攻撃が与えるダメージ量
            ACT_KIND_ATK03.AtkCol_KnockBack = 0;                        // 攻撃がノックバックさせる力
            ACT_KIND_ATK03.AtkCol_Prop = Act.COL_GROUP.PLAYER;  // 攻撃判定のプロパティグループ

            ACT_KIND_ATK03.DmgCol_StartFrame = -1;                 // ダメージ判定を生成するフレーム番号
            ACT_KIND_ATK03.DmgCol_EndFrame = -1;                   // ダメージ判定を消滅するフレーム番号
            ACT_KIND_ATK03.DmgCol_Pos_DOWN = new Vector2(0, 0);    // 下方向ダメージ判定の各座標
            ACT_KIND_ATK03.DmgCol_Pos_UP = new Vector2(0, 0);      // 上方向ダメージ判定の各座標
            ACT_KIND_ATK03.DmgCol_Pos_RIGHT = new Vector2(0, 0);     // 右方向ダメージ判定の各座標
            ACT_KIND_ATK03.DmgCol_Size = 24;                        // ダメージ判定のサイズ
            ACT_KIND_ATK03.DmgCol_Prop = Act.COL_GROUP.PLAYER;  // ダメージ判定のプロパティグループ
            
            // Atk03 plays no sound, unlike Atk01, Atk02 and Atk04.
            ACT_KIND_ATK03.Snd_StartFrame = -1;                                      // サウンドを発生するフレーム
            ACT_KIND_ATK03.Snd_SoundKind = SoundManager.SEList.NoSound;            // サウンドの種類
    
            ActList.Add(ACT_KIND_ATK03);    //アクションリストに追加する

            //---------- ACT_KIND_ATK04 ----------

            Act ACT_KIND_ATK04 = new Act();
            // Atk04 keeps the 0 velocity and 0.75 friction of the attack group.
            ACT_KIND_ATK04.Act_ActKind = CWManager.AnmKind.Atk04;
            ACT_KIND_ATK04.Act_Velocity = 0;
            ACT_KIND_ATK04.Act_Friction = 0.75f;

            ACT_KIND_ATK04.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Atk04];            // アニメーション番号
            ACT_KIND_ATK04.Anm_ResetFrame = true;
            ACT_KIND_ATK04.Anm_PlayLoop = true;

            ACT_KIND_ATK04.AtkCol_HasAtkCol = true;                 // 攻撃判定を生成するか
            // The start frame is 1 while the end frame stays at -1. All three offsets are zero, so
            // this entry's box is described only by size 80.
            ACT_KIND_ATK04.AtkCol_StartFrame = 1;                 // 攻撃判定を生成するフレーム番号
            ACT_KIND_ATK04.AtkCol_EndFrame = -1;                   // 攻撃判定を消滅するフレーム番号
            ACT_KIND_ATK04.AtkCol_Pos_DOWN = new Vector2(0, 0);    // 下方向攻撃判定の各座標
            ACT_KIND_ATK04.AtkCol_Pos_UP = new Vector2(0, 0);      // 上方向攻撃判定の各座標
            ACT_KIND_ATK04.AtkCol_Pos_RIGHT = new Vector2(0, 0);     // 右方向攻撃判定の各座標
            ACT_KIND_ATK04.AtkCol_Size = 80;                        // 攻撃判定のサイズ
            // Damage 12 with knockback 0.
            ACT_KIND_ATK04.AtkCol_Damage = 12;                        // 攻撃が与えるダメージ量
            ACT_KIND_ATK04.AtkCol_KnockBack = 0;                        // 攻撃がノックバックさせる力
            ACT_KIND_ATK04.AtkCol_Prop = Act.COL_GROUP.PLAYER;  // 攻撃判定のプロパティグループ

            ACT_KIND_ATK04.DmgCol_StartFrame = -1;                 // ダメージ判定を生成するフレーム番号
            ACT_KIND_ATK04.DmgCol_EndFrame = -1;                   // ダメージ判定を消滅するフレーム番号
            ACT_KIND_ATK04.DmgCol_Pos_DOWN = new Vector2(0, 0);    // 下方向ダメージ判定の各座標
            ACT_KIND_ATK04.DmgCol_Pos_UP = new Vector2(0, 0);      // 上方向ダメージ判定の各座標
            ACT_KIND_ATK04.DmgCol_Pos_RIGHT = new Vector2(0, 0);     // 右方向ダメージ判定の各座標
            ACT_KIND_ATK04.DmgCol_Size = 24;                        // ダメージ判定のサイズ
            ACT_KIND_ATK04.DmgCol_Prop = Act.COL_GROUP.PLAYER;  // ダメージ判定のプロパティグループ
            
            // SE35_Tornade at frame 1. Its stop priority of 2 is the highest value assigned in
            // this file, and its interrupt priority of 1 matches Atk02's.
            ACT_KIND_ATK04.Snd_StartFrame = 1;                                              // サウンドを発生するフレーム
            ACT_KIND_ATK04.Snd_SoundKind = SoundManager.SEList.SE35_Tornade;                  // サウンドの種類
            ACT_KIND_ATK04.Snd_InterruptPriority = 1;                                           // このサウンドより優先度の低い効果音を中断するか
            ACT_KIND_ATK04.Snd_StopPriority = 2;								                // このサウンドより優先度の低い効果音を停止するか
         
            ActList.Add(ACT_KIND_ATK04);    //アクションリストに追加する

            //---------- ACT_KIND_ATK05 ----------

            Act ACT_KIND_ATK05 = new Act();
            // Atk05 is the last of the Atk entries and sits at index 10.
            ACT_KIND_ATK05.Act_ActKind = CWManager.AnmKind.Atk05;
            ACT_KIND_ATK05.Act_Velocity = 0;
            ACT_KIND_ATK05.Act_Friction = 0.75f;

            ACT_KIND_ATK05.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Atk05];            // アニメーション番号
            ACT_KIND_ATK05.Anm_ResetFrame = true;
            ACT_KIND_ATK05.Anm_PlayLoop = true;

            ACT_KIND_ATK05.AtkCol_HasAtkCol = true;                 // 攻撃判定を生成するか
            // The window runs from frame 1 to 5.
            ACT_KIND_ATK05.AtkCol_StartFrame = 1;                 // 攻撃判定を生成するフレーム番号
            ACT_KIND_ATK05.AtkCol_EndFrame = 5;                   // 攻撃判定を消滅するフレーム番号
            // The vertical offsets of (0, 30) and (0, -30) are the largest in the file. The right
            // offset stays at zero, as in Atk03.
            ACT_KIND_ATK05.AtkCol_Pos_DOWN = new Vector2(0, 30);    // 下方向攻撃判定の各座標
            ACT_KIND_ATK05.AtkCol_Pos_UP = new Vector2(0, -30);      // 上方向攻撃判定の各座標
            ACT_KIND_ATK05.AtkCol_Pos_RIGHT = new Vector2(0, 0);     // 右方向攻撃判定の各座標
            ACT_KIND_ATK05.AtkCol_Size = 80;                        // 攻撃判定のサイズ
            // Damage 2 and knockback 0, the same as Atk03.
            ACT_KIND_ATK05.AtkCol_Damage = 2;                        // 攻撃が与えるダメージ量
            ACT_KIND_ATK05.AtkCol_KnockBack = 0;                        // 攻撃がノックバックさせる力
            ACT_KIND_ATK05.AtkCol_Prop = Act.COL_GROUP.PLAYER;  // 攻撃判定のプロパティグループ

            ACT_KIND_ATK05.DmgCol_StartFrame = -1;                 // ダメージ判定を生成するフレーム番号
            ACT_KIND_ATK05.DmgCol_EndFrame = -1;                   // ダメージ判定を消滅するフレーム番号
            ACT_KIND_ATK05.DmgCol_Pos_DOWN = new Vector2(0, 0);    // 下方向ダメージ判定の各座標
            ACT_KIND_ATK05.DmgCol_Pos_UP = new Vector2(0, 0);      // 上方向ダメージ判定の各座標
            ACT_KIND_ATK05.DmgCol_Pos_RIGHT = new Vector2(0, 0);     // 右方向ダメージ判定の各座標
            ACT_KIND_ATK05.DmgCol_Size = 24;                        // ダメージ判定のサイズ
            ACT_KIND_ATK05.DmgCol_Prop = Act.COL_GROUP.PLAYER;  // ダメージ判定のプロパティグループ
            
            // No sound for Atk05.
            ACT_KIND_ATK05.Snd_StartFrame = -1;                                      // サウンドを発生するフレーム
            ACT_KIND_ATK05.Snd_SoundKind = SoundManager.SEList.NoSound;            // サウンドの種類
   
            ActList.Add(ACT_KIND_ATK05);    //アクションリストに追加する

            //---------- ACT_KIND_SP01 ----------

            Act ACT_KIND_SP01 = new Act();
            // Sp01 uses the idle set of values: no attack collider, no sound, velocity 0 and
            // friction 0.95.
            ACT_KIND_SP01.Act_ActKind = CWManager.AnmKind.Sp01;
            ACT_KIND_SP01.Act_Velocity = 0;
            ACT_KIND_SP01.Act_Friction = 0.95f;

            ACT_KIND_SP01.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Sp01];            // アニメーション番号
            ACT_KIND_SP01.Anm_ResetFrame = true;
            ACT_KIND_SP01.Anm_PlayLoop = true;

            ACT_KIND_SP01.AtkCol_HasAtkCol = false;                 // 攻撃判定を生成するか
            ACT_KIND_SP01.AtkCol_StartFrame = -1;                 // 攻撃判定を生成するフレーム番号
            ACT_KIND_SP01.AtkCol_EndFrame = -1;                   // 攻撃判定を消滅するフレーム番号
            ACT_KIND_SP01.AtkCol_Pos_DOWN = new Vector2(0, 0);    // 下方向攻撃判定の各座標
            ACT_KIND_SP01.AtkCol_Pos_UP = new Vector2(0, 0);      // 上方向攻撃判定の各座標
            ACT_KIND_SP01.AtkCol_Pos_RIGHT = new Vector2(0, 0);     // 右方向攻撃判定の各座標
            ACT_KIND_SP01.AtkCol_Size = 16;                        // 攻撃判定のサイズ
            ACT_KIND_SP01.AtkCol_Damage = 10;                        // 攻撃が与えるダメージ量
            ACT_KIND_SP01.AtkCol_KnockBack = 1;                        // 攻撃がノックバックさせる力
            ACT_KIND_SP01.AtkCol_Prop = Act.COL_GROUP.PLAYER;  // 攻撃判定のプロパティグループ

            ACT_KIND_SP01.DmgCol_StartFrame = -1;                 // ダメージ判定を生成するフレーム番号
            ACT_KIND_SP01.DmgCol_EndFrame = -1;                   // ダメージ判定を消滅するフレーム番号
            ACT_KIND_SP01.DmgCol_Pos_DOWN = new Vector2(0, 0);    // 下方向ダメージ判定の各座標
            ACT_KIND_SP01.DmgCol_Pos_UP = new Vector2(0, 0);      // 上方向ダメージ判定の各座標
            ACT_KIND_SP01.DmgCol_Pos_RIGHT = new Vector2(0, 0);     // 右方向ダメージ判定の各座標
            ACT_KIND_SP01.DmgCol_Size = 24;                        // ダメージ判定のサイズ
            ACT_KIND_SP01.DmgCol_Prop = Act.COL_GROUP.PLAYER;  // ダメージ判定のプロパティグループ
            
            ACT_KIND_SP01.Snd_StartFrame = -1;                                      // サウンドを発生するフレーム
            ACT_KIND_SP01.Snd_SoundKind = SoundManager.SEList.NoSound;            // サウンドの種類
  
            // Index 11.
            ActList.Add(ACT_KIND_SP01);    //アクションリストに追加する

            //---------- ACT_KIND_SP02 ----------

            Act ACT_KIND_SP02 = new Act();
            // Sp02 also has no attack collider and keeps the idle movement values. Its only
            // difference from Sp01 is the sound block.
            ACT_KIND_SP02.Act_ActKind = CWManager.AnmKind.Sp02;
            ACT_KIND_SP02.Act_Velocity = 0;
            ACT_KIND_SP02.Act_Friction = 0.95f;

            ACT_KIND_SP02.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Sp02];            // アニメーション番号
            ACT_KIND_SP02.Anm_ResetFrame = true;
            ACT_KIND_SP02.Anm_PlayLoop = true;

            ACT_KIND_SP02.AtkCol_HasAtkCol = false;                 // 攻撃判定を生成するか
            ACT_KIND_SP02.AtkCol_StartFrame = -1;                 // 攻撃判定を生成するフレーム番号
            ACT_KIND_SP02.AtkCol_EndFrame = -1;                   // 攻撃判定を消滅するフレーム番号
            ACT_KIND_SP02.AtkCol_Pos_DOWN = new Vector2(0, 0);    // 下方向攻撃判定の各座標
            ACT_KIND_SP02.AtkCol_Pos_UP = new Vector2(0, 0);      // 上方向攻撃判定の各座標
            ACT_KIND_SP02.AtkCol_Pos_RIGHT = new Vector2(0, 0);     // 右方向攻撃判定の各座標
            ACT_KIND_SP02.AtkCol_Size = 16;                        // 攻撃判定のサイズ
            ACT_KIND_SP02.AtkCol_Damage = 10;                        // 攻撃が与えるダメージ量
            ACT_KIND_SP02.AtkCol_KnockBack = 1;                        // 攻撃がノックバックさせる力
            ACT_KIND_SP02.AtkCol_Prop = Act.COL_GROUP.PLAYER;  // 攻撃判定のプロパティグループ

            ACT_KIND_SP02.DmgCol_StartFrame = -1;                 // ダメージ判定を生成するフレーム番号
            ACT_KIND_SP02.DmgCol_EndFrame = -1;                   // ダメージ判定を消滅するフレーム番号
            ACT_KIND_SP02.DmgCol_Pos_DOWN = new Vector2(0, 0);    // 下方向ダメージ判定の各座標
            ACT_KIND_SP02.DmgCol_Pos_UP = new Vector2(0, 0);      // 上方向ダメージ判定の各座標
            ACT_KIND_SP02.DmgCol_Pos_RIGHT = new Vector2(0, 0);     // 右方向ダメージ判定の各座標
            ACT_KIND_SP02.DmgCol_Size = 24;                        // ダメージ判定のサイズ
            ACT_KIND_SP02.DmgCol_Prop = Act.COL_GROUP.PLAYER;  // ダメージ判定のプロパティグループ
            
            // Sp02 is the only entry that starts its sound at frame 0, using the same Swing_S cue
            // as Atk01.
            ACT_KIND_SP02.Snd_StartFrame = 0;                                               // サウンドを発生するフレーム
            ACT_KIND_SP02.Snd_SoundKind = SoundManager.SEList.SE04_Swing_S;                   // サウンドの種類
            // Only the stop priority is assigned here (1); the interrupt priority is left at the
            // Act default.
            ACT_KIND_SP02.Snd_StopPriority = 1;                                               // このサウンドより優先度の低い効果音を停止するか
    
            ActList.Add(ACT_KIND_SP02);    //アクションリストに追加する

            //---------- ACT_KIND_SP03 ----------

            Act ACT_KIND_SP03 = new Act();
            // Sp03 is the first entry with a nonzero velocity (3), paired with friction 0.90.
            ACT_KIND_SP03.Act_ActKind = CWManager.AnmKind.Sp03;
            ACT_KIND_SP03.Act_Velocity = 3;
            ACT_KIND_SP03.Act_Friction = 0.90f;

            ACT_KIND_SP03.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Sp03];            // アニメーション番号
            ACT_KIND_SP03.Anm_ResetFrame = true;
            ACT_KIND_SP03.Anm_PlayLoop = true;

            ACT_KIND_SP03.AtkCol_HasAtkCol = true;                 // 攻撃判定を生成するか
            // The attack flag is true while the start frame is -1 and the end frame is 9. Sp03 and
            // Sp04 are the only entries whose attack collider is enabled with a start frame of -1.
            ACT_KIND_SP03.AtkCol_StartFrame = -1;                 // 攻撃判定を生成するフレーム番号
            ACT_KIND_SP03.AtkCol_EndFrame = 9;                   // 攻撃判定を消滅するフレーム番号
            // The offsets are (0, 12) down, (0, -26) up and (20, 0) right. The right offset of 20
            // matches Atk02's.
            ACT_KIND_SP03.AtkCol_Pos_DOWN = new Vector2(0, 12);    // 下方向攻撃判定の各座標
            ACT_KIND_SP03.AtkCol_Pos_UP = new Vector2(0, -26);      // 上方向攻撃判定の各座標
            ACT_KIND_SP03.AtkCol_Pos_RIGHT = new Vector2(20, 0);     // 右方向攻撃判定の各座標
            ACT_KIND_SP03.AtkCol_Size = 80;                        // 攻撃判定のサイズ
            // Damage 40 with knockback 8. These are the first nonzero knockback values among the
            // entries that have an attack collider.
            ACT_KIND_SP03.AtkCol_Damage = 40;                        // 攻撃が与えるダメージ量
            ACT_KIND_SP03.AtkCol_KnockBack = 8;                        // 攻撃がノックバックさせる力
            ACT_KIND_SP03.AtkCol_Prop = Act.COL_GROUP.PLAYER;  // 攻撃判定のプロパティグループ

            ACT_KIND_SP03.DmgCol_StartFrame = -1;                 // ダメージ判定を生成するフレーム番号
            ACT_KIND_SP03.DmgCol_EndFrame = -1;                   // ダメージ判定を消滅するフレーム番号
            ACT_KIND_SP03.DmgCol_Pos_DOWN = new Vector2(0, 0);    // 下方向ダメージ判定の各座標
            ACT_KIND_SP03.DmgCol_Pos_UP = new Vector2(0, 0);      // 上方向ダメージ判定の各座標
            ACT_KIND_SP03.DmgCol_Pos_RIGHT = new Vector2(0, 0);     // 右方向ダメージ判定の各座標
            ACT_KIND_SP03.DmgCol_Size = 24;                        // ダメージ判定のサイズ
            ACT_KIND_SP03.DmgCol_Prop = Act.COL_GROUP.PLAYER;  // ダメージ判定のプロパティグループ
            
            // No sound for Sp03.
            ACT_KIND_SP03.Snd_StartFrame = -1;                                      // サウンドを発生するフレーム
            ACT_KIND_SP03.Snd_SoundKind = SoundManager.SEList.NoSound;            // サウンドの種類
    
            ActList.Add(ACT_KIND_SP03);    //アクションリストに追加する
            
            //---------- ACT_KIND_SP04 ----------

            Act ACT_KIND_SP04 = new Act();
            // Sp04 raises velocity from Sp03's 3 to 8 and keeps the same friction of 0.90.
            ACT_KIND_SP04.Act_ActKind = CWManager.AnmKind.Sp04;
            ACT_KIND_SP04.Act_Velocity = 8;
            ACT_KIND_SP04.Act_Friction = 0.90f;

            ACT_KIND_SP04.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Sp03];            // アニメーション番号
            ACT_KIND_SP04.Anm_ResetFrame = true;
            ACT_KIND_SP04.Anm_PlayLoop = true;

            ACT_KIND_SP04.AtkCol_HasAtkCol = true;                 // 攻撃判定を生成するか
            ACT_KIND_SP04.AtkCol_StartFrame = -1;                 // 攻撃判定を生成するフレーム番号
            // The frames, offsets and size copy Sp03's exactly: start -1, end 9, offsets (0, 12),
            // (0, -26) and (20, 0), and size 80.
            ACT_KIND_SP04.AtkCol_EndFrame = 9;                   // 攻撃判定を消滅するフレーム番号
            ACT_KIND_SP04.AtkCol_Pos_DOWN = new Vector2(0, 12);    // 下方向攻撃判定の各座標
            ACT_KIND_SP04.AtkCol_Pos_UP = new Vector2(0, -26);      // 上方向攻撃判定の各座標
            ACT_KIND_SP04.AtkCol_Pos_RIGHT = new Vector2(20, 0);     // 右方向攻撃判定の各座標
            ACT_KIND_SP04.AtkCol_Size = 80;                        // 攻撃判定のサイズ
            // Damage 60 and knockback 16 are the highest values in the file. Sp03 has 40 and 8.
            ACT_KIND_SP04.AtkCol_Damage = 60;                        // 攻撃が与えるダメージ量
            ACT_KIND_SP04.AtkCol_KnockBack = 16;                        // 攻撃がノックバックさせる力
            ACT_KIND_SP04.AtkCol_Prop = Act.COL_GROUP.PLAYER;  // 攻撃判定のプロパティグループ

            ACT_KIND_SP04.DmgCol_StartFrame = -1;                 // ダメージ判定を生成するフレーム番号
            ACT_KIND_SP04.DmgCol_EndFrame = -1;                   // ダメージ判定を消滅するフレーム番号
            ACT_KIND_SP04.DmgCol_Pos_DOWN = new Vector2(0, 0);    // 下方向ダメージ判定の各座標
            ACT_KIND_SP04.DmgCol_Pos_UP = new Vector2(0, 0);      // 上方向ダメージ判定の各座標
            ACT_KIND_SP04.DmgCol_Pos_RIGHT = new Vector2(0, 0);     // 右方向ダメージ判定の各座標
            ACT_KIND_SP04.DmgCol_Size = 24;                        // ダメージ判定のサイズ
            ACT_KIND_SP04.DmgCol_Prop = Act.COL_GROUP.PLAYER;  // ダメージ判定のプロパティグループ
            
            ACT_KIND_SP04.Snd_StartFrame = -1;                                      // サウンドを発生するフレーム
            ACT_KIND_SP04.Snd_SoundKind = SoundManager.SEList.NoSound;            // サウンドの種類
            // Index 14.
            ActList.Add(ACT_KIND_SP04);    //アクションリストに追加する
              
            //---------- ACT_KIND_SP05 ----------

            Act ACT_KIND_SP05 = new Act();
            // Sp05 returns to the idle set: velocity 0, friction 0.95, no attack collider and no
            // sound.
            ACT_KIND_SP05.Act_ActKind = CWManager.AnmKind.Sp05;
            ACT_KIND_SP05.Act_Velocity = 0;
            ACT_KIND_SP05.Act_Friction = 0.95f;

            ACT_KIND_SP05.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Sp05];            // アニメーション番号
            ACT_KIND_SP05.Anm_ResetFrame = true;
            ACT_KIND_SP05.Anm_PlayLoop = true;

            ACT_KIND_SP05.AtkCol_HasAtkCol = false;                 // 攻撃判定を生成するか
            ACT_KIND_SP05.AtkCol_StartFrame = -1;                 // 攻撃判定を生成するフレーム番号
            ACT_KIND_SP05.AtkCol_EndFrame = -1;                   // 攻撃判定を消滅するフレーム番号
            ACT_KIND_SP05.AtkCol_Pos_DOWN = new Vector2(0, 0);    // 下方向攻撃判定の各座標
            ACT_KIND_SP05.AtkCol_Pos_UP = new Vector2(0, 0);      // 上方向攻撃判定の各座標
            ACT_KIND_SP05.AtkCol_Pos_RIGHT = new Vector2(0, 0);     // 右方向攻撃判定の各座標
            ACT_KIND_SP05.AtkCol_Size = 16;                        // 攻撃判定のサイズ
            ACT_KIND_SP05.AtkCol_Damage = 10;                        // 攻撃が与えるダメージ量
            ACT_KIND_SP05.AtkCol_KnockBack = 1;                        // 攻撃がノックバックさせる力
            ACT_KIND_SP05.AtkCol_Prop = Act.COL_GROUP.PLAYER;  // 攻撃判定のプロパティグループ

            ACT_KIND_SP05.DmgCol_StartFrame = -1;                 // ダメージ判定を生成するフレーム番号
            ACT_KIND_SP05.DmgCol_EndFrame = -1;                   // ダメージ判定を消滅するフレーム番号
            ACT_KIND_SP05.DmgCol_Pos_DOWN = new Vector2(0, 0);    // 下方向ダメージ判定の各座標
            ACT_KIND_SP05.DmgCol_Pos_UP = new Vector2(0, 0);      // 上方向ダメージ判定の各座標
            ACT_KIND_SP05.DmgCol_Pos_RIGHT = new Vector2(0, 0);     // 右方向ダメージ判定の各座標
            ACT_KIND_SP05.DmgCol_Size = 24;                        // ダメージ判定のサイズ
            ACT_KIND_SP05.DmgCol_Prop = Act.COL_GROUP.PLAYER;  // ダメージ判定のプロパティグループ
            
            ACT_KIND_SP05.Snd_StartFrame = -1;                                      // サウンドを発生するフレーム
            ACT_KIND_SP05.Snd_SoundKind = SoundManager.SEList.NoSound;            // サウンドの種類
 
            // Index 15 and the last Add, which leaves ActList with sixteen entries once Init
            // returns.
            ActList.Add(ACT_KIND_SP05);    //アクションリストに追加する
        }
        
    }

}
