/*
 * Shows the device's phone contacts matched against the server-side address book, but only once
 * the server setting MobileMatchingEnable equals "1". InitData reads that setting and shows either
 * the list or the activation button. When matching is on, it renders the sorted local contacts,
 * uploads them, fetches the server address book and renders again. ActivePhoneMatch turns the
 * setting on remotely and then starts the same upload. The activity also listens to UserBL's
 * UserAddressBookChanged event so the list is redrawn whenever the business layer reports a
 * change, and it detaches that handler in OnDestroy.
 */
using System;
using Android.App;
using Android.Widget;
using Android.OS;
using Android.Content.PM;
using System.Collections.Generic;
using BasedComs.Droid.ToolTips;
using SELVADEX.BL;
using BasedComs.Droid;
using Android.Provider;
using Android.Database;
using Android.Views;
using JG.AppCore;
namespace SELVADEX.APP
{
	[Activity]
	public class AddByPhone : BaseActivity
	{
		private TextView emptyView;
		private ListView mListView;
		private PhoneFriendAdapter adapter;
		private Button activePhoneMatchBtn;
		private ProgressBar loading;

		private UserAppSetting userAppSetting;
		
		/// <summary>
		/// Stays null until GetLocalAddrBookList first runs, then holds the device contacts for the
		/// rest of this activity's life.
		/// </summary>
		private List<UserAddressBook> localAddr;
		/// <summary>
		/// Reads the contacts provider at most once per activity instance. Later refreshes and
		/// uploads reuse the same list, so contacts edited while the screen is open are not picked
		/// up.
		/// </summary>
		private List<UserAddressBook> GetLocalAddrBookList()
		{
			if (localAddr == null) {
				localAddr = GetAllPhoneFriends(this);
			}
			return localAddr;
		}
		protected override void OnCreate (Bundle savedInstanceState)
		{
			try {
				base.OnCreate (savedInstanceState);
				SetContentView (Resource.Layout.AddByPhone);
				FindViews ();
				InitData ();
				// UserBL is a shared instance that keeps a reference to this handler, which is why
				// OnDestroy removes it again.
				SELVADEX.BL.UserBL.GetInstance().UserAddressBookChanged += new EventHandler<EventArgs>(AddByPhone_UserAddressBookChanged);
			} catch (Exception e) {
				AppUtil.LoadError(this, e, "初始化错误");
			}

		}

		void AddByPhone_UserAddressBookChanged(object sender, EventArgs e)
		{
			// RunActionOnUIThread posts the refresh to the UI thread, because the adapter and
			// ListView may only be touched from there.
			AppUtil.RunActionOnUIThread (this, ()=> {
				this.RefreshLocalData();
			});

		}

		protected override void OnDestroy ()
		{
			// Removing a newly built delegate works because delegates with the same target and
			// method compare equal.
			SELVADEX.BL.UserBL.GetInstance().UserAddressBookChanged -= new EventHandler<EventArgs>(AddByPhone_UserAddressBookChanged);
			base.OnDestroy ();
		}
		
		private void FindViews ()
		{
			this.FindViewById<TextView> (Resource.Id.hometitle).Text = "手机通讯录";
			loading = this.FindViewById<ProgressBar> (Resource.Id.phonefriend_list_loading);
			activePhoneMatchBtn = this.FindViewById<Button> (Resource.Id.activePhoneMatch);
			emptyView = this.FindViewById<TextView> (Resource.Id.list_empty_view);
			mListView = this.FindViewById<ListView> (Resource.Id.list);
			// The ListView shows emptyView whenever the adapter reports zero items.
			mListView.EmptyView = emptyView;
			mListView.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs> (mListView_ItemClick);
		}
		
		private void mListView_ItemClick (object sender, AdapterView.ItemClickEventArgs e)
		{
			try {
				UserAddressBook book = adapter.GetUserBook (e.Position);
				// A CUserID of zero or less means the contact is not linked to an app user, so the
				// tap does nothing.
				if (book.CUserID <= 0)
					return;
				IntentUtil.RunToContactDetail (this, book.CUserID, 0, book.CName);
			} catch (Exception ex) {
				MsgToast.Builder (this).ShowIconToast (ExceptionUtil.GetExceptionMsg (ex), MessageType.Info);
			}
		}
		//初始化设置
		private void InitData ()
		{
			this.userAppSetting = SELVADEX.BL.UserBL.GetInstance ().GetUserAppSettingLocal ();
			
			// Only the exact string "1" counts as enabled; any other value leaves the activation
			// button visible.
			var isOpen = SELVADEX.BL.UserBL.GetInstance ().GetUserSeverSettingLocal (UserSettingKeyType.MobileMatchingEnable).Equals ("1");
			ShowViewByIsMatchOpen (isOpen);
			
			if (isOpen) {
				// Drawing the local data before the upload means the list is filled while the
				// network calls are still running.
				this.RefreshLocalData ();
				this.UploadPhoneBook ();
			}

		}
		
		private void ShowViewByIsMatchOpen (bool isOpen)
		{
			if (!isOpen) {
				activePhoneMatchBtn.Visibility = ViewStates.Visible;
				mListView.Visibility = ViewStates.Gone;
			} else {
				activePhoneMatchBtn.Visibility = ViewStates.Gone;
				mListView.Visibility = ViewStates.Visible;
			}
		}
		
