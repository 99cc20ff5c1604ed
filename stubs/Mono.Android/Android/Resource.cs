// Stand-in for Android's platform resources (android.R): the ids of the colors and animations the app names.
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
			public const int White = 0x0106000b;
			public const int Black = 0x0106000c;
			public const int Transparent = 0x0106000d;
		}
	}
}
