/*
 * A user search screen. The search button is visible only while the input has text. A search sends
 * the typed text to UserBL.GetUserByKeywordAsync and loads the results into SearchListAdapter.
 * Tapping a result opens that user's contact detail. The results area stays hidden until the first
 * search.
 */
using System;
using Android.App;
using Android.Widget;
using Android.OS;
using Android.Views;
using SELVADEX.BL;
using System.Collections.Generic;
using BasedComs.Droid;
using BasedComs.Droid.ToolTips;
using Android.Content.PM;
using JG.AppCore;
using Android.Content;
using Android.Text;
namespace SELVADEX.APP
{
	[Activity(ScreenOrientation=ScreenOrientation.Portrait,Label="My Activity")]	
	public class SearchFriend : BaseProtectedActivity
	{	
		private HomeButton homeBtn;
		private TextView titleText;
		private Button searchBtn;
		private EditText input;
		private ListView listView;
		private SearchListAdapter adapter;
		private TextView emptyView;
		private FrameLayout searchLayout;
		
		protected override void OnCreate (Bundle savedInstanceState)
		{
			try {
				base.OnCreate (savedInstanceState);
				SetContentView (Resource.Layout.SearchFriend);
				this.FindViews ();
			} catch (Exception) {
				new MyAltertDialogBuilder (this).ShowNoCancel ("初始化错误!", () => {
					this.Finish ();
				});
			}
		}
		
		private void FindViews ()
		{
			homeBtn = this.FindViewById<HomeButton> (Resource.Id.homeback);
			homeBtn.Click += (object sender, EventArgs e) => {
				this.Finish ();		
			};
			titleText = this.FindViewById<TextView> (Resource.Id.hometitle);
			titleText.Text = "搜索";
			
			searchBtn = this.FindViewById<Button> (Resource.Id.searchOk);
			searchBtn.Click += new EventHandler (searchBtn_Click);
			input = this.FindViewById<EditText> (Resource.Id.search_input);
			input.Hint = "请输入优信号/手机号";
			input.TextChanged += new EventHandler<Android.Text.TextChangedEventArgs> (input_TextChanged);
			
			searchLayout = this.FindViewById<FrameLayout> (Resource.Id.searchLayout);
			// Hidden at the start so the "no data" empty view does not show before any search has
			// run.
			searchLayout.Visibility = ViewStates.Gone;
			listView = this.FindViewById<ListView> (Resource.Id.search_list);
			emptyView = this.FindViewById<TextView> (Resource.Id.list_empty_view);
			emptyView.Text = "未查找到相关数据!";
			listView.EmptyView = emptyView;
			listView.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs> (listView_ItemClick);
			
			adapter = new SearchListAdapter (this, new List<User> ());
			listView.Adapter = adapter;
		}

		/// <summary>
		/// Input that is empty or only whitespace, such as "  ", is rejected with a toast before
		/// any dialog appears. That is why the finally block hides the dialog only if one was
		/// created.
		/// </summary>
		private async void searchBtn_Click (object sender, EventArgs e)
		{
			MsgDialog dialog = null;
			try {
				if (string.IsNullOrEmpty(input.Text)||string.IsNullOrEmpty(input.Text.Trim())) {
					throw new OperationException("搜索内容不能为空");
				}
				dialog = MsgDialog.Builder(this);
				dialog.ShowProgress("查找中...");
				if(this.searchLayout.Visibility==ViewStates.Gone){
					this.searchLayout.Visibility = ViewStates.Visible;
				}
				if (!string.IsNullOrEmpty (input.Text)) {
					// The text is sent exactly as typed, so leading and trailing spaces are
					// included in the keyword.
					var result = await SELVADEX.BL.UserBL.GetInstance().GetUserByKeywordAsync(input.Text);
					if (result.Ret != (int)ResultType.Success) {
						throw new OperationException (result.Message);
					}
					// A null Data value goes through NoDataFind; any non-null list, even an empty
					// one, goes to FindData.
					if (result.Data == null) {
						adapter.NoDataFind ();
					} else {
						adapter.FindData (result.Data);
					}
				}
			} catch (Exception ex) {
				MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
			}finally{
				if(dialog!=null){
					dialog.Hide();
				}
			}
		}
		
		private void listView_ItemClick (object sender, AdapterView.ItemClickEventArgs e)
		{
			try {
				var user = adapter.GetUser (e.Position);
				// The detail screen gets the user's id, 0 and an empty name.
				IntentUtil.RunToContactDetail (this, user.UserID, 0, "");
			} catch (Exception ex) {
				MsgToast.Builder (this).ShowIconToast (ExceptionUtil.GetExceptionMsg (ex), MessageType.Info);
			}
		}
		
		private void input_TextChanged (object sender, TextChangedEventArgs e)
		{
			try {
				// Shows the button only when the text is non-empty. Any exception is swallowed so
				// typing is never interrupted.
				searchBtn.Visibility = string.IsNullOrEmpty (input.Text)?ViewStates.Gone:ViewStates.Visible;
			} catch (Exception) {
			}
		}
	}
}
