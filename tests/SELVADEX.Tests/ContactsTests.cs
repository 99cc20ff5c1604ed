using System;
using System.IO;
using Device;
using SELVADEX.APP;
using Xunit;

namespace SELVADEX.Tests
{
	/// <summary>
	/// The contacts section, the contact detail, adding friends and friend requests, from the program's start on the
	/// Device against the backend's stand-in (its seed: 林梅 linmei01, a friend 王芳, colleagues at 天河实验学校, a union).
	/// </summary>
	[Collection ("AppData.Main")]
	public class ContactsTests : PhoneOnServer
	{
		const int FriendNoticeRow = 1, FriendApplyRow = 2, SchoolRow = 6, UnionRow = 7;

		void OpenContacts (string userCode = "linmei01")
		{
			LogIn (userCode);
			phone.Tap ("contactTab");
		}

		/// <summary>Puts "name,number" lines in the phone's address book (contacts.txt of its data folder) and opens the contacts.</summary>
		void OpenContactsWithAddressBook (string lines)
		{
			Directory.CreateDirectory (dataDir);
			File.WriteAllText (Path.Combine (dataDir, "contacts.txt"), lines);
			OpenContacts ();
		}

		/// <summary>On the add-friend page, searches the keyword and opens the found user's detail.</summary>
		void SearchAndOpen (string keyword)
		{
			phone.Item ("expandableListView", 0);
			phone.Type ("pop_edit", keyword);
			phone.Tap ("head_submit_btn");
			phone.Item ("list_pop", 0);
		}

		/// <summary>On the detail, asks the user to be friends (the remark and words as they are).</summary>
		void RequestFriend (string button = "AddAndModifyBtn")
		{
			phone.Tap (button);
			phone.Tap ("note_talk_head_send_btn");
		}

		[Fact]
		public void TheSectionShowsSchoolsUnionsFriendsAndTheRequestRows ()
		{
			OpenContacts ();
			var screen = phone.Screen ();
			Assert.Contains ("[6] 天河实验学校", screen);
			Assert.Contains ("[7] 联谊机构", screen);
			Assert.Contains ("王芳", screen);

			phone.Item ("tip_lv", SchoolRow);
			Assert.Contains ("tv_home_title TextView \"全体教职工\"", phone.Screen ());
			Assert.Contains ("赵磊 | 语文老师", phone.Screen ());
			phone.Back ();
			phone.Item ("tip_lv", UnionRow);
			phone.Item ("contactListView", 0);
			Assert.Contains ("tv_home_title TextView \"联谊会成员\"", phone.Screen ());
			phone.Back ();
			phone.Back ();

			phone.Item ("tip_lv", FriendApplyRow);
			Assert.Contains ("刘洋(数学老师) 13800000005 | 天河实验学校 数学组", phone.Screen ());
			phone.Tap ("agreee");
			Assert.Contains ("-- toast \"处理成功\"", phone.Screen ());
			Assert.Contains ("暂无待审核的申请", phone.Screen ());
		}

		[Fact]
		public void TheDetailSetsARemarkOpensTheChatDeletesTheFriendAndShowsAnAccountsQRCard ()
		{
			OpenContacts ();
			phone.Tap ("王芳");
			Assert.Contains ("PhoText TextView \"13800000002\"", phone.Screen ());

			phone.Tap ("MoreBtn");
			phone.Item ("halfList", 0);
			phone.Type ("note_post_body_text", "芳姐");
			phone.Tap ("note_talk_head_send_btn");
			Assert.Contains ("设置成功", phone.Screen ());
			phone.Tap ("leftBtn");
			Assert.Contains ("RemarkName TextView \"芳姐(王芳)\"", phone.Screen ());

			phone.Tap ("SendPmBtn");
			var pm = Assert.IsType<PMActivity> (phone.Activity);
			Assert.Equal (10002, pm.Intent.GetLongExtra (ActivityDataKey.UserIdKey, 0));
			phone.Back ();

			phone.Tap ("MoreBtn");
			phone.Tap ("删除好友");
			phone.Tap ("leftBtn");
			Assert.Contains ("-- toast \"删除成功\"", phone.Screen ());
			phone.Back ();
			Assert.DoesNotContain ("王芳", phone.Screen ());

			// A public account's detail has its QR card.
			phone.Tap ("SELVADEX团队");
			phone.Tap ("EwmLayout");
			var qr = Assert.IsType<QRCodeActivity> (phone.Activity);
			Assert.Contains ("selvadex://vcard?type=mp&mpflag=90001&", qr.Intent.GetStringExtra (ActivityDataKey.JsonDataStrKey));
		}

