using System.IO;
using SELVADEX.APP;
using SELVADEX.BL;
using Xunit;

namespace SELVADEX.Tests
{
	/// <summary>
	/// Roles and family, companies and unions, from the program's start on the Device against the backend's stand-in (its seed:
	/// 林梅 linmei01, admin of 天河实验学校 and of the union 天河教育联谊会, 林小雨's mother and master parent beside 赵磊, offered
	/// 王小明 by her number; the class codes 5821 and 7390; 陈静 chenjing04, admin of 南山实验小学 with 孙丽, who has no account).
	/// </summary>
	[Collection ("AppData.Main")]
	public class RolesTests : PhoneOnServer
	{
		const int UnionRoleRow = 2, StudentRoleRow = 3, SecondRow = 1, UnionRow = 7;

		void OpenRoleManager (string userCode = "linmei01")
		{
			LogIn (userCode);
			phone.Tap ("mineTab");
			phone.Tap ("mines_rolelayout");
			Assert.IsType<MineRoleManagerActivity> (phone.Activity);
		}

		/// <summary>In the role manager, opens 加入其他机构/学校 (AssociateTypeActivity).</summary>
		void OpenAssociateType ()
		{
			OpenRoleManager ();
			phone.Tap ("LayoutFooterJoinSchoolBtn");
			Assert.IsType<AssociateTypeActivity> (phone.Activity);
		}

		/// <summary>On a relating form, picks the first school the search finds for the keyword.</summary>
		void ChooseSchool (string keyword)
		{
			phone.Tap ("ChooseSchoolLayout");
			phone.Type ("InputText", keyword);
			phone.Tap ("SearchBtn");
			phone.Item ("DataListView", 0);
		}

		/// <summary>In the type choice, scans the company's QR card (as its detail's 二维码名片 shows it).</summary>
		void ScanCompanyCard (long companyNo, string name)
		{
			Camera (QrCodeBL.GetInstance ().GetQrCompany (new Company { CompanyNo = companyNo, CompanySName = name }));
			phone.Tap ("BtnScanQR");
		}

		[Fact]
		public void TheRoleManagerJoinsTheRoleOfferedByHerNumberAndLeavesTheUnion ()
		{
			OpenRoleManager ();
			var screen = phone.Screen ();
			Assert.Contains ("[3] 天河实验学校 | 林小雨/学生", screen);
			Assert.Contains ("[5] 天河实验学校 | 王小明 | 确认加入", screen);

			phone.Tap ("otherinfo");
			screen = phone.Screen ();
			Assert.Contains ("天河实验学校 | 王小明/学生", screen);
			Assert.DoesNotContain ("未加入", screen);

			phone.Item ("PageListView", UnionRoleRow);
			Assert.Contains ("txt_cpyname TextView \"林梅\"", phone.Screen ());
			phone.Tap ("uc_btn_common");
			phone.Tap ("leftBtn");
			Assert.Contains ("-- toast \"成功退出\"", phone.Screen ());
			Assert.DoesNotContain ("天河教育联谊会", phone.Screen ());
		}

		[Fact]
		public void AnAdminUpdatesTheDataOfAMemberWithoutTheApp ()
		{
			LogIn ("chenjing04");
			phone.Tap ("contactTab");
			phone.Item ("tip_lv", 6);
			phone.Tap ("孙丽");
			phone.Tap ("AddAndModifyBtn");
			phone.Type ("note_post_body_text", "孙丽丽");
			phone.Type ("input_text2", "12345");
			phone.Tap ("note_talk_head_send_btn");
			Assert.Contains ("(error \"不符合手机号码规则\")", phone.Screen ());
			phone.Type ("input_text2", "13800000093");
			phone.Tap ("note_talk_head_send_btn");
			var screen = phone.Screen ();
			Assert.Contains ("-- toast \"修改成功\"", screen);
			Assert.Contains ("NameTitle TextView \"孙丽丽(体育老师)\"", screen);
			Assert.Contains ("PhoText TextView \"13800000093\"", screen);
		}

		[Fact]
		public void AStudentIsRelatedByTheClassCodeAndOneFoundByTheIDCardIsNotHers ()
		{
			OpenAssociateType ();
			phone.Tap ("ByCodeTxt");
			phone.Tap ("NextButton");
			Assert.Contains ("-- toast \"所填信息不能为空!\"", phone.Screen ());
			ChooseSchool ("天河");
			phone.Type ("inputCode", "1234");
			phone.Type ("inputName", "刘小天");
			phone.Tap ("NextButton");
			Assert.Contains ("empty_item TextView \"未找到可以关联的信息\"", phone.Screen ());
			phone.Back ();
			phone.Type ("inputCode", "5821");
			phone.Tap ("NextButton");
			phone.Item ("listView", 0);
			phone.Item ("bottom_dialog_choices_list", 0);
			phone.Tap ("OkBtn");
			Assert.IsType<MineRoleManagerActivity> (phone.Activity);
			Assert.Contains ("天河实验学校 | 刘小天/学生", phone.Screen ());

			phone.Tap ("LayoutFooterJoinSchoolBtn");
			phone.Tap ("ByIdentityTxt");
			ChooseSchool ("天河");
			phone.Type ("inputIdCode", "440106201502020035");
			phone.Type ("inputName", "王小明");
			phone.Tap ("NextButton");
			phone.Item ("listView", 0);
			phone.Item ("bottom_dialog_choices_list", 1);
			phone.Tap ("OkBtn");
			Assert.Contains ("-- toast \"处理成功\"", phone.Screen ());
			Assert.Empty (RoleBL.GetInstance ().GetUnRelateRolesAsync (10001).Result.Data);
		}

