/*
 * Plays a scripted intro, frame by frame from Draw, in which a console boots, shows a glitched
 * title logo, powers off, and then shows a static-filled screen with a cartridge that floats up
 * and waits for input. EventCounter is the only clock: each Draw call advances it by one, and
 * ranges of its value choose what is drawn and which sound effects play. The counter is also moved
 * backwards, to hold a looping stage or to restart the whole sequence. Init must run before Draw
 * so the textures are loaded, and pressing Start on any pad jumps to the Title mode.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using LanveNo.System;
using LanveNo.GameSystem;

namespace LanveNo.GameMode
{
    public static class Title_BugScreen //ゲームのメイン部分だけ切り出し
    {
        static Main main;
        /// <summary>
        /// Frame counter that drives the timeline; Draw increments it once per call and sometimes
        /// rewinds it (194 to 190, 359 to 0, or to 0 every frame while test is set).
        /// </summary>
        static int EventCounter = 0;
        static Texture2D Title_Logo_Bug_TEX = null;
        static Texture2D Abutton_TEX = null;
        static Texture2D Skip_TEX = null;
        static Texture2D Frame_TEX = null;
        static Texture2D SandStorm_TEX = null;
        static Texture2D FirstScreen_TEX = null;
        static Texture2D Cartridge_TEX = null;
        /// <summary>
        /// Cartridge anchor position, set to (166, 370) during frames 100–102 and then moved 15
        /// pixels per frame, up and later down; Init does not reset it.
        /// </summary>
        static Vector2 Crtrg_Pos;
        static Random rnd = new Random();
        /// <summary>
        /// While true, Draw resets the counter to 0 after incrementing it, so the first screen
        /// stays up and the counter never reaches 1, which means the boot sound does not replay;
        /// pressing A on pad 0 clears it.
        /// </summary>
        static bool test = false;
        /// <summary>
        /// Phase for the cartridge's sine wobble; it decreases while the cartridge waits and
        /// increases after Y is pressed.
        /// </summary>
        static float SinValue;

        public static void Init(Main _main)
        {
            main = _main;
            //////////////////////////////////////////////////////////////////
            //システムの初期化
            EventCounter = 0;
            //Texture
            Title_Logo_Bug_TEX = main.objContent.Load<Texture2D>("Content/Title/Title_Logo_Bug");
            Abutton_TEX = main.objContent.Load<Texture2D>("Content/Title/TitleBug_Abutton");
            Skip_TEX = main.objContent.Load<Texture2D>("Content/Title/TitleBug_Skip");
            Frame_TEX = main.objContent.Load<Texture2D>("Content/Title/TitleBug_Frame");
            SandStorm_TEX = main.objContent.Load<Texture2D>("Content/Title/TitleBug_SandStorm");
            FirstScreen_TEX = main.objContent.Load<Texture2D>("Content/Title/TitleBug_1stScreen");
            Cartridge_TEX = main.objContent.Load<Texture2D>("Content/Title/TitleBug_Cartridge");
            // This is the only place SinValue is reset, so when the sequence restarts from 0 the
            // wobble keeps its previous phase.
            SinValue = 0.5f;
        }

        /// <summary>
        /// Only the logo texture reference is cleared; Interface and GameManager are re-initialised
        /// so the next mode starts from a reset state.
        /// </summary>
        public static void Release(Main main)
        {
            Title_Logo_Bug_TEX = null;

            //SpxSystemのリセット
            Interface.Init(main);

            //GameManagerもリセット
            GameManager.Init(main);
        }

        public static void Update(Main main)
        {
        }

        private static bool FooFooSuccess()
        {
            // rnd.Next(3) yields 0, 1 or 2, so the result is true only on 0, about one time in
            // three.
            if (rnd.Next(3) > 0) return false;
            return true;
        }

        public static void Draw(Main main)
        {
            main.objGraphics.GraphicsDevice.Clear(Color.Black);
            main.objSprite.Begin();

            // The increment comes before every check, so the first Draw after Init sees 1, which
            // is the frame that plays the boot sound.
            EventCounter++;
            Vector2 Abutton_Pos = new Vector2(288f, 148f);
            Vector2 Skip_Pos = new Vector2(14f, 0f);


            #region "スタートボタンでスキップ"
            // End is called before the early return so that Begin and End stay paired on the skip
            // path.
            for (int padnum = 0; padnum < 4; padnum++)
            {
                if ((GameStick.intPadTrigger[padnum] & GameStick.GPAD_START) > 0)
                {
                    //起動音（スキップ）
                    SoundManager.PlaySE(SoundManager.SEList.SE30_NesPowerON, 5, -1);
                    main.ChangeGameMode(Main.GAMEMODE.Title);
                    main.objSprite.End();
                    return;
                }
            }
            #endregion
            if (test)//ちょっと時事ネタ
            {
                EventCounter = 0;
            }
            if((GameStick.intPadTrigger[0] & GameStick.GPAD_A) > 0)
            {
                test = false;
            }
            // Frames 1–9 show the first screen, and frames 10–19 match no branch, so only the
            // black clear shows.
            if (EventCounter < 10)
            {
                if(EventCounter == 1)
                {
                    SoundManager.PlaySE(SoundManager.SEList.SE30_NesPowerON, 0, 0);//起動音
                }
                main.objSprite.Draw(FirstScreen_TEX, Vector2.Zero, Color.White);
            }
            else if (EventCounter >= 20)
            {
                if(EventCounter < 100)
                {
                    main.objSprite.Draw(Title_Logo_Bug_TEX, Vector2.Zero, Color.White);
                    if (EventCounter == 95)
                    {
                        SoundManager.PlaySE(SoundManager.SEList.SE31_NesPowerOFF, 0, 0);
                    }
                }
                else if (EventCounter < 103)
                {
                    //電源OFF
                    main.objSprite.Draw(FirstScreen_TEX, new Vector2(0, -120), Color.White);
                    // The cartridge starts below the visible area here; the rise stage lifts it
                    // from Y 370.
                    Crtrg_Pos = new Vector2(166, 370);
                }
                else if (EventCounter < 130)
                {
                    if(EventCounter == 129)
                    {
                        SoundManager.PlaySE(SoundManager.SEList.SE32_TVDesert, -2, -2);
                    }
                }
                else if (EventCounter < 160)
                {
                    // Counter mod 4 gives 2 or 3 for a horizontal flip and 0 or 1 for a vertical
                    // flip, so the static changes orientation every two frames.
                    if (EventCounter % 4 > 1)
                    {
                        main.objSprite.Draw(SandStorm_TEX, Vector2.Zero, null, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.FlipHorizontally, 0f);
                    }
                    else
                    {
                        main.objSprite.Draw(SandStorm_TEX, Vector2.Zero, null, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.FlipVertically, 0f);
                    }
                    main.objSprite.Draw(Frame_TEX, Vector2.Zero, Color.White);
                    main.objSprite.Draw(Cartridge_TEX, Crtrg_Pos, Color.White);
                }
                else if (EventCounter < 195)
                {
                    if (EventCounter % 4 > 1)
                    {
                        main.objSprite.Draw(SandStorm_TEX, Vector2.Zero, null, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.FlipHorizontally, 0f);
                    }
                    else
                    {
                        main.objSprite.Draw(SandStorm_TEX, Vector2.Zero, null, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.FlipVertically, 0f);
                    }
                    main.objSprite.Draw(Frame_TEX, Vector2.Zero, Color.White);
                    main.objSprite.Draw(Skip_TEX, Skip_Pos, Color.White);
                    // This holds the stage in a loop: reaching 194 sets the counter back to 190,
                    // so it cycles through 190–193 until Y is pressed.
                    if(EventCounter > 193) EventCounter -= 4;
                    Vector2 pos = Crtrg_Pos;
                    // The rise starts at frame 189 and reaches Y 160 after 14 steps of 15 (370 −
                    // 210), after which the wobble and the A-button prompt take over.
                    if (Crtrg_Pos.Y > 160 && EventCounter > 188) 
                    {
                        Crtrg_Pos.Y -= 15;
                    }
                    else if (Crtrg_Pos.Y <= 160)
                    {
                        main.objSprite.Draw(Abutton_TEX, Abutton_Pos, Color.White);
                        SinValue -= 0.05f;
                        // rnd.Next(-10, 12) returns −10 to 11, so the jitter is −0.5 to 0.55
                        // pixels on X and −0.25 to 0.275 on Y; the sine adds up to ±2.5 on X and
                        // ±5 on Y.
                        pos.X = Crtrg_Pos.X + rnd.Next(-10, 12) * 0.05f + 2.5f * (float)Math.Sin(SinValue);
                        pos.Y = Crtrg_Pos.Y + rnd.Next(-10, 12) * 0.025f + 5 * (float)Math.Sin(SinValue);
                        for (int padnum = 0; padnum < 4; padnum++)
                        {
                            if ((GameStick.intPadTrigger[padnum] & GameStick.GPAD_Y) > 0)
                            {
                                SoundManager.PlaySE(SoundManager.SEList.SE33_FooFoo,0,0);
                                // Jumping to 195 leaves the loop; the next frame, counter 196,
                                // falls into the stage below.
                                EventCounter = 195;//クリックでやめるカートの動き
                            }
                        }
                    }
                    main.objSprite.Draw(Cartridge_TEX, pos, Color.White);
                    // The extra draw advances the shared generator, which shifts the values seen
                    // later by FooFooSuccess.
                    rnd.Next();
                }
                else if (EventCounter < 360)
                {
                    if (EventCounter % 4 > 1)
                    {
                        main.objSprite.Draw(SandStorm_TEX, Vector2.Zero, null, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.FlipHorizontally, 0f);
                    }
                    else
                    {
                        main.objSprite.Draw(SandStorm_TEX, Vector2.Zero, null, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.FlipVertically, 0f);
                    }
                    main.objSprite.Draw(Frame_TEX, Vector2.Zero, Color.White);
                    main.objSprite.Draw(Skip_TEX, Skip_Pos, Color.White);
                    Vector2 pos = Crtrg_Pos;
                    // From frame 281 the cartridge drops 15 pixels per frame with no wobble until
                    // the stage ends at 359.
                    if (EventCounter > 280)
                    {
                        Crtrg_Pos.Y += 15;
                    }
                    else
                    {
                        SinValue += 0.05f;
                        pos.Y = Crtrg_Pos.Y + rnd.Next(-10, 12) * 0.025f + 5 * (float)Math.Sin(SinValue);
                        pos.X = Crtrg_Pos.X + rnd.Next(-10, 12) * 0.05f + 2.5f * (float)Math.Sin(SinValue);
                    }
                    main.objSprite.Draw(Cartridge_TEX, pos, Color.White);
                    if (EventCounter == 359)
                    {
                        SoundManager.PlaySE(SoundManager.SEList.SE30_NesPowerON, 0, 0);//起動音
                        // On a failed roll the counter goes back to 0, so the next frame (1)
                        // replays the whole sequence, including the boot sound.
                        if (!FooFooSuccess()) EventCounter = 0;
                    }
                }
                else if(EventCounter < 365)
                {
                    main.objSprite.Draw(FirstScreen_TEX, Vector2.Zero, Color.White);
                    main.objSprite.Draw(Frame_TEX, Vector2.Zero, Color.White);
                    main.objSprite.Draw(Skip_TEX, Skip_Pos, Color.White);
                }
                else if (EventCounter >= 380)
                {
                    // Frames 365–379 show only the black clear. The mode switch does not return
                    // early, so End below still runs.
                    main.ChangeGameMode(Main.GAMEMODE.Title);
                }
            }
            main.objSprite.End();
        }
    }
}
