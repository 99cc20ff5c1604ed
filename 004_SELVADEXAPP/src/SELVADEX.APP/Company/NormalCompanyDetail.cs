/*
 * Shows a company's details with the "more" button, the name arrow and the initiator row hidden.
 * It also chooses what the bottom area shows from a boolean intent extra and the company's type.
 * In join mode, a Member company gets a "join" button. Any other company type gets a red notice
 * and no button. Outside join mode, both the button and the list area are hidden. An exported
 * click handler opens GroupCardListActivity for this company.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Views.InputMethods;
using SELVADEX.BL;
using BasedComs.Droid.ToolTips;
using JG.AppCore;
using Android.Graphics;


namespace SELVADEX.APP
{
    [Activity(Label = "My Activity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class NormalCompanyDetail : BaseCompanyDetail
    {
        /// <summary>
        /// Defaults to false when the intent has no "BooleanKey" extra. Because OnCreate calls
        /// InitExtraData before InitUiValue, the flag is set by the time InitCommonBtnState reads
        /// it.
        /// </summary>
        bool isShowJoin;//是否切换到了加入机构显示模式;

        //初始化额外的数据
        protected override void InitExtraData()
        {
            // The base call runs first so that company is parsed. If it throws, the flag is never
            // read and OnCreate's catch handles the error.
            base.InitExtraData();
            isShowJoin = Intent.GetBooleanExtra("BooleanKey", false);
        }

        //初始化ui状态
        protected override void InitUiState()
        {
            moreBtn.Visibility = ViewStates.Gone;//调整按钮布局不可见
            jgmArrow.Visibility = ViewStates.Invisible;//调整机构名箭头不可见

            fqLayout.Visibility = ViewStates.Gone;//调整发起人布局不可见

            InitCommonBtnState();
        }

        //初始化通用按钮的状态
        void InitCommonBtnState()
        {
            if (isShowJoin)
            {
                unionListLayout.Visibility = ViewStates.Gone;
                //加入机构
                if (company.CompanyType == CompanyType.Member)
                {
                    commonBtn.Text = "加入";
                    unionListLayout.Visibility = ViewStates.Gone;//调整机构列表布局不可见
                    commonBtn.Visibility = ViewStates.Visible;//调整通用按钮布局可见
                }
                else
                {
                    unionListLayout.Visibility = ViewStates.Visible;//调整机构列表布局可见    
                    // The list area is made visible but its list view is hidden, so only the red
                    // bottom text appears.
                    listView.Visibility = ViewStates.Gone;
                    bottomText.Text = "由于安全限制，该机构不允许自主加入，请联系机构管理员。";
                    bottomText.SetTextColor(Color.Red);
                    commonBtn.Visibility = ViewStates.Gone;//调整通用按钮布局不可见
                }
            }
            else
            {
                commonBtn.Visibility = ViewStates.Gone;//调整通用按钮布局不可见
                unionListLayout.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Export lets Java reach the method by name, which an onClick-style handler needs. The
        /// handler does not check which view was clicked, so every view wired to it opens the group
        /// card list with the company id.
        /// </summary>
        [Java.Interop.Export()]
        public void OnView_Click(View v)
        {
            try
            {
                Android.Content.Intent intent = new Intent(this, typeof(GroupCardListActivity));
                intent.PutExtra("CompanyIDKey", company.CompanyID);
                StartActivity(intent);
            }
            catch (Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }
    }
}
