/*
 * Lets the user add a new delivery address or edit or delete an existing one. InitData picks the
 * mode from the "id" intent extra: empty means add, otherwise the address is read from the local
 * store and copied into the fields. The region is chosen in a separate screen; OnActivityResult
 * keeps its id in regionId and shows its name in AreaTV. Saving runs checkValue, copies the fields
 * into model with setModel, then calls the add or update API depending on id. A nonzero Ret or any
 * exception becomes a toast and the screen stays open, while success finishes it.
 */
using System;


using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using Java.Lang;
using Android.Views;
using SELVADEX.BL;
using JG.AppCore;
using BasedComs.Droid.ToolTips;

namespace SELVADEX.APP
{
	[Activity(Label = "MineAdrAlterActivity",ScreenOrientation=Android.Content.PM.ScreenOrientation.Portrait)]
    public class MineAdrAlterActivity : BaseProtectedActivity
    {
        /// <summary>
        /// Request code passed to RunToSetRegion and matched in OnActivityResult; results under any
        /// other code are ignored.
        /// </summary>
        const int SelectAreaRequestCode = 11105;

        /// <summary>
        /// Address id as a string from the intent; null or empty means add mode, otherwise it is
        /// parsed with long.Parse for the lookup and for delete.
        /// </summary>
        public string id;
        /// <summary>
        /// Starts as an empty address and is replaced by the stored one in edit mode; setModel does
        /// not touch its id, so an update sends whatever identifying fields the loaded address
        /// already holds.
        /// </summary>
        UserAddress model = new UserAddress();
        Button del_bt;
        Button save_bt;
        HomeButton homeBtn;
        EditText NameET, MobileET, AddressET, PostalCodeET;
        TextView AreaTV;
        RelativeLayout AreaLL;

        /// <summary>
        /// Zero means no region chosen, which checkValue rejects; set from the loaded address or
        /// from the region picker.
        /// </summary>
        long regionId;

