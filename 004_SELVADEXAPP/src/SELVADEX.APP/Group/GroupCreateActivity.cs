/*
 * Creates a new contact group. It reads the company from an intent extra and starts a background
 * fetch of the staff group classifications. The user enters a name through a string input screen,
 * picks a classification through SelectGroupTypeActivity and toggles allow-join, and the results
 * come back through OnActivityResult. grpTypeJson is shared by the background fetch, the
 * selector's result and the selector's launch. The submit button validates the input, calls
 * ContactBL.AddGroupAsync, then opens the alter screen for the created group and closes this one.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using BasedComs.Droid.ToolTips;

using SELVADEX.BL;

using JG.AppCore;
using TaskEx = System.Threading.Tasks.Task;

namespace SELVADEX.APP
{
	[Activity(MainLauncher = false, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class GroupCreateActivity : Activity
    {
        private CheckBox yxjrCheck;//允许加入

        private HomeButton homeBtn;
        private TextView headerTitle;
        private TextView zumingLabel;
        private TextView zumingText;
        private TextView fenleiText;
        private TextView checkLabel;
        private Button commonBtn;
        private string groupPrefix;//班级 、 组

        /// <summary>
        /// Cached classification list as JSON. GetTypeListSilent fills it from a pool thread, a
        /// selector result replaces it, and it is handed to the selector when that opens; it stays
        /// empty until one of these sets it.
        /// </summary>
        private string grpTypeJson = "";

        private ContactGroupType groupType;//联系人组类型
        /// <summary>
        /// Stays null until a classification is picked; AddGroupAsync refuses to submit while it is
        /// null.
        /// </summary>
        private StaffGrpType fenleiType;//组分类
        private Company company;//机构

        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                base.OnCreate(savedInstanceState);
                SetContentView(Resource.Layout.group_self_defined);
                FindViews();
                InitUiValue();
            }
            catch (Exception ex)
            {
                AppUtil.LoadError(this, ex, "加载出错");
            }
        }

        /// <summary>
        /// Runs on the thread pool so OnCreate is not blocked. A non-zero Ret or an empty list
        /// throws inside and is caught there, leaving grpTypeJson unchanged with no message shown.
        /// </summary>
        private void GetTypeListSilent(long companyId)
        {
            System.Threading.ThreadPool.QueueUserWorkItem(async o =>
            {
                try
                {
                    var rlt = await PBBL.GetInstance().GetStaffGrpTypeAsync(companyId);
                    if (rlt == null || (rlt.Ret != 0))
                    {
                        throw new OperationException(rlt.Msg);
                    }
                    if ((rlt.Data == null) || (rlt.Data.Count <= 0))
                    {
                        throw new OperationException("未找到分类数据。");
                    }
                    // Serialized back to JSON so the list can travel to the selector as an intent
                    // string.
                    grpTypeJson = JsonHelper.GetJson<List<StaffGrpType>>(rlt.Data);
                }
                catch(Exception ex1)
                {
                }
            });
        }

        private void FindViews()
        {
            homeBtn = FindViewById<HomeButton>(Resource.Id.group_details_homeButton);
            headerTitle = FindViewById<TextView>(Resource.Id.group_details_headerTitle);

            yxjrCheck = FindViewById<CheckBox>(Resource.Id.group_details_checkBox);
            zumingLabel = FindViewById<TextView>(Resource.Id.group_details_zumingLabel);
            zumingText = FindViewById<TextView>(Resource.Id.group_details_zumingContent);
            fenleiText = FindViewById<TextView>(Resource.Id.group_details_fenleiContent);
            checkLabel = FindViewById<TextView>(Resource.Id.group_details_yxjr);
            commonBtn = FindViewById<Button>(Resource.Id.commonLoginBtn);
        }

        /// <summary>
        /// Throws OperationException when the extra is missing or parses to null; the catch in
        /// OnCreate reports it, and the background fetch never starts.
        /// </summary>
        private void InitUiValue()
        {
            string json = Intent.GetStringExtra("JsonDataStrKey");
            if (string.IsNullOrEmpty(json))
            {
                throw new OperationException("初始化数据失败");
            }
            company = JsonHelper.ParseFromJson<Company>(json);
            if (company == null)
            {
                throw new OperationException("初始化数据失败");
            }
            GetTypeListSilent(company.CompanyID);
            homeBtn.TitleString = GetString(Resource.String.groupManager);//分组管理

            // The type is fixed to OtherCustomGroup, so the prefix is always "组" here: the header
            // reads "创建组" and the name label "组名".
            groupType = ContactGroupType.OtherCustomGroup;
            if(groupType == ContactGroupType.ClassGroup)
            {
                groupPrefix = "班级";
            }
            else
            {
                groupPrefix = "组";
            }
            headerTitle.Text = "创建" + groupPrefix;
            zumingLabel.Text = groupPrefix + "名";//组名
            commonBtn.Text = headerTitle.Text;
        }

        /// <summary>
        /// Export makes this method reachable from onClick attributes in the layout; it dispatches
        /// on the ID of the clicked view and shows any exception as a toast.
        /// </summary>
        [Java.Interop.Export]
        public void OnView_Click(View v)
        {
            try
            {
                if (v.Id == Resource.Id.group_details_homeButton)
                {
                    Finish();
                }
                else if (v.Id == Resource.Id.group_details_zumingLayout)
                {
                    // The input screen returns under RequestStringCode, and OnActivityResult
                    // copies the entered text into zumingText.
                    IntentUtil.RunToAddStringActivity(this, headerTitle.Text, zumingLabel.Text, ActivityRequestCode.RequestStringCode, false, zumingText.Text, "请输入" +
                        groupPrefix + "名称");
                }
                else if (v.Id == Resource.Id.group_details_fenleiLayout)
                {
                    // 11008 is the request code that OnActivityResult checks; the current cached
                    // list goes along so the selector can use it.
                    SelectGroupTypeActivity.RunToSelectGroupType(this, company.CompanyID, 11008, grpTypeJson);
                }
                else if (v.Id == Resource.Id.group_details_yxjLayout)
                {
                    yxjrCheck.Checked = !yxjrCheck.Checked;
                }
                else if (v.Id == Resource.Id.commonLoginBtn)
                {
                    AddGroupAsync();
                }
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }

        /// <summary>
        /// Checks run in order: name not empty, name at most 20 characters, classification chosen.
        /// Only then does the progress dialog appear. Example: a 21-character name is rejected with
        /// a toast before any network call.
        /// </summary>
        private async void AddGroupAsync()
        {
            MsgDialog diag = null;
            try
            {
                if (string.IsNullOrEmpty(zumingText.Text))
                {
                    throw new OperationException("请输入" + groupPrefix + "名称");
                }
                if (zumingText.Text.Length > 20)
                {
                    throw new OperationException(groupPrefix + "的名称长度不能超过20个字符");
                }
                if (fenleiType == null)
                {
                    throw new OperationException("请选择分类");
                }
                diag = MsgDialog.Builder(this);
                diag.ShowProgress("正在添加分组...");
                // Sends the company ID, the fixed group type, the entered name, the chosen
                // classification ID and the allow-join flag.
                var rlt = await ContactBL.GetInstance().AddGroupAsync(company.CompanyID, groupType, zumingText.Text, fenleiType.StaffGroupTypeID, yxjrCheck.Checked);
                if ((rlt == null) || (rlt.Ret != 0))
                {
                    throw new OperationException(rlt.Msg);
                }
                MsgToast.ShowToast(this, "创建成功");
                // The created group from rlt.Data opens in the alter screen, and this activity
                // then finishes so Back does not return to the filled-in form.
                ContactGroupAlterActivity.RunContactGroupAlterActivity(this, company, rlt.Data);
                Finish();
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
            finally
            {
                // diag is still null when validation fails before the dialog is built; on any
                // other path the dialog is hidden after both success and failure.
                if (diag != null)
                {
                    diag.Hide();
                }
            }
        }
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            try
            {
                base.OnActivityResult(requestCode, resultCode, data);
                // Cancelled results are ignored, so earlier choices stay as they were.
                if (resultCode != Result.Ok)
                {
                    return;
                }
                if (requestCode == 11008)
                {
                    // Both extras are optional: a selected classification updates fenleiType and
                    // its label, and a returned list replaces the cache.
                    string json = data.GetStringExtra("JsonDataStrKey");
                    if (!string.IsNullOrEmpty(json))
                    {
                        fenleiType = JsonHelper.ParseFromJson<StaffGrpType>(json);
                        fenleiText.Text = fenleiType.StaffGroupTypeName;
                    }
                    string json2 = data.GetStringExtra("JsonDataStrKey2");
                    if (!string.IsNullOrEmpty(json2))
                    {
                        grpTypeJson = json2;
                    }
                    return;
                }
                if (requestCode == ActivityRequestCode.RequestStringCode)
                {
                    string name = data.GetStringExtra("StringExtraReturnKey");
                    // A null result becomes an empty string, which AddGroupAsync later rejects as
                    // a missing name.
                    zumingText.Text = name ?? "";
                }
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }
    }
}
