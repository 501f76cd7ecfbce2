/*
 * Drives fireball projectiles, and the fire walls they leave behind, as pooled CharWork effects.
 * Init binds a work to Update, zeroes its wall life counter and refreshes five shared Act presets
 * indexed by FIREBALL_TYPE. SetParm must follow Init: it loads position, direction and motion into
 * the FBW record overlaid on the work's free buffer, then starts the preset animation. Each frame,
 * Update either slides and re-burns a fire wall until its life count is used up, or flies a
 * fireball, which turns into walls once it has hit something and is dropped past the screen edge.
 * Walls are spawned through this same Init and SetParm path.
 */
namespace LanveNo.EnemyAlgo {
    using Microsoft.Xna.Framework;
    using LanveNo.System;
    using LanveNo.Action;

    /// <summary>
    /// EF_FireBall
    /// 火の玉エフェクト
    /// </summary>
    internal static partial class EF_FireBall
    {
        #region 変数
        /// <summary>
        /// ランダム
        /// </summary>
        private static int seed = 0;
        /// <summary>
        /// Preset lookup with one slot per FIREBALL_TYPE before MAX. Its slots stay null until Init
        /// has run once, and SetParm reads from it.
        /// </summary>
        private static Action.Act[] ActArray = new Action.Act[(int)FIREBALL_TYPE.MAX];
        private static Action.Act FBS_EN_act = new Action.Act();
        private static Action.Act FBL_EN_act = new Action.Act();
        private static Action.Act FBS_PL_act = new Action.Act();
        private static Action.Act FBL_PL_act = new Action.Act();
        private static Action.Act FWact = new Action.Act();
        /// <summary>
        /// The post-increment passes 0 as the seed, so wall scatter patterns repeat identically
        /// from run to run.
        /// </summary>
        private static global::System.Random rnd = new global::System.Random(seed++);
        /// <summary>
        /// Applied to a wall's direction every frame. With a wall Velocity of 5 and a spread of 2,
        /// the steps are 10, 8, 6.4 and so on, which totals at most 10 / (1 - 0.8) = 50 pixels.
        /// </summary>
        private const float FIREWALL_FRICTION = 0.8f;   /* 飛ばされた火の壁の減速率 */
        private const float FIREWALL_SPREAD = 5.0f;     /* 火の壁を散らす勢い（デコイと同じ） */
		#endregion

		#region 構造体
        /// <summary>
        /// Per-work state read through a pointer cast over the uint free buffer. Its six 4-byte
        /// fields need at least six uints there.
        /// </summary>
        private struct FBW
        {
            public FIREBALL_TYPE type;         /* 火の玉の種類 */
            public float Speed;        /* 最大速度 */
            /// <summary>
            /// For fireballs, a per-frame multiplier on Speed. For walls, a scale on the sliding
            /// direction.
            /// </summary>
            public float Velocity;        /* 加速度 */
            public int FireWall_Num;  /* 火の壁が生成出来る数 */
            public int cFireWallLife; /* 火の壁の寿命カウンタ */
            public int FireWallLife;  /* 火の壁の寿命 */
        }
		#endregion

		#region 列挙型
        /// <summary>
        /// Used as an index into ActArray. Passing MAX to SetParm would index past the five slots.
        /// </summary>
        public enum FIREBALL_TYPE
        {
            FIREBALL_S_ENEMY,
            FIREBALL_L_ENEMY,
            FIREBALL_S_PLAYER,
            FIREBALL_L_PLAYER,
            FIREWALL,
            MAX,
        }

        public enum AnimList
        {
            _00_Flame,              /* 普通の火 */
            _01_FireWall,           /* 火の壁 */
            _02_FireBall_L,         /* 火の球 */
            _03_FireBall_S,         /* 火の玉 */
            _04_Bomb,               /* 爆弾 */
            _05_EnergyBall,
            _06_GrndBomb,
            _07_EnergyBallHit,
            _08_Scbs_Ball,
            _09_CtpltCrusher_Ball,
            _10_CtpltCrusher_Bomb,
            _11_CtpltCrusher_Wall,
            MAX,              /* 最終アニメＣＨＲ */
        }
		#endregion