        /// <summary>
        /// FindViews must run before InitData, because InitData writes into the views it looks up.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.MineAdrAlter);
            FindViews();
            InitData();
        }
        public void FindViews()
        {
            NameET = FindViewById<EditText>(Resource.Id.Name_et);
            MobileET = FindViewById<EditText>(Resource.Id.Mobile_et);
            AddressET = FindViewById<EditText>(Resource.Id.Address_et);
            PostalCodeET = FindViewById<EditText>(Resource.Id.PostalCode_et);
            del_bt = FindViewById<Button>(Resource.Id.del_bt);
            del_bt.Click += del_bt_Click;
            save_bt = FindViewById<Button>(Resource.Id.save_bt);
            save_bt.Click += save_bt_Click;
            homeBtn = FindViewById<HomeButton>(Resource.Id.home_btn);
            homeBtn.Click += delegate { this.Finish(); };
            AreaTV = FindViewById<TextView>(Resource.Id.area_tv);
            AreaLL = FindViewById<RelativeLayout>(Resource.Id.areaLay);
            AreaLL.Click += delegate { selectArea(); };
        }
        /// <summary>
        /// Checks run in a fixed order and only the first failure is reported, e.g. name filled but
        /// mobile empty gives the mobile message and skips the rest. The mobile format is checked
        /// last, after the region, and the message from IsMobileNo is replaced by a fixed one.
        /// </summary>
        bool checkValue(out string msg)
        {
            bool isOk = true;
            msg = "";
            if (string.IsNullOrEmpty(NameET.Text))
            {
                isOk = false;
                msg = "收货人不能为空";
            }
            else if (string.IsNullOrEmpty(MobileET.Text))
            {
                isOk = false;
                msg = "手机号码不能为空";
            }
            else if (string.IsNullOrEmpty(AddressET.Text))
            {
                isOk = false;
                msg = "详细地址不能为空";
            }
            else if (string.IsNullOrEmpty(PostalCodeET.Text))
            {
                isOk = false;
                msg = "邮政编码不能为空";
            }
            else if (regionId == 0)
            {
                isOk = false;
                msg = "请选择区域";
            }
            else if (!UserBL.GetInstance().IsMobileNo(MobileET.Text, out msg))
            {
                isOk = false;
                msg = "手机号码不正确";
            }
            return isOk;
        }
        /// <summary>
        /// InitData makes this button visible only when id is set, so long.Parse gets the edited
        /// address id; a nonzero Ret is thrown so the server message reaches the same toast.
        /// </summary>
        async void del_bt_Click(object sender, EventArgs e)
        {
            try
            {
                var result = await UserBL.GetInstance().DelUserAddressAsync(long.Parse(id));
                if (result.Ret != 0)
                    throw new OperationException(result.Msg);
                MsgToast.Builder(this).ShowIconToast("删除地址成功");
                Finish();
            }
            catch (System.Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex));
            }
        }
        /// <summary>
        /// Validation failures and API errors are both thrown as exceptions so that one catch shows
        /// them as a toast and leaves the screen open.
        /// </summary>
        async void save_bt_Click(object sender, EventArgs e)
        {
            try
            {
                string msg = "";
                if (!checkValue(out msg))
                    throw new OperationException(msg);
                setModel();
                // An empty id means the screen was opened from the list footer, so a new address
                // is added instead of updating one.
                if (string.IsNullOrEmpty(id))
                {
                    APITResult<UserAddress> result = await UserBL.GetInstance().AddUserAddressAsync(model);
                    if (result.Ret != 0)
                        throw new OperationException(result.Msg);
                    MsgToast.Builder(this).ShowIconToast("新增地址成功");
                    Finish();
                }
                else
                {
                    APIResult result = await UserBL.GetInstance().UpdateUserAddressAsync(model);
                    if (result.Ret != 0)
                        throw new OperationException(result.Msg);
                    MsgToast.Builder(this).ShowIconToast("修改地址成功");
                    Finish();
                }
            }
            catch (System.Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex));
            }
        }
        void selectArea()
        {
            IntentUtil.RunToSetRegion(this, SelectAreaRequestCode);
        }
        /// <summary>
        /// A non-Ok result returns before the base call, so cancelling the picker keeps the region
        /// already chosen. A missing RegionIDKey gives 0, which checkValue then treats as no
        /// region.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            try
            {
                //如果为不匹配返回值，直接返回
                if (resultCode != Result.Ok) return;
                base.OnActivityResult(requestCode, resultCode, data);
                switch (requestCode)
                {
                    case SelectAreaRequestCode:
                        regionId = data.GetLongExtra("RegionIDKey", 0);
                        AreaTV.Text = data.GetStringExtra("RegionNameKey");
                        break;
                }
            }
            catch (System.Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex));
            }
        }
        /// <summary>
        /// The user id comes from the current logged-in user, and the region name is taken from the
        /// text AreaTV shows rather than from a separate field.
        /// </summary>
        private void setModel()
        {
            try
            {
                model.ConsigneeName = NameET.Text;
                model.ConsigneeMobile = MobileET.Text;
                model.ConsigneeAddress = AddressET.Text;
                model.ConsigneePostalCode = PostalCodeET.Text;
                model.UserID = AppData.Main.CurrUser.UserID;
                model.ConsigneeRegionID = regionId;
                model.ConsigneeRegionName = AreaTV.Text;
            }
            catch (System.Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex));
            }
        }
        /// <summary>
        /// When id is set the title and delete button switch to edit mode before the local lookup.
        /// </summary>
        public void InitData()
        {
            try
            {
                id = Intent.GetStringExtra("id");
                if (!string.IsNullOrEmpty(id))
                {
                    del_bt.Visibility = ViewStates.Visible;
                    homeBtn.titleText.Text = "修改地址";
                    // The address is read from the local store without a network call; if it is
                    // not found the fields stay empty.
                    model = UserBL.GetInstance().GetUserAddressLocal(long.Parse(id));
                    if (model != null)
                    {
                        setComponentByModel();
                    }
                }
                else
                {
                    homeBtn.titleText.Text = "新增地址";
                }
            }
            catch (System.Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex));
            }
        }
        /// <summary>
        /// Reverse of setModel; it also restores regionId so an edit that leaves the region alone
        /// still passes the region check.
        /// </summary>
        public void setComponentByModel()
        {
            try
            {
                NameET.Text = model.ConsigneeName;
                MobileET.Text = model.ConsigneeMobile;
                AreaTV.Text = model.ConsigneeRegionName;
                AddressET.Text = model.ConsigneeAddress;
                PostalCodeET.Text = model.ConsigneePostalCode;
                regionId = model.ConsigneeRegionID;
            }
            catch (System.Exception ex)
            {
                MsgToast.Builder(this).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex));
            }
        }
        /// <summary>
        /// Every close here goes through this, including the home button and finishing after save
        /// or delete, so the exit animation is always played.
        /// </summary>
        public override void Finish()
        {
            base.Finish();
            //Animation to leave
            OverridePendingTransition(Resource.Animation.open_main, Resource.Animation.close_next);
        }
    }
}
