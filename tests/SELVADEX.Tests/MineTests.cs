using System;
using System.IO;
using System.Net.Http;
using Android.App;
using Android.Graphics;
using JG.AppCore;
using SELVADEX.APP;
using SELVADEX.BL;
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
		public void TheUserCodeIsSetOnceAndATakenOneIsRefused ()
		{
			LogIn ("13800000002");
			OpenProfile ();
			phone.Tap ("accAndPsdLayout");
			phone.Tap ("minead_ucodelayout");
			phone.Tap ("leftBtn");
			phone.Type ("minedetailalterpsd_edit3", "linmei01");
			phone.Tap ("minedetailalterpsd_okBtn");
			Assert.Contains ("-- toast \"该优信号已被使用\"", phone.Screen ());
			phone.Type ("minedetailalterpsd_edit3", "wangfang02");
			phone.Tap ("minedetailalterpsd_okBtn");
			Assert.IsType<MineDetailAccAndPsdActivity> (phone.Activity);
			Assert.DoesNotContain ("minead_ucodelayout", phone.Screen ());

			phone.Back ();
			phone.Back ();
			LogOut ();
			LogInAgain ("wangfang02");
		}

		[Fact]
		public void TheAccountsPasswordAndMobileNumberChange ()
		{
			LogIn ("13800000002");
			OpenProfile ();
			phone.Tap ("accAndPsdLayout");
			phone.Tap ("minead_passwordtext");
			phone.Type ("minedetailalterpsd_oldpsd", "wrong1");
			phone.Type ("minedetailalterpsd_newpsd", "secret2");
			phone.Type ("minedetailalterpsd_newpsd2", "secret2");
			phone.Tap ("minedetailalterpsd_okBtn");
			Assert.Contains ("-- toast \"原密码错误\"", phone.Screen ());
			phone.Type ("minedetailalterpsd_oldpsd", "abc123");
			phone.Tap ("minedetailalterpsd_okBtn");
			Assert.IsType<MineDetailAccAndPsdActivity> (phone.Activity);
			phone.Back ();

			phone.Tap ("phoLayout");
			phone.Type ("psdInput", "secret2");
			phone.Type ("phoNoInput", "13900000078");
			phone.Tap ("nextBtn");
			phone.Type ("codeEdit", SentCode ("13900000078"));
			phone.Tap ("nextBtn");
			Assert.Contains ("phoNo TextView \"13900000078\"", phone.Screen ());
			phone.Back ();

			LogOut ();
			LogInAgain ("13900000078", "secret2");
		}

		[Fact]
		public void AddressesAreAddedAlteredAndDeleted ()
		{
			LogIn ("linmei01");
			OpenProfile ();
			phone.Tap ("addressLayout");
			phone.Item ("listview", 2);
			phone.Type ("Name_et", "林梅");
			phone.Type ("Mobile_et", "13800000001");
			phone.Type ("Address_et", "天河路1号");
			phone.Type ("PostalCode_et", "510000");
			phone.Tap ("save_bt");
			Assert.Contains ("-- toast \"请选择区域\"", phone.Screen ());
			phone.Tap ("areaLay");
			phone.Item ("selectRegion_list", 0);
			phone.Item ("selectRegion_list", 0);
			phone.Item ("selectRegion_list", 0);
			phone.Tap ("save_bt");
			phone.Back ();
			phone.Back ();

			LogOut ();
			LogInAgain ("linmei01");
			OpenProfile ();
			phone.Tap ("addressLayout");
			Assert.Contains ("[2] 林梅 | 天河路1号", phone.Screen ());
			phone.Item ("listview", 2);
			phone.Type ("Address_et", "天河路2号");
			phone.Tap ("save_bt");
			Assert.Contains ("[2] 林梅 | 天河路2号", phone.Screen ());
			phone.Item ("listview", 2);
			phone.Tap ("del_bt");
			Assert.Contains ("[2] 新增地址", phone.Screen ());

			// The list's request fails: the page says so, the app goes on.
			phone.Back ();
			server.StopAsync ().Wait ();
			phone.Tap ("addressLayout");
			Assert.IsType<MineAdrListActivity> (phone.Activity);
			Assert.Contains ("-- toast \"网络连接失败，请检查网络\"", phone.Screen ());
		}

		[Fact]
		public void TheMessageSettingsAndPushTimeAreKeptByTheServer ()
		{
			LogIn ("linmei01");
			phone.Tap ("mineTab");
			phone.Tap ("mines_push");
			phone.Tap ("MineMsgSetting_VoiceAllowFrame");
			phone.Tap ("MineMsgSetting_PushTimeFrame");
			Assert.DoesNotContain ("MineMsgSettingTime_StartTimeFrame", phone.Screen ());
			phone.Tap ("MineMsgSettingTime_AllDayFrame");
			phone.Tap ("MineMsgSettingTime_StartTimeFrame");
			phone.Type ("timepicker_hour", "21");
			phone.Type ("timepicker_minute", "30");
			phone.Tap ("timepicker_set");
			phone.Tap ("app_base_head_ok");
			phone.Tap ("MineMsgSetting_Save");

			LogOut ();
			LogInAgain ("linmei01");
			phone.Tap ("mineTab");
			phone.Tap ("mines_push");
			Assert.Contains ("MineMsgSetting_VoiceAllowCheck CheckBox [ ]", phone.Screen ());
			phone.Tap ("MineMsgSetting_PushTimeFrame");
			Assert.Contains ("MineMsgSettingTime_StartTextView TextView \"21:30\"", phone.Screen ());
		}

		[Fact]
		public void MyQRCodeIsMadeFromMyCardAndDecodesBackToIt ()
		{
			LogIn ("linmei01");
			OpenProfile ();
			phone.Tap ("MyQRLayout");

			var qr = Assert.IsType<QRCodeActivity> (phone.Activity).FindViewById<Android.Widget.ImageView> (Resource.Id.qr_img).ImageBitmap;
			var png = new MemoryStream ();
			qr.Compress (Bitmap.CompressFormat.Png, 100, png);
			var image = StbImageSharp.ImageResult.FromMemory (png.ToArray (), StbImageSharp.ColorComponents.RedGreenBlueAlpha);
			var text = new ZXing.BarcodeReaderGeneric ().Decode (new ZXing.RGBLuminanceSource (image.Data, image.Width, image.Height, ZXing.RGBLuminanceSource.BitmapFormat.RGBA32)).Text;
			Assert.StartsWith ("http://www.qrlink.example/r.html?url=selvadex://vcard?type=contact&userid=10001&username=林梅&usercode=linmei01", text);
			Assert.Contains ("text1 TextView \"林梅\"", phone.Screen ());
		}

		[Fact]
		public void ClearingTheCacheClearsAndClearingAllLogsOut ()
		{
			LogIn ("linmei01");
			phone.Tap ("mineTab");
			phone.Tap ("mines_clearalllayout");
			phone.Tap ("minea_clearpiclay");
			Assert.Contains ("-- toast \"清除图片缓存成功\"", phone.Screen ());
			phone.Tap ("minea_clearalllay");
			Assert.IsType<LoginActivity> (phone.Activity);
		}

		[Fact]
		public void TheAboutScreenOffersTheNewVersionDownloadsItAndLogsOut ()
		{
			LogIn ("linmei01");
			phone.Tap ("mineTab");
			phone.Tap ("mines_aboutlayout");
			phone.Tap ("minea_share");
			Assert.Contains ("content TextView \"1.1.0：二维码名片\"", phone.Screen ());
			phone.Tap ("leftBtn");

			Assert.IsType<LoginActivity> (phone.Activity);
			Assert.StartsWith ("SELVADEX 1.1.0", File.ReadAllText (Path.Combine (dataDir, "sdcard", "Download", "SELVADEX-1.1.0.apk")));
		}

		[Fact]
		public void ThePrivacySettingsAreKeptByTheServer ()
		{
			LogIn ("linmei01");
			OpenProfile ();
			phone.Tap ("accAndPsdLayout");
			phone.Tap ("minead_yinsitext");
			phone.Tap ("minedetailyinsi_findme_layout");
			phone.Tap ("minedetailyinsi_okBtn");
			phone.Back ();
			phone.Back ();

			LogOut ();
			LogInAgain ("linmei01");
			OpenProfile ();
			phone.Tap ("accAndPsdLayout");
			phone.Tap ("minead_yinsitext");
			Assert.Contains ("minedetailyinsi_Findme CheckBox [ ]", phone.Screen ());
			Assert.Contains ("minedetailyinsi_recommend CheckBox [x]", phone.Screen ());

			// Another user's 添加好友 search does not find her.
			LogInOnAnotherPhone ("zhaolei03");
			phone.Tap ("contactTab");
			phone.Item ("tip_lv", 1);
			phone.Item ("expandableListView", 0);
			phone.Type ("pop_edit", "linmei01");
			phone.Tap ("head_submit_btn");
			Assert.Contains ("[0] 没有找到该用户", phone.Screen ());
		}

		[Fact]
		public void ADeniedAccessTokenEndsTheSessionOnTheLogInScreen ()
		{
			LogIn ("linmei01");
			AppData.Main.UserToken.Token = "expired";
			phone.Pull ("session_directorys");

			Assert.IsType<LoginActivity> (Assert.Single (ActivityThread.Activities));
			Assert.Contains ("userNameEdit EditText \"linmei01\"", phone.Screen ());
		}

		[Fact]
		public void LoggingOutUnbindsThePhoneClosesTheScreensAndShowsLogInWithTheUserCodeKept ()
		{
			LogIn ("linmei01");
			Assert.Matches ("\\[push\\] 10001 林梅: phone \\S+ bound", sms.ToString ());
			Assert.DoesNotContain ("unbound", sms.ToString ());
			LogOut ();
			phone.Wait ();
			Assert.Matches ("\\[push\\] 10001 林梅: phone \\S+ unbound", sms.ToString ());

			Assert.IsType<LoginActivity> (Assert.Single (ActivityThread.Activities));
			Assert.Contains ("userNameEdit EditText \"linmei01\"", phone.Screen ());
			Assert.Equal ("", AppData.Main.UserToken.Token ?? "");
		}
	}
}
