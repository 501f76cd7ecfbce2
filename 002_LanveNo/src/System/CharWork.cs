/*
 * Holds the per-frame state of one game character or object: position and motion, sprite
 * animation, group and facing, hits received, and combat parameters. The constructor allocates the
 * fixed buffers once. Init resets most fields so an instance can be reused, then loads sprite data
 * for the given kind through GameManager. Behaviour is a delegate run by Update. Init clears it,
 * so SetUpdateFunction must be called after each Init. Subclasses may override Update and Draw
 * instead.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using LanveNo.System;
using LanveNo.Action;

namespace LanveNo.System
{
    /// <summary>
    /// キャラクターワークのクラス
    /// </summary>
    public class CharWork
    {
        /// <summary>
        /// NOT_USED is 0 and MAX follows LASTBOSS_CHILD, so MAX equals the eight groups before it.
        /// </summary>
        public enum CW_GROUP
        {
            NOT_USED = 0,		//未使用
            PLAYER,				//プレーヤー
            MONSTER,			//モンスター
            PRINCESS,			//お姫様
            EFFECT,				//エフェクト
            OBJECT,				//オブジェクト
            SYSTEM,				//システム
            LASTBOSS_CHILD,		//ラスボスの子供たち

            MAX,
        };


        public Vector2 chrPos		= new Vector2(0.0f, 0.0f);	//!キャラの座標(座標系の原点はスプライトの左上座標)
        public Vector2 chrPos_DrawPos = new Vector2(0.0f, 0.0f);	//!キャラの描画座標
        public Vector2 chrDir		= new Vector2(0.0f, 1.0f);	//!キャラの移動方向
        public Vector2 chrVelocity	= new Vector2(0.0f, 0.0f);	//!キャラの移動ベクトル(初期速度)
        public float chrFriction	= 0.98f;					//!キャラの摩擦時の減速率
        public bool chrPushable	    = true;						//!キャラが他のキャラに押されてよいか？

        public int CW_ID	        = -1;	//!キャラの番号
        public bool isActive	    = true;	//!キャラが生きているか。(アプデート処理の有無)
		public bool isVisible       = true; //!キャラが見えているか。（表示処理の有無）

        public CW_GROUP CW_Group	= CW_GROUP.OBJECT;	//!キャラグループ識別用
        public Main.CHAR_KIND kind;						//!キャラの種類

        public spTextures textures;		//!キャラスプライトテクスチャ
        public SpxSprite.Spx spx;		//!キャラ電脳スプライトデータ

        public int spAnmNum;			//!スプライトのアニメ番号
        public int spAnmFrame;			//!スプライトのフレーム計測
        public int spLoopCounter;		//!スプライトのループ回数
        public bool spLoopable;		    //!スプライトのループができるならtrue
                                        //!アニメ終端でループする場合はアニメ終端に達したときループフラグを立てる。

        public bool spXrev;				//!スプライトのX軸反転(true:反転あり false:反転なし)
        public bool spYrev;				//!スプライトのY軸反転(true:反転あり false:反転なし)
        public Color color;             //!スプライトの描画色
        public int chrDrawLayer;		//!キャラの描画レイヤー

        /// <summary>
        /// DOWN is 0 through OTHER at 4, and MAX is 5.
        /// </summary>
        public enum CharWay
        {
            DOWN = 0,
            LEFT,
            UP,
            RIGHT,
            OTHER,

            MAX,
        };
        public CharWay chrWay = CharWay.DOWN;	//!キャラの向き

        public bool spNosort = false;			//!このスプライトをソートしないならtrue
        public bool Act_newAct = false;	    	//!アクションが変わったことを伝える

        public Act Act_cAct = null;		    	//!現在のアクション

        /// <summary>
        /// Capacity of the hit list. Init marks each of the 16 slots with -1 and sets the used
        /// count to 0.
        /// </summary>
        private const int COL_MAX_HITCOLARRA = 16;	//ヒットした対象を記録する数
        public int[] Col_HitColArray;				//!自分にヒットしたキャラの配列
        public int Col_cHitArrayCount = 0;			//!自分にヒットしたキャラ数

        public CharWork OwnerCW;			        //!このキャラの子どもなら、親のCWを格納。

        public int Prm_GetDmg_Point;			//\受けたダメージの数。
        public int Prm_GetDmg_Level;			///受けたダメージレベル
        public int Prm_DeadDmg_Count;			//!即死ダメージ計測 生命力がなくなった時のダメージ数を記録。
        public CharWork Prm_GetDmg_LastAttackerCW;	//!受けたダメージはこのキャラから渡された
        public Vector2 Prm_GetDmg_EnemyPos = Vector2.Zero;		//!攻撃元のキャラの位置をコピー。
        public int Prm_AtkHitCount = 0;		    //!自分が攻撃したら為す当たり判定をおこして、そのフレーム数を格納する。
        public int Prm_GrdHitCount = 0;		    //!自分が守備したら為す当たり判定をおこして、そのフレーム数を格納する。
        public int Prm_HitStop = 0;				//!自分のダメージとか当たり判定のヒットストップ時間
        public int Prm_HP = 100;				//!生命力
        public int Prm_MP = 100;				//!魔力
        public int Prm_MaxHP = 100;				//!最大生命力
        public int Prm_MaxMP = 100;				//!最大魔力
        public float Prm_WalkSpeed = 1.0f;		//!移動速度
        public float Prm_BaseAtk = 1.0f;		//!攻撃補正
        public float Prm_BaseDef = 1.0f;		//!防御補正
        public float Prm_FireRegist = 1.0f;     //!火属性抵抗
        public int Prm_FinalAtk = 1;			//!自分の攻撃力を計算した結果がここに入る。
        public bool Prm_isDamageRegist = false;	//!無敵状態
        public float Prm_Weight = 1.0f;			//!重さ


        /// <summary>
        /// Private and changed only through SetUpdateFunction. While it is null, Update does
        /// nothing.
        /// </summary>
        private ExecAlgo funcAlgoFunc = null;	//!アルゴリズムのポインタ


        /// <summary>
        /// 初期化
        /// </summary>
        public CharWork()
        {
            // Kind stays CK_NOP until Init supplies a real kind.
            this.kind = Main.CHAR_KIND.CK_NOP;

            /*---アルゴフラグ初期化---*/
            funcAlgoFunc = null;

            // Allocated once per instance with 4096 entries. Init does not clear it, so its
            // contents carry over when an instance is reused.
            arrayFreeBuffer = new uint[4096];

            // Allocated once here. Init only refills it, using its length as the loop bound.
            this.Col_HitColArray = new int[COL_MAX_HITCOLARRA];
        }

		//初期化関数
        public virtual void Init(Main.CHAR_KIND _kind)
        {
            /*---スプライト---*/
            this.spAnmNum      = 0;
            this.spAnmFrame    = 0;
            this.spLoopCounter = 0;
            this.spLoopable	   = true;
            this.spXrev        = false;
            this.spYrev        = false;
            this.spYrev        = false;
            this.color		   = Color.White;

            /*---キャラ---*/
            this.chrPos		   = Vector2.Zero;
            // New and reused characters start on draw layer 5.
            this.chrDrawLayer  = 5;
            // UnitY is (0,1), the same direction as the field's initial value and matching chrWay
            // DOWN.
            this.chrDir		   = Vector2.UnitY;
            this.chrVelocity   = Vector2.Zero;
            this.chrWay        = CharWay.DOWN;

            /*---キャラフラグ---*/
            this.isActive	     = true;
            this.isVisible		 = true;
            this.spNosort		 = false;
			this.CW_Group		 = CW_GROUP.OBJECT;
            this.Act_newAct      = false;

            this.Act_cAct        = null;

            for (int i = 0; i < Col_HitColArray.Length; i++)
            {
                // -1 marks an empty slot in the hit list.
                Col_HitColArray[i] = -1;
            }
            Col_cHitArrayCount = 0;//!自分にヒットしたキャラの数を初期化。

            OwnerCW = null;

            this.kind	  = _kind; //種類をメンバにコピー
            // Init resets only the damage, hit and modifier fields below. Prm_HP, Prm_MP, their
            // maximums, Prm_WalkSpeed, Prm_FinalAtk, chrFriction, chrPushable and CW_ID keep
            // whatever values they had, so a reused instance needs them set again.
            Prm_GetDmg_Point     = 0;
            Prm_GetDmg_Level     = 0;
            Prm_DeadDmg_Count    = 0;
            Prm_GetDmg_LastAttackerCW = null;
            Prm_AtkHitCount      = 0;
            Prm_GrdHitCount      = 0;
            Prm_HitStop			 = 0;
            Prm_BaseAtk			 = 1.0f;
			Prm_BaseDef			 = 1.0f;
			Prm_FireRegist		 = 1.0f;
            Prm_isDamageRegist   = false;
            Prm_Weight			 = 1.0f;

            // Clearing this after a reuse means the old behaviour cannot run until a new delegate
            // is set.
            funcAlgoFunc         = null;

            // Runs last, after kind is stored. It replaces spx and textures for the new kind.
            LoadSp(_kind);			//キャラのスプライトのロード
        }


		public void LoadSp(Main.CHAR_KIND _kind)
		{
            // Both out parameters overwrite the instance fields, so any previous sprite data is
            // dropped.
            GameManager.SpxCollection_Get(_kind, out this.spx, out this.textures);//キャラのスプライトのロード
		}

        //!アップデートアルゴリズムを選ぶ（生成された時点で担当のアルゴリズムを設定するためが目的。）
        //!メンバ宣言はpublicにしないこと
        public delegate void ExecAlgo(Main main, CharWork cw);

        /// <summary>
        /// Replaces any earlier delegate. Passing null turns Update into a no-op.
        /// </summary>
        public void SetUpdateFunction(ExecAlgo algoFunc)
        {
            funcAlgoFunc = algoFunc;
        }

        /// <summary>
        /// Public buffer, created in the constructor. It is never null after construction.
        /// </summary>
        public uint[] arrayFreeBuffer = null;


        /// <summary>
        /// 更新処理。サブクラスで独自の実装をしたいならoverrideしてください。
        /// </summary>
        /// <param name="main"></param>
        public virtual void Update(Main main)
        {
            // Passes the instance itself as cw, so one delegate can serve many characters. An
            // override that skips base.Update also skips this delegate.
            if (funcAlgoFunc != null) funcAlgoFunc(main, this);//!CWに記されたアップデートアルゴリズム実行
        }


		/// <summary>
		/// 描画処理。サブクラスで独自の実装をしたいならoverrideしてください。
		/// </summary>
		/// <param name="main"></param>
		public virtual void Draw(Main main)
		{
		}
    }
}
