/*
 * Static helpers that open the app's info screens and handle two toggle buttons on an info item.
 * Each launcher puts values such as company id and role id into an Intent under string keys like
 * "CompanyIDKey" and "RoleIdKey", and the target activity must read them back under the same keys.
 * Sending runs from RunSendInfoWithoutKemu to RunSendInfoWithKemu to RunSendInfo, which passes the
 * Info built by InfoBL to InfoSendActivity as JSON. The two async handlers disable their CheckBox
 * while the server call runs, set its checked state back on failure, and enable it again in
 * finally.
 */
using Android.App;
using Android.Content;
using System;
using Android.Graphics.Drawables;
using Android.Graphics;
using Android.Util;
using JG.AppCore;
using System.Threading.Tasks;
using Android.Widget;
using SELVADEX.BL;

namespace SELVADEX.APP
{
    public class InfoUtil
    {
        public static void RunInfoActivity(Context context, long companyId, long roleId, SDType sdType, string title)
        {
            var intent = new Intent(context, typeof(InfoActivity));
            intent.PutExtra("CompanyIDKey", companyId);
            intent.PutExtra("RoleIdKey", roleId);
            // The enum is stored as an int, so the receiving activity has to cast it back to
            // SDType.
            intent.PutExtra("SDTypeKey", (int)sdType);
            intent.PutExtra("TitleKey", title);
            context.StartActivity(intent);
        }

        public static void RunSendInfoWithKemu(Context context, Int16 infoTypeid,string infoTypeName, long companyId, long roleId, String subjectName = "", string infoJson = "")
        {

            // If infoJson is null or empty, the content that CreateNewInfo set is kept; otherwise
            // the content parsed from the JSON replaces it.
            var info = InfoBL.GetInstance().CreateNewInfo(companyId, infoTypeid, roleId, subjectName);
            if (!string.IsNullOrEmpty(infoJson))
            {
                var infocontent = ContentBL.GetInfoContentFromJson(infoJson);
                info.InfoContent = infocontent;
            }
            // This is set after any JSON content is applied, so the passed infoTypeName is the
            // value that gets sent.
            info.InfoTypeName = infoTypeName;
            
            RunSendInfo(context, info);
        }
        public static void RunSendInfo(Context context, Info info)
        {
            var intent = new Intent(context, typeof(InfoSendActivity));
            // The whole Info goes across as one JSON string, so InfoSendActivity must parse it in
            // the format ContentBL produces.
            intent.PutExtra("InfoDataKey", ContentBL.GetJsonFromInfo(info));
            context.StartActivity(intent);
            // OverridePendingTransition exists only on Activity, so a plain Context starts the
            // screen without the slide animation.
            if (context is Activity)
            {
                var activity = (Activity)context;
                activity.OverridePendingTransition(Resource.Animation.anim_right_in2,
                       Resource.Animation.anim_right_out2);
            }
        }

        /// <summary>
        /// 无科目
        /// </summary>
        /// <param name="context"></param>
        /// <param name="infotype"></param>
        /// <param name="companyId"></param>
        /// <param name="infoJson"></param>
        public static void RunSendInfoWithoutKemu(Context context, InfoType infotype, long companyId,long roleId,int requestId=11101, string infoJson = "")
        {

            // Type 3 opens the teaching-task picker instead of the send screen, and infoJson is
            // not passed on. The cast requires context to be an Activity, otherwise it throws
            // InvalidCastException. requestId, 11101 by default, is the code the caller's
            // OnActivityResult will receive.
            if (infotype.InfoTypeID == 3)
            {
                RunToSelectTeachTask((Activity)context, requestId,companyId, roleId, "");
            }
            else
            {
                RunSendInfoWithKemu(context, infotype.InfoTypeID, infotype.InfoTypeName, companyId,roleId, "", infoJson);
            }
        }

