/*
 * Keeps game options in small fixed-layout binary files and turns joypad and keyboard state into
 * per-player button flags. Each option class loads its file in its constructor, falls back to
 * writing its defaults when the file is missing, and has a save method that writes the same fields
 * in the same order. Input is polled once per frame through inputTask. It reads pad bits through
 * the per-button masks in keyConfigue, ORs in the POV hat and keyboard, then updates the hold
 * counters. The masks come from dat/keyconfig.dat, can be rebound with keyConfigCtrl, and are
 * stored again with saveKeyConfig.
 */
namespace nspv_Option
{
	/// <summary>
	/// Volume settings are stored as two bytes in file/op1.dat, BGM first and then SE.
	/// </summary>
	class SoundOption
	{
		const byte BGMVOL_DEFAULT = 230;
		const byte SEVOL_DEFAULT = 200;
		byte bgmVol;
		public byte BgmVol
		{
			get
			{
				return bgmVol;
			}
			set
			{
				bgmVol = value;
			}
		}
		byte seVol;
		public byte SeVol
		{
			get
			{
				return seVol;
			}
			set
			{
				seVol = value;
			}
		}

		/// <summary>
		/// Loading here means the values are set, or the defaults file has been written, once
		/// construction returns. Exceptions other than FileNotFoundException, such as one for a
		/// missing file directory, propagate out of the constructor.
		/// </summary>
		public SoundOption()
		{
			load();
		}

		public void initial()
		{
			System.IO.FileStream fs;
			System.IO.BinaryWriter bw;
			// FileMode.Create truncates any existing file, so the result is exactly the two
			// default bytes.
			fs = new System.IO.FileStream("file/op1.dat", System.IO.FileMode.Create, System.IO.FileAccess.Write);
			bw = new System.IO.BinaryWriter(fs);
			BgmVol = BGMVOL_DEFAULT;
			SeVol = SEVOL_DEFAULT;
			bw.Write(BgmVol);
			bw.Write(SeVol);
			bw.Close();
			fs.Close();
		}
		public void load()
		{
			try
			{
				System.IO.FileStream fs;
				System.IO.BinaryReader br;
				// The read order must match the write order in initial and save. A file shorter
				// than two bytes throws EndOfStreamException, which is not caught here.
				fs = new System.IO.FileStream("file/op1.dat", System.IO.FileMode.Open, System.IO.FileAccess.Read);
				br = new System.IO.BinaryReader(fs);
				BgmVol = br.ReadByte();
				SeVol = br.ReadByte();
				br.Close();
				fs.Close();
			}
			catch (System.IO.FileNotFoundException)
			{
				initial();
			}
		}

		public void save()
		{
			System.IO.FileStream fs;
			System.IO.BinaryWriter bw;
			// OpenOrCreate does not truncate, but the two bytes written cover the whole layout, so
			// a two-byte file is replaced in full.
			fs = new System.IO.FileStream("file/op1.dat", System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write);
			bw = new System.IO.BinaryWriter(fs);
			bw.Write(BgmVol);
			bw.Write(SeVol);
			bw.Close();
			fs.Close();
		}
	}

	/// <summary>
	/// Replay settings live in file/op2.dat as one Boolean byte for ReplaySave and then one byte
	/// for FowardSpeed.
	/// </summary>
	class ReplayOption
	{
		const bool replaySave_def = true;
		const byte fowardSpeed_def = 4;
		bool replaySave;
		byte fowardSpeed;
		public bool ReplaySave
		{
			get
			{
				return replaySave;
			}
			set
			{
				replaySave = value;
			}
		}
		public byte FowardSpeed
		{
			get
			{
				return fowardSpeed;
			}
			set
			{
				fowardSpeed = value;
			}
		}

		public ReplayOption()
		{
			load();
		}

