/*
 * Builds the amazon player's move table as one shared static list of Act records, one record per
 * move. The moves run in a fixed order from standing through the five special moves. Each block
 * creates a new Act and sets its movement, animation, hit area, damage area, optional guard area
 * and sound. It then appends the record, so a record's list position follows the order of the
 * blocks. Init must run after CWManager.CharAnim_AnimNum is filled, because every record copies
 * its animation number from that table. Calling Init again throws the old list away and builds a
 * new one.
 */
using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using LanveNo.System;

namespace LanveNo.Action
{
    // アマゾネスのアクションリスト
    public static class Act_Pl_Amazon
    {
        /// <summary>
        /// Shared by every reader of the table and null until Init first runs. Init assigns a new
        /// list rather than clearing the old one, so a reference taken before a second Init still
        /// points at the old entries.
        /// </summary>
        public static List<Act> ActList;

        /// <summary>
        /// Takes no input and always appends sixteen entries in block order: Stand 0, Walk 1,
        /// Damage 2, Dead 3, Throw 4, Make 5, Atk01 to Atk05 at 6 to 10, and Sp01 to Sp05 at 11 to
        /// 15. Inserting, removing or moving a block shifts every later index, so any code that
        /// reaches an entry by position must change with it.
        /// </summary>
        public static void Init()
        {
            ActList = new List<Act>();
            // One local is reused for every block. Each block begins with new Act(), so no setting
            // carries over from the previous move, and any field a block leaves unset keeps
            // whatever new Act() gives it. The local shares the type's name, and C# still resolves
            // Act.COL_GROUP through the type.
            Act Act;

            // 登録していく

            // 立ち
            Act = new Act();
            // Stand sets the values most entries repeat: no movement, friction 0.95, no hit area,
            // zero offsets, size 16, damage 10, knockback 1, a damage area of size 24 and no
            // sound. Walk, Damage, Throw, Sp02 and Sp05 repeat it value for value apart from their
            // kind.
            Act.Act_ActKind = CWManager.AnmKind.Stand;
            Act.Act_Velocity = 0.000f;
            Act.Act_Friction = 0.95f;
            // The AnmKind value is cast to int and used as an index into
            // CWManager.CharAnim_AnimNum, so the enum's numbering and that table's layout must
            // line up. If the table is missing or too short, this first lookup throws before any
            // entry is added.
            Act.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Stand];     // ★
            // Every entry in the table sets both Anm_ResetFrame and Anm_PlayLoop to true.
            Act.Anm_ResetFrame = true;
            Act.Anm_PlayLoop = true;
            Act.AtkCol_HasAtkCol = false;
            Act.AtkCol_StartFrame = -1;
            Act.AtkCol_EndFrame = -1;
            Act.AtkCol_Pos_DOWN = new Vector2(0, 0);
            Act.AtkCol_Pos_UP = new Vector2(0, 0);
            Act.AtkCol_Pos_RIGHT = new Vector2(0, 0);
            Act.AtkCol_Size = 16;
            Act.AtkCol_Damage = 10;
            Act.AtkCol_KnockBack = 1.000f;
            // Every entry tags its hit, damage and guard areas with the PLAYER group; none uses
            // another group.
            Act.AtkCol_Prop = Act.COL_GROUP.PLAYER;
            Act.DmgCol_StartFrame = -1;     // 基本無敵
            Act.DmgCol_EndFrame = -1;
            Act.DmgCol_Pos_DOWN = new Vector2(0, 0);
            Act.DmgCol_Pos_UP = new Vector2(0, 0);
            Act.DmgCol_Pos_RIGHT = new Vector2(0, 0);
            Act.DmgCol_Size = 24;
            Act.DmgCol_Prop = Act.COL_GROUP.PLAYER;
            Act.Snd_StartFrame = -1;        // 再生するタイミング ★
            // In this table NoSound always goes with a start frame of -1, and every entry that
            // plays a sound sets a positive start frame (1, 3 or 8).
            Act.Snd_SoundKind = SoundManager.SEList.NoSound;
            ActList.Add(Act);

