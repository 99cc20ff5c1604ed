using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace SELVADEX.Tests
{
	/// <summary>The tests keep the phone's data (local database, preferences) in a folder of their own.</summary>
	static class TestDataDir
	{
		[ModuleInitializer]
		internal static void Init ()
		{
			Environment.SetEnvironmentVariable ("SELVADEX_DATA_DIR", Path.Combine (Path.GetTempPath (), "selvadex-tests-" + Guid.NewGuid ().ToString ("N")));
		}
	}
}
