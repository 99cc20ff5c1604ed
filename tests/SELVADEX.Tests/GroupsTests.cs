using System;
using JG.AppCore;
using SELVADEX.APP;
using SELVADEX.BL;
using Xunit;

namespace SELVADEX.Tests
{
	/// <summary>
	/// A school's groups from the school's contacts page (天河实验学校, 林梅 its admin): creating, altering and deleting
	/// one, its members and admins, on the Device against the backend's stand-in.
	/// </summary>
	[Collection ("AppData.Main")]
	public class GroupsTests : PhoneOnServer
	{
		const int SchoolRow = 6;

		/// <summary>The school's contacts page, its more button's choices shown (分组管理, and 创建组 to an admin).</summary>
		void OpenSchoolMenu (string userCode = "linmei01")
		{
			LogIn (userCode);
			phone.Tap ("contactTab");
			phone.Item ("tip_lv", SchoolRow);
			phone.Tap ("moreBtn");
		}

		/// <summary>Creates the group 英语组 (部门) and lands on its management page.</summary>
		void CreateGroup ()
		{
			OpenSchoolMenu ();
			phone.Item ("bottom_dialog_choices_list", 1);
			phone.Tap ("group_details_zumingLayout");
			phone.Type ("note_post_body_text", "英语组");
			phone.Tap ("note_talk_head_send_btn");
			phone.Tap ("group_details_fenleiLayout");
			phone.Item ("mListView1", 0);
			phone.Tap ("commonLoginBtn");
			Assert.IsType<ContactGroupAlterActivity> (phone.Activity);
		}

		/// <summary>In the new group's grid of teachers, 添加人员 searches the keyword.</summary>
		void SearchToAdd (string keyword)
		{
			CreateGroup ();
			phone.Tap ("老师");
			phone.Item ("AddPerson_GridView", 0);
			phone.Item ("mListView", 0);
			phone.Type ("input", keyword);
			phone.Tap ("search");
		}

		[Fact]
		public void AnAdminCreatesAGroupOfTheSchool ()
		{
			OpenSchoolMenu ();
			phone.Item ("bottom_dialog_choices_list", 1);
			phone.Tap ("commonLoginBtn");
			Assert.Contains ("-- toast \"请输入组名称\"", phone.Screen ());
			phone.Tap ("group_details_zumingLayout");
			phone.Type ("note_post_body_text", "英语组");
			phone.Tap ("note_talk_head_send_btn");
			phone.Tap ("group_details_fenleiLayout");
			Assert.Contains ("[1] 兴趣小组", phone.Screen ());
			phone.Item ("mListView1", 0);
			phone.Tap ("group_details_yxjLayout");
			phone.Tap ("commonLoginBtn");

			Assert.IsType<ContactGroupAlterActivity> (phone.Activity);
			var screen = phone.Screen ();
			Assert.Contains ("-- toast \"创建成功\"", screen);
			Assert.Contains ("group_details_zuzhongContent TextView \"300104\"", screen);
			Assert.Contains ("group_details_fenleiContent TextView \"部门\"", screen);
			Assert.Contains ("group_details_checkBox CheckBox [x]", screen);
			Assert.Equal ("英语组", ContactBL.GetInstance ().GetContactGroupByGroupNoLocalAsync (300104).Result.GroupName);
		}

		[Fact]
		public void TheAdminRenamesTheGroupShowsItsCardAndDeletesItWithHisPassword ()
		{
			CreateGroup ();
			phone.Tap ("group_details_zumingLayout");
			phone.Type ("note_post_body_text", "外语组");
			phone.Tap ("note_talk_head_send_btn");
			Assert.Contains ("-- toast \"成功修改组名\"", phone.Screen ());
			Assert.Contains ("group_details_headerTitle TextView \"外语组\"", phone.Screen ());

			phone.Tap ("group_details_erweimaLayout");
			var qr = Assert.IsType<QRCodeActivity> (phone.Activity);
			Assert.Contains ("selvadex://vcard?type=contactgroup&groupno=300104&groupname=外语组", qr.Intent.GetStringExtra (ActivityDataKey.JsonDataStrKey));
			phone.Back ();

			phone.Tap ("commonLoginBtn");
			phone.Type ("inputEdit", "wrong1");
			phone.Tap ("leftBtn");
			Assert.Contains ("-- toast \"密码输入错误\"", phone.Screen ());
			phone.Type ("inputEdit", "abc123");
			phone.Tap ("leftBtn");
			Assert.Contains ("-- toast \"删除成功\"", phone.Screen ());
			Assert.IsType<HomeActivity> (phone.Activity);
			Assert.Null (ContactBL.GetInstance ().GetContactGroupByGroupNoLocalAsync (300104).Result);
		}

		[Fact]
		public void TheGroupsGridAddsAColleagueFoundBySearchAndRemovesHer ()
		{
			SearchToAdd ("王芳");
			Assert.Contains ("[0] 王芳 | 13800000002 | 添加至组", phone.Screen ());
			phone.Tap ("handle");
			Assert.Contains ("-- toast \"添加成功!\"", phone.Screen ());
			phone.Back ();
			phone.Back ();
			Assert.Contains ("[0] 王芳", phone.Screen ());

			phone.Item ("AddPerson_GridView", 2);
			phone.Tap ("LocalImage_Tag");
			phone.Tap ("moreBtn");
			Assert.Contains ("-- toast \"删除成功\"", phone.Screen ());
			Assert.DoesNotContain ("王芳", phone.Screen ());
			phone.Back ();
			Assert.Contains ("group_manager_line_content TextView \"0人\"", phone.Screen ());
		}

		[Fact]
		public void ANewPersonIsAddedByNumberAndFindsTheSchoolOnHerPhone ()
		{
			SearchToAdd ("13800000004");
			phone.Tap ("leftBtn");
			Assert.IsType<AddNewPerson2Group> (phone.Activity);
			phone.Tap ("SeachAdd_Done");
			Assert.Contains ("SeachAdd_value1 EditText (error \"请输入人员姓名\")", phone.Screen ());
			phone.Type ("SeachAdd_value1", "陈静");
			phone.Tap ("SeachAdd_Done");
			Assert.Contains ("-- toast \"添加成功\"", phone.Screen ());
			Assert.Contains ("[0] 陈静", phone.Screen ());

			// On her phone the school shows, and the group's push (GetContactGroupAndContact) has been pulled and done.
			LogInOnAnotherPhone ("chenjing04");
			phone.Tap ("contactTab");
			Assert.Contains ("天河实验学校", phone.Screen ());
			var push = Assert.Single (DB.Main.Query<BasePushMsg> ("select * from BasePushMsg where UID = ? and CMD = ?", 10004, "GetContactGroupAndContact"));
			Assert.Equal (SendState.Success, push.State);
		}

		[Fact]
		public void AColleagueWhoIsNoAdminOnlyViewsTheGroup ()
		{
			OpenSchoolMenu ("13800000002");
			Assert.DoesNotContain ("创建组", phone.Screen ());
			phone.Item ("bottom_dialog_choices_list", 0);
			Assert.IsType<ContactGroupViewingActivity> (phone.Activity);
			Assert.DoesNotContain ("commonLoginBtn", phone.Screen ());
			phone.Tap ("老师");
			Assert.Contains ("[2] 赵磊", phone.Screen ());
			Assert.DoesNotContain ("[3]", phone.Screen ());
		}
	}
}
