/*
 * Base list screen. OnCreate loads the MyList layout, looks up the header, list, empty view and
 * progress bar, and then calls InitValues, which subclasses override to fill the list. Layout
 * clicks on the home and more buttons go through OnView_Click to the virtual BackClick and
 * MoreBtnClick hooks.
 */
using System;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using BasedComs.Droid.ToolTips;
using JG.AppCore;
using SELVADEX.BL;

namespace SELVADEX.APP
{
    public class MyListActivity : Activity
    {
        protected ListView mListView;
        protected TextView emptyView;
        protected TextView headerTitle;
        protected ProgressBar loading;
        protected HomeButton homeBtn;
        protected ImageButton moreBtn;
        protected RelativeLayout header;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            this.SetContentView(Resource.Layout.MyList);
            // FindViews runs before InitValues because InitValues and its overrides use these
            // fields.
            this.FindViews();
            this.InitValues();
        }

        protected void FindViews()
        {
            header = FindViewById<RelativeLayout>(Resource.Id.header);
            mListView = FindViewById<ListView>(Resource.Id.mListView1);
            emptyView = FindViewById<TextView>(Resource.Id.emptyView);
            headerTitle = FindViewById<TextView>(Resource.Id.headerTitle);
            homeBtn = FindViewById<HomeButton>(Resource.Id.homeBtn);
            loading = FindViewById<ProgressBar>(Resource.Id.loading);
            moreBtn = FindViewById<ImageButton>(Resource.Id.moreBtn);
        }

        protected virtual void InitValues()
        {
            // The home button's title comes from the product_name string resource.
            this.homeBtn.TitleString = this.GetString(Resource.String.product_name);
        }


        /// <summary>
        /// Exported so that layout views can name this method as their click handler. Other view
        /// ids are ignored, and an exception from a hook is shown as an info toast.
        /// </summary>
        [Java.Interop.Export]
        public virtual void OnView_Click(View v)
        {
            try
            {
                if (v.Id == Resource.Id.homeBtn)
                {
                    this.BackClick();
                }
                else if (v.Id == Resource.Id.moreBtn)
                {
                    this.MoreBtnClick();
                }

            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }

        protected virtual void BackClick()
        {
            this.Finish();
        }

        protected virtual void MoreBtnClick()
        {

        }


    }
}
