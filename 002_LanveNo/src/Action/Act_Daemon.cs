/*
 * Builds a fixed table of sixteen Act records and stores it in the static ActList. Each record
 * bundles a movement setting, an animation lookup, an attack collision, a damage collision and a
 * sound cue. Init must run before ActList is read, because the field stays null until then. Init
 * fills the list in a fixed order, one brace block per kind: Stand, Walk, Damage, Dead, Throw,
 * Make, then Atk01 to Atk05 and Sp01 to Sp05. Most blocks repeat the same values. Only Dead, Atk01
 * and Atk02, and the Stand and Walk collision sizes, differ.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

using LanveNo.System;

namespace LanveNo.Action
{
    /// <summary>
    /// Static holder with no instance state, so one shared table serves every caller in the
    /// process.
    /// </summary>
    public static class Act_Daemon
    {
        /// <summary>
        /// Null until Init runs, and replaced with a new list on each Init call. Because it is
        /// public and mutable, any caller can read, add or change entries after setup.
        /// </summary>
        public static List<Act> ActList;

        /// <summary>
        /// Fills ActList with one Act per block, in block order. A second call builds a fresh list
        /// rather than appending, so entries never double up. Any Act taken from the old list is no
        /// longer in ActList.
        /// </summary>
        public static void Init()
        {
            // Allocating here, not at the field declaration, is what makes a repeated Init start
            // from an empty list.
            ActList = new List<Act>();
            // Only the Stand block uses this first instance. Every later block assigns its own new
            // Act to the same local before setting fields.
            Act ActA = new Act();

            //================[ 変身前 ]==================
            //立ち
            {
                // Act_ActKind and the Anm_AnmNum lookup below use the same AnmKind in every block.
                // Keep them in step when adding or editing a block.
                ActA.Act_ActKind = CWManager.AnmKind.Stand;
                ActA.Act_Velocity = 0;
                // All sixteen entries use velocity 0 and friction 0.95f, so no entry differs in
                // movement.
                ActA.Act_Friction = 0.95f;

                // The enum is cast to int and used as an index into CWManager.CharAnim_AnimNum, so
                // that table must hold an entry at each AnmKind value used here.
                ActA.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Stand];
                // Every entry sets both ResetFrame and PlayLoop to true. No block in this table
                // turns either flag off.
                ActA.Anm_ResetFrame = true;
                ActA.Anm_PlayLoop = true;

                // The attack fields below are still filled even though the flag is false. Every
                // entry therefore has a full set of values, whatever the flag.
                ActA.AtkCol_HasAtkCol = false;
                // Entries with no set frame use -1 for both start and end. That value appears in
                // every block except for the frames set on Dead, Atk01 and Atk02.
                ActA.AtkCol_StartFrame = -1;
                ActA.AtkCol_EndFrame = -1;
                // One offset per facing: down, up and right. They are all zero here. Only Atk01
                // and Atk02 give nonzero attack offsets.
                ActA.AtkCol_Pos_DOWN = new Vector2(0, 0);
                ActA.AtkCol_Pos_UP = new Vector2(0, 0);
                ActA.AtkCol_Pos_RIGHT = new Vector2(0, 0);
                // Stand is the only entry with attack size 24. Atk01 and Atk02 use larger sizes,
                // and all the others use 16.
                ActA.AtkCol_Size = 24;
                ActA.AtkCol_Damage = 10;
                ActA.AtkCol_KnockBack = 1;
                ActA.AtkCol_Prop = Act.COL_GROUP.ENEMY;

                // Both damage-frame values are -1 here, as in every block except Dead.
                ActA.DmgCol_StartFrame = -1;
                ActA.DmgCol_EndFrame = -1;
                // Every entry gives the same (0, -8) damage offset for all three facings, so only
                // the size varies between blocks.
                ActA.DmgCol_Pos_DOWN = new Vector2(0, -8);
                ActA.DmgCol_Pos_UP = new Vector2(0, -8);
                ActA.DmgCol_Pos_RIGHT = new Vector2(0, -8);
                // Damage size 32 is used by Stand, Walk, Atk01 and Atk02. The other twelve entries
                // use 24.
                ActA.DmgCol_Size = 32;
                ActA.DmgCol_Prop = Act.COL_GROUP.ENEMY;

                // No sound is attached: the start frame is -1 and the kind is NoSound. Atk02 is
                // the only entry that sets a real sound.
                ActA.Snd_StartFrame = -1;
                ActA.Snd_SoundKind = SoundManager.SEList.NoSound;

                // Add appends, so list position follows block order: Stand at 0, Walk 1, Damage 2,
                // Dead 3, Throw 4, Make 5, Atk01 to Atk05 at 6 to 10, and Sp01 to Sp05 at 11 to
                // 15.
                ActList.Add(ActA);
            }
            //歩き
            {
                // Starting from a new Act means no field set in the previous block carries into
                // this entry. Fields a block does not assign keep Act's defaults instead.
                ActA = new Act();
                ActA.Act_ActKind = CWManager.AnmKind.Walk;
                ActA.Act_Velocity = 0;
                ActA.Act_Friction = 0.95f;

                ActA.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Walk];
                ActA.Anm_ResetFrame = true;
                ActA.Anm_PlayLoop = true;

                ActA.AtkCol_HasAtkCol = false;
                ActA.AtkCol_StartFrame = -1;
                ActA.AtkCol_EndFrame = -1;
                ActA.AtkCol_Pos_DOWN = new Vector2(0, 0);
                ActA.AtkCol_Pos_UP = new Vector2(0, 0);
                ActA.AtkCol_Pos_RIGHT = new Vector2(0, 0);
                // Walk matches Stand except that its attack size is 16 rather than 24. Its damage
                // size stays at 32.
                ActA.AtkCol_Size = 16;
                ActA.AtkCol_Damage = 10;
                ActA.AtkCol_KnockBack = 1;
                ActA.AtkCol_Prop = Act.COL_GROUP.ENEMY;

                ActA.DmgCol_StartFrame = -1;
                ActA.DmgCol_EndFrame = -1;
                ActA.DmgCol_Pos_DOWN = new Vector2(0, -8);
                ActA.DmgCol_Pos_UP = new Vector2(0, -8);
                ActA.DmgCol_Pos_RIGHT = new Vector2(0, -8);
                ActA.DmgCol_Size = 32;
                ActA.DmgCol_Prop = Act.COL_GROUP.ENEMY;

                ActA.Snd_StartFrame = -1;
                ActA.Snd_SoundKind = SoundManager.SEList.NoSound;

                // Walk lands at index 1.
                ActList.Add(ActA);
            }
             
            //ダメージ
            {
                // From here on the Damage values are shared by Throw, Make, Atk03 to Atk05 and
                // Sp01 to Sp05. These are attack size 16, damage 10, knockback 1, ENEMY group and
                // damage size 24.
                ActA = new Act();
                ActA.Act_ActKind = CWManager.AnmKind.Damage;
                ActA.Act_Velocity = 0;
                ActA.Act_Friction = 0.95f;

                ActA.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Damage];
                ActA.Anm_ResetFrame = true;
                ActA.Anm_PlayLoop = true;

                ActA.AtkCol_HasAtkCol = false;
                ActA.AtkCol_StartFrame = -1;
                ActA.AtkCol_EndFrame = -1;
                ActA.AtkCol_Pos_DOWN = new Vector2(0, 0);
                ActA.AtkCol_Pos_UP = new Vector2(0, 0);
                ActA.AtkCol_Pos_RIGHT = new Vector2(0, 0);
                ActA.AtkCol_Size = 16;
                ActA.AtkCol_Damage = 10;
                ActA.AtkCol_KnockBack = 1;
                ActA.AtkCol_Prop = Act.COL_GROUP.ENEMY;

                ActA.DmgCol_StartFrame = -1;
                ActA.DmgCol_EndFrame = -1;
                ActA.DmgCol_Pos_DOWN = new Vector2(0, -8);
                ActA.DmgCol_Pos_UP = new Vector2(0, -8);
                ActA.DmgCol_Pos_RIGHT = new Vector2(0, -8);
                // Damage size drops to 24 here, against 32 for Stand and Walk.
                ActA.DmgCol_Size = 24;
                ActA.DmgCol_Prop = Act.COL_GROUP.ENEMY;

                ActA.Snd_StartFrame = -1;
                ActA.Snd_SoundKind = SoundManager.SEList.NoSound;

                ActList.Add(ActA);
            }

            //消滅
            {
                // The Dead entry differs from the shared values in its damage amount, knockback,
                // collision group and damage start frame.
                ActA = new Act();
                ActA.Act_ActKind = CWManager.AnmKind.Dead;
                ActA.Act_Velocity = 0;
                ActA.Act_Friction = 0.95f;

                ActA.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Dead];
                ActA.Anm_ResetFrame = true;
                ActA.Anm_PlayLoop = true;

                ActA.AtkCol_HasAtkCol = false;
                ActA.AtkCol_StartFrame = -1;
                ActA.AtkCol_EndFrame = -1;
                ActA.AtkCol_Pos_DOWN = new Vector2(0, 0);
                ActA.AtkCol_Pos_UP = new Vector2(0, 0);
                ActA.AtkCol_Pos_RIGHT = new Vector2(0, 0);
                ActA.AtkCol_Size = 16;
                // Damage 4 with knockback 0F, against 10 and 1 in most other entries.
                ActA.AtkCol_Damage = 4;
                ActA.AtkCol_KnockBack = 0F;
                // BLOW is used for both the attack group and the damage group only in this entry.
                // Every other entry uses ENEMY for both.
                ActA.AtkCol_Prop = Act.COL_GROUP.BLOW;

                // Dead is the only entry with a damage start frame that is not -1. It uses 4,
                // while its end frame stays -1.
                ActA.DmgCol_StartFrame = 4;
                ActA.DmgCol_EndFrame = -1;
                ActA.DmgCol_Pos_DOWN = new Vector2(0, -8);
                ActA.DmgCol_Pos_UP = new Vector2(0, -8);
                ActA.DmgCol_Pos_RIGHT = new Vector2(0, -8);
                ActA.DmgCol_Size = 24;
                ActA.DmgCol_Prop = Act.COL_GROUP.BLOW;

                ActA.Snd_StartFrame = -1;
                ActA.Snd_SoundKind = SoundManager.SEList.NoSound;

                // Dead lands at index 3.
                ActList.Add(ActA);
            }

            //投げ
            {
                // Throw repeats the values of the Damage entry. Only the kind and its animation
                // lookup differ.
                ActA = new Act();
                ActA.Act_ActKind = CWManager.AnmKind.Throw;
                ActA.Act_Velocity = 0;
                ActA.Act_Friction = 0.95f;

                ActA.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Throw];
                ActA.Anm_ResetFrame = true;
                ActA.Anm_PlayLoop = true;

                ActA.AtkCol_HasAtkCol = false;
                ActA.AtkCol_StartFrame = -1;
                ActA.AtkCol_EndFrame = -1;
                ActA.AtkCol_Pos_DOWN = new Vector2(0, 0);
                ActA.AtkCol_Pos_UP = new Vector2(0, 0);
                ActA.AtkCol_Pos_RIGHT = new Vector2(0, 0);
                ActA.AtkCol_Size = 16;
                ActA.AtkCol_Damage = 10;
                ActA.AtkCol_KnockBack = 1;
                ActA.AtkCol_Prop = Act.COL_GROUP.ENEMY;

                ActA.DmgCol_StartFrame = -1;
                ActA.DmgCol_EndFrame = -1;
                ActA.DmgCol_Pos_DOWN = new Vector2(0, -8);
                ActA.DmgCol_Pos_UP = new Vector2(0, -8);
                ActA.DmgCol_Pos_RIGHT = new Vector2(0, -8);
                ActA.DmgCol_Size = 24;
                ActA.DmgCol_Prop = Act.COL_GROUP.ENEMY;

                ActA.Snd_StartFrame = -1;
                ActA.Snd_SoundKind = SoundManager.SEList.NoSound;

                // Throw lands at index 4.
                ActList.Add(ActA);
            }

            //作成アニメ
            {
                // Make also repeats the Damage values apart from its kind and animation.
                ActA = new Act();
                ActA.Act_ActKind = CWManager.AnmKind.Make;
                ActA.Act_Velocity = 0;
                ActA.Act_Friction = 0.95f;

                ActA.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Make];
                ActA.Anm_ResetFrame = true;
                ActA.Anm_PlayLoop = true;

                ActA.AtkCol_HasAtkCol = false;
                ActA.AtkCol_StartFrame = -1;
                ActA.AtkCol_EndFrame = -1;
                ActA.AtkCol_Pos_DOWN = new Vector2(0, 0);
                ActA.AtkCol_Pos_UP = new Vector2(0, 0);
                ActA.AtkCol_Pos_RIGHT = new Vector2(0, 0);
                ActA.AtkCol_Size = 16;
                ActA.AtkCol_Damage = 10;
                ActA.AtkCol_KnockBack = 1;
                ActA.AtkCol_Prop = Act.COL_GROUP.ENEMY;

                ActA.DmgCol_StartFrame = -1;
                ActA.DmgCol_EndFrame = -1;
                ActA.DmgCol_Pos_DOWN = new Vector2(0, -8);
                ActA.DmgCol_Pos_UP = new Vector2(0, -8);
                ActA.DmgCol_Pos_RIGHT = new Vector2(0, -8);
                ActA.DmgCol_Size = 24;
                ActA.DmgCol_Prop = Act.COL_GROUP.ENEMY;

                ActA.Snd_StartFrame = -1;
                ActA.Snd_SoundKind = SoundManager.SEList.NoSound;

                // Make lands at index 5.
                ActList.Add(ActA);
            }

            //攻撃１
            {
                // Atk01 is the only entry whose attack flag is true. Together with Atk02, it is
                // one of the two entries with nonzero attack offsets.
                ActA = new Act();
                ActA.Act_ActKind = CWManager.AnmKind.Atk01;
                ActA.Act_Velocity = 0;
                ActA.Act_Friction = 0.95f;

                ActA.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Atk01];
                ActA.Anm_ResetFrame = true;
                ActA.Anm_PlayLoop = true;

                ActA.AtkCol_HasAtkCol = true;
                // The attack runs from frame 16 through frame 20. These are the only start and end
                // frames set alongside a true flag.
                ActA.AtkCol_StartFrame = 16;
                ActA.AtkCol_EndFrame = 20;
                // Each facing gets its own offset. For example, the right-facing box sits at (18,
                // -16), while the down-facing box sits at (0, 6).
                ActA.AtkCol_Pos_DOWN = new Vector2(0, 6);
                ActA.AtkCol_Pos_UP = new Vector2(8, -30);
                ActA.AtkCol_Pos_RIGHT = new Vector2(18, -16);
                // Size 52 is second only to Atk02's 58, and more than three times the 16 used by
                // most entries.
                ActA.AtkCol_Size = 52;
                ActA.AtkCol_Damage = 10;
                // AtkCol_Lv is assigned only in this block. Every other entry leaves it at
                // whatever a new Act holds.
                ActA.AtkCol_Lv = 12;
                // Knockback 0.5F is half the value 1 that most entries use.
                ActA.AtkCol_KnockBack = 0.5F;
                ActA.AtkCol_Prop = Act.COL_GROUP.ENEMY;

                ActA.DmgCol_StartFrame = -1;
                ActA.DmgCol_EndFrame = -1;
                ActA.DmgCol_Pos_DOWN = new Vector2(0, -8);
                ActA.DmgCol_Pos_UP = new Vector2(0, -8);
                ActA.DmgCol_Pos_RIGHT = new Vector2(0, -8);
                // The damage size goes back to 32 for the attack entries Atk01 and Atk02.
                ActA.DmgCol_Size = 32;
                ActA.DmgCol_Prop = Act.COL_GROUP.ENEMY;

                ActA.Snd_StartFrame = -1;
                ActA.Snd_SoundKind = SoundManager.SEList.NoSound;

                // Atk01 lands at index 6.
                ActList.Add(ActA);
            }

            //攻撃２
            {
                // Atk02 carries the largest attack values in the table, plus the table's only
                // sound cue.
                ActA = new Act();
                ActA.Act_ActKind = CWManager.AnmKind.Atk02;
                ActA.Act_Velocity = 0;
                ActA.Act_Friction = 0.95f;

                ActA.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Atk02];
                ActA.Anm_ResetFrame = true;
                ActA.Anm_PlayLoop = true;

                ActA.AtkCol_HasAtkCol = false;
                // The frame range is 60 to 68, a span of nine frames counting both ends. The sound
                // start frame below is also 60.
                ActA.AtkCol_StartFrame = 60;
                ActA.AtkCol_EndFrame = 68;
                ActA.AtkCol_Pos_DOWN = new Vector2(0, 16);
                ActA.AtkCol_Pos_UP = new Vector2(8, -40);
                // The right-facing offset (32, -16) reaches further than Atk01's (18, -16), and
                // the down offset is 16 against 6.
                ActA.AtkCol_Pos_RIGHT = new Vector2(32, -16);
                // Size 58 is the largest attack size in the table.
                ActA.AtkCol_Size = 58;
                ActA.AtkCol_Damage = 10;
                // Knockback 3.0F is the largest in the table, six times Atk01's 0.5F.
                ActA.AtkCol_KnockBack = 3.0F;
                ActA.AtkCol_Prop = Act.COL_GROUP.ENEMY;

                ActA.DmgCol_StartFrame = -1;
                ActA.DmgCol_EndFrame = -1;
                ActA.DmgCol_Pos_DOWN = new Vector2(0, -8);
                ActA.DmgCol_Pos_UP = new Vector2(0, -8);
                ActA.DmgCol_Pos_RIGHT = new Vector2(0, -8);
                ActA.DmgCol_Size = 32;
                ActA.DmgCol_Prop = Act.COL_GROUP.ENEMY;

                // This is the only block that sets a real sound and its start frame. It starts at
                // frame 60, the same value as AtkCol_StartFrame above.
                ActA.Snd_StartFrame = 60;
                ActA.Snd_SoundKind = SoundManager.SEList.SE37_MinotaurPunch;
                // Stop and interrupt priority are set only here, both to 1. The other entries keep
                // Act's default values for them.
                ActA.Snd_StopPriority = 1;
                ActA.Snd_InterruptPriority = 1;

                // Atk02 lands at index 7.
                ActList.Add(ActA);
            }

            //攻撃３
            {
                // Atk03 repeats the shared Damage values apart from its kind and animation.
                ActA = new Act();
                ActA.Act_ActKind = CWManager.AnmKind.Atk03;
                ActA.Act_Velocity = 0;
                ActA.Act_Friction = 0.95f;

                ActA.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Atk03];
                ActA.Anm_ResetFrame = true;
                ActA.Anm_PlayLoop = true;

                ActA.AtkCol_HasAtkCol = false;
                ActA.AtkCol_StartFrame = -1;
                ActA.AtkCol_EndFrame = -1;
                ActA.AtkCol_Pos_DOWN = new Vector2(0, 0);
                ActA.AtkCol_Pos_UP = new Vector2(0, 0);
                ActA.AtkCol_Pos_RIGHT = new Vector2(0, 0);
                ActA.AtkCol_Size = 16;
                ActA.AtkCol_Damage = 10;
                ActA.AtkCol_KnockBack = 1;
                ActA.AtkCol_Prop = Act.COL_GROUP.ENEMY;

                ActA.DmgCol_StartFrame = -1;
                ActA.DmgCol_EndFrame = -1;
                ActA.DmgCol_Pos_DOWN = new Vector2(0, -8);
                ActA.DmgCol_Pos_UP = new Vector2(0, -8);
                ActA.DmgCol_Pos_RIGHT = new Vector2(0, -8);
                ActA.DmgCol_Size = 24;
                ActA.DmgCol_Prop = Act.COL_GROUP.ENEMY;

                ActA.Snd_StartFrame = -1;
                ActA.Snd_SoundKind = SoundManager.SEList.NoSound;

                // Atk03 lands at index 8.
                ActList.Add(ActA);
            }

            //攻撃４
            {
                // Atk04 repeats the shared Damage values apart from its kind and animation.
                ActA = new Act();
                ActA.Act_ActKind = CWManager.AnmKind.Atk04;
                ActA.Act_Velocity = 0;
                ActA.Act_Friction = 0.95f;

                ActA.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Atk04];
                ActA.Anm_ResetFrame = true;
                ActA.Anm_PlayLoop = true;

                ActA.AtkCol_HasAtkCol = false;
                ActA.AtkCol_StartFrame = -1;
                ActA.AtkCol_EndFrame = -1;
                ActA.AtkCol_Pos_DOWN = new Vector2(0, 0);
                ActA.AtkCol_Pos_UP = new Vector2(0, 0);
                ActA.AtkCol_Pos_RIGHT = new Vector2(0, 0);
                ActA.AtkCol_Size = 16;
                ActA.AtkCol_Damage = 10;
                ActA.AtkCol_KnockBack = 1;
                ActA.AtkCol_Prop = Act.COL_GROUP.ENEMY;

                ActA.DmgCol_StartFrame = -1;
                ActA.DmgCol_EndFrame = -1;
                ActA.DmgCol_Pos_DOWN = new Vector2(0, -8);
                ActA.DmgCol_Pos_UP = new Vector2(0, -8);
                ActA.DmgCol_Pos_RIGHT = new Vector2(0, -8);
                ActA.DmgCol_Size = 24;
                ActA.DmgCol_Prop = Act.COL_GROUP.ENEMY;

                ActA.Snd_StartFrame = -1;
                ActA.Snd_SoundKind = SoundManager.SEList.NoSound;

                // Atk04 lands at index 9.
                ActList.Add(ActA);
            }

            //攻撃５
            {
                // Atk05 repeats the shared Damage values apart from its kind and animation.
                ActA = new Act();
                ActA.Act_ActKind = CWManager.AnmKind.Atk05;
                ActA.Act_Velocity = 0;
                ActA.Act_Friction = 0.95f;

                ActA.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Atk05];
                ActA.Anm_ResetFrame = true;
                ActA.Anm_PlayLoop = true;

                ActA.AtkCol_HasAtkCol = false;
                ActA.AtkCol_StartFrame = -1;
                ActA.AtkCol_EndFrame = -1;
                ActA.AtkCol_Pos_DOWN = new Vector2(0, 0);
                ActA.AtkCol_Pos_UP = new Vector2(0, 0);
                ActA.AtkCol_Pos_RIGHT = new Vector2(0, 0);
                ActA.AtkCol_Size = 16;
                ActA.AtkCol_Damage = 10;
                ActA.AtkCol_KnockBack = 1;
                ActA.AtkCol_Prop = Act.COL_GROUP.ENEMY;

                ActA.DmgCol_StartFrame = -1;
                ActA.DmgCol_EndFrame = -1;
                ActA.DmgCol_Pos_DOWN = new Vector2(0, -8);
                ActA.DmgCol_Pos_UP = new Vector2(0, -8);
                ActA.DmgCol_Pos_RIGHT = new Vector2(0, -8);
                ActA.DmgCol_Size = 24;
                ActA.DmgCol_Prop = Act.COL_GROUP.ENEMY;

                ActA.Snd_StartFrame = -1;
                ActA.Snd_SoundKind = SoundManager.SEList.NoSound;

                // Atk05 lands at index 10.
                ActList.Add(ActA);
            }

            //必殺技１
            {
                // Sp01 to Sp05 all repeat the shared Damage values. Only the kind and the
                // animation lookup change from block to block.
                ActA = new Act();
                ActA.Act_ActKind = CWManager.AnmKind.Sp01;
                ActA.Act_Velocity = 0;
                ActA.Act_Friction = 0.95f;

                ActA.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Sp01];
                ActA.Anm_ResetFrame = true;
                ActA.Anm_PlayLoop = true;

                ActA.AtkCol_HasAtkCol = false;
                ActA.AtkCol_StartFrame = -1;
                ActA.AtkCol_EndFrame = -1;
                ActA.AtkCol_Pos_DOWN = new Vector2(0, 0);
                ActA.AtkCol_Pos_UP = new Vector2(0, 0);
                ActA.AtkCol_Pos_RIGHT = new Vector2(0, 0);
                ActA.AtkCol_Size = 16;
                ActA.AtkCol_Damage = 10;
                ActA.AtkCol_KnockBack = 1;
                ActA.AtkCol_Prop = Act.COL_GROUP.ENEMY;

                ActA.DmgCol_StartFrame = -1;
                ActA.DmgCol_EndFrame = -1;
                ActA.DmgCol_Pos_DOWN = new Vector2(0, -8);
                ActA.DmgCol_Pos_UP = new Vector2(0, -8);
                ActA.DmgCol_Pos_RIGHT = new Vector2(0, -8);
                ActA.DmgCol_Size = 24;
                ActA.DmgCol_Prop = Act.COL_GROUP.ENEMY;

                ActA.Snd_StartFrame = -1;
                ActA.Snd_SoundKind = SoundManager.SEList.NoSound;

                // Sp01 lands at index 11.
                ActList.Add(ActA);
            }

            //必殺技２
            {
                // Sp02 has the same shared values, with its own kind and animation.
                ActA = new Act();
                ActA.Act_ActKind = CWManager.AnmKind.Sp02;
                ActA.Act_Velocity = 0;
                ActA.Act_Friction = 0.95f;

                ActA.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Sp02];
                ActA.Anm_ResetFrame = true;
                ActA.Anm_PlayLoop = true;

                ActA.AtkCol_HasAtkCol = false;
                ActA.AtkCol_StartFrame = -1;
                ActA.AtkCol_EndFrame = -1;
                ActA.AtkCol_Pos_DOWN = new Vector2(0, 0);
                ActA.AtkCol_Pos_UP = new Vector2(0, 0);
                ActA.AtkCol_Pos_RIGHT = new Vector2(0, 0);
                ActA.AtkCol_Size = 16;
                ActA.AtkCol_Damage = 10;
                ActA.AtkCol_KnockBack = 1;
                ActA.AtkCol_Prop = Act.COL_GROUP.ENEMY;

                ActA.DmgCol_StartFrame = -1;
                ActA.DmgCol_EndFrame = -1;
                ActA.DmgCol_Pos_DOWN = new Vector2(0, -8);
                ActA.DmgCol_Pos_UP = new Vector2(0, -8);
                ActA.DmgCol_Pos_RIGHT = new Vector2(0, -8);
                ActA.DmgCol_Size = 24;
                ActA.DmgCol_Prop = Act.COL_GROUP.ENEMY;

                ActA.Snd_StartFrame = -1;
                ActA.Snd_SoundKind = SoundManager.SEList.NoSound;

                // Sp02 lands at index 12.
                ActList.Add(ActA);
            }

            //必殺技３
            {
                // Sp03 has the same shared values, with its own kind and animation.
                ActA = new Act();
                ActA.Act_ActKind = CWManager.AnmKind.Sp03;
                ActA.Act_Velocity = 0;
                ActA.Act_Friction = 0.95f;

                ActA.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Sp03];
                ActA.Anm_ResetFrame = true;
                ActA.Anm_PlayLoop = true;

                ActA.AtkCol_HasAtkCol = false;
                ActA.AtkCol_StartFrame = -1;
                ActA.AtkCol_EndFrame = -1;
                ActA.AtkCol_Pos_DOWN = new Vector2(0, 0);
                ActA.AtkCol_Pos_UP = new Vector2(0, 0);
                ActA.AtkCol_Pos_RIGHT = new Vector2(0, 0);
                ActA.AtkCol_Size = 16;
                ActA.AtkCol_Damage = 10;
                ActA.AtkCol_KnockBack = 1;
                ActA.AtkCol_Prop = Act.COL_GROUP.ENEMY;

                ActA.DmgCol_StartFrame = -1;
                ActA.DmgCol_EndFrame = -1;
                ActA.DmgCol_Pos_DOWN = new Vector2(0, -8);
                ActA.DmgCol_Pos_UP = new Vector2(0, -8);
                ActA.DmgCol_Pos_RIGHT = new Vector2(0, -8);
                ActA.DmgCol_Size = 24;
                ActA.DmgCol_Prop = Act.COL_GROUP.ENEMY;

                ActA.Snd_StartFrame = -1;
                ActA.Snd_SoundKind = SoundManager.SEList.NoSound;

                // Sp03 lands at index 13.
                ActList.Add(ActA);
            }

            //必殺技４
            {
                // Sp04 has the same shared values, with its own kind and animation.
                ActA = new Act();
                ActA.Act_ActKind = CWManager.AnmKind.Sp04;
                ActA.Act_Velocity = 0;
                ActA.Act_Friction = 0.95f;

                ActA.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Sp04];
                ActA.Anm_ResetFrame = true;
                ActA.Anm_PlayLoop = true;

                ActA.AtkCol_HasAtkCol = false;
                ActA.AtkCol_StartFrame = -1;
                ActA.AtkCol_EndFrame = -1;
                ActA.AtkCol_Pos_DOWN = new Vector2(0, 0);
                ActA.AtkCol_Pos_UP = new Vector2(0, 0);
                ActA.AtkCol_Pos_RIGHT = new Vector2(0, 0);
                ActA.AtkCol_Size = 16;
                ActA.AtkCol_Damage = 10;
                ActA.AtkCol_KnockBack = 1;
                ActA.AtkCol_Prop = Act.COL_GROUP.ENEMY;

                ActA.DmgCol_StartFrame = -1;
                ActA.DmgCol_EndFrame = -1;
                ActA.DmgCol_Pos_DOWN = new Vector2(0, -8);
                ActA.DmgCol_Pos_UP = new Vector2(0, -8);
                ActA.DmgCol_Pos_RIGHT = new Vector2(0, -8);
                ActA.DmgCol_Size = 24;
                ActA.DmgCol_Prop = Act.COL_GROUP.ENEMY;

                ActA.Snd_StartFrame = -1;
                ActA.Snd_SoundKind = SoundManager.SEList.NoSound;

                // Sp04 lands at index 14.
                ActList.Add(ActA);
            }
            
            //必殺技５
            {
                // Sp05 is the last block. Adding a new kind after it would give that kind index 16
                // without shifting any existing position.
                ActA = new Act();
                ActA.Act_ActKind = CWManager.AnmKind.Sp05;
                ActA.Act_Velocity = 0;
                ActA.Act_Friction = 0.95f;

                ActA.Anm_AnmNum = CWManager.CharAnim_AnimNum[(int)CWManager.AnmKind.Sp05];
                ActA.Anm_ResetFrame = true;
                ActA.Anm_PlayLoop = true;

                ActA.AtkCol_HasAtkCol = false;
                ActA.AtkCol_StartFrame = -1;
                ActA.AtkCol_EndFrame = -1;
                ActA.AtkCol_Pos_DOWN = new Vector2(0, 0);
                ActA.AtkCol_Pos_UP = new Vector2(0, 0);
                ActA.AtkCol_Pos_RIGHT = new Vector2(0, 0);
                ActA.AtkCol_Size = 16;
                ActA.AtkCol_Damage = 10;
                ActA.AtkCol_KnockBack = 1;
                ActA.AtkCol_Prop = Act.COL_GROUP.ENEMY;

                ActA.DmgCol_StartFrame = -1;
                ActA.DmgCol_EndFrame = -1;
                ActA.DmgCol_Pos_DOWN = new Vector2(0, -8);
                ActA.DmgCol_Pos_UP = new Vector2(0, -8);
                ActA.DmgCol_Pos_RIGHT = new Vector2(0, -8);
                ActA.DmgCol_Size = 24;
                ActA.DmgCol_Prop = Act.COL_GROUP.ENEMY;

                ActA.Snd_StartFrame = -1;
                ActA.Snd_SoundKind = SoundManager.SEList.NoSound;

                // Sp05 lands at index 15, which leaves ActList with a count of 16 once Init
                // returns.
                ActList.Add(ActA);
            }
        }

    }
}
