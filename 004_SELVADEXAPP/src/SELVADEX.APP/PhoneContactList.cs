/*
 * A contact picker built directly on a contacts-provider cursor. Each row shows "name(number)".
 * Tapping a row returns that number to the calling activity as the "PhoneNoKey" extra with
 * Result.Ok, while the exported click handler returns Result.Canceled. The number travels through
 * view tags: NewView puts the row's TextView in the row's Tag, and BindView puts the raw number in
 * that TextView's Tag. Both the ListView ItemClick handler and the adapter's own OnClick read that
 * chain. The adapter can also run a filtered query that matches by number or by name.
 */
using System;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Net;
using Android.Provider;
using Android.Database;
using JG.AppCore;
using BasedComs.Droid;
using BasedComs.Droid.ToolTips;
using Android.Util;
using Android.Content.PM;
using SELVADEX.BL;
namespace SELVADEX.APP
{
	[Activity (Label = "PhoneContactList",ScreenOrientation=ScreenOrientation.Portrait,MainLauncher=false)]			
	public class PhoneContactList : BaseActivity
	{
		private TextView emptyView;
		private ListView mListView;
		private MobileContactsAdapter adapter;
		private FrameLayout contentLayout;
		
		protected override void OnCreate (Bundle savedInstanceState)
		{
			try {
				base.OnCreate (savedInstanceState);
				SetContentView (Resource.Layout.PhoneContactList);
				FindViews ();
			} catch (Exception e) {
				AppUtil.LoadError(this, e, "初始化错误");
			}
				
		}
		
		private void FindViews ()
		{
			this.FindViewById<TextView> (Resource.Id.hometitle).Text = "手机通讯录";
			this.FindViewById<HomeButton> (Resource.Id.homeback).TitleString = "返回";
			
			emptyView = this.FindViewById<TextView> (Resource.Id.list_empty_view);
			emptyView.Text = "未查到相关联系人记录";
			mListView = this.FindViewById<ListView> (Resource.Id.list);
			mListView.EmptyView = emptyView;
			
			mListView.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs> (mListView_ItemClick);
			
			// The adapter takes over this cursor; rows are created and bound lazily from it.
			ICursor cursor = this.ContentResolver.Query (ContactsContract.CommonDataKinds.Phone.ContentUri, 
			                                             AppUtil.GetPhoneContentProjection(), 
			                                             null, null, null);
			adapter = new MobileContactsAdapter (this, cursor);
			mListView.Adapter = adapter;
		
		} 
		/// <summary>
		/// 通用的点击事件
		/// </summary>
		/// <param name="v"></param>
		[Java.Interop.Export()]
		public void OnView_Click (Android.Views.View v)
		{
			// Every click routed here, whichever view raised it, cancels the pick and closes the
			// screen.
			SetResult (Result.Canceled);
			this.Finish ();
		}
		
		private void mListView_ItemClick (object sender, AdapterView.ItemClickEventArgs e)
		{
			try {
				// Walks the tag chain in order: the row's Tag must be the TextView, and that
				// TextView's Tag must be a non-empty number.
				if (e.View == null || e.View.Tag == null || !(e.View.Tag is TextView))
					throw new OperationException ("UI错误");
				TextView numText = (TextView)e.View.Tag;
				if (numText == null || numText.Tag == null) {
					throw new OperationException ("该联系人还无电话号码");
				}
				string phoneNo = (string)numText.Tag;
				if (string.IsNullOrEmpty (phoneNo)) {
					throw new OperationException ("该联系人还无电话号码");
				}	
				Intent intent = new Intent ();
				intent.PutExtra ("PhoneNoKey", phoneNo);
				SetResult (Result.Ok, intent);
				this.Finish ();
			} catch (Exception ex) {
				MsgToast.Builder (this).ShowIconToast (ExceptionUtil.GetExceptionMsg (ex), MessageType.Info);
			}
		}
		
		/// <summary>
		/// Because this override is virtual, the slide-out animation also applies when the adapter
		/// calls Finish on this activity.
		/// </summary>
		public override void Finish ()
		{
			base.Finish ();
			this.OverridePendingTransition (Resource.Animation.push_right_in, Resource.Animation.push_right_out);
		}
		
		public class MobileContactsAdapter : CursorAdapter, View.IOnClickListener
		{
			private int numberIndex;
			private int nameIndex;
			private Context context;
			private ICursor _cursor;
			
