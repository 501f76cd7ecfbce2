/*
 * Describes one character action as a set of public settings: movement speed and friction,
 * animation number and looping, frame windows and offsets for damage, attack and guard hit areas,
 * and a sound cue. It also builds the static table that maps each character kind index to its list
 * of actions. Init first runs each character class's own Init so their ActList fields are filled,
 * then stores those lists by index. Several kinds share the same list object.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using LanveNo.System;
namespace LanveNo.Action
{
	public class Act
	{
		// 当たり判定の属性
		public enum COL_GROUP
		{
			COMMON,
			PLAYER,
			PL_FLYING,
			ENEMY,
			ENEMY_FLYING,
			BARRICADE,
			BLOW,
			FIRE,
		}

		// 当たり判定の形状
		public enum COL_SHAPE
		{
			SPHERE,
			SQUARE,
			/// <summary>
			/// MAX comes after the two real shapes, so its value (2) equals their count.
			/// </summary>
			MAX,
		}

		//----------------------------------------------------------
		// 行動
		//----------------------------------------------------------
		public CWManager.AnmKind	Act_ActKind;
		/// <summary>
		/// The defaults below apply to any action whose builder leaves the field unset.
		/// </summary>
		public float				Act_Velocity;
		public bool					Act_ResetVelocity = true;
		public float				Act_Friction = 0.95f;
		//----------------------------------------------------------
		// アニメーション
		//----------------------------------------------------------
		public int					Anm_AnmNum;
		public bool					Anm_ResetFrame = true;
		public bool					Anm_PlayLoop = true;
		//----------------------------------------------------------
		// やられ判定
		//----------------------------------------------------------
		public bool					DmgCol_HasDmgCol = true;
		public COL_SHAPE			DmgCol_Shape;
		public bool					DmgCol_inAir;
		/// <summary>
		/// Start and end frames default to -1 until an action sets them; the attack, guard and
		/// sound frames use the same -1 default.
		/// </summary>
		public int					DmgCol_StartFrame = -1;
		public int					DmgCol_EndFrame = -1;
		/// <summary>
		/// There is one offset for each named direction (DOWN, UP, RIGHT, OTHER), and each starts
		/// at zero; the attack and guard areas repeat this layout.
		/// </summary>
		public Vector2				DmgCol_Pos_DOWN = new Vector2(0f, 0f);
		public Vector2				DmgCol_Pos_UP = new Vector2(0f, 0f);
		public Vector2				DmgCol_Pos_RIGHT = new Vector2(0f, 0f);
		public Vector2				DmgCol_Pos_OTHER = new Vector2(0f, 0f);
		/// <summary>
		/// Size and SizeHeight both default to 16, so an area left unchanged is 16 by 16.
		/// </summary>
		public int					DmgCol_Size = 16;
		public int					DmgCol_SizeHeight = 16;
		/// <summary>
		/// The damage, attack and guard groups all default to ENEMY, so an action meant for another
		/// group has to set them.
		/// </summary>
		public COL_GROUP			DmgCol_Prop = COL_GROUP.ENEMY;
		//----------------------------------------------------------
		// 攻撃判定
		//----------------------------------------------------------
		public bool					AtkCol_HasAtkCol;
		public COL_SHAPE			AtkCol_Shape;
		public int					AtkCol_StartFrame = -1;
		public int					AtkCol_EndFrame = -1;
		public Vector2				AtkCol_Pos_DOWN = new Vector2(0f, 0f);
		public Vector2				AtkCol_Pos_UP = new Vector2(0f, 0f);
		public Vector2				AtkCol_Pos_RIGHT = new Vector2(0f, 0f);
		public Vector2				AtkCol_Pos_OTHER = new Vector2(0f, 0f);
		public int					AtkCol_Size = 16;
		public int					AtkCol_SizeHeight = 16;
		public int					AtkCol_Lv = 1;
		public int					AtkCol_Damage = 10;
		public int					AtkCol_Repair = 10;
		public float				AtkCol_KnockBack;
		public COL_GROUP			AtkCol_Prop = COL_GROUP.ENEMY;
		//----------------------------------------------------------
		// ガード判定
		//----------------------------------------------------------
		public bool					GrdCol_HasGrdCol;
		public COL_SHAPE			GrdCol_Shape;
		public int					GrdCol_StartFrame = -1;
		public int					GrdCol_EndFrame = -1;
		public Vector2				GrdCol_Pos_DOWN = new Vector2(0f, 0f);
		public Vector2				GrdCol_Pos_UP = new Vector2(0f, 0f);
		public Vector2				GrdCol_Pos_RIGHT = new Vector2(0f, 0f);
		public Vector2				GrdCol_Pos_OTHER = new Vector2(0f, 0f);
		public int					GrdCol_Size = 16;
		public int					GrdCol_SizeHeight = 16;
		public COL_GROUP			GrdCol_Prop = COL_GROUP.ENEMY;
		//----------------------------------------------------------
		// サウンド
		//----------------------------------------------------------
		public int					Snd_StartFrame = -1;
		public SoundManager.SEList	Snd_SoundKind = SoundManager.SEList.NoSound;
		public int					Snd_StopPriority;
		public int					Snd_InterruptPriority;

		// キャラ種類ごとの行動リスト
		public static List<Act>[]	ActionList;

		/// <summary>
		/// Each assignment below reads a character class's ActList at that moment, so the character
		/// Init calls must come first, and ActionList stays null until this method has run.
		/// </summary>
		public static void Init()
		{
			//----------------------------------------------------------
			// 各キャラの行動を初期化
			//----------------------------------------------------------
			ActPlayer.Init();
			Act_Pl_Fighter.Init();
			Act_Pl_Ninja.Init();
			Act_Pl_Amazon.Init();
			Act_Pl_Mage.Init();
			Act_Goblin.Init();
			ActZombie.Init();
			Act_Ghost.Init();
			Act_Daemon.Init();
			Act_Succubus.Init();
			Act_Dark_Knight.Init();
			Act_Minotaur.Init();
			//----------------------------------------------------------
			// キャラ種類と行動リストの対応
			//----------------------------------------------------------
			ActionList = new List<Act>[(int)Main.CHAR_KIND.MAX];
			// プレイヤー
			ActionList[0] = ActPlayer.ActList;
			// ファイター
			ActionList[1] = Act_Pl_Fighter.ActList;
			// Kinds 1 to 4 all hold the same Fighter list object, so changing an Act in it affects
			// all four kinds; the same sharing holds for every group below.
			ActionList[2] = Act_Pl_Fighter.ActList;
			ActionList[3] = Act_Pl_Fighter.ActList;
			ActionList[4] = Act_Pl_Fighter.ActList;
			// ニンジャ
			ActionList[5] = Act_Pl_Ninja.ActList;
			ActionList[6] = Act_Pl_Ninja.ActList;
			ActionList[7] = Act_Pl_Ninja.ActList;
			ActionList[8] = Act_Pl_Ninja.ActList;
			// アマゾン
			ActionList[9] = Act_Pl_Amazon.ActList;
			ActionList[10] = Act_Pl_Amazon.ActList;
			ActionList[11] = Act_Pl_Amazon.ActList;
			ActionList[12] = Act_Pl_Amazon.ActList;
			// メイジ
			ActionList[13] = Act_Pl_Mage.ActList;
			ActionList[14] = Act_Pl_Mage.ActList;
			ActionList[15] = Act_Pl_Mage.ActList;
			ActionList[16] = Act_Pl_Mage.ActList;
			// ゴブリン
			ActionList[17] = Act_Goblin.ActList;
			// Order within a group does not matter; 18 and 19, and later 21 and 22, are just set
			// out of sequence.
			ActionList[19] = Act_Goblin.ActList;
			ActionList[18] = Act_Goblin.ActList;
			ActionList[20] = Act_Goblin.ActList;
			ActionList[22] = Act_Goblin.ActList;
			ActionList[21] = Act_Goblin.ActList;
			// ゾンビ
			ActionList[24] = ActZombie.ActList;
			ActionList[25] = ActZombie.ActList;
			// ゴースト
			ActionList[26] = Act_Ghost.ActList;
			ActionList[27] = Act_Ghost.ActList;
			ActionList[28] = Act_Ghost.ActList;
			// デーモン
			ActionList[29] = Act_Daemon.ActList;
			ActionList[30] = Act_Daemon.ActList;
			ActionList[31] = Act_Daemon.ActList;
			// サキュバス
			ActionList[32] = Act_Succubus.ActList;
			ActionList[33] = Act_Succubus.ActList;
			ActionList[34] = Act_Succubus.ActList;
			ActionList[35] = Act_Succubus.ActList;
			// ダークナイト
			ActionList[36] = Act_Dark_Knight.ActList;
			ActionList[38] = Act_Dark_Knight.ActList;
			ActionList[40] = Act_Dark_Knight.ActList;
			// ミノタウロス
			ActionList[42] = Act_Minotaur.ActList;
			// The highest index set is 43, so Main.CHAR_KIND.MAX must be above 43; indices skipped
			// here (23, 37, 39, 41) keep the array's default null.
			ActionList[43] = Act_Minotaur.ActList;
		}
	}
}
