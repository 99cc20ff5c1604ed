using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Device;
using JG.AppCore;
using Microsoft.AspNetCore.Builder;
using SELVADEX.APP;
using SELVADEX.BL;
using Xunit;

namespace SELVADEX.Tests
{
	/// <summary>
	/// The start path on the Device: GuidActivity, sign-up, LoginActivity and HomeActivity, against the
	/// backend's stand-in started in-process on a free loopback port, with a fresh phone data folder.
	/// </summary>
	[Collection ("AppData.Main")]
	public class StartPathTests : PhoneOnServer
	{
		[Fact]
		public void ANewUserSignsUpLogsInAndSeesTheHomeScreenAndItsSections ()
		{
			PassTheGuide ();
			phone.Tap ("registAccText");
			phone.Type ("phoNoEdit", "13900000021");
			phone.Tap ("nextBtn");
			phone.Type ("tvCode", SentCode ("13900000021"));
			phone.Tap ("nextBtn");
			phone.Type ("nameEdit", "李雷");
			phone.Type ("psdEdit", "secret1");
			phone.Type ("confirmPsdEdit", "secret1");
			phone.Tap ("regionText");
			phone.Item ("selectRegion_list", 0);
			phone.Item ("selectRegion_list", 1);
			phone.Item ("selectRegion_list", 0);
			Assert.Contains ("regionText TextView \"广东省 深圳市 南山区\"", phone.Screen ());
			phone.Tap ("okButton");
			Assert.Contains ("注册成功", phone.Screen ());
			phone.Tap ("leftBtn");

			var home = Assert.IsType<HomeActivity> (phone.Activity);
			Assert.Equal ("李雷", AppData.Main.CurrUser.UserName);
			Assert.IsType<SessionActivity> (home.CurrentActivity);
			phone.Tap ("contactTab");
			Assert.IsType<ContactActivity> (home.CurrentActivity);
			phone.Tap ("discoverTab");
			Assert.IsType<DiscoverActivity> (home.CurrentActivity);
			phone.Tap ("mineTab");
			Assert.IsType<MineActivity> (home.CurrentActivity);

			// The next start finds the kept log-in and goes straight home.
			phone.Start (typeof (GuidActivity));
			Assert.IsType<HomeActivity> (phone.Activity);
		}

		[Fact]
		public void AWrongPasswordShowsTheAppsOwnErrorAndStaysOnLogIn ()
		{
			PassTheGuide ();
			phone.Type ("userNameEdit", "13800000001");
			phone.Type ("passordEdit", "wrong1");
			phone.Tap ("loginBtn");
			Assert.Contains ("-- toast \"账号或密码错误\"", phone.Screen ());
			Assert.IsType<LoginActivity> (phone.Activity);

			phone.Type ("passordEdit", "abc123");
			phone.Tap ("loginBtn");
			Assert.IsType<HomeActivity> (phone.Activity);
		}

		[Fact]
		public void AForgottenPasswordIsResetWithTheTextedCodeAndTheNewOneLogsIn ()
		{
			PassTheGuide ();
			phone.Tap ("forgetPsdText");
			phone.Type ("phoNoEdit", "13800000003");
			phone.Tap ("nextBtn");
			phone.Type ("tvCode", SentCode ("13800000003"));
			phone.Tap ("nextBtn");
			phone.Type ("psdEdit", "secret3");
			phone.Type ("psdConfirmEdit", "secret4");
			phone.Tap ("okButton");
			Assert.Contains ("-- toast \"两次输入不一致\"", phone.Screen ());
			phone.Type ("psdConfirmEdit", "secret3");
			phone.Tap ("okButton");
			Assert.Contains ("content TextView \"重置密码成功\"", phone.Screen ());
			phone.Tap ("leftBtn");
			Assert.IsType<LoginActivity> (phone.Activity);
			LogInAgain ("zhaolei03", "secret3");
		}
	}
}
