/*
 * Parses a JSON list into Emoji entries through JsonHelper when constructed; each entry has a
 * code, a value and an EmojiType.
 */
using System.Collections.Generic;

namespace SELVADEX.BL
{
    public class Emojis
    {
        public List<Emoji> emojis;

        public Emojis(string emojisJson)
        {
            emojis = JsonHelper.ParseFromJson<List<Emoji>>(emojisJson);
        }
    }

    /// <summary>
    /// 表情图片
    /// </summary>
    public class Emoji
    {
        /// <summary>
        /// 编码
        /// </summary>
        public string code { get; set; }

        public string value { get; set; }

        public EmojiType type { get; set; }
    }
}