		public void initial()
		{
			System.IO.FileStream fs;
			System.IO.BinaryWriter bw;
			fs = new System.IO.FileStream("file/op2.dat", System.IO.FileMode.Create, System.IO.FileAccess.Write);
			bw = new System.IO.BinaryWriter(fs);
			ReplaySave = replaySave_def;
			FowardSpeed = fowardSpeed_def;
			bw.Write(ReplaySave);
			bw.Write(FowardSpeed);
			bw.Close();
			fs.Close();
		}
		public void load()
		{
			try
			{
				System.IO.FileStream fs;
				System.IO.BinaryReader br;
				fs = new System.IO.FileStream("file/op2.dat", System.IO.FileMode.Open, System.IO.FileAccess.Read);
				br = new System.IO.BinaryReader(fs);
				// ReadBoolean maps any nonzero byte to true.
				ReplaySave = br.ReadBoolean();
				FowardSpeed = br.ReadByte();
				br.Close();
				fs.Close();
			}
			catch (System.IO.FileNotFoundException)
			{
				initial();
			}
		}

		public void save()
		{
			System.IO.FileStream fs;
			System.IO.BinaryWriter bw;
			fs = new System.IO.FileStream("file/op2.dat", System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write);
			bw = new System.IO.BinaryWriter(fs);
			bw.Write(ReplaySave);
			bw.Write(FowardSpeed);
			bw.Close();
			fs.Close();
		}
	}

	/// <summary>
	/// Drawing settings are stored in file/op3.dat as four bytes: Blur, Effect, Vsync, Drawdist.
	/// The load, initial and save methods all keep that order.
	/// </summary>
	class DrawOption
	{
		const byte BLUR_DEF = 2;
		const bool EFFECT_DEF = true;
		const bool VSYNC_DEF = true;
		const byte DRAWDIST_DEF = 1;
		byte blur;
		bool effect;
		bool vsync;
		byte drawdist;
		public byte Blur
		{
			get
			{
				return blur;
			}
			set
			{
				blur = value;
			}
		}
		public bool Effect
		{
			get
			{
				return effect;
			}
			set
			{
				effect = value;
			}
		}
		public bool Vsync
		{
			get
			{
				return vsync;
			}
			set
			{
				vsync = value;
			}
		}
		public byte Drawdist
		{
			get
			{
				return drawdist;
			}
			set
			{
				drawdist = value;
			}
		}

		public DrawOption()
		{
			load();
		}

		public void initial()
		{
			System.IO.FileStream fs;
			System.IO.BinaryWriter bw;
			fs = new System.IO.FileStream("file/op3.dat", System.IO.FileMode.Create, System.IO.FileAccess.Write);
			bw = new System.IO.BinaryWriter(fs);
			blur = BLUR_DEF;
			effect = EFFECT_DEF;
			Vsync = VSYNC_DEF;
			drawdist = DRAWDIST_DEF;
			bw.Write(blur);
			bw.Write(effect);
			bw.Write(Vsync);
			bw.Write(drawdist);
			bw.Close();
			fs.Close();
		}
		public void load()
		{
			try
			{
				System.IO.FileStream fs;
				System.IO.BinaryReader br;
				fs = new System.IO.FileStream("file/op3.dat", System.IO.FileMode.Open, System.IO.FileAccess.Read);
				br = new System.IO.BinaryReader(fs);
				blur = br.ReadByte();
				effect = br.ReadBoolean();
				Vsync = br.ReadBoolean();
				drawdist = br.ReadByte();
				br.Close();
				fs.Close();
			}
			catch (System.IO.FileNotFoundException)
			{
				initial();
			}
		}

		public void save()
		{
			System.IO.FileStream fs;
			System.IO.BinaryWriter bw;
			fs = new System.IO.FileStream("file/op3.dat", System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write);
			bw = new System.IO.BinaryWriter(fs);
			bw.Write(blur);
			bw.Write(effect);
			bw.Write(Vsync);
			bw.Write(drawdist);
			bw.Close();
			fs.Close();
		}
	}