			public MobileContactsAdapter (Context context, ICursor c)
				: base (context, c)
			{
				this.context = context;
				_cursor = c;
			}

			/// <summary>
			/// Column indexes are looked up again on every bind. For example, the name "Li" with
			/// the number "123" shows "Li(123)". An empty number shows the name alone and stores an
			/// empty Tag, which the click handlers reject.
			/// </summary>
			public override void BindView (View view, Context context, ICursor cursor)
			{
				try {
				
					var numText = (TextView)view.Tag;
					numberIndex = cursor.GetColumnIndexOrThrow (ContactsContract.CommonDataKinds.Phone.InterfaceConsts.Number);
					nameIndex = cursor.GetColumnIndexOrThrow (ContactsContract.Contacts.InterfaceConsts.DisplayNamePrimary);
					string name = cursor.GetString (nameIndex);
					string number = cursor.GetString (numberIndex);
					
					var text = name;
					if (!string.IsNullOrEmpty (number))
						text = string.Format ("{0}({1})", name, number);
					numText.Text = text;
					numText.Tag = number;
				} catch (Exception e) {
					// Errors are only logged to the console, so a failed bind leaves whatever text
					// the reused row view already had.
					System.Console.WriteLine (e.ToString ());
				}
			}

			/// <summary>
			/// Puts the number TextView in the row's Tag so BindView and the click handlers need no
			/// view lookups. The adapter itself is registered as the row's click listener.
			/// </summary>
			public override View NewView (Context context, ICursor cursor, ViewGroup parent)
			{
				View view = LayoutInflater.From (context).Inflate (Resource.Layout.PhoneContractItem, parent, false);
				var numText = view.FindViewById<TextView> (Resource.Id.number);
				view.Tag = numText;
				view.SetOnClickListener (this);
				
				return view;
			}
			
			/// <summary>
			/// Does the same checks and result hand-off as the activity's ItemClick handler. It
			/// casts the context to Activity, so the adapter must be built with an activity
			/// context.
			/// </summary>
			public void OnClick (View View)
			{
				try {
					if (View == null || View.Tag == null || !(View.Tag is TextView))
						throw new OperationException ("UI错误");
					TextView numText = (TextView)View.Tag;
					if (numText == null || numText.Tag == null) {
						throw new OperationException ("该联系人还无电话号码");
					}
					string phoneNo = (string)numText.Tag;
					if (string.IsNullOrEmpty (phoneNo)) {
						throw new OperationException ("该联系人还无电话号码");
					}
					Intent intent = new Intent ();
					intent.PutExtra ("PhoneNoKey", phoneNo);
					((Activity)context).SetResult (Result.Ok, intent);
					((Activity)context).Finish ();
				} catch (Exception ex) {
					MsgToast.Builder (context).ShowIconToast (ExceptionUtil.GetExceptionMsg (ex), MessageType.Info);
				}
			}
			
			/// <summary>
			/// With no constraint, returns the full phone list. Otherwise the text is upper-cased
			/// and wrapped in % signs. Matching is done against the number column with dashes and
			/// spaces removed, or against the upper-cased display name. For example, "138" matches
			/// "138-0000", and "li" becomes "%LI%" and matches "Li Ming". If the query fails, the
			/// error is logged and null is returned.
			/// </summary>
			public override ICursor RunQueryOnBackgroundThread (Java.Lang.ICharSequence constraint)
			{
				ICursor ret = null;
				try {
						if (constraint == null) {
						ret = Android.App.Application.Context.ContentResolver.Query (ContactsContract.CommonDataKinds.Phone.ContentUri, AppUtil.GetPhoneContentProjection (), null, null, null);
					} else {
						string pattern = "%" + constraint.ToString ().ToUpper () + "%";
						string[] filterArg2 = new string[] { pattern, pattern };
						string filter = "REPLACE(REPLACE(data1,'-',''),' ','') LIKE ?OR UPPER(display_name) LIKE ?";
						ret = Android.App.Application.Context.ContentResolver.Query (ContactsContract.CommonDataKinds.Phone.ContentUri, AppUtil.GetPhoneContentProjection (), filter, filterArg2, null);
					} 
				} catch (Exception e) {
					System.Console.WriteLine (e.ToString ());
					return ret;
				}
				return ret;
			}
		}
	}
}
