/*
 * Lists the locally stored drafts for the company and role IDs passed in the Intent, and keeps
 * that list in step with PBBL. Rows are read with GetInfoDraftListLocal at start, in OnResume when
 * the count differs, and on each OnInfoDraftChanged event, which is subscribed in OnCreate and
 * removed in OnDestroy. Tapping an information draft opens the send screen and removes the row. A
 * long press asks for confirmation and then deletes the draft through PBBL.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using BasedComs.Droid.ToolTips;
using JG.AppCore;
using SELVADEX.BL;

namespace SELVADEX.APP
{
    [Activity (Label = "My Activity", ScreenOrientation = ScreenOrientation.Portrait)]
	
	public class DraftBoxActivity : BaseProtectedActivity
	{
		private HomeButton homeBtn;
		private DropDownListView listView;
		private RCDAdapter adapter;
		private TextView titleText,emptyView;
		/// <summary>
		/// Stays 0 when the extra is missing, and HandleOnInfoDraftChanged then accepts events from
		/// every company.
		/// </summary>
		private long companyId=0;
		private long roleId=0;
		protected override void OnCreate (Bundle bundle)
		{
			try{
				base.OnCreate (bundle);
				
				SetContentView (Resource.Layout.DraftBoxLayout);
				FindViews();
				InitData();
				PBBL.GetInstance().OnInfoDraftChanged+= HandleOnInfoDraftChanged;
			}
			catch(Exception)
			{
				// Any setup failure shows a dialog whose button closes the activity.
				new MyAltertDialogBuilder(this).ShowNoCancel("初始化错误!",Finish,false);	
			}
		}
		protected override long GetPageId ()
		{
			return 4000007L;
		}
		protected override void OnDestroy ()
		{
			// Unsubscribes before the base teardown, so the singleton no longer calls into this
			// activity.
			PBBL.GetInstance().OnInfoDraftChanged-= HandleOnInfoDraftChanged;
			base.OnDestroy ();
		}
		private void FindViews()
		{
			homeBtn=FindViewById<HomeButton>(Resource.Id.homeBtn);
			homeBtn.Click+= delegate {
				Finish();	
			};
			titleText=FindViewById<TextView>(Resource.Id.titleText);
			titleText.Text=GetString(Resource.String.DraftBox);
			emptyView=FindViewById<TextView>(Resource.Id.emptyView);
			emptyView.Text="这里现在什么都没有...";
			listView=FindViewById<DropDownListView>(Resource.Id.draftList);
			listView.EmptyView=emptyView;
			// Drafts are local and loaded in full, so both refresh and load-more are turned off.
			listView.DropRefreshEnable=false;
			listView.PullLoadEnable=false;
			listView.ItemClick+=listView_ItemClick;
			listView.ItemLongClick+=listView_ItemLongClick;
		}
		
		/// <summary>
		/// The row is not removed here; the list is rebuilt only by HandleOnInfoDraftChanged or
		/// OnResume.
		/// </summary>
		private void listView_ItemLongClick (object sender, AdapterView.ItemLongClickEventArgs e)
		{
			try{
				MyAltertDialogBuilder builder=new MyAltertDialogBuilder(this);
				builder.Show("提示","确定删除此条草稿信息?","确定","取消",()=>{
					try{
						DraftFace face=(DraftFace)adapter.GetDataItem(e.Position-listView.HeaderViewsCount);
						Info info=ContentBL.GetInfoFromJson(face.sendContent.Data);
						// A draft whose JSON cannot be parsed is left in place without any
						// message.
						if(info==null)
						{
							return;
						}
						PBBL.GetInstance().DeleteInfoFromDraft(info);
						MsgToast.ShowToast(this,"已删除",ToastLength.Short);
					}catch(Exception exp)
					{
						MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(exp),MessageType.Info);
					}
				},null,true);
			}
			catch(Exception exp)
			{
				MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(exp),MessageType.Info);
			}
		}
		private void InitData()
		{
			companyId=this.Intent.GetLongExtra("CompanyIDKey",0);
			roleId=this.Intent.GetLongExtra("RoleIdKey",0);
			var draftList=PBBL.GetInstance().GetInfoDraftListLocal(companyId,roleId);
			adapter=new RCDAdapter(this,RCDUtil.GetListByDraftList(draftList)??new List<IRCDBase>(),RCDContentType.Draft);
			listView.Adapter=adapter;
		}
		/// <summary>
		/// Reloads only when the stored count differs from the shown count, so a draft edited in
		/// place with the same count is not re-read here.
		/// </summary>
		protected override void OnResume ()
		{
			try{
				base.OnResume ();
				var draftList=PBBL.GetInstance().GetInfoDraftListLocal(companyId,roleId)??new List<SendContent>();
				if(draftList.Count!=adapter.Count)
				{
					adapter.ChangeData(RCDUtil.GetListByDraftList(draftList));
				}
			}
			catch(Exception exp)
			{
				MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(exp),MessageType.Info);
			}
			
		}
		void HandleOnInfoDraftChanged (object sender, InfoDraftEventArgs e)
		{
			// Events for other companies are dropped before anything is posted to the UI thread;
			// roleId is not checked.
			if(companyId!=0&&e.NewInfo.CompanyID!=companyId)
			{
				return;
			}
			AppUtil.RunActionOnUIThread(this,()=>{
				try{
					var draftList=PBBL.GetInstance().GetInfoDraftListLocal(companyId,roleId)??new List<SendContent>();
					adapter.ChangeData(RCDUtil.GetListByDraftList(draftList));	
				}catch(Exception exp)
				{
					MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(exp),MessageType.Info);
				}
				
			});
		}
		private void listView_ItemClick (object sender, AdapterView.ItemClickEventArgs e)
		{
			try{
				// Removes the header offset, as in the click handler of the favorites list.
				int position=e.Position-listView.HeaderViewsCount;
				DraftFace face=(DraftFace)adapter.GetDataItem(position);
				switch(face.sendContent.Type)
				{
					case SendType.Information:
						//跳转到新信息编辑界面
						var info=ContentBL.GetInfoFromJson(face.sendContent.Data);
						if(info==null)
						{
							return ;
						}
						InfoUtil.RunSendInfo(this,info);
						//删除原有草稿显示
						adapter.ContentList.RemoveAt(position);
						adapter.NotifyDataSetChanged();
						break;
					case SendType.Feedback:
						break;
					case SendType.Users:
						break;
				}
			}catch(Exception exp)
			{
				MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(exp),MessageType.Info);
			}
		}
		/// <summary>
		/// Plays the same exit animation as the favorites screen.
		/// </summary>
		public override void Finish ()
		{
			base.Finish ();
			OverridePendingTransition(Resource.Animation.I_Left_Out_Anim,Resource.Animation.I_Right_Out_Anim);
		}
	}     
}
