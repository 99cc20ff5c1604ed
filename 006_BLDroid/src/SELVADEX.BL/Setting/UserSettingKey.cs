namespace SELVADEX.BL
{
	/// <summary>
	/// APP用户设置配置Key定义
	/// </summary>
    public class UserSettingKey
    {
		/// <summary>
		/// 是否第一次启动
		/// </summary>
        public const string IsFirstRun = "IsFirstRun";

       /// <summary>
        /// 是否第一次请求推送池
        /// </summary>
        public const string IsFirstReqPushPool = "IsFirstReqPushPool";

        /// <summary>
        /// 推送进度
        /// </summary>
        public const string LastMaxPushID = "LastMaxPushID";

        /// <summary>
        /// 最后一次向服务器请求推送进度的时间
        /// </summary>
        public const string LastPushRequestTime = "LastPushRequestTime";

        /// <summary>
        /// 当前客户端数据库版本
        /// </summary>
        public const string DBVer = "DBVer";

        /// <summary>
        /// 纬度
        /// </summary>
        public const string Latitude = "Latitude";

         /// <summary>
        /// 经度
        /// </summary>
        public const string Longitude = "Longitude";

         /// <summary>
        /// 地址
        /// </summary>
        public const string LocationAddr = "LocationAddr";

        /// <summary>
        /// 是否自动再次弹出检查更新
        /// </summary>
        public const string ChecUpdateAgain = "ChecUpdateAgain";
    }
}
