/*
 * Builds a player character's table of action settings. Init allocates a new list and appends one
 * Act per action kind in a fixed order: Stand, Walk, Damage, Dead, Throw, Make, Atk01 to Atk05,
 * then Sp01 to Sp05, sixteen entries in all. Each entry bundles movement values, an animation
 * number read from CWManager, attack, damage and guard collision windows, and a sound cue. ActList
 * stays null until Init runs, and Init needs CWManager.CharAnim_AnimNum filled first because every
 * entry reads it. Calling Init again discards the previous list and builds a new one.
 */
#region アセンブリ
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using LanveNo.GameSystem;
using LanveNo.System;
#endregion

namespace LanveNo.Action
{
    public static class Act_Pl_Ninja
    {
        /// <summary>
        /// Filled only by Init. Position follows the order of the Add calls: 0 is Stand, 1 Walk, 2
        /// Damage, 3 Dead, 4 Throw, 5 Make, 6 to 10 Atk01 to Atk05, and 11 to 15 Sp01 to Sp05.
        /// Inserting, removing or reordering a block shifts every later index for anything that
        /// reads the list by position.
        /// </summary>
        public static List<Action.Act> ActList;


        /// <summary>
        /// Each block sets fields on a fresh Act and appends it. Any field a block leaves out keeps
        /// the starting value Act gives it. That is why Act_ResetVelocity, DmgCol_HasDmgCol, the
        /// GrdCol fields, AtkCol_Repair and the sound priorities appear in some blocks only.
        /// </summary>
        public static void Init()
        {
            // Replaces the list rather than clearing or appending, so entries from an earlier call
            // never survive into the new table.
            ActList = new List<Action.Act>();
            // One variable serves every block. It is reassigned to a new Act before each block, so
            // setting fields for the next action can never alter an entry already added.
            Action.Act x = new Action.Act();

            //--------------------------------------------------------------------

            x.Act_ActKind = CWManager.AnmKind.Stand;
            // Stand, Walk, Damage, Dead and Throw carry identical values apart from the action
            // kind and its animation number.
            x.Act_Velocity = 0.0f;
            x.Act_Friction = 0.95f;
            // The enum's integer value indexes CWManager.CharAnim_AnimNum. That table must already
            // hold an entry at that position, or this line throws and Init stops with ActList only
            // partly filled.
            x.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Stand];
            x.Anm_ResetFrame = true;
            // Every entry in this table sets both Anm_ResetFrame and Anm_PlayLoop to true, the
            // attacks included.
            x.Anm_PlayLoop = true;

            // Entries without an attack still fill every attack field. Wherever AtkCol_HasAtkCol
            // is false, the same set recurs: frames -1, zero offsets, size 16, damage 10,
            // knockback 1.0.
            x.AtkCol_HasAtkCol = false;
            x.AtkCol_StartFrame = -1;
            x.AtkCol_EndFrame = -1;
            x.AtkCol_Pos_DOWN = new Vector2(0, 0);
            x.AtkCol_Pos_UP = new Vector2(0, 0);
            x.AtkCol_Pos_RIGHT = new Vector2(0, 0);
            x.AtkCol_Size = 16;
            x.AtkCol_Damage = 10;
            x.AtkCol_KnockBack = 1.0f;
            // AtkCol_Prop and DmgCol_Prop are PLAYER in every entry that sets them.
            x.AtkCol_Prop = Action.Act.COL_GROUP.PLAYER;

            // Damage collision frames are -1 in every entry that sets them, except Make, whose
            // start frame is 60.
            x.DmgCol_StartFrame = -1;
            x.DmgCol_EndFrame = -1;
            x.DmgCol_Pos_DOWN = new Vector2(0, 0);
            x.DmgCol_Pos_UP = new Vector2(0, 0);
            x.DmgCol_Pos_RIGHT = new Vector2(0, 0);
            // DmgCol_Size is 24 in every entry that sets it.
            x.DmgCol_Size = 24;
            x.DmgCol_Prop = Action.Act.COL_GROUP.PLAYER;
            x.Snd_StartFrame = -1;
            // A start frame of -1 paired with NoSound marks each entry that plays no effect:
            // Stand, Walk, Damage, Dead, Throw, Atk04, Sp04 and Sp05.
            x.Snd_SoundKind = SoundManager.SEList.NoSound;

