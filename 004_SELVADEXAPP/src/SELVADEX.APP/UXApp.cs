using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Runtime;
using Com.Baidu.Location;
using JG.AppCore;
using SELVADEX.BL;

namespace SELVADEX.APP
{
    /// <summary>
    /// 应用程序：记录打开的页面，进程回收后重新加载数据，百度定位请求(定位结果由 AppUtil.HandleBDLocation 保存并上报)
    /// </summary>
    [Application]
    public class UXApp : Application, IBDLocationListener
    {
        private static UXApp app;

        private readonly List<Activity> activities = new List<Activity>();

        private LocationClient locationClient;

        public UXApp(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public override void OnCreate()
        {
            base.OnCreate();
            app = this;
        }

        public static UXApp GetApp()
        {
            return app;
        }

        public void AddActivity(Activity activity)
        {
            lock (activities)
            {
                if (!activities.Contains(activity))
                {
                    activities.Add(activity);
                }
            }
        }

        public void RemoveActivity(Activity activity)
        {
            lock (activities)
            {
                activities.Remove(activity);
            }
        }

        /// <summary>
        /// 关闭所有页面
        /// </summary>
        public void FinishAll()
        {
            Activity[] all;
            lock (activities)
            {
                all = activities.ToArray();
                activities.Clear();
            }
            foreach (var activity in all)
            {
                if (!activity.IsFinishing)
                {
                    activity.Finish();
                }
            }
        }

        /// <summary>
        /// 进程被回收后页面重建：重新加载应用数据与上次的登录，登录已失效则抛出异常
        /// </summary>
        public Task ReBoot()
        {
            return Task.Run(() =>
            {
                UserAccessToken access = UserBL.GetInstance().InitAndLoadAppData();
                if (access == null || string.IsNullOrEmpty(access.Token))
                {
                    throw new OperationException("登录已失效，请重新登录");
                }
            });
        }

        /// <summary>
        /// 请求一次百度定位
        /// </summary>
        public void SendBDLocationRequest()
        {
            ScheduleTaskBL.GetInstance().LastGetLocationTime = DateTime.Now;
            if (locationClient == null)
            {
                locationClient = new LocationClient(this);
                locationClient.RegisterLocationListener(this);
            }
            AppUtil.RequestBDLoaction(locationClient);
        }

        public void OnReceiveLocation(BDLocation location)
        {
            AppUtil.HandleBDLocation(locationClient, location);
        }
    }
}
