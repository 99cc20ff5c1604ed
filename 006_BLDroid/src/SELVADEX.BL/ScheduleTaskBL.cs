/*
 * Runs throttled background tasks for a logged-in user: fetching push confirmations, a daily
 * session directory update notice through PBBL, a daily cache timestamp, and getting or uploading
 * location. Each task compares DateTime.Now with its own Last...Time field, which starts at
 * DateTime.MinValue so that the first check passes. Every public method first calls CheckIsLogin.
 * DoScheduleTask runs three of the tasks in a fixed order under a Monitor lock on the shared
 * instance; the location methods and the unscheduled push fetch are called on their own.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using JG.AppCore;

namespace SELVADEX.BL
{
    public class ScheduleTaskBL : BLBase
    {
        static ScheduleTaskBL mScheduleTaskBL;

        public static ScheduleTaskBL GetInstance()
        {
            if (mScheduleTaskBL == null)
            {
                mScheduleTaskBL = new ScheduleTaskBL();
            }

            return mScheduleTaskBL;
        }

        /// <summary>
        /// Starting at MinValue makes the first interval or date comparison in each task succeed.
        /// </summary>
        public DateTime LastSDChangedTime = DateTime.MinValue;
        public DateTime LastClearCacheTime = DateTime.MinValue;
        public DateTime LastGetPushConfirmTime = DateTime.MinValue;
        public DateTime LastUploadLocationTime = DateTime.MinValue;
        public DateTime LastGetLocationTime = DateTime.MinValue;

        public ScheduleTaskBL()
        {
        }

        /// <summary>
        /// Requires a token with a positive UserID and a non-empty Token, and an IsFirstRun user
        /// setting other than "1". Any exception while reading these counts as not logged in.
        /// </summary>
        public static bool CheckIsLogin()
        {
            try
            {
                bool canDo = AppData.Main.UserToken != null
                    && AppData.Main.UserToken.UserID > 0 &&
                    (!String.IsNullOrEmpty(AppData.Main.UserToken.Token));
                if (canDo)
                {
                    bool isFirstRun = UserBL.GetInstance().GetUserSetting("IsFirstRun") == "1";
                    return canDo && (!isFirstRun);
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        public void DoScheduleTask()
        {
            try
            {
                if (!CheckIsLogin())
                {
                    return;
                }
                bool lockTaken = false;
                try
                {
                    // The lock is taken on the shared instance field, so concurrent DoScheduleTask
                    // calls run these steps one at a time.
                    Monitor.Enter(mScheduleTaskBL, ref lockTaken);
                    DoGetPushConfirm();
                    DoOvernightSDChanged();
                    DoClearCache();
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(mScheduleTaskBL);
                    }
                }
            }
            catch (Exception e)
            {
                Util.LogException("DoScheduleTask", e);
            }
        }

        void DoOvernightSDChanged()
        {
            // Compares calendar dates, so this fires on the first call after midnight rather than
            // 24 hours after the last run. For example, a run at 23:50 followed by a call at 00:05
            // the next day fires.
            if (DateTime.Now.Date > LastSDChangedTime.Date)
            {
                LastSDChangedTime = DateTime.Now;
                PBBL.GetInstance().SetOnSessionDirectoryUpdated(this, new SessionDirectoryArgs(null, DBState.Update));
                Util.ReportMsg("DoSDChanged");
            }
        }

        void DoClearCache()
        {
            // Unlike the date check above, this needs a full 24 hours of elapsed time since the
            // last run.
            if ((DateTime.Now - LastClearCacheTime).TotalSeconds >= 24 * 60 * 60)
            {
                LastClearCacheTime = DateTime.Now;
                Util.ReportMsg("DoClearCache");
            }
        }

        public async System.Threading.Tasks.Task<APITResult<List<BasePushMsg>>> DoGetPushConfirm()
        {
            if (!ScheduleTaskBL.CheckIsLogin())
            {
                return null;
            }
            APITResult<List<BasePushMsg>> apiResult = null;
            // Runs at most once every 5 minutes. The timestamp is set before the await, so a
            // failed fetch still waits out the interval. Returns null when the call is skipped or
            // throws.
            if ((DateTime.Now - LastGetPushConfirmTime).TotalSeconds >= 5 * 60)
            {

                try
                {
                    LastGetPushConfirmTime = DateTime.Now;
                    apiResult = await PushBL.GetInstance().ProcessPushConfirmListAsync();
                    Util.ReportMsg("DoGetPushConfirm" );
                }
                catch (Exception e)
                {
                    Util.ReportMsg("DoGetPushConfirm Exception:" + e.Message);
                }
            }
            return apiResult;
        }

        /// <summary>
        /// As an async void method it cannot be awaited, and its errors appear only through
        /// ReportMsg. It ignores the 5-minute interval and moves LastGetPushConfirmTime only on
        /// success, which pushes back the next scheduled fetch.
        /// </summary>
        public async void DoGetPushConfirmWithNoSchedule()
        {
            if (!ScheduleTaskBL.CheckIsLogin())
            {
                return;
            }
            try
            {
                APITResult<List<BasePushMsg>> apiResult = await PushBL.GetInstance().ProcessPushConfirmListAsync();
                // A non-OK return code is turned into an exception so that it goes through the
                // reporting path below.
                if (apiResult.Ret != (int)MsgRetCode.msgrcOK)
                {
                    throw new OperationException(apiResult.Msg);
                }
                LastGetPushConfirmTime = DateTime.Now;
            }
            catch (Exception e)
            {
                Util.ReportMsg("DoGetPushConfirm Exception:" + e.Message);
            }
        }

        public bool DoGetLocation()
        {

            if (!CheckIsLogin())
            {
                return false;
            }

            // The share-location setting must be exactly the string "True"; any other value,
            // including null, turns location off.
            bool needLocation = "True".Equals(UserBL.GetInstance().GetGlobalSetting(UserAppSettingKey.GetShareLocationKey() ?? ""));
            if (!needLocation)
            {
                return false;
            }

            // Returns true at most once every 10 minutes and records that time; it does not read a
            // location itself.
            if ((DateTime.Now - LastGetLocationTime).TotalSeconds >= 10 * 60)
            {
                LastGetLocationTime = DateTime.Now;
                Util.ReportMsg("DoGetLocation");
                return true;
            }

            return false;
        }

        /// <summary>
        /// Makes the same checks as DoGetLocation, without the interval and without updating a
        /// timestamp.
        /// </summary>
        public static bool IsLocationable()
        {
            if (!CheckIsLogin())
            {
                return false;
            }
            bool needLocation = "True".Equals(UserBL.GetInstance().GetGlobalSetting(UserAppSettingKey.GetShareLocationKey() ?? ""));
            return needLocation;
        }

        public async void DoUploadLocation()
        {
            if (!CheckIsLogin())
            {
                return;
            }

            if ("True".Equals(UserBL.GetInstance().GetGlobalSetting(UserAppSettingKey.GetShareLocationKey() ?? "")))
            {
                // Runs at most once every 30 minutes. The timestamp is set before the upload, so a
                // failed upload still waits the full interval.
                if ((DateTime.Now - LastUploadLocationTime).TotalSeconds >= 30 * 60)
                {
                    LastUploadLocationTime = DateTime.Now;
                    Util.ReportMsg("DoUploadLocation");

                    try
                    {
                        var userLoc = new UserLocation();
                        // Missing or empty coordinate settings become 0. A non-numeric value makes
                        // Double.Parse throw; the exception is reported below and the upload is
                        // skipped.
                        var latStr = UserBL.GetInstance().GetUserSetting("Latitude") ?? "0";
                        var lonStr = UserBL.GetInstance().GetUserSetting("Longitude") ?? "0";

                        userLoc.UserID = AppData.Main.CurrUser.UserID;
                        userLoc.Latitude = string.IsNullOrEmpty(latStr) ? 0 : Double.Parse(latStr);
                        userLoc.Longitude = string.IsNullOrEmpty(lonStr) ? 0 : Double.Parse(lonStr);
                        userLoc.Description = UserBL.GetInstance().GetUserSetting("LocationAddr") ?? "";

                        APIResult ret = await UserBL.GetInstance().SetUserLocationAsync(userLoc);
                        if (ret.Ret != (int)MsgRetCode.msgrcOK)
                        {
                            throw new OperationException(ret.Msg);
                        }
                    }
                    catch (Exception e)
                    {
                        Util.ReportMsg(e.Message);
                    }
                }
            }
        }

    }
}
