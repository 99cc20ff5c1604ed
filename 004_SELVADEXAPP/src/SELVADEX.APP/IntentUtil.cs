/*
 * Opens the app's screens, plus a few system activities, by building Android intents. Most methods
 * follow the same steps: create an explicit Intent for the target activity type, attach extras,
 * start it, and often apply the right_in/no_change slide animation. Extras are either primitives
 * or objects serialized to JSON through JsonHelper or ContentBL, keyed mostly by KeyString
 * constants. Methods that call StartActivityForResult hand the result back to the calling
 * Activity's OnActivityResult under the given request code, so callers must match those codes,
 * including the constants declared here. The class keeps no state of its own; the multi-image
 * picker limit goes through the shared MISBL instance, and the home launch queues background work
 * on the thread pool.
 */
using System;
using System.Linq;
using Android.Content;
using Android.Support.V4.App;
using Android.Util;
using Android.Graphics;
using Android.Net;
using Android.Provider;
using Android.Text;
using System.IO;
using Java.IO;
using Uri = Android.Net.Uri;


namespace SELVADEX.APP
{
    /// <summary>
    /// IntentUtil
    /// </summary>
    public class IntentUtil
    {
        /// <summary>
        /// Request codes come back in OnActivityResult, so values that can share a caller are kept
        /// distinct (100–107 across these constants and ForwardStatus) to let one handler tell the
        /// results apart.
        /// </summary>
        public const int RequestCodeCamera = 100;
        public const int RequestCodeAlbums = 101;
        public const int RequestcodeCrop = 102;

        /// <summary>
        /// Declared as a constant next to the other image codes, but no method here uses it.
        /// </summary>
        public const int RequestcodMulti = 103;

        /// <summary>
        /// Used by RunToSetItemGroup, so a caller's OnActivityResult sees 107 when the group-name
        /// input screen returns.
        /// </summary>
        public const int RequestCodeSetItemGroup = 107;

        /// <summary>
        /// 浏览器转发、选图、拍照的请求码
        /// </summary>
        public enum ForwardStatus
        {
            /// <summary>
            /// These values fill 104–106, the gap between the constants above (100–103) and
            /// RequestCodeSetItemGroup (107), so no two request codes in this class share a number.
            /// </summary>
            UXBrowerForward = 104,
            PickPictureForResult = 105,
            TakePictureForResult = 106
        }

        /// <summary>
        /// 加好友后对方的好友关系状态(UserFriend.Status)：已将其列入黑名单
        /// </summary>
        public enum DeleteFriendState
        {
            /// <summary>
            /// This is the enum's only member, and its value is -2.
            /// </summary>
            黑名单 = -2
        }

        #region 扫描二维码

        /// <summary>
        /// qrStr and qrTip are attached only when non-empty, so the receiver sees the key as absent
        /// rather than as an empty string. headpic is always attached, even with its default "".
        /// </summary>
        public static void RunQRCodeActivity(Context context, string title,string backStr ,string qrStr, string headpic="", string qrTip="")
        {
            Intent intent = new Intent(context, typeof(QRCodeActivity));

            intent.PutExtra(KeyString.TitleKey, title);
            intent.PutExtra(KeyString.BackStringKey, backStr);

            if (!string.IsNullOrEmpty(qrStr))
            {
                intent.PutExtra(KeyString.JsonDataStrKey, qrStr);
            }

            intent.PutExtra(KeyString.StringLabelKey, headpic);

            if (!string.IsNullOrEmpty(qrTip))
            {
                intent.PutExtra(KeyString.StringLabelKey2, qrTip);
            }


            // StartActivity works with any Context, but OverridePendingTransition is an Activity
            // member, so the animation is applied only when the context really is an Activity.
            context.StartActivity(intent);

            if (context is Android.App.Activity)
                ((Android.App.Activity)context).OverridePendingTransition(Resource.Animation.right_in, Resource.Animation.no_change);
        }
        #endregion

        #region 获取所有关系列表
        /// <summary>
        /// 获取所有关系列表
        /// </summary>
        public static void RunGetRelationShipActivity(Android.App.Activity context, int requestCode)
        {
            // The context must be an Activity because StartActivityForResult is only defined
            // there; the chosen item returns to that Activity's OnActivityResult with requestCode.
            Intent intent = new Intent(context, typeof(RelationShipActivity));

            context.StartActivityForResult(intent, requestCode);

            context.OverridePendingTransition(Resource.Animation.right_in, Resource.Animation.no_change);
        }
        #endregion


        #region 主界面
        /// <summary>
        /// start the home
        /// </summary>
        /// <param name="context">the other user context</param>
        public static void StartHomeActivity(Context context)
        {
            // The home screen is started first, and then a background job is queued without
            // waiting for it, so the launch is not held up by ScheduleTaskBL work.
            Intent intent = new Intent(context, typeof(HomeActivity));

            context.StartActivity(intent);

            (context as Android.App.Activity).OverridePendingTransition(Resource.Animation.right_in, Resource.Animation.no_change);

            // Any exception inside the work item is caught and dropped. In .NET an unhandled
            // exception on a thread-pool thread ends the process, so without the catch a failure
            // here would bring the app down.
            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(O =>
            {
                try
                {
                    SELVADEX.BL.ScheduleTaskBL.GetInstance().DoGetPushConfirmWithNoSchedule();
                }
                catch
                {

                }
            })
            );
        }

        #endregion

        #region 启动引导页
        /// <summary>
        /// Starts the guide screen with no extras and no transition override.
        /// </summary>
        public static void StartGuidActivity(Context context)
        {
            Intent intent = new Intent(context, typeof(GuidActivity));

            context.StartActivity(intent);
        }
        #endregion

        #region 打开添加好友界面
        /// <summary>
        /// 从搜索 添加联系人
        /// </summary>
        /// <param name="context"></param>
        public static void RunContactAddBySearchActivity(Context context)
        {
            Intent intent = new Intent(context, typeof(ContactAddBySearchActivity));
            context.StartActivity(intent);
        }
        #endregion

