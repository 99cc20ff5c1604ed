using System;
using System.Net.Http;
using JG.AppCore;
using SELVADEX.BL;
using Xunit;

namespace SELVADEX.Tests
{
	/// <summary>
	/// Push and the background services on the Device against the backend's stand-in: the phone's push binding, the
	/// schedule service's pull of the push-confirm list, location reporting and the network-change receiver.
	/// </summary>
	[Collection ("AppData.Main")]
	public class PushTests : PhoneOnServer
	{
		/// <summary>What another user does on his own phone: a call of the backend with his token.</summary>
		void AsUser (string userCode, string pathAndQuery)
		{
			using (var http = new HttpClient ()) {
				var login = http.GetStringAsync (AppData.Main.PreUrl + "/Auth/GetAccessToken?userCode=" + userCode + "&password=abc123").Result;
				string token = Newtonsoft.Json.Linq.JObject.Parse (login)["Data"]["Token"].ToString ();
				http.GetStringAsync (AppData.Main.PreUrl + pathAndQuery + "&AccessToken=" + token).Wait ();
			}
		}

		/// <summary>Five minutes pass: the schedule service's alarm goes off and its pull is due again.</summary>
		void FiveMinutesLater ()
		{
			ScheduleTaskBL.GetInstance ().LastGetPushConfirmTime = DateTime.Now.AddMinutes (-5);
			phone.Sleep (300000);
		}

		[Fact]
		public void TheScheduleServicePullsTheNewPushesOnItsTimerAndNotifiesThemWhenTheAppIsInTheBackground ()
		{
			LogIn ("linmei01");
			phone.Tap ("contactTab");
			AsUser ("chenjing04", "/Contact/AddUserFriend?friendUserID=10001&remarkName=&requestWords=我是陈静");
			Assert.DoesNotContain ("微友通知 | 1", phone.Screen ());
			FiveMinutesLater ();
			Assert.Contains ("微友通知 | 1", phone.Screen ());
			Assert.DoesNotContain ("-- notification", phone.Screen ());

			phone.Back ();
			AsUser ("zhaolei03", "/Contact/AddUserFriend?friendUserID=10001&remarkName=&requestWords=我是赵磊");
			FiveMinutesLater ();
			Assert.Contains ("-- notification \"优课优信: 赵磊请求添加您为好友\"", phone.Screen ());
		}

		[Fact]
		public void WithTheLocationSwitchOnThePhonesPositionGoesUpToTheApiServer ()
		{
			Environment.SetEnvironmentVariable ("SELVADEX_LOCATION", "23.1291,113.2644,广州市天河区");
			try {
				LogIn ("linmei01");
				phone.Tap ("mineTab");
				phone.Tap ("mines_push");
				phone.Tap ("MineMsgSetting_ShareLocationFrame");
				phone.Tap ("MineMsgSetting_Save");
				Assert.Contains ("[location] 10001 林梅: 23.1291,113.2644 广州市天河区", sms.ToString ());
			} finally {
				Environment.SetEnvironmentVariable ("SELVADEX_LOCATION", null);
			}
		}

		[Fact]
		public void TheSessionsListTellsWhenThePhoneLosesItsNetworkAndGetsItBack ()
		{
			LogIn ("linmei01");
			Assert.DoesNotContain ("网络连接不可用", phone.Screen ());
			phone.Net (false);
			try {
				Assert.Contains ("网络连接不可用", phone.Screen ());
			} finally {
				phone.Net (true);
			}
			Assert.DoesNotContain ("网络连接不可用", phone.Screen ());
		}

		[Fact]
		public async System.Threading.Tasks.Task APushPulledTwiceIsKeptAndHandledOnceAndOnlyForItsUser ()
		{
			AsUser ("chenjing04", "/Contact/AddUserFriend?friendUserID=10001&remarkName=&requestWords=我是陈静");
			LogIn ("linmei01");
			// The home screen's pull and the schedule service's first pull both got it.
			var push = Assert.Single (DB.Main.Query<BasePushMsg> ("select * from BasePushMsg where CMD = ?", "GetFriend"));
			Assert.Equal (SendState.Success, push.State);
			await PushBL.GetInstance ().ProcessPushMsg (push);
			Assert.Equal ("已处理成功，跳过执行", push.ErrMsg);
			push.UID = 10002;
			push.PID++;
			var error = await Assert.ThrowsAsync<OperationException> (() => PushBL.GetInstance ().ProcessPushMsg (push));
			Assert.Equal ("非当前用户Push", error.Message);
		}
	}
}
