using JG.AppCore.SQLite;

namespace SELVADEX.BL
{
    /// <summary>
    /// 应用环境模型
    /// </summary>
    public class AppEnvModel
    {
        /// <summary>
        /// 应用环境
        /// </summary>
        public string AppEnv { get; set; }

        /// <summary>
        /// 应用环境用户
        /// </summary>
        public long AppEnvUserID { get; set; }

    }
}