	/// <summary>
	/// Screen settings are stored in file/op6.dat as five bytes: Windowsize, Rotate,
	/// QuickGameStart, FrameInfo, then Waitbase as a signed byte.
	/// </summary>
	class ScreenOption
	{
		const byte WINDOWSIZE_DEF = 0;
		const byte ROTATE_DEF = 0;
		const bool QUICKGAMESTART_DEF = false;
		const bool FRAMEINFO_DEF = false;
		/// <summary>
		/// This value is written as the single byte 0xFF and read back by ReadSByte as -1, so the
		/// sign survives the round trip.
		/// </summary>
		const sbyte WAITBASE_DEF = -1;
		byte windowsize;
		byte rotate;
		bool quickGameStart;
		bool frameInfo;
		sbyte waitbase;
		public byte Windowsize
		{
			get
			{
				return windowsize;
			}
			set
			{
				windowsize = value;
			}
		}
		public byte Rotate
		{
			get
			{
				return rotate;
			}
			set
			{
				rotate = value;
			}
		}
		public bool QuickGameStart
		{
			get
			{
				return quickGameStart;
			}
			set
			{
				quickGameStart = value;
			}
		}
		public bool FrameInfo
		{
			get
			{
				return frameInfo;
			}
			set
			{
				frameInfo = value;
			}
		}
		public sbyte Waitbase
		{
			get
			{
				return waitbase;
			}
			set
			{
				waitbase = value;
			}
		}

		public ScreenOption()
		{
			load();
		}

		public void initial()
		{
			System.IO.FileStream fs;
			System.IO.BinaryWriter bw;
			fs = new System.IO.FileStream("file/op6.dat", System.IO.FileMode.Create, System.IO.FileAccess.Write);
			bw = new System.IO.BinaryWriter(fs);
			windowsize = WINDOWSIZE_DEF;
			rotate = ROTATE_DEF;
			quickGameStart = QUICKGAMESTART_DEF;
			frameInfo = FRAMEINFO_DEF;
			waitbase = WAITBASE_DEF;
			bw.Write(windowsize);
			bw.Write(rotate);
			bw.Write(quickGameStart);
			bw.Write(frameInfo);
			bw.Write(waitbase);
			bw.Close();
			fs.Close();
		}
		public void load()
		{
			try
			{
				System.IO.FileStream fs;
				System.IO.BinaryReader br;
				fs = new System.IO.FileStream("file/op6.dat", System.IO.FileMode.Open, System.IO.FileAccess.Read);
				br = new System.IO.BinaryReader(fs);
				windowsize = br.ReadByte();
				rotate = br.ReadByte();
				quickGameStart = br.ReadBoolean();
				frameInfo = br.ReadBoolean();
				waitbase = br.ReadSByte();
				br.Close();
				fs.Close();
			}
			catch (System.IO.FileNotFoundException)
			{
				initial();
			}
		}

		public void save()
		{
			System.IO.FileStream fs;
			System.IO.BinaryWriter bw;
			fs = new System.IO.FileStream("file/op6.dat", System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write);
			bw = new System.IO.BinaryWriter(fs);
			bw.Write(windowsize);
			bw.Write(rotate);
			bw.Write(quickGameStart);
			bw.Write(frameInfo);
			bw.Write(waitbase);
			bw.Close();
			fs.Close();
		}
	}