		/// <summary>
		/// This is async void, so callers cannot await it and it must handle its own errors. Both
		/// server calls must return Success before the list is redrawn. Any failure becomes a
		/// toast.
		/// </summary>
		private async void UploadPhoneBook()
		{
			var watingDlg = MsgDialog.Builder (this);
			try {
				AppUtil.LoadBegin (loading,emptyView, "正在更新，请稍后...");		
				watingDlg.ShowProgress("正在更新,请稍后...");	
				// Sends the cached device contact list to the server.
				APIResult result = await SELVADEX.BL.UserBL.GetInstance ().UpdateUserAddressBookAsync (GetLocalAddrBookList ());
				if (result.Ret != (int)ResultType.Success) {
					throw new OperationException (result.Msg);
				}
				// Only Ret is checked here. The returned list is not read in this method; the
				// redraw afterwards works from the local contacts.
				APITResult<List<UserAddressBook>> result2 = await SELVADEX.BL.UserBL.GetInstance ().GetUserAddressBookAsync ();
				if (result2.Ret != (int)ResultType.Success) {
					throw new OperationException (result2.Msg);
				}
				this.RefreshLocalData();
			} catch (Exception e) {
				MsgToast.Builder (this).ShowIconToast (ExceptionUtil.GetExceptionMsg (e), MessageType.Info);
			} finally {
				// The finally block runs on success and on failure, so the loading indicator and
				// the dialog are always cleared.
				AppUtil.LoadEnd (loading,emptyView, "这里什么都没有...");	
				watingDlg.Hide();
			}

		}
		
		private void RefreshLocalData ()
		{
			var localAddrBookList = SELVADEX.BL.UserBL.GetInstance ().GetSortedAddressBookListLocal (GetLocalAddrBookList ());

				// The adapter is created and attached on the first call. Later calls hand the new
				// list to the same adapter through FreshData.
				if (adapter == null) {
					adapter = new PhoneFriendAdapter (this,localAddrBookList);
					mListView.Adapter = adapter;
				} else {
					adapter.FreshData (localAddrBookList);
				}
					
		}
		

		/// <summary>
		/// Builds one entry per row of the phone data table. A contact with two numbers therefore
		/// gives two entries, and no duplicates are removed. Any failure, including a missing
		/// column, is rethrown as an OperationException with a fixed message, and the original
		/// exception is dropped.
		/// </summary>
		public static List<UserAddressBook> GetAllPhoneFriends(Activity activity)
		{
			List<UserAddressBook> ret = new List<UserAddressBook>();
			try {
				ICursor cursor = activity.ContentResolver.Query(ContactsContract.CommonDataKinds.Phone.ContentUri, AppUtil.GetPhoneContentProjection(), null, null, null);
				int phoneColumnIndex = cursor.GetColumnIndexOrThrow(ContactsContract.CommonDataKinds.Phone.InterfaceConsts.Number);
				int nameColumnIndex = cursor.GetColumnIndexOrThrow(ContactsContract.Contacts.InterfaceConsts.DisplayNamePrimary);
				
				while (cursor.MoveToNext()) {
					UserAddressBook addrBook = new UserAddressBook();
					addrBook.MobileNo = cursor.GetString(phoneColumnIndex);
					addrBook.CName = cursor.GetString(nameColumnIndex);
					ret.Add(addrBook);
				}
				return ret;
			} catch (Exception e) {
				throw new OperationException("获取本机通讯录失败");
			}
		}
		/// <summary>
		/// 通用的点击事件
		/// </summary>
		/// <param name="v"></param>
		[Java.Interop.Export()]
		public void OnView_Click (Android.Views.View v)
		{
			try {
				if (v.Id == Resource.Id.homeback) {
					this.Finish ();
				} else if (v.Id == Resource.Id.activePhoneMatch) {
					this.ActivePhoneMatch ();
				}	
			} catch (Exception e) {
				MsgToast.Builder (this).ShowIconToast (ExceptionUtil.GetExceptionMsg (e), MessageType.Info);
			}
		}
		
		/// <summary>
		/// 手机匹配开关
		/// </summary>
		private async void ActivePhoneMatch ()
		{
			var watingDlg = MsgDialog.Builder (this);
			watingDlg.ShowProgress("正在启用通讯录匹配...");
			try {
				AppUtil.LoadBegin (loading, emptyView ,"正在启用通讯录匹配...");		
				UserSettingServer userSettingServer = new UserSettingServer ();
				userSettingServer.KeyType = UserSettingKeyType.MobileMatchingEnable;
				userSettingServer.KeyValue = "1";				
				APIResult result = await SELVADEX.BL.UserBL.GetInstance ()
						.SetUserSeverSettingAsync (userSettingServer);
				if (result.Ret != (int)ResultType.Success) {
					throw new OperationException (result.Msg);
				}
				AppUtil.LoadBegin (loading, emptyView ,"正在上传通讯录");	
				UploadPhoneBook ();
				ShowViewByIsMatchOpen (true);
			} catch (Exception e) {
				ShowViewByIsMatchOpen (false);
				MsgToast.Builder (this).ShowIconToast (ExceptionUtil.GetExceptionMsg (e), MessageType.Info);
			} finally {
				AppUtil.LoadEnd (loading, emptyView, "这里什么都没有...");
				watingDlg.Hide ();
			}
		}
	}
}
