using System;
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
		const long SysMP = 90001, EducationMP = 90002;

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
		public void AccountsByTagAndBySearchAndAFollowedAccountShowsInTheUsersListAndTheSessions ()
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
			Assert.Equal (EducationMP, Assert.IsType<ContactDetailActivity> (phone.Activity).Intent.GetLongExtra (ActivityDataKey.UserIdKey, 0));

			// The account's detail follows it through MPBL (its FollowBtn; its layout is the contacts' area).
			Assert.Equal (0, MPBL.GetInstance ().FollowMPAsync (EducationMP).Result.Ret);
			phone.Start (typeof (GuidActivity));
			phone.Tap ("contactTab");
			phone.Item ("tip_lv", 4);
			Assert.Contains ("广州教育发布", phone.Screen ());
			phone.Back ();
			phone.Tap ("sessionTab");
			Assert.Contains ("广州教育发布 | 春季开学通知", phone.Screen ());

			phone.Tap ("contactTab");
			phone.Item ("tip_lv", 4);
			Assert.Equal (0, MPBL.GetInstance ().CancelFollowMPAsync (EducationMP).Result.Ret);
			phone.Wait ();
			Assert.DoesNotContain ("广州教育发布", phone.Screen ());
			var refused = MPBL.GetInstance ().CancelFollowMPAsync (SysMP).Result;
			Assert.Equal ("该订阅号不能取消关注", refused.Msg);
			Assert.NotNull (MPBL.GetInstance ().GetMPLocal (SysMP));
		}

		[Fact]
		public void AFollowedAccountsMenuAndHistoryReachItsSession ()
		{
			LogIn ("linmei01");
			Assert.Equal ("联系我们", MPBL.GetInstance ().GetMPApiMenuListLocal (SysMP).First ().MenuName);
			phone.Tap ("sessionTab");
			Assert.Contains ("SELVADEX团队 | SELVADEX新版本上线了", phone.Screen ());

			// What the account's chat does when it opens and when its menu is pressed.
			var mp = MPBL.GetInstance ().GetMPLocal (SysMP);
			var history = PMBL.GetInstance ().GetPMListLocalAsync (mp.PMSID, null, PMSType.MPAccount).Result;
			Assert.Equal ("SELVADEX新版本上线了", history.Single ().PMContent.Desc);
			var menu = MPBL.GetInstance ().GetMPApiMenuListLocal (SysMP).First ();
			Assert.Equal (0, MPBL.GetInstance ().GetMenuPMDataAsync (SysMP, menu.MPApiMenuID).Result.Ret);
			var after = PMBL.GetInstance ().GetPMListLocalAsync (mp.PMSID, null, PMSType.MPAccount).Result;
			Assert.Equal (new[] { "SELVADEX新版本上线了", "客服电话：020-00000000" }, after.Select (n => n.PMContent.Desc));

			// A developer menu answers by its key; an account the user does not follow has no history for him.
			Assert.Equal (0, MPBL.GetInstance ().FollowMPAsync (EducationMP).Result.Ret);
			Assert.Equal ("今日资讯：全市中小学开学", MPBL.GetInstance ().GetDeveloperDataAsync (EducationMP, "today").Result.Data.PMContent.Desc);
			Assert.Equal ("未关注该订阅号", MPBL.GetInstance ().GetMPHistoryAsync (900003, 0).Result.Msg);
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
		public void TheAdsAPushNamesShowInTheSessionsCarouselAndOverThem ()
		{
			LogIn ("linmei01");
			// What PushBL does with a "GetAD" push from the push-confirm list.
			Assert.Equal (0, ADBL.GetInstance ().GetADAsync (1).Result.Ret);
			Assert.Equal (0, ADBL.GetInstance ().GetADAsync (2).Result.Ret);
			phone.Start (typeof (GuidActivity));
			phone.Wait (1600);
			Assert.Contains ("notify_ads_text TextView \"SELVADEX订阅号上线了\"", phone.Screen ());
			var list = ((HomeActivity) phone.Activity).CurrentActivity.FindViewById<DropDownListView> (Resource.Id.session_directorys);
			var carousel = Assert.IsType<BasedComs.Droid.Views.CarouselRelativeLayout> (list.Adapter.GetView (2, null, list));
			Assert.Equal (1, Assert.IsType<UXCarouselAdapter> (carousel.adapter).Count);
		}
	}
}
