//******************************************************************************
//
// Action情報
//
//******************************************************************************

namespace LanveNo.Action
{
	/// <summary>
	/// Holds the mage player's per-action settings (motion, animation, attack box, damage box,
	/// guard box and sound) as a list of Act records that Init builds in a fixed order. Nothing is
	/// computed at run time: each entry is a literal table row, so changing a behaviour means
	/// editing the matching block below.
	/// </summary>
	public static class Act_Pl_Mage
	{

		/// <summary>
		/// Stays null until Init runs. After that it holds 16 entries in this order: Stand, Walk,
		/// Damage, Dead, Throw, Make, Atk01 to Atk05, then Sp01 to Sp05. A caller that indexes the
		/// list by position depends on this order, so inserting, removing or reordering a block
		/// shifts every later index.
		/// </summary>
		public static global::System.Collections.Generic.List<Act> ActList;

		/// <summary>
		/// Builds the whole table in one pass with no input and no branching. Each block creates a
		/// fresh Act, assigns its fields and appends it. Calling it again replaces ActList with a
		/// new list, so any reference taken from the old list keeps pointing at the old entries.
		/// </summary>
		public static void Init()
		{

			// A new list is assigned here rather than clearing the old one, so repeated calls
			// never append a second set of 16 entries.
			ActList = new global::System.Collections.Generic.List<Act>();
			// A single variable is reused for every block, but each block starts with its own new
			// Act. Dropping one of those new calls would make two list slots share one object, and
			// the second block's assignments would overwrite the first.
			Act actWork;

			//============
			//  Stand_0
			//
			actWork = new Act();
			// The action kind is set separately from the animation number below, although both
			// come from the same AnmKind value in every block.
			actWork.Act_ActKind = LanveNo.System.CWManager.AnmKind.Stand;
			actWork.Act_Velocity = 0;
			actWork.Act_Friction = 0.95f;
			// Reads the frame count for this kind from CWManager.CharAnim_AnimNum, using the enum
			// cast to int as the index. That table must already be filled for every kind used here
			// before Init is called. Otherwise this lookup fails or reads an unset value.
			actWork.Anm_AnmNum = System.CWManager.CharAnim_AnimNum[(int)System.CWManager.AnmKind.Stand];
			// Every entry in this table sets both ResetFrame and PlayLoop to true, so no action
			// here differs in these two settings.
			actWork.Anm_ResetFrame = true;
			actWork.Anm_PlayLoop = true;
			// Only four entries turn the attack box on: Atk01, Atk02, Sp03 and Sp04. Stand-like
			// blocks such as this one still fill in size 16, damage 10 and knockback 1.0, so every
			// Act in the list carries complete attack values.
			actWork.AtkCol_HasAtkCol = false;
			// Frame fields use -1 in many blocks. Make, Atk01 and Atk02 use positive numbers
			// instead, and Sp03 and Sp04 pair -1 with a positive end frame, so either bound can be
			// -1 on its own.
			actWork.AtkCol_StartFrame = -1;
			actWork.AtkCol_EndFrame = -1;
			// Offsets are given for three facings only: DOWN, UP and RIGHT. All three are the zero
			// vector in blocks that do not attack.
			actWork.AtkCol_Pos_DOWN = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.AtkCol_Pos_UP = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.AtkCol_Pos_RIGHT = new Microsoft.Xna.Framework.Vector2(0, 0);
			// The attack box sizes used in the table are 16, 60 and 80. The damage box stays at 24
			// in every block.
			actWork.AtkCol_Size = 16;
			actWork.AtkCol_Damage = 10;
			actWork.AtkCol_KnockBack = 1.0f;
			// Both the attack and damage boxes are tagged with the PLAYER group in every entry of
			// this table.
			actWork.AtkCol_Prop = LanveNo.Action.Act.COL_GROUP.PLAYER;
			actWork.DmgCol_StartFrame = -1;
			actWork.DmgCol_EndFrame = -1;
			actWork.DmgCol_Pos_DOWN = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.DmgCol_Pos_UP = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.DmgCol_Pos_RIGHT = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.DmgCol_Size = 24;
			actWork.DmgCol_Prop = LanveNo.Action.Act.COL_GROUP.PLAYER;
			actWork.Snd_StartFrame = -1;
			// NoSound is paired with start frame -1 in every entry that plays no sound effect.
			// Only Make, Atk01 and Atk02 choose a real effect.
			actWork.Snd_SoundKind = LanveNo.System.SoundManager.SEList.NoSound;
			// This is the first entry, index 0 of ActList.
			ActList.Add(actWork);

			//============
			//  Walk_0
			//
			actWork = new Act();
			// Walk uses the same values as Stand apart from its kind and animation number. It is
			// index 1.
			actWork.Act_ActKind = LanveNo.System.CWManager.AnmKind.Walk;
			actWork.Act_Velocity = 0;
			actWork.Act_Friction = 0.95f;
			actWork.Anm_AnmNum = System.CWManager.CharAnim_AnimNum[(int)System.CWManager.AnmKind.Walk];
			actWork.Anm_ResetFrame = true;
			actWork.Anm_PlayLoop = true;
			actWork.AtkCol_HasAtkCol = false;
			actWork.AtkCol_StartFrame = -1;
			actWork.AtkCol_EndFrame = -1;
			actWork.AtkCol_Pos_DOWN = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.AtkCol_Pos_UP = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.AtkCol_Pos_RIGHT = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.AtkCol_Size = 16;
			actWork.AtkCol_Damage = 10;
			actWork.AtkCol_KnockBack = 1.0f;
			actWork.AtkCol_Prop = LanveNo.Action.Act.COL_GROUP.PLAYER;
			actWork.DmgCol_StartFrame = -1;
			actWork.DmgCol_EndFrame = -1;
			actWork.DmgCol_Pos_DOWN = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.DmgCol_Pos_UP = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.DmgCol_Pos_RIGHT = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.DmgCol_Size = 24;
			actWork.DmgCol_Prop = LanveNo.Action.Act.COL_GROUP.PLAYER;
			actWork.Snd_StartFrame = -1;
			actWork.Snd_SoundKind = LanveNo.System.SoundManager.SEList.NoSound;
			ActList.Add(actWork);

			//============
			//  Damage_0
			//
			actWork = new Act();
			// Damage also repeats the Stand values apart from kind and animation. It is index 2.
			actWork.Act_ActKind = LanveNo.System.CWManager.AnmKind.Damage;
			actWork.Act_Velocity = 0;
			actWork.Act_Friction = 0.95f;
			actWork.Anm_AnmNum = System.CWManager.CharAnim_AnimNum[(int)System.CWManager.AnmKind.Damage];
			actWork.Anm_ResetFrame = true;
			actWork.Anm_PlayLoop = true;
			actWork.AtkCol_HasAtkCol = false;
			actWork.AtkCol_StartFrame = -1;
			actWork.AtkCol_EndFrame = -1;
			actWork.AtkCol_Pos_DOWN = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.AtkCol_Pos_UP = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.AtkCol_Pos_RIGHT = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.AtkCol_Size = 16;
			actWork.AtkCol_Damage = 10;
			actWork.AtkCol_KnockBack = 1.0f;
			actWork.AtkCol_Prop = LanveNo.Action.Act.COL_GROUP.PLAYER;
			actWork.DmgCol_StartFrame = -1;
			actWork.DmgCol_EndFrame = -1;
			actWork.DmgCol_Pos_DOWN = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.DmgCol_Pos_UP = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.DmgCol_Pos_RIGHT = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.DmgCol_Size = 24;
			actWork.DmgCol_Prop = LanveNo.Action.Act.COL_GROUP.PLAYER;
			actWork.Snd_StartFrame = -1;
			actWork.Snd_SoundKind = LanveNo.System.SoundManager.SEList.NoSound;
			ActList.Add(actWork);

			//============
			//  Dead_0
			//
			actWork = new Act();
			// Dead is index 3. It matches Stand except for the explicit damage-box flag further
			// down.
			actWork.Act_ActKind = LanveNo.System.CWManager.AnmKind.Dead;
			actWork.Act_Velocity = 0;
			actWork.Act_Friction = 0.95f;
			actWork.Anm_AnmNum = System.CWManager.CharAnim_AnimNum[(int)System.CWManager.AnmKind.Dead];
			actWork.Anm_ResetFrame = true;
			actWork.Anm_PlayLoop = true;
			actWork.AtkCol_HasAtkCol = false;
			actWork.AtkCol_StartFrame = -1;
			actWork.AtkCol_EndFrame = -1;
			actWork.AtkCol_Pos_DOWN = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.AtkCol_Pos_UP = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.AtkCol_Pos_RIGHT = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.AtkCol_Size = 16;
			actWork.AtkCol_Damage = 10;
			actWork.AtkCol_KnockBack = 1.0f;
			actWork.AtkCol_Prop = LanveNo.Action.Act.COL_GROUP.PLAYER;
			// This is the only block that assigns DmgCol_HasDmgCol. Every other entry leaves that
			// field at whatever the Act type's own default is.
			actWork.DmgCol_HasDmgCol = false;
			actWork.DmgCol_StartFrame = -1;
			actWork.DmgCol_EndFrame = -1;
			actWork.DmgCol_Pos_DOWN = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.DmgCol_Pos_UP = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.DmgCol_Pos_RIGHT = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.DmgCol_Size = 24;
			actWork.DmgCol_Prop = LanveNo.Action.Act.COL_GROUP.PLAYER;
			actWork.Snd_StartFrame = -1;
			actWork.Snd_SoundKind = LanveNo.System.SoundManager.SEList.NoSound;
			ActList.Add(actWork);

			//============
			//  Throw _0
			//
			actWork = new Act();
			// Throw is index 4 and has the same values as Stand apart from kind and animation.
			actWork.Act_ActKind = LanveNo.System.CWManager.AnmKind.Throw;
			actWork.Act_Velocity = 0;
			actWork.Act_Friction = 0.95f;
			actWork.Anm_AnmNum = System.CWManager.CharAnim_AnimNum[(int)System.CWManager.AnmKind.Throw];
			actWork.Anm_ResetFrame = true;
			actWork.Anm_PlayLoop = true;
			actWork.AtkCol_HasAtkCol = false;
			actWork.AtkCol_StartFrame = -1;
			actWork.AtkCol_EndFrame = -1;
			actWork.AtkCol_Pos_DOWN = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.AtkCol_Pos_UP = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.AtkCol_Pos_RIGHT = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.AtkCol_Size = 16;
			actWork.AtkCol_Damage = 10;
			actWork.AtkCol_KnockBack = 1.0f;
			actWork.AtkCol_Prop = LanveNo.Action.Act.COL_GROUP.PLAYER;
			actWork.DmgCol_StartFrame = -1;
			actWork.DmgCol_EndFrame = -1;
			actWork.DmgCol_Pos_DOWN = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.DmgCol_Pos_UP = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.DmgCol_Pos_RIGHT = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.DmgCol_Size = 24;
			actWork.DmgCol_Prop = LanveNo.Action.Act.COL_GROUP.PLAYER;
			actWork.Snd_StartFrame = -1;
			actWork.Snd_SoundKind = LanveNo.System.SoundManager.SEList.NoSound;
			ActList.Add(actWork);

			//============
			//  Make_0
			//
			actWork = new Act();
			// Make is index 5. It is the only entry with a guard box, and it plays a shield sound
			// effect.
			actWork.Act_ActKind = LanveNo.System.CWManager.AnmKind.Make;
			actWork.Act_Velocity = 0;
			actWork.Act_Friction = 0.95f;
			// This is the only block that assigns Act_ResetVelocity. Other entries keep the Act
			// type's default for this field.
			actWork.Act_ResetVelocity = false;
			actWork.Anm_AnmNum = System.CWManager.CharAnim_AnimNum[(int)System.CWManager.AnmKind.Make];
			actWork.Anm_ResetFrame = true;
			actWork.Anm_PlayLoop = true;
			actWork.AtkCol_HasAtkCol = false;
			actWork.AtkCol_StartFrame = -1;
			actWork.AtkCol_EndFrame = -1;
			actWork.AtkCol_Pos_DOWN = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.AtkCol_Pos_UP = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.AtkCol_Pos_RIGHT = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.AtkCol_Size = 16;
			actWork.AtkCol_Damage = 10;
			actWork.AtkCol_KnockBack = 1.0f;
			actWork.AtkCol_Prop = LanveNo.Action.Act.COL_GROUP.PLAYER;
			// The damage box start frame here is 60. That is the same number as the guard box end
			// frame below, so the two windows meet at frame 60.
			actWork.DmgCol_StartFrame = 60;
			actWork.DmgCol_EndFrame = -1;
			actWork.DmgCol_Pos_DOWN = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.DmgCol_Pos_UP = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.DmgCol_Pos_RIGHT = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.DmgCol_Size = 24;
			actWork.DmgCol_Prop = LanveNo.Action.Act.COL_GROUP.PLAYER;
			// The guard box uses the same field layout as the attack and damage boxes: a flag, a
			// start and end frame, offsets for three facings, a size and a group.
			actWork.GrdCol_HasGrdCol = true;
			actWork.GrdCol_StartFrame = -1;
			// The start frame is -1 and the end frame is 60, which mirrors the damage window
			// above. That window has start frame 60 and end frame -1.
			actWork.GrdCol_EndFrame = 60;
			actWork.GrdCol_Pos_DOWN = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.GrdCol_Pos_UP = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.GrdCol_Pos_RIGHT = new Microsoft.Xna.Framework.Vector2(0, 0);
			// At 36, the guard box is larger than the damage box size of 24 used in every entry.
			actWork.GrdCol_Size = 36;
			actWork.GrdCol_Prop = LanveNo.Action.Act.COL_GROUP.PLAYER;
			// The sound starts at frame 1. Its interrupt priority is 0 and its stop priority is 1.
			// Atk02 instead uses 1 and 1, and Atk01 sets neither, leaving the Act defaults.
			actWork.Snd_StartFrame = 1;
			actWork.Snd_SoundKind = LanveNo.System.SoundManager.SEList.SE44_MagicShield;
			actWork.Snd_InterruptPriority = 0;
			actWork.Snd_StopPriority = 1;
			ActList.Add(actWork);

			//============
			//  Atk01_0
			//
			actWork = new Act();
			// Atk01 is index 6. Its attack box is on from frame 9 to frame 15, it deals 12 damage
			// with zero knockback, and it plays the small fire effect at frame 1.
			actWork.Act_ActKind = LanveNo.System.CWManager.AnmKind.Atk01;
			actWork.Act_Velocity = 0;
			// At 0.65, this is the lowest friction in the table. The other attack entries use
			// 0.75, Sp03 and Sp04 use 0.9, and all remaining entries use 0.95.
			actWork.Act_Friction = 0.65f;
			actWork.Anm_AnmNum = System.CWManager.CharAnim_AnimNum[(int)System.CWManager.AnmKind.Atk01];
			actWork.Anm_ResetFrame = true;
			actWork.Anm_PlayLoop = true;
			actWork.AtkCol_HasAtkCol = true;
			actWork.AtkCol_StartFrame = 9;
			actWork.AtkCol_EndFrame = 15;
			// The expression is kept in its written form. 16 - 10 evaluates to (0, 6), so this
			// downward offset is 10 smaller than the 16 that Atk02 uses.
			actWork.AtkCol_Pos_DOWN = new Microsoft.Xna.Framework.Vector2(0, 16 - 10);
			actWork.AtkCol_Pos_UP = new Microsoft.Xna.Framework.Vector2(0, -16);
			actWork.AtkCol_Pos_RIGHT = new Microsoft.Xna.Framework.Vector2(12, -8);
			// Atk01 and Atk02 both use attack size 60. Atk03 to Atk05, Sp03 and Sp04 use 80.
			actWork.AtkCol_Size = 60;
			actWork.AtkCol_Damage = 12;
			actWork.AtkCol_KnockBack = 0.0f;
			actWork.AtkCol_Prop = LanveNo.Action.Act.COL_GROUP.PLAYER;
			actWork.DmgCol_StartFrame = -1;
			actWork.DmgCol_EndFrame = -1;
			actWork.DmgCol_Pos_DOWN = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.DmgCol_Pos_UP = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.DmgCol_Pos_RIGHT = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.DmgCol_Size = 24;
			actWork.DmgCol_Prop = LanveNo.Action.Act.COL_GROUP.PLAYER;
			actWork.Snd_StartFrame = 1;
			// Atk01 sets no sound priorities, so both fields keep the Act defaults, unlike Make
			// and Atk02.
			actWork.Snd_SoundKind = LanveNo.System.SoundManager.SEList.SE08_Fire_S;
			ActList.Add(actWork);

			//============
			//  Atk02_0
			//
			actWork = new Act();
			// Atk02 is index 7. It is on from frame 12 to frame 20 and deals 26 damage, and it is
			// the only entry that also sets a repair value.
			actWork.Act_ActKind = LanveNo.System.CWManager.AnmKind.Atk02;
			actWork.Act_Velocity = 0;
			actWork.Act_Friction = 0.75f;
			actWork.Anm_AnmNum = System.CWManager.CharAnim_AnimNum[(int)System.CWManager.AnmKind.Atk02];
			actWork.Anm_ResetFrame = true;
			actWork.Anm_PlayLoop = true;
			actWork.AtkCol_HasAtkCol = true;
			actWork.AtkCol_StartFrame = 12;
			actWork.AtkCol_EndFrame = 20;
			// Compared with Atk01, the offsets reach further: down goes from 6 to 16, up from -16
			// to -24, and right from 12 to 20. The -8 vertical part of the right-facing offset is
			// the same in both.
			actWork.AtkCol_Pos_DOWN = new Microsoft.Xna.Framework.Vector2(0, 16);
			actWork.AtkCol_Pos_UP = new Microsoft.Xna.Framework.Vector2(0, -24);
			actWork.AtkCol_Pos_RIGHT = new Microsoft.Xna.Framework.Vector2(20, -8);
			actWork.AtkCol_Size = 60;
			actWork.AtkCol_Damage = 26;
			// No other block assigns AtkCol_Repair, so every other Act keeps the type's default
			// for it.
			actWork.AtkCol_Repair = 20;
			actWork.AtkCol_KnockBack = 0.0f;
			actWork.AtkCol_Prop = LanveNo.Action.Act.COL_GROUP.PLAYER;
			actWork.DmgCol_StartFrame = -1;
			actWork.DmgCol_EndFrame = -1;
			actWork.DmgCol_Pos_DOWN = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.DmgCol_Pos_UP = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.DmgCol_Pos_RIGHT = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.DmgCol_Size = 24;
			actWork.DmgCol_Prop = LanveNo.Action.Act.COL_GROUP.PLAYER;
			// The large fire effect is scheduled for frame 8, four frames before the attack window
			// opens at frame 12. Interrupt and stop priorities are both 1.
			actWork.Snd_StartFrame = 8;
			actWork.Snd_SoundKind = LanveNo.System.SoundManager.SEList.SE09_Fire_L;
			actWork.Snd_InterruptPriority = 1;
			actWork.Snd_StopPriority = 1;
			ActList.Add(actWork);

			//============
			//  Atk03_0
			//
			actWork = new Act();
			// Atk03 is index 8. Its attack fields are filled (frames 22 to 26, size 80, damage 8),
			// but its HasAtkCol flag is false.
			actWork.Act_ActKind = LanveNo.System.CWManager.AnmKind.Atk03;
			actWork.Act_Velocity = 0;
			actWork.Act_Friction = 0.75f;
			actWork.Anm_AnmNum = System.CWManager.CharAnim_AnimNum[(int)System.CWManager.AnmKind.Atk03];
			actWork.Anm_ResetFrame = true;
			actWork.Anm_PlayLoop = true;
			// Atk03, Atk04 and Atk05 all keep HasAtkCol false while still assigning real frame,
			// offset, size and damage values.
			actWork.AtkCol_HasAtkCol = false;
			actWork.AtkCol_StartFrame = 22;
			actWork.AtkCol_EndFrame = 26;
			actWork.AtkCol_Pos_DOWN = new Microsoft.Xna.Framework.Vector2(0, 16);
			// Written as adjustments from Atk02's base offsets. UP becomes (0, -22) and RIGHT
			// becomes (22, 0). The vertical part of RIGHT is 0 here, where it is -8 in Atk01 and
			// Atk02.
			actWork.AtkCol_Pos_UP = new Microsoft.Xna.Framework.Vector2(0, -24 + 2);
			actWork.AtkCol_Pos_RIGHT = new Microsoft.Xna.Framework.Vector2(20 + 2, 0);
			actWork.AtkCol_Size = 80;
			actWork.AtkCol_Damage = 8;
			// A knockback of 5.0 is the only non-zero knockback among Atk01 to Atk05.
			actWork.AtkCol_KnockBack = 5.0f;
			actWork.AtkCol_Prop = LanveNo.Action.Act.COL_GROUP.PLAYER;
			actWork.DmgCol_StartFrame = -1;
			actWork.DmgCol_EndFrame = -1;
			actWork.DmgCol_Pos_DOWN = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.DmgCol_Pos_UP = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.DmgCol_Pos_RIGHT = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.DmgCol_Size = 24;
			actWork.DmgCol_Prop = LanveNo.Action.Act.COL_GROUP.PLAYER;
			actWork.Snd_StartFrame = -1;
			actWork.Snd_SoundKind = LanveNo.System.SoundManager.SEList.NoSound;
			ActList.Add(actWork);

			//============
			//  Atk04_0
			//
			actWork = new Act();
			// Atk04 is index 9. Its frame window is 1 to 10, its damage is 8 and its knockback is
			// zero.
			actWork.Act_ActKind = LanveNo.System.CWManager.AnmKind.Atk04;
			actWork.Act_Velocity = 0;
			actWork.Act_Friction = 0.75f;
			actWork.Anm_AnmNum = System.CWManager.CharAnim_AnimNum[(int)System.CWManager.AnmKind.Atk04];
			actWork.Anm_ResetFrame = true;
			actWork.Anm_PlayLoop = true;
			actWork.AtkCol_HasAtkCol = false;
			actWork.AtkCol_StartFrame = 1;
			actWork.AtkCol_EndFrame = 10;
			// Each offset grows from the Atk02 base. DOWN is (0, 24), UP is (0, -26) and RIGHT is
			// (30, 0).
			actWork.AtkCol_Pos_DOWN = new Microsoft.Xna.Framework.Vector2(0, 16 + 8);
			actWork.AtkCol_Pos_UP = new Microsoft.Xna.Framework.Vector2(0, -24 - 2);
			actWork.AtkCol_Pos_RIGHT = new Microsoft.Xna.Framework.Vector2(20 + 10, 0);
			actWork.AtkCol_Size = 80;
			actWork.AtkCol_Damage = 8;
			actWork.AtkCol_KnockBack = 0.0f;
			actWork.AtkCol_Prop = LanveNo.Action.Act.COL_GROUP.PLAYER;
			actWork.DmgCol_StartFrame = -1;
			actWork.DmgCol_EndFrame = -1;
			actWork.DmgCol_Pos_DOWN = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.DmgCol_Pos_UP = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.DmgCol_Pos_RIGHT = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.DmgCol_Size = 24;
			actWork.DmgCol_Prop = LanveNo.Action.Act.COL_GROUP.PLAYER;
			actWork.Snd_StartFrame = -1;
			actWork.Snd_SoundKind = LanveNo.System.SoundManager.SEList.NoSound;
			ActList.Add(actWork);

			//============
			//  Atk05_0
			//
			actWork = new Act();
			// Atk05 is index 10. Its window is frames 1 to 4, and its damage is 18.
			actWork.Act_ActKind = LanveNo.System.CWManager.AnmKind.Atk05;
			actWork.Act_Velocity = 0;
			actWork.Act_Friction = 0.75f;
			actWork.Anm_AnmNum = System.CWManager.CharAnim_AnimNum[(int)System.CWManager.AnmKind.Atk05];
			actWork.Anm_ResetFrame = true;
			actWork.Anm_PlayLoop = true;
			actWork.AtkCol_HasAtkCol = false;
			actWork.AtkCol_StartFrame = 1;
			actWork.AtkCol_EndFrame = 4;
			// This continues the outward steps from Atk03 and Atk04. DOWN goes 16, 24, then 30. UP
			// goes -22, -26, then -30. RIGHT goes 22, 30, then 36.
			actWork.AtkCol_Pos_DOWN = new Microsoft.Xna.Framework.Vector2(0, 16 + 14);
			actWork.AtkCol_Pos_UP = new Microsoft.Xna.Framework.Vector2(0, -24 - 6);
			actWork.AtkCol_Pos_RIGHT = new Microsoft.Xna.Framework.Vector2(20 + 16, 0);
			actWork.AtkCol_Size = 80;
			// At 18, Atk05 has the highest damage of Atk03 to Atk05, which use 8, 8 and 18.
			actWork.AtkCol_Damage = 18;
			actWork.AtkCol_KnockBack = 0.0f;
			actWork.AtkCol_Prop = LanveNo.Action.Act.COL_GROUP.PLAYER;
			actWork.DmgCol_StartFrame = -1;
			actWork.DmgCol_EndFrame = -1;
			actWork.DmgCol_Pos_DOWN = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.DmgCol_Pos_UP = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.DmgCol_Pos_RIGHT = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.DmgCol_Size = 24;
			actWork.DmgCol_Prop = LanveNo.Action.Act.COL_GROUP.PLAYER;
			actWork.Snd_StartFrame = -1;
			actWork.Snd_SoundKind = LanveNo.System.SoundManager.SEList.NoSound;
			ActList.Add(actWork);

			//============
			//  Sp01_0
			//
			actWork = new Act();
			// Sp01 is index 11 and copies the Stand values apart from kind and animation.
			actWork.Act_ActKind = LanveNo.System.CWManager.AnmKind.Sp01;
			actWork.Act_Velocity = 0;
			actWork.Act_Friction = 0.95f;
			actWork.Anm_AnmNum = System.CWManager.CharAnim_AnimNum[(int)System.CWManager.AnmKind.Sp01];
			actWork.Anm_ResetFrame = true;
			actWork.Anm_PlayLoop = true;
			actWork.AtkCol_HasAtkCol = false;
			actWork.AtkCol_StartFrame = -1;
			actWork.AtkCol_EndFrame = -1;
			actWork.AtkCol_Pos_DOWN = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.AtkCol_Pos_UP = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.AtkCol_Pos_RIGHT = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.AtkCol_Size = 16;
			actWork.AtkCol_Damage = 10;
			actWork.AtkCol_KnockBack = 1.0f;
			actWork.AtkCol_Prop = LanveNo.Action.Act.COL_GROUP.PLAYER;
			actWork.DmgCol_StartFrame = -1;
			actWork.DmgCol_EndFrame = -1;
			actWork.DmgCol_Pos_DOWN = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.DmgCol_Pos_UP = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.DmgCol_Pos_RIGHT = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.DmgCol_Size = 24;
			actWork.DmgCol_Prop = LanveNo.Action.Act.COL_GROUP.PLAYER;
			actWork.Snd_StartFrame = -1;
			actWork.Snd_SoundKind = LanveNo.System.SoundManager.SEList.NoSound;
			ActList.Add(actWork);

			//============
			//  Sp02_0
			//
			actWork = new Act();
			// Sp02 is index 12. It also copies the Stand values apart from kind and animation.
			actWork.Act_ActKind = LanveNo.System.CWManager.AnmKind.Sp02;
			actWork.Act_Velocity = 0;
			actWork.Act_Friction = 0.95f;
			actWork.Anm_AnmNum = System.CWManager.CharAnim_AnimNum[(int)System.CWManager.AnmKind.Sp02];
			actWork.Anm_ResetFrame = true;
			actWork.Anm_PlayLoop = true;
			actWork.AtkCol_HasAtkCol = false;
			actWork.AtkCol_StartFrame = -1;
			actWork.AtkCol_EndFrame = -1;
			actWork.AtkCol_Pos_DOWN = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.AtkCol_Pos_UP = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.AtkCol_Pos_RIGHT = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.AtkCol_Size = 16;
			actWork.AtkCol_Damage = 10;
			actWork.AtkCol_KnockBack = 1.0f;
			actWork.AtkCol_Prop = LanveNo.Action.Act.COL_GROUP.PLAYER;
			actWork.DmgCol_StartFrame = -1;
			actWork.DmgCol_EndFrame = -1;
			actWork.DmgCol_Pos_DOWN = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.DmgCol_Pos_UP = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.DmgCol_Pos_RIGHT = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.DmgCol_Size = 24;
			actWork.DmgCol_Prop = LanveNo.Action.Act.COL_GROUP.PLAYER;
			actWork.Snd_StartFrame = -1;
			actWork.Snd_SoundKind = LanveNo.System.SoundManager.SEList.NoSound;
			ActList.Add(actWork);

			//============
			//  Sp03_0
			//
			actWork = new Act();
			// Sp03 is index 13. It is one of the only two entries with a non-zero Act_Velocity,
			// and it pairs that with an active attack box.
			actWork.Act_ActKind = LanveNo.System.CWManager.AnmKind.Sp03;
			// Sp03 uses velocity 3 and Sp04 uses 8. Both use friction 0.9, where most
			// non-attacking entries use 0.95.
			actWork.Act_Velocity = 3;
			actWork.Act_Friction = 0.9f;
			actWork.Anm_AnmNum = System.CWManager.CharAnim_AnimNum[(int)System.CWManager.AnmKind.Sp03];
			actWork.Anm_ResetFrame = true;
			actWork.Anm_PlayLoop = true;
			actWork.AtkCol_HasAtkCol = true;
			actWork.AtkCol_StartFrame = -1;
			actWork.AtkCol_EndFrame = 9;
			actWork.AtkCol_Pos_DOWN = new Microsoft.Xna.Framework.Vector2(0, 8 + 4);
			// Sp03 and Sp04 share identical attack offsets. 8 + 4 gives DOWN (0, 12), and -16 - 10
			// gives UP (0, -26). RIGHT is (20, 0).
			actWork.AtkCol_Pos_UP = new Microsoft.Xna.Framework.Vector2(0, -16 - 10);
			actWork.AtkCol_Pos_RIGHT = new Microsoft.Xna.Framework.Vector2(20, 0);
			actWork.AtkCol_Size = 80;
			actWork.AtkCol_Damage = 40;
			actWork.AtkCol_KnockBack = 8.0f;
			actWork.AtkCol_Prop = LanveNo.Action.Act.COL_GROUP.PLAYER;
			actWork.DmgCol_StartFrame = -1;
			actWork.DmgCol_EndFrame = -1;
			actWork.DmgCol_Pos_DOWN = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.DmgCol_Pos_UP = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.DmgCol_Pos_RIGHT = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.DmgCol_Size = 24;
			actWork.DmgCol_Prop = LanveNo.Action.Act.COL_GROUP.PLAYER;
			actWork.Snd_StartFrame = -1;
			actWork.Snd_SoundKind = LanveNo.System.SoundManager.SEList.NoSound;
			ActList.Add(actWork);

			//============
			//  Sp04_0
			//
			actWork = new Act();
			// Sp04 is index 14. It has the same box, frames and friction as Sp03 but stronger
			// settings.
			actWork.Act_ActKind = LanveNo.System.CWManager.AnmKind.Sp04;
			// At 8, Sp04 has the largest Act_Velocity in the table, against 3 for Sp03.
			actWork.Act_Velocity = 8;
			actWork.Act_Friction = 0.9f;
			actWork.Anm_AnmNum = System.CWManager.CharAnim_AnimNum[(int)System.CWManager.AnmKind.Sp04];
			actWork.Anm_ResetFrame = true;
			actWork.Anm_PlayLoop = true;
			actWork.AtkCol_HasAtkCol = true;
			actWork.AtkCol_StartFrame = -1;
			actWork.AtkCol_EndFrame = 9;
			actWork.AtkCol_Pos_DOWN = new Microsoft.Xna.Framework.Vector2(0, 8 + 4);
			actWork.AtkCol_Pos_UP = new Microsoft.Xna.Framework.Vector2(0, -16 - 10);
			actWork.AtkCol_Pos_RIGHT = new Microsoft.Xna.Framework.Vector2(20, 0);
			actWork.AtkCol_Size = 80;
			// Damage 60 and knockback 16.0 are the highest values in the table. Each doubles or
			// exceeds Sp03's 40 and 8.0.
			actWork.AtkCol_Damage = 60;
			actWork.AtkCol_KnockBack = 16.0f;
			actWork.AtkCol_Prop = LanveNo.Action.Act.COL_GROUP.PLAYER;
			actWork.DmgCol_StartFrame = -1;
			actWork.DmgCol_EndFrame = -1;
			actWork.DmgCol_Pos_DOWN = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.DmgCol_Pos_UP = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.DmgCol_Pos_RIGHT = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.DmgCol_Size = 24;
			actWork.DmgCol_Prop = LanveNo.Action.Act.COL_GROUP.PLAYER;
			actWork.Snd_StartFrame = -1;
			actWork.Snd_SoundKind = LanveNo.System.SoundManager.SEList.NoSound;
			ActList.Add(actWork);

			//============
			//  Sp05_0
			//
			actWork = new Act();
			// Sp05 is index 15, the last entry. It copies the Stand values apart from kind and
			// animation.
			actWork.Act_ActKind = LanveNo.System.CWManager.AnmKind.Sp05;
			actWork.Act_Velocity = 0;
			actWork.Act_Friction = 0.95f;
			actWork.Anm_AnmNum = System.CWManager.CharAnim_AnimNum[(int)System.CWManager.AnmKind.Sp05];
			actWork.Anm_ResetFrame = true;
			actWork.Anm_PlayLoop = true;
			actWork.AtkCol_HasAtkCol = false;
			actWork.AtkCol_StartFrame = -1;
			actWork.AtkCol_EndFrame = -1;
			actWork.AtkCol_Pos_DOWN = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.AtkCol_Pos_UP = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.AtkCol_Pos_RIGHT = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.AtkCol_Size = 16;
			actWork.AtkCol_Damage = 10;
			actWork.AtkCol_KnockBack = 1.0f;
			actWork.AtkCol_Prop = LanveNo.Action.Act.COL_GROUP.PLAYER;
			actWork.DmgCol_StartFrame = -1;
			actWork.DmgCol_EndFrame = -1;
			actWork.DmgCol_Pos_DOWN = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.DmgCol_Pos_UP = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.DmgCol_Pos_RIGHT = new Microsoft.Xna.Framework.Vector2(0, 0);
			actWork.DmgCol_Size = 24;
			actWork.DmgCol_Prop = LanveNo.Action.Act.COL_GROUP.PLAYER;
			actWork.Snd_StartFrame = -1;
			actWork.Snd_SoundKind = LanveNo.System.SoundManager.SEList.NoSound;
			// This add completes the list at 16 entries. Any kind without its own block here has
			// no matching entry in ActList.
			ActList.Add(actWork);


		}

	}
}
