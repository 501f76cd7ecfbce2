/*
 * Turns four gamepads and the keyboard into one 32-bit button mask per player slot. Init allocates
 * the arrays. Update, run once per frame, reads each slot, stores its held, newly pressed and
 * released masks, ORs the presses of the last 60 frames into intPadTerm, decays and applies
 * vibration, and records the connection state. createButton maps buttons, sticks past a threshold
 * and keys to GPAD bits, and adds COM bits that merge the D-pad and left stick. SetVibrate sets
 * rumble for players in active states, or for one slot.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using LanveNo.GameSystem;

namespace LanveNo.System
{
    public static class GameStick
    {
        /// <summary>
        /// Init, SetVibrate and VibrateValue use a literal 4, so those must stay equal to this.
        /// </summary>
        const int PAD_MAX = 4;
        
        /// <summary>
        /// Stick axes and triggers count as pressed only beyond 0.35 in magnitude.
        /// </summary>
        const float PAD_ANA2DEG = 0.35f;


        /// <summary>
        /// Each group of four bits covers one source: left stick, right stick, D-pad, face buttons,
        /// shoulders and triggers, stick clicks plus start and back, and the combined directions.
        /// </summary>
        public const uint GPAD_L_L		= 0x00000001;
        public const uint GPAD_L_R		= 0x00000002;
        public const uint GPAD_L_U		= 0x00000004;
        public const uint GPAD_L_D		= 0x00000008;

        public const uint GPAD_R_L		=0x00000010;
        public const uint GPAD_R_R		=0x00000020;
        public const uint GPAD_R_U		=0x00000040;
        public const uint GPAD_R_D		=0x00000080;

        public const uint GPAD_P_L		=0x00000100;
        public const uint GPAD_P_R		=0x00000200;
        public const uint GPAD_P_U		=0x00000400;
        public const uint GPAD_P_D		=0x00000800;

        public const uint GPAD_A		=0x00001000;
        public const uint GPAD_B		=0x00002000;
        public const uint GPAD_X		=0x00004000;
        public const uint GPAD_Y		=0x00008000;

	    public const uint GPAD_LB		=0x00010000;
        public const uint GPAD_LT		=0x00020000;
        public const uint GPAD_RB		=0x00040000;
        public const uint GPAD_RT		=0x00080000;

        public const uint GPAD_LS		=0x00100000;
        public const uint GPAD_RS		=0x00200000;

        public const uint GPAD_START	=0x00400000;
        public const uint GPAD_BACK   	=0x00800000;


        public const uint GPAD_COM_L	=0x01000000;
        public const uint GPAD_COM_R	=0x02000000;
        public const uint GPAD_COM_U	=0x04000000;
        public const uint GPAD_COM_D	=0x08000000;	

        /// <summary>
        /// Indexed by slot 0–3 and null until Init runs.
        /// </summary>
        public static uint[] intPadHold = null;
		public static uint[] intPadTrigger = null;
        public static uint[] intPadRelease = null;

        /// <summary>
        /// Slot 3 also reads the keyboard in createButton.
        /// </summary>
        static PlayerIndex[] PAD_INDEX = 
        {
            PlayerIndex.One,
            PlayerIndex.Two,
            PlayerIndex.Three,
            PlayerIndex.Four	//キーボードで操作
        };



		
		/// <summary>
		/// Length of the press history, in frames; cTerm is the current column of that history,
		/// shared by all slots.
		/// </summary>
		static int MAX_TERM = 60	;
		static int cTerm = 0;
		public static uint[] intPadTerm		;
		/// <summary>
		/// Ring buffer indexed by [slot, frame] that holds each frame's trigger mask.
		/// </summary>
		static uint[,] intPadTermArray;
		static uint[] intPadPrev;
        /// <summary>
        /// Rumble strength per slot; Update lowers it by 0.1 per frame while it is positive.
        /// </summary>
        static float[] VibrateValue = new float[4];

        public static bool[] isConnected = null;


        public static void Init(Main main)
        {
            intPadHold = new uint[PAD_MAX];
            intPadTrigger = new uint[PAD_MAX];
            intPadPrev = new uint[PAD_MAX];
            intPadRelease = new uint[PAD_MAX];

            intPadTermArray = new uint[PAD_MAX, MAX_TERM];

            intPadTerm = new uint[PAD_MAX];

            isConnected = new bool[PAD_MAX];

            for (int i = 0; i < 4; ++i)
			{
				intPadHold[i]		= 0;
				intPadTrigger[i]	= 0;

                intPadPrev[i] = 0;
                intPadRelease[i] = 0;

                VibrateValue[i] = 0;

                for (int j = 0; j < MAX_TERM; ++j)
                {
                    intPadTermArray[i, j] = 0;
                }
			}
        }




        public static void Update(Main main)
        {

            // パッド情報取得
            // 入力状態を更新する
            for (int i = 0; i < PAD_MAX; ++i)
            {
                int j;

                // In this mode every slot reads pad 0, so all four slots receive the same buttons,
                // while vibration and connection below still use pad i.
                if (Main.is4PLAYHELL_MODE_PAD)
                {
                    j = 0;

                }
                else
                {
                    j = i;
                }


				uint now =  createButton(j);

                // ボタンが離されたかどうかをチェック
                intPadPrev[i] = intPadHold[i];
                intPadHold[i] = now;
                // Example: prev 0110 and now 0011 give XOR 0101, so trigger is 0001 (newly
                // pressed) and release is 0100 (just let go).
                intPadTrigger[i] = ( intPadPrev[i] ^ intPadHold[i] ) & intPadHold[i];
                intPadRelease[i] = ( intPadPrev[i] ^ intPadHold[i] ) & intPadPrev[i];

				intPadTermArray[i, cTerm] = intPadTrigger[i];
				// cTerm advances only after the last slot, so all four slots write the same column
				// each frame, and it wraps to 0 at 60.
				if (i == PAD_MAX - 1) { cTerm += 1; }

				if (cTerm >= MAX_TERM)
				{
					cTerm = 0;
				}

				// Because the whole window is ORed, a pressed bit stays set in intPadTerm for 60
				// Updates unless ClearPadTerm empties that slot first.
				uint term = 0;
				
				for (int t = 0; t < MAX_TERM; ++t)
				{
					term |= intPadTermArray[i, t];
				}
				
				intPadTerm[i] = term;


                // A value of 1.0 fades to about zero over ten frames.
                if (VibrateValue[i] > 0)
                {
                    VibrateValue[i] -= 0.1f;
                }
                SetVibrate(VibrateValue[i], i);

                // With vibration off, the pad is sent zero every frame while VibrateValue keeps
                // decaying.
                if (Main.isVibrate)
                {
                    GamePad.SetVibration(PAD_INDEX[i], VibrateValue[i], VibrateValue[i]);
                }
                else
                {
                    GamePad.SetVibration(PAD_INDEX[i], 0, 0);
                }

                // Reads pad i, not j, so each slot reports its own physical pad even in shared-pad
                // mode.
                isConnected[i] = GamePad.GetState(PAD_INDEX[i]).IsConnected;
            }
        }

        /// <summary>
        /// Each debug flag draws one slot's held, trigger and release masks as 8-digit hex, on rows
        /// 8 units apart.
        /// </summary>
        public static void DisplayContoller(Main main)
        {
            if (Main.isDISPLAY_CONTROLLER_STATE1)
                main.gameFont.Draw(64, 320, "PadData/Trriger/Release[0] " + intPadHold[0].ToString("X8") + " / " + intPadTrigger[0].ToString("X8") + " / " + intPadRelease[0].ToString("X8"));

            if (Main.isDISPLAY_CONTROLLER_STATE2)
                main.gameFont.Draw(64, 328, "PadData/Trriger/Release[1] " + intPadHold[1].ToString("X8") + " / " + intPadTrigger[1].ToString("X8") + " / " + intPadRelease[1].ToString("X8"));

            if (Main.isDISPLAY_CONTROLLER_STATE3)
                main.gameFont.Draw(64, 336, "PadData/Trriger/Release[2] " + intPadHold[2].ToString("X8") + " / " + intPadTrigger[2].ToString("X8") + " / " + intPadRelease[2].ToString("X8"));

            if (Main.isDISPLAY_CONTROLLER_STATE4)
            main.gameFont.Draw(64, 344, "PadData/Trriger/Release[3] " + intPadHold[3].ToString("X8") + " / " + intPadTrigger[3].ToString("X8") + " / " + intPadRelease[3].ToString("X8"));
        }


        /// <summary>
        /// Keys count for slot 3, or for every slot when is4PLAYHELL_MODE_KB is set: Z, X, A and S
        /// give A, B, X and Y; Enter gives start; Escape gives back; the arrow keys act as the left
        /// stick; Space presses both triggers. Shoulders, stick clicks and the right stick have no
        /// keys.
        /// </summary>
        private static uint createButton(int player)
		{
			uint result = 0;
            GamePadState pad = GamePad.GetState(PAD_INDEX[player]);
            KeyboardState kb = Keyboard.GetState();

            if (pad.Buttons.A == ButtonState.Pressed || ((player == 3 || Main.is4PLAYHELL_MODE_KB) && kb.IsKeyDown(Keys.Z))){ result |= GPAD_A; }
            if (pad.Buttons.B == ButtonState.Pressed || ((player == 3 || Main.is4PLAYHELL_MODE_KB) && kb.IsKeyDown(Keys.X))){ result |= GPAD_B; }
            if (pad.Buttons.X == ButtonState.Pressed || ((player == 3 || Main.is4PLAYHELL_MODE_KB) && kb.IsKeyDown(Keys.A))){ result |= GPAD_X; }
            if (pad.Buttons.Y == ButtonState.Pressed || ((player == 3 || Main.is4PLAYHELL_MODE_KB) && kb.IsKeyDown(Keys.S))){ result |= GPAD_Y; }

            if (pad.Buttons.Start == ButtonState.Pressed || ((player == 3 || Main.is4PLAYHELL_MODE_KB) && kb.IsKeyDown(Keys.Enter))){ result |= GPAD_START; }
            if (pad.Buttons.Back == ButtonState.Pressed || ((player == 3 || Main.is4PLAYHELL_MODE_KB) && kb.IsKeyDown(Keys.Escape))){ result |= GPAD_BACK; }

            if (pad.Buttons.LeftShoulder == ButtonState.Pressed){ result |= GPAD_LB; }
            if (pad.Buttons.RightShoulder == ButtonState.Pressed) { result |= GPAD_RB; }
            if (pad.Buttons.LeftStick == ButtonState.Pressed) { result |= GPAD_LS; }
            if (pad.Buttons.RightStick == ButtonState.Pressed) { result |= GPAD_RS; }


            // The D-pad sets both the P and the L bits, so code that tests L bits also sees the
            // D-pad.
            if (pad.DPad.Up == ButtonState.Pressed) { result |= GPAD_P_U; result |= GPAD_L_U; }
            if (pad.DPad.Down == ButtonState.Pressed) { result |= GPAD_P_D; result |= GPAD_L_D; }
            if (pad.DPad.Left == ButtonState.Pressed) { result |= GPAD_P_L; result |= GPAD_L_L; }
            if (pad.DPad.Right == ButtonState.Pressed) { result |= GPAD_P_R; result |= GPAD_L_R; }

			if (pad.ThumbSticks.Left.X < -PAD_ANA2DEG || ((player == 3 || Main.is4PLAYHELL_MODE_KB) && kb.IsKeyDown(Keys.Left) )){ result |= GPAD_L_L; }
			if (pad.ThumbSticks.Left.X >  PAD_ANA2DEG || ((player == 3 || Main.is4PLAYHELL_MODE_KB) && kb.IsKeyDown(Keys.Right) )){ result |= GPAD_L_R; }
			if (pad.ThumbSticks.Left.Y < -PAD_ANA2DEG || ((player == 3 || Main.is4PLAYHELL_MODE_KB) && kb.IsKeyDown(Keys.Down))) { result |= GPAD_L_D; }
			if (pad.ThumbSticks.Left.Y >  PAD_ANA2DEG || ((player == 3 || Main.is4PLAYHELL_MODE_KB) && kb.IsKeyDown(Keys.Up))) { result |= GPAD_L_U; }

            if (pad.ThumbSticks.Right.X < -PAD_ANA2DEG) {result |= GPAD_R_L;}
            if (pad.ThumbSticks.Right.X > PAD_ANA2DEG) {result |= GPAD_R_R;}
            if (pad.ThumbSticks.Right.Y < -PAD_ANA2DEG) {result |= GPAD_R_D;}
            if (pad.ThumbSticks.Right.Y > PAD_ANA2DEG) {result |= GPAD_R_U;}

            if (pad.Triggers.Left > PAD_ANA2DEG || ((player == 3 || Main.is4PLAYHELL_MODE_KB) && kb.IsKeyDown(Keys.Space))) { result |= GPAD_LT; }
            if (pad.Triggers.Right > PAD_ANA2DEG || ((player == 3 || Main.is4PLAYHELL_MODE_KB) && kb.IsKeyDown(Keys.Space))) { result |= GPAD_RT; }

            // A P bit always comes with its L bit here, so each COM bit ends up equal to its L
            // bit.
            if ((result & GPAD_L_L) > 0 || (result & GPAD_P_L) > 0) { result |= GPAD_COM_L; }
            if ((result & GPAD_L_R) > 0 || (result & GPAD_P_R) > 0) { result |= GPAD_COM_R; }
            if ((result & GPAD_L_U) > 0 || (result & GPAD_P_U) > 0) { result |= GPAD_COM_U; }
            if ((result & GPAD_L_D) > 0 || (result & GPAD_P_D) > 0) { result |= GPAD_COM_D; }
			
			return result;
		}

		/// <summary>
		/// Clears one slot's press history; that slot's intPadTerm updates on the next Update.
		/// </summary>
		public static void ClearPadTerm(int PlayerIndex)
		{
			for (int i = 0 ; i < MAX_TERM ; ++i)
			{
				intPadTermArray[PlayerIndex, i] = 0;
			}
		}

        /// <summary>
        /// Players in RideOn, Playing or Menu get Value when vibration is enabled and 0 otherwise;
        /// every other slot gets 0.
        /// </summary>
        public static void SetVibrate(float Value)
        {
            for (int i = 0; i < 4; ++i)
            {
                if (GameManager.PL_StateArray[i] == GameManager.PL_State.RideOn
                    || GameManager.PL_StateArray[i] == GameManager.PL_State.Playing
                    || GameManager.PL_StateArray[i] == GameManager.PL_State.Menu)
                {
                    if (Main.isVibrate)
                    {
                        VibrateValue[i] = Value;
                    }
                    else
                    {
                        VibrateValue[i] = 0;
                    }
                }
                else
                {
                    VibrateValue[i] = 0;
                }
            }
        }

        /// <summary>
        /// Checks neither player state nor the vibration setting; PlNum must be 0–3.
        /// </summary>
        public static void SetVibrate(float Value ,int PlNum)
        {
            VibrateValue[PlNum] = Value;
        }
    }
}
