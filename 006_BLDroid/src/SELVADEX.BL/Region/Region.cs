using JG.AppCore.SQLite;

namespace SELVADEX.BL
{
    /// <summary>
    /// 地区
    /// </summary>
    public class Region
    {
        /// <summary>
        /// 地区ID
        /// </summary>
        public long RegionID { get; set; }
        /// <summary>
        /// 地区编码
        /// </summary>
        public string RegionCode { get; set; }
        /// <summary>
        /// 地区名称
        /// </summary>
        public string RegionName { get; set; }
        /// <summary>
        /// 地区类型
        /// </summary>
        public short RegionType { get; set; }
        /// <summary>
        /// 父级地区ID
        /// </summary>
        public long ParentRegionID { get; set; }
        /// <summary>
        /// 完全地区名称
        /// </summary>
        public string FullRegionName { get; set; }
    }
}
