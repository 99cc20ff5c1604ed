// Stand-in for java.util.regex.Pattern and Matcher, on .NET regular expressions.
using System;
using Android.Runtime;

namespace Java.Util.Regex
{
	[Register ("java/util/regex/Pattern", DoNotGenerateAcw = true)]
	public sealed partial class Pattern : Java.Lang.Object
	{
		readonly System.Text.RegularExpressions.Regex regex;
		Pattern (System.Text.RegularExpressions.Regex regex) { this.regex = regex; }

		public static Pattern Compile (string regex) { return Compile (regex, 0); }
		public static Pattern Compile (string regex, RegexOptions flags)
		{
			var options = (flags & RegexOptions.CaseInsensitive) != 0 ? System.Text.RegularExpressions.RegexOptions.IgnoreCase : System.Text.RegularExpressions.RegexOptions.None;
			return new Pattern (new System.Text.RegularExpressions.Regex (regex, options));
		}

		public Matcher Matcher (string input) { return new Matcher (regex, input); }
	}

	[Register ("java/util/regex/Matcher", DoNotGenerateAcw = true)]
	public sealed partial class Matcher : Java.Lang.Object
	{
		readonly System.Text.RegularExpressions.Regex regex;
		readonly string input;
		System.Text.RegularExpressions.Match match;

		internal Matcher (System.Text.RegularExpressions.Regex regex, string input) { this.regex = regex; this.input = input; }

		public bool Matches () { match = regex.Match (input); return match.Success && match.Index == 0 && match.Length == input.Length; }
		public bool Find () { match = match == null ? regex.Match (input) : match.NextMatch (); return match.Success; }
		public string Group () { return match.Value; }
		public int Start () { return match.Index; }
		public int End () { return match.Index + match.Length; }
	}

	[Flags]
	public enum RegexOptions { CaseInsensitive = 2, Multiline = 8, Dotall = 32 }
}
