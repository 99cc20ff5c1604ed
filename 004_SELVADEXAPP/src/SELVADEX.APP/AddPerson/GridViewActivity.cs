/*
 * Base activity for grid screens, with a header, a back button, a loading spinner and more and
 * cancel buttons; subclasses customise it through virtual hooks. OnCreate sets the layout, binds
 * the views, then calls InitValue, which blanks the title and hides the spinner and the more
 * button. OnView_Click sends HomeBtn clicks to HomeBtnClick and moreBtn clicks to MoreBtnClick,
 * and shows any exception from them as a toast.
 */
using System;

using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using Android.Views;
using Java.Interop;
using JG.AppCore;
using BasedComs.Droid.ToolTips;


namespace SELVADEX.APP
{
    [Activity(Label = "GridActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class GridViewActivity : Activity
    {
        /// <summary>
        /// These fields are protected so subclasses can reach the bound views in their overrides.
        /// </summary>
        protected GridView mGridView = null;   
        protected HomeButton homeBtn = null;
        protected TextView headerTitle = null;
        protected ProgressBar loading = null;
        protected Button moreBtn = null;
        protected Button cancleBtn = null;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.GridViewActivity);

            FindViews();
            // InitValue runs after FindViews, so an override can use every bound view.
            InitValue();
        }

        private void FindViews()
        {
            mGridView = FindViewById<GridView>(Resource.Id.AddPerson_GridView);

            homeBtn = FindViewById<HomeButton>(Resource.Id.HomeBtn);

            headerTitle = FindViewById<TextView>(Resource.Id.HeadTitle);

            loading = FindViewById<ProgressBar>(Resource.Id.loading);

            moreBtn = FindViewById<Button>(Resource.Id.moreBtn);

            cancleBtn = FindViewById<Button>(Resource.Id.GridPop_Cancle);
        }

        protected virtual void InitValue()
        {
            homeBtn.TitleString = "返回";
            headerTitle.Text = "";

            loading.Visibility = ViewStates.Gone;
            moreBtn.Visibility = ViewStates.Gone;
        }
        [Export]
        public virtual void OnView_Click(View v)
        {
            // Exceptions thrown by overridden hooks are caught here and shown as an info toast
            // instead of ending the activity.
            try
            {
                switch (v.Id)
                {
                    case Resource.Id.HomeBtn:
                        HomeBtnClick();
                        break;
                    case Resource.Id.moreBtn:
                        MoreBtnClick();
                        break;
                }
            }
            catch (Exception err)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(err),MessageType.Info);
            }
        }

        protected virtual void HomeBtnClick()
        {
            this.Finish();
        }

        /// <summary>
        /// Empty by default; InitValue hides moreBtn, so a subclass that shows it should also
        /// override this hook.
        /// </summary>
        protected virtual void MoreBtnClick()
        {

        }
    }
}
