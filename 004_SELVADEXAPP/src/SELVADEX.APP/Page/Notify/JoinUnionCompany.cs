/*
 * Shows a list of union companies waiting for confirmation and lets the user confirm one under a
 * company role they hold. The screen loads the list, and tapping a row stores its index in
 * clickPosition and opens a bottom dialog. Choosing confirm collects the user's admin role
 * companies. With one, VerifyAlliance runs at once; with several, a centered popup asks which to
 * use, and that popup calls VerifyAlliance in turn. After a successful confirmation, the user's
 * roles are refreshed and the list is reloaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;

using SELVADEX.BL;
using JG.AppCore;
using SELVADEX.APP;
using BasedComs.Droid.ToolTips;

namespace SELVADEX.APP
{
    [Activity(Label = "My Activity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class JoinUnionCompany:BaseActivity
    {
        /// <summary>
        /// Rows come from adapter, and emptyView is attached as the list's empty view, so it shows
        /// when there are no rows.
        /// </summary>
        ListView cpyListView;
        JoinUnionCompanyAdapter adapter;
        TextView emptyView;
        ProgressBar loading;
        /// <summary>
        /// Index of the last tapped row. It is set in cpyListView_ItemClick and read later by both
        /// popup handlers, so it must be set before either popup is shown.
        /// </summary>
        int clickPosition = 0;
        /// <summary>
        /// Built lazily together with bottomPop on the first row tap, and reused after that.
        /// </summary>
        ConnerTextAdapter bottomAdapter;
        BottomDialogUtil bottomPop;

        ContactCommonAdapter centerPopAdater;//当期用户所拥有机构列表Adapter
        RelatedPopUtil centerPopUtil;

        /// <summary>
        /// Any failure while setting up the layout or views is caught and reported through
        /// AppUtil.LoadError, so OnCreate does not throw.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            try
            {
                base.OnCreate(bundle);
                SetContentView(Resource.Layout.JoinUnionCompanyLayout); //设置当前页面的布局  

                // FindViews must run first: it assigns the loading and empty views and the adapter
                // that the reload uses.
                FindViews();
                ReloadServerDataAsync();

            }
            catch (Exception ex)
            {
                AppUtil.LoadError(this, ex, "加载出错");
            }
        }
        void FindViews()
        {
            var headerView = FindViewById<HomeButton>(Resource.Id.joinunioncompany_home);
            headerView.TitleString = "待验证联谊机构";
            this.FindViewById<TextView>(Resource.Id.joinunioncompany_loadmore).Text = "";
            loading = this.FindViewById<ProgressBar>(Resource.Id.joinunioncompany_loading);
            emptyView = this.FindViewById<TextView>(Resource.Id.joinunioncompany_emptyview);
            cpyListView = (ListView)this.FindViewById(Resource.Id.joinunioncompany_list);
            this.cpyListView.EmptyView = emptyView;
            this.cpyListView.ItemClick += new EventHandler<Android.Widget.AdapterView.ItemClickEventArgs>(cpyListView_ItemClick);
            // Starts with an empty list because a null list is replaced by a new one, so Count is
            // 0 until data arrives.
            this.adapter = new JoinUnionCompanyAdapter(this, null);
            this.cpyListView.Adapter = adapter;
        }

        [Java.Interop.Export]
        public void OnView_Click(View v)
        {
            if (v.Id == Resource.Id.joinunioncompany_home)//HomeButton  返回
            {               
                this.Finish();
            }
        }
        
        /// <summary>
        /// Not awaited by OnCreate. The finally block ends the loading state and sets the empty
        /// text whether the load succeeds or fails, and any failure is shown as a toast.
        /// </summary>
        async void ReloadServerDataAsync()
        {
            try
            {
                AppUtil.LoadBegin(this.loading, this.emptyView, "加载中");


                //全部机构
                await GetUnionCompanyListAsync();

            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), MessageType.Info);
            }
            finally
            {
                AppUtil.LoadEnd(this.loading, this.emptyView, this.GetString(Resource.String.LoadListEmpty));
            }
        }


        /// <summary>
        /// Throws OperationException with the server message when Ret is not 0, so callers decide
        /// how to report it. On success, the rows are replaced.
        /// </summary>
        async Task GetUnionCompanyListAsync()
        {
            var result = await PBBL.GetInstance().GetWaitForCompanyUnionListAsync();

            if (result.Ret == 0)
            {
                InitListViewData(result.Data);
            }
            else
            {
                throw new OperationException(result.Message);
            }
        }

        /// <summary>
        /// On the normal path adapter already exists from FindViews, so ChangeData swaps in the new
        /// list and notifies the ListView.
        /// </summary>
        void InitListViewData( List<Company> cpyList)
        {
            if (adapter == null)
            {
                adapter = new JoinUnionCompanyAdapter(this, cpyList.SubTypeToParentType<Company, IContact>());
                this.cpyListView.Adapter = adapter;
            }
            else
            {
                adapter.ChangeData(cpyList.SubTypeToParentType<Company, IContact>());
            }
        }
        
        void cpyListView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                // The dialog, its single-entry adapter and its click handler are made only once.
                // This keeps List_ItemClick from being subscribed more than once.
                if (bottomPop == null)
                {
                    bottomPop = new BottomDialogUtil(this);

                    bottomAdapter = new ConnerTextAdapter(this, new string[] { "通过验证"});
                    bottomPop.List.Adapter = bottomAdapter;
                    bottomPop.List.ItemClick += List_ItemClick;
                }
                this.clickPosition = e.Position;
                bottomPop.ShowDialog();

            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), MessageType.Info);
            }

        }
        void List_ItemClick(object sender, AdapterView.ItemClickEventArgs e)//BottomDialog后弹出
        {
            try
            {
                // The tapped company is looked up again by the stored clickPosition, because this
                // handler only gets the position within the bottom dialog.
                Company company = (Company)this.adapter.GetData(clickPosition);
                if ("通过验证".Equals(this.bottomAdapter[e.Position]))
                {
                    //获取本地已存在机构
                    Company oldCompany = PBBL.GetInstance().GetCompanyLocal(company.RefCompanyID);
                    // If a local company already exists for RefCompanyID with a positive
                    // CompanyID, only that company is offered. Otherwise the candidates are the
                    // company's UnionCompanyList. Either way they are filtered through
                    // GetAdminUnionCompany.
                    List<Company> lstRoleCompany = PBBL.GetInstance().GetAdminUnionCompany(
                        (oldCompany != null && oldCompany.CompanyID > 0) ? new List<Company>() { oldCompany } : company.UnionCompanyList, true);

                    // A null or empty role list is an error and ends up as a toast.
                    if (lstRoleCompany == null || !lstRoleCompany.Any())
                    {
                        throw new OperationException("机构角色获取失败");
                    }

                    // With exactly one role there is nothing to choose, so confirmation starts
                    // directly. With two or more, the selection popup is shown.
                    if (lstRoleCompany.Count == 1)
                    {
                        VerifyAlliance(company, lstRoleCompany[0]);
                    }
                    else
                    {
                        this.SelectRaiseRolde(lstRoleCompany);
                    }
                }
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), MessageType.Info);
            }
            finally
            {
                // Runs even after an error, so the bottom dialog is always closed.
                this.bottomPop.HideDialog();
            }
        }
          

        /// <summary>
        /// Builds the popup once. Its width is four fifths of the list width using integer
        /// division, for example 1003 / 5 = 200, and 200 * 4 = 800. A new adapter is made for every
        /// call, so the current candidates are always shown.
        /// </summary>
        void SelectRaiseRolde(List<Company> lstRoleCpy)
        {
            if (centerPopUtil == null)
            {
                centerPopUtil = new RelatedPopUtil(this);
                centerPopUtil.InitPopWin((int)(cpyListView.Width/5)*4, -1,-1, -2, LayoutRules.CenterInParent);
                centerPopUtil.SetPopContentBgResId(Resource.Drawable.messagebg);
                // Removing the handler before adding it keeps a single subscription on the popup
                // list.
                centerPopUtil.List.ItemClick -=new EventHandler<AdapterView.ItemClickEventArgs>(CenterPopList_ItemClick);
                centerPopUtil.List.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(CenterPopList_ItemClick);

            }
            // A null or empty candidate list is passed as null, which the adapter may treat as no
            // rows.
            centerPopAdater = new ContactCommonAdapter(this, (lstRoleCpy!=null && lstRoleCpy.Any())? lstRoleCpy.SubTypeToParentType<Company, IContact>():null);
            centerPopUtil.List.Adapter=centerPopAdater;
            centerPopUtil.ShowHalfPopAtLocation(cpyListView,"请选择身份", GravityFlags.Center, 0, 0);

        }
        void CenterPopList_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                IContact item = centerPopAdater.GetData(e.Position);
                // Items that are not a Company are ignored, but the finally block still dismisses
                // the popup.
                if (!(item is Company))
                {
                    return;
                }

                Company company = (Company)item;

                // The pending company comes from clickPosition again. The chosen role company is
                // passed as the identity to confirm with.
                this.VerifyAlliance((Company)adapter.GetData(clickPosition), company);
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), MessageType.Info);
            }
            finally
            {
                this.centerPopUtil.PopWind.Dismiss();
            }
        }

        /// <summary>
        /// The first argument is the pending union company and the second is the role company
        /// acting for the user. A null role throws before the progress dialog exists, so the
        /// finally block checks msgDialog before hiding it.
        /// </summary>
        async void VerifyAlliance(Company company,Company oldCompany)
        {
            MsgDialog msgDialog = null;
            try
            {
                if (oldCompany == null)
                    throw new OperationException("机构角色获取失败");
                msgDialog = MsgDialog.Builder(this);

                msgDialog.ShowProgress("处理请求中...");
                var result = await PBBL.GetInstance().ConfirmUnionCompanyAsync(company.CompanyID, oldCompany.CompanyID);
               
                if (result.Ret == 0)
                {
                    //向服务器请求用户信息和用户机构角色信息，涉及的数据需要刷新
                    await UserBL.GetInstance().RefreshDataAfterAddRoleAsync(new List<Role>() { new Role() { CompanyID = result.Data.CompanyID } });

             
                    // Reloads so the confirmed entry reflects the new server state. If this reload
                    // fails, the error toast replaces the success toast.
                    await GetUnionCompanyListAsync();//刷新当前界面

                    MsgToast.ShowToast(this,"处理完成!", ToastLength.Short);
                }
                else
                {
                    throw new OperationException(result.Message);
                }
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), MessageType.Info);
            }
            finally
            {
                if (msgDialog != null)
                    msgDialog.Hide();
            }
        }
    }

    /// <summary>
    /// 自定义适配器（菜单Class不通用）
    /// </summary>
    public class JoinUnionCompanyAdapter : BaseAdapter
    {
        /// <summary>
        /// A null list becomes an empty list, so Count and GetView work before any data is loaded.
        /// </summary>
        public JoinUnionCompanyAdapter(Context context, List<IContact> menuItems, int defaultResId = 0)
        {
            this.context = context;
            dataList = menuItems==null? new List<IContact>():menuItems;
            this.defaultResId = defaultResId;
        }

        private Context context;
        private List<IContact> dataList;
        /// <summary>
        /// 默认图片图片索引
        /// </summary>
        int defaultResId = 0;


        public void AddItem(IContact item)
        {
            this.dataList.Add(item);
        }

        /// <summary>
        /// Replaces the list reference rather than copying it, and redraws the rows.
        /// </summary>
        public void ChangeData(List<IContact> menuItems)
        {
            this.dataList = menuItems;
            this.NotifyDataSetChanged();
        }

        public override int Count//重写BaseAdapter抽象类  
        {
            get { return this.dataList.Count; }
        }
        /// <summary>
        /// Returns the IContact itself, unlike GetItem, which returns only its title. An index
        /// outside the list throws ArgumentOutOfRangeException.
        /// </summary>
        public IContact GetData(int position)
        {
            return this.dataList[position];
        }

        /// <summary>
        /// Indexes outside 0 to Count minus 1 are ignored. No redraw is requested, so callers must
        /// call NotifyDataSetChanged.
        /// </summary>
        public void RemoveItem(int position)
        {
            if (position >= 0 && position < this.dataList.Count)
            {
                this.dataList.RemoveAt(position);
            }
        }
        public List<IContact> GetDataList()
        {
            return this.dataList;
        }

        public override Java.Lang.Object GetItem(int position)//重写BaseAdapter抽象类  
        {
            return dataList[position].GetTitle();
        }

        public override long GetItemId(int position)//重写BaseAdapter抽象类  
        {
            return position;
        }

        /// <summary>
        /// Uses the holder pattern: a recycled row reuses the holder stored in Tag, so the
        /// FindViewById lookups run once per inflated view.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)//重写BaseAdapter抽象类  
        {
            CommonMenuHolder holder = null;
            if (convertView == null)
            {
                holder = new CommonMenuHolder();
                convertView = LayoutInflater.From(this.context).Inflate(Resource.Layout.JoinUnionCompanyListItem, null);

                holder.HeaderImg = convertView.FindViewById<ImageView>(Resource.Id.joinunioncompany_item_logo);
                holder.Name1 = convertView.FindViewById<TextView>(Resource.Id.joinunioncompany_item_Title1);
                holder.Name2 = convertView.FindViewById<TextView>(Resource.Id.joinunioncompany_item_Title2);
                convertView.Tag = holder;
            }
            else
            {
                holder = convertView.Tag as CommonMenuHolder;
            }
            // A recycled row may still hold text from an earlier item, so non-Company items blank
            // both lines before returning.
            Company item = dataList[position] as Company;
            if (item == null)
            {
                holder.Name1.Text = "";
                holder.Name2.Text = "";
                return convertView;
            }

            // Uses defaultResId as the placeholder image when it is positive, and otherwise the
            // shared company drawable.
            holder.SetImageBackground(dataList[position].GetPicUrl(), this.defaultResId > 0 ? this.defaultResId : Resource.Drawable.global_company, AttachmentTypeEnum.Image);
            holder.Name1.Text = dataList[position].GetTitle();
            string joinName = "";
            // A positive RefCompanyID links to a company already stored locally. Its short name,
            // if not empty, is added after the title as a member marker.
            if (item.RefCompanyID > 0)//判断是否已有机构
            {
                Company oldCompany = PBBL.GetInstance().GetCompanyLocal(item.RefCompanyID);
                if (oldCompany != null && !string.IsNullOrEmpty(oldCompany.CompanySName))
                {
                    joinName = oldCompany.CompanySName;//成员
                }
            }
            if (!string.IsNullOrEmpty(joinName))
            {
                holder.Name1.Text += "[机构成员:" + joinName + "]";
                
            }
            if (dataList[position] is Company)
            {
                holder.Name2.Text = ((Company)dataList[position]).RegionName;
            }
            else
            {
                holder.Name2.Text = "";
            }

            return convertView;
        }

        /// <summary>
        /// 视图容器
        /// </summary>
        public class CommonMenuHolder : ImageHolder
        {
            public TextView Name1 { get; set; }
            public TextView Name2 { get; set; }


            public CommonMenuHolder()
                : base()
            {
            }
        }
    }
}