            // 歩き
            Act = new Act();
            // Walk also has zero velocity and friction 0.95; only its kind, and so its animation
            // lookup, differs from Stand.
            Act.Act_ActKind = CWManager.AnmKind.Walk;
            Act.Act_Velocity = 0.000f;
            Act.Act_Friction = 0.95f;
            Act.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Walk];     // ★
            Act.Anm_ResetFrame = true;
            Act.Anm_PlayLoop = true;
            Act.AtkCol_HasAtkCol = false;
            Act.AtkCol_StartFrame = -1;
            Act.AtkCol_EndFrame = -1;
            Act.AtkCol_Pos_DOWN = new Vector2(0, 0);
            Act.AtkCol_Pos_UP = new Vector2(0, 0);
            Act.AtkCol_Pos_RIGHT = new Vector2(0, 0);
            Act.AtkCol_Size = 16;
            Act.AtkCol_Damage = 10;
            Act.AtkCol_KnockBack = 1.000f;
            Act.AtkCol_Prop = Act.COL_GROUP.PLAYER;
            Act.DmgCol_StartFrame = -1;     // 基本無敵
            Act.DmgCol_EndFrame = -1;
            Act.DmgCol_Pos_DOWN = new Vector2(0, 0);
            Act.DmgCol_Pos_UP = new Vector2(0, 0);
            Act.DmgCol_Pos_RIGHT = new Vector2(0, 0);
            Act.DmgCol_Size = 24;
            Act.DmgCol_Prop = Act.COL_GROUP.PLAYER;
            Act.Snd_StartFrame = -1;        // 再生するタイミング ★
            Act.Snd_SoundKind = SoundManager.SEList.NoSound;
            ActList.Add(Act);

