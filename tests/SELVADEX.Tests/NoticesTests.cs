using System;
using System.IO;
using System.Linq;
using SELVADEX.APP;
using SELVADEX.BL;
using Xunit;

namespace SELVADEX.Tests
{
	/// <summary>
	/// Notices, from the program's start on the Device against the backend's stand-in (its seed: 林梅 linmei01 and 赵磊
	/// zhaolei03, teachers of 天河实验学校 whose notice boxes are their first session; 林梅's notice to all the staff and
	/// 赵磊's forwarded page to 语文组).
	/// </summary>
	[Collection ("AppData.Main")]
	public class NoticesTests : PhoneOnServer
	{
		const int BoxRow = 2, NewestRow = 2, ZhaoLeiRow = 5, FirstReplyRow = 5;
		/// <summary>The box's row once the ads that a log-in's pull kept head the list (the next log-in on the phones' shared database).</summary>
		const int BoxRowUnderAds = 3;

		/// <summary>In the notice box, writes a notice of the first type to 赵磊, picked from the school's staff, and leaves it unsent.</summary>
		void WriteToZhaoLei (string text)
		{
			phone.Item ("session_directorys", BoxRow);
			phone.Tap ("addBtn");
			phone.Item ("halfList", 0);
			phone.Tap ("tongzhi_add_people");
			phone.Item ("eListView", ZhaoLeiRow);
			phone.Tap ("ContactSelectOk");
			phone.Type ("ll_edit_tonghzhi_detail", text);
		}

		[Fact]
		public void ANoticeWithAPictureIsSentToAColleague ()
		{
			PictureOnSdCard (Path.Combine ("DCIM", "class.png"));
			LogIn ("linmei01");
			phone.Item ("session_directorys", BoxRow);
			phone.Tap ("addBtn");
			phone.Item ("halfList", 0);
			Assert.IsType<InfoSendActivity> (phone.Activity);
			phone.Tap ("active_info_detail_back");
			Assert.Contains ("-- toast \"必须填写消息正文\"", phone.Screen ());
			phone.Type ("ll_edit_tonghzhi_detail", "明天下午教研活动");
			// A pick left by Back is not taken.
			phone.Tap ("tongzhi_add_people");
			phone.Item ("eListView", ZhaoLeiRow);
			phone.Back ();
			phone.Tap ("active_info_detail_back");
			Assert.Contains ("-- toast \"没有选择发送对象\"", phone.Screen ());

			phone.Tap ("tongzhi_add_people");
			phone.Item ("eListView", ZhaoLeiRow);
			phone.Tap ("ContactSelectOk");
			Assert.Contains ("ll_edit_tonghzhi_select_people TextView \"赵磊\"", phone.Screen ());
			phone.Tap ("my_more_faces");
			phone.Item ("MultiImgSelectList", 0);
			phone.Item ("MISGridFragmentGridview", 0);
			phone.Tap ("BtnAlbumSelectOk");
			phone.Tap ("active_info_detail_back");
			phone.Wait ();

			Assert.IsType<InfoActivity> (phone.Activity);
			Assert.Contains ("[2] 林梅 | 通知 | 刚刚 | To：赵磊 | 明天下午教研活动", phone.Screen ());
			var sent = InfoBL.GetInstance ().GetInfoListByReceiverAsync (2001, 4001, 0).Result.Data.First ();
			Assert.Equal ("明天下午教研活动", sent.InfoContent.Desc);
			Assert.Contains ("/Files/", sent.InfoContent.ImageList.Single ().ThumbImg);
		}

