using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using JG.AppCore;
using Microsoft.AspNetCore.Builder;
using SELVADEX.BL;
using Xunit;

namespace SELVADEX.Tests
{
	/// <summary>
	/// UserBL through HttpProc against the backend's stand-in, started in-process on a free loopback port.
	/// </summary>
	[Collection ("AppData.Main")]
	public class UserBLTests : IDisposable
	{
		private readonly StringWriter sms = new StringWriter ();
		private readonly WebApplication server;

		public UserBLTests ()
		{
			server = SELVADEX.ApiServer.ApiServerHost.Start ("http://127.0.0.1:0", sms);
			AppData.Main.PreUrl = AppData.Main.MPPreUrl = server.Urls.First ();
			AppData.Main.UserToken = new UserAccessToken ();
		}

		public void Dispose ()
		{
			server.StopAsync ().Wait ();
		}

		private string SentCode (string mobileNo)
		{
			return Regex.Matches (sms.ToString (), "to " + mobileNo + ": verify code (\\d+)").Last ().Groups[1].Value;
		}

		private Task<APITResult<AppVer>> LogIn (string userCode, string password)
		{
			return UserBL.GetInstance ().GetAccessTokenWithAppVerLoadCurrUserInfoAndAppVerAsync (2, "YOUR_APP_KEY", userCode, password, DeviceType.Android, "dev-1", "model", "phone", "10", "1.0.0");
		}

		[Fact]
		public async Task SignUpWithTheTextedCodeThenLogInAndReadTheCurrentUser ()
		{
			var sent = await VerifyCodeBL.GetInstance ().GetVerifyCodeAsync (VerifyCodeType.Public, "dev-1", "13900000002");
			Assert.Equal (0, sent.Ret);

			var signUp = await UserBL.GetInstance ().RegisterUserAsync ("13900000002", SentCode ("13900000002"), "zhangwei01", "张伟", Gender.Male, "secret1", 102);
			Assert.Equal (0, signUp.Ret);

			var logIn = await LogIn ("zhangwei01", "secret1");
			Assert.Equal (0, logIn.Ret);
			Assert.Equal (signUp.Data.UserID, AppData.Main.UserToken.UserID);

			var me = await UserBL.GetInstance ().GetCurUserInfoAsync (AppData.Main.UserToken.UserID);
			Assert.Equal (0, me.Ret);
			Assert.Equal ("张伟", me.Data.UserName);
			Assert.Equal ("13900000002", me.Data.MobileNo);
			Assert.Equal ("深圳市", me.Data.RegionName);
		}

		[Fact]
		public async Task AWrongPasswordIsRefused ()
		{
			var logIn = await LogIn ("linmei01", "wrong99");
			Assert.NotEqual (0, logIn.Ret);
			Assert.Equal ("账号或密码错误", logIn.Msg);

			Assert.Equal (0, (await LogIn ("13800000001", "abc123")).Ret);
		}

		[Fact]
		public async Task SignUpIsRefusedAWrongCodeAndAMobileNumberInUse ()
		{
			await VerifyCodeBL.GetInstance ().GetVerifyCodeAsync (VerifyCodeType.Public, "dev-1", "13900000003");
			var wrongCode = await UserBL.GetInstance ().RegisterUserAsync ("13900000003", SentCode ("13900000003") == "0000" ? "1111" : "0000", "wangfang1", "王芳", Gender.Female, "secret1", 101);
			Assert.Equal ("验证码错误", wrongCode.Msg);

			await VerifyCodeBL.GetInstance ().GetVerifyCodeAsync (VerifyCodeType.Public, "dev-1", "13800000001");
			var taken = await UserBL.GetInstance ().RegisterUserAsync ("13800000001", SentCode ("13800000001"), "linmei02", "林梅", Gender.Female, "secret1", 101);
			Assert.Equal ("该手机号已注册", taken.Msg);
		}
	}
}
