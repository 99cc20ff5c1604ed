using System;
using System.Linq;
using Android.Runtime;
using JG.AppCore;
using SELVADEX.APP;
using SELVADEX.BL;
using Xunit;

namespace SELVADEX.Tests
{
	/// <summary>
	/// Photos, the inner browser and its bridge, sharing, my messages and teach tasks, from the program's
	/// start on the Device against the backend's stand-in.
	/// </summary>
	[Collection ("AppData.Main")]
	public class PhotosWebShareTests : PhoneOnServer
	{
		public PhotosWebShareTests ()
		{
			// As the app's setting names it: the points shop's address is the part before /API.
			AppData.Main.PreUrl += "/API";
		}

		UXInnerBrowser OpenPointsShop ()
		{
			LogIn ("linmei01");
			phone.Tap ("mineTab");
			phone.Tap ("mines_jifenlayout");
			return Assert.IsType<UXInnerBrowser> (phone.Activity);
		}

		/// <summary>The Java calls logged since mark, one string.</summary>
		static string JavaCallsSince (int mark)
		{
			lock (JNIEnv.JavaLog)
				return string.Join ("\n", JNIEnv.JavaLog.Skip (mark));
		}

		[Fact]
		public void ThePointsShopOpensWithTheTokenAndItsPageCallsTheAppThroughTheBridge ()
		{
			var browser = OpenPointsShop ();
			Assert.EndsWith ("/exthtml5/points/index.htm?AccessToken=" + AppData.Main.UserToken.Token, browser.webView.Url);
			Assert.Contains ("headerTitle TextView \"积分商城\"", phone.Screen ());

			phone.Js ("location.href = 'rules.htm'");
			Assert.Contains ("headerTitle TextView \"积分规则\"", phone.Screen ());
			phone.Back ();
			Assert.Contains ("headerTitle TextView \"积分商城\"", phone.Screen ());

			phone.Js ("location.href = 'selvadex://webview?action=settitle&title=我的积分'");
			Assert.Contains ("headerTitle TextView \"我的积分\"", phone.Screen ());
			phone.Js ("location.href = 'selvadex://getgps?callback=showPos'");
			Assert.Contains ("showPos('','')", browser.webView.Scripts);

			phone.Back ();
			Assert.IsType<HomeActivity> (phone.Activity);
		}

		[Fact]
		public void APageSharedToWeChatReachesTheSdkAsAWebPageMessage ()
		{
			OpenPointsShop ();
			int mark = JNIEnv.JavaLog.Count;
			phone.Js ("insight.ShareWebPageContent('{\"Title\":\"积分规则\",\"Desc\":\"积分怎样得来\",\"ThumbImg\":\"http://127.0.0.1:1/logo.png\"}')");
			Assert.Contains ("textViewDesc TextView \"积分怎样得来\"", phone.Screen ());
			phone.Item ("gridView1", 0);

			var sent = JavaCallsSince (mark).Split ('\n').Single (l => l.Contains ("IWXAPI.sendReq"));
			Assert.Contains ("title=\"积分规则\", description=\"积分怎样得来\"", sent);
			Assert.Contains ("WXWebpageObject{webpageUrl=\"http", sent);
			Assert.Contains ("scene=0", sent);
			Assert.Empty (Android.App.ActivityThread.Dialogs);
		}

		[Fact]
		public void ThePageOffersNoContentSoTheShareTakesTheBackendsSummaryOfTheAddress ()
		{
			OpenPointsShop ();
			int mark = JNIEnv.JavaLog.Count;
			phone.Js ("location.href = 'selvadex://webview?action=forward'");
			Assert.Contains ("textViewCenter TextView \"积分商城", phone.Screen ());
			phone.Item ("gridView1", 1);
			Assert.Contains ("title=\"积分商城\", description=\"用积分兑换礼品\"", JavaCallsSince (mark));
			Assert.Contains ("scene=1", JavaCallsSince (mark));

			// WeChat answers by starting WXEntryActivity, which hands the answer to the SDK.
			mark = JNIEnv.JavaLog.Count;
			phone.Start (typeof (WXEntryActivity));
			Assert.IsType<WXEntryActivity> (phone.Activity);
			Assert.Contains ("IWXAPI.handleIntent", JavaCallsSince (mark));
		}

		[Fact]
		public void APublicAccountsArticleIsSharedAsItsChatGaveItAndANoticeAsText ()
		{
			LogIn ("linmei01");
			phone.Tap ("SELVADEX团队");
			phone.Tap ("see_detail");
			phone.Tap ("UXBrower_morePage_Btn");
			phone.Item ("halfList", 0);
			Assert.Contains ("textViewDesc TextView \"三步学会发通知\"", phone.Screen ());
			int mark = JNIEnv.JavaLog.Count;
			phone.Item ("gridView1", 1);
			Assert.Contains ("WXWebpageObject{webpageUrl=\"http://www.example.com/selvadex/guide.htm\"}, title=\"SELVADEX使用指南\", description=\"三步学会发通知\"}, scene=1", JavaCallsSince (mark));

			phone.Back ();
			phone.Back ();
			phone.Item ("session_directorys", 2);
			phone.Item ("infoList", 2);
			phone.Tap ("moreBtn");
			phone.Item ("halfList", 1);
			mark = JNIEnv.JavaLog.Count;
			phone.Item ("gridView1", 0);
			Assert.Contains ("WXTextObject{text=\"开学须知，请各位老师转告家长   \"}, title=\"\", description=\"开学须知，请各位老师转告家长   \"}, scene=0", JavaCallsSince (mark));
		}

