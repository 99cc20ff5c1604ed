using System.Linq;
using Device;
using SELVADEX.APP;
using SELVADEX.BL;
using Xunit;

namespace SELVADEX.Tests
{
	/// <summary>
	/// The contact picker (ContactSelectedActivity) as the sessions' "more" menu opens it, from the program's start on the
	/// Device against the backend's stand-in (林梅 linmei01: her friend 王芳, the school 天河实验学校 2001 and the union 2002).
	/// </summary>
	[Collection ("AppData.Main")]
	public class ContactPickerTests : PhoneOnServer
	{
		const int SendInfoMenuRow = 0, SendPMMenuRow = 1, SchoolRow = 1, UnionRow = 2, FirstMemberRow = 1, WangFangRow = 3, ZhaoLeiRow = 5;

		void OpenPicker (int menuRow)
		{
			LogIn ("linmei01");
			phone.Tap ("session_more");
			phone.Item ("halfList", menuRow);
			Assert.IsType<ContactSelectedActivity> (phone.Activity);
		}

		[Fact]
		public void StartingAChatPicksAFriendAndOpensTheChatWithHer ()
		{
			OpenPicker (SendPMMenuRow);
			phone.Tap ("王芳");
			var pm = Assert.IsType<PMActivity> (phone.Activity);
			Assert.Equal (10002, pm.Intent.GetLongExtra (ActivityDataKey.UserIdKey, 0));
		}

		[Fact]
		public void ANoticesPicksMustBeOfOneCompanyAndGoOnWithThatCompanysRole ()
		{
			OpenPicker (SendInfoMenuRow);
			phone.Item ("tip_lv", SchoolRow);
			phone.Item ("eListView", ZhaoLeiRow);
			phone.Back ();
			phone.Item ("tip_lv", UnionRow);
			phone.Item ("eListView", FirstMemberRow);
			phone.Tap ("ContactSelectOk");
			Assert.Contains ("信息只能同时发送到一个机构的联系人", phone.Screen ());

			phone.Tap ("leftBtn");
			phone.Item ("eListView", FirstMemberRow);
			phone.Back ();
			phone.Item ("tip_lv", SchoolRow);
			phone.Item ("eListView", WangFangRow);
			Assert.Contains ("ContactSelectOk Button \"确定(2)\"", phone.Screen ());
			// The company last looked at is not the picks'.
			phone.Back ();
			phone.Item ("tip_lv", UnionRow);
			phone.Tap ("ContactSelectOk");
			var infoType = Assert.IsType<InfoTypeActivity> (phone.Activity);
			Assert.Equal (2001, infoType.Intent.GetLongExtra ("CompanyIDKey", 0));
			Assert.Equal (4001, infoType.Intent.GetLongExtra ("RoleIdKey", 0));
			Assert.Equal (new long[] { 4002, 4003 }, ContactBL.GetInstance ().GetInfoReceiveListFromContactSelection ().Select (n => n.ReceiveID).OrderBy (n => n));
		}
	}
}
