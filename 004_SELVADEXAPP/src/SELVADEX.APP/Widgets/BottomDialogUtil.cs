/*
 * Wraps a bottom-anchored dialog that holds a choice list and a cancel button. InitDialog builds
 * the dialog once. The cancel button hides it and then runs the action set by SetCancelAction,
 * while a tap on the root area only hides it. ShowDialog and HideDialog check IsShowing, so
 * repeated calls do nothing.
 */
using System;
using SELVADEX.APP;

using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.OS;

namespace SELVADEX.APP
{
	public class BottomDialogUtil
	{
		private Context context;
		private ListView _list;
		private Dialog dialog;
		public BottomDialogUtil(Context context){
			InitDialog (context);
			this.context = context;
		}

		public ListView List {
			get {
				return _list;
			}
			set {
				_list = value;
			}
		}


		public void InitDialog(Context context){
			// This guard keeps a second call from building another dialog, so List keeps pointing
			// at the first dialog's list view.
			if (dialog == null) {
				dialog = new Dialog (context, Resource.Style.BottomDialog);
				dialog.SetContentView (Resource.Layout.bottom_dialog_layout);
				_list = dialog.FindViewById<ListView> (Resource.Id.bottom_dialog_choices_list);
				var cancelBtn = dialog.FindViewById<Button> (Resource.Id.bottom_dialog_cancel_btn);
				cancelBtn.Click += delegate {
					HideDialog();
					if (cancelAction != null)
						cancelAction();
				};

				var root = dialog.FindViewById<LinearLayout> (Resource.Id.bottom_dialog_root);
				root.Click += delegate {
					HideDialog();
				};


				var wind = dialog.Window;
				wind.SetWindowAnimations (Resource.Style.AnimBottom);
				wind.SetGravity (GravityFlags.Bottom);
				dialog.SetCancelable (true);
			}
		}
		private Action cancelAction;

		public void ShowDialog() {
			if (!dialog.IsShowing)
				dialog.Show();
		}

		public void SetCancelAction (Action cancelAction)
		{
			this.cancelAction = cancelAction;
		}

		public void HideDialog(){
			if (dialog.IsShowing)
				dialog.Dismiss();
		}
	}


}
