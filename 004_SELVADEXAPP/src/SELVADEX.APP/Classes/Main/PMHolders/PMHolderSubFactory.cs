/*
 * Builds the content view that sits inside a message row, picking a holder class from the
 * message's content type and tagging each holder's view with the holder itself so it can be
 * recovered later. Image and voice holders are pooled: SaveCaches pushes a released holder onto a
 * list, and the Get paths pop one back before creating a new one. A reused holder keeps its
 * previous state, so both Get paths call SetValue on it. The pools are plain lists shared across
 * all calls on one factory.
 */
namespace SELVADEX.APP
{
	using System.Collections.Generic;
	using Android.Content;
	using Android.Util;
	using Android.Views;
	using SELVADEX.BL;

	public class PMHolderSubFactory
	{
		private LayoutInflater inflater;
		private Context context;

		/// <summary>
		/// Pool of released image holders; 4 is only the initial capacity, not a limit, so the list
		/// grows with each SaveCaches call.
		/// </summary>
		private List<PMImageHolder> ImageCaches = new List<PMImageHolder>(4);

		private List<PMVoiceHolder> VoiceCaches = new List<PMVoiceHolder>(6);

		public PMHolderSubFactory(Context context)
		{
			this.inflater = LayoutInflater.From(context);
			this.context = context;
		}

		/// <summary>
		/// Returns null for business cards, recommended and alert messages, so callers must handle
		/// a missing sub-view; any unlisted type gets the default thumbnail view. A null PMContent
		/// is first replaced by an empty TextContent, so later code that reads PMContent sees an
		/// object rather than null.
		/// </summary>
		public View GetSubView(PM pm, PMHolderType parentType)
		{
			View view = null;
			if (pm.PMContent == null)
			{
				pm.PMContent = new TextContent();
			}
			switch (pm.ContentType)
			{
				case ContentType.Text:
					view = this.CreateTextView(pm, parentType);
					break;
				case ContentType.Image:
					view = this.GetImageView(pm, parentType);
					break;
				case ContentType.Voice:
					view = this.GetVoiceView(pm, parentType);
					break;
				case ContentType.WebPage:
					view = this.CreateWebPageView(pm, parentType);
					break;
				case ContentType.InfoContent:
					view = this.CreateInfoContentView(pm, parentType);
					break;
				case ContentType.Video:
					view = this.CreateVideoView(pm, parentType);
					break;
				case ContentType.BusinessCard:
				case ContentType.RecomMessage:
				case ContentType.AlertMessage:
					return null;
				default:
					view = this.CreateDefaultView(pm, parentType);
					break;
			}
			return view;
		}

		private View CreateDefaultView(PM pm, PMHolderType parentType)
		{
			PMDefaultThumHolder holder = this.CreateDefaultHolder(parentType);
			holder.SetValue(pm);
		    return holder.View;
		}
		private PMDefaultThumHolder CreateDefaultHolder(PMHolderType parentType)
		{
			var holder = new PMDefaultThumHolder(this.context, parentType);
			// Tagging the view with its holder is what lets SaveCaches recover the holder from the
			// view.
			holder.View.Tag = holder;
			return holder;
		}

