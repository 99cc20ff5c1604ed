/*
 * Screen for a single role, read from the JSON extra "JsonDataStrKey". It shows the company
 * avatar, role name and role type name, with a red button to leave the organisation. Role type 12
 * shows an arrow, and only then does tapping the root layout open the parent manager. Leaving
 * takes a confirm dialog first. ExitCompany may then refuse a non-master role of type 12 when the
 * parent list has more than one entry. Otherwise it unrelates the role on the server, refreshes
 * user data and closes the screen.
 */
using System;

using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Java.Interop;
using SELVADEX.BL;
using JG.AppCore;
using BasedComs.Droid.ToolTips;


namespace SELVADEX.APP
{
    /// <summary>
    /// 揽件和班级临时身份页
    /// </summary>
    [Activity(Label = "RoleTempActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, MainLauncher = false)]
    public class RoleTempActivity : Activity
    {
        private RelativeLayout layoutRoot;
        private ImageView cpyPic;
        private ImageView rightArrow;
        private TextView cpyName;
        private TextView tagName;
        private Button commonBtn;
        private TextView headerTitle;
        private ProgressBar loading;

        /// <summary>
        /// Set only by InitUiValue. The click handlers and ExitCompany all depend on it.
        /// </summary>
        private Role myRole;

        protected override void OnCreate(Bundle bundle)
        {
            {
                // Errors from layout binding or from parsing the role are passed to
                // AppUtil.LoadError.
                try
                {
                    base.OnCreate(bundle);
                    SetContentView(Resource.Layout.role_temp);
                    FindViews();
                    InitUiValue();
                }
                catch (System.Exception err)
                {
                    AppUtil.LoadError(this, err, "加载出错");
                }
            }
        }

        /// <summary>
        /// 对控件赋值
        /// </summary>
        private void FindViews()
        {
            this.commonBtn = FindViewById<Button>(Resource.Id.uc_btn_common);
            this.headerTitle = FindViewById<TextView>(Resource.Id.txt_header_title);
            this.loading = FindViewById<ProgressBar>(Resource.Id.loading);
            this.layoutRoot = FindViewById<RelativeLayout>(Resource.Id.rl_minor);
            // The handler checks the arrow's visibility, so the whole row acts only for roles that
            // show the arrow.
            this.layoutRoot.Click += layoutRoot_Click;
            this.cpyPic = FindViewById<ImageView>(Resource.Id.img_cpyImg);
            this.rightArrow = FindViewById<ImageView>(Resource.Id.img_right_arrow);
            this.cpyName = FindViewById<TextView>(Resource.Id.txt_cpyname);
            this.tagName = FindViewById<TextView>(Resource.Id.txt_tagname);
        }

        /// <summary>
        /// 为界面控件赋值
        /// </summary>
        private void InitUiValue()
        {
            // An empty or missing extra, or JSON that parses to null, throws. OnCreate then
            // reports it as a load error.
            string jsonData = Intent.GetStringExtra("JsonDataStrKey");
            if(string.IsNullOrEmpty(jsonData))
            {
                throw new OperationException("数据初始化失败");
            }
            this.myRole = JsonHelper.ParseFromJson<Role>(jsonData);
            if(this.myRole == null)
            {
                throw new OperationException("数据初始化失败");
            }

            BasedComs.Droid.Managers.ImageLoaderManager.Instance().LoadAvatar(this.cpyPic, this.myRole.CompanyHeadPic);
            this.cpyName.Text = this.myRole.RoleName;
            this.tagName.Text = this.myRole.RoleTypeName;
            this.tagName.Visibility = ViewStates.Visible;
            this.commonBtn.Text = "退出机构/学校";
            this.commonBtn.SetBackgroundResource(Resource.Drawable.btn_red_bg);

            // The arrow's visibility is the flag that layoutRoot_Click reads later. Type 12 is
            // also the type that gets the guardian check in ExitCompany.
            if(this.myRole.RoleTypeID == 12)
            {
                this.rightArrow.Visibility = ViewStates.Visible;
            }
            else
            {
                this.rightArrow.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Export exposes the method to Java by name, so layout click attributes can call it. It
        /// then dispatches on the view id.
        /// </summary>
        [
            Export,
        ]
        public void OnView_Click(View v)
        {
            try
            {
                if (v.Id == Resource.Id.img_back)
                {
                    this.Finish();
                }
                else if (v.Id == Resource.Id.uc_btn_common)
                {
                    MyAltertDialogBuilder dialog = new MyAltertDialogBuilder(this);
                    // Confirming hides the dialog and then starts ExitCompany. Cancel has no
                    // action.
                    dialog.Show("", "确定退出机构/学校？", "确定", "取消",
                        () =>
                        {
                            dialog.Hide();
                            ExitCompany();
                        },
                        null);
                }
            }
            catch (Exception err)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(err), MessageType.Info);
            }
        }

        /// <summary>
        /// 退出机构或学校
        /// </summary>
        private async void ExitCompany()
        {
            // async void, so all failures are caught below and shown as toasts.
            MsgDialog dialog= null;
            try
            {
                dialog = MsgDialog.Builder(this);
                dialog.ShowProgress("正在处理...");
                AppUtil.PostMTAKVEvent(this, 1000005L, "退出机构");

                //监护人关系数量大于1且该监护人不是主监护人时不能被删除
                if(this.myRole.RoleTypeID == 12)
                {
                    // Example: the call returns Ret 0 with 2 parents and IsRoleMaster is false, so
                    // it throws and nothing is unrelated. If the call fails or returns at most one
                    // entry, the check passes.
                    var ctResult = await ContactBL.GetInstance().GetContactParentListAsync(this.myRole.CompanyID, this.myRole.RoleID);
                    if(ctResult.Ret == 0 && ctResult.Data != null && ctResult.Data.Count > 1 && this.myRole.IsRoleMaster == false)
                    {
                        throw new OperationException("必须将主监护人身份转让后才可以删除");
                    }
                }

                // Unlinks the role on the server using its company, role type, role and user ids.
                // A nonzero Ret throws with the server's message.
                APIResult result = await RoleBL.GetInstance().UnRelateRolesAsync(this.myRole.CompanyID, this.myRole.RoleTypeID,
                    this.myRole.RoleID, this.myRole.UserID);

                if (result.Ret != 0)
                {
                    throw new OperationException(result.Msg);
                }

                // Local data is refreshed before the toast and Finish, so the previous screen sees
                // the role removed.
                await UserBL.GetInstance().RefreshDataAfterDelRoleAsync(this.myRole, true);
                MsgToast.Builder(this).ShowIconToast("成功退出", MessageType.Succ);
                this.Finish();
            }
            catch (System.Exception err)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(err), MessageType.Info);
            }
            finally
            {
                // The progress dialog is hidden whether the exit succeeded or failed.
                if(dialog != null)
                {
                    dialog.Hide();
                }
            }
        }

        /// <summary>
        /// Navigates only when the arrow is visible, which InitUiValue sets for role type 12.
        /// </summary>
        void layoutRoot_Click(object sender, EventArgs e)
        {
            if(this.rightArrow.Visibility == ViewStates.Visible)
            {
                IntentUtil.RunToParentManager(this, this.myRole);
            }
        }

        public override void Finish()
        {
            base.Finish();
            // Called after base.Finish so the slide animation replaces the default exit
            // transition.
            OverridePendingTransition(Resource.Animation.slide_out_left, Resource.Animation.slide_in_left);
        }
    }
}
