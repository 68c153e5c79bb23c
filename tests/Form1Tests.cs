/*
 * These tests drive the real window inside a fresh folder. Pad input comes from DXLIB_PAD1, set
 * before open so the first timer ticks already see it. The helpers find controls by their designer
 * names, and tickUntil pumps messages so timer1_Tick runs on the test thread. The checks read the
 * option controls, the key config lines and the raw bytes of the saved files.
 */
namespace nspv_Option.Tests
{
	/// <summary>
	/// Tests in one xUnit collection run one at a time; the working directory and the environment
	/// variables are process-wide.
	/// </summary>
	[Xunit.Collection("files")]
	public class Form1Tests : FolderTest
	{
		Form1 form;

		void open()
		{
			form = new Form1();
			// Show raises Load, which starts DX Library and timer1; without it no tick ever runs.
			form.Show();
		}

		T find<T>(string name) where T : System.Windows.Forms.Control
		{
			// Searches nested controls too, since most of them sit inside group boxes; an unknown
			// name throws on [0].
			return (T)form.Controls.Find(name, true)[0];
		}

		decimal number(string name)
		{
			// "BgmVol" looks up numBgmVol.
			return find<System.Windows.Forms.NumericUpDown>("num" + name).Value;
		}

		object keyConfigLine(int line)
		{
			return find<System.Windows.Forms.ListBox>("listKeyConfig").Items[line];
		}

		void click(string name)
		{
			find<System.Windows.Forms.Button>(name).PerformClick();
		}

		/// <summary>
		/// Lets the window's timer tick until done holds, for at most 10 seconds.
		/// </summary>
		void tickUntil(System.Func<bool> done)
		{
			// DoEvents delivers the timer's messages. The 10-second limit stops a failing test
			// from hanging, and the caller asserts afterwards because timing out raises no error.
			System.DateTime end = System.DateTime.Now.AddSeconds(10);
			while (!done() && System.DateTime.Now < end)
			{
				System.Windows.Forms.Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
		}

		public override void Dispose()
		{
			// The form goes first, before the base class deletes the folder and clears the
			// variables.
			form.Dispose();
			base.Dispose();
		}

		[Xunit.Fact]
		public void startShowsTheDefaultsItWrote()
		{
			open();
			Xunit.Assert.Equal(230m, number("BgmVol"));
			Xunit.Assert.Equal(200m, number("SeVol"));
			Xunit.Assert.True(find<System.Windows.Forms.CheckBox>("checkReplaySave").Checked);
			Xunit.Assert.Equal(4m, number("FowardSpeed"));
			Xunit.Assert.Equal(2m, number("Blur"));
			Xunit.Assert.Equal(-1m, number("Waitbase"));
			Xunit.Assert.Equal("Button 1: 0", keyConfigLine(0));
			foreach (string file in new string[] { "file/op1.dat", "file/op2.dat", "file/op3.dat", "file/op6.dat", "dat/keyconfig.dat" })
			{
				Xunit.Assert.True(System.IO.File.Exists(file), file);
			}
		}

		[Xunit.Fact]
		public void okSavesEveryOption()
		{
			open();
			string[] names = { "BgmVol", "SeVol", "FowardSpeed", "Blur", "Drawdist", "Windowsize", "Rotate", "Waitbase" };
			// Every value fits its control's range; -5 exercises the signed Waitbase.
			decimal[] values = { 100, 101, 7, 3, 5, 2, 1, -5 };
			for (int i = 0; i < names.Length; i++)
			{
				find<System.Windows.Forms.NumericUpDown>("num" + names[i]).Value = values[i];
			}
			find<System.Windows.Forms.CheckBox>("checkReplaySave").Checked = false;
			find<System.Windows.Forms.CheckBox>("checkEffect").Checked = false;
			find<System.Windows.Forms.CheckBox>("checkVsync").Checked = false;
			find<System.Windows.Forms.CheckBox>("checkQuickGameStart").Checked = true;
			find<System.Windows.Forms.CheckBox>("checkFrameInfo").Checked = true;
			click("buttonOK");
			Xunit.Assert.True(form.IsDisposed);
			Xunit.Assert.Equal(new byte[] { 100, 101 }, System.IO.File.ReadAllBytes("file/op1.dat"));
			// A false check box is written as 0, so op2 holds ReplaySave 0 followed by speed 7.
			Xunit.Assert.Equal(new byte[] { 0, 7 }, System.IO.File.ReadAllBytes("file/op2.dat"));
			Xunit.Assert.Equal(new byte[] { 3, 0, 0, 5 }, System.IO.File.ReadAllBytes("file/op3.dat"));
			// Waitbase -5 is stored as its two's-complement byte, 0xFB.
			Xunit.Assert.Equal(new byte[] { 2, 1, 1, 1, 0xFB }, System.IO.File.ReadAllBytes("file/op6.dat"));
		}

		[Xunit.Fact]
		public void setAssignsThePressedPadButton()
		{
			// 32 is bit 5; the line shows 1 because counting starts at bit 4, the same way 0x10
			// shows 0.
			System.Environment.SetEnvironmentVariable("DXLIB_PAD1", "32");
			open();
			click("buttonSet");
			tickUntil(() => "Button 1: 1".Equals(keyConfigLine(0)));
			Xunit.Assert.Equal("Button 1: 1", keyConfigLine(0));
			click("buttonOK");
			// Byte 16 of keyconfig.dat holds the Button 1 mask the test checks.
			Xunit.Assert.Equal(0x20, System.BitConverter.ToInt32(System.IO.File.ReadAllBytes("dat/keyconfig.dat"), 16));
		}

		[Xunit.Fact]
		public void defaultRestoresFilesAndControls()
		{
			// The option classes do not create this folder themselves.
			System.IO.Directory.CreateDirectory("file");
			SoundOption sound = new SoundOption();
			sound.BgmVol = 9;
			sound.save();
			ScreenOption screen = new ScreenOption();
			screen.Waitbase = 5;
			screen.save();
			Input input = new Input();
			input.setKeyConfigNum(0, Input.BUTTON_1, 0x100);
			input.saveKeyConfig();
			open();
			Xunit.Assert.Equal("Button 1: 4", keyConfigLine(0));
			find<System.Windows.Forms.CheckBox>("checkEffect").Checked = false;
			click("buttonDefault");
			Xunit.Assert.Equal(230m, number("BgmVol"));
			Xunit.Assert.Equal(-1m, number("Waitbase"));
			Xunit.Assert.True(find<System.Windows.Forms.CheckBox>("checkEffect").Checked);
			Xunit.Assert.Equal("Button 1: 0", keyConfigLine(0));
			Xunit.Assert.Equal(new byte[] { 230, 200 }, System.IO.File.ReadAllBytes("file/op1.dat"));
			// Byte 4 of op6.dat is Waitbase; 0xFF is the default -1.
			Xunit.Assert.Equal(0xFF, System.IO.File.ReadAllBytes("file/op6.dat")[4]);
			Xunit.Assert.Equal(0x10, System.BitConverter.ToInt32(System.IO.File.ReadAllBytes("dat/keyconfig.dat"), 16));
		}

		[Xunit.Fact]
		public void timerShowsHeldPadButtons()
		{
			System.Environment.SetEnvironmentVariable("DXLIB_PAD1", "32");
			open();
			System.Windows.Forms.Label label = find<System.Windows.Forms.Label>("labelInput");
			// With the default config, pad bit 5 lands on slot 5, which the label names "Button
			// 2".
			tickUntil(() => label.Text.Contains("Button 2: "));
			Xunit.Assert.Contains("Button 2: ", label.Text);
		}
	}
}
