/*
 * Shows a list of family relation names for the user to pick from. The names come from a string
 * array resource, and custom names can be added through a separate text-entry activity. Intent
 * extras read in InitData decide whether a tap sets the relation title for a main role or links
 * minor roles. Main mode returns the chosen name and the parent id to the caller. Minor mode first
 * runs local checks on the user, then calls the server and refreshes role data. Every exit goes
 * through the overridden Finish, so its slide-out animation always runs.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Net;
using Android.Content.PM;
using BasedComs.Droid;
using BasedComs.Droid.ToolTips;
using JG.AppCore;
using SELVADEX.BL;

namespace SELVADEX.APP
{
    [Activity (Label = "My Activity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ChangeFamilyRelationActivity : BaseProtectedActivity
    {
        /// <summary>
        /// Chosen in InitData: a "TypeKey" extra of 0 gives Main, and any other value (for example
        /// 2) gives Minor. This picks which server call list_ItemClick makes.
        /// </summary>
        public enum ChangeRelationType
        {
            Main,
            Minor
        }

        /// <summary>
        /// Lets OnActivityResult recognise the reply from the custom-relation entry screen.
        /// </summary>
        const int GeneralRequestCode = 11109;

        HomeButton homeBtn;
        Button addBtn;
        TextView titleText;
        TextView emptyView;
        ListView list;
        SingleTextAdapter adapter;

        /// <summary>
        /// These fields are filled from intent extras in InitData. Any extra that is missing reads
        /// as 0.
        /// </summary>
        long companyId;
        long roleID;
        long userID;
        long parentId;
        short roleTypeID;
        ChangeRelationType changeType;



        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {

                base.OnCreate(savedInstanceState);


                SetContentView(Resource.Layout.Common_list);

                // FindViews must run before InitData, because InitData attaches the adapter and
                // click handler to list.
                FindViews();
                InitData();
            }
            catch (Exception)
            {
                // Any setup failure shows a dialog that can't be cancelled, and it closes the
                // activity through Finish.
                new MyAltertDialogBuilder(this).ShowNoCancel("初始化错误!", Finish, false);
            }
        }

        void FindViews()
        {
            homeBtn = FindViewById<HomeButton>(Resource.Id.Button_home);
            homeBtn.Click += homeBtn_Click;

            addBtn = FindViewById<Button>(Resource.Id.Buton_menu);
            addBtn.Click += addBtn_Click;
           

            titleText = FindViewById<TextView>(Resource.Id.TextView_title);
            titleText.Text = "选择家属关系";

            emptyView = FindViewById<TextView>(Resource.Id.TextView_empty);

            list = FindViewById<ListView>(Resource.Id.ListView_main);

            list.EmptyView = emptyView;
            emptyView.Text = "未查找到相关家属关系,通过右上角按钮添加吧";

        }

        void addBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // The request code routes the entered text back into OnActivityResult.
                IntentUtil.RunToAddStringActivity(this, "自定义关系", "关系", GeneralRequestCode, false, "", "请输入关系名称", Android.Text.InputTypes.Null, "保存");
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), MessageType.Info);
            }
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            try
            {
                base.OnActivityResult(requestCode, resultCode, data);

                // Cancelled child screens are ignored, so nothing is added.
                if (resultCode != Result.Ok)
                    return;

                if (requestCode == GeneralRequestCode)
                {
                    var rst = data.GetStringExtra("StringExtraReturnKey");

                    // A blank entry is dropped. Otherwise the name is appended to the adapter so
                    // it can be tapped like the built-in items.
                    if (string.IsNullOrEmpty(rst))
                        return;

                    adapter.AddData(rst);
                }
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), MessageType.Info);
            }
        }


        void homeBtn_Click(object sender, EventArgs e)
        {
            // Canceled tells the caller that no relation was chosen.
            SetResult(Result.Canceled);
            Finish();
        }

        void InitData()
        {
            parentId = Intent.GetLongExtra("PramaryKey", 0);
            companyId = Intent.GetLongExtra("CompanyIDKey", 0);
            roleTypeID = Intent.GetShortExtra("RoleTypeIdKey", 0);
            roleID = Intent.GetLongExtra("RoleIdKey", 0);
            userID = Intent.GetLongExtra("UserIdKey", 0);
            int rtype = Intent.GetIntExtra("TypeKey", 0);
            changeType = rtype == 0 ? ChangeRelationType.Main : ChangeRelationType.Minor;

            var lt = Resources.GetStringArray(Resource.Array.FamilyRelationItems);

            // The array is copied into a List so the adapter has a growable list for custom
            // entries.
            var ltfinal = new List<string>(lt);

            adapter = new SingleTextAdapter(this, ltfinal, Resource.Layout.CheckBox_listitem, Resource.Id.TextView_name);
            list.Adapter = adapter;
            list.ItemClick += list_ItemClick;
        }

        async void list_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            MsgDialog dialog = null;
            try
            {
                if (changeType == ChangeRelationType.Main)
                {
                    dialog = MsgDialog.Builder(this);
                    dialog.ShowProgress("正在处理,请稍后...");
                    // The tapped item's text is sent as the relation title.
                    APIResult rst = await RoleBL.GetInstance().SetRelateTitleAsync(companyId, roleTypeID, roleID, userID, adapter[e.Position]);
                    // A null Ret counts as a failure, the same as any non-zero code, and the
                    // server message is raised as the error.
                    if (rst.Ret == null || rst.Ret != 0)
                        throw new OperationException(rst.Message);

                    var i = new Intent();
                    i.PutExtra("StringExtraReturnKey", adapter[e.Position]);
                    // The parent id is echoed back so the caller can tell which entry the chosen
                    // name belongs to.
                    i.PutExtra("PramaryKey", parentId);
                    SetResult(Result.Ok, i);
                    Finish();
                    return;

                }



                // With userID 0 the local checks are skipped, and the minor relation is requested
                // with a user id of 0.
                if (userID != 0)
                {
                    // The checks run in order: the current user, someone already in the parent
                    // contact list, and then anyone not found among local friends are all
                    // rejected.
                    if (userID == AppData.Main.CurrUser.UserID)
                        throw new OperationException("不能添加自己");

                    var list = ContactBL.GetInstance().GetContactParentListLocal(companyId, roleID);
                    if (list.FindIndex(n => n.UserID == userID) >= 0)
                        throw new OperationException("此好友已经是家属了");

                    var user = ContactBL.GetInstance().GetUserFriendLocal(userID);
                    if (user == null)
                        throw new OperationException("不能添加非好友人员");
                }

                dialog = MsgDialog.Builder(this);
                dialog.ShowProgress("正在处理,请稍后...");
                var rst2 = await RoleBL.GetInstance().RelateMinorRolesAsync(companyId, roleTypeID, roleID, userID, adapter[e.Position]);
                if (rst2.Ret == null || rst2.Ret != 0)
                    throw new OperationException(rst2.Message);

                // The refresh is given a single Role that carries only the company id.
                await UserBL.GetInstance().RefreshDataAfterAddRoleAsync(new List<Role>
                 { 
                     new Role
                     {
                      CompanyID = companyId
                     }
                 });

                SetResult(Result.Ok);
                Finish();
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), MessageType.Info);
            }
            finally
            {
                // The progress dialog is hidden on both success and failure. It is still null when
                // a validation check throws before the dialog is built.
                if (dialog != null)
                    dialog.Hide();
            }
        }

        public override void Finish()
        {
            base.Finish();
            // The slide-out animation is applied after every Finish call, including the cancel and
            // error paths.
            OverridePendingTransition(Resource.Animation.HoldOn, Resource.Animation.SlideOutToBottom);
        }
    }
}
