using System;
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
		[Fact]
		public void TheLogInBindsThePhoneToTheUserAndTheLogOutUnbindsIt ()
		{
			LogIn ("linmei01");
			Assert.Matches ("\\[push\\] 10001 林梅: phone \\S+ bound", sms.ToString ());
			Assert.DoesNotContain ("unbound", sms.ToString ());
			LogOut ();
			phone.Wait ();
			Assert.Matches ("\\[push\\] 10001 林梅: phone \\S+ unbound", sms.ToString ());
		}
	}
}
