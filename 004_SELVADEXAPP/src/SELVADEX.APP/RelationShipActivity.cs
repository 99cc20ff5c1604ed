/*
 * Shows the built-in relationship names from a string array resource and returns the tapped one to
 * the caller as StringExtraReturnKey with Result.Ok. The add button opens a text-input screen; a
 * non-empty name that comes back is added to the list, where it can be tapped like the others.
 * Leaving through the home button returns Result.Canceled.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using JG.AppCore;
using Android.Text;
using BasedComs.Droid.ToolTips;

namespace SELVADEX.APP
{
    /// <summary>
    /// 选择家属关系
    /// </summary>
    [Activity(ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, Label = "My Activity")]
    public class RelationShipActivity : BaseProtectedActivity
    {
        private HomeButton homeBtn;
        private Button addBtn;
        private TextView titleText;
        private TextView emptyView;
        private ListView list;
        private SingleTextAdapter adapter;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                base.OnCreate(savedInstanceState);
                // Reuses the bank-selection layout; FindViews sets the title and empty-state text
                // for relationships.
                SetContentView(Resource.Layout.SelectBankLayout);
                FindViews();
                InitData();
            }
            catch (Exception ex)
            {
                AppUtil.LoadError(this, ex, "加载出错");
            }
        }
        private void FindViews()
        {
            this.homeBtn = this.FindViewById<HomeButton>(Resource.Id.homeBttoun);
            this.homeBtn.Click += homeBtn_Click;
            this.addBtn = FindViewById<Button>(Resource.Id.otherBttoun);
            this.addBtn.Click += addBtn_Click;
            this.titleText = FindViewById<TextView>(Resource.Id.titleText);
            this.titleText.Text = "选择家属关系";
            this.emptyView = this.FindViewById<TextView>(Resource.Id.headEmptyView);
            this.list = this.FindViewById<ListView>(Resource.Id.headList);
            // The ListView shows this view in place of the list whenever the adapter has no items.
            this.list.EmptyView = emptyView;
            emptyView.Text = "未查找到相关家属关系,通过右上角按钮添加吧";
        }
        protected virtual void InitData()
        {
            this.Intent.GetIntExtra("TypeKey", 0);
            // The names are copied into a List before being handed to the adapter, which also
            // receives names added at runtime.
            string[] objectArray = this.Resources.GetStringArray(Resource.Array.RelationshipArray);
            List<string> dl = new List<string>(objectArray);
            this.adapter = new SingleTextAdapter(this, dl, Resource.Layout.SimpleListItemLayout, Resource.Id.dataText,false);
            this.list.Adapter = adapter;
            this.list.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(list_ItemClick);
        }

        private void addBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the text-input screen with RequestStringCode; its answer is read in
                // OnActivityResult under the same StringExtraReturnKey that this screen uses for
                // its own result.
                IntentUtil.RunToAddStringActivity(this, "自定义关系", "关系", ActivityRequestCode.RequestStringCode, false, "", "请输入关系名称", InputTypes.Null, "保存", "", true, "", "", InputTypes.Null);
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(JG.AppCore.ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            try
            {
                base.OnActivityResult(requestCode, resultCode, data);
                if (resultCode != Result.Ok)
                {
                    return;
                }
                if (requestCode == ActivityRequestCode.RequestStringCode)
                {      //自定义关系回来
                    string selStr = data.GetStringExtra("StringExtraReturnKey");
                    // An empty or missing name is ignored, and nothing is added.
                    if (string.IsNullOrEmpty(selStr))
                    {
                        return;
                    }
                    // The new name is only added to the list, not returned; the user still has to
                    // tap it to send it back to the caller.
                    adapter.AddData(selStr,0);
                }
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(JG.AppCore.ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }

        private void homeBtn_Click(object sender, EventArgs e)
        {
            // Result.Canceled tells the caller that no relationship was chosen.
            this.SetResult(Result.Canceled);
            this.Finish();
        }

        protected virtual void list_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            try
            {
                Intent intent = new Intent();
                // e.Position indexes the adapter directly, so the returned string is the entry
                // shown at that row, custom names included.
                intent.PutExtra("StringExtraReturnKey", adapter[e.Position]);
                SetResult(Result.Ok, intent);
                this.Finish();
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(JG.AppCore.ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }
        /// <summary>
        /// Finishing, whether by selection or through the home button, plays the roll-down exit
        /// animation.
        /// </summary>
        public override void Finish()
        {
            base.Finish();
            this.OverridePendingTransition(Resource.Animation.anim_nothing, Resource.Animation.roll_down);
        }
    }
}