        #region 添加好友添加群成员
        /// <summary>
        /// 从创建群成员 添加联系人进群
        /// </summary>
        /// <param name="context"></param>
        public static void RunContactAddNewPerson2Group(Context context, string name, string phoNo)
        {
            // Name and phone number pass as two string extras; no request code is used, so nothing
            // is returned to the caller.
            Intent intent = new Intent(context, typeof(AddNewPerson2Group));

            intent.PutExtra(KeyString.UserNameKey, name);
            intent.PutExtra(KeyString.PhoneNoKey, phoNo);

            context.StartActivity(intent);
        }
        #endregion

        #region view photo

        public static void StartPhotoBrowser(Context context, ScanEntity scanEntity)
        {
            // Returns without starting anything when the entity is null, has a null DataList or
            // has an empty DataList, so the browser is never opened with nothing to show.
            if (scanEntity == null || scanEntity.DataList == null || scanEntity.DataList.Any() == false)
            {
                return;
            }

            Intent intent = new Intent(context, typeof(PhotoBrowserActivity));

            // The whole ScanEntity travels as one JSON string under JsonDataStrKey, and the
            // receiving activity has to deserialize it back to the same type.
            string jsonData = SELVADEX.BL.JsonHelper.GetJson<ScanEntity>(scanEntity);
            intent.PutExtra(KeyString.JsonDataStrKey,jsonData);

            context.StartActivity(intent);
        }
        #endregion 

        #region start to friends validation

        /// <summary>
        /// Takes an Activity, but only StartActivity is used, so no result comes back and no
        /// transition is applied.
        /// </summary>
        public static void RunToFriendsValidationActivity(Android.App.Activity context)
        {
            Intent intent = new Intent(context, typeof(AddFriendsList));

            context.StartActivity(intent);
        }

      

        #endregion

        #region 未审批用户列表

        public static void RunToUnApprovedListActivity(Android.App.Activity context)
        {
            Intent intent = new Intent(context, typeof(UnApprovedListActivity));

            context.StartActivity(intent);
        }
        #endregion 

        #region 登陆页面
        /// <summary>
        /// run to login activity
        /// </summary>
        /// <param name="context">the other user context</param>
        public static void RunToLoginActivity(Context context, string userCode = "",string loginType="",string loginTypeStr="", ActivityFlags flag= ActivityFlags.ClearTop)
        {
            // Defaults to ActivityFlags.ClearTop, so when a LoginActivity is already in the task,
            // the activities above it are removed instead of a new copy being stacked on top.
            Intent intent = new Intent(context, typeof(LoginActivity));
            //清理上次登录的记录
            intent.AddFlags(flag);

            // Null arguments are replaced with "" so each of the three string extras is always
            // present and non-null for the receiver.
            intent.PutExtra(KeyString.UserNameKey, userCode ?? "");
            intent.PutExtra(KeyString.LoginType, loginType ?? "");
            intent.PutExtra(KeyString.LoginTypeStr, loginTypeStr ?? "");
            context.StartActivity(intent);
            (context as Android.App.Activity).OverridePendingTransition(Resource.Animation.right_in, Resource.Animation.no_change);
        }

        /// <summary>
        /// Forwards a whole Bundle instead of single extras; with a null bundle the login screen
        /// starts with no extras and no added flags.
        /// </summary>
        public static void RunToLoginActivity(Android.App.Activity activity, Android.OS.Bundle mBundle)
        {
            Intent intent = new Intent(activity, typeof(LoginActivity));
            if (mBundle != null)
            {
                intent.PutExtras(mBundle);
            }
            activity.StartActivity(intent);
            activity.OverridePendingTransition(Resource.Animation.right_in, Resource.Animation.no_change);
        }
        #endregion

        #region 跳转到搜索驾校界面
        /// <summary>
        /// run to search school activity
        /// </summary>
        /// <param name="context">the other user context</param>
        public static void RunToSearchSchoolActivity(Android.App.Activity context, int requestCode)
        {
            // Opens the search screen without input data; the selection returns under requestCode.
            Intent intent = new Intent(context, typeof(SearchInstitutionActivity));

            context.StartActivityForResult(intent, requestCode);

            context.OverridePendingTransition(Resource.Animation.right_in, Resource.Animation.no_change);
        }

        /// <summary>
        /// masterCompanyJson is always attached, even when null or empty. selectedJson is added
        /// under JsonDataStrKey2 only when non-empty, so the receiver can tell "nothing
        /// preselected" by the missing key.
        /// </summary>
        public static void RunToSearchSchoolActivity(Android.App.Activity context, int requestCode, string masterCompanyJson, string selectedJson ="")
        {
            Intent intent = new Intent(context, typeof(SearchInstitutionActivity));
            intent.PutExtra(KeyString.JsonDataStrKey, masterCompanyJson);
            if (!string.IsNullOrEmpty(selectedJson))
            {
                intent.PutExtra(KeyString.JsonDataStrKey2, selectedJson);
            }
            context.StartActivityForResult(intent, requestCode);

            context.OverridePendingTransition(Resource.Animation.right_in, Resource.Animation.no_change);
        }
        #endregion
        #region 养成创建类型选择界面

