/*
 * Holds plain data for drawing. Sprite carries screen position, priority, a texture set or SPX
 * animation state, a tint and flip flags. spTextures groups up to four texture banks. Neither
 * class has behaviour; readers and writers elsewhere give the values their meaning.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace LanveNo.System
{
	public class Sprite
	{
		public int PosX{get;set;}			// スプライトのスクリーン座標
		public int PosY{get;set;}
		public int PosZ{get;set;}			// プライオリティ
		public spTextures Textures{get;set;}		// スプライトの画像
		public SpxSprite.Spx SpxData{get;set;}			// スプライト機能を使って描かれる場合にのみ使用するSPXデータの参照
		public int AnimNum{get;set;}			// スプライト機能を使って描かれる場合にのみ使用するスプライトアニメ番号
		public int AnimFrame{get;set;}			// スプライト機能を使って描かれる場合にのみ使用するスプライトのアニメ進行度
		public int LoopCounter{get;set;}
		public bool isLoopAnim{get;set;}		// 特定アニメを永久送りするか。false = 通常進行

		public Color color{get;set;}
		public bool Rev_X{get;set;}
		public bool Rev_Y{get;set;}


		public bool NoSort{get;set;}
	}

	public class spTextures
	{
		public const int MAX_SPRITE_BANK_NUM = 4;
		/// <summary>
		/// All four slots start as null until textures are assigned.
		/// </summary>
		public Texture2D[] tex = new Texture2D[MAX_SPRITE_BANK_NUM];
	}
}
