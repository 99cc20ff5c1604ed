/*
 * Shows one tag's accounts in a pull-to-refresh list that loads 20 at a time. The factory stores
 * the tag as JSON in the fragment arguments, and OnCreate parses it back. OnCreateView inflates
 * and wires the list on its first call, then triggers the first load through Init; later calls
 * hand back the cached view. OnRefresh replaces the list with page 1, and OnLoadMore appends the
 * next page, which it works out from how many items are already loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

using SELVADEX.BL;
using JG.AppCore;
using BasedComs.Droid.ToolTips;
using Android.Support.V4.App;

namespace SELVADEX.APP
{
    /// <summary>
    /// 发现微信号 MP
    /// </summary>
    public class MPFragment : Android.Support.V4.App.Fragment, DropDownListView.IDropDownListViewListener
    {
        /// <summary>
        /// 下拉刷新列表视图
        /// </summary>
        private DropDownListView mListView;
        /// <summary>
        /// 空数据的视图
        /// </summary>
        private TextView emptyView;
        /// <summary>
        ///设置订阅号项适配器
        /// </summary>
        private MPAdapter adapter;
        /// <summary>
        /// 加载进度条
        /// </summary>
        private ProgressBar loading;
        /// <summary>
        /// 订阅号的标签对象
        /// </summary>
        private MPTag mpTag;
        /// <summary>
        /// 根视图
        /// </summary>
        private View view;
        /// <summary>
        /// 是否已加载
        /// </summary>
        private bool isInit = false;

        /// <summary>
        /// 获取订阅号片段
        /// </summary>
        /// <returns>The mp fragment.</returns>
        /// <param name="mptag">Mptag.</param>
        public static MPFragment GetMpFragment(MPTag mptag)
        {
            MPFragment fragment = new MPFragment();
            Bundle bundle = new Bundle();
            // The tag travels as a JSON string under the "data_mptag" key, which OnCreate reads
            // back. The fragment should therefore be created through this factory.
            bundle.PutString("data_mptag", JsonHelper.GetJson<MPTag>(mptag));
            fragment.Arguments = bundle;
            return fragment;
        }

        #region 实现方法
        /// <summary>
        ///  读取订阅号标签参数
        /// </summary>
        /// <param name="savedInstanceState">Saved instance state.</param>
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Arguments is set only by GetMpFragment, so OnCreate relies on that method having
            // been used to create the fragment.
            string mptagJson = this.Arguments.GetString("data_mptag");
            mpTag = JsonHelper.ParseFromJson<MPTag>(mptagJson);
        }

        /// <summary>
        /// 创建视图
        /// </summary>
        /// <returns>The create view.</returns>
        /// <param name="inflater">Inflater.</param>
        /// <param name="container">Container.</param>
        /// <param name="savedInstanceState">Saved instance state.</param>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Once loaded, the same view and its list contents are reused, so returning to the
            // fragment does not fetch the data again.
            if (isInit && view != null)
            {
                //缓存的view需要判断是否已经被加过parent， 如果有parent需要从parent删除，要不然会发生这个view已经有parent的错误。  
                ViewGroup parent = (ViewGroup)view.Parent;
                if (parent != null)
                {
                    parent.RemoveView(view);
                }
            }
            else
            {
                view = inflater.Inflate(Resource.Layout.MPPanel, null);
                mListView = view.FindViewById<DropDownListView>(Resource.Id.of_mp_dropdown_list_view);
                mListView.SetDropDownListViewListener(this);

                emptyView = view.FindViewById<TextView>(Resource.Id.of_mp_empty);
                adapter = new MPAdapter(Activity);
                mListView.Adapter = adapter;
                mListView.EmptyView = emptyView;

                mListView.ItemClick += mListView_ItemClick;

                // The progress bar is looked up in the host Activity's layout, not in this
                // fragment's view, so it is shared with whatever else the Activity shows.
                loading = Activity.FindViewById<ProgressBar>(Resource.Id.load);

                // Init runs only on the first pass that builds the view.
                Init();

            }
            return view;
        }

        /// <summary>
        /// 列表项事件。跳转到详细资料页面
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">E.</param>
        private void mListView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                // List positions include header rows, so they are shifted before indexing the
                // data. For example, with 1 header and 5 items, positions 1 to 5 map to data
                // indexes 0 to 4, while position 0 and position 6 and beyond are ignored.
                int headerCount = mListView.HeaderViewsCount;
                int count = adapter.Count;
                if (e.Position < headerCount || e.Position >= (headerCount + count))
                {
                    return;
                }
                MP mp = adapter.GetDataItem(e.Position - headerCount);
                IntentUtil.RunToContactDetail(Activity, mp.GetUserID(),mp.GetRoleID(),mp.GetRoleTitle());
            }
            catch (Exception ex)
            {
                BasedComs.Droid.ToolTips.MsgToast.Builder(Activity).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);

            }
        }

        /// <summary>
        /// 初始化订阅数据
        /// </summary>
        public void Init()
        {
            OnRefresh();
            // OnRefresh is async void and returns at its first await, so isInit is already true
            // before any data arrives.
            isInit = true;
        }

        /// <summary>
        /// 处理刷新数据
        /// </summary>
        public async void OnRefresh()
        {
            try
            {
                AppUtil.LoadBegin(loading, emptyView, "正在获取订阅号信息！");
                APITResult<List<MP>> getMPRslut = null;
                // Tag ID 1 loads local accounts for the current user's region. Every other tag ID
                // queries accounts by that tag.
                if (this.mpTag.MPTagID == 1)
                {
                    getMPRslut = await MPBL.GetInstance().GetLocalMPAccountAsync(20, 1, AppData.Main.CurrUser.RegionID);
                }
                else
                {
                    getMPRslut = await MPBL.GetInstance().GetTagMPAccountAsync(20, 1, this.mpTag.MPTagID);
                }
                // A nonzero Ret means the call failed. Its message is thrown so the catch block
                // shows it as a toast.
                if (getMPRslut.Ret != 0)
                {
                    throw new OperationException(getMPRslut.Message);
                }
                // A refresh replaces all existing items with page 1.
                adapter.ChangeDatas(getMPRslut.Data);
                // A page with fewer than 20 items, or no data at all, is treated as the last page,
                // so pull-to-load is turned off.
                if (getMPRslut.Data==null || getMPRslut.Data.Count < 20)
                {
                    mListView.PullLoadEnable = false;
                }
                else
                {
                    mListView.PullLoadEnable = true;
                }
            }
            catch (Exception e)
            {
                BasedComs.Droid.ToolTips.MsgToast.Builder(Activity).ShowIconToast(ExceptionUtil.GetExceptionMsg(e), MessageType.Info);
            }
            finally
            {
                // The finally block hides the loading indicator and resets the refresh header even
                // when the load fails.
                AppUtil.LoadEnd(loading, emptyView, "无相关订阅号信息！");
                mListView.OnRefreshComplete();
            }
        }

        /// <summary>
        /// 处理加载更多的数据
        /// </summary>
        public async void OnLoadMore()
        {
            try
            {
                // The page number comes from the items already shown. With 40 items, page is 2 and
                // page 3 is requested. With 0 items, page 1 is requested.
                int page = adapter.Count / 20;
                // A count that is not a multiple of 20 means the last page was partial, so there
                // is nothing more to load.
                if (adapter.Count % 20 != 0)
                {
                    mListView.PullLoadEnable = false;
                    return;
                }
                AppUtil.LoadBegin(loading, emptyView, "正在获取订阅号信息！");
                APITResult<List<MP>> getMPRslut = null;
                if (this.mpTag.MPTagID == 1)
                {
                    getMPRslut = await MPBL.GetInstance().GetLocalMPAccountAsync(20, page + 1, AppData.Main.CurrUser.RegionID);
                }
                else
                {
                    getMPRslut = await MPBL.GetInstance().GetTagMPAccountAsync(20, page + 1, this.mpTag.MPTagID);
                }
                if (getMPRslut.Ret != 0)
                {
                    throw new OperationException(getMPRslut.Message);
                }
                // More items are appended after the existing ones rather than replacing them.
                adapter.AddDatas(getMPRslut.Data);
                if (getMPRslut.Data == null || getMPRslut.Data.Count < 20)
                {
                    mListView.PullLoadEnable = false;
                }
                else
                {
                    mListView.PullLoadEnable = true;
                }
            }
            catch (Exception e)
            {
                BasedComs.Droid.ToolTips.MsgToast.Builder(Activity).ShowIconToast(ExceptionUtil.GetExceptionMsg(e), MessageType.Info);
            }
            finally
            {
                AppUtil.LoadEnd(loading, emptyView, "无相关订阅号信息！");
                // OnLoadComplete resets the list's load-more state after success, failure, or an
                // empty page.
                mListView.OnLoadComplete();
            }
        }
        #endregion


    }


}
