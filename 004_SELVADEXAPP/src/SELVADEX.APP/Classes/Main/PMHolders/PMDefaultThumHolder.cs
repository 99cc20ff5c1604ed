/*
 * Default two-line thumbnail content view for message types with no dedicated view; all layout and
 * loading come from PMThumHolder, and it reports Undefined as its sub-type.
 */
namespace SELVADEX.APP
{
	using Android.Content;
	using Android.Graphics;
	using Android.Views;
	using Android.Widget;
	using JG.AppCore;
	using SELVADEX.BL;

	/// <summary>
	/// 两行小图样式, 用于没有自定义界面的时候
	/// </summary>
	public class PMDefaultThumHolder : PMThumHolder
	{
		public PMDefaultThumHolder(Context context, PMHolderType type)
			: base(context,type)
		{
		}
		public override ContentType GetSubType()
		{
			return ContentType.Undefined;
		} 
	}
}