        /// <summary>
        /// Starts for a result with no extras and, unlike its neighbours, no transition override.
        /// </summary>
        public static void RunToSelectRaiseCompanyActivity(Android.App.Activity context, int requestCode)
        {
            Intent intent = new Intent(context, typeof(SelectRaiseCompany));

            context.StartActivityForResult(intent, requestCode);          
        }
        #endregion
        #region 添加一行文本界面
        /// <summary>
        /// run to add string activity
        /// </summary>
        /// <param name="context">the last activity</param>
        public static void RunToAddStringActivity(Android.App.Activity context,
            string title, string lable, int requestCode,
            bool isCanEmpty1, string oldStr = "",
            string input1Hint = "", InputTypes inputType1 = InputTypes.Null
            ,
            string okBtnStr = "保存",
            string label2 = "",
            bool isCanEmpty2 = true,
            string input2Hint = "",
            string oldStr2 = "",
            InputTypes inputType2 = InputTypes.Null)
        {
            // Configures a generic one- or two-field text input screen entirely through extras.
            // The first field's label, emptiness rule, hint, old value and button text are always
            // sent; the second field's extras are sent only when label2 is non-empty.
            Intent intent = new Intent(context, typeof(AddStringActivity));

            intent.PutExtra(KeyString.TitleKey, title);

            intent.PutExtra(KeyString.StringLabelKey, lable);
            intent.PutExtra(KeyString.CanEmptyKey1, isCanEmpty1);
            intent.PutExtra(KeyString.InputHintKey, input1Hint);
            intent.PutExtra(KeyString.StringExtraKey, oldStr);
            intent.PutExtra(KeyString.ButtonTextKey, okBtnStr);

            // InputTypes.Null acts as "not set": the input-type extra is left out so the receiver
            // can fall back to its own default. Any other flag value is sent as its int.
            if (inputType1 != InputTypes.Null)
            {
                intent.PutExtra(KeyString.InputTypeKey1, (int)inputType1);
            }

            //如果有第二个的输入框
            if (!string.IsNullOrEmpty(label2))
            {
                intent.PutExtra(KeyString.StringLabelKey2, label2);
                intent.PutExtra(KeyString.StringExtraKey2, oldStr2);
                intent.PutExtra(KeyString.CanEmptyKey2, isCanEmpty2);
                intent.PutExtra(KeyString.InputHintKey2, input2Hint);
                if (inputType2 != InputTypes.Null)
                {
                    intent.PutExtra(KeyString.InputTypeKey2, (int)inputType2);
                }
            }

            // The entered text returns to the caller's OnActivityResult under requestCode, e.g.
            // RequestCodeSetItemGroup (107).
            context.StartActivityForResult(intent, requestCode);
            context.OverridePendingTransition(Resource.Animation.right_in, Resource.Animation.no_change);
        }
        #endregion
        #region 启动草稿箱
        /// <summary>
        /// Both IDs are always put as longs, so a caller that passes neither still sends 0 for
        /// each.
        /// </summary>
        public static void RunToDraftActivity(Context context, long companyId = 0, long roleid = 0)
        {
            Intent intent = new Intent(context, typeof(DraftBoxActivity));

            intent.PutExtra(KeyString.CompanyIDKey, companyId);
            intent.PutExtra(KeyString.RoleIdKey, roleid);
            context.StartActivity(intent);

            if (context is Android.App.Activity)
                ((Android.App.Activity)context).OverridePendingTransition(Resource.Animation.right_in, Resource.Animation.no_change);
        }
        #endregion

        #region 启动收藏箱
        /// <summary>
        /// Plain launch with the slide transition when the context is an Activity.
        /// </summary>
        public static void RunToCollectionActivity(Context context)
        {
            Intent intent = new Intent(context, typeof(CollectionActivity));

            context.StartActivity(intent);

            if (context is Android.App.Activity)
                ((Android.App.Activity)context).OverridePendingTransition(Resource.Animation.right_in, Resource.Animation.no_change);
        }
        #endregion

        #region 启动请假

        /// <summary>
        /// Plain launch with the slide transition when the context is an Activity.
        /// </summary>
        public static void RunToLeaveActivity(Context context)
        {
            Intent intent = new Intent(context, typeof(LeaveActivity));

            context.StartActivity(intent);

            if (context is Android.App.Activity)
                ((Android.App.Activity)context).OverridePendingTransition(Resource.Animation.right_in, Resource.Animation.no_change);
        }
        #endregion

        #region start to union school detail

        /// <summary>
        /// Sends only the company ID. RunCompanyDetailActivity reaches the same screen with the
        /// full company as JSON instead.
        /// </summary>
        public static void RunToUnionCompanyDetail(Context context, long companyId)
        {

            Intent intent = new Intent(context, typeof(UnionCompanyDetail));
            intent.PutExtra(KeyString.CompanyIDKey, companyId);

            context.StartActivity(intent);
        }
        #endregion
        #region 大联盟-主加盟关系

        public static void RunCompanyDetailActivity(Context context, SELVADEX.BL.Company company,bool isShowJoin = false)
        {
            // The intent is built without a target class, because the class depends on the company
            // and is set below.
            Intent intent = new Intent();

            // company is dereferenced here and again at IsUnionCompany, so a null company is not
            // supported.
            intent.PutExtra(KeyString.JsonDataStrKey, SELVADEX.BL.JsonHelper.GetJson<SELVADEX.BL.Company>(company));
            intent.PutExtra(KeyString.BooleanKey, isShowJoin);//是否显示确定选择按钮
            // IsUnionCompany chooses the screen: true opens UnionCompanyDetail, false opens
            // NormalCompanyDetail. Both get the same JSON and flag extras.
            if (company.IsUnionCompany)
            {
                intent.SetClass(context, typeof(UnionCompanyDetail));
            }
            else
            {
                intent.SetClass(context, typeof(NormalCompanyDetail));
            }
            context.StartActivity(intent);

            if (context is Android.App.Activity)
                ((Android.App.Activity)context).OverridePendingTransition(Resource.Animation.right_in, Resource.Animation.no_change);
        }
        #endregion

        #region 订阅联系人
        /// <summary>
        /// Plain launch with no extras or transition.
        /// </summary>
        public static void RunToDingYueContactActivity(Context context)
        {
            Intent intent = new Intent(context, typeof(DingYueContactActivity));

            context.StartActivity(intent);
        }
        #endregion

        #region 联系人详情
        /// <summary>
        /// RunToContactDetail
        /// </summary>
        /// <param name="context"></param>
        /// <param name="userId"></param>
        public static void RunToContactDetail(Context context, long userId,long roleId=0,string roleTitle="")
        {
            // roleId and roleTitle are always attached, with defaults 0 and "" when the caller
            // only knows the user.
            Intent intent = new Intent(context, typeof(ContactDetailActivity));

            intent.PutExtra(KeyString.UserIdKey, userId);
            intent.PutExtra(KeyString.RoleIdKey, roleId);
            intent.PutExtra(KeyString.RoleTitleKey, roleTitle);

            context.StartActivity(intent);

            if (context is Android.App.Activity)
                ((Android.App.Activity)context).OverridePendingTransition(Resource.Animation.right_in, Resource.Animation.no_change);
        }

