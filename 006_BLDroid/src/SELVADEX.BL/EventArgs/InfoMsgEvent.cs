/*
 * Event data types for messages. One wraps a received InfoMsg given to its constructor. Another
 * reports a send by Key, with an error Message or the NewInfo returned. The draft type inherits
 * those three members and adds the SendContent and a DBState.
 */
using System;

namespace SELVADEX.BL
{
    // 接收到信息
    public class InfoMsgEventArgs : EventArgs
    {
        /// <summary>
        /// The constructor is the usual way to set InfoMsg, though its setter is also public.
        /// </summary>
        public InfoMsgEventArgs(InfoMsg msg)
        {
            InfoMsg = msg;
        }

        public InfoMsg InfoMsg
        {
            get;
            set;
        }
    }

    /// <summary>
    /// 信息发送事件
    ///  sendID同时为此message的key
    /// </summary>
    public class InfoSendEventArgs : EventArgs
    {
        public String Key
        {
            get;
            set;
        }

        /// <summary>
        /// ret不为0时，发生的错误信息，
        /// </summary>
        public String Message
        {
            get;
            set;
        }

        /// <summary>
        /// 新发送成功时返回的信息
        /// </summary>
        public Info NewInfo
        {
            get;
            set;
        }
    }

    /// <summary>
    /// 草稿保存的事件
    /// </summary>
    public class InfoDraftEventArgs : InfoSendEventArgs
    {
        /// <summary>
        /// 原有的Content
        /// </summary>
        public SendContent sendContent
        {
            get;
            set;
        }
        /// <summary>
        /// 草稿保存状态
        /// </summary>
        public DBState DBState
        {
            get;
            set;
        }
    }
}
