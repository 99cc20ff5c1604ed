// Stand-in for Android's android.os.StrictMode: keeps the VM policy the app sets (the stand-in has no
// finalizer checks, so nothing it detects is ever reported).
using System;
using Android.Runtime;

namespace Android.OS
{
	[Register ("android/os/StrictMode", DoNotGenerateAcw = true)]
	public sealed partial class StrictMode : Java.Lang.Object
	{
		public static VmPolicy CurrentVmPolicy { get; private set; }

		public static void SetVmPolicy (VmPolicy policy) { CurrentVmPolicy = policy; }

		[Register ("android/os/StrictMode$VmPolicy", DoNotGenerateAcw = true)]
		public sealed partial class VmPolicy : Java.Lang.Object
		{
			public bool DetectsLeakedClosableObjects { get; private set; }
			public bool PenaltyLog { get; private set; }
			public bool PenaltyDeath { get; private set; }

			[Register ("android/os/StrictMode$VmPolicy$Builder", DoNotGenerateAcw = true)]
			public sealed partial class Builder : Java.Lang.Object
			{
				readonly VmPolicy policy = new VmPolicy ();

				public Builder DetectLeakedClosableObjects () { policy.DetectsLeakedClosableObjects = true; return this; }
				public Builder PenaltyLog () { policy.PenaltyLog = true; return this; }
				public Builder PenaltyDeath () { policy.PenaltyDeath = true; return this; }
				public VmPolicy Build () { return policy; }
			}
		}
	}
}
