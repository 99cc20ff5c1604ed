using System;

namespace SELVADEX.BL
{
    /// <summary>
    /// 信息提示类
    /// </summary>
    public class InfoMsg
    {
        /// <summary>
        /// 类别，info/error/success/warning等
        /// </summary>
        public MsgType Type { get; set; }
        /// <summary>
        /// 消息
        /// </summary>
        public string Msg { get; set; }
    }
}
