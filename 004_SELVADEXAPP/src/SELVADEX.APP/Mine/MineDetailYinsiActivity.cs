/*
 * Edits two privacy switches: whether others can find the user, and whether friends can recommend
 * the user. Both checkboxes start from locally cached server settings stored as "1" or "0". Clicks
 * from the layout's views arrive at OnView_Click, which closes, saves or toggles a row.
 * SaveSetting sends each setting whose checkbox differs from the cached value in its own awaited
 * call. The screen closes with a toast only if at least one change was saved.
 */
using System;

using Android;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using SELVADEX.BL;
using JG.AppCore;

namespace SELVADEX.APP
{
    [Activity(ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class MineDetailYinsiActivity : BaseProtectedActivity
    {
        CheckBox findMeCheck, recommendCheck;
        /// <summary>
        /// Load failures are passed to AppUtil.LoadError with a message instead of a local dialog.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                base.OnCreate(savedInstanceState);
                SetContentView(Resource.Layout.MineDetailYinSi);
                FindViews();
            }
            catch (Exception ex)
            {
                AppUtil.LoadError(this, ex, "加载出错");
            }
        }

        void FindViews()
        {
            string settingValue = null;
            this.findMeCheck = FindViewById<CheckBox>(Resource.Id.minedetailyinsi_Findme);
            settingValue = UserBL.GetInstance().GetUserSeverSettingLocal(UserSettingKeyType.CanSearchToMe);
            // Only the exact string "1" checks the box; "0" or any other value leaves it
            // unchecked.
            this.findMeCheck.Checked = settingValue.Equals("1")?true:false;
            this.recommendCheck = FindViewById<CheckBox>(Resource.Id.minedetailyinsi_recommend);
            settingValue = UserBL.GetInstance().GetUserSeverSettingLocal(UserSettingKeyType.CanRecommendByFriends);
            this.recommendCheck.Checked = settingValue.Equals("1") ? true : false;
        }

        /// <summary>
        /// Export makes this method callable from Java by name, so layout views can route their
        /// clicks here instead of subscribing in code.
        /// </summary>
        [Java.Interop.Export]
        public void OnView_Click(View v)
        {
            try
            {
                // The branches depend on the view id. Tapping a whole row layout flips its
                // checkbox, so the row works as a larger hit area than the box itself.
                if (v.Id == Resource.Id.minedetailyinsi_homeBtn)
                {
                    Finish();
                }
                else if (v.Id == Resource.Id.minedetailyinsi_okBtn)
                {
                    SaveSetting();
                }
                else if (v.Id == Resource.Id.minedetailyinsi_findme_layout)
                {
                    this.findMeCheck.Checked = !this.findMeCheck.Checked;
                }
                else if (v.Id == Resource.Id.minedetailyinsi_recommend_layout)
                {
                    this.recommendCheck.Checked = !this.recommendCheck.Checked;
                }
            }
            catch (Exception ex)
            {
                BasedComs.Droid.ToolTips.MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), BasedComs.Droid.ToolTips.MessageType.Info);
            }
        }

        /// <summary>
        /// async void, so the caller in OnView_Click does not wait; every exception must therefore
        /// be handled inside this method.
        /// </summary>
        private async void SaveSetting()
        {
            BasedComs.Droid.ToolTips.MsgDialog dlg = BasedComs.Droid.ToolTips.MsgDialog.Builder(this);
            dlg.ShowProgress("正在保存设置");
            try
            {
                bool isRefreshUserInfo = false;
                // A setting is sent only when the checkbox disagrees with the cached value. For
                // example, cached "1" with the box unchecked sends "0", while an unchanged box
                // sends nothing.
                if (this.findMeCheck.Checked != UserBL.GetInstance().GetUserSeverSettingLocal(UserSettingKeyType.CanSearchToMe).Equals("1"))
                {
                    UserSettingServer setting = new UserSettingServer()
                    {
                        KeyType = UserSettingKeyType.CanSearchToMe,
                        KeyValue = this.findMeCheck.Checked ? "1" : "0"
                    };
                    APIResult setRet = await UserBL.GetInstance().SetUserSeverSettingAsync(setting);
                    if (setRet.Ret != APIResult.ResultSuccess)
                    {
                        // If the first setting succeeded and the second fails, the first stays
                        // saved on the server. The toast shows only the second failure.
                        throw new OperationException(setRet.Msg);
                    }
                    isRefreshUserInfo = true;
                }
                if (this.recommendCheck.Checked != UserBL.GetInstance().GetUserSeverSettingLocal(UserSettingKeyType.CanRecommendByFriends).Equals("1"))
                {
                    UserSettingServer setting = new UserSettingServer()
                    {
                        KeyType = UserSettingKeyType.CanRecommendByFriends,
                        KeyValue = this.recommendCheck.Checked?"1":"0"
                    };
                    APIResult setRet = await UserBL.GetInstance().SetUserSeverSettingAsync(setting);
                    if (setRet.Ret != APIResult.ResultSuccess)
                    {
                        throw new OperationException(setRet.Msg);
                    }
                    isRefreshUserInfo = true;
                }
                // True only if at least one setting was sent and accepted. With no change the
                // dialog just hides and the screen stays open without a toast.
                if (isRefreshUserInfo)
                {
                    Finish();
                    // The toast uses this activity as its context even though Finish has already
                    // been requested.
                    BasedComs.Droid.ToolTips.MsgToast.ShowToast(this, "保存成功");
                }
            }
            catch (Exception ex)
            {
                BasedComs.Droid.ToolTips.MsgToast.Builder(this).ShowIconToast(ex.GetExceptionMsg(), BasedComs.Droid.ToolTips.MessageType.Info);
            }
            finally
            {
                dlg.Hide();
            }
        }

        /// <summary>
        /// Used by the home button and by a successful save, so both close with the same animation.
        /// </summary>
        public override void Finish()
        {
            base.Finish();
            OverridePendingTransition(Resource.Animation.zhuansanjin, Resource.Animation.zhuansanchu2);
        }
    }
}
