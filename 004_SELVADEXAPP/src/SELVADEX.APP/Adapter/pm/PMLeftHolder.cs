/*
 * Holder for a message row drawn on the left side. It binds the sender's head picture, a
 * head-and-name click listener, the bubble background and an optional date line. It also hosts one
 * content sub view inside PMContainer, which PMHolderFactory swaps in and out.
 */
using Android.Graphics;
using Android.Text;
using Android.Views;
using Android.Widget;

using JG.AppCore;

using SELVADEX.BL;

namespace SELVADEX.APP
{
	/// <summary>
	/// 左侧
	/// </summary>
	public class PMLeftHolder : ImageHolder, IPMHolder
	{
		private ContentType contentType;

		public TextView DateText{ get; set; }

		public LinearLayout PMContainer{ get; set; }

		public View View{ get; set; }

		public View SubView { get; set; }

		#region IPMHolder

		public void SetValues (PM pm)
		{
			// PMHolderFactory compares this stored content type to decide whether the current sub
			// view can be reused.
			contentType = pm.ContentType;

			SetImageBackground (pm.HeadPic, 0, AttachmentTypeEnum.Fixed);

			// The existing listener is pointed at the new sender rather than replaced each time
			// the row is reused.
			if (headAndNameClickListener != null)
			{
				headAndNameClickListener.UpdateData(pm.SendUserID, 0, "");
			}
			else {
				SetOnHeadOrNameClick(new HeadAndNameClickListener(pm.SendUserID, 0, ""));
			}

			// Voice messages get no bubble background and zero padding; every other type gets the
			// chat bubble background.
			if (pm.ContentType == ContentType.VoiceContentType)
			{
				PMContainer.SetBackgroundResource (0);
				PMContainer.SetPadding (0, 0, 0, 0);
			}
			else {
				PMContainer.SetBackgroundResource (Resource.Drawable.chatfrom_bg_focused);
			}

			// The date line shows only when IsTimeStamp is set. Otherwise it is hidden and
			// cleared, so a recycled row does not keep an old date.
			if (pm.IsTimeStamp)
			{
				DateText.Visibility = ViewStates.Visible;
				DateText.Text = pm.SendDate.ToFriendlyDate (true, "");
			}
			else {
				DateText.Visibility = ViewStates.Gone;
				DateText.Text = string.Empty;
			}
		}

		public View GetView ()
		{
			return View;
		}

		public ContentType GetContentType ()
		{
			return contentType;
		}

		#endregion

		#region Instance

		public PMLeftHolder (View view)
		{
			FindViews (view);
			View = view;
		}

		public void FindViews (View parent)
		{
			DateText = parent.FindViewById<TextView> (Resource.Id.lcell_pm_date);
			HeaderImg = parent.FindViewById<ImageView> (Resource.Id.lcell_pm_user);
			PMContainer = parent.FindViewById<LinearLayout> (Resource.Id.lcell_pm_container);
		}

		public PMHolderType GetHolderType ()
		{
			return PMHolderType.LeftHolder;
		}

		public View GetSubView ()
		{
			return SubView;
		}

		public void RemoveSubView ()
		{
			SubView = null;
			PMContainer.RemoveAllViews ();
		}

		public void AddSubView (View subView)
		{
			// Clears the container first so it holds at most one sub view, which SubView then
			// tracks.
			if (PMContainer.ChildCount > 0)
			{
				RemoveSubView ();
			}
			PMContainer.AddView (subView);
			SubView = subView;
		}

		public void SetUIState (PM pm)
		{

		}

		public void ShowTimeMark (System.DateTime dt)
		{
			DateText.Text = dt.ToFriendlyDate (true, "");
			DateText.Visibility = ViewStates.Visible;
		}

		#endregion
	}
}
