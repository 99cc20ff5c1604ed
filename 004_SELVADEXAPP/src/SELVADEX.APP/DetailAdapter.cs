/*
 * Feeds one ListView on the info detail screen from three cached lists (favors, comments and
 * receivers) and shows whichever tab is selected. The constructor subscribes to the detail
 * activity's tab-change event. A newly chosen tab goes through SwitchAdapterTab, which fetches
 * from the network only the first time and otherwise just redraws. Tapping the selected tab again
 * calls LoadMore. FirstInit must run before any load, because it creates the helper that performs
 * the queries. Each finished load reports through OnLoadComplete, or through OnNetEexception when
 * a never-loaded tab is requested while offline.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using SELVADEX.BL;
using JG.AppCore;
using BasedComs.Droid.ToolTips;

namespace SELVADEX.APP
{
    /// <summary>
    /// 详情listView适配器类
    /// </summary>
    public class DetailAdapter : BaseAdapter
    {
        /// <summary>
        /// Backing delegate for OnLoadComplete; its three arguments are the footer-reset flag,
        /// whether more data may follow, and whether the shown list is empty.
        /// </summary>
        event AdapterLoadMoreHandler loadCompleteHandler;
        public event AdapterLoadMoreHandler OnLoadComplete
        {
            add
            {
                // Subscriptions lock on the adapter instance so concurrent add and remove calls do
                // not lose handlers.
                lock (this)
                {
                    this.loadCompleteHandler += value;
                }
            }
            remove
            {
                lock (this)
                {
                    this.loadCompleteHandler -= value;
                }
            }
        }

        /// <summary>
        /// Backing delegate for OnNetEexception; it receives the tab type whose first load was
        /// skipped because the phone was offline.
        /// </summary>
        event AdapterStatusHander netExceptionHandler;
        public event AdapterStatusHander OnNetEexception
        {
            add
            {
                lock (this)
                {
                    this.netExceptionHandler += value;
                }
            }
            remove
            {
                lock (this)
                {
                    this.netExceptionHandler -= value;
                }
            }
        }

        /// <summary>
        /// Selects which of the three lists Count, GetView, OnItemClick and GetMinID read, so
        /// changing it changes what every row position means.
        /// </summary>
        DetailAdapterType curAdapterTye;//当前要处理的适配器类型
        Context context;
        Info info;

        /// <summary>
        /// One cache per tab; each survives tab switches, so returning to a loaded tab needs no
        /// query.
        /// </summary>
        List<InfoFavor> favorList;
        List<InfoComment> commentList;
        List<InfoReceiveRole> receiveRoleList;

        private long roleId;
        private DetailAdapterHelpter bl;
        /// <summary>
        /// Paging cursors per tab; zero means not yet known, and GetMinID then derives one from the
        /// cached list.
        /// </summary>
        private long lastFavorMinId;
        private long lastCmtMinId;
        private long lastReceiveMind;//保存三个状态的最小值,以便分页查询
        /// <summary>
        /// Set once a tab's query has returned, even with no rows; they gate the offline check and
        /// decide whether SwitchAdapterTab reloads or only redraws.
        /// </summary>
        private bool isFavorInit;
        private bool isCommentInit;
        private bool isReceiverInit;

        /// <summary>
        /// Requires an InfoDetailActivity because it subscribes to that activity's OnAdapterChange
        /// and later casts the context for reply navigation and the comment-count update.
        /// </summary>
        public DetailAdapter(Context context, long roleId)
        {
            if (!(context is InfoDetailActivity))
            {
                throw new ArgumentException("参数错误:上下文不是详情界面！");
            }
            favorList = new List<InfoFavor>();
            commentList = new List<InfoComment>();
            receiveRoleList = new List<InfoReceiveRole>();
            this.context = context;
            this.roleId = roleId;
           ((InfoDetailActivity)context).OnAdapterChange+=(DetailListAdapter_OnAdapterChange);
        }

        /// <summary>
        /// The finalizer detaches the tab-change handler and drops the three lists.
        /// </summary>
        ~DetailAdapter()
        {
            ((InfoDetailActivity)context).OnAdapterChange -= (DetailListAdapter_OnAdapterChange);
            favorList = null;
            commentList = null;
            receiveRoleList = null;
        }
        /// <summary>
        /// 添加自己的数据
        /// </summary>
        /// <param name="infoFavor"></param>
        public void AddMyInfoFavorData(InfoFavor infoFavor)
        {
            // Finds the current user's favor by UserID; a missing one goes to the top of the list
            // and an existing one is replaced in place, so the user appears only once.
            var ret = favorList.FindIndex(n => n.UserID == AppData.Main.CurrUser.UserID);
            if (ret < 0)
            {
                if (favorList.Count == 0)
                {
                    favorList.Add(infoFavor);
                }
                else
                {
                    favorList.Insert(0, infoFavor);
                }
            }
            else
            {
                favorList[ret] = infoFavor;
            }

            // Redraws only when the favor tab is visible; otherwise the cache changes silently and
            // shows on the next switch.
            if (curAdapterTye == DetailAdapterType.ZanAdapter)
            {
                NotifyDataSetChanged();
            }
        }

        public void RemoveMyInfoFavorData()
        {
            // Removes the current user's favor if present; when it is absent nothing changes and
            // no redraw happens.
            var ret = favorList.FindIndex(n => n.UserID == AppData.Main.CurrUser.UserID);
            if (ret < 0)
            {
                return;
            }
            else
            {
                favorList.RemoveAt(ret);
            }

            if (curAdapterTye == DetailAdapterType.ZanAdapter)
            {
                NotifyDataSetChanged();
            }
        }
        /// <summary>
        /// 初始化类型参数以及初始化数据
        /// </summary>
        public void FirstInit(DetailAdapterType curAdapterTye, Info info)
        {
            // Stores the tab and info, creates the query helper bound to this role, info and tab,
            // then loads the first page (cursor 0) with a full invalidate.
            this.curAdapterTye = curAdapterTye;
            this.info = info;
            this.bl = new DetailAdapterHelpter(this.roleId, this.info, curAdapterTye);
            this.GetDataByType(false, curAdapterTye, 0, true);
        }

        /// <summary>
        /// 刷新数据时调用(公开给外部接口)
        /// </summary>
        public void RefreshData()
        {
            // Reloads the current tab from its first page, then clears the other two tabs and
            // their loaded flags so each refetches on its next switch.
            GetDataByType(false, curAdapterTye, 0, true);
            switch (curAdapterTye)
            {
                case DetailAdapterType.ZanAdapter:
                    isCommentInit = false;
                    commentList.Clear();
                    isReceiverInit = false;
                    receiveRoleList.Clear();
                    break;
                case DetailAdapterType.ReplyAdapter:
                    isFavorInit = false;
                    favorList.Clear();
                    isReceiverInit = false;
                    receiveRoleList.Clear();
                    break;
                case DetailAdapterType.ReceiverAdapter:
                    isFavorInit = false;
                    favorList.Clear();
                    isCommentInit = false;
                    commentList.Clear();
                    break;
            }
        }

        /// <summary>
        /// The result is passed as the page argument of the receiver query and is derived from the
        /// count of cached receivers in pages of 20. A zero cursor or an empty list gives 1.
        /// Example: 40 cached gives 40/20+1 = 3, and 45 cached gives 45/20 = 2.
        /// </summary>
        private int GetReceiverPageSize(long maxId)
        {
            int pagesize = 1;
            if (maxId == 0 || receiveRoleList == null || !receiveRoleList.Any())
            {
                pagesize = 1;
            }
            else
            {
                pagesize = (receiveRoleList.Count % 20 == 0) ? receiveRoleList.Count / 20 + 1 : receiveRoleList.Count / 20;
            }

            return pagesize;
        }

        /// <summary>
        /// Loads one page for the given tab into its cache. A cursor of 0 replaces the cache with
        /// the result; a nonzero cursor appends (favors, comments) or unions (receivers). An empty
        /// result leaves the cache untouched but still marks the tab loaded. Being async void,
        /// callers cannot await it, so errors are caught here and shown as a toast.
        /// </summary>
        public async void GetDataByType(bool isResetFooter, DetailAdapterType curAdapterTye, long curMaxId, bool isRefreshAll = true)
        {
            try
            {
                int size = 0;//记录加上新增的数据以后的总条数

                int curCnt = 0;//记录加上以前的数据以后的总条数
                switch (curAdapterTye)
                {
                    case DetailAdapterType.ZanAdapter:
                        // The offline check applies only before a tab's first query has returned
                        // and only when a listener exists; otherwise the query is attempted, and a
                        // failure lands in the catch below.
                        if (!isFavorInit && !CommonUtils.PhoneIsOnLine(context) && netExceptionHandler != null)
                        {
                            netExceptionHandler(curAdapterTye);
                            return;
                        }

                        List<InfoFavor> list = await bl.GetInfoFavorList(curMaxId);
                        size = list.Count;
                        isFavorInit = true;

                        if (list.Any())
                        {
                            if (curMaxId == 0)
                            {
                                // A zero cursor means a fresh load, so the page replaces the cache
                                // instead of appending to it.
                                favorList = list;
                            }
                            else
                            {
                                favorList.AddRange(list);
                            }
                            lastFavorMinId = list.Min(n => n.InfoFavorID);//记录本次查询返回结果集中的最小值,下面分页的时候会用到这个值
                        }
                        curCnt = favorList.Count;


                        break;
                    case DetailAdapterType.ReplyAdapter:
                        if (!isCommentInit && !CommonUtils.PhoneIsOnLine(context) && netExceptionHandler != null)
                        {
                            netExceptionHandler(curAdapterTye);
                            return;
                        }

                        List<InfoComment> list2 = await bl.GetInfoCmtList(curMaxId);
                        size = list2.Count;
                        isCommentInit = true;

                        if (list2.Any())
                        {
                            if (curMaxId == 0)
                            {
                                commentList = list2;
                            }
                            else
                            {
                                commentList.AddRange(list2);
                            }
                            lastCmtMinId = list2.Min(n => n.InfoCommentID);//记录本次查询返回结果集中的最小值,下面分页的时候会用到这个值
                        }
                        curCnt = commentList.Count;


                        break;
                    case DetailAdapterType.ReceiverAdapter:
                        if (!isReceiverInit && !CommonUtils.PhoneIsOnLine(context) && netExceptionHandler != null)
                        {
                            netExceptionHandler(curAdapterTye);
                            return;
                        }

                        // Receivers page by number rather than by ID; the cursor only decides
                        // whether GetReceiverPageSize starts at page 1.
                        List<InfoReceiveRole> list3 = await bl.GetInfoReceiveRoleList(GetReceiverPageSize(curMaxId));
                        size = list3.Count;
                        isReceiverInit = true;

                        if (list3.Any())
                        {
                            if (curMaxId == 0)
                            {
                                receiveRoleList = list3;
                            }
                            else
                            {

                                // Later receiver pages are combined through InfoBL's union helper
                                // instead of AddRange, and the result is then re-sorted by
                                // ReceiveDate, newest first.
                                receiveRoleList = InfoBL.GetInstance().GetInfoReceiveRoleListUnion(receiveRoleList.AsEnumerable(), list3.AsEnumerable()).ToList();
                            }
                            lastReceiveMind = list3.Min(n => n.InfoReceiveID);//记录本次查询返回结果集中的最小值,下面分页的时候会用到这个值
                            receiveRoleList = receiveRoleList.OrderByDescending(n => n.ReceiveDate).ToList();
                        }
                        curCnt = receiveRoleList.Count;


                        break;
                }

                if (loadCompleteHandler != null)
                {
                    // A page of 20 or more rows counts as full, so another page may exist; a
                    // cached count of 0 marks the tab empty. Example: a later page of 20 favors
                    // added to 20 cached reports (isResetFooter, true, false).
                    loadCompleteHandler(isResetFooter, (size >= 20), (curCnt <= 0));
                }

                // Fresh loads invalidate the whole list view, while paging only notifies that the
                // data changed.
                if (isRefreshAll)
                {
                    NotifyDataSetInvalidated();
                }
                else
                {
                    NotifyDataSetChanged();
                }
            }
            catch (Exception e)
            {
                // Any query or merge failure, including an offline query after the first load, is
                // shown as a toast, and the completion event is not raised.
                MsgToast.Builder(context).ShowIconToast(ExceptionUtil.GetExceptionMsg(e), MessageType.Info);
            }
        }


        /// <summary>
        /// 翻页查询
        /// </summary>
        /// <param name="isReset"></param>
        public void LoadMore(bool isReset)
        {
            // Uses the current tab's cursor and appends without a full invalidate; an empty tab
            // yields cursor 0, so the call acts as a fresh first-page load.
            var maxId = GetMinID();
            GetDataByType(isReset, curAdapterTye, maxId, false);

        }
        /// <summary>
        /// Returns the stored cursor for the current tab, recomputing it as the smallest cached ID
        /// when it is still zero and the list has rows; an empty list keeps it at 0.
        /// </summary>
        private long GetMinID()
        {
            long ret = 0;
            switch (curAdapterTye)
            {
                case DetailAdapterType.ZanAdapter:
                    if (lastFavorMinId == 0 && favorList.Any())
                    {
                        lastFavorMinId = favorList.Min(n => n.InfoFavorID);
                    }
                    ret = lastFavorMinId;
                    break;
                case DetailAdapterType.ReplyAdapter:
                    if (lastCmtMinId == 0 && commentList.Any())
                    {
                        lastCmtMinId = commentList.Min(n => n.InfoCommentID);
                    }
                    ret = lastCmtMinId;
                    break;
                case DetailAdapterType.ReceiverAdapter:
                    if (lastReceiveMind == 0 && receiveRoleList.Any())
                    {
                        lastReceiveMind = receiveRoleList.Min(n => n.InfoReceiveID);
                    }
                    ret = lastReceiveMind;
                    break;
            }

            return ret;
        }
        /// <summary>
        /// 添加完成后把对象添加到原始集合头部并且,刷新显示列表
        /// </summary>
        /// <param name="cmt"></param>
        public void AddCmtToFirst(InfoComment cmt)
        {
            // The new comment goes to the head of the cache; the list redraws only if the comment
            // tab is showing.
            commentList.Insert(0, cmt);
            if (curAdapterTye == DetailAdapterType.ReplyAdapter)
            {
                this.NotifyDataSetChanged();
            }
        }

        void DetailListAdapter_OnAdapterChange(DetailAdapterType adapterType)
        {
            if (curAdapterTye == adapterType)//如果把当前选项卡再点击一次的话,就认为是刷新
            {
                LoadMore(false);
                return;
            }
            // The tab is updated before switching so Count and GetView read the new list when
            // SwitchAdapterTab redraws or loads.
            curAdapterTye = adapterType;
            SwitchAdapterTab(adapterType);

        }

        //切换选项卡时才来获取当初须要显示的数据源
        void SwitchAdapterTab(DetailAdapterType adapterType)
        {
            var isLoaded = false;//是否已经加载过
            var curCnt = 0;// 当前适配器数据源中数据条数
            switch (adapterType)
            {
                case DetailAdapterType.ZanAdapter:
                    isLoaded = isFavorInit;
                    curCnt = favorList.Count;
                    break;
                case DetailAdapterType.ReplyAdapter:
                    isLoaded = isCommentInit;
                    curCnt = commentList.Count;
                    break;
                case DetailAdapterType.ReceiverAdapter:
                    isLoaded = isReceiverInit;
                    curCnt = receiveRoleList.Count;
                    break;
            }
            // A loaded tab is only redrawn from its cache, and the listener gets its state from
            // the cached count. Here more pages are assumed only above 20 rows; for example,
            // exactly 20 cached reports false.
            if (isLoaded)
            {
                this.NotifyDataSetInvalidated();
                if (loadCompleteHandler != null)
                {
                    loadCompleteHandler(false, (curCnt > 20), curCnt <= 0);
                }
            }
            else
            {
                // An unloaded tab gets a first-page fetch with a full invalidate.
                GetDataByType(false, adapterType, 0);
            }
        }

        /// <summary>
        /// 获取当前正在显示的adapter类型
        /// </summary>

        public DetailAdapterType GetCurrType()
        {
            return curAdapterTye;
        }

        public override int Count
        {
            // The row count follows the current tab; an unrecognized type gives 0 rows.
            get
            {
                var ret = 0;
                switch (curAdapterTye)
                {
                    case DetailAdapterType.ZanAdapter:
                        ret = favorList.Count;
                        break;
                    case DetailAdapterType.ReplyAdapter:
                        ret = commentList.Count;
                        break;
                    case DetailAdapterType.ReceiverAdapter:
                        ret = receiveRoleList.Count;
                        break;
                }
                return ret;
            }
        }

        /// <summary>
        /// 这个方法在从所在的fragment中调用
        /// </summary>
        public void OnItemClick(View view, int position)
        {
            // The position indexes the current tab's list; favor and receiver rows open the
            // contact detail for that user and role, and comment rows open the action dialog.
            if (curAdapterTye == DetailAdapterType.ReplyAdapter)
            {
                HandleReplyItemClick(view, position);
            }
            else if (curAdapterTye == DetailAdapterType.ZanAdapter)
            {
                IntentUtil.RunToContactDetail(context, favorList[position].UserID, favorList[position].RoleID, favorList[position].RoleName);
            }
            else if (curAdapterTye == DetailAdapterType.ReceiverAdapter)
            {
                IntentUtil.RunToContactDetail(context, receiveRoleList[position].RvUserID, receiveRoleList[position].RvRoleID, receiveRoleList[position].RvRoleName);
            }
        }

        void HandleReplyItemClick(View view, int position)
        {
            //判断我是不是该留言的创建者或信息的发送者
            List<String> dataMsg = new List<string>(3);
            // Reply and Copy are offered to everyone; Delete is added only by the role check
            // below.
            dataMsg.Add("回复");
            dataMsg.Add("复制");

            var cmt = commentList[position];
            if (cmt.SendRoleID == roleId
                || info.SendRoleID == roleId)
            {
                dataMsg.Add("删除");
            }

            // The dialog callback dispatches on the option text, so the case labels must match the
            // strings added above exactly.
            bl.ShowReplyDialog(context, dataMsg.ToArray(),
                async (clickStr) =>
                {
                    try
                    {
                        switch (clickStr)
                        {
                            case "回复":
                                // Opens the reply screen for this comment, addressing the sender
                                // by name or a fallback label when the name is empty, with the
                                // detail request code so the result returns to the detail
                                // activity.
                                IntentUtil.RunToReply((Activity)context, info, commentList[position].InfoCommentID, info.RvRoleID, string.IsNullOrEmpty(commentList[position].SendRoleName) ? "留言" : commentList[position].SendRoleName, (int)RequestType.REQUEST_DETAIL);
                                break;
                            case "复制":
                                // Copies the comment's description text; the toast reports whether
                                // the clipboard accepted it.
                                if (CommonUtils.CopyToClipboard(context, commentList[position].InfoCmtContent.Desc))
                                {
                                    MsgToast.ShowToast(context, "已复制");
                                }
                                else
                                {
                                    MsgToast.ShowToast(context, "复制失败");
                                }
                                break;
                            case "删除":
                                // A progress dialog covers the delete call and is hidden in
                                // finally, whether the call succeeds or throws.
                                var loading = MsgDialog.Builder(context);
                                loading.ShowProgress("正在处理..");
                                try
                                {
                                    var info_man = InfoBL.GetInstance();
                                    var ret = await info_man.DelInfoCommentAsync(this.info, info.CompanyID, info.InfoID, cmt.InfoCommentID);
                                    // A nonzero Ret becomes an exception, so its message reaches
                                    // the outer toast and the list stays unchanged.
                                    if (ret.Ret != 0)
                                    {
                                        throw new OperationException(ret.Message);
                                    }

                                    // On success the row is removed at the position captured when
                                    // the dialog opened, and ret.Data becomes the new comment
                                    // count for both the info object and the detail header.
                                    commentList.RemoveAt(position);
                                    this.info.InfoCommentCnt = ret.Data;

                                    //更新详情的UI
                                    ((InfoDetailActivity)context).SetInfoCmtCont(ret.Data);

                                    MsgToast.ShowToast(context, "已删除");
                                    this.NotifyDataSetChanged();

                                }
                                finally
                                {
                                    loading.Hide();
                                }
                                break;
                        }
                    }
                    catch (Exception e)
                    {
                        MsgToast.Builder(context).ShowIconToast(ExceptionUtil.GetExceptionMsg(e), MessageType.Info);
                    }
                }
            );
        }

        /// <summary>
        /// Rows are not exposed as objects; GetItem and GetItemId return the position itself, and
        /// rows are read from the lists directly.
        /// </summary>
        public override Java.Lang.Object GetItem(int position)
        {
            return position;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // Picks the row builder for the current tab; an unknown type yields a plain
            // placeholder text view.
            switch (curAdapterTye)
            {
                case DetailAdapterType.ZanAdapter://赞
                    return GetZanAdapterView(position, convertView, parent);
                case DetailAdapterType.ReplyAdapter:
                    return GetReplyAdapterView(position, convertView, parent);
                case DetailAdapterType.ReceiverAdapter:
                    return GetReceiverAdapterView(position, convertView, parent);
            }

            return new TextView(context) { Text = "异常" };
        }


        View GetReplyAdapterView(int position, View convertView, ViewGroup parent)
        {
            ReplyHolder holder;
            // A recycled view is reused only if its Tag holds the matching holder type; otherwise
            // the reply layout is inflated and a new holder is cached in Tag.
            if (convertView == null || !(convertView.Tag is ReplyHolder))
            {
                holder = new ReplyHolder();
                convertView = LayoutInflater.From(context).Inflate(Resource.Layout.layout_info_detail_reply_item, null);
                holder.FindViews(convertView);
                convertView.Tag = holder;
            }
            else
            {
                holder = (ReplyHolder)convertView.Tag;
            }

            // The head and name click listener is rebuilt on every bind because recycled views
            // move between comments.
            holder.SetOnHeadOrNameClick(new HeadAndNameClickListener(commentList[position].SendUserID, commentList[position].SendRoleID, commentList[position].SendRoleName));
            holder.SetValue(commentList[position]);

            return convertView;
        }
        View GetZanAdapterView(int position, View convertView, ViewGroup parent)
        {
            ZRBaseHolder holder;
            // Favor and receiver rows share the contact item layout and holder type, so a view
            // recycled from either tab can be reused by the other.
            if (convertView == null || !(convertView.Tag is ZRBaseHolder))
            {
                holder = new ZRBaseHolder();
                convertView = LayoutInflater.From(context).Inflate(Resource.Layout.layout_info_detail_contact_item, null);
                holder.FindViews(convertView);
                convertView.Tag = holder;
            }
            else
            {
                holder = (ZRBaseHolder)convertView.Tag;
            }

            holder.SetValue(favorList[position]);

            return convertView;
        }

        View GetReceiverAdapterView(int position, View convertView, ViewGroup parent)
        {
            ZRBaseHolder holder;
            if (convertView == null || !(convertView.Tag is ZRBaseHolder))
            {
                holder = new ZRBaseHolder();
                convertView = LayoutInflater.From(context).Inflate(Resource.Layout.layout_info_detail_contact_item, null);
                holder.FindViews(convertView);
                convertView.Tag = holder;
            }
            else
            {
                holder = (ZRBaseHolder)convertView.Tag;
            }

            // The same holder type takes a receiver record here instead of a favor record.
            holder.SetValue(receiveRoleList[position]);

            return convertView;
        }
    }
}
