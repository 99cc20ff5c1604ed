using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using BasedComs.Droid.Managers;
using SELVADEX.BL;

namespace SELVADEX.APP
{
    /// <summary>
    /// 会话列表
    /// </summary>
    public class SessionAdapter : BaseAdapter
    {
        private Context context;

        public List<SessionDirectory> SessionList { get; set; }

        public SessionAdapter(Context context, List<SessionDirectory> sessionList)
        {
            this.context = context;
            this.SessionList = sessionList ?? new List<SessionDirectory>();
        }

        public SessionDirectory GetItemData(int position)
        {
            return SessionList[position];
        }

        public override int Count
        {
            get { return SessionList == null ? 0 : SessionList.Count; }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return SessionList[position].SDTitle;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            if (convertView == null)
            {
                convertView = LayoutInflater.From(context).Inflate(Resource.Layout.adapter_session, null);
            }
            var sd = SessionList[position];
            ImageLoaderManager.Instance().LoadAvatar(convertView.FindViewById<ImageView>(Resource.Id.headImg), sd.SDPic);
            convertView.FindViewById<TextView>(Resource.Id.titleText).Text = string.IsNullOrEmpty(sd.SDSubTitle) ? sd.SDTitle : string.Format("{0}({1})", sd.SDTitle, sd.SDSubTitle);
            convertView.FindViewById<TextView>(Resource.Id.descText).Text = (sd.SDWarnAction ?? "") + sd.SDDesc;
            convertView.FindViewById<TextView>(Resource.Id.timeText).Text = sd.UpdateTime.ToString("MM-dd HH:mm");
            var unreadText = convertView.FindViewById<TextView>(Resource.Id.uxUnreadText);
            unreadText.Text = sd.UnReadCount > 99 ? "99+" : sd.UnReadCount.ToString();
            unreadText.Visibility = sd.UnReadCount > 0 ? ViewStates.Visible : ViewStates.Gone;
            return convertView;
        }
    }
}
