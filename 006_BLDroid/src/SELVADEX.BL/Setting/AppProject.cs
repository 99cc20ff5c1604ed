
namespace SELVADEX.BL
{
    /// <summary>
    /// APP工程
    /// </summary>
    public enum AppProject
    {
        /// <summary>
        /// APP工程 - SELVADEX
        /// </summary>
        SELVADEX = 0,

        /// <summary>
        /// APP工程 - ZALRANOR
        /// </summary>
        ZALRANOR = 1,

        /// <summary>
        /// APP工程 - RENRAVO
        /// </summary>
        RENRAVO = 2,
    }
}
