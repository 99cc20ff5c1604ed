using System.Threading.Tasks;

namespace SELVADEX.BL
{
    /// <summary>
    /// 应用版本
    /// </summary>
    public class AppVerBL : BLBase
    {
        private static AppVerBL mAppVerBL;

        public static AppVerBL GetInstance()
        {
            if (mAppVerBL == null)
            {
                mAppVerBL = new AppVerBL();
            }
            return mAppVerBL;
        }

        /// <summary>
        /// 当前设备与版本对应的最新版本配置
        /// </summary>
        public Task<APITResult<AppVer>> GetAppVerByLocationAsync()
        {
            return SystemBL.GetInstance().GetAppVerAsync(AppData.Main.DeviceType, AppData.Main.UserToken.AppVer, false);
        }
    }
}
