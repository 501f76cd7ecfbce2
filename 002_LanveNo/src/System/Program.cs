/*
 * Keeps a fixed pool of Sprite objects that is reused every frame. Callers take slots with
 * GetBlankSprite and fill them in. DrawAll then renders every taken slot in one SpriteBatch pass
 * and resets the count, so the same objects are handed out again next frame. For each sprite it
 * picks the current animation key from the frame counter, looks up that key's pattern, and draws
 * each part's cut rectangle from its texture bank. Init must run before the other methods.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace LanveNo.System {
// スプライト描画クラス
static class SpriteDraw {
	static int		MAX_SPRITE_QUEUE = 512;		// スプライト描画最大数

	/// <summary>
	/// A single rectangle is overwritten for each part drawn, so no new one is built per draw.
	/// </summary>
	static Rectangle rect = new Rectangle();
	static Sprite[]			SpriteQueue;	
	static int				cSpriteCount;
	static SpriteBatch			spriteBatch;
	static Game				game;			// gameへの参照
	
	public static void Init(Game _game)
	{
		game		= _game;
		spriteBatch		= new SpriteBatch(game.GraphicsDevice);
		SpriteQueue	= new Sprite[MAX_SPRITE_QUEUE];
		cSpriteCount	= 0;
		for (int i=0; i<MAX_SPRITE_QUEUE; i++) {
			SpriteQueue[i] = new Sprite();
		}
	}
	
	/// <summary>
	/// Returns null once all slots are taken in a frame. The returned object still holds whatever
	/// was set on it before, since this class never clears its fields.
	/// </summary>
	public static Sprite GetBlankSprite()
	{
		if (cSpriteCount >= MAX_SPRITE_QUEUE) return null ;
		cSpriteCount ++;
		return SpriteQueue [cSpriteCount-1];
	}
	
	/// <summary>
	/// sprite描画!
	/// </summary>
	public static void DrawAll()
	{
		// これをしないとカリングされて描画カウンタが表示できない
		spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, null, RasterizerState.CullNone);

		// 新しいスプライト描画処理
		for (int i=0; i<cSpriteCount; i++) {
			// ポジション描画のデバッグ表示や
			if (Main.isDEBUG_DISPLAY_SPRITE_POSITION) {
				Vector2 xy;
				xy.X = SpriteQueue [i].PosX;
				xy.Y = SpriteQueue [i].PosY;
				DebugService.SetPoint( ref xy, Color.White);
			}

			// アニメーション番号の取得
			int anm_num = SpriteQueue [i].AnimNum;
			// A sprite whose animation number is out of range is skipped without being drawn.
			if (anm_num >= SpriteQueue [i].SpxData.AnimationCount) {
				continue;
			}
			int anim_cnt = SpriteQueue [i].AnimFrame;

			// アニメーションレートの取得
			int key_num = SpriteQueue [i].SpxData.AnmList [anm_num].KeyList.Count-1;
			// The key durations are subtracted from AnimFrame until it drops to zero or below.
			// With durations 3, 3, 4 and frame 5: 5-3=2, then 2-3=-1, so key 1 is used. A frame of
			// 0 or less gives key 0, and a frame past the total of 10 falls back to the last key.
			int kcnt = 0;
			for (kcnt=0; kcnt<SpriteQueue [i].SpxData.AnmList [anm_num].KeyList.Count; kcnt++) {
				anim_cnt -= SpriteQueue [i].SpxData.AnmList [anm_num].KeyList [kcnt].Duration;
				if (anim_cnt <= 0) {
					key_num = kcnt;
					break;
				}
			}

			// パターン番号の取得
			int ptn_num = SpriteQueue [i].SpxData.AnmList [anm_num].KeyList [key_num].PtnNum;
			SpxSprite.PatternData ptn_data = SpriteQueue [i].SpxData.PtnList [ptn_num];
			SpxSprite.PartData part0;
			SpxSprite.CutData cut_data;
			
			Vector2 pos_delta = Vector2.Zero;
			for (int j=0; j<ptn_data.PartList.Count; j++) {
				// part情報の取得
				part0 = ptn_data.PartList [j];
				
				// part0 対応のキリトリインデクスの取得
				int cut0_num = part0.CutNum;
				
				// キリトリ情報取得
				cut_data = SpriteQueue [i].SpxData.CutList [cut0_num];

				// 頂点矩形作成
				rect.X	  = cut_data .PosX;
				rect.Y	  = cut_data .PosY;
				rect.Width  = cut_data .SizeX;
				rect.Height = cut_data .SizeY;

				// SPXツール情報な原点を中心にセットアップ
				Vector2 sprite_origin = Vector2.Zero;
				// Integer division, so a cut of width 7 gets origin 3.
				sprite_origin.X = cut_data .SizeX /	2;
				sprite_origin.Y = cut_data .SizeY /	2;
				Vector2 sprite_scale = Vector2.One;

				// スプライトの描画
				uint revx = 0;
				uint revy = 0;
				if (part0.XRev == true) {
					revx ^= 1;
				}
				if (part0.YRev == true) {
					revy ^= 1;
				}
				// When the sprite is mirrored, the part offset is negated and the origin
				// subtracted, so parts mirror around the sprite position.
				if (SpriteQueue [i].Rev_X == true) {
					revx ^= 1;
					pos_delta.X = part0.PosX * -1 + SpriteQueue [i].PosX - sprite_origin.X;
				} else {
					pos_delta.X = part0.PosX + SpriteQueue [i].PosX + sprite_origin.X;
				}
				
				if (SpriteQueue [i].Rev_Y == true) {
					revy ^= 1;
					pos_delta.Y = part0.PosY * -1 + SpriteQueue [i].PosY - sprite_origin.Y;
				} else {
					pos_delta.Y = part0.PosY + SpriteQueue [i].PosY + sprite_origin.Y;
				}
				
				// A flip on both axes uses a scale of -1,-1 with no effect flag, which turns the
				// cut 180 degrees about its centered origin.
				if ((revx+revy) == 2) {
					sprite_scale.X *= -1;
					sprite_scale.Y *= -1;
					// A cut whose texture bank is null is skipped.
					if (SpriteQueue [i].Textures.tex[cut_data .BankNum] != null) {
						spriteBatch.Draw(SpriteQueue [i].Textures.tex[cut_data .BankNum], 
						    pos_delta, rect, 
						    SpriteQueue [i].color , 0f, sprite_origin, sprite_scale, SpriteEffects.None, 0f);
					}
				} else if (revx == 1) {
					if (SpriteQueue [i].Textures.tex[cut_data .BankNum] != null) {
						spriteBatch.Draw(SpriteQueue [i].Textures.tex[cut_data .BankNum], 
						    pos_delta, rect, 
						    SpriteQueue [i].color , 0f, sprite_origin, sprite_scale, SpriteEffects.FlipHorizontally, 0f);
					}
				} else if (revy == 1) {
					if (SpriteQueue [i].Textures.tex[cut_data .BankNum] != null) {
						spriteBatch.Draw(SpriteQueue [i].Textures.tex[cut_data .BankNum], 
						    pos_delta, rect, 
						    SpriteQueue [i].color , 0f, sprite_origin, sprite_scale, SpriteEffects.FlipVertically, 0f);
					}
				} else {
					if (SpriteQueue [i].Textures.tex[cut_data .BankNum] != null) {
						spriteBatch.Draw(SpriteQueue [i].Textures.tex[cut_data .BankNum], 
						    pos_delta, rect, 
						    SpriteQueue [i].color , 0f, sprite_origin, sprite_scale, SpriteEffects.None, 0f);
					}
				}
			}
		}
		spriteBatch.End();
		// The count is reset after each draw, so sprites must be requested and filled again every
		// frame.
		ResetSpriteCounter( );
	}

	/// <summary>
	/// Sprite
	/// </summary>
	public static void ResetSpriteCounter()
    {
		cSpriteCount = 0;
	}
 
}

}
