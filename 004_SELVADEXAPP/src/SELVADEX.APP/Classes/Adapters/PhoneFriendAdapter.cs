using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using SELVADEX.BL;

namespace SELVADEX.APP
{
    /// <summary>
    /// 手机通讯录：姓名与号码
    /// </summary>
    public class PhoneFriendAdapter : BaseAdapter
    {
        private Context context;
        private List<UserAddressBook> bookList;

        public PhoneFriendAdapter(Context context, List<UserAddressBook> bookList)
        {
            this.context = context;
            this.bookList = bookList ?? new List<UserAddressBook>();
        }

        public UserAddressBook GetUserBook(int position)
        {
            return bookList[position];
        }

        public void FreshData(List<UserAddressBook> bookList)
        {
            this.bookList = bookList ?? new List<UserAddressBook>();
            NotifyDataSetChanged();
        }

        public override int Count
        {
            get { return bookList.Count; }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return bookList[position].CName;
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
            var book = bookList[position];
            convertView.FindViewById<TextView>(Resource.Id.titleText).Text = book.CName;
            convertView.FindViewById<TextView>(Resource.Id.descText).Text = book.MobileNo;
            return convertView;
        }
    }
}
