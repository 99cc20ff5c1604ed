using System;
using Android.Runtime;
using Xunit;

namespace SELVADEX.Tests
{
	public class JavaInteropTests
	{
		[Fact]
		public void StringsAndPeersComeBackFromTheirHandles ()
		{
			IntPtr s = JNIEnv.NewString ("selvadex");
			Assert.Equal ("selvadex", JNIEnv.GetString (s, JniHandleOwnership.DoNotTransfer));
			var peer = new Java.Lang.Object ();
			Assert.Same (peer, Java.Lang.Object.GetObject<Java.Lang.Object> (peer.Handle, JniHandleOwnership.DoNotTransfer));
		}
	}
}
