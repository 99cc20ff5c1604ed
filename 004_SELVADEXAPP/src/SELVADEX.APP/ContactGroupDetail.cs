/*
 * Group-detail screen built on the shared group base. The group name is shown read-only, the
 * bottom button is styled as a delete button, and both an add button and a minus button are placed
 * in the footer of the avatar strip. Pressing the bottom button opens an input dialog that asks
 * for the product password.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Text.Method;
using Android.Views;
using Android.Widget;
using BasedComs.Droid.ToolTips;
using SELVADEX.BL;

namespace SELVADEX.APP
{
    [Activity(Label = "CreateContactGroup", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ContactGroupDetailActivity : ContactGroupBaseActivity
    {
        protected override void InitValue()
        {
            groupNameInput.SwitchEditable(false);
            commonBtn.Text = "删除组";
            commonBtn.SetBackgroundResource(Resource.Drawable.floating_del_button);
            AddAddImgView(Resource.Drawable.icon_add, ScrollAddFooterClick);
            AddMinusView(Resource.Drawable.icon_add, ScrollMinusFooterClick);
        }

        private void ScrollMinusFooterClick(object sender, EventArgs e) //移出组
        {
            MsgToast.ShowToast(this, "dianjia l -");
        }

        private void ScrollAddFooterClick(object sender, EventArgs e)
        {
            MsgToast.ShowToast(this, "dianjia l +");
        }

        protected override void FenNeiClickHandle() {
           
        }

        protected override void XueShengClickHandle() {
        }

        protected override void JiaZhangClickHandle() {
        }

        protected override void QRCodeClickHanldle() {
        }

        protected override void Z2byzmClickHanldle() {
        }

        protected override void YqmChangeClickHanldle() {
        }

        protected override void BottomBtnClickHanldle() {
            InputDialogBuilder iBuilder = new InputDialogBuilder(this);
            // The password transformation masks the characters typed into the dialog's field.
            iBuilder.GetInputEditText().TransformationMethod = (PasswordTransformationMethod.Instance);
            iBuilder.Show("删除组", "输入" + (ConstDefine.ProductName) + "密码才可解散组", (ucPsg) =>
            {
                try
                {
                    MsgToast.ShowToast(this, "密码已输入");
                }
                catch (Exception ex)
                {

                }
                
                
            }, string.Format("请输入{0}密码", ConstDefine.ProductName), false, true, null);
        }
    }
}
