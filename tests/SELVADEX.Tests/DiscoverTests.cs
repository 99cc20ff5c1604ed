using System;
using System.IO;
using System.Linq;
using JG.AppCore;
using SELVADEX.APP;
using SELVADEX.BL;
using Xunit;

namespace SELVADEX.Tests
{
	/// <summary>
	/// The discover section, public accounts and the QR scanner on the Device, from the program's start, against the backend's
	/// stand-in (its seed: the system account SELVADEX团队 that every user follows, 广州教育发布 and 亲子阅读, the dynamic menu).
	/// </summary>
	[Collection ("AppData.Main")]
	public class DiscoverTests : PhoneOnServer
	{
		[Fact]
		public void TheDiscoverMenuComesFromTheServerAndAWebItemOpensTheInnerBrowserWithTheToken ()
		{
			LogIn ("linmei01");
			phone.Tap ("discoverTab");
			var screen = phone.Screen ();
			Assert.Contains ("[0] 扫一扫", screen);
			Assert.Contains ("[1] 校园资讯", screen);
			Assert.Contains ("[2] 成长记录 | 新", screen);

			phone.Item ("disc_list", 2);
			var browser = Assert.IsType<UXInnerBrowser> (phone.Activity);
			Assert.Equal ("http://www.example.com/selvadex/growth.htm?UrlNeedToken=1&AccessToken=" + AppData.Main.UserToken.Token,
				browser.Intent.GetStringExtra (ActivityDataKey.HomeUrlKey));
		}

		[Fact]
		public void AccountsByTagAndBySearchAndAFollowedAccountShowsInTheUsersListAndTheSessionsUntilUnfollowed ()
		{
			LogIn ("linmei01");
			phone.Tap ("contactTab");
			phone.Item ("tip_lv", 4);
			Assert.IsType<DingYueContactActivity> (phone.Activity);
			Assert.Contains ("暂无订阅号", phone.Screen ());

			phone.Tap ("moreBtn");
			Assert.IsType<DYCategoryActivity> (phone.Activity);
			Assert.Contains ("[2] 广州教育发布 | 广州市的教育资讯", phone.Screen ());   // 本地: the user's region
			phone.Tap ("生活");
			Assert.Contains ("[2] 亲子阅读 | 每天一本好书", phone.Screen ());
			Assert.DoesNotContain ("广州教育发布", phone.Screen ());

			phone.Tap ("topRightBtn");
			phone.Tap ("saveBtn");
			Assert.Contains ("-- toast \"提示请输入订阅号名称\"", phone.Screen ());
			phone.Type ("editText1", "教育");
			phone.Tap ("saveBtn");
			Assert.Contains ("[0] 广州教育发布 | 广州市的教育资讯", phone.Screen ());
			phone.Item ("listView1", 0);
			Assert.Contains ("FinalNameText TextView \"广州教育发布\"", phone.Screen ());
			phone.Tap ("FollowBtn");
			Assert.IsType<PMActivity> (phone.Activity);
			Assert.Contains ("-- toast \"成功关注\"", phone.Screen ());
			for (int i = 0; i < 4; i++)   // the chat, the detail, the search, the tags
				phone.Back ();
			Assert.Contains ("[1] 广州教育发布", phone.Screen ());
			phone.Back ();
			phone.Tap ("sessionTab");
			Assert.Contains ("] 广州教育发布 | 春季开学通知", phone.Screen ());

			// Unfollowed on its detail (from its chat); the system account's detail offers no 取消关注.
			phone.Tap ("广州教育发布");
			phone.Tap ("pmMoreBtn");
			phone.Tap ("CancelFollowBtn");
			phone.Tap ("确定");
			Assert.IsType<HomeActivity> (phone.Activity);
			Assert.DoesNotContain ("广州教育发布", phone.Screen ());
			phone.Tap ("SELVADEX团队");
			phone.Tap ("pmMoreBtn");
			Assert.Contains ("FinalNameText TextView \"SELVADEX团队\"", phone.Screen ());
			Assert.DoesNotContain ("CancelFollowBtn", phone.Screen ());
		}

