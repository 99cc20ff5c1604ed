/*
 * Static helpers that each build an explicit Intent for one of the profile-area activities and
 * start it from the given context. The role-manager helper adds two extras, a back-label string
 * and a flag that defaults to true. The about helper also sets an enter animation when it is
 * called from an Activity.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace SELVADEX.APP
{
    /// <summary>
    /// 跳转各个Activity 的 工具
    /// </summary>
    public class MineIntentUtil
    {
        #region 
        /// <summary>
        /// 跳转个人信息详情
        /// </summary>
        public static void RunToMineDetailAcitivity(Context context)
        {
            Intent intent = new Intent(context, typeof(MineDetailActivity));
            context.StartActivity(intent);
        }

        /// <summary>
        /// 跳转角色菜单
        /// </summary>
        public static void RunToRoleManagerAcitivity(Context context, string backStr, bool isContainsJoined = true)
        {
            Intent intent = new Intent(context, typeof(MineRoleManagerActivity));
            intent.PutExtra("BackStringKey", backStr);
            // The extras are stored under these exact key strings, so whatever reads them must use
            // the same keys.
            intent.PutExtra("BooleanKey", isContainsJoined);
            context.StartActivity(intent);
        }

        /// <summary>
        /// 跳转消息设置
        /// </summary>
        public static void RunToMineMsgSettingAcitivity(Context context)
        {
            Intent intent = new Intent(context, typeof(MineMsgSettingActivity));
            context.StartActivity(intent);
        }

        /// <summary>
        /// 跳转关于UXJia
        /// </summary>
        public static void RunToAboutUxActivity(Context context)
        {
            Intent intent = new Intent(context, typeof(MineAboutUXActivity));
            context.StartActivity(intent);
            // OverridePendingTransition exists only on Activity, so a plain Context such as the
            // application context starts the screen without the custom animation. The call has to
            // follow StartActivity to apply to this transition.
            if (context is Activity)
            {
                (context as Activity).OverridePendingTransition(Resource.Animation.zhuansanjin, Resource.Animation.zhuansanchu);
            }
        }

        #endregion

    }
}
