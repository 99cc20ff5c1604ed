// Stand-in for Mono.Android's java.text.SimpleDateFormat: formats dates with a Java date pattern.
using System;
using Android.Runtime;

namespace Java.Text
{
	[Register ("java/text/DateFormat", DoNotGenerateAcw = true)]
	public abstract partial class DateFormat : Java.Lang.Object
	{
		public abstract string Format (Java.Util.Date date);
	}

	[Register ("java/text/SimpleDateFormat", DoNotGenerateAcw = true)]
	public partial class SimpleDateFormat : DateFormat
	{
		readonly string pattern;

		public SimpleDateFormat (string pattern) { this.pattern = pattern; }

		/// <summary>The date in local time; the Java letters y M d H h m s S E a map to .NET's.</summary>
		public override string Format (Java.Util.Date date)
		{
			var net = pattern.Replace ("S", "f").Replace ("E", "ddd").Replace ("a", "tt");
			return date.ToLocalTime ().ToString (net, System.Globalization.CultureInfo.InvariantCulture);
		}
	}
}
