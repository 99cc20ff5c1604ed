using System;
using System.Text.RegularExpressions;
using Android.Content;
using Android.Database;
using Android.OS;

namespace SELVADEX.APP
{
    /// <summary>
    /// 短信内容观察者：收到新短信时取出其中的验证码，通过 handler 发出（What 为 1，Obj 为验证码）
    /// </summary>
    public class SMSContentObserver : ContentObserver
    {
        public const int CodeWhat = 1;

        private Context context;
        private Handler handler;

        public SMSContentObserver(Context context, Handler handler)
            : base(handler)
        {
            this.context = context;
            this.handler = handler;
        }

        public override void OnChange(bool selfChange)
        {
            base.OnChange(selfChange);
            ICursor cursor = context.ContentResolver.Query(Android.Net.Uri.Parse("content://sms/inbox"), new[] { "body" }, null, null, "date desc");
            if (cursor == null)
            {
                return;
            }
            try
            {
                if (cursor.MoveToFirst())
                {
                    Match match = Regex.Match(cursor.GetString(cursor.GetColumnIndexOrThrow("body")) ?? "", @"(?<!\d)\d{4}(?!\d)");
                    if (match.Success)
                    {
                        handler.ObtainMessage(CodeWhat, match.Value).SendToTarget();
                    }
                }
            }
            finally
            {
                cursor.Close();
            }
        }
    }
}
