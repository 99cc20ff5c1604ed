// Stand-in for Mono.Android's Android.Runtime.ResourceIdManager: the app's Resource class holds its
// ids as they are, so there are no library ids to update.
using System;

namespace Android.Runtime
{
	public static partial class ResourceIdManager
	{
		public static void UpdateIdValues () { }
	}
}