	class Input
	{
		/// <summary>
		/// Indices 0 to 3 are the directions; padInput copies the four POV flags into input slots 0
		/// to 3 by relying on this.
		/// </summary>
		public const byte BUTTON_DOWN = 0;
		public const byte BUTTON_LEFT = 1;
		public const byte BUTTON_RIGHT = 2;
		public const byte BUTTON_UP = 3;
		public const byte BUTTON_1 = 4;
		public const byte BUTTON_2 = 5;
		public const byte BUTTON_3 = 6;
		public const byte BUTTON_4 = 7;
		public const byte BUTTON_5 = 8;
		public const byte BUTTON_6 = 9;
		public const byte BUTTON_7 = 10;
		public const byte BUTTON_8 = 11;
		public const byte BUTTON_9 = 12;
		public const byte BUTTON_10 = 13;
		public const byte BUTTON_11 = 14;
		public const byte BUTTON_12 = 15;
		// BUTTON_13 and BUTTON_14 need an Input built with 18 buttons; the default 16 end at BUTTON_12.
		public const byte BUTTON_13 = 16;
		public const byte BUTTON_14 = 17;
		/// <summary>
		/// Buttons per player; the constructor sizes each array below PLAYERNUM by BUTTONNUM.
		/// </summary>
		byte BUTTONNUM;
		byte PLAYERNUM;
		/// <summary>
		/// Holds the current frame's pressed state, rebuilt by each inputTask call.
		/// </summary>
		bool[,] input;
		/// <summary>
		/// Counts the consecutive frames each button has been held; it is 0 while the button is
		/// released.
		/// </summary>
		uint[,] longInput;
		/// <summary>
		/// Holds the snapshot of all 256 keyboard keys from the last keyInput call, with 1 for
		/// pressed.
		/// </summary>
		byte[] key;
		/// <summary>
		/// Holds the pad bit mask for each player's button; a button reads as pressed when any bit
		/// of its mask is set in the pad state.
		/// </summary>
		int[,] keyConfigue;
		/// <summary>
		/// Counts down between pad samples in keyConfigCtrl; it starts at 0, so the first call
		/// samples at once.
		/// </summary>
		byte keyConfigWait;
		/// <summary>
		/// Only the first 16 entries, single bits 0x0001 to 0x8000, are searched by getKeyConfigNum
		/// and keyConfigCtrl.
		/// </summary>
		readonly int[] inputnum = new int[] { 0x0001, 0x0002, 0x0004, 0x0008,
												0x0010, 0x0020, 0x0040, 0x0080,
												0x0100, 0x0200, 0x0400, 0x0800,
												0x1000, 0x2000, 0x4000, 0x8000,
												0x10000, 0x20000, 0x40000, 0x80000,
												-1, -1, -1, -1,
												-1, -1, -1, -1,
												-1, -1, -1, -1};

		/// <summary>
		/// The arrays must exist before loadKeyConfig fills keyConfigue. Until the first inputTask,
		/// getKeyOnOff reports false for every key because the key buffer is all zero.
		/// </summary>
		public Input(byte player, byte button)
		{
			BUTTONNUM = button;
			PLAYERNUM = player;
			input = new bool[PLAYERNUM, BUTTONNUM];
			longInput = new uint[PLAYERNUM, BUTTONNUM];
			keyConfigue = new int[PLAYERNUM, BUTTONNUM];
			loadKeyConfig();
			key = new byte[256];
		}

		public Input() : this(1, 16)
		{
		}

		/// <summary>
		/// Order matters: padInput overwrites every flag, keyInput only sets flags to true, and
		/// longInputFunc must see the combined result. Swapping the first two calls would drop
		/// keyboard input.
		/// </summary>
		public void inputTask()
		{
			padInput();
			keyInput();
			longInputFunc();
		}

		void padInput()
		{
			for (int player = 0; player < PLAYERNUM; player++)
			{
				int padState;
				// Pad numbers here are one-based, so player 0 reads pad 1.
				padState = DxLibDLL.DX.GetJoypadInputState(player + 1);
				for (int button = 0; button < BUTTONNUM; button++)
				{
					// A mask of 0 never matches, so a button with no configured bit is pressed
					// only through the hat or the keyboard.
					input[player, button] = ((padState & keyConfigue[player, button]) >= 1);
				}
				bool[] sw = new bool[4];
				getPovSw(player + 1, sw);
				// Hat directions are ORed into buttons 0 to 3, so BUTTONNUM must be at least 4.
				for (int btn = 0; btn < 4; btn++)
				{
					if (sw[btn]) input[player, btn] = true;
				}
			}
		}

		void getPovSw(int p, bool[] sw)
		{
			// The angle is in hundredths of a degree clockwise from up, so 13500 sets down and
			// right. Any value not listed leaves all four flags false.
			int deg = DxLibDLL.DX.GetJoypadPOVState(p, 0);
			switch (deg)
			{
				case 31500:
					sw[BUTTON_LEFT] = true; sw[BUTTON_UP] = true;
					break;
				case 0:
					sw[BUTTON_UP] = true;
					break;
				case 4500:
					sw[BUTTON_RIGHT] = true; sw[BUTTON_UP] = true;
					break;
				case 9000:
					sw[BUTTON_RIGHT] = true;
					break;
				case 13500:
					sw[BUTTON_DOWN] = true; sw[BUTTON_RIGHT] = true;
					break;
				case 18000:
					sw[BUTTON_DOWN] = true;
					break;
				case 22500:
					sw[BUTTON_DOWN] = true; sw[BUTTON_LEFT] = true;
					break;
				case 27000:
					sw[BUTTON_LEFT] = true;
					break;
			}

		}

