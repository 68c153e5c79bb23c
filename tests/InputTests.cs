/*
 * These tests check Input and the option classes without the window. Each test sets DXLIB_PAD1,
 * DXLIB_POV1 and DXLIB_KEYS, which GetJoypadInputState, GetJoypadPOVState and GetHitKeyStateAll
 * read again on every call, so a change takes effect at the next inputTask or keyConfigCtrl.
 */
namespace nspv_Option.Tests
{
	[Xunit.Collection("files")]
	public class InputTests : FolderTest
	{
		[Xunit.Fact]
		public void inputTaskMergesPadHatAndKeysAndCountsHolds()
		{
			Input input = new Input();
			// 4128 is bits 5 and 12, read back as BUTTON_2 and BUTTON_9. A hat angle of 4500 is 45
			// degrees, which turns on both Up and Right but not Left. Key 44 is KEY_INPUT_Z, which
			// sets BUTTON_1.
			System.Environment.SetEnvironmentVariable("DXLIB_PAD1", "4128");
			System.Environment.SetEnvironmentVariable("DXLIB_POV1", "4500");
			System.Environment.SetEnvironmentVariable("DXLIB_KEYS", "44");
			input.inputTask();
			Xunit.Assert.True(input.getButtonOnOff(0, Input.BUTTON_2));
			Xunit.Assert.True(input.getButtonOnOff(0, Input.BUTTON_RIGHT));
			Xunit.Assert.True(input.getButtonOnOff(0, Input.BUTTON_UP));
			Xunit.Assert.True(input.getButtonOnOff(0, Input.BUTTON_1));
			Xunit.Assert.False(input.getButtonOnOff(0, Input.BUTTON_LEFT));
			Xunit.Assert.False(input.getButtonOnOff(0, Input.BUTTON_3));
			Xunit.Assert.True(input.getButtonOnOff(0, Input.BUTTON_9));
			Xunit.Assert.False(input.getButtonOnOff(0, Input.BUTTON_8));
			// getlongInput counts consecutive inputTask calls with the button held: 1, then 2,
			// then 0 once it is released.
			Xunit.Assert.Equal(1u, input.getlongInput(0, Input.BUTTON_2));
			input.inputTask();
			Xunit.Assert.Equal(2u, input.getlongInput(0, Input.BUTTON_2));
			System.Environment.SetEnvironmentVariable("DXLIB_PAD1", null);
			input.inputTask();
			Xunit.Assert.Equal(0u, input.getlongInput(0, Input.BUTTON_2));
		}

		[Xunit.Fact]
		public void keyConfigTakesSingleBitsOnlyAndPollsEveryTenCalls()
		{
			Input input = new Input();
			Xunit.Assert.Equal(1, input.getKeyConfigNum(0, Input.BUTTON_2));
			input.setKeyConfigNum(0, Input.BUTTON_2, 0);
			// A mask of 0, or one with two bits such as 0x30, reads back as -1.
			Xunit.Assert.Equal(-1, input.getKeyConfigNum(0, Input.BUTTON_2));
			input.setKeyConfigNum(0, Input.BUTTON_2, 0x30);
			Xunit.Assert.Equal(-1, input.getKeyConfigNum(0, Input.BUTTON_2));

			// The first call sees two bits set, and calls 2 to 10 with single bit 7 return false
			// while BUTTON_1 stays 0. Only the 11th call assigns bit 7, which reads back as 3.
			System.Environment.SetEnvironmentVariable("DXLIB_PAD1", "48");
			Xunit.Assert.False(input.keyConfigCtrl(0));
			System.Environment.SetEnvironmentVariable("DXLIB_PAD1", "128");
			for (int call = 2; call <= 10; call++)
			{
				Xunit.Assert.False(input.keyConfigCtrl(0));
			}
			Xunit.Assert.Equal(0, input.getKeyConfigNum(0, Input.BUTTON_1));
			Xunit.Assert.True(input.keyConfigCtrl(0));
			Xunit.Assert.Equal(3, input.getKeyConfigNum(0, Input.BUTTON_1));
		}

		[Xunit.Fact]
		public void missingFilesGetDefaultsAndScreenOptionReadsBack()
		{
			System.IO.Directory.CreateDirectory("file");
			new SoundOption();
			new ReplayOption();
			new DrawOption();
			ScreenOption screen = new ScreenOption();
			new Input();
			Xunit.Assert.Equal(new byte[] { 230, 200 }, System.IO.File.ReadAllBytes("file/op1.dat"));
			Xunit.Assert.Equal(new byte[] { 1, 4 }, System.IO.File.ReadAllBytes("file/op2.dat"));
			Xunit.Assert.Equal(new byte[] { 2, 1, 1, 1 }, System.IO.File.ReadAllBytes("file/op3.dat"));
			Xunit.Assert.Equal(new byte[] { 0, 0, 0, 0, 0xFF }, System.IO.File.ReadAllBytes("file/op6.dat"));
			byte[] keys = System.IO.File.ReadAllBytes("dat/keyconfig.dat");
			// 64 bytes hold sixteen four-byte masks; the last one, at byte 60, defaults to 0x8000.
			Xunit.Assert.Equal(64, keys.Length);
			Xunit.Assert.Equal(0x8000, System.BitConverter.ToInt32(keys, 60));

			screen.Windowsize = 2;
			screen.FrameInfo = true;
			screen.save();
			// A new ScreenOption reads back the file saved just before; Waitbase keeps its default
			// of -1.
			ScreenOption read = new ScreenOption();
			Xunit.Assert.Equal(2, read.Windowsize);
			Xunit.Assert.True(read.FrameInfo);
			Xunit.Assert.Equal(-1, read.Waitbase);
		}
	}
}
