using System;
using System.IO;
using System.Net.Http;
using Android.App;
using Android.Graphics;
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
		void OpenProfile ()
		{
			phone.Tap ("mineTab");
			phone.Tap ("minea_rl");
			Assert.IsType<MineDetailActivity> (phone.Activity);
		}

		[Fact]
		public void TheProfilesChangesAreKeptAndShownAfterANewLogIn ()
		{
			var dcim = Path.Combine (dataDir, "sdcard", "DCIM");
			Directory.CreateDirectory (dcim);
			using (var file = File.Create (Path.Combine (dcim, "me.png")))
				Bitmap.CreateBitmap (120, 90, Bitmap.Config.Argb8888).Compress (Bitmap.CompressFormat.Png, 100, file);

			LogIn ("linmei01");
			OpenProfile ();
			phone.Tap ("nameLayout");
			phone.Type ("note_post_body_text", "林梅梅");
			phone.Tap ("note_talk_head_send_btn");
			phone.Tap ("descLayout");
			phone.Type ("ModifyStringEdit", "三年级语文老师");
			phone.Tap ("btn_ok");
			phone.Tap ("regionLayout");
			phone.Item ("selectRegion_list", 0);
			phone.Item ("selectRegion_list", 0);
			phone.Item ("selectRegion_list", 0);
			phone.Tap ("myIcon");
			phone.Item ("bottom_dialog_choices_list", 1);
			phone.Item ("gallery_list", 0);
			phone.Back ();

			LogOut ();
			LogInAgain ("linmei01");
			OpenProfile ();
			var screen = phone.Screen ();
			Assert.Contains ("nickName TextView \"林梅梅\"", screen);
			Assert.Contains ("descText TextView \"三年级语文老师\"", screen);
			Assert.Contains ("regionText TextView \"天河区\"", screen);
			var avatar = new HttpClient ().GetByteArrayAsync (AppData.Main.CurrUser.HeadPic).Result;
			var bitmap = BitmapFactory.DecodeByteArray (avatar, 0, avatar.Length, null);
			Assert.Equal (60, bitmap.Width);
			Assert.Equal (60, bitmap.Height);
		}

		[Fact]
		public void LoggingOutClosesTheScreensAndShowsLogInWithTheUserCodeKept ()
		{
			LogIn ("linmei01");
			LogOut ();

			Assert.IsType<LoginActivity> (Assert.Single (ActivityThread.Activities));
			Assert.Contains ("userNameEdit EditText \"linmei01\"", phone.Screen ());
			Assert.Equal ("", AppData.Main.UserToken.Token ?? "");
		}
	}
}
