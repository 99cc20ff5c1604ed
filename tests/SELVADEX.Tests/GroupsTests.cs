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
			NewGroup ();
			Assert.IsType<ContactGroupAlterActivity> (phone.Activity);
		}

		/// <summary>With the school's menu shown, asks to create 英语组 (部门).</summary>
		void NewGroup ()
		{
			phone.Item ("bottom_dialog_choices_list", 1);
			phone.Tap ("group_details_zumingLayout");
			phone.Type ("note_post_body_text", "英语组");
			phone.Tap ("note_talk_head_send_btn");
			phone.Tap ("group_details_fenleiLayout");
			phone.Item ("mListView1", 0);
			phone.Tap ("commonLoginBtn");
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
			Assert.Contains ("group_details_zuzhongContent TextView \"300106\"", screen);
			Assert.Contains ("group_details_fenleiContent TextView \"部门\"", screen);
			Assert.Contains ("group_details_checkBox CheckBox [x]", screen);
			Assert.Equal ("英语组", ContactBL.GetInstance ().GetContactGroupByGroupNoLocalAsync (300106).Result.GroupName);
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
			Assert.Contains ("selvadex://vcard?type=contactgroup&groupno=300106&groupname=外语组", qr.Intent.GetStringExtra (ActivityDataKey.JsonDataStrKey));
			phone.Back ();

			phone.Tap ("commonLoginBtn");
			phone.Type ("inputEdit", "wrong1");
			phone.Tap ("leftBtn");
			Assert.Contains ("-- toast \"密码输入错误\"", phone.Screen ());
			phone.Type ("inputEdit", "abc123");
			phone.Tap ("leftBtn");
			Assert.Contains ("-- toast \"删除成功\"", phone.Screen ());
			Assert.IsType<HomeActivity> (phone.Activity);
			Assert.Null (ContactBL.GetInstance ().GetContactGroupByGroupNoLocalAsync (300106).Result);
		}

		[Fact]
		public void TheGroupsGridAddsAColleagueFoundBySearchAndRemovesHim ()
		{
			SearchToAdd ("zhaolei03");
			Assert.Contains ("[0] 赵磊 | 13800000003 | 添加至组", phone.Screen ());
			// The grid asks for teachers: his role as 林小雨's parent (a student's) is not offered.
			Assert.DoesNotContain ("林小雨", phone.Screen ());
			phone.Tap ("handle");
			Assert.Contains ("-- toast \"添加成功!\"", phone.Screen ());
			phone.Back ();
			phone.Back ();
			Assert.Contains ("[0] 赵磊", phone.Screen ());

			phone.Item ("AddPerson_GridView", 2);
			phone.Tap ("LocalImage_Tag");
			phone.Tap ("moreBtn");
			Assert.Contains ("-- toast \"删除成功\"", phone.Screen ());
			Assert.DoesNotContain ("赵磊", phone.Screen ());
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
			// A number with no account: the person is added all the same.
			phone.Item ("AddPerson_GridView", 1);
			phone.Item ("mListView", 0);
			phone.Type ("input", "13912345678");
			phone.Tap ("search");
			phone.Tap ("leftBtn");
			phone.Type ("SeachAdd_value1", "吴晓");
			phone.Tap ("SeachAdd_Done");
			Assert.Contains ("-- toast \"添加成功\"", phone.Screen ());
			Assert.Contains ("] 吴晓", phone.Screen ());

			// On her phone the school shows, and the group's push (GetContactGroupAndContact) has been pulled and done.
			LogInOnAnotherPhone ("chenjing04");
			phone.Tap ("contactTab");
			Assert.Contains ("天河实验学校", phone.Screen ());
			var push = Assert.Single (DB.Main.Query<BasePushMsg> ("select * from BasePushMsg where UID = ? and CMD = ?", 10004, "GetContactGroupAndContact"));
			Assert.Equal (SendState.Success, push.State);
		}

		[Fact]
		public void AColleagueMadeAnAdminOfTheStaffAltersItButCreatesNoGroupAndIsUnsetAgain ()
		{
			OpenSchoolMenu ();
			phone.Item ("bottom_dialog_choices_list", 0);
			phone.Tap ("管理员");
			phone.Item ("AddPerson_GridView", 0);
			phone.Item ("eListView", 3);
			Assert.Contains ("-- toast \"添加成功\"", phone.Screen ());
			phone.Item ("AddPerson_GridView", 1);
			phone.Item ("eListView", 3);
			Assert.Contains ("-- toast \"此用户已经是管理员用户，不能重复添加\"", phone.Screen ());
			phone.Back ();
			Assert.Contains ("group_details_zuzhong TextView \"1人\"", phone.Screen ());

			// The group's admin may alter it.
			LogInOnAnotherPhone ("13800000002");
			phone.Tap ("contactTab");
			phone.Item ("tip_lv", SchoolRow);
			phone.Tap ("moreBtn");
			phone.Item ("bottom_dialog_choices_list", 0);
			Assert.IsType<ContactGroupAlterActivity> (phone.Activity);

			LogInOnAnotherPhone ("linmei01");
			phone.Tap ("contactTab");
			phone.Item ("tip_lv", SchoolRow);
			phone.Tap ("moreBtn");
			phone.Item ("bottom_dialog_choices_list", 0);
			phone.Tap ("管理员");
			phone.Item ("AddPerson_GridView", 2);
			phone.Tap ("LocalImage_Tag");
			Assert.Contains ("-- toast \"删除成功\"", phone.Screen ());
			Assert.DoesNotContain ("王芳", phone.Screen ());
		}

		[Fact]
		public void AColleagueAsksToJoinAGroupByItsCardAndTheAdminAgrees ()
		{
			LogIn ("zhaolei03");
			phone.Tap ("discoverTab");
			try {
				Camera (QrCodeBL.GetInstance ().GetQrContactGroup (new ContactGroup { GroupNo = 300103, GroupName = "数学组" }));
				phone.Item ("disc_list", 0);
			} finally {
				Environment.SetEnvironmentVariable ("SELVADEX_CAMERA", null);
			}
			Assert.IsType<ContactGroupViewingActivity2> (phone.Activity);
			phone.Tap ("commonLoginBtn");
			Assert.Contains ("已发送请求，请等待管理员审核通过。", phone.Screen ());
			Assert.Contains ("commonLoginBtn Button \"已申请\" (disabled)", phone.Screen ());

			LogInOnAnotherPhone ("linmei01");
			phone.Tap ("contactTab");
			phone.Item ("tip_lv", 2);
			Assert.Contains ("赵磊(语文老师) 13800000003 | 天河实验学校 数学组", phone.Screen ());
			phone.Tap ("agreee");   // 刘洋's request of the seed, then his
			phone.Tap ("agreee");
			Assert.Contains ("暂无待审核的申请", phone.Screen ());
			LogInOnAnotherPhone ("zhaolei03");
			Assert.Contains (ContactBL.GetInstance ().GetContactListByGroudIDLocal (3003, 0), n => n.UserID == 10003);
		}

		/// <summary>Mine's 角色管理, its 加入其他机构/学校 (AssociateTypeActivity).</summary>
		void OpenJoinOther (string userCode)
		{
			LogIn (userCode);
			phone.Tap ("mineTab");
			phone.Tap ("mines_rolelayout");
			phone.Tap ("LayoutFooterJoinSchoolBtn");
		}

		[Fact]
		public void AColleagueFindsAGroupByItsNumberAndAsksToJoinIt ()
		{
			OpenJoinOther ("zhaolei03");
			phone.Tap ("ByGourpTxt");
			phone.Type ("input", "300199");
			phone.Tap ("searchBtn");
			Assert.Contains ("-- toast \"未找到该组/班级\"", phone.Screen ());
			phone.Type ("input", "300103");
			phone.Tap ("searchBtn");
			phone.Tap ("加入");
			var screen = phone.Screen ();
			Assert.Contains ("已发送请求，请等待管理员审核通过。", screen);
			Assert.Contains ("[0] 数学组 | 天河实验学校 | 已申请", screen);
		}

		[Fact]
		public void OneNewToTheSchoolAsksToJoinAGroupOfItsCardListWithHerNameAndPosition ()
		{
			OpenJoinOther ("chenjing04");
			phone.Tap ("BySchool");
			phone.Type ("input", "天河");
			phone.Tap ("searchBtn");
			phone.Item ("current_list", 0);
			Assert.IsType<GroupCardListActivity> (phone.Activity);
			phone.Tap ("加入", 2);
			phone.Tap ("CommonheadRightButton");
			Assert.Contains ("-- toast \"请填写姓名\"", phone.Screen ());
			phone.Type ("xm_input", "陈静");
			phone.Type ("zj_input", "英语老师");
			phone.Tap ("CommonheadRightButton");
			Assert.Contains ("[2] 数学组 | 已申请", phone.Screen ());

			LogInOnAnotherPhone ("linmei01");
			phone.Tap ("contactTab");
			phone.Item ("tip_lv", 2);
			Assert.Contains ("陈静(英语老师) 13800000004 | 天河实验学校 数学组", phone.Screen ());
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
			Assert.Contains ("[3] 周敏", phone.Screen ());
			Assert.DoesNotContain ("[4]", phone.Screen ());
		}
	}
}
