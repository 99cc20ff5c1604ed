/*
 * Shows a pull-to-refresh, load-more list of info items received for the company and role passed
 * in the starting intent, plus a tip banner for failed sends and a popup menu for composing a new
 * item by type. OnCreate reads the intent extras, binds the views, shows the add button only when
 * sending is permitted, and fills the adapter from the local cache, calling the server only when
 * the cache is empty. While the activity lives it listens to InfoBL change events, which patch the
 * adapter for the same company, and to InfoSendQueue failures, which show the banner; OnDestroy
 * removes both handlers. OnRefresh and OnLoadMore are the DropDownListView listener callbacks, and
 * they page toward older items by the lowest InfoID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Content.PM;
using BasedComs.Droid.ToolTips;
using SELVADEX.BL;
using JG.AppCore;

namespace SELVADEX.APP
{
	[Activity(ScreenOrientation = ScreenOrientation.Portrait)]
	public class InfoActivity : BaseProtectedActivity, DropDownListView.IDropDownListViewListener
	{
		RelativeLayout header;
		InfoAdapter adapter;
		HomeButton homeBtn;
		DropDownListView infoList;
		Button filterBtn;
		Button searchBtn;
		Button addBtn;
		LinearLayout headerBtnRoot;
		PopWindowUtil popUtil;
		LinearLayout tipContainer;

		ProgressBar loading;
		public long roleId;
		public long companyID;
		public int sDType;
		public string titleStr;
		TextView faieldTipText;
		/// <summary>
		/// Lowest InfoID reached by load-more paging; 0 means not yet set, so the next OnLoadMore
		/// seeds it from the adapter's smallest id.
		/// </summary>
		long lastLoadMinId;

		string[] addArray;
		DefaultMenuListAdapter addAdapter;
		/// <summary>
		/// Filled lazily from local storage the first time the add menu opens, and read again by
		/// the menu click handler and OnActivityResult.
		/// </summary>
		List<InfoType> infoTypeList;

		List<string> filterArray;
		SingleTextAdapter filterAdapter;

		protected override void OnCreate(Bundle savedInstanceState)
		{
			try
			{
				base.OnCreate(savedInstanceState);
				SetContentView(Resource.Layout.info);

				// Must run first, because InitValue and InitListView both read companyID and
				// roleId.
				GetExtraDatas();

				FindViews();

				InitValue();

				InitListView();
				// The handlers touch the adapter, which InitListView has already created by this
				// point because its first await comes after the adapter is assigned. Both handlers
				// are removed in OnDestroy so the singletons stop calling into this activity.
				InfoSendQueue.GetInstance().OnFailed += InfoActivity_OnFailed;

				InfoBL.GetInstance().OnInfoChanged += InfoActivity_OnInfoChanged;
			}
			catch (Exception e)
			{
				AppUtil.LoadError(this, e, "加载出错");
			}
		}
		protected override void OnDestroy()
		{
			base.OnDestroy();
			try
			{
				InfoSendQueue.GetInstance().OnFailed -= InfoActivity_OnFailed;

				InfoBL.GetInstance().OnInfoChanged -= InfoActivity_OnInfoChanged;
			}
			catch (Exception) { }
		}

		void GetExtraDatas()
		{
			// Missing extras give 0 for the ids and type, and null for the title.
			companyID = Intent.GetLongExtra("CompanyIDKey", 0L);
			roleId = Intent.GetLongExtra("RoleIdKey", 0L);
			sDType = Intent.GetIntExtra("SDTypeKey", 0);
			titleStr = Intent.GetStringExtra("TitleKey");
		}

		void FindViews()
		{
			header = FindViewById<RelativeLayout>(Resource.Id.header);
			homeBtn = FindViewById<HomeButton>(Resource.Id.btnHome);
			loading = FindViewById<ProgressBar>(Resource.Id.loading);
			addBtn = FindViewById<Button>(Resource.Id.addBtn);
			headerBtnRoot = FindViewById<LinearLayout>(Resource.Id.headerBtnRoot);
			tipContainer = FindViewById<LinearLayout>(Resource.Id.tipContainer);

			infoList = FindViewById<DropDownListView>(Resource.Id.infoList);
			infoList.SetDropDownListViewListener(this);
			infoList.ItemClick += infoList_ItemClick;

		}

		void InitValue()
		{
			UnReadCountBL.SetCurrOperationSD(companyID, roleId);

			homeBtn.TitleString = titleStr;

			addBtn.Visibility = (RoleBL.GetInstance().UserCanSendInfo(companyID, roleId))
				? ViewStates.Visible : ViewStates.Gone;
			CheckSendFailedMsg();
		}

		async void InitListView()
		{
			try
			{
				loading.Visibility = ViewStates.Visible;
				// Cached rows are shown at once; the server is asked for the newest page (min id
				// 0) only when the cache is null or empty.
				var cachedList = InfoBL.GetInstance().GetInfoListByReceiverLocal(companyID, roleId);
				adapter = new InfoAdapter(this, cachedList ?? new List<Info>(), roleId);
				infoList.Adapter = adapter;
				if (cachedList == null || !cachedList.Any())
				{
					var z = await InfoBL.GetInstance().GetInfoListByReceiverAsync(companyID, roleId, 0);
					// A nonzero Ret, or no rows, leaves the empty list in place without any
					// message.
					if (z.Ret == 0 && z.Data != null && z.Data.Any())
					{
						adapter.ChangeDatas(z.Data);
						adapter.NotifyDataSetInvalidated();
						// Returning here still runs the finally block, so the spinner is hidden on
						// every path.
						return;
					}
				}
			}
			catch (Exception e)
			{
				MsgToast.Builder(this).ShowIconToast(e.GetExceptionMsg(), MessageType.Info);
			}
			finally 
			{
				loading.Visibility = ViewStates.Gone;
			}
		}

		protected override void OnRestart()
		{
			base.OnRestart();
			try
			{
				// Runs again when the user comes back from another screen, so drafts that failed
				// meanwhile can bring up the banner.
				CheckSendFailedMsg();
			}
			catch (Exception) { }
		}
		
		/// <summary>
		/// Exported so a click handler named in the layout can reach this method by name. It
		/// dispatches on the id of the view that was clicked.
		/// </summary>
		[Java.Interop.Export]
		public void OnView_Click(View v)
		{
			try
			{
				if (v.Id == Resource.Id.btnHome)
				{
					this.Finish();
				}
				else if (v.Id == Resource.Id.addBtn)
				{
					this.AddBtnClick();
				}
			}
			catch (Exception e)
			{
				MsgToast.Builder(this).ShowIconToast(e.GetExceptionMsg(), MessageType.Info);
			}
		}

		void InfoActivity_OnInfoChanged(object sender, InfoChangedEventArgs e)
		{
			AppUtil.RunActionOnUIThread(this, () =>
			{
				try
				{
					// Changes for any other company are dropped; the role is not compared.
					if (companyID != e.CompanyID)
					{
						return;
					}
					switch (e.DBState)
					{
						case DBState.Delete:
							adapter.DelInfo(e);
							break;
						case DBState.Insert:
							adapter.AddInfo(e);
							break;
						case DBState.Update:
							adapter.UpdateInfo(e);
							break;
					}
				}
				catch (Exception) { }
			}
			);
		}

		void InfoActivity_OnFailed(InfoSendEventArgs e)
		{
			// View changes are posted to the UI thread, and any exception is swallowed so a bad
			// message cannot crash the activity.
			AppUtil.RunActionOnUIThread(this, () =>
			{
				try
				{
					ShowFailedTipView(e.Message);
				}
				catch (Exception) { }
			}
			);
		}

		void CheckSendFailedMsg()
		{
			if (faieldTipText != null && faieldTipText.Visibility == ViewStates.Visible)
			{
				return;
			}
			// Any locally stored failed draft for this company and role is enough to show the
			// banner with a fixed message.
			var infoList = PBBL.GetInstance().GetInfoDraftFailedListLocal(companyID, roleId);
			if (infoList == null || !infoList.Any())
				return;
			ShowFailedTipView("有内容发送失败，已存入草稿箱");
		}

		void ShowFailedTipView(string errorMsg)
		{
			// The tip view is inflated and added only once. The handler is removed before it is
			// added so it is attached exactly one time.
			if (faieldTipText == null)
			{
				var v = LayoutInflater.Inflate(Resource.Layout.OperationFailedTipView, null);
				faieldTipText = v.FindViewById<TextView>(Resource.Id.faieldTipText);
				tipContainer.AddView(v);
				faieldTipText.Click -= faieldTipText_Click;
				faieldTipText.Click += faieldTipText_Click;
			}
			faieldTipText.Text = "信息发送失败:" + errorMsg;
			tipContainer.Visibility = ViewStates.Visible;
		}

		void faieldTipText_Click(object sender, EventArgs e)
		{
			FailedTipTextClick();
		}

		void FailedTipTextClick()
		{
			IntentUtil.RunToDraftActivity(this, companyID, roleId);
			// Only the container is hidden; the text view keeps its own visibility.
			tipContainer.Visibility = ViewStates.Gone;
		}


		void infoList_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
		{
			try
			{
				// Positions count header views. For example, with 1 header and 5 items, positions
				// 1..5 map to items 0..4, while position 0 and anything from 6 up (such as a
				// footer) are ignored.
				if (e.Position < infoList.HeaderViewsCount)
				{
					return;
				}
				if (e.Position >= (adapter.Count + infoList.HeaderViewsCount))
					return;
				InfoUtil.RunToInfoDetailActivity(
					this, companyID, roleId,
					adapter.GetInfo(e.Position - infoList.HeaderViewsCount).InfoID);
			}
			catch (Exception ex)
			{
				MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), MessageType.Info);
			}
		}
		public async void OnRefresh()
		{
			//异步重新获取新列表，获取后更新界面，最后调用OnRefreshComplete()
			try
			{
				// Refresh asks for the newest page again (min id 0). A nonzero Ret is turned into
				// an exception so the failure toast appears.
				var r = await InfoBL.GetInstance().GetInfoListByReceiverAsync(companyID, roleId, 0L);
				if (r.Ret != 0)
				{
					throw new OperationException(r.Message);
				}
				// A successful refresh turns load-more back on even if an earlier load had turned
				// it off. An empty result keeps the current rows.
				infoList.PullLoadEnable = true;
				if (r.Data != null && r.Data.Any())
				{
					adapter.FreshData(r.Data);
				}
			}
			catch (Exception)
			{
				MsgToast.Builder(this).ShowIconToast("刷新失败", MessageType.Info);
			}
			finally
			{
				// The finally block always ends the pull-to-refresh animation, on success or
				// failure.
				infoList.OnRefreshComplete();
			}
		}
		public async void OnLoadMore()
		{
			// 异步获取更早的信息，并更新界面，最后调用OnLoadComplete();
			try
			{
				// Seeded from the adapter only on the first load. After that it comes from the
				// previous page's smallest InfoID.
				if (lastLoadMinId == 0)
				{
					lastLoadMinId = adapter.GetMinId();
				}
				var r = await InfoBL.GetInstance().GetInfoListByReceiverAsync(
					companyID, roleId, lastLoadMinId
					);
				if (r.Ret != 0)
				{
					throw new OperationException(r.Message);
				}
				if (r.Data == null || !r.Data.Any())
				{
					infoList.PullLoadEnable = false;
					return;
				}
				adapter.AddDatas(r.Data);
				lastLoadMinId = r.Data.Min(n => n.InfoID);
				// Load-more stays on only when a full page came back. For example, 20 rows keep it
				// enabled, while 12 rows turn it off.
				infoList.PullLoadEnable = r.Data.Count >= 20;
				adapter.NotifyDataSetChanged();
			}
			catch (Exception)
			{
				MsgToast.Builder(this).ShowIconToast("加载失败", MessageType.Info);
			}
			finally
			{
				infoList.OnLoadComplete();
			}
		}

		void AddBtnClick()
		{
			try
			{
				// The popup helper is created once and reused for every later menu.
				if (popUtil == null)
				{
					popUtil = new PopWindowUtil(this);
				}
				popUtil.InitHalfPop(
					this.Resources.DisplayMetrics.WidthPixels / 2,
					this.Resources.DisplayMetrics.WidthPixels / 2,
					-2,
					-2,
					LayoutRules.AlignParentRight);
				// The menu adapter is built once from the type names, then reattached on later
				// opens.
				if (addAdapter == null)
				{
					if (infoTypeList == null || !infoTypeList.Any())
					{
						infoTypeList = InfoBL.GetInstance().GetInfoTypeListLocal(companyID);
						if (infoTypeList == null || !infoTypeList.Any())
						{
							throw new OperationException("未查找到可发送的类别信息");
						}
					}
					addArray = infoTypeList.Select(n => n.InfoTypeName).ToArray();
					var menuItems = DefaultMenuItem.CreateMenuItems(this, Resource.Drawable.self_enter_menu_icon_material, addArray);
					addAdapter = new DefaultMenuListAdapter(this, menuItems.SubTypeToParentType<DefaultMenuItem, IDefaultMenuItem>());
					popUtil.halfList.Adapter = addAdapter;
				}
				popUtil.halfList.Adapter = addAdapter;
				// The popup list is shared with the filter menu, so both handlers are detached
				// before the add handler is attached. This stops one tap from firing both
				// handlers.
				popUtil.halfList.ItemClick -= add_halfList_ItemClick;
				popUtil.halfList.ItemClick -= filter_halfList_ItemClick;
				popUtil.halfList.ItemClick += add_halfList_ItemClick;
				popUtil.ShowHalfPopAsDropDown(headerBtnRoot);
			}
			catch (Exception e)
			{
				MsgToast.Builder(this).ShowIconToast(e.GetExceptionMsg(), MessageType.Info);
			}
		}

		void add_halfList_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
		{
			try
			{
				// The list is disabled while the send screen is launched, then re-enabled and
				// dismissed in finally.
				popUtil.halfList.Enabled = false;
				var title = (string)popUtil.halfList.Adapter.GetItem(e.Position);
				// Matches the clicked title back to its InfoType by name; the first match wins.
				var u = infoTypeList.Find(n => n.InfoTypeName.Equals(title));
				// 11101 is the request code that OnActivityResult checks when the chosen task
				// comes back.
				InfoUtil.RunSendInfoWithoutKemu(this, u, companyID, roleId, 11101, "");
			}
			catch (Exception ex)
			{
				MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), MessageType.Info);
			}
			finally
			{
				popUtil.halfPop.Dismiss();
				popUtil.halfList.Enabled = true;
			}
		}

		protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
		{
			try
			{
				base.OnActivityResult(requestCode, resultCode, data);
				if (resultCode != Result.Ok)
				{
					return;
				}
				// For request 11101 a new info is built with the type whose InfoTypeID is 3 and
				// the returned task name, then handed to the send screen. If the list has no such
				// type, the exception is shown as a toast.
				if (requestCode == 11101)
				{
					var teachTaskName = data.GetStringExtra("TeachTaskNameKey");
					var infoType = infoTypeList.Find(n => n.InfoTypeID == 3);
					var info = InfoBL.GetInstance().CreateNewInfo(companyID, infoType.InfoTypeID, roleId, teachTaskName);
					info.InfoTypeName = infoType.InfoTypeName;
					InfoUtil.RunSendInfo(this, info);
				}
			}
			catch (Exception ex)
			{
				MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), MessageType.Info);
			}
		}

		void filter_halfList_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
		{
			try
			{
				var title = (string)popUtil.halfList.Adapter.GetItem(e.Position);
				// Restores the adapter state saved under the chosen title and marks that row as
				// selected in the filter menu.
				adapter.GetMemento(title);
				filterAdapter.CurrentPosition = e.Position;
			}
			catch (Exception ex)
			{
				MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), MessageType.Info);
			}
			finally
			{
				popUtil.halfPop.Dismiss();
			}
		}
		void filterBtn_Click(object sender, EventArgs e)
		{
			try
			{
				if (popUtil == null)
				{
					popUtil = new PopWindowUtil(this);
				}
				popUtil.InitHalfPop(
					this.Resources.DisplayMetrics.WidthPixels / 2,
					this.Resources.DisplayMetrics.WidthPixels / 2,
					-2,
					-2,
					LayoutRules.AlignParentRight);
				if (filterAdapter == null)
				{
					if (infoTypeList == null || !infoTypeList.Any())
					{
						infoTypeList = InfoBL.GetInstance().GetInfoTypeListLocal(companyID);
						if (infoTypeList == null || !infoTypeList.Any())
						{
							throw new OperationException("未查找到可发送的类别信息");
						}
					}
					var tempList = new List<string>(infoTypeList.Count + 2);
					tempList.Add("全部");
					tempList.Add("我发的信息");
					tempList.AddRange(infoTypeList.Select(n => n.InfoTypeName).ToArray());
					filterArray = tempList.ToList();
					filterAdapter = new SingleTextAdapter(this, filterArray, true);
				}
				popUtil.halfList.Adapter = filterAdapter;
				popUtil.halfList.ItemClick -= add_halfList_ItemClick;
				popUtil.halfList.ItemClick -= filter_halfList_ItemClick;
				popUtil.halfList.ItemClick += filter_halfList_ItemClick;
				popUtil.ShowHalfPopAsDropDown(headerBtnRoot);
				adapter.CreateMemento();
			}
			catch (Exception ex)
			{
				MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), MessageType.Info);
			}
		}

		public override void Finish()
		{
			base.Finish();
			// Every finish, including the one from the home button, plays this exit animation
			// pair.
			OverridePendingTransition(Resource.Animation.wechat_exit_enter, Resource.Animation.wechat_exit_exit);
		}
	}
}