        /// <summary>
        /// 跳转到备课(备课)
        /// </summary>
        /// <param name="activity"></param>
        /// <param name="requestCode"></param>
        public static void RunToSelectTeachTask(Activity activity, int requestCode,long companyID,long RoleId,string infoJson = "")
        {
            var intent = new Intent(activity, typeof(TeachTaskActivity));
            intent.PutExtra("CompanyIDKey", companyID);
            intent.PutExtra("RoleIdKey", RoleId);
            // Started for a result so that the chosen task comes back to the calling activity
            // under requestCode.
            activity.StartActivityForResult(intent, requestCode);
            activity.OverridePendingTransition(Resource.Animation.anim_right_in2,
                    Resource.Animation.anim_right_out2);
        }

        /// <summary>
        /// Unlike the overload above, this one adds no company or role extras and no transition.
        /// </summary>
        public static void RunToSelectTeachTask(Activity activity, int requestCode)
        {
            var intent = new Intent(activity, typeof(TeachTaskActivity));
            activity.StartActivityForResult(intent, requestCode);
        }
        /// <summary>
        /// 跳转到栏目选择
        /// </summary>
        /// <param name="context"></param>
        /// <param name="companyID"></param>
        /// <param name="RoleId"></param>
        /// <param name="infoJson"></param>
        public static void RunToSelectInfoType(Context context,long companyID,long RoleId,string infoJson="")
        {
            var intent = new Intent(context, typeof(InfoTypeActivity));
            intent.PutExtra("CompanyIDKey", companyID);
            intent.PutExtra("RoleIdKey", RoleId);
            // The key is left out when there is no JSON, so the receiver sees a missing extra
            // rather than an empty string.
            if (!string.IsNullOrEmpty(infoJson))
            {
                intent.PutExtra("InfoDataKey", infoJson);
            }
            context.StartActivity(intent);
        }

        /// <summary>
        /// Builds the same intent for the same activity as RunToSelectInfoType.
        /// </summary>
        public static void RunToSelectInfoTypeByForword(Context context, long companyID, long RoleId, string infoJson = "")
        {
            var intent = new Intent(context, typeof(InfoTypeActivity));
            intent.PutExtra("CompanyIDKey", companyID);
            intent.PutExtra("RoleIdKey", RoleId);
            if (!string.IsNullOrEmpty(infoJson))
            {
                intent.PutExtra("InfoDataKey", infoJson);
            }
            context.StartActivity(intent);
        }


        public static void RunToInfoDetailActivity(Context context,long companyId,long roleId,long infoId)
        {

            var intent = new Intent(context, typeof(InfoDetailActivity));
            intent.PutExtra("CompanyIDKey", companyId);
            intent.PutExtra("RoleIdKey", roleId);
            intent.PutExtra("InfoIDKey", infoId);
            context.StartActivity(intent);

            // The animation is applied only when the caller is an Activity, as in RunSendInfo.
            if (context is Activity)
            {
                var activity = (Activity)context;
                activity.OverridePendingTransition(Resource.Animation.anim_right_in2,
                       Resource.Animation.anim_right_out2);
            }

        }