        /// <summary>
        /// RunToContactDetail
        /// </summary>
        /// <param name="context"></param>
        /// <param name="userId"></param>
        public static void RunToContactDetailFromPmActivity(Android.App.Activity context , int requestCode , long userId, long roleId = 0, string roleTitle = "")
        {
            // Same extras as RunToContactDetail, plus a true flag under the literal key "fromPm".
            // The screen is started for a result, so it can report back to the private-message
            // activity that opened it.
            Intent intent = new Intent(context, typeof(ContactDetailActivity));

            intent.PutExtra(KeyString.UserIdKey, userId);

            intent.PutExtra(KeyString.RoleIdKey, roleId);

            intent.PutExtra(KeyString.RoleTitleKey, roleTitle);

            intent.PutExtra("fromPm" , true);

            context.StartActivityForResult(intent, requestCode);

            if (context != null)
                context.OverridePendingTransition(Resource.Animation.right_in, Resource.Animation.no_change);
        }
        #endregion
        #region select content

        /// <summary>
        /// companyId is attached only when positive, so the default 0 or any negative value leaves
        /// CompanyIDKey absent. The adapter type travels as its int value and has to be cast back
        /// by the receiver.
        /// </summary>
        public static void RunSelectContact(Context context, string title, ContactAdapterType choiceType = ContactAdapterType.SendPM, long companyId = 0)
        {
            Intent intent = new Intent(context, typeof(ContactSelectedActivity));

            if (companyId > 0)
            {
                intent.PutExtra(KeyString.CompanyIDKey, companyId);
            }
            intent.PutExtra(KeyString.ContactChoiceKey, (int)choiceType);

            intent.PutExtra(KeyString.TitleKey, title);

            context.StartActivity(intent);
        }

        /// <summary>
        /// The Activity overload starts for a result under requestode; it sends no company ID and
        /// defaults the choice type to UnionSchollAddPerson.
        /// </summary>
        public static void RunSelectContact(Android.App.Activity context, string title, int requestode, ContactAdapterType choiceType = ContactAdapterType.UnionSchollAddPerson)
        {
            Intent intent = new Intent(context, typeof(ContactSelectedActivity));


            intent.PutExtra(KeyString.ContactChoiceKey, (int)choiceType);

            intent.PutExtra(KeyString.TitleKey, title);

            context.StartActivityForResult(intent, requestode);
        }
        /// <summary>
        /// RunSelectContact
        /// </summary>
        /// <param name="context"></param>
        /// <param name="title"></param>
        /// <param name="infoContent"></param>
        public static void RunSelectContact(Context context, string title, SELVADEX.BL.InfoContent infoContent, ContactAdapterType choiceType)
        {
            // The content to share is serialized by ContentBL.GetJsonFromInfoContent and sent
            // under InfoDataKey. No result is requested.
            Intent intent = new Intent(context, typeof(ContactSelectedActivity));

            intent.PutExtra(KeyString.ContactChoiceKey, (int)choiceType);

            intent.PutExtra(KeyString.TitleKey, title);
            intent.PutExtra(KeyString.InfoDataKey, SELVADEX.BL.ContentBL.GetJsonFromInfoContent(infoContent));

            context.StartActivity(intent);
        }
        /// <summary>
        /// run to send info activity
        /// </summary>
        /// <param name="context">the other user context</param>
        public static void RunSelectContactForResult(Context context, string title, int requestCode, ContactAdapterType choiceType = ContactAdapterType.SendInfoByCompany, long companyId = 0)
        {
            // Same company rule as the first RunSelectContact (attached only when > 0), but
            // started for a result.
            Intent intent = new Intent(context, typeof(ContactSelectedActivity));

            if (companyId > 0)
            {
                intent.PutExtra(KeyString.CompanyIDKey, companyId);
            }
            intent.PutExtra(KeyString.ContactChoiceKey, (int)choiceType);

            intent.PutExtra(KeyString.TitleKey, title);


            ((Android.App.Activity)context).StartActivityForResult(intent, requestCode);
        }

        /// <summary>
        /// 发送名片：选择好友后把该用户的名片以私信发给他
        /// </summary>
        public static void RunInviteDractivity(Context context, DraftType draftType, string userName, string userPic, string userId)
        {
            // The user name and picture go under keys defined on InviteDraftActivity itself, while
            // type and user ID use KeyString keys. The draft type is sent as its int value.
            Intent intent = new Intent(context, typeof(InviteDraftActivity));
            intent.PutExtra(KeyString.TypeKey, (int)draftType);
            intent.PutExtra(KeyString.UserIdKey, userId);
            intent.PutExtra(InviteDraftActivity.UserNameKey, userName);
            intent.PutExtra(InviteDraftActivity.UserPicKey, userPic);
            context.StartActivity(intent);
        }

        /// <summary>
        /// 设置好友圈分组：输入该好友所在的分组名
        /// </summary>
        public static void RunToSetItemGroup(Android.App.Activity context, string name, SELVADEX.BL.ContactUserInfo contactUserInfo)
        {
            // Delegates to RunToAddStringActivity with a fixed title and hint, a required
            // (non-empty) single field, and request code 107. The ContactUserInfo argument is not
            // passed on.
            RunToAddStringActivity(context, "设置好友圈分组", name, RequestCodeSetItemGroup, false, "", "请输入分组名称");
        }
        #endregion 
        #region 回复信息
        /// <summary>
        /// to be reply one info data
        /// </summary>
        /// <param name="context"></param>
        /// <param name="rvName">要回复的 人名 或信息名</param>
        public static void RunToReply(Android.App.Activity context, SELVADEX.BL.Info info,long replyID,long myRoleId, string rvName = "信息", int requestCode = 11102)
        {
            // The Info object is serialized with ContentBL.GetJsonFromInfo and sent under
            // StringExtraKey. The reply target ID, the sender's role and the display name go as
            // separate extras.
            Intent intent = new Intent(context, typeof(InfoReplyActivity));

            intent.PutExtra(KeyString.StringExtraKey, SELVADEX.BL.ContentBL.GetJsonFromInfo(info));

            intent.PutExtra(KeyString.ReplyToIdKey, replyID);

            intent.PutExtra(KeyString.RoleIdKey, myRoleId);

            intent.PutExtra(KeyString.UserNameKey, rvName);

            // Defaults to request code 11102 when the caller gives none, so the caller's
            // OnActivityResult must check that value.
            context.StartActivityForResult(intent, requestCode);

            context.OverridePendingTransition(Resource.Animation.right_in, Resource.Animation.no_change);
        }
        #endregion

