using System;
using JG.AppCore.SQLite;

namespace SELVADEX.BL
{
    /// <summary>
    /// 用户位置
    /// </summary>
    public class UserLocation
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public long UserID { get; set; }
        /// <summary>
        /// 纬度
        /// </summary>
        public double Latitude { get; set; }
        /// <summary>
        /// 经度
        /// </summary>
        public double Longitude { get; set; }

        /// <summary>
        /// 地理位置描述
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// 记录时间
        /// </summary>
        public DateTime CreateDate { get; set; }
    }
}
