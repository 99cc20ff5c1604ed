/*
 * Holds the views of a single web-page card message row: title, dates, thumbnail, description and
 * a detail link. SetValues fills them from the message's SingleWebPageContent and starts the
 * thumbnail load through the ImageHolder base. UpdatedImage later receives the bitmap and sets the
 * image height from the view's width. Tapping the row or the detail link opens the stored
 * message's page in the in-app browser, so SetValues must set curPm before any click. The holder
 * has no sub-view, so its sub-view methods do nothing.
 */
namespace SELVADEX.APP
{
	using System;
	using Android.App;
	using Android.Content;
	using Android.OS;
	using Android.Runtime;
	using Android.Views;
	using Android.Widget;
	using Android.Graphics;
	using BasedComs.Droid.Managers;
	using JG.AppCore;
	using BasedComs.Droid.ToolTips;
	using SELVADEX.BL;


	public class PMMiddleSingleHolder : ImageHolder, IPMHolder
	{
		public TextView RvDateTv { get; set; }
		public TextView TitleTv { get; set; }

		public TextView SendDateTv { get; set; }

		public TextView ContentTv { get; set; }

		public TextView SeeDetail { get; set; }

        private ContentType _type;

		private PM curPm;

		public PMMiddleSingleHolder(View view)
		{
			View = view;
			FindViews(view);
		}
		/// <summary>
		/// Each handler is removed before it is added, so calling FindViews again on the same view
		/// does not attach it twice and open the browser twice per tap.
		/// </summary>
		public void FindViews(View parent)
		{
			RvDateTv = parent.FindViewById<TextView>(Resource.Id.indicator_datetime);
			TitleTv = parent.FindViewById<TextView>(Resource.Id.content_title);
			SendDateTv = parent.FindViewById<TextView>(Resource.Id.content_createdt);
			HeaderImg = parent.FindViewById<ImageView>(Resource.Id.thumb_img);
			ContentTv = parent.FindViewById<TextView>(Resource.Id.content_desc);
			SeeDetail = parent.FindViewById<TextView>(Resource.Id.see_detail);
			SeeDetail.Click -= SeeDetail_Click;
			SeeDetail.Click += SeeDetail_Click;
			parent.Click -= SeeDetail_Click;
			parent.Click += SeeDetail_Click;
		}

		private void SeeDetail_Click(object sender, EventArgs e)
		{
            // Casts the stored content to SingleWebPageContent; a message whose PMContent is
            // another type throws InvalidCastException here.
            IntentUtil.RunToInnerBrowser(SeeDetail.Context, SingleWebPageContent.ToWebPageContent((SingleWebPageContent)curPm.PMContent), "1", "0");
		}

		public View View
		{
			get;
			set;
		}

		public PMHolderType GetHolderType()
		{
			return PMHolderType.MiddleSingleHolder;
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

		/// <summary>
		/// PMContent must be a SingleWebPageContent, or the cast throws after _type and curPm are
		/// set but before any text view is updated.
		/// </summary>
		public void SetValues(PM pm)
		{
			_type = pm.ContentType;
			curPm = pm;

			SingleWebPageContent webPageContent = (SingleWebPageContent)(pm.PMContent);

			RvDateTv.Text = pm.SendDate.ToFriendlyDate(true);
			TitleTv.Text = webPageContent.Title;
			SendDateTv.Text = pm.SendDate.ToFriendlyDate(true);

			SetImageBackground(webPageContent.ThumbImg, Resource.Drawable.default_pic_bg_2, AttachmentTypeEnum.Middle);
			ContentTv.Text = webPageContent.Desc;
			SeeDetail.Text = "查看详情";
			// RvDateTv already holds the date from above; the flag decides whether it stays
			// visible, and hiding it also clears its text.
			if (pm.IsTimeStamp)
			{
				RvDateTv.Visibility = ViewStates.Visible;
				RvDateTv.Text = pm.SendDate.ToFriendlyDate(true);
			}
			else
			{
				RvDateTv.Visibility = ViewStates.Gone;
				RvDateTv.Text = string.Empty;
			}
		}

		private void IndicatorImg_Click(object sender, EventArgs e)
		{
			try
			{
				PMSendQueue.GetInstance().EnqueuePMTask(curPm);
			}
			catch (Exception)
			{
			}
		}
		public void RemoveSubView()
		{
		}
		public void AddSubView(View subView)
		{
		}
		/// <summary>
		/// A PMID above zero means sent; otherwise the Sending state shows the progress bar, and
		/// any other state shows the indicator image.
		/// </summary>
		public void SetUIState(PM pm)
		{
			if (pm.PMID > 0)
			{
				this.SuccessedState();
			}
			else if (pm.SendState == BL.SendState.Sending)
			{
				this.SendingState();
			}
			else
			{
				this.FailedState();
			}
		}
		public ImageView IndicatorImg
		{
			get;
			set;
		}

		public ProgressBar SendingProgress
		{
			get;
			set;
		}
		private void SendingState()
		{
			SendingProgress.Visibility = ViewStates.Visible;
			IndicatorImg.Visibility = ViewStates.Gone;
		}

		private void FailedState()
		{
			SendingProgress.Visibility = ViewStates.Gone;
			IndicatorImg.Visibility = ViewStates.Visible;
		}

		private void SuccessedState()
		{
			SendingProgress.Visibility = ViewStates.Gone;
			IndicatorImg.Visibility = ViewStates.Gone;
		}

		public void ShowTimeMark(DateTime dt)
		{
			RvDateTv.Text = dt.ToFriendlyDate(true);
			RvDateTv.Visibility = ViewStates.Visible;
		}

		/// <summary>
		/// Runs on the UI thread. Only the height changes, derived by PMUtil from the image view's
		/// current width; any exception falls back to the default picture.
		/// </summary>
		public void UpdatedImage(Uri uri, Bitmap image)
		{
			AppUtil.RunActionOnUIThread(HeaderImg, () =>
				{
					try
					{
                        if (image == null)
						{
							HeaderImg.SetImageBitmap(null);

						}
						else
						{
                            var imgSize = PMUtil.GetSingleWebPageLength(HeaderImg.Width);
                            var lp = this.HeaderImg.LayoutParameters;
							lp.Height = imgSize.Height;
							this.HeaderImg.LayoutParameters = lp;

							HeaderImg.SetImageBitmap(image);
						}
					}
					catch (Exception)
					{
						HeaderImg.SetImageResource(Resource.Drawable.default_pic_bg_3);
					}
				});
		}
	}
}