        #region 自定义浏览器

        /// <summary>
        /// RunToInnerBrowser
        /// </summary>
        /// <param name="context"></param>
        /// <param name="url"></param>
        public static void RunToInnerBrowser(Context context, string url,string showHead = "1" ,string showBottom = "0")
        {
             // showHead and showBottom are strings, not booleans; the defaults "1" and "0" are
             // sent unchanged.
             Intent intent = new Intent(context, typeof(UXInnerBrowser));

             intent.PutExtra(KeyString.HomeUrlKey, url);

             intent.PutExtra(KeyString.HeaderNav, showHead);

             intent.PutExtra(KeyString.BottomNav, showBottom);

             context.StartActivity(intent);

             if (context is Android.App.Activity)            
                ((Android.App.Activity)context).OverridePendingTransition(Resource.Animation.right_in, Resource.Animation.no_change);

        }

        /// <summary>
        /// Runs to inner browser.
        /// </summary>
        /// <param name="context">Context.</param>
        /// <param name="webContent">Web content.</param>
        /// <param name="showHead">Show head.</param>
        /// <param name="showBottom">Show bottom.</param>
        public static void RunToInnerBrowser(Context context, BL.WebPageContent webContent, string showHead = "1" ,string showBottom = "0")
        {
            // webContent is dereferenced for its Url, so it must not be null. The full object is
            // also sent as JSON under the literal key "webpagecontent", next to the URL extra.
            Intent intent = new Intent(context, typeof(UXInnerBrowser));

            intent.PutExtra(KeyString.HomeUrlKey, webContent.Url);

            intent.PutExtra(KeyString.HeaderNav, showHead);

            intent.PutExtra(KeyString.BottomNav, showBottom);

            intent.PutExtra("webpagecontent" , BL.JsonHelper.GetJson<BL.WebPageContent>(webContent));

            context.StartActivity(intent);

            if (context is Android.App.Activity)
                ((Android.App.Activity)context).OverridePendingTransition(Resource.Animation.right_in, Resource.Animation.no_change);
        }

        /// <summary>
        /// Run to the inner browser.
        /// </summary>
        /// <param name="context">Context.</param>
        /// <param name="url">URL.</param>
        /// <param name="isCanForwd">If set to <c>true</c> is can forwd.</param>
        /// <param name="showHead">show head</param>
        /// <param name="showBottom">show bottom</param>
        public static void RunToInnerBrowser(Context context, string url,bool isCanForwd,string showHead = "1" ,string showBottom = "0")
        {
            // Adds the isCanForwd flag under BooleanKey; otherwise the same as the URL overload.
            Intent intent = new Intent(context, typeof(UXInnerBrowser));

            intent.PutExtra(KeyString.HomeUrlKey, url);
            intent.PutExtra(KeyString.BooleanKey, isCanForwd);

            intent.PutExtra(KeyString.HeaderNav, showHead);

            intent.PutExtra(KeyString.BottomNav, showBottom);

            context.StartActivity(intent);

            if (context is Android.App.Activity)
                ((Android.App.Activity)context).OverridePendingTransition(Resource.Animation.right_in, Resource.Animation.no_change);
        }

        /// <summary>
        /// Run to the inner browser with pageCode
        /// </summary>
        /// <param name="context">Context.</param>
        /// <param name="url">URL.</param>
        /// <param name="isCanForwd">If set to <c>true</c> is can forwd.</param>
        /// <param name="pageCode">pageCode</param>
        /// <param name="showHead">show head</param>
        /// <param name="showBottom">show bottom</param>
        public static void RunToInnerBrowser(Context context, string url,bool isCanForwd,long pageCode,string showHead = "1" ,string showBottom = "0")
        {
            // Same as the previous overload plus a long under the literal key "pageCode".
            Intent intent = new Intent(context, typeof(UXInnerBrowser));

            intent.PutExtra(KeyString.HomeUrlKey, url);
            intent.PutExtra(KeyString.BooleanKey, isCanForwd);

            intent.PutExtra(KeyString.HeaderNav, showHead);

            intent.PutExtra(KeyString.BottomNav, showBottom);

            intent.PutExtra("pageCode", pageCode);

            context.StartActivity(intent);

            if (context is Android.App.Activity)
                ((Android.App.Activity)context).OverridePendingTransition(Resource.Animation.right_in, Resource.Animation.no_change);
        }

        #region 站内WebView

        public static void RunToInnerWebView(Context context, string url)
        {
            // Sends only the URL: no header or footer extras and no transition.
            Intent intent = new Intent(context, typeof(UXInnerWebView));

            intent.PutExtra(KeyString.HomeUrlKey, url);

            context.StartActivity(intent);
        }
        #endregion
        #endregion

        #region 系统浏览器

        /// <summary>
        /// RunToSysBrowser
        /// </summary>
        /// <param name="context"></param>
        /// <param name="url"></param>
        public static void RunToSysBrowser(Context context, string url)
        {
            // Uri.Parse does not check that the string is a usable web address; it only wraps it.
            Uri uri = Uri.Parse(url);

            Intent intent = new Intent("android.intent.action.VIEW", uri);

            // An explicit component first targets the stock browser package and activity by name.
            intent.SetClassName("com.android.browser", "com.android.browser.BrowserActivity");

            try
            {
                context.StartActivity(intent);
            }
            catch (ActivityNotFoundException)
            {
                // If that activity does not exist on the device, clearing the component makes the
                // intent implicit, so Android resolves it to any activity that handles VIEW for
                // this URI. The retry is not inside a try, so an exception from it reaches the
                // caller.
                intent.SetComponent(null);
                context.StartActivity(intent);
            }
        }
        #endregion

