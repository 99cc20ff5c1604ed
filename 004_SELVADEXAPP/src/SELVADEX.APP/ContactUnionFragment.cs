/*
 * Lists the union companies among the locally stored companies and lets the user pick one, create
 * a union or open the join page. OnCreateView builds the view once and caches it in rootView.
 * FindViews wires the buttons, the list, the empty text and a footer link; InitUnionListData
 * creates the adapter; Update then sets button and footer visibility and reloads the data. A
 * tapped company is reported through OnUnionCompanySelect rather than opened here. If building the
 * page throws, a toast is shown and an error layout with a back button replaces the page.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Content;
using BasedComs.Droid;
using SELVADEX.BL;
using Android.Support.V4.App;
using BasedComs.Droid.ToolTips;
using JG.AppCore;

namespace SELVADEX.APP {

	public class ContactUnionFragment : Fragment, IContactFragment {

		/// <summary>
		/// Matched in OnActivityResult to reload the list after a new union has been created.
		/// </summary>
		private const int CreateNewUnionRequestCode = 11114;

		/// <summary>
		/// Starts with an empty delegate, so raising the event with no subscribers does not throw.
		/// </summary>
		public event UnionCompanySelectEvent OnUnionCompanySelect = delegate { };

		/// <summary>
		/// Update shows addBtn only for ContactAdapterType.AddressList when the user is an alliance
		/// admin.
		/// </summary>
		private ContactAdapterType entryType;

		private View rootView;
		private ContactCommonAdapter adapter;
		private ListView unionListView;
		private TextView emptyView;

		private HomeButton homeBtn;
		private Button addBtn;

		private RelativeLayout header;
		private FrameLayout contentLayout;
		private TextView headerView;
		/// <summary>
		/// Built on the first add-button click and reused for later clicks.
		/// </summary>
		private PopWindowUtil popUtil;

		public ContactUnionFragment (ContactAdapterType entryType)
			: base () {
			this.entryType = entryType;
		}

		public override void OnCreate (Bundle savedInstanceState) {
			base.OnCreate (savedInstanceState);

		}

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) {
			try {
				// Views, handlers and the adapter are set up only once; later calls return the
				// same cached view, which OnDestroyView detaches from its old parent.
				if (rootView == null) {
					rootView = inflater.Inflate (Resource.Layout.ContactCommonPage, null);
					FindViews (rootView);
					InitUnionListData ();
					// Must follow FindViews and InitUnionListData, because it uses addBtn,
					// headerView and adapter.
					Update ();
				}
				return rootView;
			} catch (Exception ex) {
				MsgToast.Builder(base.Activity).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
				// rootView now holds the error page and is non-null, so later OnCreateView calls
				// return that page.
				rootView = inflater.Inflate (Resource.Layout.PageErrorContentView, null);
				homeBtn = rootView.FindViewById<HomeButton> (Resource.Id.ErrorHomeBtn);
				homeBtn.Click += delegate {
					// Back navigation is simulated by sending a Back key-down to the activity, the
					// same as homeBtn in FindViews.
					base.Activity.OnKeyDown (Keycode.Back, new KeyEvent (KeyEventActions.Down, Keycode.Back));
				};
				return rootView;
			}
		}

		public override void OnDestroyView () {
			base.OnDestroyView ();
			// A view that still has a parent cannot be added to another container, so the cached
			// root must be detached before OnCreateView returns it again.
			if (rootView != null) {
				((ViewGroup)rootView.Parent).RemoveView (rootView);
			}
		}

		private void FindViews (View view) {
			header = view.FindViewById<RelativeLayout> (Resource.Id.Header);
			homeBtn = view.FindViewById<HomeButton> (Resource.Id.contactCHomeBtn);
			homeBtn.TitleString = GetString (Resource.String.AddressList);
			homeBtn.Click += delegate {
				base.Activity.OnKeyDown (Keycode.Back, new KeyEvent (KeyEventActions.Down, Keycode.Back));
			};
			addBtn = view.FindViewById<Button> (Resource.Id.bluButton1);
			addBtn.Click += new EventHandler (addBtn_Click);
			contentLayout = view.FindViewById<FrameLayout> (Resource.Id.Content);
			unionListView = view.FindViewById<ListView> (Resource.Id.contactListView);
			emptyView = view.FindViewById<TextView> (Resource.Id.emptyView);
			emptyView.Text = GetString (Resource.String.common_empty);
			unionListView.EmptyView = emptyView;
			unionListView.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs> (unionListView_ItemClick);
			// Although the layout is a header text layout, it is added as a footer. It holds the
			// JoinUnion link that Update shows only while union applications are unread.
			View footer = base.Activity.LayoutInflater.Inflate (Resource.Layout.ListHeaderTextView, null);
			headerView = footer.FindViewById<TextView> (Resource.Id.headerTextView);
			headerView.Text = GetString (Resource.String.JoinUnion);
			// Removing the handler before adding it keeps a single subscription.
			headerView.Click -= headerView_Click;
			headerView.Click += headerView_Click;
			unionListView.AddFooterView (footer);
		}

		private void InitUnionListData () {
			List<Company> companyList = ContactBL.GetInstance ().GetCompanyListLocal (false, false, CompanyType.None).Where (s => s.IsUnionCompany).ToList ();
			if (companyList == null || !companyList.Any ()) {
				// An empty list still gets an adapter, so the list can show emptyView; group rows
				// use the group placeholder image.
				adapter = new ContactCommonAdapter (Activity, new List<IContact> (), Resource.Drawable.defaultgroupimage);
			} else {
				adapter = new ContactCommonAdapter (Activity, ExpandMethods.SubTypeToParentType<Company, IContact> (companyList), Resource.Drawable.defaultgroupimage);
			}
			// Replaces any previous adapter; OnActivityResult calls this again after a union is
			// created.
			unionListView.Adapter = adapter;
		}


		#region Header Bar暂存

		private void addBtn_Click (object sender, EventArgs e) {
			try {
				if (popUtil == null) {
					popUtil = new PopWindowUtil (Activity);
					// The popup is sized from contentLayout as measured on the first click,
					// because it is built only once.
					popUtil.InitHalfPop (this.contentLayout.Width / 2, this.contentLayout.Width, this.contentLayout.Height, LinearLayout.LayoutParams.WrapContent, LayoutRules.AlignParentRight);
					popUtil.SetHalfBgResId (Android.Resource.Color.Transparent);
					DefaultMenuListAdapter adapter = new DefaultMenuListAdapter (
						                                 this.Activity,
						                                 GetDefaultMenuItemList (),
						                                 0,
						                                 0,
						                                 0,
						                                 0,
						                                 0
					                                 );
					this.popUtil.halfList.Adapter = adapter;
					// Detaching before attaching keeps exactly one click handler on the popup
					// list.
					this.popUtil.halfList.ItemClick -= popUtil_ItemClick;
					this.popUtil.halfList.ItemClick += popUtil_ItemClick;
				}
				this.popUtil.ShowHalfPopAsDropDown (this.header, 0, 0);
			} catch (Exception ex) {
				MsgToast.Builder(base.Activity).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
			}
		}



		/// <summary>
		/// Parallel to the popup's menu items: a click position indexes this list to find which
		/// string id was tapped.
		/// </summary>
		private List<int> popNames;

		private List<IDefaultMenuItem> GetDefaultMenuItemList () {
			// Rebuilt on each call, with matching order in both lists: position 0 is NewUnion and
			// position 1 is JoinUnion.
			this.popNames = new List<int> (2);
			List<int> iconIds = new List<int> (2);
			popNames.Add (Resource.String.NewUnion);
			iconIds.Add (Resource.Drawable.create_companny_click);
			popNames.Add (Resource.String.JoinUnion);
			iconIds.Add (Resource.Drawable.join_companny_click);
			List<DefaultMenuItem> items = DefaultMenuItem.CreateMenuItems (this.Activity, iconIds, popNames);
			return ExpandMethods.SubTypeToParentType<DefaultMenuItem, IDefaultMenuItem> (items);
		}

		void popUtil_ItemClick (object sender, AdapterView.ItemClickEventArgs e) {
			try {
				// Position 0 maps to NewUnion and opens CreateUnionCompany for a result; position
				// 1 maps to JoinUnion and opens JoinUnionCompany without one.
				if (this.popNames [e.Position] == Resource.String.NewUnion) {
					Intent intent = new Intent (Activity, typeof(CreateUnionCompany));
					// The fragment's own StartActivityForResult is used, so the result returns to
					// this fragment's OnActivityResult.
					StartActivityForResult (intent, CreateNewUnionRequestCode);
				} else if (this.popNames [e.Position] == Resource.String.JoinUnion) {
					Intent intent = new Intent (Activity, typeof(JoinUnionCompany));
					StartActivity (intent);
				}
			} catch (Exception ex) {
				MsgToast.Builder(base.Activity).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
			} finally {
				// The popup is dismissed whether or not an activity started or an exception was
				// caught.
				this.popUtil.halfPop.Dismiss ();
			}
		}


		public override void OnActivityResult (int requestCode, int resultCode, Intent data) {
			try {
				base.OnActivityResult (requestCode, resultCode, data);
				// A cancelled or otherwise non-OK result leaves the list as it is.
				if (resultCode != (int)Android.App.Result.Ok)
					return;

				if (requestCode == CreateNewUnionRequestCode) {
					// Only the adapter is rebuilt from local data; button and footer visibility
					// are not recomputed here.
					InitUnionListData ();
				}
			} catch (Exception ex) {
				MsgToast.Builder(base.Activity).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
			}
		}

		#endregion

		private void unionListView_ItemClick (object sender, AdapterView.ItemClickEventArgs e) {
			try {
				// Click positions count list header views, so those are skipped and the rest are
				// shifted: with one header, position 3 maps to adapter item 2.
				if (e.Position < unionListView.HeaderViewsCount)
					return;
				IContact contact = adapter.GetData (e.Position - unionListView.HeaderViewsCount);
				OnUnionCompanySelect (contact, ContactSourceTypeDroid.Union);
			} catch (Exception ex) {
				MsgToast.Builder(base.Activity).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
			}
		}

		/// <summary>
		/// Errors here are only logged, not shown, because this also runs when a caller asks for a
		/// refresh.
		/// </summary>
		public void Update () {
			try {
				if (this.entryType == ContactAdapterType.AddressList && RoleBL.GetInstance ().IsAllianceAdmin ()) {
					this.addBtn.Visibility = ViewStates.Visible;
				} else {
					this.addBtn.Visibility = ViewStates.Gone;
				}
				// Unread counts are keyed by the enum name; any positive count shows the footer
				// link.
				short unreadCount = UnReadCountBL.GetInstance ().GetMenuUnreadCount (PushUnReadKey.UnionApply.ToString ());
				if (unreadCount > 0) {
					if (headerView != null)
						headerView.Visibility = ViewStates.Visible;
				} else if (headerView != null) {
					headerView.Visibility = ViewStates.Gone;
				}
				List<Company> companyList = ContactBL.GetInstance ().GetCompanyListLocal (false, false, CompanyType.None).Where (s => s.IsUnionCompany).ToList ();
				adapter.ChangeData (ExpandMethods.SubTypeToParentType<Company, IContact> (companyList));
			} catch (Exception ex) {
				Android.Util.Log.Debug ("error", ExceptionUtil.GetExceptionMsg (ex));
			}
		}

		/// <summary>
		/// The unread count is cleared and the link hidden at once, so it stays hidden until Update
		/// sees a new count.
		/// </summary>
		private void headerView_Click (object sender, EventArgs e) {
			UnReadCountBL.GetInstance ().ClearMenuUnReadCount (PushUnReadKey.UnionApply.ToString ());
			Intent intent = new Intent (Activity, typeof(JoinUnionCompany));
			StartActivity (intent);
			headerView.Visibility = ViewStates.Gone;
		}

		public void InitIndexView () {
		}
	}

}
