namespace SELVADEX.BL
{
    /// <summary>
    /// 广告类型
    /// </summary>
    public enum AdType
    {
        Page = HeadPage, Pop = Inserted, Recommend = HeadTop,
        /// <summary>
        /// 启动
        /// </summary>
        Launch = 0,
        /// <summary>
        /// 地址
        /// </summary>
        Http = 1,
        /// <summary>
        /// 头部头部
        /// </summary>
        HeadTop = 2,
        /// <summary>
        /// 页面头部
        /// </summary>
        HeadPage =3,
        /// <summary>
        /// 插入
        /// </summary>
        Inserted = 4
    }
}
