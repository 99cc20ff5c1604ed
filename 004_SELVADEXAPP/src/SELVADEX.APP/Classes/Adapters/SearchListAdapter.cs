using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using BasedComs.Droid.Managers;
using SELVADEX.BL;

namespace SELVADEX.APP
{
    /// <summary>
    /// 查找好友的结果：找到的用户，或一行"未找到"
    /// </summary>
    public class SearchListAdapter : BaseAdapter
    {
        private Context context;
        private List<User> userList;
        private bool isNoData;

        public SearchListAdapter(Context context, List<User> userList)
        {
            this.context = context;
            this.userList = userList ?? new List<User>();
        }

        public User GetUser(int position)
        {
            return userList[position];
        }

        public void FindData(User user)
        {
            isNoData = false;
            userList = new List<User> { user };
            NotifyDataSetChanged();
        }

        public void NoDataFind()
        {
            isNoData = true;
            userList = new List<User>();
            NotifyDataSetChanged();
        }

        public override int Count
        {
            get { return isNoData ? 1 : userList.Count; }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return isNoData ? "" : userList[position].UserName;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            if (convertView == null)
            {
                convertView = LayoutInflater.From(context).Inflate(Resource.Layout.adapter_menu_img_2text, null);
            }
            var titleText = convertView.FindViewById<TextView>(Resource.Id.titleText);
            var descText = convertView.FindViewById<TextView>(Resource.Id.descText);
            if (isNoData)
            {
                titleText.Text = "没有找到该用户";
                descText.Text = "";
                return convertView;
            }
            var user = userList[position];
            ImageLoaderManager.Instance().LoadAvatar(convertView.FindViewById<ImageView>(Resource.Id.headImg), user.HeadPic);
            titleText.Text = user.UserName;
            descText.Text = user.UserCode;
            return convertView;
        }
    }
}