        #region 发送私信界面
        /// <summary>
        /// r私信
        /// </summary>
        /// <param name="context"></param>
        /// <param name="userId"></param>
        public static void RunPMActivity(Context context, long userId, PMEntryType pmType = PMEntryType.EntryByContactDetail)
        {
            // Opens PMActivity for a user, with the entry type sent as its int value.
            Intent intent = new Intent(context, typeof(PMActivity));

            intent.PutExtra(KeyString.UserIdKey, userId);

            intent.PutExtra(KeyString.TypeKey, (int)pmType);

            context.StartActivity(intent);

            if (context is Android.App.Activity)
                ((Android.App.Activity)context).OverridePendingTransition(Resource.Animation.right_in, Resource.Animation.no_change);
        }

        /// <summary>
        /// 通过私信详情回复私信
        /// </summary>
        /// <param name="context"></param>
        /// <param name="msg"></param>
        /// <param name="userId"></param>
        public static void RunPMActivity(Context context, string msg, long userId, PMEntryType pmType = PMEntryType.EntryByContactDetail, long pmSceneID = 0)
        {
            // Also passes a message text and a scene ID; pmSceneID defaults to 0 and is always
            // attached.
            Intent intent = new Intent(context, typeof(PMActivity));

            intent.PutExtra(KeyString.UserIdKey, userId);

            intent.PutExtra(KeyString.PMMsg, msg);

            intent.PutExtra(KeyString.TypeKey, (int)pmType);
            intent.PutExtra(KeyString.PMSceneID, pmSceneID);

            context.StartActivity(intent);

            if (context is Android.App.Activity)
                ((Android.App.Activity)context).OverridePendingTransition(Resource.Animation.right_in, Resource.Animation.no_change);
        }
        /// <summary>
        /// 系统短信中的私信
        /// </summary>
        /// <param name="context"></param>
        /// <param name="pmsdid"></param>
        /// <param name="title"></param>
        public static void RunPMActivity(Context context, long pmsdid, string title, PMEntryType pmType = PMEntryType.EntryBySD)
        {
            // Identifies the thread by pmsdid instead of a user ID. The title goes under the
            // literal key "TitleKey", and the entry type defaults to EntryBySD.
            Intent intent = new Intent(context, typeof(PMActivity));

            intent.PutExtra(KeyString.PMSDIDKey, pmsdid);

            intent.PutExtra("TitleKey", title);

            intent.PutExtra(KeyString.TypeKey, (int)pmType);

            context.StartActivity(intent);

            if (context is Android.App.Activity)
                ((Android.App.Activity)context).OverridePendingTransition(Resource.Animation.right_in, Resource.Animation.no_change);
        }
        #endregion 
        #region /*************************图片操作******************************/

        #region 拍照
        /// <summary>
        /// 通过摄像头获得图片
        /// </summary>
        /// <param name="context"></param>
        /// <param name="uri"></param>
        /// <param name="requestCode"></param>
        public static void RunToTakePhoto(Context context, Uri uri, int requestCode = RequestCodeCamera)
        {
            // Uses the system image-capture action instead of an app activity, so any installed
            // camera app can handle it.
            Intent intent = new Intent("android.media.action.IMAGE_CAPTURE");

            // With MediaStore.ExtraOutput set, the captured image is written to the caller's uri.
            // The caller then reads the file at that uri once RequestCodeCamera (or the given
            // code) comes back.
            intent.PutExtra(MediaStore.ExtraOutput, uri);
            intent.PutExtra("android.intent.extra.screenOrientation", false);
            intent.PutExtra("android.intent.extra.videoQuality", 1);
            intent.PutExtra("return-data", false);


            (context as Android.App.Activity).StartActivityForResult(intent, requestCode);

            if (context is Android.App.Activity)
                ((Android.App.Activity)context).OverridePendingTransition(Resource.Animation.right_in, Resource.Animation.no_change);
        }

        /// <summary>
        /// Makes sure a file exists at path/fileName and returns it as a Java.IO.File. For example,
        /// path "dir" and fileName "x.jpg" give "dir/x.jpg", creating "dir" first if it is missing.
        /// </summary>
        public static Java.IO.File CreateUri(Context context, string path, string fileName)
        {
            Java.IO.File iconFile = null;

            try
            {
                string filePath = System.IO.Path.Combine(path, fileName);
                // The directory is created before the file, because creating a file inside a
                // missing directory fails.
                if (!System.IO.Directory.Exists(path))
                {
                    System.IO.Directory.CreateDirectory(path);
                }

                iconFile = new Java.IO.File(filePath);

                // An existing file is reused as it is, not truncated; CreateNewFile only runs when
                // nothing is there yet.
                if (!iconFile.Exists())
                {
                    iconFile.CreateNewFile();
                }

                return iconFile;
            }
            catch (System.Exception ex)
            {
                // Any failure is shown to the user as a toast, and the method returns null, so
                // callers must handle a null result. iconFile may still be null here if the
                // failure came before it was assigned.
                BasedComs.Droid.ToolTips.MsgToast.Builder(context).ShowIconToast(JG.AppCore.ExceptionUtil.GetExceptionMsg(ex), BasedComs.Droid.ToolTips.MessageType.Info);
                FileUtil.DeletFile(iconFile);
                return null;
            }
        }
        #endregion

        #region 相册

        public static void RunToAlbums(Context context, int requestCode)
        {
            Intent PhotoPickerIntent = new Intent(Intent.ActionPick);
            PhotoPickerIntent.SetType("image/*");
            (context as Android.App.Activity).StartActivityForResult(PhotoPickerIntent, requestCode);

            if (context is Android.App.Activity)
                ((Android.App.Activity)context).OverridePendingTransition(Resource.Animation.right_in, Resource.Animation.no_change);
        }

        #endregion

