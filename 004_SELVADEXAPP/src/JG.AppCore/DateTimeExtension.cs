using System;

namespace JG.AppCore
{
    /// <summary>
    /// 时间的友好显示
    /// </summary>
    public static class DateTimeExtension
    {
        /// <summary>
        /// 今天的显示为"刚刚"/"N分钟前"/"N小时前"(showTime时为 todayText + 时:分),昨天为"昨天",今年为"月-日",更早为"年-月-日"
        /// </summary>
        public static string ToFriendlyDate(this DateTime date, bool showTime = false, string todayText = "今天")
        {
            DateTime now = DateTime.Now;
            string time = showTime ? " " + date.ToString("HH:mm") : string.Empty;
            if (date.Date == now.Date)
            {
                if (showTime)
                    return (todayText + time).Trim();
                TimeSpan span = now - date;
                if (span.TotalMinutes < 1)
                    return "刚刚";
                if (span.TotalHours < 1)
                    return (int)span.TotalMinutes + "分钟前";
                return (int)span.TotalHours + "小时前";
            }
            if (date.Date == now.Date.AddDays(-1))
                return "昨天" + time;
            if (date.Year == now.Year)
                return date.ToString("MM-dd") + time;
            return date.ToString("yyyy-MM-dd") + time;
        }

        /// <summary>
        /// 一周内的显示为"刚刚"/"N分钟前"/"N小时前"/"N天前",更早为"年-月-日"
        /// </summary>
        public static string ToFriendlyDate2(this DateTime date)
        {
            TimeSpan span = DateTime.Now - date;
            if (span.TotalMinutes < 1)
                return "刚刚";
            if (span.TotalHours < 1)
                return (int)span.TotalMinutes + "分钟前";
            if (span.TotalDays < 1)
                return (int)span.TotalHours + "小时前";
            if (span.TotalDays < 7)
                return (int)span.TotalDays + "天前";
            return date.ToString("yyyy-MM-dd");
        }
    }
}
