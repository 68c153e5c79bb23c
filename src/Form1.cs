/*
 * Option values pass from the four option objects and Input into the controls through showValues,
 * and back through buttonOK_Click. DX Library starts in Load, before timer1 first runs, and ends
 * on any close. Every 16 ms the timer polls the pad, lists the held slots in labelInput and gives
 * a pending Set a chance to finish. waitLine ties buttonSet_Click to the timer: Set marks a line,
 * and the tick that sees keyConfigCtrl succeed refreshes that line and clears the mark.
 */
namespace nspv_Option
{
	/// <summary>
	/// The option window. Shows the four option files and player 0's key config; OK writes them
	/// back, Default rewrites them with the defaults at once, and any other close saves nothing.
	/// </summary>
	partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Names for slots 0 to 3 in the timer's label; slot 5 is shown as "Button 2".
		/// </summary>
		readonly string[] directionNames = new string[] { "Down", "Left", "Right", "Up" };
		SoundOption sound;
		ReplayOption replay;
		DrawOption draw;
		ScreenOption screen;
		Input input;
		// The key config line that waits for a pad button, or -1.
		int waitLine = -1;

		public Form1()
		{
			InitializeComponent();
			// The option classes create their files but not this folder.
			System.IO.Directory.CreateDirectory("file");
			// Each option object is filled here, so the controls can be set from it next.
			sound = new SoundOption();
			replay = new ReplayOption();
			draw = new DrawOption();
			screen = new ScreenOption();
			input = new Input();
			showValues();
		}

		void showValues()
		{
			// NumericUpDown.Value throws if a value lies outside the designer's Minimum and
			// Maximum: 0 to 255, or -128 to 127 for numWaitbase.
			numBgmVol.Value = sound.BgmVol;
			numSeVol.Value = sound.SeVol;
			checkReplaySave.Checked = replay.ReplaySave;
			numFowardSpeed.Value = replay.FowardSpeed;
			numBlur.Value = draw.Blur;
			checkEffect.Checked = draw.Effect;
			checkVsync.Checked = draw.Vsync;
			numDrawdist.Value = draw.Drawdist;
			numWindowsize.Value = screen.Windowsize;
			numRotate.Value = screen.Rotate;
			checkQuickGameStart.Checked = screen.QuickGameStart;
			checkFrameInfo.Checked = screen.FrameInfo;
			numWaitbase.Value = screen.Waitbase;
			listKeyConfig.Items.Clear();
			// Line i is keyConfigCtrl's buttonNum i, slot i + BUTTON_1 of the 16.
			for (int line = 0; line < 12; line++)
			{
				listKeyConfig.Items.Add(keyConfigText(line));
			}
			listKeyConfig.SelectedIndex = 0;
		}

		string keyConfigText(int line)
		{
			return "Button " + (line + 1) + ": " + input.getKeyConfigNum(0, (byte)(line + Input.BUTTON_1));
		}

		void Form1_Load(object sender, System.EventArgs e)
		{
			// Load runs once the window handle exists, which SetUserWindow needs; the timer starts
			// only after DxLib_Init.
			DxLibDLL.DX.ChangeWindowMode(DxLibDLL.DX.TRUE);
			DxLibDLL.DX.SetUserWindow(Handle);
			DxLibDLL.DX.DxLib_Init();
			timer1.Start();
		}

		void Form1_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			DxLibDLL.DX.DxLib_End();
		}

		void timer1_Tick(object sender, System.EventArgs e)
		{
			input.inputTask();
			string text = "";
			for (int slot = 0; slot < 16; slot++)
			{
				if (input.getButtonOnOff(0, slot))
				{
					text += (slot < 4 ? directionNames[slot] : "Button " + (slot - 3)) + ": " + input.getlongInput(0, slot) + "  ";
				}
			}
			labelInput.Text = text;
			// keyConfigCtrl can take several ticks to return true; until then the line keeps
			// showing "...".
			if (waitLine >= 0 && input.keyConfigCtrl((byte)waitLine))
			{
				listKeyConfig.Items[waitLine] = keyConfigText(waitLine);
				waitLine = -1;
			}
		}

		void buttonSet_Click(object sender, System.EventArgs e)
		{
			// Restores the earlier pending line first, so at most one line shows "...".
			if (waitLine >= 0)
			{
				listKeyConfig.Items[waitLine] = keyConfigText(waitLine);
			}
			waitLine = listKeyConfig.SelectedIndex;
			listKeyConfig.Items[waitLine] = "Button " + (waitLine + 1) + ": ...";
		}

		void buttonOK_Click(object sender, System.EventArgs e)
		{
			// The controls' ranges keep these casts exact; for example, a Waitbase of -5 becomes
			// sbyte -5.
			sound.BgmVol = (byte)numBgmVol.Value;
			sound.SeVol = (byte)numSeVol.Value;
			replay.ReplaySave = checkReplaySave.Checked;
			replay.FowardSpeed = (byte)numFowardSpeed.Value;
			draw.Blur = (byte)numBlur.Value;
			draw.Effect = checkEffect.Checked;
			draw.Vsync = checkVsync.Checked;
			draw.Drawdist = (byte)numDrawdist.Value;
			screen.Windowsize = (byte)numWindowsize.Value;
			screen.Rotate = (byte)numRotate.Value;
			screen.QuickGameStart = checkQuickGameStart.Checked;
			screen.FrameInfo = checkFrameInfo.Checked;
			screen.Waitbase = (sbyte)numWaitbase.Value;
			// Nothing is written before this point, so a close without OK leaves the files as they
			// were; key assignments made by Set are written here too.
			sound.save();
			replay.save();
			draw.save();
			screen.save();
			input.saveKeyConfig();
			Close();
		}

		void buttonDefault_Click(object sender, System.EventArgs e)
		{
			// The tests show these calls rewrite the files with defaults at once; showValues then
			// reloads the controls from them.
			sound.initial();
			replay.initial();
			draw.initial();
			screen.initial();
			input.initializeKeyConfig();
			showValues();
		}
	}
}