		[Fact]
		public void AScannedCardOpensTheSchoolsDetailAndTheUnionsAdminRenamesIt ()
		{
			OpenAssociateType ();
			ScanCompanyCard (200301, "南山实验小学");
			var screen = phone.Screen ();
			Assert.IsType<NormalCompanyDetail> (phone.Activity);
			Assert.Contains ("tv_com_name TextView \"南山实验小学\"", screen);
			Assert.Contains ("该机构不允许自主加入", screen);
			phone.Tap ("com_glr_layout");
			Assert.Contains ("FinalNameText TextView \"陈静\"", phone.Screen ());
			phone.Back ();
			phone.Back ();

			ScanCompanyCard (200201, "天河教育联谊会");
			Assert.IsType<UnionCompanyDetail> (phone.Activity);
			Assert.Contains ("tv_fqr TextView \"天河实验学校\"", phone.Screen ());
			phone.Tap ("com_name_layout");
			phone.Type ("note_post_body_text", "天河联谊会");
			phone.Tap ("note_talk_head_send_btn");
			Assert.Contains ("tv_com_name TextView \"天河联谊会\"", phone.Screen ());
			Assert.Equal ("天河联谊会", PBBL.GetInstance ().GetCompanyAsync (2002).Result.Data.CompanySName);
		}

		[Fact]
		public void TheMasterParentRenamesAParentAddsOneFromThePhoneAndHandsOverTheMaster ()
		{
			Directory.CreateDirectory (dataDir);
			File.WriteAllText (Path.Combine (dataDir, "contacts.txt"), "陈静,138-0000-0004\n");
			OpenRoleManager ();
			phone.Item ("PageListView", StudentRoleRow);
			phone.Tap ("rl_minor");
			phone.Tap ("changeMainGuardianImg", SecondRow);
			phone.Item ("bottom_dialog_choices_list", 0);
			phone.Tap ("姑姑");
			Assert.Contains ("[1] 林小雨 姑姑 | 赵磊", phone.Screen ());

			phone.Tap ("FooterBtn");
			phone.Tap ("commonBtn");
			Assert.Contains ("(error \"请输入手机号\")", phone.Screen ());
			phone.Tap ("byTXL");
			phone.Item ("list", 0);
			phone.Tap ("glyLayout");
			phone.Tap ("奶奶");
			phone.Tap ("commonBtn");
			Assert.Contains ("[2] 林小雨 奶奶 | 陈静", phone.Screen ());

			phone.Tap ("changeMainGuardianImg", SecondRow);
			phone.Item ("bottom_dialog_choices_list", 1);
			var screen = phone.Screen ();
			Assert.Contains ("[0] 林小雨 妈妈 | 林梅", screen);
			Assert.Contains ("[1] 林小雨 姑姑(主监护人) | 赵磊", screen);
			Assert.DoesNotContain ("添加家属", screen);
		}

		[Fact]
		public void AUnionIsMadeAndTheInvitedSchoolsAdminAgreesToJoinIt ()
		{
			LogIn ("linmei01");
			phone.Tap ("contactTab");
			phone.Item ("tip_lv", UnionRow);
			phone.Tap ("bluButton1");
			phone.Item ("halfList", 0);
			phone.Tap ("okBtn");
			Assert.Contains ("(error \"请输入机构名\")", phone.Screen ());
			phone.Type ("unionNameInput", "天河南山联谊会");
			phone.Tap ("clickBtn");
			phone.Type ("InputText", "南山");
			phone.Tap ("SearchBtn");
			phone.Item ("DataListView", 0);
			phone.Tap ("okBtn");
			Assert.Contains ("-- toast \"创建成功\"", phone.Screen ());
			Assert.Contains ("天河南山联谊会", phone.Screen ());

			LogInOnAnotherPhone ("chenjing04");
			phone.Tap ("contactTab");
			Assert.Contains ("[7] 联谊机构 | 1", phone.Screen ());
			phone.Item ("tip_lv", UnionRow);
			phone.Tap ("bluButton1");
			phone.Item ("halfList", 1);
			Assert.Contains ("[0] 天河南山联谊会 | 天河区", phone.Screen ());
			phone.Item ("joinunioncompany_list", 0);
			phone.Item ("bottom_dialog_choices_list", 0);
			Assert.Contains ("-- toast \"处理完成!\"", phone.Screen ());
			phone.Back ();
			Assert.Contains ("天河南山联谊会", phone.Screen ());
		}

		[Fact]
		public void TheMasterSchoolLeavingTheUnionEndsIt ()
		{
			OpenAssociateType ();
			ScanCompanyCard (200201, "天河教育联谊会");
			phone.Item ("listView1", 0);
			phone.Item ("bottom_dialog_choices_list", 0);
			Assert.Contains ("退出此联谊机构将导致解散此联谊机构", phone.Screen ());
			phone.Tap ("leftBtn");
			Assert.Contains ("-- toast \"已成功退出联谊机构!\"", phone.Screen ());
			Assert.Empty (PBBL.GetInstance ().GetCompanyAsync (2002).Result.Data.UnionCompanyList);
			Assert.DoesNotContain (RoleBL.GetInstance ().GetRoleListLocal (), n => n.CompanyID == 2002);
		}
	}
}