            ActList.Add(x);

            //--------------------------------------------------------------------

            x = new Action.Act();
            x.Act_ActKind = CWManager.AnmKind.Walk;
            x.Act_Velocity = 0.0f;
            x.Act_Friction = 0.95f;
            x.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Walk];
            x.Anm_ResetFrame = true;
            x.Anm_PlayLoop = true;

            x.AtkCol_HasAtkCol = false;
            x.AtkCol_StartFrame = -1;
            x.AtkCol_EndFrame = -1;
            x.AtkCol_Pos_DOWN = new Vector2(0, 0);
            x.AtkCol_Pos_UP = new Vector2(0, 0);
            x.AtkCol_Pos_RIGHT = new Vector2(0, 0);
            x.AtkCol_Size = 16;
            x.AtkCol_Damage = 10;
            x.AtkCol_KnockBack = 1.0f;
            x.AtkCol_Prop = Action.Act.COL_GROUP.PLAYER;

            x.DmgCol_StartFrame = -1;
            x.DmgCol_EndFrame = -1;
            x.DmgCol_Pos_DOWN = new Vector2(0, 0);
            x.DmgCol_Pos_UP = new Vector2(0, 0);
            x.DmgCol_Pos_RIGHT = new Vector2(0, 0);
            x.DmgCol_Size = 24;
            x.DmgCol_Prop = Action.Act.COL_GROUP.PLAYER;

            x.Snd_StartFrame = -1;
            x.Snd_SoundKind = SoundManager.SEList.NoSound;

            ActList.Add(x);

            //--------------------------------------------------------------------

