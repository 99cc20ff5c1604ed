/*
 * Binds a message row on the right side of the conversation: avatar, send-state indicator,
 * optional time mark and a container for one content sub-view. SetValues updates the state, the
 * avatar, the avatar click target and the bubble background. AddSubView places a sub-view built
 * elsewhere into the container. Tapping the indicator re-enqueues the stored message on
 * PMSendQueue, so SetValues must set curPm first.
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
	using BasedComs.Droid.Managers;
	using BasedComs.Droid.ToolTips;
	using JG.AppCore;

	using SELVADEX.BL;


	public class PMRightHolder : ImageHolder,IPMHolder
	{
		public TextView DateText
		{
			get;
			set;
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

		public LinearLayout PMContainer
		{
			get;
			set;
		}

		public View View
		{
			get;
			set;
		}

		/// <summary>
		/// The sub-view currently in PMContainer; GetSubView hands it to the factory's SaveCaches
		/// for pooling.
		/// </summary>
		public View SubView
		{
			get;
			set;
		}

		private ContentType _type;

		private PM curPm;

		public PMHolderType GetHolderType()
		{
			return PMHolderType.RightHolder;
		}
		public View GetView()
		{
			return View;
		}
		public ContentType GetContentType()
		{
			return _type;
		}

		public void SetContentType(ContentType type)
		{
			_type = type;
		}

		public View GetSubView()
		{
			return SubView;
		}
		public void SetValues(PM pm)
		{
			SetUIState(pm);
			_type = pm.ContentType;
			SetImageBackground(pm.HeadPic);

			// The click listener is created on the first bind and afterwards only given the new
			// sender ID, so a reused row keeps one listener.
			if (this.headAndNameClickListener != null)
			{
				this.headAndNameClickListener.UpdateData(pm.SendUserID, 0, "");
			}
			else
			{
				SetOnHeadOrNameClick(new HeadAndNameClickListener(pm.SendUserID, 0, ""));
			}

			// Voice content gets no bubble background and zero padding; every other type gets the
			// chat bubble background.
			if (pm.ContentType == ContentType.Voice)
			{
				PMContainer.SetBackgroundResource(0);
				PMContainer.SetPadding(0, 0, 0, 0); 
			}
			else
			{
				PMContainer.SetBackgroundResource(Resource.Drawable.chatfrom_bg);
			}
			if (pm.IsTimeStamp)
			{
                ShowTimeMark(pm.SendDate);
			}
			else
			{
				DateText.Visibility = ViewStates.Gone;
				DateText.Text = string.Empty;
			}
			curPm = pm;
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
		/// <summary>
		/// FindViews also assigns View, so the assignment below repeats it.
		/// </summary>
		public PMRightHolder(View view)
		{
			FindViews(view);
			View = view;
		}
		public void FindViews(View parent)
		{ 
			DateText = parent.FindViewById<TextView>(Resource.Id.pm_right_warning_datetime);
			HeaderImg = parent.FindViewById<ImageView>(Resource.Id.pm_right_avata);
			IndicatorImg = parent.FindViewById<ImageView>(Resource.Id.pm_right_status_indicator);
			SendingProgress = parent.FindViewById<ProgressBar>(Resource.Id.pm_right_sending_progress);
			PMContainer = parent.FindViewById<LinearLayout>(Resource.Id.pm_right_container);

			View = parent;
			// Removing before adding keeps a single handler even if FindViews runs twice on the
			// same view.
			IndicatorImg.Click -= IndicatorImg_Click;
			IndicatorImg.Click += IndicatorImg_Click;
		}

		private void IndicatorImg_Click(object sender, EventArgs e)
		{
			try
			{
				// Exceptions from enqueueing are swallowed, so a failed retry leaves the row
				// unchanged.
				PMSendQueue.GetInstance().EnqueuePMTask(curPm);
			}
			catch (Exception)
			{ 
			}
		}

		public void RemoveSubView()
		{
			SubView = null;
			PMContainer.RemoveAllViews();
		}

		/// <summary>
		/// The container holds at most one child: any existing child is removed and SubView cleared
		/// before the new view is added.
		/// </summary>
		public void AddSubView(View subView)
		{
			if (PMContainer.ChildCount > 0)
			{
                RemoveSubView();
			}
			PMContainer.AddView(subView);
			SubView = subView;

		}
		/// <summary>
		/// PMID above zero wins over SendState. With PMID 0, Sending shows the progress bar and any
		/// other state shows the indicator.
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


		public void ShowTimeMark(DateTime dt)
		{
			DateText.Text = dt.ToFriendlyDate(true);
			DateText.Visibility = ViewStates.Visible;
		}
	}
}