		[Fact]
		public void PicturesPickedFromTheAlbumsGoBackToAReplyFromMyMessagesAndPageInThePhotoBrowser ()
		{
			var camera = System.IO.Path.Combine (dataDir, "sdcard", "DCIM", "Camera");
			foreach (var name in new [] { "a.png", "b.png", "c.png", "d.png", "e.png" })
				PictureOnSdCard (System.IO.Path.Combine ("DCIM", "Camera", name));
			LogIn ("linmei01");
			// 我的留言's 回复留言 opens the reply to the comment's notice.
			phone.Tap ("mineTab");
			phone.Tap ("mines_leaverlayout");
			phone.Item ("listView", 2);
			phone.Item ("bottom_dialog_choices_list", 0);
			Assert.Contains ("title_text TextView \"回复赵磊\"", phone.Screen ());
			// This phone's camera ends the capture cancelled: no picture.
			phone.Tap ("btn_by_take_pho");
			Assert.IsType<InfoReplyActivity> (phone.Activity);
			Assert.Empty (MISBL.GetInstance ().SelectedListItems);
			phone.Tap ("btn_by_albums");
			Assert.Contains ("[0] Camera | (5)", phone.Screen ());
			phone.Item ("MultiImgSelectList", 0);
			for (int i = 0; i < 5; i++)
				phone.Item ("MISGridFragmentGridview", i);
			Assert.Contains ("-- toast \"最多只能选择4张！\"", phone.Screen ());
			// The back key goes from the album's grid to the albums, the picks kept.
			phone.Back ();
			Assert.Contains ("[0] Camera | (5)", phone.Screen ());
			Assert.Contains ("BtnAlbumSelectOk Button \"确定\n4/4\"", phone.Screen ());
			phone.Tap ("BtnAlbumSelectOk");

			Assert.IsType<InfoReplyActivity> (phone.Activity);
			Assert.Equal (4, MISBL.GetInstance ().SelectedListItems.Select (n => n.Path).Where (n => n.StartsWith (camera)).Distinct ().Count ());
			phone.Item ("uxGV", 0);
			Assert.IsType<PhotoBrowserActivity> (phone.Activity);
			Assert.Contains ("indicator TextView \"1/4\"", phone.Screen ());
			phone.Swipe ("photoScanContent", true);
			Assert.Contains ("indicator TextView \"2/4\"", phone.Screen ());
			phone.Tap ("delImg");
			phone.Tap ("确定");
			Assert.Contains ("indicator TextView \"2/3\"", phone.Screen ());
			phone.Tap ("PhotoView");
			Assert.IsType<InfoReplyActivity> (phone.Activity);
			Assert.Equal (3, MISBL.GetInstance ().SelectedListItems.Count);

			// A pick that is cancelled leaves the reply's pictures as they were.
			phone.Tap ("btn_by_albums");
			phone.Item ("MultiImgSelectList", 0);
			phone.Item ("MISGridFragmentGridview", 4);
			Assert.Contains ("BtnAlbumSelectOk Button \"确定\n4/4\"", phone.Screen ());
			phone.Tap ("MultiImgSelectBack");
			Assert.IsType<InfoReplyActivity> (phone.Activity);
			Assert.Equal (3, MISBL.GetInstance ().SelectedListItems.Count);
		}

		[Fact]
		public void MyMessagesListTheCommentsLeftToMeWithTheirUnreadCount ()
		{
			LogIn ("linmei01");
			phone.Tap ("mineTab");
			Assert.Contains ("minea_leaveunretext TextView \"2\"", phone.Screen ());
			phone.Tap ("mines_leaverlayout");
			Assert.IsType<LeaveActivity> (phone.Activity);
			var screen = phone.Screen ();
			Assert.Contains ("[2] 赵磊 | 03-02 | 请假一次，谢谢老师 | 周五下午开家长会", screen);
			Assert.Contains ("[3] 王芳 | 03-02 | 收到，周五准时到 | 周五下午开家长会", screen);

			phone.Item ("listView", 2);
			phone.Item ("bottom_dialog_choices_list", 1);
			Assert.Contains ("删除成功!", phone.Screen ());
			Assert.DoesNotContain ("请假一次", phone.Screen ());
			phone.Back ();
			Assert.DoesNotContain ("minea_leaveunretext", phone.Screen ());
			Assert.Single (InfoBL.GetInstance ().GetCommentListByReceiverUserAsync (AppData.Main.CurrUser.UserID, 0).Result.Data);
		}

		[Fact]
		public void AHomeworkAsksForItsSubjectAmongTheKeptOnesTheLatestFirst ()
		{
			LogIn ("linmei01");
			// 作业 (the notice box's second type) first offers the subjects kept; 添加 keeps one.
			phone.Item ("session_directorys", 2);
			phone.Tap ("addBtn");
			phone.Item ("halfList", 1);
			Assert.IsType<TeachTaskActivity> (phone.Activity);
			foreach (var subject in new [] { "语文", "数学" }) {
				phone.Tap ("addBtn");
				phone.Type ("note_post_body_text", subject);
				phone.Tap ("note_talk_head_send_btn");
			}
			phone.Back ();
			phone.Tap ("addBtn");
			phone.Item ("halfList", 1);
			Assert.Contains ("[0] 数学", phone.Screen ());
			Assert.Contains ("[1] 语文", phone.Screen ());
			phone.Item ("list", 1);
			Assert.IsType<InfoSendActivity> (phone.Activity);
			Assert.Contains ("ll_edit_tonghzhi_select_team TextView \"语文\"", phone.Screen ());
		}
	}
}