            x = new Action.Act();
            x.Act_ActKind = CWManager.AnmKind.Damage;
            x.Act_Velocity = 0.0f;
            x.Act_Friction = 0.95f;
            x.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Damage];
            x.Anm_ResetFrame = true;
            x.Anm_PlayLoop = true;

            x.AtkCol_HasAtkCol = false;
            x.AtkCol_StartFrame = -1;
            x.AtkCol_EndFrame = -1;
            x.AtkCol_Pos_DOWN = new Vector2(0, 0);
            x.AtkCol_Pos_UP = new Vector2(0, 0);
            x.AtkCol_Pos_RIGHT = new Vector2(0, 0);
            x.AtkCol_Size = 16;
            x.AtkCol_Damage = 10;
            x.AtkCol_KnockBack = 1.0f;
            x.AtkCol_Prop = Action.Act.COL_GROUP.PLAYER;

            x.DmgCol_StartFrame = -1;
            x.DmgCol_EndFrame = -1;
            x.DmgCol_Pos_DOWN = new Vector2(0, 0);
            x.DmgCol_Pos_UP = new Vector2(0, 0);
            x.DmgCol_Pos_RIGHT = new Vector2(0, 0);
            x.DmgCol_Size = 24;
            x.DmgCol_Prop = Action.Act.COL_GROUP.PLAYER;

            x.Snd_StartFrame = -1;
            x.Snd_SoundKind = SoundManager.SEList.NoSound;

            ActList.Add(x);

            //--------------------------------------------------------------------

            x = new Action.Act();
            x.Act_ActKind = CWManager.AnmKind.Dead;
            x.Act_Velocity = 0.0f;
            x.Act_Friction = 0.95f;
            x.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Dead];
            x.Anm_ResetFrame = true;
            x.Anm_PlayLoop = true;

            x.AtkCol_HasAtkCol = false;
            x.AtkCol_StartFrame = -1;
            x.AtkCol_EndFrame = -1;
            x.AtkCol_Pos_DOWN = new Vector2(0, 0);
            x.AtkCol_Pos_UP = new Vector2(0, 0);
            x.AtkCol_Pos_RIGHT = new Vector2(0, 0);
            x.AtkCol_Size = 16;
            x.AtkCol_Damage = 10;
            x.AtkCol_KnockBack = 1.0f;
            x.AtkCol_Prop = Action.Act.COL_GROUP.PLAYER;

            // Dead is one of two entries that set DmgCol_HasDmgCol, both to false. Sp03 is the
            // other. Every remaining entry leaves it at Act's starting value.
            x.DmgCol_HasDmgCol = false;
            x.DmgCol_StartFrame = -1;
            x.DmgCol_EndFrame = -1;
            x.DmgCol_Pos_DOWN = new Vector2(0, 0);
            x.DmgCol_Pos_UP = new Vector2(0, 0);
            x.DmgCol_Pos_RIGHT = new Vector2(0, 0);
            x.DmgCol_Size = 24;
            x.DmgCol_Prop = Action.Act.COL_GROUP.PLAYER;
            x.Snd_StartFrame = -1;
            x.Snd_SoundKind = SoundManager.SEList.NoSound;

            ActList.Add(x);

            //--------------------------------------------------------------------

            x = new Action.Act();
            x.Act_ActKind = CWManager.AnmKind.Throw;
            x.Act_Velocity = 0.0f;
            x.Act_Friction = 0.95f;
            x.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Throw];
            x.Anm_ResetFrame = true;
            x.Anm_PlayLoop = true;

            // Throw gets no attack collision from this table. Its attack fields match the idle
            // entries.
            x.AtkCol_HasAtkCol = false;
            x.AtkCol_StartFrame = -1;
            x.AtkCol_EndFrame = -1;
            x.AtkCol_Pos_DOWN = new Vector2(0, 0);
            x.AtkCol_Pos_UP = new Vector2(0, 0);
            x.AtkCol_Pos_RIGHT = new Vector2(0, 0);
            x.AtkCol_Size = 16;
            x.AtkCol_Damage = 10;
            x.AtkCol_KnockBack = 1.0f;
            x.AtkCol_Prop = Action.Act.COL_GROUP.PLAYER;

            x.DmgCol_StartFrame = -1;
            x.DmgCol_EndFrame = -1;
            x.DmgCol_Pos_DOWN = new Vector2(0, 0);
            x.DmgCol_Pos_UP = new Vector2(0, 0);
            x.DmgCol_Pos_RIGHT = new Vector2(0, 0);
            x.DmgCol_Size = 24;
            x.DmgCol_Prop = Action.Act.COL_GROUP.PLAYER;

            x.Snd_StartFrame = -1;
            x.Snd_SoundKind = SoundManager.SEList.NoSound;

            ActList.Add(x);

            //--------------------------------------------------------------------

            x = new Action.Act();
            x.Act_ActKind = CWManager.AnmKind.Make;
            x.Act_Velocity = 0.0f;
            x.Act_Friction = 0.95f;
            // Make is the only entry that sets Act_ResetVelocity. Every other entry keeps Act's
            // starting value for it.
            x.Act_ResetVelocity = false;
            x.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Make];
            x.Anm_ResetFrame = true;
            x.Anm_PlayLoop = true;

            x.AtkCol_HasAtkCol = false;
            x.AtkCol_StartFrame = -1;
            x.AtkCol_EndFrame = -1;
            x.AtkCol_Pos_DOWN = new Vector2(0, 0);
            x.AtkCol_Pos_UP = new Vector2(0, 0);
            x.AtkCol_Pos_RIGHT = new Vector2(0, 0);
            x.AtkCol_Size = 16;
            x.AtkCol_Damage = 10;
            x.AtkCol_KnockBack = 1.0f;
            x.AtkCol_Prop = Action.Act.COL_GROUP.PLAYER;

            x.DmgCol_StartFrame = 60;                // 透明化するフレーム
            // Make's damage end stays -1 while its start is 60. This is the only damage start
            // frame in the table other than -1.
            x.DmgCol_EndFrame = -1;
            x.DmgCol_Pos_DOWN = new Vector2(0, 0);
            x.DmgCol_Pos_UP = new Vector2(0, 0);
            x.DmgCol_Pos_RIGHT = new Vector2(0, 0);
            x.DmgCol_Size = 24;
            x.DmgCol_Prop = Action.Act.COL_GROUP.PLAYER;

            x.GrdCol_HasGrdCol = true;               // ガードコリジョンの有無
            x.GrdCol_StartFrame = -1;                // 開始フレーム
            x.GrdCol_EndFrame = 20;                  // 終了フレーム
            x.GrdCol_Size = 36;                      // 半径
            // Make and Sp03 are the only entries that set guard collision fields. Make gives no
            // offsets here, so its offsets keep Act's starting values.
            x.GrdCol_Prop = Action.Act.COL_GROUP.PLAYER;

            // Make is the only entry with interrupt priority 0. Each other entry that sets an
            // interrupt priority uses 1, and every stop priority set in this table is 1.
            x.Snd_StartFrame = 1;
            x.Snd_SoundKind = SoundManager.SEList.SE45_NinjaSmoke;
            x.Snd_InterruptPriority = 0;
            x.Snd_StopPriority = 1;

            ActList.Add(x);

            //--------------------------------------------------------------------

            x = new Action.Act();
            x.Act_ActKind = CWManager.AnmKind.Atk01;
            x.Act_Velocity = 0.0f;
            // At 0.65, Atk01 has the lowest friction here. Atk02 to Atk05 use 0.75, Sp03 and Sp04
            // use 0.9, and the rest use 0.95.
            x.Act_Friction = 0.65f;
            x.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Atk01];
            x.Anm_ResetFrame = true;
            x.Anm_PlayLoop = true;

            x.AtkCol_HasAtkCol = true;
            // The swing sound begins at frame 1, seven frames before this attack window opens at
            // 8. The window closes at 20.
            x.AtkCol_StartFrame = 8;
            x.AtkCol_EndFrame = 20;
            // Offsets are given per facing for DOWN, UP and RIGHT only. In XNA screen space Y
            // grows downward, so (0,6) sits below the origin, (0,-16) above it, and (12,-6) sits
            // 12 to the right and 6 up.
            x.AtkCol_Pos_DOWN = new Vector2(0, 6);
            x.AtkCol_Pos_UP = new Vector2(0, -16);
            x.AtkCol_Pos_RIGHT = new Vector2(12, -6);
            // Atk01 and Atk02 use an attack size of 60. Atk03 onward and every Sp entry with an
            // attack use 80.
            x.AtkCol_Size = 60;
            x.AtkCol_Damage = 10;
            // Every entry with an attack sets knockback to 0. The entries without one carry 1.0.
            x.AtkCol_KnockBack = 0.0f;
            x.AtkCol_Prop = Action.Act.COL_GROUP.PLAYER;

            x.DmgCol_StartFrame = -1;
            x.DmgCol_EndFrame = -1;
            x.DmgCol_Pos_DOWN = new Vector2(0, 0);
            x.DmgCol_Pos_UP = new Vector2(0, 0);
            x.DmgCol_Pos_RIGHT = new Vector2(0, 0);
            x.DmgCol_Size = 24;
            x.DmgCol_Prop = Action.Act.COL_GROUP.PLAYER;

            x.Snd_StartFrame = 1;
            x.Snd_SoundKind = SoundManager.SEList.SE04_Swing_S;

            ActList.Add(x);

            //--------------------------------------------------------------------

            x = new Action.Act();
            x.Act_ActKind = CWManager.AnmKind.Atk02;
            x.Act_Velocity = 0.0f;
            x.Act_Friction = 0.75f;
            x.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Atk02];
            x.Anm_ResetFrame = true;
            x.Anm_PlayLoop = true;

            x.AtkCol_HasAtkCol = true;
            // From 15 to 34, Atk02 has the widest span of the attack windows that have a closing
            // frame, 19 frames from start to end value.
            x.AtkCol_StartFrame = 15;
            x.AtkCol_EndFrame = 34;
            x.AtkCol_Pos_DOWN = new Vector2(0, 16);
            x.AtkCol_Pos_UP = new Vector2(0, -24);
            x.AtkCol_Pos_RIGHT = new Vector2(20, -6);
            x.AtkCol_Size = 60;
            // At 30, Atk02 deals the most damage in the table, ahead of Atk05's 24. The other
            // attacks deal 10, 14 or 8.
            x.AtkCol_Damage = 30;
            // Atk02 is the only entry that sets AtkCol_Repair.
            x.AtkCol_Repair = 20;
            x.AtkCol_KnockBack = 0.0f;
            x.AtkCol_Prop = Action.Act.COL_GROUP.PLAYER;

            x.DmgCol_StartFrame = -1;
            x.DmgCol_EndFrame = -1;
            x.DmgCol_Pos_DOWN = new Vector2(0, 0);
            x.DmgCol_Pos_UP = new Vector2(0, 0);
            x.DmgCol_Pos_RIGHT = new Vector2(0, 0);
            x.DmgCol_Size = 24;
            x.DmgCol_Prop = Action.Act.COL_GROUP.PLAYER;

            // The sound starts at frame 6, nine frames before this window opens.
            x.Snd_StartFrame = 6;
            x.Snd_SoundKind = SoundManager.SEList.SE05_Swing_M;
            x.Snd_InterruptPriority = 1;
            x.Snd_StopPriority = 1;

            ActList.Add(x);

            //--------------------------------------------------------------------

            x = new Action.Act();
            x.Act_ActKind = CWManager.AnmKind.Atk03;
            x.Act_Velocity = 0.0f;
            x.Act_Friction = 0.75f;
            x.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Atk03];
            x.Anm_ResetFrame = true;
            x.Anm_PlayLoop = true;

            x.AtkCol_HasAtkCol = true;
            // The window is short, frames 22 to 26, and late in the animation. Its RIGHT offset
            // (22,0) has no vertical shift, unlike Atk01 and Atk02.
            x.AtkCol_StartFrame = 22;
            x.AtkCol_EndFrame = 26;
            x.AtkCol_Pos_DOWN = new Vector2(0, 16);
            x.AtkCol_Pos_UP = new Vector2(0, -22);
            x.AtkCol_Pos_RIGHT = new Vector2(22, 0);
            x.AtkCol_Size = 80;
            x.AtkCol_Damage = 14;
            x.AtkCol_KnockBack = 0.0f;
            x.AtkCol_Prop = Action.Act.COL_GROUP.PLAYER;

            x.DmgCol_StartFrame = -1;
            x.DmgCol_EndFrame = -1;
            x.DmgCol_Pos_DOWN = new Vector2(0, 0);
            x.DmgCol_Pos_UP = new Vector2(0, 0);
            x.DmgCol_Pos_RIGHT = new Vector2(0, 0);
            x.DmgCol_Size = 24;
            x.DmgCol_Prop = Action.Act.COL_GROUP.PLAYER;

            x.Snd_StartFrame = 1;
            x.Snd_SoundKind = SoundManager.SEList.SE59_NinAtk3a;
            x.Snd_InterruptPriority = 1;
            x.Snd_StopPriority = 1;

            ActList.Add(x);

            //--------------------------------------------------------------------

            x = new Action.Act();
            x.Act_ActKind = CWManager.AnmKind.Atk04;
            x.Act_Velocity = 0.0f;
            x.Act_Friction = 0.75f;
            x.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Atk04];
            x.Anm_ResetFrame = true;
            x.Anm_PlayLoop = true;

            x.AtkCol_HasAtkCol = true;
            // The hit is live from frame 1 to 10. The offsets reach further than Atk03's: 24
            // below, 26 above, 30 to the right.
            x.AtkCol_StartFrame = 1;
            x.AtkCol_EndFrame = 10;
            x.AtkCol_Pos_DOWN = new Vector2(0, 24);
            x.AtkCol_Pos_UP = new Vector2(0, -26);
            x.AtkCol_Pos_RIGHT = new Vector2(30, 0);
            x.AtkCol_Size = 80;
            x.AtkCol_Damage = 14;
            x.AtkCol_KnockBack = 0.0f;
            x.AtkCol_Prop = Action.Act.COL_GROUP.PLAYER;

            x.DmgCol_StartFrame = -1;
            x.DmgCol_EndFrame = -1;
            x.DmgCol_Pos_DOWN = new Vector2(0, 0);
            x.DmgCol_Pos_UP = new Vector2(0, 0);
            x.DmgCol_Pos_RIGHT = new Vector2(0, 0);
            x.DmgCol_Size = 24;
            x.DmgCol_Prop = Action.Act.COL_GROUP.PLAYER;
            x.Snd_StartFrame = -1;
            // Atk04 plays no sound but still sets both priorities to 1.
            x.Snd_SoundKind = SoundManager.SEList.NoSound;
            x.Snd_InterruptPriority = 1;
            x.Snd_StopPriority = 1;
            ActList.Add(x);

            //--------------------------------------------------------------------

            x = new Action.Act();
            x.Act_ActKind = CWManager.AnmKind.Atk05;
            x.Act_Velocity = 0.0f;
            x.Act_Friction = 0.75f;
            x.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Atk05];
            x.Anm_ResetFrame = true;
            x.Anm_PlayLoop = true;

            x.AtkCol_HasAtkCol = true;
            // Frames 1 to 4 form the shortest closed window, tied with Sp05. The offsets of 30
            // above and below and 36 to the right give the largest reach of the five attacks.
            x.AtkCol_StartFrame = 1;
            x.AtkCol_EndFrame = 4;
            x.AtkCol_Pos_DOWN = new Vector2(0, 30);
            x.AtkCol_Pos_UP = new Vector2(0, -30);
            x.AtkCol_Pos_RIGHT = new Vector2(36, 0);
            x.AtkCol_Size = 80;
            x.AtkCol_Damage = 24;
            x.AtkCol_KnockBack = 0.0f;
            x.AtkCol_Prop = Action.Act.COL_GROUP.PLAYER;

            x.DmgCol_StartFrame = -1;
            x.DmgCol_EndFrame = -1;
            x.DmgCol_Pos_DOWN = new Vector2(0, 0);
            x.DmgCol_Pos_UP = new Vector2(0, 0);
            x.DmgCol_Pos_RIGHT = new Vector2(0, 0);
            x.DmgCol_Size = 24;
            x.DmgCol_Prop = Action.Act.COL_GROUP.PLAYER;
            x.Snd_StartFrame = 1;
            x.Snd_SoundKind = SoundManager.SEList.SE61_NinAtk3c;
            x.Snd_InterruptPriority = 1;
            x.Snd_StopPriority = 1;

            ActList.Add(x);

            //--------------------------------------------------------------------

            x = new Action.Act();
            x.Act_ActKind = CWManager.AnmKind.Sp01;
            x.Act_Velocity = 0.0f;
            x.Act_Friction = 0.95f;
            x.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Sp01];
            x.Anm_ResetFrame = true;
            x.Anm_PlayLoop = true;

            // Sp01 has no attack collision. Its only cue is a sound at frame 8, with both
            // priorities left at Act's starting values.
            x.AtkCol_HasAtkCol = false;
            x.AtkCol_StartFrame = -1;
            x.AtkCol_EndFrame = -1;
            x.AtkCol_Pos_DOWN = new Vector2(0, 0);
            x.AtkCol_Pos_UP = new Vector2(0, 0);
            x.AtkCol_Pos_RIGHT = new Vector2(0, 0);
            x.AtkCol_Size = 16;
            x.AtkCol_Damage = 10;
            x.AtkCol_KnockBack = 1.0f;
            x.AtkCol_Prop = Action.Act.COL_GROUP.PLAYER;

            x.DmgCol_StartFrame = -1;
            x.DmgCol_EndFrame = -1;
            x.DmgCol_Pos_DOWN = new Vector2(0, 0);
            x.DmgCol_Pos_UP = new Vector2(0, 0);
            x.DmgCol_Pos_RIGHT = new Vector2(0, 0);
            x.DmgCol_Size = 24;
            x.DmgCol_Prop = Action.Act.COL_GROUP.PLAYER;
            x.Snd_StartFrame = 8;
            x.Snd_SoundKind = SoundManager.SEList.SE58_Build;

            ActList.Add(x);

            //--------------------------------------------------------------------

            x = new Action.Act();
            x.Act_ActKind = CWManager.AnmKind.Sp02;
            x.Act_Velocity = 0.0f;
            x.Act_Friction = 0.95f;
            x.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Sp02];
            x.Anm_ResetFrame = true;
            x.Anm_PlayLoop = true;

            x.AtkCol_HasAtkCol = false;
            x.AtkCol_StartFrame = -1;
            x.AtkCol_EndFrame = -1;
            x.AtkCol_Pos_DOWN = new Vector2(0, 0);
            x.AtkCol_Pos_UP = new Vector2(0, 0);
            x.AtkCol_Pos_RIGHT = new Vector2(0, 0);
            x.AtkCol_Size = 16;
            x.AtkCol_Damage = 10;
            x.AtkCol_KnockBack = 1.0f;
            x.AtkCol_Prop = Action.Act.COL_GROUP.PLAYER;

            x.DmgCol_StartFrame = -1;
            x.DmgCol_EndFrame = -1;
            x.DmgCol_Pos_DOWN = new Vector2(0, 0);
            x.DmgCol_Pos_UP = new Vector2(0, 0);
            x.DmgCol_Pos_RIGHT = new Vector2(0, 0);
            x.DmgCol_Size = 24;
            x.DmgCol_Prop = Action.Act.COL_GROUP.PLAYER;

            // Frame 23 is the latest sound start in the table. The other cues begin at 1, 6 or 8.
            x.Snd_StartFrame = 23;
            x.Snd_SoundKind = SoundManager.SEList.SE24_BarMake;
            x.Snd_StopPriority = 1;
            x.Snd_InterruptPriority = 1;

            ActList.Add(x);

            //--------------------------------------------------------------------

            x = new Action.Act();
            x.Act_ActKind = CWManager.AnmKind.Sp03;
            // Sp03 has the only positive starting velocity. Sp04 and Sp05 use -3 and -1, and every
            // other entry uses 0.
            x.Act_Velocity = 5.0f;
            x.Act_Friction = 0.9f;
            x.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Sp03];
            x.Anm_ResetFrame = true;
            x.Anm_PlayLoop = true;

            x.AtkCol_HasAtkCol = true;
            x.AtkCol_StartFrame = 1;
            // The window opens at frame 1 and its end is -1, the same pair Sp04 uses. All three
            // offsets are zero.
            x.AtkCol_EndFrame = -1;
            x.AtkCol_Pos_DOWN = new Vector2(0, 0);
            x.AtkCol_Pos_UP = new Vector2(0, 0);
            x.AtkCol_Pos_RIGHT = new Vector2(0, 0);
            x.AtkCol_Size = 80;
            x.AtkCol_Damage = 8;
            x.AtkCol_KnockBack = 0.0f;
            x.AtkCol_Prop = Action.Act.COL_GROUP.PLAYER;

            // DmgCol_HasDmgCol is the only damage field set here, so the damage frames, offsets,
            // size and group keep Act's starting values.
            x.DmgCol_HasDmgCol = false;

            x.GrdCol_HasGrdCol = true;
            x.GrdCol_StartFrame = -1;
            // Both guard frames are -1 here, where Make closes at 20. The guard size is 24 against
            // Make's 36, and the offsets are zero.
            x.GrdCol_EndFrame = -1;
            x.GrdCol_Pos_DOWN = new Vector2(0, 0);
            x.GrdCol_Pos_UP = new Vector2(0, 0);
            x.GrdCol_Pos_RIGHT = new Vector2(0, 0);
            x.GrdCol_Size = 24;
            x.GrdCol_Prop = Action.Act.COL_GROUP.PLAYER;

            x.Snd_StartFrame = 1;
            x.Snd_SoundKind = SoundManager.SEList.SE69_Nin_DrgnSpirl;
            x.Snd_StopPriority = 1;
            x.Snd_InterruptPriority = 1;

            ActList.Add(x);

            //--------------------------------------------------------------------

            x = new Action.Act();
            x.Act_ActKind = CWManager.AnmKind.Sp04;
            x.Act_Velocity = -3.0f;
            x.Act_Friction = 0.9f;
            x.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Sp04];
            x.Anm_ResetFrame = true;
            x.Anm_PlayLoop = true;

            // Sp04 shares Sp03's attack settings: size 80, damage 8, frames 1 to -1, zero offsets.
            // Unlike Sp03, it fills the damage collision fields, sets no guard fields and plays no
            // sound.
            x.AtkCol_HasAtkCol = true;
            x.AtkCol_StartFrame = 1;
            x.AtkCol_EndFrame = -1;
            x.AtkCol_Pos_DOWN = new Vector2(0, 0);
            x.AtkCol_Pos_UP = new Vector2(0, 0);
            x.AtkCol_Pos_RIGHT = new Vector2(0, 0);
            x.AtkCol_Size = 80;
            x.AtkCol_Damage = 8;
            x.AtkCol_KnockBack = 0.0f;
            x.AtkCol_Prop = Action.Act.COL_GROUP.PLAYER;

            x.DmgCol_StartFrame = -1;
            x.DmgCol_EndFrame = -1;
            x.DmgCol_Pos_DOWN = new Vector2(0, 0);
            x.DmgCol_Pos_UP = new Vector2(0, 0);
            x.DmgCol_Pos_RIGHT = new Vector2(0, 0);
            x.DmgCol_Size = 24;
            x.DmgCol_Prop = Action.Act.COL_GROUP.PLAYER;

            x.Snd_StartFrame = -1;
            x.Snd_SoundKind = SoundManager.SEList.NoSound;

            ActList.Add(x);

            //--------------------------------------------------------------------

            x = new Action.Act();
            x.Act_ActKind = CWManager.AnmKind.Sp05;
            x.Act_Velocity = -1.0f;
            x.Act_Friction = 0.95f;

            x.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Sp05];
            x.Anm_ResetFrame = true;
            x.Anm_PlayLoop = true;

            x.AtkCol_HasAtkCol = true;
            // Sp05 uses the same attack as Sp04 but closes it at frame 4. It moves with velocity
            // -1 and friction 0.95 rather than -3 and 0.9.
            x.AtkCol_StartFrame = 1;
            x.AtkCol_EndFrame = 4;
            x.AtkCol_Pos_DOWN = new Vector2(0, 0);
            x.AtkCol_Pos_UP = new Vector2(0, 0);
            x.AtkCol_Pos_RIGHT = new Vector2(0, 0);
            x.AtkCol_Size = 80;
            x.AtkCol_Damage = 8;
            x.AtkCol_KnockBack = 0.0f;
            x.AtkCol_Prop = Action.Act.COL_GROUP.PLAYER;

            x.DmgCol_StartFrame = -1;
            x.DmgCol_EndFrame = -1;
            x.DmgCol_Pos_DOWN = new Vector2(0, 0);
            x.DmgCol_Pos_UP = new Vector2(0, 0);
            x.DmgCol_Pos_RIGHT = new Vector2(0, 0);
            x.DmgCol_Size = 24;
            x.DmgCol_Prop = Action.Act.COL_GROUP.PLAYER;

            x.Snd_StartFrame = -1;
            x.Snd_SoundKind = SoundManager.SEList.NoSound;

            ActList.Add(x);
        }
    }
}
