// Stand-in for DxLibDotNet.dll, the .NET wrapper of DX Library, which needs Windows and DirectX
// and reads a real pad. It holds only the members that the program calls. A run feeds it the
// pad and the keyboard through environment variables, read again on every call:
// DXLIB_PAD1 holds pad 1's button bits as a decimal number, DXLIB_POV1 its hat angle in
// hundredths of a degree, and DXLIB_KEYS the pressed key codes, decimal and comma-separated.
namespace DxLibDLL
{
	public static class DX
	{
		public const int TRUE = 1;
		public const int KEY_INPUT_Z = 44;
		public const int KEY_INPUT_X = 45;
		public const int KEY_INPUT_C = 46;
		public const int KEY_INPUT_V = 47;
		public const int KEY_INPUT_UP = 200;
		public const int KEY_INPUT_LEFT = 203;
		public const int KEY_INPUT_RIGHT = 205;
		public const int KEY_INPUT_DOWN = 208;

		static int read(string name, int unset)
		{
			string value = System.Environment.GetEnvironmentVariable(name);
			return value == null ? unset : int.Parse(value);
		}

		public static int GetJoypadInputState(int InputType)
		{
			return read("DXLIB_PAD" + InputType, 0);
		}

		public static int GetJoypadPOVState(int InputType, int POVNumber)
		{
			return read("DXLIB_POV" + InputType, -1);
		}

		/// <summary>
		/// KeyStateBuf is the first byte of a 256-byte buffer; all 256 bytes are filled.
		/// </summary>
		public static unsafe int GetHitKeyStateAll(out byte KeyStateBuf)
		{
			KeyStateBuf = 0;
			string keys = System.Environment.GetEnvironmentVariable("DXLIB_KEYS") ?? "";
			fixed (byte* buf = &KeyStateBuf)
			{
				for (int i = 0; i < 256; i++)
				{
					buf[i] = 0;
				}
				foreach (string code in keys.Split(new char[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries))
				{
					buf[int.Parse(code)] = 1;
				}
			}
			return 0;
		}

		public static int ChangeWindowMode(int Flag)
		{
			return 0;
		}

		public static int SetUserWindow(System.IntPtr WindowHandle)
		{
			return 0;
		}

		public static int DxLib_Init()
		{
			return 0;
		}

		public static int DxLib_End()
		{
			return 0;
		}
	}
}
