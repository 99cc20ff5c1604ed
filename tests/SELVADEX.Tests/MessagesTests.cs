using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using JG.AppCore;
using SELVADEX.APP;
using SELVADEX.BL;
using Xunit;

namespace SELVADEX.Tests
{
	/// <summary>
	/// Private messages on the Device against the backend's stand-in: the sessions list and the chat between 林梅 (linmei01)
	/// and her friend 王芳 (13800000002), each on a phone of her own (its data folder and database).
	/// </summary>
	[Collection ("AppData.Main")]
	public class MessagesTests : PhoneOnServer
	{
		static readonly FieldInfo mainDB = typeof (DB).GetField ("mMain", BindingFlags.NonPublic | BindingFlags.Static);

		PMActivity OpenChatWith (string friend)
		{
			phone.Tap ("contactTab");
			phone.Tap (friend);
			phone.Tap ("SendPmBtn");
			return Assert.IsType<PMActivity> (phone.Activity);
		}

		/// <summary>Logs in on a phone of her own: a new data folder and its own database.</summary>
		void LogInOnOwnPhone (string userCode)
		{
			mainDB.SetValue (null, null);
			LogInOnAnotherPhone (userCode);
		}

		/// <summary>Takes the phone of the data folder and database again and starts the app on it (its log-in kept).</summary>
		void TakePhone (string dir, object db)
		{
			Environment.SetEnvironmentVariable ("SELVADEX_DATA_DIR", dir);
			mainDB.SetValue (null, db);
			AppData.Main.ClearDataCache ();
			phone.Start (typeof (GuidActivity));
		}

		static string[] Descs (PMActivity chat)
		{
			return PMBL.GetInstance ().GetPMListLocal (chat.GetPMSID (), null).Select (n => n.PMContent.Desc).ToArray ();
		}

		[Fact]
		public void TwoFriendsChatEachSeeingTheOthersMessagesAndOneDeletesTheSession ()
		{
			LogIn ("linmei01");
			var chat = OpenChatWith ("王芳");
			phone.Tap ("sendBtn");
			phone.Type ("inputEdit", "你好，王芳");
			phone.Tap ("sendBtn");
			phone.Tap ("msgEmoj");
			phone.Item ("GridView", 0);
			phone.Tap ("sendBtn");
			Assert.Equal (new [] { "你好，王芳", "👦" }, Descs (chat));
			string linmeiDir = Environment.GetEnvironmentVariable ("SELVADEX_DATA_DIR");
			var linmeiDB = mainDB.GetValue (null);

			LogInOnOwnPhone ("13800000002");
			Assert.Matches ("\\[2\\] 林梅 \\| 👦 \\| [-0-9: ]+ \\| 2", phone.Screen ());
			phone.Item ("session_directorys", 2);
			chat = Assert.IsType<PMActivity> (phone.Activity);
			Assert.Equal ("林梅", chat.FindViewById<Android.Widget.TextView> (Resource.Id.headerTitle).Text);
			Assert.Contains ("| 你好，王芳", phone.Screen ());
			phone.Type ("inputEdit", "收到，谢谢");
			phone.Tap ("sendBtn");
			phone.Back ();
			Assert.Matches ("\\[2\\] 林梅 \\| 收到，谢谢 \\| [-0-9: ]+\r?\n", phone.Screen ());

			// Started again, her phone shows the ads that her log-in's pull kept at the head of the list.
			TakePhone (linmeiDir, linmeiDB);
			phone.Pull ("session_directorys");
			Assert.Matches ("\\[3\\] 王芳 \\| 收到，谢谢 \\| [-0-9: ]+ \\| 1", phone.Screen ());
			phone.Item ("session_directorys", 3);
			Assert.Equal (new [] { "你好，王芳", "👦", "收到，谢谢" }, Descs (Assert.IsType<PMActivity> (phone.Activity)));
			phone.Back ();
			phone.Hold ("王芳", 800);
			phone.Tap ("删除会话");
			Assert.DoesNotContain ("王芳", phone.Screen ());
			LogOut ();
			LogInAgain ("linmei01");
			Assert.DoesNotContain ("王芳", phone.Screen ());
		}