		void keyInput()
		{
			DxLibDLL.DX.GetHitKeyStateAll(out key[0]);
			// The keyboard feeds player 0 only: Z, X, C and V map to BUTTON_1 to BUTTON_4, and the
			// arrow keys map to the directions, all ORed onto the pad result.
			if (key[DxLibDLL.DX.KEY_INPUT_Z] == 1)
			{ input[0, BUTTON_1] = true; }
			if (key[DxLibDLL.DX.KEY_INPUT_X] == 1)
			{ input[0, BUTTON_2] = true; }
			if (key[DxLibDLL.DX.KEY_INPUT_C] == 1)
			{ input[0, BUTTON_3] = true; }
			if (key[DxLibDLL.DX.KEY_INPUT_V] == 1)
			{ input[0, BUTTON_4] = true; }
			if (key[DxLibDLL.DX.KEY_INPUT_RIGHT] == 1)
			{ input[0, BUTTON_RIGHT] = true; }
			if (key[DxLibDLL.DX.KEY_INPUT_LEFT] == 1)
			{ input[0, BUTTON_LEFT] = true; }
			if (key[DxLibDLL.DX.KEY_INPUT_UP] == 1)
			{ input[0, BUTTON_UP] = true; }
			if (key[DxLibDLL.DX.KEY_INPUT_DOWN] == 1)
			{ input[0, BUTTON_DOWN] = true; }
		}

		void longInputFunc()
		{
			for (int player = 0; player < PLAYERNUM; player++)
			{
				for (int button = 0; button < BUTTONNUM; button++)
				{
					if (input[player, button])
					{
						// For example, a button held for three frames reads 1, 2, 3, and a release
						// frame resets it to 0, so a value of 1 marks the frame a press began.
						longInput[player, button]++;
					}
					else longInput[player, button] = 0;
				}
			}
		}

		public bool getKeyOnOff(int knd)
		{
			// knd is a key code used as an index into the 256-entry keyboard snapshot.
			return ((key[knd]) == 1);
		}

		public bool getButtonOnOff(int player, int button)
		{
			return input[player, button];
		}

		public uint getlongInput(int player, int button)
		{
			return longInput[player, button];
		}


		/// <summary>
		/// キーコンフィグ値の初期化
		/// </summary>
		public void initialize()
		{
			// Only player 0 gets defaults: button i gets mask 1 << i, so with 16 buttons the masks
			// run from 0x0001 to 0x8000. Other players' rows keep what they hold, which is zero
			// for a fresh Input.
			int num = 0x02;
			keyConfigue[0, 0] = 0x01;
			for (int i = 1; i < BUTTONNUM; i++)
			{
				keyConfigue[0, i] = num;
				num *= 2;
			}
		}

		/// <summary>
		/// キーコンフィグ値を取得
		/// </summary>
		/// <param name="player">対象プレイヤー</param>
		/// <param name="buttonNum">対象ボタン</param>
		/// <returns>キーコード</returns>
		public short getKeyConfigNum(byte player, byte buttonNum)
		{
			// A mask that is zero, combines several bits or lies past the sixteenth entry matches
			// nothing and gives -1. Masks 0x0001 to 0x0008 give -4 to -1.
			byte num = 0;
			// Returns the bit index minus 4, the inverse of the + BUTTON_1 in keyConfigCtrl. Mask
			// 0x0010 gives 0 and 0x0020 gives 1.
			for (; num < 16 /* Max Num */; num++)
			{
				if (inputnum[num] == keyConfigue[player, buttonNum])
				{
					return (short)(num - 4);
				}
			}
			return -1;
		}

		/// <summary>
		/// キーコンフィグ値を設定
		/// </summary>
		/// <param name="player">対象プレイヤー</param>
		/// <param name="buttonNum">対象ボタン</param>
		/// <param name="setNum">入力中のキーコード</param>
		public void setKeyConfigNum(byte player, byte buttonNum, int setNum)
		{
			// There is no range check: player and buttonNum must be within the array bounds, and
			// padInput uses setNum as a mask exactly as given.
			keyConfigue[player, buttonNum] = setNum;
		}