        #region 裁剪图片
        /// <summary>
        /// 裁剪图片
        /// </summary>
        /// <param name="context"></param>
        /// <param name="requestCode"></param>
        /// <param name="imgUri"></param>
        public static void CropIntent(Context context, int requestCode, Uri imgUri, int aspectX = 1, int aspectY = 1, int outputX = 60, int outputY = 60)
        {
            // Builds an intent for the camera crop action and sends all settings as extras. The
            // defaults ask for a 1:1 crop scaled to 60×60 pixels.
            Intent intent = new Intent("com.android.camera.action.CROP");
            intent.SetDataAndType(imgUri, "image/*");
            intent.PutExtra("crop", true);
            // The output target is the same URI as the input, so the cropped image replaces the
            // source at imgUri.
            intent.PutExtra("output", imgUri);
            intent.PutExtra("aspectX", aspectX);
            intent.PutExtra("aspectY", aspectY);
            intent.PutExtra("outputX", outputX);
            intent.PutExtra("outputY", outputY);
            intent.PutExtra("scale", true);
            // return-data true also asks for the cropped bitmap inside the result intent, next to
            // the file written to imgUri.
            intent.PutExtra("return-data", true);
            // The format is sent as the string name of Bitmap.CompressFormat.Jpeg.
            intent.PutExtra("outputFormat", Bitmap.CompressFormat.Jpeg.ToString());
            intent.PutExtra("noFaceDetection", true);
            (context as Android.App.Activity).StartActivityForResult(intent, requestCode);
            if (context is Android.App.Activity)
                ((Android.App.Activity)context).OverridePendingTransition(Resource.Animation.right_in, Resource.Animation.no_change);
        }
        #endregion

        #region 多图选择

        public static void RunToMulImgSelectActivity(Context context, int requestCode, int maxCount)
        {
            // The picker gets no extras; its limit is passed through shared state instead.
            Intent intent = new Intent(context, typeof(MISActivity));
            (context as Android.App.Activity).StartActivityForResult(intent, requestCode);
            // maxCount is stored on the MISBL singleton, not in the intent, so the picker has to
            // read it from there. StartActivity only queues the launch, so this assignment runs
            // before the new activity is created.
            MISBL.GetInstance().MaxCount = maxCount;
        }
        #endregion 

        #endregion

        #region 备份人员注释和StringModify

        /// <summary>
        /// Sends the title, the character limit (default 60) and the current text, and returns the
        /// edited text under requestCode.
        /// </summary>
        public static void RunToModifyString(Android.App.Activity context, string title, int requestCode, int maxStrCount = 60, string extra = "")
        {
            Intent intent = new Intent(context, typeof(ModifyStringActivity));

            intent.PutExtra(KeyString.TitleKey, title);
            intent.PutExtra(KeyString.MaxCountKey, maxStrCount);
            intent.PutExtra(KeyString.StringExtraKey, extra);

            context.StartActivityForResult(intent, requestCode);

            context.OverridePendingTransition(Resource.Animation.right_in, Resource.Animation.no_change);
        }

        /// <summary>
        /// Starts the region picker for a result, with no extras.
        /// </summary>
        public static void RunToSetRegion(Android.App.Activity context, int requestCode)
        {
            Intent intent = new Intent(context, typeof(SelectRegionActivity));

            context.StartActivityForResult(intent, requestCode);

            context.OverridePendingTransition(Resource.Animation.right_in, Resource.Animation.no_change);
        }
        #endregion
        #region 家长管理

        /// <summary>
        /// The role is serialized to JSON and sent under StringExtraKey; no result is requested.
        /// </summary>
        public static void RunToParentManager(Android.App.Activity context, SELVADEX.BL.Role role)
        {
            Intent intent = new Intent(context, typeof(MineParentManagerActivity));
            intent.PutExtra(KeyString.StringExtraKey, SELVADEX.BL.JsonHelper.GetJson<SELVADEX.BL.Role>(role));
            context.StartActivity(intent);

            context.OverridePendingTransition(Resource.Animation.right_in, Resource.Animation.no_change);
        }
        #endregion 

        #region 修改家长注册关系
        /// <summary>
        /// Every identifier goes as its own extra. roleTypeID is put as a short, so the receiver
        /// must read it with the short getter, and the change type is sent as its int value.
        /// </summary>
        public static void RunToChangeFamilyRelationActivity(Android.App.Activity context, long pramaryKey, long companyID, short roleTypeID, long roleID, long userID, ChangeFamilyRelationActivity.ChangeRelationType changeType, int requestCode)
        {

            Intent intent = new Intent(context, typeof(ChangeFamilyRelationActivity));
            intent.PutExtra(KeyString.PramaryKey, pramaryKey);
            intent.PutExtra(KeyString.CompanyIDKey, companyID);
            intent.PutExtra(KeyString.RoleTypeIdKey, roleTypeID);
            intent.PutExtra(KeyString.RoleIdKey, roleID);
            intent.PutExtra(KeyString.UserIdKey, userID);
            intent.PutExtra(KeyString.TypeKey, (int)changeType);
            context.StartActivityForResult(intent, requestCode);

            context.OverridePendingTransition(Resource.Animation.right_in, Resource.Animation.no_change);
        }
        #endregion 

        #region 关联相关

        #region 编辑时查看关联列表
        /// <summary>
        /// This overload identifies the list by user ID and sets AssociateTypeKey to 0. The ID-card
        /// overload sends 2 and RunToAssociateListByCode sends 1, so the same screen can tell which
        /// of the three callers opened it.
        /// </summary>
        public static void RunToAssociateList(Android.App.Activity context, long userID)
        {
            Intent intent = new Intent(context, typeof(AssociateListActivity));
            intent.PutExtra(KeyString.UserIdKey, userID);
            intent.PutExtra(KeyString.AssociateTypeKey, 0);

            context.StartActivity(intent);
        }
        #endregion 
        #region 关联输入页

        public static void RunAssociateInputActivity(Android.App.Activity context, AssociateInputType inputType, SELVADEX.BL.GroupCard groupCard, int requestCode)
        {
            Intent intent = new Intent(context, typeof (AssociateInputActivity));

            // Uses the literal keys "TypeKey" and "JsonDataStrKey" instead of KeyString members.
            // The input type is sent as its int value and the group card as JSON.
            intent.PutExtra("TypeKey", (int) inputType);
            intent.PutExtra("JsonDataStrKey", BL.JsonHelper.GetJson<BL.GroupCard>(groupCard));

            context.StartActivityForResult(intent, requestCode);
        }
        #endregion 