        public static async Task<APITResult<InfoFavor>> ZanEventHandler(CheckBox zanBtn,Info info, long roleId)
        {
            zanBtn.Enabled = false;
            // Checked already reflects the user's tap: true means add the like, false means remove
            // it using info.MyInfoFavorID.
            bool selected = zanBtn.Checked;
            try
            {
                if (selected)
                {
                    // If this lookup returns null, reading RoleTypeID throws, and the catch
                    // handles it like any other failure.
                    var role = RoleBL.GetInstance().GetUserRoleByRoldId(info.CompanyID, roleId);
                    var result= await InfoBL.GetInstance().AddInfoFavorAsync(info, info.CompanyID, info.InfoID, roleId, role.RoleTypeID);
                    // A nonzero Ret becomes an exception, so every failure goes through the single
                    // catch that logs it, restores the box and returns Ret 5 with the message.
                    if (result.Ret!=0)
                    {
                        throw new OperationException(result.Message);
                    }
                    return result;
                    
                }
                else
                {
                    var result= await InfoBL.GetInstance().DelInfoFavorAsync(info, info.CompanyID, info.InfoID, roleId, info.MyInfoFavorID);
                    if (result.Ret!=0)
                    {
                        throw new OperationException(result.Message);
                    }
                    // Ret can only be 0 here, because a null Ret also fails the != 0 test above,
                    // so .Value does not throw. The result carries no data.
                    var apiResult = new APITResult<InfoFavor>(result.Ret.Value, result.ErrCode, result.Message, null, "");
                    return  apiResult;
                 
                }
            }
            catch (Exception ex)
            {
                Util.LogException("赞或取消赞出现异常", ex);
                zanBtn.Checked = !selected;
                return new APITResult<InfoFavor>(5, 0,ExceptionUtil.GetExceptionMsg(ex),null,"");
                
            }
            finally
            {
                // Runs on success and on failure, so the button is never left disabled.
                zanBtn.Enabled = true;
            }
        }

        public static async Task<APIResult> FavorEventHandler(CheckBox favBtn, Info info, Int64 roleId)
        {
            favBtn.Enabled = false;
            // Starts at Ret 5. A successful branch overwrites Ret with the server's 0, so a
            // failure returns 5 with the message set in the catch.
            var result = new APIResult(5,1,"");

            var cmt= favBtn.Text;
            bool selected = favBtn.Checked;
            try
            {
                if (selected)
                {
                    // MyFavoriteID is the local record of an existing favorite. Example: with 0,
                    // checking adds a favorite and stores the server's FavoriteID. A later uncheck
                    // deletes that id and resets it to 0, and a repeated add or delete is rejected
                    // by these guards.
                    if (info.MyFavoriteID > 0)
                    {
                        throw new OperationException("收藏失败，数据错误");
                    }
                    var favorite = PBBL.GetInstance().CreateNewFavorite(roleId, UXSceneType.INFO, info.InfoID, info.SendUserID, info.CompanyID,info.SendRoleTypeID,info.SendRoleID, info.InfoContent);
                    var apiResult = await PBBL.GetInstance().AddFavoriteAsync(info,favorite ,info.CompanyID, info.InfoID);
                    if (apiResult.Ret != 0)
                    {
                        throw new OperationException(apiResult.Message);
                    }
                    info.MyFavoriteID = apiResult.Data.FavoriteID;
                    result.Ret = apiResult.Ret;
                }
                else
                {
                    if (info.MyFavoriteID <= 0)
                    {
                        throw new OperationException("取消收藏失败，数据错误");
                    }
                    var apiResult = await PBBL.GetInstance().DelFavoriteAsync(info,info.CompanyID, info.MyFavoriteID, info.InfoID);
                    if (apiResult.Ret != 0)
                    {
                        throw new OperationException(apiResult.Message);
                    }
                    info.MyFavoriteID = 0;
                    result.Ret = apiResult.Ret;
                }
                return result;
            }
            catch (Exception ex)
            {
                // Unlike ZanEventHandler, this does not log. Ret stays 5 because it is only
                // assigned after a successful call.
                result.Message  = ExceptionUtil.GetExceptionMsg(ex);
                favBtn.Checked = !selected;
                return result;
                
            }
            finally
            {
                favBtn.Enabled = true;
            }
        }





        public static void UpdateViewText(TextView tv,int count,string defaultStr)
        {
            // Positive counts are shown as digits, and zero or negative counts show defaultStr.
            // For example, 3 gives "3" and 0 gives defaultStr.
            tv.Text = count > 0 ? "" + count : defaultStr;
        }

        /// <summary>
        /// Both defaults are the same string, so callers must pass different values to see the text
        /// change.
        /// </summary>
        public static void UpdateViewText(bool isTrue, TextView tv, string trueStr="收藏", string falseStr="收藏")
        {
            tv.Text = isTrue ? trueStr : falseStr;
        }
    }
    
}
