/*
 * Shows the user's favorites in a pull-to-refresh list, fetched one page at a time from PBBL.
 * OnCreate finds the views and starts InitData, which requests the first page with id 0. OnRefresh
 * fetches that first page again and merges it into the current rows. OnLoadMore passes the
 * smallest ID loaded so far, kept in lastLoadMinId. InfoBL change events, subscribed in OnCreate
 * and removed in OnDestroy, either drop a deleted favorite or reload the whole list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using BasedComs.Droid.ToolTips;
using Java.Interop;
using JG.AppCore;
using SELVADEX.BL;

namespace SELVADEX.APP
{
    [Activity (Label = "My Activity", ScreenOrientation = ScreenOrientation.Portrait)]
	
	public class CollectionActivity : BaseProtectedActivity,DropDownListView.IDropDownListViewListener
	{
		private DropDownListView mListView;
		private RCDAdapter adapter;
		private TextView emptyView;
		private ProgressBar loading;
		/// <summary>
		/// Smallest item ID seen by OnLoadMore, passed as the next page cursor; 0 means not yet
		/// seeded, which is also the value used for the first page.
		/// </summary>
		private long lastLoadMinId=0;
		protected override void OnCreate (Bundle bundle)
		{
			try{
				base.OnCreate (bundle);
				
				SetContentView (Resource.Layout.CollectionLayout);
				
				FindViews();
				InitData();
				// Paired with the removal in OnDestroy, so the InfoBL singleton stops calling this
				// activity once it is destroyed.
				InfoBL.GetInstance().OnInfoChanged += CollectionActivity_OnInfoChanged;
			}
			catch(Exception exp)
			{
				AppUtil.LoadError(this,exp,"加载出错");	
			}
		}
		protected override long GetPageId ()
		{
			return 4000006L;
		}
		protected override void OnDestroy ()
		{
			base.OnDestroy ();
			InfoBL.GetInstance().OnInfoChanged-= CollectionActivity_OnInfoChanged;
		}
		private void FindViews()
		{
			loading=FindViewById<ProgressBar>(Resource.Id.loading);
			FindViewById<TextView>(Resource.Id.titleText).Text=GetString(Resource.String.Collection);
			emptyView=FindViewById<TextView>(Resource.Id.emptyView);
			emptyView.Text="这里什么都没有...";
			//InfoListView
			mListView=FindViewById<DropDownListView>(Resource.Id.listView);
			mListView.SetBackgroundResource(Resource.Drawable.bg_list_item);
			mListView.SetDropDownListViewListener(this);
			AppUtil.AddListViewDivider(this,mListView);
			mListView.EmptyView=emptyView;
			mListView.ItemClick+=listView_ItemClick;
		}
		/// <summary>
		/// async void: OnCreate does not wait for the fetch, and every failure is caught here and
		/// shown as a toast.
		/// </summary>
		async void InitData()
		{
			try
			{
				AppUtil.LoadBegin(loading,emptyView,"正在获取数据，请稍后...");	
				
				var result=await PBBL.GetInstance().GetFavoriteListAsync(0);
				if(result.Ret!=0)
				{throw new OperationException(result.Message);};

				adapter=new RCDAdapter(this,RCDUtil.GetListByFavorList(result.Data)??new List<IRCDBase>(),RCDContentType.Collection);
				mListView.Adapter=adapter;
				// A full page holds 20 rows, so fewer means no more pages. For example, 13
				// favorites disables pull-to-load straight away.
				if(adapter.Count<20) 
				{
					mListView.PullLoadEnable=false;
				}
			}
			catch(Exception exp)
			{
				MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(exp),MessageType.Info);
			}
			finally{
				AppUtil.LoadEnd(loading,emptyView,"这里什么都没有...");	
			}
		}
		[Export]
		public void OnView_Click(View view)
		{
			switch(view.Id)
			{
				case Resource.Id.homeBtn:
				Finish();
				break;
			}
		}
		/// <summary>
		/// The event may be raised off the UI thread, so the work is posted to it. Only Common
		/// events are handled: DeleteDB removes rows whose FavoriteID matches RelateID, and InitDb
		/// reloads from scratch. Exceptions are swallowed, for example when adapter is still null.
		/// </summary>
		void CollectionActivity_OnInfoChanged (object sender, InfoChangedEventArgs e)
		{
			 AppUtil.RunActionOnUIThread(this,()=>{
				try{
					if(e.Type==InfoChangeType.Common)
					{
						switch(e.SubDBState)
						{
							case DBState.DeleteDB:
							adapter.ContentList.RemoveAll(n=>((FavoriteFace)n).favContent.FavoriteID==e.RelateID);
							adapter.NotifyDataSetChanged();
							break;
							case DBState.InitDb:
							InitData();
							break;
						}
					}
				}
				catch(Exception )
				{
				}
			});
		}
		private void listView_ItemClick (object sender, AdapterView.ItemClickEventArgs e)
		{
			try
			{
				// Positions count header rows, so header clicks and clicks past the last item are
				// ignored. With one header, position 3 maps to item 2.
				if(e.Position<mListView.HeaderViewsCount)
				{return;}
				if(e.Position>=adapter.Count+mListView.HeaderViewsCount)
				{return;}
				FavoriteFace item=(FavoriteFace)adapter.GetDataItem(e.Position-mListView.HeaderViewsCount);
				
				InfoUtil.RunToInfoDetailActivity(this,item.favContent.SourceCompanyID,item.favContent.RvRoleID,item.favContent.SourceSceneID);
			}catch(Exception exp)
			{
				MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(exp),MessageType.Info);
			}
			
		}
		
		/// <summary>
		/// Runs on pull-down: it re-enables pull-to-load, creates an empty adapter if the first
		/// load failed, and unions the fresh first page with the rows already shown.
		/// </summary>
		public async void OnRefresh ()
		{
			try
			{
				AppUtil.LoadBegin(loading,emptyView,"正在获取数据，请稍后...");	
				
				var result=await PBBL.GetInstance().GetFavoriteListAsync(0);
				if(result.Ret!=0)
				{throw new OperationException(result.Message);};
				mListView.PullLoadEnable=true;
				if(adapter==null)
				{
					adapter=new RCDAdapter(this,new List<IRCDBase>(),RCDContentType.Collection);
					mListView.Adapter=adapter;
				}
				if(result.Data!=null)
				{
					var infoList=RCDUtil.GetListByFavorList(result.Data);
					adapter.ContentList=infoList.GetFavoriteListUnion(adapter.ContentList).ToList() ;
					// ContentList is replaced by a new list rather than edited, so the whole data
					// set is invalidated.
					adapter.NotifyDataSetInvalidated();
				}
			}
			catch(Exception exp)
			{
				MsgToast.Builder(this).ShowIconToast("更新失败："+exp.Message,MessageType.Info);	
			}
			finally{
				mListView.OnRefreshComplete();
				AppUtil.LoadEnd(loading,emptyView,"这里什么都没有...");
			}
		}
		
		/// <summary>
		/// Runs on pull-up and appends the next page after the current rows.
		/// </summary>
		public async void OnLoadMore ()
		{
			try
			{
				AppUtil.LoadBegin(loading,emptyView,"正在获取数据，请稍后...");	
				// On the first call the cursor is seeded from the rows already shown. Min throws
				// on an empty list, and that is reported as a load failure.
				if(lastLoadMinId==0)
				{
					lastLoadMinId=adapter.ContentList.Min(n=>n.GetID());
				}
				var result=await PBBL.GetInstance().GetFavoriteListAsync(lastLoadMinId);
				if(result.Ret!=0)
				{throw new OperationException(result.Message);};
				if(result.Data==null||!result.Data.Any())
				{
					mListView.PullLoadEnable=false;
					return;
				}
				var infoList=RCDUtil.GetListByFavorList(result.Data);
				adapter.ContentList.AddRange(infoList);
				// The next call continues from this page's smallest ID.
				lastLoadMinId=infoList.Min(n=>n.GetID());
				
				// Uses the same 20-row page size as InitData to detect the last page.
				if(result.Data.Count<20)
				{
					mListView.PullLoadEnable=false;
				}
				adapter.NotifyDataSetChanged();

				
			}
			catch(Exception exp)
			{
				MsgToast.Builder(this).ShowIconToast("加载失败:"+exp.Message,MessageType.Info);	
			}
			finally{
				mListView.OnLoadComplete();
				AppUtil.LoadEnd(loading,emptyView,"这里什么都没有...");
			}                                          
		}
		
		/// <summary>
		/// Plays the exit animation on every close, including the home button.
		/// </summary>
		public override void Finish ()
		{
			base.Finish ();
			OverridePendingTransition(Resource.Animation.I_Left_Out_Anim,Resource.Animation.I_Right_Out_Anim);
		}
	}  
}