        //关联关系类型选择页
        public static void RunToAssociateTypeSelect(Android.App.Activity context)
        {
            // Plain launch with the slide transition; the Activity parameter is required for
            // OverridePendingTransition.
            Intent intent = new Intent(context , typeof(AssociateTypeActivity));

            context.StartActivity(intent);

            context.OverridePendingTransition(Resource.Animation.right_in, Resource.Animation.no_change);
        }

        #region 身份证号关联方式关联方法

        /// <summary>
		/// when set companyID == 0 , the getting AssocitaeList'companyid is the current choiced company id
		/// </summary>
		/// <param name="companyID"></param>
		/// <param name="roleName"></param>
		/// <param name="IDCard"></param>
		public static void RunToAssociateList(Android.App.Activity context, long companyID, string roleName, string IDCard)
		{
			// Sends the company ID, role name and ID-card number with AssociateTypeKey set to 2.
			// Per the summary above, passing companyID 0 is meant to make the list use the
			// currently chosen company.
			Intent intent = new Intent(context , typeof(AssociateListActivity));
			intent.PutExtra(KeyString.CompanyIDKey , companyID);
			intent.PutExtra(KeyString.RoleNameKey , roleName);
			intent.PutExtra(KeyString.IDCardKey , IDCard);
			intent.PutExtra(KeyString.AssociateTypeKey, 2);
            context.StartActivity(intent);
		}
        #endregion

        #region 验证码关联方式使用的方法

		public static void RunToAssociateListByCode(Android.App.Activity context,long companyID, string verifyCode, string roleName)
		{
			// The verification code is sent under StringExtraKey rather than a dedicated key, and
			// AssociateTypeKey is set to 1 to mark this entry path.
			Intent intent = new Intent(context , typeof(AssociateListActivity));

			intent.PutExtra(KeyString.CompanyIDKey , companyID);
			intent.PutExtra(KeyString.StringExtraKey , verifyCode);
			intent.PutExtra(KeyString.RoleNameKey , roleName);
			intent.PutExtra(KeyString.AssociateTypeKey, 1);
            context.StartActivity(intent);	
		}

        #endregion

        #region 添加家长关系成功后，当这个家长被选中转向选人页
        public static void RunToSelectFriendToParent(Android.App.Activity context , long companyID,short roleTypeID ,long roleID , int requestCode)
        {
            // Passes the company, role type (as a short) and role, and returns the selected friend
            // under requestCode.
            Intent intent = new Intent(context , typeof(SelectFriendToParentActivity));
            intent.PutExtra(KeyString.CompanyIDKey , companyID);
            intent.PutExtra(KeyString.RoleTypeIdKey , roleTypeID);
            intent.PutExtra(KeyString.RoleIdKey , roleID);

            context.StartActivityForResult(intent , requestCode);
        }
        #endregion

        #endregion 

        #region 添家长页
        public static void RunToAddParentActivity(Android.App.Activity context, SELVADEX.BL.Role role, int requestCode)
        {
            // The role is sent as JSON, and the result returns under requestCode once the parent
            // screen finishes.
            Intent intent = new Intent(context, typeof(AddParentActivity));

            //把需要操作的角色传入
            intent.PutExtra(KeyString.JsonDataStrKey, BL.JsonHelper.GetJson<BL.Role>(role));

            context.StartActivityForResult(intent, requestCode);

            context.OverridePendingTransition(Resource.Animation.right_in, Resource.Animation.no_change);
        }
        #endregion 

        #region 选择电话号码列表
        public static void RunToSelectPhoneContactNo(Android.App.Activity context, int requestCode)
        {
            // Opens the phone-contact list for a result; the chosen number comes back to the
            // caller's OnActivityResult.
            Intent intent = new Intent(context, typeof(PhoneContactList));

            context.StartActivityForResult(intent, requestCode);

            context.OverridePendingTransition(Resource.Animation.right_in, Resource.Animation.no_change);
        }
        #endregion 

        #region 扫码扫班级ID生成群成员二维码
        /// <summary>
        /// 扫码扫班级ID生成群成员二维码
        /// </summary>
        /// <param name="context"></param>
        public static void RunToScanClassId(Context context, SELVADEX.BL.ContactGroup contactGroup)
        {
            // The contact group is sent as JSON under JsonDataStrKey; no result is requested.
            Intent intent = new Intent(context, typeof(AssociateCodeScanActivity)); 

            intent.PutExtra(KeyString.JsonDataStrKey, BL.JsonHelper.GetJson<BL.ContactGroup>(contactGroup));       

            context.StartActivity(intent);
        }
        #endregion 


        #region 处理通过二维码得到的结果
        /// <summary>
		/// 处理通过二维码得到的结果
		/// </summary>
		/// <param name="result"></param>
		public static void RunToQRresultHanlder(Context context , QRResult result)
		{
			// The scan result is serialized to JSON and handed to QRResultHandlerActivity, which
			// receives it under JsonDataStrKey.
			Intent intent = new Intent(context, typeof(QRResultHandlerActivity));

			intent.PutExtra(KeyString.JsonDataStrKey, BL.JsonHelper.GetJson<QRResult>(result));

            context.StartActivity(intent);
		}
        #endregion
        #region 添加朋友 类型选择界面
        public static void StartAFTypeSelectActivity(Context context)
        {
            // Plain launch with no extras or transition.
            Intent intent = new Intent(context, typeof(AFTypeSelectActivity));

            context.StartActivity(intent);
        }
        #endregion

        #region 创建群上级页
        public static void RunGroupCreateActivity(Context context, SELVADEX.BL.Company company)
        {
            // The company is sent as JSON under JsonDataStrKey; no result is requested and no
            // transition is applied.
            Intent intent = new Intent(context, typeof(GroupCreateActivity));

            intent.PutExtra(KeyString.JsonDataStrKey, BL.JsonHelper.GetJson<BL.Company>(company));

            context.StartActivity(intent);
        }
        #endregion 
    }
}