		#region メソッド
        /// <summary>
        /// 初期化
        /// </summary>
        public static unsafe void Init(CharWork cw)
        {
            cw.Init(Main.CHAR_KIND.EF_FIRE);
            cw.chrWay = CharWork.CharWay.OTHER;
            cw.SetUpdateFunction(Update);

            // Only the wall life counter is reset here. SetParm never touches it, so a reused work
            // needs Init first or its old count carries over.
            fixed (uint* buf = cw.arrayFreeBuffer) {
                FBW* s = (FBW*)buf;
                s->cFireWallLife = 0;    /* 火の壁の寿命カウンタ */
            }

            // These presets are shared by every fire work and rewritten on each Init, including
            // once per spawned wall. Their values are fixed, so repeated writes change nothing.
            if (FBS_EN_act == null) { FBS_EN_act = new Action.Act(); }
            FBS_EN_act.Anm_AnmNum = (int)AnimList._03_FireBall_S;
            FBS_EN_act.AtkCol_HasAtkCol = true;
            FBS_EN_act.AtkCol_Damage = 12;
            FBS_EN_act.AtkCol_KnockBack = 0.2f;
            FBS_EN_act.AtkCol_Lv = 3;
            FBS_EN_act.AtkCol_Size = 20;
            FBS_EN_act.AtkCol_Prop = Action.Act.COL_GROUP.ENEMY;
            FBS_EN_act.DmgCol_HasDmgCol = false;

            if (FBL_EN_act == null) { FBL_EN_act = new Action.Act(); }
            FBL_EN_act.Anm_AnmNum = (int)AnimList._02_FireBall_L;
            FBL_EN_act.AtkCol_HasAtkCol = true;
            FBL_EN_act.AtkCol_Damage = 10;
            FBL_EN_act.AtkCol_KnockBack = 0.5f;
            FBL_EN_act.AtkCol_Lv = 8;
            FBL_EN_act.AtkCol_Size = 28;
            FBL_EN_act.AtkCol_Prop = Action.Act.COL_GROUP.ENEMY;
            FBL_EN_act.DmgCol_HasDmgCol = false;

            if (FBS_PL_act == null) { FBS_PL_act = new Action.Act(); }
            FBS_PL_act.Anm_AnmNum = (int)AnimList._03_FireBall_S;
            FBS_PL_act.AtkCol_HasAtkCol = true;
            FBS_PL_act.AtkCol_Damage = 22;
            FBS_PL_act.AtkCol_Size = 20;
            FBS_PL_act.AtkCol_Prop = Action.Act.COL_GROUP.PL_FLYING;
            FBS_PL_act.DmgCol_HasDmgCol = false;

            if (FBL_PL_act == null) { FBL_PL_act = new Action.Act(); }
            FBL_PL_act.Anm_AnmNum = (int)AnimList._02_FireBall_L;
            FBL_PL_act.AtkCol_HasAtkCol = true;
            FBL_PL_act.AtkCol_Damage = 22;
            FBL_PL_act.AtkCol_Size = 28;
            FBL_PL_act.AtkCol_Prop = Action.Act.COL_GROUP.PL_FLYING;
            FBL_PL_act.DmgCol_HasDmgCol = false;

            if (FWact == null) { FWact = new Action.Act(); }
            FWact.Anm_AnmNum = (int)AnimList._01_FireWall;
            FWact.AtkCol_HasAtkCol = true;
            FWact.AtkCol_Damage = 10;
            FWact.AtkCol_Size = 33;
            // The wall only deals damage during animation frames 5 to 7, at an offset of (0, 8).
            FWact.AtkCol_StartFrame = 5;
            FWact.AtkCol_EndFrame = 7;
            FWact.AtkCol_KnockBack = 0.0f;
            FWact.AtkCol_Lv = 0;
            FWact.AtkCol_Pos_OTHER = new Vector2(0.0f, 8.0f);
            FWact.AtkCol_Prop = Action.Act.COL_GROUP.FIRE;
            FWact.DmgCol_HasDmgCol = false;
            FWact.Snd_SoundKind = SoundManager.SEList.SE39_Burning;
            FWact.Snd_StartFrame = 1;
            FWact.Snd_InterruptPriority = -1;
            FWact.Snd_StopPriority = -1;

            /* 計算削減のための配列登録 */
            ActArray[(int)FIREBALL_TYPE.FIREBALL_S_ENEMY] = FBS_EN_act;
            ActArray[(int)FIREBALL_TYPE.FIREBALL_L_ENEMY] = FBL_EN_act;
            ActArray[(int)FIREBALL_TYPE.FIREBALL_S_PLAYER] = FBS_PL_act;
            ActArray[(int)FIREBALL_TYPE.FIREBALL_L_PLAYER] = FBL_PL_act;
            ActArray[(int)FIREBALL_TYPE.FIREWALL] = FWact;
        }

