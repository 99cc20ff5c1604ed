/*
 * Event data carrying a single BasePushMsg for push-processing handlers.
 */
using System;

namespace SELVADEX.BL
{
    /// <summary>
    /// 事件参数
    /// </summary>
    public class PushProcessEventArgs : EventArgs
    {
        public BasePushMsg BasePushMsg { get; set; }
    }
}
