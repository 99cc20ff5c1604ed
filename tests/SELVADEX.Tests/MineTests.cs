using System;
using Android.App;
using JG.AppCore;
using SELVADEX.APP;
using Xunit;

namespace SELVADEX.Tests
{
	/// <summary>
	/// The Mine section on the Device: profile, account, addresses, settings, QR code, cache, about, privacy,
	/// log-out, against the backend's stand-in.
	/// </summary>
	[Collection ("AppData.Main")]
	public class MineTests : PhoneOnServer
	{
		[Fact]
		public void LoggingOutClosesTheScreensAndShowsLogInWithTheUserCodeKept ()
		{
			LogIn ("linmei01");
			phone.Tap ("mineTab");
			phone.Tap ("mine_logintv");

			Assert.IsType<LoginActivity> (Assert.Single (ActivityThread.Activities));
			Assert.Contains ("userNameEdit EditText \"linmei01\"", phone.Screen ());
			Assert.Equal ("", AppData.Main.UserToken.Token ?? "");
		}
	}
}
