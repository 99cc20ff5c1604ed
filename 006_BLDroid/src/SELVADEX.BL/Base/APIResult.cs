/*
 * Carries the outcome of an app interface call: a Ret status, an error code, message text and a
 * sequence number. Msg and Message are two names for one stored text, and Ret never reads as null.
 */
using System;
using JG.AppCore.SQLite;

namespace SELVADEX.BL
{
    /// <summary>
    /// APP接口返回结果
    /// </summary>
    public partial class APIResult
    {
		private int? mRet;

		/// <summary>
		/// 0 代表应用接口的通讯协议是成功的
		/// 1 代表系统级别的错误。
		/// 2 代表系统级别的警告。一般情况是必传的参数没有传。
		/// 3 代表业务错误。一般是应用方在验证用户输入的业务数据后，做的一些业务判断
		/// </summary>
		public int? Ret
		{
			get
			{
				if (mRet.HasValue)
				{
					return new Nullable<int>(mRet.Value);
				}
				else
				{
					// When unset, Ret reads as 5, which is outside the 0–3 codes listed above, so
					// a result built without a status never equals 0.
					return new Nullable<int>(5);
				}
			}
			set
			{
				if (value.HasValue)
				{
					mRet = new Nullable<int>(value.Value);
				}
				else
				{
					// Assigning null also stores 5, so the field holds a value from then on.
					mRet = new Nullable<int>(5);
				}
			}
		}

		/// <summary>
		/// 错误代码。当出现Ret !=0 时有效,客户端拿到错误代码后，可根据错误代码就能在客户端取到错误描述
		/// </summary>
		public int ErrCode { get; set; }

		/// <summary>
		/// 警告信息,是Msg默认的配置
		/// </summary>
		public string InfoMsg { get; set; }

		private string mMsg { get; set; }
		/// <summary>
		/// 消息
		/// </summary>
		public string Msg 
		{
			get
			{
				return mMsg;
			}
			set
			{
				mMsg = value;
			}
		}
		/// <summary>
		/// 返回的消息
		/// </summary>
		public string Message
		{
			// Shares mMsg with Msg, so writing either name changes both.
			get
			{
				return mMsg;
			}
			set
			{
				mMsg = value;
			}
		}

		/// <summary>
		/// 消息唯一标识Guid
		/// </summary>
		public long SeqId { get; set; }

		public APIResult(int ret, int errCode, string msg)
		{
			this.Ret = ret;
			this.ErrCode = errCode;
			this.Msg = msg;
			this.InfoMsg = string.Empty;
		}

		public APIResult()
		{

		}
	}
}
