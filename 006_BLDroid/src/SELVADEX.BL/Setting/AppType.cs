
namespace SELVADEX.BL
{
    /// <summary>
    /// APP应用类型
    /// </summary>
    public enum AppType
    {
        /// <summary>
        /// 追加
        /// </summary>
        Add = 0,

        /// <summary>
        /// 删除
        /// </summary>
        Delete = 1,
    }
}
