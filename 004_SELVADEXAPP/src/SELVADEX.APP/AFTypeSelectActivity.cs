/*
 * A portrait screen that routes taps to other screens. OnView_Click finishes the activity on the
 * home button, and starts the friend-search or phone-book screen depending on the tapped view id.
 * OnCreate inflates the layout and looks up the phone row. Any failure during setup shows a dialog
 * with no cancel option whose button closes the activity.
 */
using System;

using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;

using SELVADEX.BL;
using BasedComs.Droid.ToolTips;
using Android.Content.PM;
using Android.Database;
using JG.AppCore;

namespace SELVADEX.APP
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, Label = "My Activity")]
    public class AFTypeSelectActivity : BaseProtectedActivity
    {
        RelativeLayout phonefriendR;




        protected override void OnCreate(Bundle bundle)
        {
            try
            {
                base.OnCreate(bundle);
                SetContentView(Resource.Layout.AFTypeSelect);

                this.FindViews();
            }
            catch (Exception ex)
            {
                new MyAltertDialogBuilder(this).ShowNoCancel("初始化错误!", () => this.Finish());
            }
        }
        private void FindViews()
        {
            phonefriendR = FindViewById<RelativeLayout>(Resource.Id.phonefriendR);
        }


        /// <summary>
        /// Java.Interop.Export lets a layout's onClick attribute reach this method by name, so it
        /// must stay public and take a single View argument. Ids not listed in the switch fall
        /// through with no action.
        /// </summary>
        [Java.Interop.Export()]
        public void OnView_Click(View v)
        {
            try
            {
                switch (v.Id)
                {
                    case Resource.Id.homeBtn:
                        this.Finish();
                        break;
                    case Resource.Id.searchfriendR://优信号查找好友
                        Intent searchfriendIntent = new Intent(this, typeof(SearchFriend));
                        this.StartActivity(searchfriendIntent);
                        break;
                    case Resource.Id.phonefriendR: //添加电话本中的好友
                        Intent addbyphone = new Intent(this, typeof(AddByPhone));
                        this.StartActivity(addbyphone);
                        break;
                }
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), MessageType.Info);
            }
        }


    }
}
