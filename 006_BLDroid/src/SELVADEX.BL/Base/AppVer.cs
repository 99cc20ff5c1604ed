using System.Security.Cryptography.X509Certificates;
using JG.AppCore.SQLite;

namespace SELVADEX.BL
{
	/// <summary>
    /// APP版本
    /// </summary>
    public class AppVer
    {
        /// <summary>
        /// 设备类型
        /// </summary>
        public DeviceType DevType { get; set; }

        /// <summary>
        /// 最小版本
        /// </summary>
        public string MinAppVer { get; set; }

        /// <summary>
        /// 当前版本
        /// </summary>
        public string CurAppVer { get; set; }

        /// <summary>
        /// APP下载地址
        /// </summary>
        public string AppDownloadUrl { get; set; }

        /// <summary>
        /// 当前版本更新文字
        /// </summary>
        public string CurVerUpdateWords { get; set; }

        /// <summary>
        /// 最小版本更新文字
        /// </summary>
        public string MinVerUpdateWords { get; set; }
    }
}
