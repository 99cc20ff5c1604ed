/*
 * Turns emoji text codes inside a string into inline drawable images. A static dictionary is
 * filled once from the list that FileUtil.GetEmojiFile reads, and it maps each code text to a
 * drawable resource id. TransEmoji finds every occurrence of each key and sets an ImageSpan over
 * it. DelEmoji removes one or two characters before the cursor and then passes the result back
 * through TransEmoji.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Widget;
using Android.Runtime;
using Android.Text.Style;
using Android.Net;

namespace SELVADEX.APP
{
    /// <summary>
    /// Emoji tools.
    /// </summary>
    public class EmojiTools
    {

        /// <summary>
        /// Shared by all callers and rebuilt whenever it is null or empty.
        /// </summary>
        static Dictionary<string, int> dicEmojis;

        public static Dictionary<string, int> GetDicEmojis(Context context)
        {
            InitEmojis(context);

            return dicEmojis;
        }

        static void InitEmojis(Context context)
        {
            if (dicEmojis == null || dicEmojis.Count == 0)
            {
                var emojiList = FileUtil.GetEmojiFile(context);
                dicEmojis = new Dictionary<string, int>();
                if (emojiList != null && emojiList.Count > 0)
                {
                    foreach (var item in emojiList)
                    {
                        var resid = context.Resources.GetIdentifier(item.code, "drawable", context.PackageName);
                        // Keys are each Emoji's value text and values the drawable id found by its
                        // code; GetIdentifier gives 0 for an unknown code, and a repeated value
                        // makes Add throw.
                        dicEmojis.Add(item.value, resid);
                    }
                }
            }
        }

        public static SpannableString TransEmoji(Context context, string text)
        {
            var str=new SpannableString(text??"");
            try
            {
                InitEmojis(context);
                
                foreach (var kv in dicEmojis)
                {
                    var key = kv.Key;

                    var value = kv.Value;
                    var indexes = str.ToString().IndexesOf(key);
                    foreach (var index in indexes)
                    {
                        var spans = str.GetSpans(index, index + key.Length, Java.Lang.Class.FromType(typeof(Java.Lang.String)));
                        str.RemoveSpan(spans);
                        // ExclusiveExclusive keeps text typed at either edge of the span outside
                        // the image.
                        str.SetSpan(new ImageSpan(context, value), index, index + key.Length, SpanTypes.ExclusiveExclusive);
                    }
                }
            }
            catch
            {

            }
            return str;
        }

        public static SpannableString DelEmoji(Context context, string text, int currIndex)
        {
            var str = new SpannableString(text);
            var resultStr=text;
            try
            {
                InitEmojis(context);
                if (currIndex <= 0 && str.Length() <= 0)
                {
                    return TransEmoji(context, text);
                }

                var isDelEmoji = false;
                var entityStr = string.Empty;
                if (currIndex >= 2)
                {
                    // Only the character just before currIndex is inspected, and only when
                    // currIndex is at least 2.
                    entityStr = str.ToString().Substring(currIndex - 1, 1);
                }
                if (!string.IsNullOrEmpty(entityStr))
                {
                    // A high surrogate in the range D83C to D83D or any low surrogate marks half
                    // of a pair, so two characters are dropped; for example "ab" plus a two-unit
                    // emoji with currIndex 4 leaves "ab".
                    if (System.Text.RegularExpressions.Regex.IsMatch(entityStr, "[\\uD83C-\\uD83D]+") || System.Text.RegularExpressions.Regex.IsMatch(entityStr, "[\\uDC00-\\uDFFF]+"))
                    {
                        isDelEmoji = true;
                        resultStr = text.Substring(0, currIndex - 2) + text.Substring(currIndex);
                    }
                    
                }
              

                if (!isDelEmoji)
                {
                    // Otherwise a single character before currIndex is dropped; exceptions from
                    // out-of-range indexes are swallowed and the original text is spanned again.
                    resultStr = text.Substring(0, currIndex-1) + text.Substring(currIndex);
                }
 
            }
            catch
            {

            }
            return TransEmoji(context, resultStr);
        }


    }
}
