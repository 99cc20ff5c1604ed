/*
 * Manages a search popup. InitSearchPop inflates the layout once, wires its views and creates the
 * PopupWindow and Handler, and ShowSearchPop then places it over an anchor view. With auto search
 * on, typing submits the text to the IPopSearchListener after a 500 ms pause. The submit button
 * sends the text at once, and back dismisses the popup and clears the text.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using JG.AppCore;
using BasedComs.Droid.ToolTips;

namespace SELVADEX.APP
{

	public class SearchPopUtil
	{
		private Context context;
		private bool isAutoSearch;
		private IPopSearchListener popListener;
		private PopupWindow searchPop;
		public SearchPopUtil(Context context,IPopSearchListener popListener = null,bool isAutoSearch = false){
			this.context = context;
			this.isAutoSearch = isAutoSearch;
			this.popListener = popListener;
		}
		public EditText PopEdit{ get; private set;}
		public ImageButton BackBtn{ get; private set;}
		public Button SubmitBtn{ get; private set;}
		public FrameLayout listRoot { get; set; }
		public ListView PopList{ get; private set;}
		public TextView EmptyView{ get; set;}
		/// <summary>
		/// Returns false when it has just built the popup and true when one already existed; width
		/// and height take effect only on that first call.
		/// </summary>
		public bool InitSearchPop(int width =  ViewGroup.LayoutParams.MatchParent,int height =  ViewGroup.LayoutParams.MatchParent) {
			if (searchPop == null) {
				var view = LayoutInflater.From (context).Inflate (
					Resource.Layout.ListPopLayout, null);
					InitSearchPopViews (view);
					searchPop = new PopupWindow (view, width, height, 
					true);
				// 设置popupwindow窗口显示的效果
				searchPop.SetBackgroundDrawable (context.Resources
					.GetDrawable (Android.Resource.Color.Transparent));

				searchPop.AnimationStyle = Resource.Style.PopupAnimation;
				mHandler = new Handler (HandleMessage);
				return false;
			}
			return true;
		}
		LinearLayout popRoot;
		RelativeLayout headerLayout;
		private void InitSearchPopViews (View view)
		{
			popRoot = view.FindViewById<LinearLayout> (Resource.Id.list_pop_root);
			// Each handler is removed before it is added, so the same handler is never attached to
			// a view twice.
			popRoot.Click-=popRoot_Click;
			popRoot.Click += popRoot_Click;
			headerLayout = view.FindViewById<RelativeLayout> (Resource.Id.pop_edit_header_layout);
			PopEdit = view.FindViewById<EditText> (Resource.Id.pop_edit);
			PopEdit.TextChanged-=Edit_TextChanged;
			PopEdit.TextChanged += Edit_TextChanged;
			BackBtn = view.FindViewById<ImageButton> (Resource.Id.head_back_btn);
			BackBtn.Click-=Back_Click;
			BackBtn.Click += Back_Click;
			SubmitBtn = view.FindViewById<Button> (Resource.Id.head_submit_btn);
			SubmitBtn.Click-=Submit_Click;
			SubmitBtn.Click += Submit_Click;
			EmptyView = view.FindViewById<TextView> (Resource.Id.noSearchResult);
			PopList = view.FindViewById<ListView> (Resource.Id.list_pop);
			PopList.ItemClick-=PopList_ItemClick;
			PopList.ItemClick += PopList_ItemClick;
			PopList.EmptyView = EmptyView;
			listRoot = view.FindViewById <FrameLayout> (Resource.Id.list_pop_list_root);
		}
		//根布局监听
		void popRoot_Click (object sender, EventArgs e)
		{
			if (searchPop != null && searchPop.IsShowing == true) {
				searchPop.Dismiss ();
			}
		}
		//searchList的itemClick监听
		void PopList_ItemClick (object sender, AdapterView.ItemClickEventArgs e)
		{
			if(popListener != null)
				popListener.SearchListItemClick (e);
		}
		Handler mHandler;
		private string curFilterStr = string.Empty;
		private void HandleMessage (Message msg)
		{
			// Submits only when the message's text still matches the latest text, which turns
			// typing into one delayed search: typing "a" and then "ab" within 500 ms posts both,
			// "a" is ignored and "ab" is submitted.
			if (curFilterStr.Equals (msg.Obj.ToString ())) {
				popListener.OnSubmit (curFilterStr);
			}
		}
		private void Edit_TextChanged (object sender, Android.Text.TextChangedEventArgs e)
		{
			try
			{
				// Without auto search or a listener, typing changes nothing here; an empty text
				// hides the results and disables submit.
				if (isAutoSearch && popListener != null) {
					if (string.IsNullOrEmpty (PopEdit.Text)) {
						listRoot.Visibility = ViewStates.Gone;
						SubmitBtn.Enabled = false;
					} else {
						listRoot.Visibility = ViewStates.Visible;
						SubmitBtn.Enabled = true;
					}
					curFilterStr = PopEdit.Text;
					// The current text travels in the message object for HandleMessage to compare;
					// an empty text goes the same way, so OnSubmit can receive an empty string.
					mHandler.SendMessageDelayed (Message.Obtain (null, 1, PopEdit.Text), 500);
				}
			} catch (Exception) {
			}
		}

		/// <summary>
		/// Does nothing before InitSearchPop; the negative y offset equal to the anchor's height
		/// puts the popup's top at the anchor's top instead of below it.
		/// </summary>
		public void ShowSearchPop (View ackor) {
			if (searchPop == null)
				return;
			searchPop.Update ();
			searchPop.ShowAsDropDown (ackor,0,-ackor.Height);
		}
		private void Submit_Click (object sender, EventArgs e)
		{
			try
			{
				if (string.IsNullOrEmpty (PopEdit.Text)) {
					return;
				}
				if(popListener != null)
					popListener.OnSubmit (PopEdit.Text);
			} catch (Exception ex) {
				MsgToast.Builder (context).ShowIconToast (ExceptionUtil.GetExceptionMsg (ex), MessageType.Info);
			}
		}
		public void SearchBegin(string emptyStr = "正在搜索...") {
			listRoot.Visibility = ViewStates.Visible;
			EmptyView.Text = emptyStr;
		}
		private void Back_Click (object sender, EventArgs e)
		{
			try
			{
				searchPop.Dismiss ();
				// Clearing the filter makes any pending delayed message stop matching, so it is
				// not submitted.
				curFilterStr = string.Empty;
				PopEdit.Text = string.Empty;
				if(popListener != null)
					popListener.OnPopBack ();
			} catch (Exception ex) {
				MsgToast.Builder (context).ShowIconToast (ExceptionUtil.GetExceptionMsg (ex), MessageType.Info);
			}
		}

	}
}