            // ダメージ
            Act = new Act();
            // Identical to Stand apart from the kind, so this entry adds no movement, hit area or
            // sound of its own.
            Act.Act_ActKind = CWManager.AnmKind.Damage;
            Act.Act_Velocity = 0.000f;
            Act.Act_Friction = 0.95f;
            Act.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Damage];     // ★
            Act.Anm_ResetFrame = true;
            Act.Anm_PlayLoop = true;
            Act.AtkCol_HasAtkCol = false;
            Act.AtkCol_StartFrame = -1;
            Act.AtkCol_EndFrame = -1;
            Act.AtkCol_Pos_DOWN = new Vector2(0, 0);
            Act.AtkCol_Pos_UP = new Vector2(0, 0);
            Act.AtkCol_Pos_RIGHT = new Vector2(0, 0);
            Act.AtkCol_Size = 16;
            Act.AtkCol_Damage = 10;
            Act.AtkCol_KnockBack = 1.000f;
            Act.AtkCol_Prop = Act.COL_GROUP.PLAYER;
            Act.DmgCol_StartFrame = -1;     // 基本無敵
            Act.DmgCol_EndFrame = -1;
            Act.DmgCol_Pos_DOWN = new Vector2(0, 0);
            Act.DmgCol_Pos_UP = new Vector2(0, 0);
            Act.DmgCol_Pos_RIGHT = new Vector2(0, 0);
            Act.DmgCol_Size = 24;
            Act.DmgCol_Prop = Act.COL_GROUP.PLAYER;
            Act.Snd_StartFrame = -1;        // 再生するタイミング ★
            Act.Snd_SoundKind = SoundManager.SEList.NoSound;
            ActList.Add(Act);

            // 死亡
            Act = new Act();
            Act.Act_ActKind = CWManager.AnmKind.Dead;
            Act.Act_Velocity = 0.000f;
            Act.Act_Friction = 0.95f;
            Act.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Dead];     // ★
            Act.Anm_ResetFrame = true;
            Act.Anm_PlayLoop = true;
            Act.AtkCol_HasAtkCol = false;
            Act.AtkCol_StartFrame = -1;
            Act.AtkCol_EndFrame = -1;
            Act.AtkCol_Pos_DOWN = new Vector2(0, 0);
            Act.AtkCol_Pos_UP = new Vector2(0, 0);
            Act.AtkCol_Pos_RIGHT = new Vector2(0, 0);
            Act.AtkCol_Size = 16;
            Act.AtkCol_Damage = 10;
            Act.AtkCol_KnockBack = 1.000f;
            Act.AtkCol_Prop = Act.COL_GROUP.PLAYER;
            // Only Dead, the blocking entry and Sp03 set DmgCol_HasDmgCol, each to false; all
            // other entries keep the value from new Act().
            Act.DmgCol_HasDmgCol = false;
            Act.DmgCol_StartFrame = -1;     // 基本無敵
            Act.DmgCol_EndFrame = -1;
            Act.DmgCol_Pos_DOWN = new Vector2(0, 0);
            Act.DmgCol_Pos_UP = new Vector2(0, 0);
            Act.DmgCol_Pos_RIGHT = new Vector2(0, 0);
            Act.DmgCol_Size = 24;
            Act.DmgCol_Prop = Act.COL_GROUP.PLAYER;
            Act.Snd_StartFrame = -1;        // 再生するタイミング ★
            Act.Snd_SoundKind = SoundManager.SEList.NoSound;
            ActList.Add(Act);

            // スローイング
            Act = new Act();
            // Throw has no hit area and no sound; apart from its kind its values match Stand.
            Act.Act_ActKind = CWManager.AnmKind.Throw;
            Act.Act_Velocity = 0.000f;
            Act.Act_Friction = 0.95f;
            Act.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Throw];     // ★
            Act.Anm_ResetFrame = true;
            Act.Anm_PlayLoop = true;
            Act.AtkCol_HasAtkCol = false;
            Act.AtkCol_StartFrame = -1;
            Act.AtkCol_EndFrame = -1;
            Act.AtkCol_Pos_DOWN = new Vector2(0, 0);
            Act.AtkCol_Pos_UP = new Vector2(0, 0);
            Act.AtkCol_Pos_RIGHT = new Vector2(0, 0);
            Act.AtkCol_Size = 16;
            Act.AtkCol_Damage = 10;
            Act.AtkCol_KnockBack = 1.000f;
            Act.AtkCol_Prop = Act.COL_GROUP.PLAYER;
            Act.DmgCol_StartFrame = -1;     // 基本無敵
            Act.DmgCol_EndFrame = -1;
            Act.DmgCol_Pos_DOWN = new Vector2(0, 0);
            Act.DmgCol_Pos_UP = new Vector2(0, 0);
            Act.DmgCol_Pos_RIGHT = new Vector2(0, 0);
            Act.DmgCol_Size = 24;
            Act.DmgCol_Prop = Act.COL_GROUP.PLAYER;
            Act.Snd_StartFrame = -1;        // 再生するタイミング ★
            Act.Snd_SoundKind = SoundManager.SEList.NoSound;
            ActList.Add(Act);

            // ブロッキング
            Act = new Act();
            // The blocking entry uses the Make kind and is the only one with guard-area fields.
            // Every other entry leaves the GrdCol fields as new Act() sets them.
            Act.Act_ActKind = CWManager.AnmKind.Make;
            Act.Act_Velocity = 0.000f;
            Act.Act_Friction = 0.95f;
            // Only this entry sets Act_ResetVelocity, to false; every other entry keeps the value
            // from new Act().
            Act.Act_ResetVelocity = false;
            Act.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Make];     // ★
            Act.Anm_ResetFrame = true;
            Act.Anm_PlayLoop = true;
            Act.AtkCol_HasAtkCol = false;
            Act.AtkCol_StartFrame = -1;
            Act.AtkCol_EndFrame = -1;
            Act.AtkCol_Pos_DOWN = new Vector2(0, 0);
            Act.AtkCol_Pos_UP = new Vector2(0, 0);
            Act.AtkCol_Pos_RIGHT = new Vector2(0, 0);
            Act.AtkCol_Size = 16;
            Act.AtkCol_Damage = 10;
            Act.AtkCol_KnockBack = 1.000f;
            Act.AtkCol_Prop = Act.COL_GROUP.PLAYER;
            Act.DmgCol_HasDmgCol = false;
            // The damage start of 60 equals the guard end below, so both windows meet at frame 60;
            // if that frame changes, change both together.
            Act.DmgCol_StartFrame = 60;     // 基本無敵
            Act.DmgCol_EndFrame = -1;
            Act.DmgCol_Pos_DOWN = new Vector2(0, 0);
            Act.DmgCol_Pos_UP = new Vector2(0, 0);
            Act.DmgCol_Pos_RIGHT = new Vector2(0, 0);
            Act.DmgCol_Size = 24;
            Act.DmgCol_Prop = Act.COL_GROUP.PLAYER;
            Act.GrdCol_HasGrdCol = true;
            Act.GrdCol_StartFrame = -1;
            Act.GrdCol_EndFrame = 60;
            Act.GrdCol_Pos_DOWN = new Vector2(0, 0);
            Act.GrdCol_Pos_UP = new Vector2(0, 0);
            Act.GrdCol_Pos_RIGHT = new Vector2(0, 0);
            // The guard area is 36, larger than the damage area of 24 that every entry uses, and
            // its offsets are zero in all three directions.
            Act.GrdCol_Size = 36;
            Act.GrdCol_Prop = Act.COL_GROUP.PLAYER;
            Act.Snd_StartFrame = 1;        // 再生するタイミング ★
            Act.Snd_SoundKind = SoundManager.SEList.SE43_Guard;
            // The guard sound starts at frame 1 with interrupt priority 0 and stop priority 1.
            // Sound priorities are set only here and on Atk02, Sp01 and Sp04, so compare with
            // those entries when choosing new values.
            Act.Snd_InterruptPriority = 0;
            Act.Snd_StopPriority = 1;

            ActList.Add(Act);

            // 攻撃1
            Act = new Act();
            Act.Act_ActKind = CWManager.AnmKind.Atk01;
            Act.Act_Velocity = 0.000f;
            // Friction 0.65 is the lowest in the table; the other four attacks use 0.75, Sp03 and
            // Sp04 use 0.90, and the rest use 0.95.
            Act.Act_Friction = 0.65f;
            Act.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Atk01];     // ★
            Act.Anm_ResetFrame = true;
            Act.Anm_PlayLoop = true;
            Act.AtkCol_HasAtkCol = true;
            // The hit window runs from frame 6 to 11, after the light swing sound set for frame 1.
            // The hit area has size 60, damage 14 and no knockback.
            Act.AtkCol_StartFrame = 6;
            Act.AtkCol_EndFrame = 11;
            // Offsets are given only for down, up and right; no entry in this table sets a left
            // offset. Here the up offset (-16) reaches further than the down offset (6), and the
            // right offset is 12.
            Act.AtkCol_Pos_DOWN = new Vector2(0, 6);
            Act.AtkCol_Pos_UP = new Vector2(0, -16);
            Act.AtkCol_Pos_RIGHT = new Vector2(12, 0);
            Act.AtkCol_Size = 60;
            Act.AtkCol_Damage = 14;
            Act.AtkCol_KnockBack = 0.000f;
            Act.AtkCol_Prop = Act.COL_GROUP.PLAYER;
            Act.DmgCol_StartFrame = -1;     // 基本無敵
            Act.DmgCol_EndFrame = -1;
            Act.DmgCol_Pos_DOWN = new Vector2(0, 0);
            Act.DmgCol_Pos_UP = new Vector2(0, 0);
            Act.DmgCol_Pos_RIGHT = new Vector2(0, 0);
            Act.DmgCol_Size = 24;
            Act.DmgCol_Prop = Act.COL_GROUP.PLAYER;
            Act.Snd_StartFrame = 1;        // 再生するタイミング ★
            Act.Snd_SoundKind = SoundManager.SEList.SE04_Swing_S;
            ActList.Add(Act);

            // 攻撃2
            Act = new Act();
            Act.Act_ActKind = CWManager.AnmKind.Atk02;
            Act.Act_Velocity = 0.000f;
            Act.Act_Friction = 0.75f;
            Act.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Atk02];     // ★
            Act.Anm_ResetFrame = true;
            Act.Anm_PlayLoop = true;
            Act.AtkCol_HasAtkCol = true;
            // Hit frames 16 to 20 with damage 26, the highest fixed damage in the table. The
            // medium swing sound starts at frame 8, eight frames before the window opens.
            Act.AtkCol_StartFrame = 16;
            Act.AtkCol_EndFrame = 20;
            Act.AtkCol_Pos_DOWN = new Vector2(0, 16);
            Act.AtkCol_Pos_UP = new Vector2(0, -24);
            Act.AtkCol_Pos_RIGHT = new Vector2(20, 0);
            Act.AtkCol_Size = 60;
            Act.AtkCol_Damage = 26;
            // AtkCol_Repair is set only here (20) and on Sp04 (25); other entries keep the value
            // from new Act().
            Act.AtkCol_Repair = 20;
            Act.AtkCol_KnockBack = 0.000f;
            Act.AtkCol_Prop = Act.COL_GROUP.PLAYER;
            Act.DmgCol_StartFrame = -1;     // 基本無敵
            Act.DmgCol_EndFrame = -1;
            Act.DmgCol_Pos_DOWN = new Vector2(0, 0);
            Act.DmgCol_Pos_UP = new Vector2(0, 0);
            Act.DmgCol_Pos_RIGHT = new Vector2(0, 0);
            Act.DmgCol_Size = 24;
            Act.DmgCol_Prop = Act.COL_GROUP.PLAYER;
            Act.Snd_StartFrame = 8;        // 再生するタイミング ★
            Act.Snd_SoundKind = SoundManager.SEList.SE05_Swing_M;
            Act.Snd_InterruptPriority = 1;
            Act.Snd_StopPriority = 1;
            ActList.Add(Act);

            // 攻撃3
            Act = new Act();
            Act.Act_ActKind = CWManager.AnmKind.Atk03;
            Act.Act_Velocity = 0.000f;
            Act.Act_Friction = 0.75f;
            Act.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Atk03];     // ★
            Act.Anm_ResetFrame = true;
            Act.Anm_PlayLoop = true;
            Act.AtkCol_HasAtkCol = true;
            // Atk03, Atk04 and Atk05 share frames 3 to 6, size 40, damage 16 and the same sound at
            // frame 3, so the sound and the hit start on the same frame. The three differ only in
            // their offsets.
            Act.AtkCol_StartFrame = 3;
            Act.AtkCol_EndFrame = 6;
            // Atk03's offsets lie on the facing axis with no sideways part: 12 down, -18 up and 12
            // right.
            Act.AtkCol_Pos_DOWN = new Vector2(0, 12);
            Act.AtkCol_Pos_UP = new Vector2(0, -18);
            Act.AtkCol_Pos_RIGHT = new Vector2(12, 0);
            Act.AtkCol_Size = 40;
            Act.AtkCol_Damage = 16;
            Act.AtkCol_KnockBack = 0.000f;
            Act.AtkCol_Prop = Act.COL_GROUP.PLAYER;
            Act.DmgCol_StartFrame = -1;     // 基本無敵
            Act.DmgCol_EndFrame = -1;
            Act.DmgCol_Pos_DOWN = new Vector2(0, 0);
            Act.DmgCol_Pos_UP = new Vector2(0, 0);
            Act.DmgCol_Pos_RIGHT = new Vector2(0, 0);
            Act.DmgCol_Size = 24;
            Act.DmgCol_Prop = Act.COL_GROUP.PLAYER;
            Act.Snd_StartFrame = 3;        // 再生するタイミング ★
            Act.Snd_SoundKind = SoundManager.SEList.SE60_AMA_RapitFire;
            ActList.Add(Act);

            // 攻撃4
            Act = new Act();
            Act.Act_ActKind = CWManager.AnmKind.Atk04;
            Act.Act_Velocity = 0.000f;
            Act.Act_Friction = 0.75f;
            Act.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Atk04];     // ★
            Act.Anm_ResetFrame = true;
            Act.Anm_PlayLoop = true;
            Act.AtkCol_HasAtkCol = true;
            Act.AtkCol_StartFrame = 3;
            Act.AtkCol_EndFrame = 6;
            // Each Atk04 offset is shifted 16 off the axis: x is 16 for down and up, and y is 16
            // for right. Atk05 uses -16 in the same places, so the three rapid attacks sit on the
            // axis and on either side of it.
            Act.AtkCol_Pos_DOWN = new Vector2(16, 18);
            Act.AtkCol_Pos_UP = new Vector2(16, -22);
            Act.AtkCol_Pos_RIGHT = new Vector2(18, 16);
            Act.AtkCol_Size = 40;
            Act.AtkCol_Damage = 16;
            Act.AtkCol_KnockBack = 0.000f;
            Act.AtkCol_Prop = Act.COL_GROUP.PLAYER;
            Act.DmgCol_StartFrame = -1;     // 基本無敵
            Act.DmgCol_EndFrame = -1;
            Act.DmgCol_Pos_DOWN = new Vector2(0, 0);
            Act.DmgCol_Pos_UP = new Vector2(0, 0);
            Act.DmgCol_Pos_RIGHT = new Vector2(0, 0);
            Act.DmgCol_Size = 24;
            Act.DmgCol_Prop = Act.COL_GROUP.PLAYER;
            Act.Snd_StartFrame = 3;        // 再生するタイミング ★
            Act.Snd_SoundKind = SoundManager.SEList.SE60_AMA_RapitFire;
            ActList.Add(Act);

            // 攻撃5
            Act = new Act();
            Act.Act_ActKind = CWManager.AnmKind.Atk05;
            Act.Act_Velocity = 0.000f;
            Act.Act_Friction = 0.75f;
            Act.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Atk05];     // ★
            Act.Anm_ResetFrame = true;
            Act.Anm_PlayLoop = true;
            Act.AtkCol_HasAtkCol = true;
            Act.AtkCol_StartFrame = 3;
            Act.AtkCol_EndFrame = 6;
            // Each forward reach here is 4 more than Atk04's: 22 against 18 down, -26 against -22
            // up, and 22 against 18 right. The sideways parts are -16 instead of 16.
            Act.AtkCol_Pos_DOWN = new Vector2(-16, 22);
            Act.AtkCol_Pos_UP = new Vector2(-16, -26);
            Act.AtkCol_Pos_RIGHT = new Vector2(22, -16);
            Act.AtkCol_Size = 40;
            Act.AtkCol_Damage = 16;
            Act.AtkCol_KnockBack = 0.000f;
            Act.AtkCol_Prop = Act.COL_GROUP.PLAYER;
            Act.DmgCol_StartFrame = -1;     // 基本無敵
            Act.DmgCol_EndFrame = -1;
            Act.DmgCol_Pos_DOWN = new Vector2(0, 0);
            Act.DmgCol_Pos_UP = new Vector2(0, 0);
            Act.DmgCol_Pos_RIGHT = new Vector2(0, 0);
            Act.DmgCol_Size = 24;
            Act.DmgCol_Prop = Act.COL_GROUP.PLAYER;
            Act.Snd_StartFrame = 3;        // 再生するタイミング ★
            Act.Snd_SoundKind = SoundManager.SEList.SE60_AMA_RapitFire;
            ActList.Add(Act);

            // 必殺1
            Act = new Act();
            Act.Act_ActKind = CWManager.AnmKind.Sp01;
            Act.Act_Velocity = 0.000f;
            Act.Act_Friction = 0.95f;
            Act.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Sp01];     // ★
            Act.Anm_ResetFrame = true;
            Act.Anm_PlayLoop = true;
            // Sp01 has no hit area but still plays the boomerang sound from frame 8 with stop
            // priority 1; it sets no interrupt priority.
            Act.AtkCol_HasAtkCol = false;
            Act.AtkCol_StartFrame = -1;
            Act.AtkCol_EndFrame = -1;
            Act.AtkCol_Pos_DOWN = new Vector2(0, 0);
            Act.AtkCol_Pos_UP = new Vector2(0, 0);
            Act.AtkCol_Pos_RIGHT = new Vector2(0, 0);
            Act.AtkCol_Size = 16;
            Act.AtkCol_Damage = 10;
            Act.AtkCol_KnockBack = 1.000f;
            Act.AtkCol_Prop = Act.COL_GROUP.PLAYER;
            Act.DmgCol_StartFrame = -1;     // 基本無敵
            Act.DmgCol_EndFrame = -1;
            Act.DmgCol_Pos_DOWN = new Vector2(0, 0);
            Act.DmgCol_Pos_UP = new Vector2(0, 0);
            Act.DmgCol_Pos_RIGHT = new Vector2(0, 0);
            Act.DmgCol_Size = 24;
            Act.DmgCol_Prop = Act.COL_GROUP.PLAYER;
            Act.Snd_StartFrame = 8;        // 再生するタイミング ★
            Act.Snd_SoundKind = SoundManager.SEList.SE10_Boomerang;
            Act.Snd_StopPriority = 1;
            ActList.Add(Act);

            // 必殺2
            Act = new Act();
            // Sp02 matches Stand value for value apart from its kind, with no hit area and no
            // sound.
            Act.Act_ActKind = CWManager.AnmKind.Sp02;
            Act.Act_Velocity = 0.000f;
            Act.Act_Friction = 0.95f;
            Act.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Sp02];     // ★
            Act.Anm_ResetFrame = true;
            Act.Anm_PlayLoop = true;
            Act.AtkCol_HasAtkCol = false;
            Act.AtkCol_StartFrame = -1;
            Act.AtkCol_EndFrame = -1;
            Act.AtkCol_Pos_DOWN = new Vector2(0, 0);
            Act.AtkCol_Pos_UP = new Vector2(0, 0);
            Act.AtkCol_Pos_RIGHT = new Vector2(0, 0);
            Act.AtkCol_Size = 16;
            Act.AtkCol_Damage = 10;
            Act.AtkCol_KnockBack = 1.000f;
            Act.AtkCol_Prop = Act.COL_GROUP.PLAYER;
            Act.DmgCol_StartFrame = -1;     // 基本無敵
            Act.DmgCol_EndFrame = -1;
            Act.DmgCol_Pos_DOWN = new Vector2(0, 0);
            Act.DmgCol_Pos_UP = new Vector2(0, 0);
            Act.DmgCol_Pos_RIGHT = new Vector2(0, 0);
            Act.DmgCol_Size = 24;
            Act.DmgCol_Prop = Act.COL_GROUP.PLAYER;
            Act.Snd_StartFrame = -1;        // 再生するタイミング ★
            Act.Snd_SoundKind = SoundManager.SEList.NoSound;
            ActList.Add(Act);

            // 必殺3
            Act = new Act();
            Act.Act_ActKind = CWManager.AnmKind.Sp03;
            Act.Act_Velocity = 0.000f;
            // Friction 0.90 is shared only with Sp04; every other non-attack entry uses 0.95.
            Act.Act_Friction = 0.90f;
            Act.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Sp03];     // ★
            Act.Anm_ResetFrame = true;
            Act.Anm_PlayLoop = true;
            Act.AtkCol_HasAtkCol = false;
            Act.AtkCol_StartFrame = 15;
            Act.AtkCol_EndFrame = 20;
            Act.AtkCol_Pos_DOWN = new Vector2(0, 16);
            Act.AtkCol_Pos_UP = new Vector2(0, -24);
            Act.AtkCol_Pos_RIGHT = new Vector2(20, 0);
            Act.AtkCol_Size = 60;
            Act.AtkCol_Damage = 20;
            Act.AtkCol_KnockBack = 0.000f;
            Act.AtkCol_Prop = Act.COL_GROUP.PLAYER;
            Act.DmgCol_HasDmgCol = false;
            // Sp03 sets its damage start to 12 and its damage-area flag to false, and it plays no
            // sound.
            Act.DmgCol_StartFrame = 12;     // 基本無敵
            Act.DmgCol_EndFrame = -1;
            Act.DmgCol_Pos_DOWN = new Vector2(0, 0);
            Act.DmgCol_Pos_UP = new Vector2(0, 0);
            Act.DmgCol_Pos_RIGHT = new Vector2(0, 0);
            Act.DmgCol_Size = 24;
            Act.DmgCol_Prop = Act.COL_GROUP.PLAYER;
            Act.Snd_StartFrame = -1;        // 再生するタイミング ★
            Act.Snd_SoundKind = SoundManager.SEList.NoSound;
            ActList.Add(Act);

            // 必殺4
            Act = new Act();
            Act.Act_ActKind = CWManager.AnmKind.Sp04;
            // Sp04 is the only entry with a non-zero starting velocity, 6.0, and it pairs that
            // velocity with friction 0.90.
            Act.Act_Velocity = 6.000f;
            Act.Act_Friction = 0.90f;
            Act.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Sp04];     // ★
            Act.Anm_ResetFrame = true;
            Act.Anm_PlayLoop = true;
            Act.AtkCol_HasAtkCol = true;
            // The hit window has a start of -1 and ends at frame 12. Sp04 also has the largest hit
            // area in the table (70), damage 20, repair 25 and knockback 16, while the other
            // hit-dealing attacks use knockback 0.
            Act.AtkCol_StartFrame = -1;
            Act.AtkCol_EndFrame = 12;
            Act.AtkCol_Pos_DOWN = new Vector2(0, 16);
            Act.AtkCol_Pos_UP = new Vector2(0, -24);
            Act.AtkCol_Pos_RIGHT = new Vector2(20, 0);
            Act.AtkCol_Size = 70;
            Act.AtkCol_Damage = 20;
            Act.AtkCol_Repair = 25;
            Act.AtkCol_KnockBack = 16.00f;
            Act.AtkCol_Prop = Act.COL_GROUP.PLAYER;
            // The damage window starts at frame 8, four frames before the hit window ends at 12.
            Act.DmgCol_StartFrame = 8;     // 攻撃中は
            Act.DmgCol_EndFrame = -1;
            Act.DmgCol_Pos_DOWN = new Vector2(0, 0);
            Act.DmgCol_Pos_UP = new Vector2(0, 0);
            Act.DmgCol_Pos_RIGHT = new Vector2(0, 0);
            Act.DmgCol_Size = 24;
            Act.DmgCol_Prop = Act.COL_GROUP.PLAYER;
            Act.Snd_StartFrame = 1;        // 再生するタイミング ★
            Act.Snd_SoundKind = SoundManager.SEList.SE42_CounterAttack;
            // Interrupt and stop priority 2 are the highest sound priorities in the table. The
            // counter sound starts at frame 1.
            Act.Snd_InterruptPriority = 2;
            Act.Snd_StopPriority = 2;
            ActList.Add(Act);

            // 必殺5(攻撃を受けている間に使えるようにしたので、そこを分岐させる)
            Act = new Act();
            // Sp05 carries the Stand values unchanged apart from its kind, with no hit area and no
            // sound.
            Act.Act_ActKind = CWManager.AnmKind.Sp05;
            Act.Act_Velocity = 0.000f;
            Act.Act_Friction = 0.95f;
            Act.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Sp05];     // ★
            Act.Anm_ResetFrame = true;
            Act.Anm_PlayLoop = true;
            Act.AtkCol_HasAtkCol = false;
            Act.AtkCol_StartFrame = -1;
            Act.AtkCol_EndFrame = -1;
            Act.AtkCol_Pos_DOWN = new Vector2(0, 0);
            Act.AtkCol_Pos_UP = new Vector2(0, 0);
            Act.AtkCol_Pos_RIGHT = new Vector2(0, 0);
            Act.AtkCol_Size = 16;
            Act.AtkCol_Damage = 10;
            Act.AtkCol_KnockBack = 1.000f;
            Act.AtkCol_Prop = Act.COL_GROUP.PLAYER;
            Act.DmgCol_StartFrame = -1;     // 基本無敵
            Act.DmgCol_EndFrame = -1;
            Act.DmgCol_Pos_DOWN = new Vector2(0, 0);
            Act.DmgCol_Pos_UP = new Vector2(0, 0);
            Act.DmgCol_Pos_RIGHT = new Vector2(0, 0);
            Act.DmgCol_Size = 24;
            Act.DmgCol_Prop = Act.COL_GROUP.PLAYER;
            Act.Snd_StartFrame = -1;        // 再生するタイミング ★
            Act.Snd_SoundKind = SoundManager.SEList.NoSound;
            // This last add puts Sp05 at index 15. A new move appended after it gets index 16
            // without shifting any existing entry.
            ActList.Add(Act);
        }
    }
}
