
namespace SELVADEX.BL
{
	public class XGPushMsg
	{
		/// <summary>
		/// 推送ID
		/// </summary>
		public long PID { get; set; }

		/// <summary>
		/// 用户ID
		/// </summary>
		public long UID { get; set; }

		/// <summary>
		/// 命令
		/// </summary>
		public string CMD { get; set; }

		/// <summary>
		/// 消息体
		/// </summary>
		public string MSG { get; set; }
	}
}
