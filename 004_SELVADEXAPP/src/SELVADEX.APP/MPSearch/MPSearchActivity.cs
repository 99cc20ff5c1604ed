/*
 * Searches subscription accounts by keyword and lists the matches. A single exported click handler
 * routes the home and search buttons by view id. SearchEvent checks the input, disables the search
 * button, shows progress and awaits MPBL's keyword query, then passes the results to MPAdapter.
 * Its finally block restores the screen whether the search succeeds or fails. Tapping a result
 * opens contact detail with that account's user id, role id and role title, and closing the screen
 * plays a slide animation.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Android.Views;

using BasedComs.Droid.ToolTips;
using JG.AppCore;
using SELVADEX.BL;


namespace SELVADEX.APP
{
	/// <summary>
	/// StateAlwaysHidden keeps the keyboard closed when the screen opens. AdjustPan pans the window
	/// instead of resizing it when the keyboard appears.
	/// </summary>
	[Activity(Label = "MPSearchActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.StateAlwaysHidden | SoftInput.AdjustPan)]			
	public class MPSearchActivity : AutoCloseReceiverActivity
	{
		MPAdapter adapter;
		EditText input;
		ProgressBar loading;
        TextView emptyView;
        ListView mListView;
        Button addFBtn;
        Button searchBtn;

		protected override void OnCreate(Bundle bundle)
		{
			try
			{
				base.OnCreate(bundle);
				SetContentView(Resource.Layout.MP_Search);
				FindViews();
            }
            catch (Exception e)
            {
                AppUtil.LoadError(this, e, "加载出错");
			}
		}

		void FindViews()
		{
			//标题栏
			var title = FindViewById<TextView>(Resource.Id.title);
			title.Text = "查找订阅号";

			//加载（进度）
			loading = FindViewById<ProgressBar>(Resource.Id.loading);

			//搜索关键字
			input = FindViewById<EditText>(Resource.Id.editText1);
			input.Hint = "查找订阅号";

			//未找到数据
			emptyView = FindViewById<TextView>(Resource.Id.emptyView);

			//搜索
			searchBtn = FindViewById<Button>(Resource.Id.saveBtn);

			//数据视图
			mListView = FindViewById<ListView>(Resource.Id.listView1);
			mListView.ItemClick += mListView_ItemClick;
			
			//适配器
			adapter = new MPAdapter(this);
			mListView.Adapter = adapter;


		}

        

        void mListView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
		{
            try
            {
                var mp = adapter.GetDataItem(e.Position);
                // Any exception here is ignored, so a failed tap just does nothing.
                IntentUtil.RunToContactDetail(this, mp.GetUserID(),mp.GetRoleID(),mp.GetRoleTitle());
            }
            catch (Exception)
            {
            }
			
		}

		[Java.Interop.Export()]
		public void OnView_Click(View v)
		{
			try
			{
                // The home button returns at once, so the search check below never runs for it.
                if (v.Id == Resource.Id.homeBtn)
                {
                    this.Finish();
                    return;
                }
				if (v.Id == Resource.Id.saveBtn)
				{
					// SearchEvent is async void, so this catch does not receive its exceptions.
					// SearchEvent catches and shows its own errors.
					SearchEvent();
				}
			}
			catch (Exception ex)
			{
				MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
			}
		}

		async void SearchEvent()
		{
			// Only null or empty text is rejected. Text made only of spaces is still searched.
			if (string.IsNullOrEmpty(input.Text))
			{
				MsgToast.Builder(this).ShowIconToast("提示请输入订阅号名称", MessageType.Info);
				return;
			}

			// The dialog is created before the try so the finally block can always hide it.
			var dialog = MsgDialog.Builder(this);
			
			try
			{
				// Disabling the button stops a second search from starting while this one is
				// awaited.
				searchBtn.Enabled = false;

				AppUtil.LoadBegin(loading, emptyView, "正在搜索...");
				mListView.EmptyView = emptyView;
				dialog.ShowProgress("正在搜索...");

				var result = await MPBL.GetInstance().GetMPAccountByKeyWordAsync(input.Text);
				if (result.Ret != 0)
				{
					throw new OperationException(result.Msg);
				}
				adapter.ChangeDatas(result.Data);

                // A null or empty result shows this toast. The empty view text is also set by
                // LoadEnd in the finally block.
                if (result.Data == null || result.Data.Count <= 0)
                {

                    MsgToast.Builder(this).ShowIconToast("未找到相关订阅号", MessageType.Info);
                }
			}
			catch (Exception ex)
			{
				MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
			}
			finally
			{
                // Runs after success, after a nonzero Ret and after any exception, so the progress
                // state, the dialog and the button are always restored.
                AppUtil.LoadEnd(loading, emptyView, "未查找到相关订阅号");
				dialog.Hide();
				searchBtn.Enabled = true;
			}
		}


        /// <summary>
        /// Every call to Finish, including the one from the home button, plays the slide animation.
        /// OverridePendingTransition has to follow base.Finish to take effect.
        /// </summary>
        public override void Finish()
        {
            base.Finish();
            this.OverridePendingTransition(Resource.Animation.move_out_left_enter, Resource.Animation.move_out_left_exit);
        }
    }

}
