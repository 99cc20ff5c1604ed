
namespace SELVADEX.BL
{
    /// <summary>
    /// 推送类
    /// </summary>
    public class Push
    {
        
    }

    public class PushBind
    {
        public long UserID { get; set; }
        /// <summary>
        /// 设备类型
        /// </summary>
        public DeviceType DeviceType { get; set; }
        /// <summary>
        /// 百度推送服务端生成的ID
        /// </summary>
        public string PushUserID { get; set; }
        /// <summary>
        /// 百度推送服务端生成的用户频道
        /// </summary>
        public string PushChannelID { get; set; }
        /// <summary>
        /// 设备序列号
        /// </summary>
        public string DeviceSN { get; set; }
    }
}
