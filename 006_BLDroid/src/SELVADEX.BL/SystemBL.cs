/*
 * Fetches the current app version settings from the server and, when asked, compares them with the
 * version in the user token. GetAppVerAsync builds a GET query from the device type and version
 * and parses the JSON into APITResult<AppVer>. If a handler is attached and the versions differ,
 * it raises OnCheckUpdated. It also stores the user setting "ChecUpdateAgain": "1" when a check
 * was asked for, no handler is attached and the versions differ, and "0" in every other case.
 */
using System;
using System.Threading.Tasks;
using JG.AppCore;

namespace SELVADEX.BL
{
    /// <summary>
    /// 检查更新自定义事件参数--步骤一：定义EventArgs的子类，包含想要传送给接收者的信息
    /// </summary>
    public class CheckUpdateEventArgs : EventArgs
    {
        /// <summary>
        /// Server version data passed to OnCheckUpdated handlers.
        /// </summary>
        public AppVer AppVer;
        public CheckUpdateEventArgs(AppVer appVer)
        {
            AppVer = appVer;
        }
    }
    /// <summary>
    /// 系统业务逻辑
    /// </summary>
    public class SystemBL : BLBase
    {
        private static SystemBL mSystemBL = null;
        //自定义事件--步骤二：声明事件
        public event EventHandler<CheckUpdateEventArgs> OnCheckUpdated;

        /// <summary>
        /// 获取系统业务对象实例
        /// </summary>
        /// <returns></returns>
        public static SystemBL GetInstance()
        {
            // Created on first call; later calls return the same instance.
            if (mSystemBL == null)
            {
                mSystemBL = new SystemBL();
            }
            return mSystemBL;
        }

        /// <summary>
        /// 获取当前最新的客户端应用程序的版本配置
        /// </summary>
        /// <param name="devType"></param>
        /// <param name="appVer"></param>
        /// <param name="checkEvent"></param>
        /// <returns></returns>
        public async Task<APITResult<AppVer>> GetAppVerAsync(DeviceType devType, string appVer, bool checkEvent)
        {
            // devType is formatted through ToString, so an enum shows as its name; appVer is
            // inserted as given.
            var reqUrl = string.Format("/System/GetAppVer?devType={0}&appVer={1}", devType, appVer);
            var jsonObjStr = await new HttpProc().GetAsync(reqUrl);
            var currAPITResult = JsonHelper.ParseFromJson<APITResult<AppVer>>(jsonObjStr);
            if (checkEvent && this.OnCheckUpdated != null)
            {
                // Any difference from the token's AppVer counts as an update, with no
                // newer-or-older order; Data and CurAppVer must be non-null here.
                if (!currAPITResult.Data.CurAppVer.Equals(AppData.Main.UserToken.AppVer))
                {
                    this.OnCheckUpdated(this, new CheckUpdateEventArgs(currAPITResult.Data));
                }
            }
            // Example: checkEvent true, no handler, server "2.1" against token "2.0" stores "1";
            // the same case with a handler stores "0" after the event fires.
            if (checkEvent && this.OnCheckUpdated == null && !currAPITResult.Data.CurAppVer.Equals(AppData.Main.UserToken.AppVer))
            {
                //本地数据库设置值为再检查一次，延到进入服务界面开始
                UserBL.GetInstance().SetUserSetting("ChecUpdateAgain", "1");
            }
            else
            {
                UserBL.GetInstance().SetUserSetting("ChecUpdateAgain", "0");
            }
            return currAPITResult;
        }
    }
}
