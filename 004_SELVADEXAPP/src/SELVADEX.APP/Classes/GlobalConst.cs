/*
 * App-wide constants: the loading and empty texts that LoadBegin and LoadEnd use as defaults, a
 * file name and a debug flag.
 */
namespace SELVADEX.APP
{
    public class AppConst
    {
        public const string EmptyView_LoadingString = "正在获取数据，请稍后...";
        public const string EmptyView_NoItem = "这里什么都没有...";
        public const string SPFileName = "selvadex_share";
        public const bool IsDebug = false;
    }
}
