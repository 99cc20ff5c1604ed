/*
 * Holder for a centered message row whose content is HTML. SetValues shows or hides the date line
 * and renders the WebHtmlContent markup as styled text with tappable links. The row has no sub
 * view, so the add and remove methods do nothing and GetSubView returns null.
 */
using System;

using Android.Text;
using Android.Text.Method;
using Android.Views;
using Android.Widget;

using JG.AppCore;

using SELVADEX.BL;

namespace SELVADEX.APP
{
	public class PMMiddleHtmlHolder : Java.Lang.Object, IPMHolder
	{
		private ContentType _type;
		private PM curPm;

		public PMMiddleHtmlHolder(View view)
		{
			this.View = view;
			FindViews(view);
		}

		public TextView RvDateTv { get; set; }

		public LinkFixedTextView htmlContent { get; set; }

		public void FindViews(View parent)
		{
			RvDateTv = parent.FindViewById<TextView>(Resource.Id.lcell_pm_st_date);
			htmlContent = parent.FindViewById<LinkFixedTextView>(Resource.Id.lcell_pm_st_htmlcontent);
		}

		public View View { get; set; }

		#region IPMHolder

		public PMHolderType GetHolderType()
		{
			return PMHolderType.MiddleHtmlHolder;
		}

		public View GetView()
		{
			return View;
		}

		public ContentType GetContentType()
		{
			return _type;
		}

		public View GetSubView()
		{
			return null;
		}

		public void SetValues(PM pm)
		{
			_type = pm.ContentType;
			curPm = pm;

			if (pm.IsTimeStamp)
			{
				RvDateTv.Visibility = ViewStates.Visible;
				RvDateTv.Text = pm.SendDate.ToFriendlyDate(true, "");
			}
			else {
				RvDateTv.Visibility = ViewStates.Gone;
				RvDateTv.Text = string.Empty;
			}

			// The cast throws for any other content class; PMHolderFactory routes only
			// WebHTMLContentType to this holder.
			WebHtmlContent wbContent = (WebHtmlContent)pm.PMContent;

			htmlContent.TextFormatted = Android.Text.Html.FromHtml(wbContent.Html);
			// LinkMovementMethod makes the links in the rendered text respond to taps.
			htmlContent.MovementMethod = LinkMovementMethod.Instance;
		}
		
		#endregion

		public void RemoveSubView()
		{
			
		}

		public void AddSubView(View subView)
		{
			
		}

		public void SetUIState(PM pm)
		{
			
		}

		public void ShowTimeMark(DateTime dt)
		{
			RvDateTv.Text = dt.ToFriendlyDate(true, "");
			RvDateTv.Visibility = ViewStates.Visible;
		}
	}
}
