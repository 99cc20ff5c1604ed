using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using BasedComs.Droid.Managers;
using SELVADEX.BL;

namespace SELVADEX.APP
{
    /// <summary>
    /// 公众号列表
    /// </summary>
    public class MPAdapter : BaseAdapter
    {
        private Context context;
        private List<MP> dataList = new List<MP>();

        public MPAdapter(Context context)
        {
            this.context = context;
        }

        public MP GetDataItem(int position)
        {
            return dataList[position];
        }

        public void ChangeDatas(List<MP> datas)
        {
            dataList = datas ?? new List<MP>();
            NotifyDataSetChanged();
        }

        public void AddDatas(List<MP> datas)
        {
            if (datas == null) return;
            dataList.AddRange(datas);
            NotifyDataSetChanged();
        }

        public override int Count
        {
            get { return dataList.Count; }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return dataList[position].MPName;
        }

        public override long GetItemId(int position)
        {
            return dataList[position].MPAccountID;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            if (convertView == null)
            {
                convertView = LayoutInflater.From(context).Inflate(Resource.Layout.adapter_menu_img_2text, null);
            }
            var mp = dataList[position];
            ImageLoaderManager.Instance().LoadAvatar(convertView.FindViewById<ImageView>(Resource.Id.headImg), mp.GetPicUrl());
            convertView.FindViewById<TextView>(Resource.Id.titleText).Text = mp.MPName;
            convertView.FindViewById<TextView>(Resource.Id.descText).Text = mp.Description;
            return convertView;
        }
    }
}
