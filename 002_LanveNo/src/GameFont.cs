/*
 * Queues text and numbers as bitmap-font draw requests, then renders them all in one later pass.
 * The Draw overloads fill a preallocated array of up to 256 position-and-string entries, and the
 * integer overload queues each digit as its own string. Exec maps every character to a source
 * rectangle in the font texture, draws it with the given SpriteBatch and then empties the queue,
 * so text must be queued again before each Exec.
 */
using System;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace LanveNo
{
    public class GameFont
    {
        /// <summary>
        /// This is the queue capacity, and when the queue is full, Draw drops further text in that
        /// pass without error.
        /// </summary>
        const int DRAW_SET_MAX = 256;

        Texture2D texDrawFont;
        /// <summary>
        /// The constructor allocates every entry once, and Draw overwrites entries in place, so
        /// queuing text allocates no new entries.
        /// </summary>
        GameFontStruct[] arrayDrawSet;
        int intDrawCount;

        public GameFont(Texture2D texFont)
        {
            texDrawFont = texFont;
            intDrawCount = 0;
            arrayDrawSet = new GameFontStruct[DRAW_SET_MAX];

            for (int i = 0; i < DRAW_SET_MAX; i++)
            {
                arrayDrawSet[i] = new GameFontStruct();
            }
        }

        public void Draw(int x, int y, string message)
        {
            if (intDrawCount >= DRAW_SET_MAX)
            {
                return;
            }

            arrayDrawSet[intDrawCount].SetData(x, y, message);
            intDrawCount++;
        }

        /// <summary>
        /// Draws up to four digits right-aligned, with the ones digit at x and each higher digit 8
        /// pixels further left; a higher digit appears when it is nonzero or when a digit above it
        /// exists. For 305, the 5 goes at x, a 0 at x-8 because 305 &gt; 99, and the 3 at x-16.
        /// Negative input gives negative remainders, which DrawNum ignores.
        /// </summary>
        public void Draw(int x, int y, int num)
        {
            int value;
            value = num % 10;
            DrawNum(x, y, value);

            value = (num / 10) % 10;
            if (value > 0 || num > 99)
            {
                DrawNum(x - 8, y, value);
            }

            value = (num / 100) % 10;
            if (value > 0 || num > 999)
            {
                DrawNum(x - 16, y, value);
            }

            value = (num / 1000) % 10;
            if (value > 0 || num > 9999)
            {
                DrawNum(x - 24, y, value);
            }
        }

        /// <summary>
        /// Queues the one-character string for a digit from 0 to 9; any other value queues nothing.
        /// </summary>
        void DrawNum(int x, int y, int num)
        {
            switch (num)
            {
                case 0:
                    this.Draw(x, y, "0");
                    break;
                case 1:
                    this.Draw(x, y, "1");
                    break;
                case 2:
                    this.Draw(x, y, "2");
                    break;
                case 3:
                    this.Draw(x, y, "3");
                    break;
                case 4:
                    this.Draw(x, y, "4");
                    break;
                case 5:
                    this.Draw(x, y, "5");
                    break;
                case 6:
                    this.Draw(x, y, "6");
                    break;
                case 7:
                    this.Draw(x, y, "7");
                    break;
                case 8:
                    this.Draw(x, y, "8");
                    break;
                case 9:
                    this.Draw(x, y, "9");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Must run between the caller's SpriteBatch Begin and End calls; each character advances 8
        /// pixels right of the entry's x.
        /// </summary>
        public void Exec(SpriteBatch sprite)
        {
            for (int i = 0; i < intDrawCount; i++)
            {
                GameFontStruct Params = arrayDrawSet[i];
                int cnt = 0;
                char one;
                int num;
                int y;
                int x;
                int lefty;
                string message = Params.strMessage;
                for (int l = 0; l < message.Length; l++)
                {
                    one = message[l];
                    num = 0;
                    // Characters below 0xFF use 8x8 cells, 16 per row from the texture's top,
                    // indexed from the space character. For example, 'A' (65) gives index 33,
                    // which is column 1 and row 2, so its source is (8, 16).
                    if (one < 0xFF)
                    {
                        // Single-byte-code
                        num = (ushort)(one - ' ');    // Need number from 'space'
                        y = (num / 16) * 8;
                        x = (num % 16) * 8;
                        // Drawing this 8-pixel-tall glyph 8 pixels lower lines its bottom up with
                        // the 16-pixel-tall glyphs, which are drawn at the entry's y.
                        sprite.Draw(
                            texDrawFont,
                            new Vector2(Params.intX + (cnt * 8), Params.intY + 8),
                            new Rectangle(x, y, 8, 8),
                            Color.White);
                    }
                    else
                    {
                        // Multi-byte-code
                        num = one - 0x3040;
                        // Other characters use 8x16 cells, 16 per row, starting 48 pixels down the
                        // texture. For example, 0x3041 gives index 1, so its source is (8, 48).
                        y = (num / 16) * 16;
                        lefty = (num % 16) * 8;
                        // A character below 0x3040 gives a negative index. The listed codes take
                        // fixed cells in row 12, and any other code falls back to the block's
                        // first cell.
                        if (num < 0)
                        {
                            y = 16 * 12;
                            switch ((int)one)
                            {
                                case 12288:
                                    lefty = 0;
                                    break;
                                
                                case 12290:
                                    lefty = 8;
                                    break;
                                
                                case 12300:
                                    lefty = 16;
                                    break;
                                
                                case 12301:
                                    lefty = 24;
                                    break;

                                case 12289:
                                    lefty = 32;
                                    break;

                                default:
                                    lefty = 0;
                                    y = 0;
                                    break;
                            }
                        }
                        sprite.Draw(
                            texDrawFont,
                            new Vector2(Params.intX + (cnt * 8), Params.intY),
                            new Rectangle(lefty, y + 48, 8, 16),
                            Color.White);
                    }
                    cnt++;
                }
            }
            // Resetting the count here makes each queued entry draw exactly once.
            intDrawCount = 0;
        }
    }
}