		/// <summary>
		/// Text, business card and alert holders are not pooled. For the others, the sub-view's Tag
		/// must be a PMSubHolder; only image and voice holders are kept, and every other sub-type
		/// is dropped.
		/// </summary>
		public void SaveCaches(IPMHolder holder)
		{
			if (holder.GetContentType() == ContentType.Text
				|| holder.GetContentType() == ContentType.BusinessCard
				|| holder.GetContentType() == ContentType.AlertMessage)
			{
				return;
			}
			PMSubHolder sub = (PMSubHolder)holder.GetSubView().Tag;
			if (sub.GetSubType() == ContentType.Image)
			{
				this.ImageCaches.Add((PMImageHolder)(holder.GetSubView().Tag));
				return;
			}
			if (sub.GetSubType() == ContentType.Voice)
			{
				VoiceCaches.Add((PMVoiceHolder)(holder.GetSubView().Tag));
				return;
			}
		}
		/// <summary>
		/// Same pooling as the holder overload, for a view whose Tag was set by this factory;
		/// sub-types other than image and voice are ignored.
		/// </summary>
		public void SaveCaches(View view)
		{
			Log.Debug("PMFactory", "缓存的PMSubHolder");
			var sub = (PMSubHolder)view.Tag;
			if (sub.GetSubType() == ContentType.Image)
			{
				this.ImageCaches.Add((PMImageHolder)(view.Tag));
				return;
			}
			if (sub.GetSubType() == ContentType.Voice)
			{
				VoiceCaches.Add((PMVoiceHolder)(view.Tag));
				return;
			}
		}

		private View CreateTextView(PM pm, PMHolderType parentType)
		{
			var holder = new PMTextHolder(this.context, parentType);
			holder.View.Tag = holder;
			holder.SetValue(pm);
			return holder.View;
		}

		private View CreateWebPageView(PM pm, PMHolderType parentType)
		{
			var holder = new PMWebPageHolder(this.context, parentType);
			holder.View.Tag = holder;
			holder.SetValue(pm);
			return holder.View;
		}
		private View CreateInfoContentView(PM pm, PMHolderType parentType)
		{
			var holder = new PMInfoContentHolder(this.context, parentType);
			holder.View.Tag = holder;
			holder.SetValue(pm);
			return holder.View;
		}
		/// <summary>
		/// A pooled holder already has its Tag set, so only a newly created one needs tagging.
		/// </summary>
		private View GetImageView(PM pm, PMHolderType parentType)
		{
			PMSubHolder holder = this.FindImageCaches(parentType);
			if (holder == null)
			{
				holder = new PMImageHolder(this.context ,parentType);
				holder.View.Tag = holder;
			}
			holder.SetValue(pm);
			return holder.View;
		}

		/// <summary>
		/// Takes the most recently saved image holder (last in, first out): with three cached
		/// holders, index 2 is returned and removed, leaving two.
		/// </summary>
		private PMImageHolder FindImageCaches(PMHolderType parentType)
		{
			PMImageHolder holder = null;
			if (this.ImageCaches.Count > 0)
			{
				holder = this.ImageCaches[this.ImageCaches.Count - 1];
				this.ImageCaches.RemoveAt(this.ImageCaches.Count - 1);
			}
			return holder;
		}

		private View CreateVideoView(PM pm, PMHolderType parentType)
		{
			var holder = new PMVideoHolder(context, parentType);
			holder.View.Tag = holder;
			holder.SetValue(pm);
			return holder.View;
		}

		private View GetVoiceView(PM pm, PMHolderType parentType)
		{
			var holder = this.FindVoiceCaches(parentType);
			if (holder == null)
			{
				holder = new PMVoiceHolder(this.context ,parentType);
				holder.View.Tag = holder;
			}
			holder.SetValue(pm);
			return holder.View;
		}

		/// <summary>
		/// Searches from the end for the latest cached voice holder with the same holder type, so a
		/// holder is reused only under the same parent type. For cached types [Left, Right, Left],
		/// a request for Right removes index 1. Returns null when the list is empty or nothing
		/// matches, which makes GetVoiceView build a new holder.
		/// </summary>
		private PMVoiceHolder FindVoiceCaches(PMHolderType type)
		{
			PMVoiceHolder holder = null;
			if (VoiceCaches.Count > 0)
			{
				var index = VoiceCaches.FindLastIndex((n) => {
					return n.GetHolderType() == type;
				});

				if (index < 0)
				{
					return null;
				}

				holder = VoiceCaches[index];
				VoiceCaches.RemoveAt(index);
			}
			return holder;
		}
	}

}