		[Fact]
		public void AnAccountsChatShowsItsHistoryAndMenuOnceFollowedFromItsTag ()
		{
			LogIn ("linmei01");
			phone.Tap ("contactTab");
			phone.Item ("tip_lv", 4);
			phone.Tap ("moreBtn");
			phone.Item ("of_mp_dropdown_list_view", 2);   // MPFragment's list: 广州教育发布
			phone.Tap ("FollowBtn");
			var screen = phone.Screen ();
			Assert.Contains ("[2] 01-10 09:00 | 寒假放假安排", screen);   // GetMPHistory, pulled as the chat's list finds none
			Assert.Contains ("[3] 02-20 09:00 | 春季开学通知", screen);
			Assert.Contains ("[1] 今日资讯", screen);

			phone.Item ("bottomGridView", 1);   // a developer menu answers by its key
			Assert.Contains ("今日资讯：全市中小学开学", phone.Screen ());
			for (int i = 0; i < 4; i++)   // the chat, the detail, the tags, 订阅号
				phone.Back ();
			phone.Tap ("sessionTab");
			Assert.Matches ("\\[2\\] 广州教育发布 \\| 今日资讯：全市中小学开学 \\| [^|\n]+\n", phone.Screen ());   // read in the chat: no unread count
		}

		[Fact]
		public void ScanningAUsersCardOpensTheContactAndAnImageWithNoCodeWaitsUntilCancelled ()
		{
			LogIn ("linmei01");
			phone.Tap ("discoverTab");
			try {
				Camera (null);
				phone.Timeout = 3000;   // the scan, still waiting, keeps the app from going idle
				phone.Item ("disc_list", 0);
				Assert.Contains ("tvInputCode TextView", phone.Screen ());
				phone.Tap ("imgClose");
				Assert.DoesNotContain ("-- dialog", phone.Screen ());
				Assert.IsType<HomeActivity> (phone.Activity);

				// The card of "My QR code" (MineDetailActivity's content).
				Camera (QrCodeBL.GetInstance ().GetQrContact (ContactBL.GetInstance ().GetUserInfoForContactUI (AppData.Main.CurrUser.UserID, 0, "")));
				phone.Item ("disc_list", 0);
				var detail = Assert.IsType<ContactDetailActivity> (phone.Activity);
				Assert.Equal (AppData.Main.CurrUser.UserID, detail.Intent.GetLongExtra (ActivityDataKey.UserIdKey, 0));
				Assert.Contains ("UxCodeText TextView \"优信号：linmei01\"", phone.Screen ());
				Assert.Contains ("PhoText TextView \"13800000001\"", phone.Screen ());
			} finally {
				Environment.SetEnvironmentVariable ("SELVADEX_CAMERA", null);
			}
		}

		[Fact]
		public void TheScanTellsAWebAddressFromOtherText ()
		{
			LogIn ("linmei01");
			phone.Tap ("discoverTab");
			try {
				Camera ("https://www.example.com/news");
				phone.Item ("disc_list", 0);
				Assert.IsType<QRResultHandlerActivity> (phone.Activity);
				Assert.Contains ("content TextView \"网页地址:https://www.example.com/news\"", phone.Screen ());
				phone.Tap ("HandlBtn");
				Assert.IsType<UXInnerBrowser> (phone.Activity);

				phone.Start (typeof (GuidActivity));
				phone.Tap ("discoverTab");
				Camera ("班级口令 2026");
				phone.Item ("disc_list", 0);
				Assert.Contains ("content TextView \"班级口令 2026\"", phone.Screen ());
				Assert.Contains ("HandlBtn Button \"复制内容\"", phone.Screen ());
			} finally {
				Environment.SetEnvironmentVariable ("SELVADEX_CAMERA", null);
			}
		}

		[Fact]
		public void TheAdsTheBackendPushesShowInTheSessionsCarouselAndOverThemAtTheNextStart ()
		{
			// The home screen's pull brings the backend's GetAD pushes, and PushBL keeps the ads they name.
			LogIn ("linmei01");
			phone.Start (typeof (GuidActivity));
			phone.Wait (1600);
			Assert.Contains ("notify_ads_text TextView \"SELVADEX订阅号上线了\"", phone.Screen ());
			phone.Tap ("slide_img");
			Assert.EndsWith ("/selvadex/openday.htm", Assert.IsType<UXInnerBrowser> (phone.Activity).webView.Url);
		}
	}
}