		[Fact]
		public void TheReceiverRepliesAndLikesTheSenderSeesTheCountsAndDeletesTheReplyAndTheNotice ()
		{
			LogIn ("linmei01");
			WriteToZhaoLei ("明天下午教研活动");
			phone.Tap ("active_info_detail_back");
			phone.Wait ();

			LogInOnAnotherPhone ("zhaolei03");
			// The notice box shows the notice's push as one unread.
			Assert.Matches (@"\[3\] 天河实验学校\(语文老师\) \| .* \| 1\r?\n", phone.Screen ());
			phone.Item ("session_directorys", BoxRowUnderAds);
			phone.Item ("infoList", NewestRow);
			Assert.Contains ("林梅 | 通知 | 刚刚 | To：赵磊 | 明天下午教研活动 | 赞 0 | 留言 0", phone.Screen ());
			phone.Tap ("zanBtn");
			phone.Tap ("replyBtn");
			phone.Type ("editContent", "好");
			phone.Tap ("send_btn");
			Assert.Contains ("输入的内容太少", phone.Screen ());
			phone.Type ("editContent", "收到，准时参加");
			phone.Tap ("send_btn");
			Assert.Contains ("赞 1 | 留言 1", phone.Screen ());
			Assert.Contains ("[5] 赵磊 | 刚刚 | 收到，准时参加", phone.Screen ());

			// The sender's phone, which holds the notice as she sent it (the phones share one database here), pulls the
			// reply's and the like's pushes as its home screen opens.
			JG.AppCore.DB.Main.Execute ("update Info set InfoCommentCnt = 0, InfoFavorCnt = 0 where RvRoleID = 4001");
			LogInOnAnotherPhone ("linmei01");
			phone.Item ("session_directorys", BoxRowUnderAds);
			Assert.Contains ("[2] 林梅 | 通知 | 刚刚 | To：赵磊 | 明天下午教研活动 | 1 | 1 | 收藏", phone.Screen ());
			phone.Item ("infoList", NewestRow);
			Assert.Contains ("阅读 1/1", phone.Screen ());
			phone.Item ("listView", FirstReplyRow);
			phone.Item ("bottom_dialog_choices_list", 2);
			Assert.Contains ("赞 1 | 留言 0", phone.Screen ());
			phone.Tap ("moreBtn");
			phone.Item ("halfList", 2);
			phone.Tap ("leftBtn");
			Assert.Contains ("-- toast \"已删除\"", phone.Screen ());
			Assert.DoesNotContain ("明天下午教研活动", phone.Screen ());
		}

		[Fact]
		public void ANoticeLeftUnsentIsKeptInTheDraftBoxAndSentFromThere ()
		{
			LogIn ("linmei01");
			foreach (var text in new [] { "下周一升旗仪式", "周五家长会" }) {
				WriteToZhaoLei (text);
				phone.Back ();
				phone.Item ("bottom_dialog_choices_list", 0);
				phone.Back ();
			}
			phone.Tap ("mineTab");
			phone.Tap ("mine_draft");
			phone.Hold ("周五家长会", 800);
			phone.Tap ("确定");
			Assert.Contains ("-- toast \"已删除\"", phone.Screen ());
			Assert.DoesNotContain ("周五家长会", phone.Screen ());
			Assert.Contains ("[2] 通知 | [草稿] | 刚刚 | 下周一升旗仪式", phone.Screen ());

			phone.Item ("draftList", 2);
			Assert.Contains ("ll_edit_tonghzhi_select_people TextView \"赵磊\"", phone.Screen ());
			phone.Tap ("active_info_detail_back");
			phone.Wait ();
			Assert.Contains ("这里现在什么都没有...", phone.Screen ());
			Assert.Empty (PBBL.GetInstance ().GetInfoDraftListLocal (0, 0));
			Assert.Equal ("下周一升旗仪式", InfoBL.GetInstance ().GetInfoListByReceiverAsync (2001, 4001, 0).Result.Data.First ().InfoContent.Desc);
		}

		[Fact]
		public void ANoticeIsKeptAsAFavouriteListedAndDeleted ()
		{
			LogIn ("linmei01");
			phone.Item ("session_directorys", BoxRow);
			phone.Item ("infoList", NewestRow);
			Assert.Contains ("forwordTitle TextView \"春季开学通知\"", phone.Screen ());
			phone.Tap ("favBtn");
			phone.Back ();
			phone.Back ();
			phone.Tap ("mineTab");
			phone.Tap ("mines_collectionlayout");
			Assert.Contains ("[2] 赵磊 | 刚刚 | 开学须知，请各位老师转告家长", phone.Screen ());

			phone.Item ("listView", 2);
			Assert.Contains ("favBtn LeftDrawableCenterCheckBox [x]", phone.Screen ());
			phone.Tap ("favBtn");
			phone.Back ();
			Assert.IsType<CollectionActivity> (phone.Activity);
			Assert.Contains ("这里什么都没有...", phone.Screen ());
		}
	}
}