		[Fact]
		public void APictureAVoiceAndAVideoGoUpAndShowInBothChats ()
		{
			PictureOnSdCard (Path.Combine ("DCIM", "Camera", "a.png"));
			// A test build: the "+" panel offers all its items.
			File.WriteAllText (Path.Combine (dataDir, "AppEnv.json"), "{\"AppEnv\":\"UAT\",\"AppEnvUserID\":0}");
			LogIn ("linmei01");
			OpenChatWith ("王芳");
			phone.Tap ("addPanelBtn");
			phone.Tap ("图片");
			phone.Item ("MultiImgSelectList", 0);
			phone.Item ("MISGridFragmentGridview", 0);
			phone.Tap ("BtnAlbumSelectOk");
			phone.Tap ("voiceBtn");
			phone.Hold ("msgVoice", 300);
			Assert.Contains ("-- toast \"说话时间太短\"", phone.Screen ());
			phone.Hold ("msgVoice", 1500);
			phone.Tap ("addPanelBtn");
			phone.Tap ("视频");
			phone.Tap ("start");
			phone.Tap ("stop");

			LogInOnOwnPhone ("13800000002");
			phone.Item ("session_directorys", 2);
			var pms = PMBL.GetInstance ().GetPMListLocal (Assert.IsType<PMActivity> (phone.Activity).GetPMSID (), null);
			Assert.Equal (new [] { ContentType.Image, ContentType.Voice, ContentType.Video }, pms.Select (n => n.ContentType));
			Assert.Matches ("\\[3\\] [12]''", phone.Screen ());
			var urls = new [] { pms [0].PMContent.ThumbImg, ((VoiceContent) pms [1].PMContent).DataUrl, ((VideoContent) pms [2].PMContent).DataUrl, pms [2].PMContent.ThumbImg };
			Assert.All (urls, url => Assert.StartsWith (server.Urls.First () + "/Files/", url));
			var picture = new HttpClient ().GetByteArrayAsync (urls [0]).Result;
			Assert.Equal (1, Android.Graphics.BitmapFactory.DecodeByteArray (picture, 0, picture.Length, null).Width);
			// Her voice message comes down from the server as it is played.
			phone.Tap ("frameLayout_Voice");
			Assert.DoesNotContain ("语音加载失败", phone.Screen ());
			Assert.True (File.Exists (new AttachmentBL ().GetLocalMD5FileName (urls [1], AttachmentTypeEnum.Audio)));
		}

		[Fact]
		public void AFriendsCardGoesToAColleagueAndAnUnsentTextStaysAsTheChatsDraft ()
		{
			LogIn ("linmei01");
			phone.Tap ("contactTab");
			phone.Tap ("王芳");
			phone.Tap ("MoreBtn");
			phone.Tap ("发送名片");
			phone.Item ("tip_lv", 1);
			phone.Item ("eListView", 5);
			phone.Tap ("leftBtn");
			Assert.Contains ("-- toast \"名片已发送\"", phone.Screen ());
			phone.Back ();
			phone.Tap ("sessionTab");
			Assert.Contains ("[2] 赵磊 | 王芳 | ", phone.Screen ());

			phone.Item ("session_directorys", 2);
			phone.Type ("inputEdit", "明天见");
			phone.Back ();
			Assert.Contains ("[2] 赵磊 | [草稿]明天见 | ", phone.Screen ());
			phone.Item ("session_directorys", 2);
			Assert.Contains ("inputEdit EditText \"明天见\"", phone.Screen ());
		}

		[Fact]
		public void APublicAccountsMenuAndSubMenuAnswerInItsChat ()
		{
			LogIn ("linmei01");
			phone.Tap ("SELVADEX团队");
			Assert.Contains ("[1] 服务", phone.Screen ());
			phone.Item ("bottomGridView", 1);
			phone.Item ("popList", 0);
			phone.Item ("bottomGridView", 0);
			var screen = phone.Screen ();
			Assert.Contains ("| 长按一条私信可以复制或删除", screen);
			Assert.Contains ("] 客服电话：020-00000000", screen);
		}
	}
}
