// Stand-in for Android's android.text.Html: FromHtml turns HTML into its text, with line breaks for
// <br>, <p> and <div>, entities decoded, and a URLSpan for each <a href>.
using System;
using System.Text;
using System.Text.RegularExpressions;
using Android.Runtime;
using Android.Text.Style;

namespace Android.Text
{
	[Register ("android/text/Html", DoNotGenerateAcw = true)]
	public partial class Html : Java.Lang.Object
	{
		static readonly Regex tag = new Regex (@"<(/?)\s*([a-zA-Z0-9]+)([^>]*)>|<!--.*?-->", RegexOptions.Singleline);
		static readonly Regex href = new Regex (@"href\s*=\s*(?:""([^""]*)""|'([^']*)'|([^\s>]+))", RegexOptions.IgnoreCase);

		public static ISpanned FromHtml (string source)
		{
			var text = new StringBuilder ();
			var links = new System.Collections.Generic.List<Tuple<string, int, int>> ();
			string openHref = null;
			int openAt = 0, pos = 0;
			source = source ?? "";
			foreach (Match m in tag.Matches (source)) {
				Append (text, source.Substring (pos, m.Index - pos));
				pos = m.Index + m.Length;
				var name = m.Groups [2].Value.ToLowerInvariant ();
				bool closing = m.Groups [1].Value == "/";
				if (name == "br")
					text.Append ('\n');
				else if ((name == "p" || name == "div") && text.Length > 0 && text [text.Length - 1] != '\n')
					text.Append ('\n');
				else if (name == "a" && !closing) {
					var h = href.Match (m.Groups [3].Value);
					openHref = h.Success ? System.Net.WebUtility.HtmlDecode (h.Groups [1].Value + h.Groups [2].Value + h.Groups [3].Value) : null;
					openAt = text.Length;
				} else if (name == "a" && openHref != null) {
					links.Add (Tuple.Create (openHref, openAt, text.Length));
					openHref = null;
				}
			}
			Append (text, source.Substring (pos));
			var result = new SpannableString (text.ToString ().TrimEnd ('\n'));
			foreach (var l in links)
				result.SetSpan (new URLSpan (l.Item1), l.Item2, Math.Min (l.Item3, result.Length ()), SpanTypes.ExclusiveExclusive);
			return result;
		}

		/// <summary>Text between tags: white space folds to one space, entities are decoded.</summary>
		static void Append (StringBuilder text, string raw)
		{
			var s = System.Net.WebUtility.HtmlDecode (Regex.Replace (raw, @"\s+", " "));
			if (s.StartsWith (" ") && (text.Length == 0 || text [text.Length - 1] == '\n' || text [text.Length - 1] == ' '))
				s = s.Substring (1);
			text.Append (s);
		}
	}
}