        /// <summary>
        /// 初期パラメータセット
        /// </summary>
        public static void SetParm(CharWork cw,
                                   ref Vector2 Pos, ref Vector2 Dir, float Speed, FIREBALL_TYPE type)
        {
            // Defaults give a wall life of 10 burns, constant speed and one wall on impact.
            SetParm(cw, ref Pos, ref Dir, Speed, type, 10, 1.0f, 1);
        }
        public static unsafe void SetParm(CharWork cw,
                                          ref Vector2 Pos, ref Vector2 Dir, float Speed, FIREBALL_TYPE type,
                                          int FireWallLife, float Velocity, int FireWall_Num)
        {
            fixed (uint* buf = cw.arrayFreeBuffer) {
                FBW* s = (FBW*)buf;
                cw.chrPos = Pos;
                cw.chrDir = Dir;
                s->Speed = Speed;
                // Clamped to at least 1, so a fireball's Speed never shrinks under the multiply in
                // Update.
                if (Velocity < 1.0f) { Velocity = 1.0f; }
                s->Velocity = Velocity;
                s->type = type;
                s->FireWallLife = FireWallLife;
                s->FireWall_Num = FireWall_Num;
                
                // Needs ActArray populated by an earlier Init, or the lookup is null.
                CWManager.Anm_SetAnim_EFF(cw, ActArray[(int)type].Anm_AnmNum, ActArray[(int)type], true, true, false);

                // A FIREWALL is neither small type, so it also takes the large-fire sound in the
                // else branch.
                if (type == FIREBALL_TYPE.FIREBALL_S_ENEMY || type == FIREBALL_TYPE.FIREBALL_S_PLAYER)
                { // 小火球の出現効果音
                    SoundManager.PlaySE(SoundManager.SEList.SE08_Fire_S, 1, 0);
                }
                else
                { // 大火球の出現効果音
                    SoundManager.PlaySE(SoundManager.SEList.SE09_Fire_L, 2, 1);
                }
            }
        }

        /// <summary>
        /// 更新
        /// </summary>
        private static unsafe void Update(Main main, CharWork cw)
        {
            fixed (uint* buf = cw.arrayFreeBuffer) {
                FBW* s = (FBW*)buf;
                CWManager.Anm_UpdateAnimation(cw, 1);

                if (s->type == FIREBALL_TYPE.FIREWALL) {
                    /* 火の壁：飛ばされた勢いが止まるまで滑り、寿命の回数だけ燃える */
                    cw.chrPos += cw.chrDir * s->Velocity;
                    cw.chrDir *= FIREWALL_FRICTION;
                    // Once spLoopCounter is positive, one burn cycle counts toward the wall's
                    // life.
                    if (cw.spLoopCounter > 0) {
                        s->cFireWallLife++;
                        // With the default life of 10, the wall is released on the tenth counted
                        // cycle and restarted on the nine before it.
                        if (s->cFireWallLife >= s->FireWallLife) {
                            CWManager.ReleaseWork(cw);
                        } else {
                            /* 燃え直し（同じ相手にもまた当たる） */
                            CWManager.Anm_SetAnim_EFF(cw, FWact.Anm_AnmNum, FWact);
                        }
                    }
                    return;
                }

                /* 火の玉：当たったら消えて、その場に火の壁を作れる数だけ残す（２つ目からは周りに散る） */
                if (cw.Prm_AtkHitCount > 0) {
                    for (int i = 0; i < s->FireWall_Num; i++) {
                        CharWork fw = CWManager.GetWork();
                        // Stops early when the work pool is exhausted, so fewer walls than
                        // requested may appear.
                        if (fw == null) {
                            break;
                        }
                        Vector2 spread = Vector2.Zero;
                        if (i > 0) {
                            // Next(-100, 100) returns -100 to 99, so each axis ranges from -2.0 to
                            // 1.98. The first wall keeps a zero spread and stays on the impact
                            // point.
                            spread.X = rnd.Next(-100, 100) * 0.020f;    /* -2 ~ 2 */
                            spread.Y = rnd.Next(-100, 100) * 0.020f;
                        }
                        Init(fw);
                        // Speed 0 and a Velocity of FIREWALL_SPREAD (5.0, which passes the clamp)
                        // make the wall's movement come only from its decaying spread direction.
                        // It inherits the fireball's wall life.
                        SetParm(fw, ref cw.chrPos, ref spread, 0.0f, FIREBALL_TYPE.FIREWALL, s->FireWallLife, FIREWALL_SPREAD, 1);
                    }
                    // Released only after spawning, because the walls read cw.chrPos through the
                    // ref argument.
                    CWManager.ReleaseWork(cw);
                    return;
                }

                cw.chrPos += cw.chrDir * s->Speed;
                // Speed grows geometrically, for example 4, then 4.2, then 4.41 with a Velocity of
                // 1.05. At the default of 1.0 it stays constant.
                s->Speed *= s->Velocity;
                /* 画面外で消える */
                if (cw.chrPos.X < -32 || cw.chrPos.X > Main.FIELD_WIDTH + 32
                    || cw.chrPos.Y < -32 || cw.chrPos.Y > Main.GAMESCREEN_HEIGHT + 32) {
                    CWManager.ReleaseWork(cw);
                }
            }
        }
		#endregion
    }
}
