// Stand-in for Mono.Android's java.util.Date: an instant in milliseconds since 1970 (UTC).
using System;
using Android.Runtime;

namespace Java.Util
{
	[Register ("java/util/Date", DoNotGenerateAcw = true)]
	public partial class Date : Java.Lang.Object
	{
		public Date (long milliseconds) { Time = milliseconds; }

		public long Time { get; set; }

		internal DateTime ToLocalTime () { return DateTimeOffset.FromUnixTimeMilliseconds (Time).LocalDateTime; }
	}
}