		[Fact]
		public void AFriendIsAddedFromTheAddressBookAndBySearch ()
		{
			OpenContactsWithAddressBook ("陈静,138-0000-0004\n张三,13912345678\n");
			phone.Item ("tip_lv", FriendNoticeRow);
			phone.Item ("expandableListView", 1);
			Assert.Contains ("[0] 陈静 | 13800000004", phone.Screen ());
			phone.Item ("list", 0);
			Assert.Contains ("UxCodeText TextView \"优信号：chenjing04\"", phone.Screen ());
			phone.Tap ("AddAndModifyBtn");
			phone.Type ("input_text2", "我是林梅");
			phone.Tap ("note_talk_head_send_btn");
			Assert.Contains ("已发送请求，请等待好友验证", phone.Screen ());
			phone.Back ();
			phone.Back ();

			SearchAndOpen ("赵磊");
			Assert.Contains ("UxCodeText TextView \"优信号：zhaolei03\"", phone.Screen ());
			RequestFriend ("AddFriendBtn");
			phone.Back ();
			phone.Back ();
			var screen = phone.Screen ();
			Assert.Contains ("等待对方验证", screen);
			Assert.Contains ("陈静", screen);
			Assert.Contains ("赵磊", screen);
		}

		[Fact]
		public void ARequestReachesTheOtherUserWhoAgreesAndBothAreFriends ()
		{
			OpenContacts ();
			phone.Item ("tip_lv", FriendNoticeRow);
			SearchAndOpen ("13800000004");
			RequestFriend ();

			LogInOnAnotherPhone ("chenjing04");
			phone.Tap ("contactTab");
			Assert.Contains ("[1] 微友通知 | 1", phone.Screen ());
			phone.Item ("tip_lv", FriendNoticeRow);
			Assert.Contains ("待验证请求", phone.Screen ());
			phone.Item ("expandableListView", 3);
			phone.Item ("bottom_dialog_choices_list", 0);
			Assert.Contains ("-- toast \"成功加为好友\"", phone.Screen ());
			phone.Back ();
			phone.Back ();
			Assert.Contains ("林梅", phone.Screen ());

			LogInOnAnotherPhone ("linmei01");
			phone.Tap ("contactTab");
			Assert.Contains ("陈静", phone.Screen ());
		}

		[Fact]
		public void NoRequestGoesToOneselfAFriendOrTwiceToTheSameUser ()
		{
			OpenContactsWithAddressBook ("我,13800000001\n");
			phone.Item ("tip_lv", SchoolRow);
			phone.Item ("eListView", 1);
			Assert.Contains ("NameTitle TextView \"林梅(语文老师)\"", phone.Screen ());
			Assert.DoesNotContain ("AddFriendBtn", phone.Screen ());
			Assert.DoesNotContain ("AddAndModifyBtn", phone.Screen ());
			phone.Back ();
			phone.Back ();
			phone.Tap ("王芳");
			Assert.Contains ("PhoText TextView \"13800000002\"", phone.Screen ());
			Assert.DoesNotContain ("加为好友", phone.Screen ());
			phone.Back ();

			phone.Item ("tip_lv", FriendNoticeRow);
			phone.Item ("expandableListView", 1);
			phone.Back ();
			phone.Tap ("other");
			phone.Tap ("leftBtn");
			Assert.Contains ("不能添加自己为好友", phone.Screen ());

			SearchAndOpen ("chenjing04");
			RequestFriend ();
			phone.Tap ("AddAndModifyBtn");
			Assert.Contains ("您已发送过请求，请耐心等待通过验证", phone.Screen ());
		}

		[Fact]
		public void TheBlackListTakesAFriendOutOfTheListAndBack ()
		{
			OpenContacts ();
			phone.Tap ("王芳");
			phone.Tap ("MoreBtn");
			phone.Tap ("加入黑名单");
			Assert.Contains ("-- toast \"成功加入黑名单\"", phone.Screen ());
			phone.Tap ("MoreBtn");
			Assert.Contains ("[0] 移出黑名单", phone.Screen ());
			phone.Back ();
			phone.Back ();
			Assert.DoesNotContain ("王芳", phone.Screen ());
			phone.Item ("tip_lv", FriendNoticeRow);
			Assert.Contains ("黑名单", phone.Screen ());
			phone.Item ("expandableListView", 3);
			phone.Tap ("从黑名单移除");
			Assert.DoesNotContain ("王芳", phone.Screen ());
		}
	}
}
