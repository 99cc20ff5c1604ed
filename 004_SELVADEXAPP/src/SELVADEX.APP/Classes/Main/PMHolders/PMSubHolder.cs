/*
 * Base for content views placed inside a message row. Subclasses supply the view, find its
 * children and report their content type. SetValue stores the bound message and its Guid.
 */
using System; 

namespace SELVADEX.APP
{
	using System; 
	using Android.Widget;
	using Android.Views;
	using Com.Nostra13.Universalimageloader.Core.Assist;
	using Android.Webkit;
	using Android.Media;
	using Android.Content;
	using Android.Util;
	using Android.Graphics;
	using JG.AppCore;
	using SELVADEX.BL;

	public abstract class PMSubHolder : Java.Lang.Object
	{
		public  abstract ContentType GetSubType();
		public string CurPMGuid
		{
			get;
			set;
		}

		public PM CurPM
		{
			get;
			set;
		}
		public abstract View View
		{
			get;
			set;
		} 

		public abstract void FindViews(View parent, PMHolderType type);

		/// <summary>
		/// Overrides call this first so that CurPM and CurPMGuid match the message being shown.
		/// </summary>
		public virtual void SetValue(PM pm)
		{
			CurPM = pm;
			CurPMGuid = pm.Guid;
		}
	}
}
