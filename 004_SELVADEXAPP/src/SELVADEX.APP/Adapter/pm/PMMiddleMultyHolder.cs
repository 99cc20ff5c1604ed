/*
 * Holder for a centered row showing a multi-article message: a lead item with description,
 * thumbnail and date, followed by one sub row per article in MsgList. Tapping the lead image opens
 * the whole message in the inner browser, and tapping a sub row opens that article. The nested
 * SubHolder builds and binds each sub row. The holder keeps no swappable sub view, so its sub-view
 * members do nothing.
 */
using System;

using Android.Content;
using Android.Widget;
using Android.Views;
using SELVADEX.BL;
using JG.AppCore;

namespace SELVADEX.APP
{
	public class PMMiddleMultyHolder : ImageHolder, IPMHolder
	{
		#region IPMHolder
		
		private ContentType _type;
		
		private PM curPm;

		public PMMiddleMultyHolder (View view)
		{
			FindViews (view);
			View = view;
		}

		public TextView RvDateTv { get; set; }

		public TextView ContentTv { get; set; }

		public LinearLayout SubContainer { get; set; }

		public View View { get; set; }

		#endregion

		#region Instance
		
		public void FindViews (View parent)
		{
			RvDateTv = parent.FindViewById<TextView> (Resource.Id.lcell_pm_mt_date);
			ContentTv = parent.FindViewById<TextView> (Resource.Id.lcell_pm_mt_content);
			HeaderImg = parent.FindViewById<ImageView> (Resource.Id.lcell_pm_mt_image);
			SubContainer = parent.FindViewById<LinearLayout> (Resource.Id.lcell_pm_mt_sublayout);
		}

		#region IPMHolder

		public PMHolderType GetHolderType ()
		{
			return PMHolderType.MiddleMultyHolder;
		}

		public View GetView ()
		{
			return View;
		}

		public ContentType GetContentType ()
		{
			return _type;
		}

		public View GetSubView ()
		{
			return null;
		}

		public void SetValues (PM pm)
		{
			_type = pm.ContentType;
			curPm = pm;

			// The cast throws for any other content class; PMHolderFactory sends only
			// MultiPageContentType here.
			MultiWebPageContent mc = (MultiWebPageContent)pm.PMContent;
			ContentTv.Text = mc.Desc;

			SetImageBackground (mc.ThumbImg, Resource.Drawable.default_thumb, AttachmentTypeEnum.Focus);
			// The date text is set on every bind, but its visibility is not changed here.
			RvDateTv.Text = pm.SendDate.ToFriendlyDate (true, "");

			// Unsubscribing before subscribing keeps exactly one handler on the image, however
			// many times the row is rebound.
			HeaderImg.Click -= HeaderImg_Click;
			HeaderImg.Click += HeaderImg_Click;

			SetSubViewValue (mc);
		}

		void HeaderImg_Click (object sender, EventArgs e)
		{
			// The handler reads curPm at tap time, so it opens the message bound last. That
			// message is converted to a single WebPageContent for the browser.
			IntentUtil.RunToInnerBrowser (HeaderImg.Context, MultiWebPageContent.MultiToWebPageContent ((MultiWebPageContent)curPm.PMContent), "1", "0");
		}

		private void SetSubViewValue (MultiWebPageContent content)
		{
			// Sub rows are rebuilt on each bind: old rows are removed and a new SubHolder is
			// inflated per article. For example, a message with 3 articles always ends with
			// exactly 3 rows.
			SubContainer.RemoveAllViews ();

			foreach (WebPageContent web in content.MsgList)
			{
				SubHolder subHolder = new SubHolder (SubContainer.Context);
				subHolder.SetValue (web);
				SubContainer.AddView (subHolder.View);
			}
		}
		
		#endregion

		#region PMHolder

		public void RemoveSubView ()
		{
			
		}

		public void AddSubView (View subView)
		{
			
		}

		public void SetUIState (PM pm)
		{

		}

		public void ShowTimeMark (System.DateTime dt)
		{
			RvDateTv.Text = dt.ToFriendlyDate (true, string.Empty);
			RvDateTv.Visibility = ViewStates.Visible;
		}

		#endregion

		#endregion
		
		class SubHolder : ImageHolder
		{
			/// <summary>
			/// Each sub row inflates its own layout and wires its tap to open Content, which
			/// SetValue fills.
			/// </summary>
			public SubHolder(Context context)
			{
				View = LayoutInflater.From(context).Inflate(Resource.Layout.LCell_PM_Middle_Multy_sub, null);
				SubLayout = View.FindViewById<RelativeLayout> (Resource.Id.lcell_pmmtsub_layout);
				HeaderImg = View.FindViewById<ImageView>(Resource.Id.lcell_pmmtsub_image);
				SubContent = View.FindViewById<TextView>(Resource.Id.lcell_pmmtsub_content);

				SubLayout.Click -= SubLayout_Click;
				SubLayout.Click += SubLayout_Click;
			}

			void SubLayout_Click (object sender, EventArgs e)
			{
				IntentUtil.RunToInnerBrowser (SubLayout.Context, Content, "1", "0");
			}
			
			public void SetValue(WebPageContent content)
			{
				SetImageBackground (content.ThumbImg, Resource.Drawable.default_thumb, AttachmentTypeEnum.Focus);
				SubContent.Text = content.Desc;
				Content = content;
			}

			public View View { get; set; }

			public WebPageContent Content{ get; set; }

			public RelativeLayout SubLayout { get; set; }
	
			public TextView SubContent{ get; set; }
		}
	}
}
