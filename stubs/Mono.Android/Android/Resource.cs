// Stand-in for Android's android.R: the platform's own resource ids (their values on Android).
using System;

namespace Android
{
	public sealed partial class Resource
	{
		public sealed partial class Animation
		{
			public const int LinearInterpolator = 0x010a0006;
		}

		public sealed partial class Color
		{
			public const int Transparent = 0x01060000;
			public const int White = 0x0106000b;
			public const int Black = 0x0106000c;
		}
	}
}