		/// <summary>
		/// キーコンフィグ値を入力（通信なしの場合）
		/// </summary>
		/// <param name="buttonNum">対象ボタン</param>
		/// <returns>キー入力が行われたらtrue</returns>
		public bool keyConfigCtrl(byte buttonNum)
		{
			// Because the countdown is reset to 10 after each sample, the pad is read on calls 1,
			// 11, 21 and so on, and the calls in between return false.
			bool flag = false;
			if (keyConfigWait > 0) keyConfigWait--;
			if (keyConfigWait == 0)
			{
				keyConfigWait = 10;
				for (byte player = 0; player < PLAYERNUM; player++)
				{
					int padState;
					padState = DxLibDLL.DX.GetJoypadInputState(player + 1);
					for (byte num = 0; num < 16 /* Max Num */; num++)
					{
						// Only a pad state with exactly one of the first 16 bits set matches, so
						// holding two buttons binds nothing.
						if (padState == inputnum[num])
						{
							// buttonNum counts from BUTTON_1, so 0 binds button index 4, and the
							// sum must stay below BUTTONNUM. Every player whose pad matches is
							// rebound, and flag reports whether any player was.
							setKeyConfigNum(player, (byte)(buttonNum + BUTTON_1), inputnum[num]);
							flag = true;
						}
					}
				}
			}
			return flag;
		}

		public void loadKeyConfig()
		{
			// The dat folder must exist before initializeKeyConfig or saveKeyConfig can create the
			// file in it.
			System.IO.Directory.CreateDirectory("dat");

			System.IO.FileStream fs = null;
			try
			{
				System.IO.BinaryReader br;
				fs = new System.IO.FileStream("dat/keyconfig.dat", System.IO.FileMode.Open, System.IO.FileAccess.Read);
				br = new System.IO.BinaryReader(fs);
				// The layout is PLAYERNUM × BUTTONNUM Int32 values, player-major; with the
				// defaults 1 × 16 that is 64 bytes. The counts must match those used when the file
				// was written; a shorter file is closed and replaced by the defaults.
				for (byte i = 0; i < PLAYERNUM; i++)
				{
					for (byte num = 0; num < BUTTONNUM; num++)
					{
						keyConfigue[i, num] = br.ReadInt32();
					}
				}
				br.Close();
				fs.Close();
			}
			catch (System.IO.FileNotFoundException)
			{
				initializeKeyConfig();
			}
			catch (System.IO.EndOfStreamException)
			{
				// fs is closed so that initializeKeyConfig can recreate the same file. Values
				// already read stay in keyConfigue, and initialize then overwrites only player 0's
				// row.
				fs.Close();
				initializeKeyConfig();
			}
		}

		public void saveKeyConfig()
		{
			System.IO.FileStream fs;
			System.IO.BinaryWriter bw;
			// OpenOrCreate does not truncate, so the PLAYERNUM × BUTTONNUM Int32 values overwrite
			// the file from its start.
			fs = new System.IO.FileStream("dat/keyconfig.dat", System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write);
			bw = new System.IO.BinaryWriter(fs);
			for (byte i = 0; i < PLAYERNUM; i++)
			{
				for (byte num = 0; num < BUTTONNUM; num++)
				{
					bw.Write(keyConfigue[i, num]);
				}
			}
			bw.Close();
			fs.Close();
		}

		public void initializeKeyConfig()
		{
			System.IO.FileStream fs;
			System.IO.BinaryWriter bw;
			// Create truncates the file, and every row is written, including rows for players
			// other than 0, which initialize leaves untouched.
			fs = new System.IO.FileStream("dat/keyconfig.dat", System.IO.FileMode.Create, System.IO.FileAccess.Write);
			bw = new System.IO.BinaryWriter(fs);
			initialize();
			for (byte i = 0; i < PLAYERNUM; i++)
			{
				for (byte num = 0; num < BUTTONNUM; num++)
				{
					bw.Write(keyConfigue[i, num]);
				}
			}
			bw.Close();
			fs.Close();
		}
	}
}
