using System;
using JG.AppCore.SQLite;

namespace SELVADEX.BL
{
    /// <summary>
    /// 用户访问令牌
    /// </summary>
    public class UserAccessToken
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public long UserID { get; set; }
        /// <summary>
        /// 访问令牌
        /// </summary>
        public string Token { get; set; }

        /// <summary>
        /// APP版本
        /// </summary>
        public AppVer AppVerViewModel { get; set; }

        /// <summary>
        /// 用户名
        /// </summary>
        public string UserCode { get; set; }

        /// <summary>
        /// 密码
        /// </summary>
        public string Password { get; set; }

         /// <summary>
        /// 最后登陆时间
        /// </summary>
        public DateTime LastLoginDate { get; set; }

        /// <summary>
        /// 最后登陆设备类型
        /// </summary>
        public DeviceType LastLoginDeviceType { get; set; }

         /// <summary>
        /// APP版本
        /// </summary>
        public string AppVer { get; set; }
    }
}
