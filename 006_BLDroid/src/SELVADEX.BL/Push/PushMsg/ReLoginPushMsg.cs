using System;
using JG.AppCore.SQLite;

namespace SELVADEX.BL
{
	/// <summary>
	/// Time stays a plain string. Nothing in this type parses it into a date.
	/// </summary>
	public class ReLoginPushMsg : BasePushMsg
	{
		/// <summary>
		/// 登录方式
		/// </summary>
		public LoginType Type { get; set; }

		/// <summary>
		/// 访问令牌
		/// </summary>
		public string UserToken { get; set; }

		/// <summary>
		/// 设备名称
		/// </summary>
		public string DevName { get; set; }

		/// <summary>
		/// 登陆时间
		/// </summary>
		public string Time { get; set; }
	}
}
