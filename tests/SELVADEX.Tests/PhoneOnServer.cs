using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Device;
using JG.AppCore;
using Microsoft.AspNetCore.Builder;
using SELVADEX.APP;
using SELVADEX.BL;
using Xunit;
using ZXing;
using ZXing.QrCode.Internal;

namespace SELVADEX.Tests
{
	/// <summary>
	/// The app on the Device against the backend's stand-in, started in-process on a free loopback port,
	/// with a fresh phone data folder: what each screen test starts from (each test class keeps [Collection ("AppData.Main")], as the app's state is one).
	/// </summary>
	[Collection ("AppData.Main")]
	public abstract class PhoneOnServer : IDisposable
	{
		protected readonly StringWriter sms = new StringWriter ();
		protected readonly WebApplication server;
		protected readonly string dataDir = Path.Combine (Path.GetTempPath (), "selvadex-phone-" + Guid.NewGuid ().ToString ("N"));
		protected readonly Phone phone = new Phone ();
		private readonly string testsDataDir = Environment.GetEnvironmentVariable ("SELVADEX_DATA_DIR");

		protected PhoneOnServer ()
		{
			Environment.SetEnvironmentVariable ("SELVADEX_DATA_DIR", dataDir);
			// A fresh phone: the local database (DB.Main, opened once a process) opens again in the new folder.
			typeof (DB).GetField ("mMain", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue (null, null);
			AppData.Main.ClearDataCache ();
			// No pictures picked yet (the photo picker's selection is kept for the whole app).
			MISBL.GetInstance ().Clear ();
			// A new start of the app: the schedule service's first pull is due (its last pull time is kept for the process).
			ScheduleTaskBL.GetInstance ().LastGetPushConfirmTime = DateTime.MinValue;
			server = SELVADEX.ApiServer.ApiServerHost.Start ("http://127.0.0.1:0", sms);
			AppData.Main.PreUrl = AppData.Main.MPPreUrl = server.Urls.First ();
			AppData.Main.UserToken = new UserAccessToken ();
		}

		public void Dispose ()
		{
			// The user leaves the app: its screens close, and stop listening to the business layer, whose objects the next phone shares.
			foreach (var a in Android.App.ActivityThread.Activities.ToList ())
				a.Finish ();
			phone.Wait ();
			server.StopAsync ().Wait ();
			server.DisposeAsync ().AsTask ().Wait ();
			Environment.SetEnvironmentVariable ("SELVADEX_DATA_DIR", testsDataDir);
			Environment.SetEnvironmentVariable ("SELVADEX_CAMERA", null);
		}

		/// <summary>The last verify code the backend texted to the number.</summary>
		protected string SentCode (string mobileNo)
		{
			return Regex.Matches (sms.ToString (), "to " + mobileNo + ": verify code (\\d+)").Last ().Groups[1].Value;
		}

		/// <summary>
		/// From the program's start on another phone, logs in as a second user, with no log-out: the phone's data folder
		/// is a new one (its preferences are empty, so the guide shows and leads to the log-in). The local database is
		/// opened once in a process (DB.Main), so the phones share it, as one phone shared by two users; the log-in
		/// reloads the user's roles, contacts and friends into it.
		/// </summary>
		protected HomeActivity LogInOnAnotherPhone (string userCode, string password = "abc123")
		{
			Environment.SetEnvironmentVariable ("SELVADEX_DATA_DIR", dataDir + "-" + Guid.NewGuid ().ToString ("N"));
			return LogIn (userCode, password);
		}

		/// <summary>Puts a picture (a PNG of one pixel) on the phone's sd card, at the path under sdcard/.</summary>
		protected void PictureOnSdCard (string path)
		{
			path = Path.Combine (dataDir, "sdcard", path);
			Directory.CreateDirectory (Path.GetDirectoryName (path));
			File.WriteAllBytes (path, Convert.FromBase64String (
				"iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAIAAACQd1PeAAAADElEQVR4nGPQXuQKAAIOARO+yllUAAAAAElFTkSuQmCC"));
		}

		/// <summary>Points the scanner's camera at a QR code of the text, made as ZXingHandler.Create2DCode makes the app's codes
		/// (or at a blank image), as a greyscale binary PGM.</summary>
		protected void Camera (string text)
		{
			var path = Path.Combine (dataDir, "camera.pgm");
			int size = 240;
			var hints = new Dictionary<EncodeHintType, object> { { EncodeHintType.ERROR_CORRECTION, ErrorCorrectionLevel.Q }, { EncodeHintType.CHARACTER_SET, "utf-8" } };
			var code = text == null ? null : new MultiFormatWriter ().encode (text, BarcodeFormat.QR_CODE, size, size, hints);
			using (var f = File.Create (path)) {
				var head = Encoding.ASCII.GetBytes ("P5\n" + size + " " + size + "\n255\n");
				f.Write (head, 0, head.Length);
				for (int y = 0; y < size; y++)
					for (int x = 0; x < size; x++)
						f.WriteByte (code != null && code [x, y] ? (byte) 0 : (byte) 255);
			}
			Environment.SetEnvironmentVariable ("SELVADEX_CAMERA", path);
		}

		/// <summary>Starts the app on a first start and passes the guide to the log-in screen.</summary>
		protected void PassTheGuide ()
		{
			phone.Start (typeof (GuidActivity));
			phone.Tap ("guidImg");
			phone.Tap ("guidImg");
			phone.Tap ("beginBtn");
			Assert.IsType<LoginActivity> (phone.Activity);
		}

		/// <summary>From the program's start, logs in with the user code or mobile number and lands on the home screen.</summary>
		protected HomeActivity LogIn (string userCode, string password = "abc123")
		{
			PassTheGuide ();
			return LogInAgain (userCode, password);
		}

		/// <summary>On the log-in screen, logs in and lands on the home screen.</summary>
		protected HomeActivity LogInAgain (string userCode, string password = "abc123")
		{
			phone.Type ("userNameEdit", userCode);
			phone.Type ("passordEdit", password);
			phone.Tap ("loginBtn");
			return Assert.IsType<HomeActivity> (phone.Activity);
		}

		/// <summary>From the home screen, logs out by Mine's "退出登录" and lands on the log-in screen.</summary>
		protected void LogOut ()
		{
			phone.Tap ("mineTab");
			phone.Tap ("mine_logintv");
			Assert.IsType<LoginActivity> (phone.Activity);
		}
	}
}
