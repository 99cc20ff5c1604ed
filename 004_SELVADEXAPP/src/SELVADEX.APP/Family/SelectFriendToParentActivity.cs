/*
 * Activity that lists the user's frequent contacts in an expandable list with every group
 * expanded. Tapping a contact opens the family relation screen in Minor mode. It passes that
 * contact's user id together with the company, role type and role ids read from the intent, and
 * waits for a result. When that screen returns Ok, this activity returns Ok to its own caller and
 * closes. Any other result leaves the list open for another pick.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using SELVADEX.BL;
using JG.AppCore;
using Java.Interop;

namespace SELVADEX.APP
{
   [Activity(Label = "My Activity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
   public class SelectFriendToParentActivity : BaseProtectedActivity
    {
       // 设置监护人关系请求码
       private const int SetRelationRequestCode = 11107;

       // 返回按钮的
       private HomeButton homeBtn;
       // 标题文本
       private TextView titleText;
       // 页面信息列表
       private ExpandableListView eListView;
       private ContactListAdapter adapter;
       private TextView emptyView;

       //传参数
       private long companyId;
       private long roleId;
       private short roleTypeId;

        /// <summary>
        /// InitViews runs before InitExtra. The extras are only read when a contact is tapped, so
        /// this order is enough. Any init failure shows a dialog that cannot be cancelled, and its
        /// action finishes the activity.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            try
            {
                base.OnCreate(bundle);
                SetContentView(Resource.Layout.ContactManager);
                this.InitViews();
                this.InitExtra();
            }
            catch (Exception)
            {
                new BasedComs.Droid.ToolTips.MyAltertDialogBuilder(this).ShowNoCancel("初始化错误!", new Action(this.Finish));
            }
        }

       /// <summary>
       /// 初始化界面控件
       /// </summary>
        private void InitViews()
        {
           // 绑定页面控件
            this.eListView = FindViewById<ExpandableListView>(Resource.Id.exlist_contact);
            this.homeBtn = FindViewById<HomeButton>(Resource.Id.img_back);
            this.homeBtn.Click += (sender, e) => { this.Finish(); };
            this.titleText = FindViewById<TextView>(Resource.Id.txt_header_title);
            this.titleText.Text = "选择联系人";
            this.emptyView = FindViewById<TextView>(Resource.Id.txt_empty);
            // The empty view shows when the adapter has no contacts. The text says only frequent
            // contacts can be added as family members.
            this.emptyView.Text = "你还没有常用联系人!\n(提示:只能添加常用联系人为家属关系哦)";
           // 数据源
            this.adapter = new ContactListAdapter(this, ContactDataUtil.GetUserFriendNode(false), ContactAdapterType.AddressList);
            this.eListView.SetAdapter(this.adapter);
            this.eListView.EmptyView = emptyView;
            // Called after SetAdapter, because groups can only be expanded once the list has its
            // adapter.
            ContactUtil.ExpandAllGroup(this.eListView, this.adapter);
            this.eListView.ChildClick += new EventHandler<ExpandableListView.ChildClickEventArgs>(this.eListView_ChildClick);
        }

        private void InitExtra()
        {
            //初始化参数
            this.companyId = Intent.GetLongExtra("CompanyIDKey", 0);
            // Each missing extra falls back to 0.
            this.roleTypeId = Intent.GetShortExtra("RoleTypeIdKey", 0);
            this.roleId = Intent.GetLongExtra("RoleIdKey", 0);
        }

        /// <summary>
        /// 在列表项中被点击
        /// </summary>
        private void eListView_ChildClick(object sender, ExpandableListView.ChildClickEventArgs e)
        {
            try
            {
                // Resolves the tapped row through the adapter using the group and child positions
                // from the event.
                IContact contact = this.adapter.GetChildItem(e.GroupPosition, e.ChildPosition);
                // The contact's user id fills two argument slots. The request code routes the
                // answer back to OnActivityResult.
                IntentUtil.RunToChangeFamilyRelationActivity(this, contact.GetUserID(), this.companyId, this.roleTypeId, this.roleId,
                        contact.GetUserID(), ChangeFamilyRelationActivity.ChangeRelationType.Minor, SetRelationRequestCode);
            }
            catch (Exception err)
            {
                BasedComs.Droid.ToolTips.MsgToast.Builder(this).ShowIconToast(JG.AppCore.ExceptionUtil.GetExceptionMsg(err), BasedComs.Droid.ToolTips.MessageType.Info);
            }
        }

        /// <summary>
        /// 返回
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Android.App.Result resultCode, Intent data)
        {
            try
            {
                base.OnActivityResult(requestCode, resultCode, data);
                // Any result other than Ok, such as a cancelled relation screen, is ignored and
                // the user stays on the list.
                if ((int)resultCode != (int)Android.App.Result.Ok)
                {
                    return;
                }

                // 在设置监护人关系返回来
                if (requestCode == SetRelationRequestCode)
                {
                    // Passes success up the chain so the caller also learns that a relation was
                    // set.
                    this.SetResult(Android.App.Result.Ok);
                    this.Finish();
                }
            }
            catch (Exception err)
            {
                BasedComs.Droid.ToolTips.MsgToast.Builder(this).ShowIconToast(JG.AppCore.ExceptionUtil.GetExceptionMsg(err), BasedComs.Droid.ToolTips.MessageType.Info);
            }
        }
    }
}
