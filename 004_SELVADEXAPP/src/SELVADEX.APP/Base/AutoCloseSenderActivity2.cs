/*
 * Two activity bases, one built on SoftAutoClosedActivity and one on BaseFragmentActivity, that
 * announce each new instance through the shared AppSingleInstance.ActiveEvent. The announcement
 * comes after base creation finishes, so subscribers receive a fully created activity.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.OS;
using BasedComs.Droid;
using BasedComs.Droid.ToolTips;

namespace SELVADEX.APP
{
	/// <summary>
	/// 自动关闭在响应实例改变事件的活动集的类
	/// </summary>
	public class AutoCloseSenderActivity2 : SoftAutoClosedActivity
	{
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			AppSingleInstance.GetInstance().ActiveEvent(this);
		}
	}

	/// <summary>
	/// 自动关闭在响应实例改变事件的活动集的类
	/// </summary>
	public class AutoCloseSenderFragmentActivity : BaseFragmentActivity
	{
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			AppSingleInstance.GetInstance().ActiveEvent(this);
		}
	}
}
