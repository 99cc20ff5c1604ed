using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;
using Android.Widget;
using JG.AppCore;
using SELVADEX.BL;

namespace SELVADEX.APP
{
    /// <summary>
    /// 信息列表，可按类别筛选（筛选前CreateMemento保存全部列表，GetMemento按标题取回）
    /// </summary>
    public class InfoAdapter : BaseAdapter
    {
        private Context context;
        private List<Info> infoList;
        private List<Info> memento;
        private string filterTitle;
        private long roleId;

        public InfoAdapter(Context context, List<Info> infoList, long roleId)
        {
            this.context = context;
            this.infoList = infoList;
            this.roleId = roleId;
        }

        public override int Count
        {
            get { return infoList.Count; }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return infoList[position].InfoID;
        }

        public override long GetItemId(int position)
        {
            return infoList[position].InfoID;
        }

        public Info GetInfo(int position)
        {
            return infoList[position];
        }

        public long GetMinId()
        {
            return infoList.Any() ? infoList.Min(n => n.InfoID) : 0;
        }

        public void ChangeDatas(List<Info> datas)
        {
            infoList = datas;
            memento = null;
        }

        public void FreshData(List<Info> datas)
        {
            ChangeDatas(datas);
            NotifyDataSetChanged();
        }

        public void AddDatas(List<Info> datas)
        {
            infoList.AddRange(datas.Where(n => MatchFilter(n) && !infoList.Any(m => m.InfoID == n.InfoID)));
            if (memento != null) memento.AddRange(datas.Where(n => !memento.Any(m => m.InfoID == n.InfoID)));
        }

        public void AddInfo(InfoChangedEventArgs e)
        {
            if (e.Info == null || infoList.Any(n => n.InfoID == e.InfoID)) return;
            infoList.Insert(0, e.Info);
            if (memento != null) memento.Insert(0, e.Info);
            NotifyDataSetChanged();
        }

        public void UpdateInfo(InfoChangedEventArgs e)
        {
            if (e.Info == null) return;
            var index = infoList.FindIndex(n => n.InfoID == e.InfoID);
            if (index < 0)
            {
                // 本角色刚发出的信息
                if (e.Info.RvRoleID == roleId) AddInfo(e);
                return;
            }
            infoList[index] = e.Info;
            if (memento != null)
            {
                var i = memento.FindIndex(n => n.InfoID == e.InfoID);
                if (i >= 0) memento[i] = e.Info;
            }
            NotifyDataSetChanged();
        }

        public void DelInfo(InfoChangedEventArgs e)
        {
            infoList.RemoveAll(n => n.InfoID == e.InfoID);
            if (memento != null) memento.RemoveAll(n => n.InfoID == e.InfoID);
            NotifyDataSetChanged();
        }

        /// <summary>
        /// 保存全部列表，供筛选后取回
        /// </summary>
        public void CreateMemento()
        {
            if (memento == null) memento = infoList.ToList();
        }

        /// <summary>
        /// 按筛选标题显示：全部、我发的信息、或某一信息类别
        /// </summary>
        public void GetMemento(string title)
        {
            var all = memento ?? infoList;
            if (title == "全部") infoList = all.ToList();
            else if (title == "我发的信息") infoList = all.Where(n => n.SendUserID == AppData.Main.CurrUser.UserID).ToList();
            else infoList = all.Where(n => n.InfoTypeName == title).ToList();
            memento = all;
            filterTitle = title;
            NotifyDataSetChanged();
        }

        private bool MatchFilter(Info n)
        {
            if (memento == null || filterTitle == null || filterTitle == "全部") return true;
            if (filterTitle == "我发的信息") return n.SendUserID == AppData.Main.CurrUser.UserID;
            return n.InfoTypeName == filterTitle;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            InfoBaseHolder holder;
            if (convertView == null)
            {
                convertView = LayoutInflater.From(context).Inflate(Resource.Layout.UxInfoListAdapter, null);
                holder = new InfoBaseHolder(roleId);
                holder.FindViewIds(convertView);
                holder.ParentView = convertView;
                convertView.Tag = holder;
            }
            else
            {
                holder = (InfoBaseHolder)convertView.Tag;
            }
            holder.SetValues(infoList[position], context);
            SetAttachView(holder, infoList[position]);
            return convertView;
        }

        /// <summary>
        /// 有图片的信息在附件区显示图片（InfoAttachHolder）
        /// </summary>
        private void SetAttachView(InfoBaseHolder holder, Info info)
        {
            if (info.InfoContent.ImageList == null || !info.InfoContent.ImageList.Any())
            {
                holder.RemoveAttachSubView();
                return;
            }
            if (holder.AttachView == null)
            {
                var attach = new InfoAttachHolder { View = LayoutInflater.From(context).Inflate(Resource.Layout.UxInfoImageLayout, null) };
                attach.FindViewIds(attach.View);
                attach.View.Tag = attach;
                holder.AddAttachSubView(attach.View);
            }
            ((InfoAttachHolder)holder.AttachView.Tag).SetValues(info, context);
        }
    }
}
