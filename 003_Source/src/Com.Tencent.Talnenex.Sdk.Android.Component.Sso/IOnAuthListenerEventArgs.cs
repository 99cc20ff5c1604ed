/*
 * Read-only holders shaped after the two parameters of OnAuthFail and OnAuthPassed. The
 * constructor sets the values once, and P0 and P1 expose them with no checks, so null strings or
 * tokens are stored as given.
 */
using System;
using Android;
using Android.Runtime;
using Java.Lang;

namespace Com.Tencent.Talnenex.Sdk.Android.Component.Sso {
	// event-args
	public class AuthFailEventArgs : global::System.EventArgs
	{
		public AuthFailEventArgs (int p0, string p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}

		int p0;

		public int P0 {
			get { return p0; }
		}

		string p1;

		public string P1 {
			get { return p1; }
		}
	}

	// event-args
	public class AuthPassedEventArgs : global::System.EventArgs
	{
		public AuthPassedEventArgs (string p0, global::Com.Tencent.Talnenex.Sdk.Android.Component.Sso.TalnenexToken p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}

		string p0;

		public string P0 {
			get { return p0; }
		}

		global::Com.Tencent.Talnenex.Sdk.Android.Component.Sso.TalnenexToken p1;

		public global::Com.Tencent.Talnenex.Sdk.Android.Component.Sso.TalnenexToken P1 {
			get { return p1; }
		}
	}
}
