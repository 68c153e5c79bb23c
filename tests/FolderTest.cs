namespace nspv_Option.Tests
{
	/// <summary>
	/// The options keep their files under the working directory: each test runs in a new empty
	/// folder, and the stand-in's pad and key variables are cleared after it.
	/// </summary>
	public abstract class FolderTest : System.IDisposable
	{
		readonly string previous = System.Environment.CurrentDirectory;
		readonly string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName());

		protected FolderTest()
		{
			System.IO.Directory.CreateDirectory(folder);
			System.Environment.CurrentDirectory = folder;
		}

		public virtual void Dispose()
		{
			System.Environment.CurrentDirectory = previous;
			System.IO.Directory.Delete(folder, true);
			foreach (string name in new string[] { "DXLIB_PAD1", "DXLIB_POV1", "DXLIB_KEYS" })
			{
				System.Environment.SetEnvironmentVariable(name, null);
			}
		}
	}
}
