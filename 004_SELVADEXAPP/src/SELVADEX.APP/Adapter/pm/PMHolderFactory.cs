/*
 * Picks and recycles the row holders of a message list. GetPMHolder maps a PM to one of five
 * holder types, then either builds a new holder with an inflated layout and a content sub view
 * from PMHolderSubFactory, or reuses the holder stored in convertView.Tag. When the reused
 * holder's type differs, it is swapped for a cached or new holder. Holders set aside go into
 * holderCacheList, and sub views whose content type changes are handed back to the sub factory.
 * Every path ends with SetValues filling the chosen holder from the PM.
 */
using System.Collections.Generic;

using Android.Content;
using Android.Views;
using Android.Util;

using SELVADEX.BL;
using JG.AppCore;

namespace SELVADEX.APP
{
	public class PMHolderFactory
	{
		private const int MaxCacheCount = 4;
		private Context context;
		private LayoutInflater inflater;
		private PMHolderSubFactory subFactory;

		private List <IPMHolder> holderCacheList = new List<IPMHolder> (MaxCacheCount);

		public PMHolderFactory (Context context)
		{
			this.context = context;
			inflater = LayoutInflater.From (context);
			subFactory = new PMHolderSubFactory (context);
		}

		public IPMHolder GetPMHolder (PM pm, View convertView)
		{
			IPMHolder holder = null;

			PMHolderType type;
			
			// Three content types get a centered holder of their own. Every other type is placed
			// right when the current user sent it and left otherwise.
			if (pm.ContentType == ContentType.SingleContextPageContentType)
			{
				type = PMHolderType.MiddleSingleHolder;
			}
			else if (pm.ContentType == ContentType.MultiPageContentType)
			{
				type = PMHolderType.MiddleMultyHolder;
			}
			else if (pm.ContentType == ContentType.WebHTMLContentType)
			{
				type = PMHolderType.MiddleHtmlHolder;
				
			}
			else {
				type = pm.SendUserID == AppData.Main.CurrUser.UserID ? PMHolderType.RightHolder : PMHolderType.LeftHolder;
			}

			if (convertView == null)
			{
				Log.Debug("PMFactory", "创建新的PMHolder");
				holder = CreateNewPmHolder(pm, type);
			}
			else {
				Log.Debug("PMFactory", "使用缓存的PMHolder");
				// CreatePMHolder stored the holder in the view's Tag, so the cast recovers it. The
				// holder returned may be a different one when the required type changed.
				holder = (IPMHolder)convertView.Tag;
				holder = UserCachePMHolder (holder, pm, type);
			}
			
			holder.SetValues (pm);

			return holder;
		}

		private IPMHolder CreateNewPmHolder (PM pm, PMHolderType type)
		{
			// The sub view is null-checked because the sub factory may return none for a type.
			IPMHolder pmHolder = CreatePMHolder (type, pm);
			View subView = subFactory.GetSubView (pm, type);
			
			Log.Debug ("PMFactory", "创建新的PMSubHolder");
			
			if (subView != null)
				pmHolder.AddSubView (subView);
			
			return pmHolder;
		}

		private IPMHolder UserCachePMHolder (IPMHolder holder, PM pm, PMHolderType parentType)
		{
			// Clears the old sub view's click listener before reuse, so a handler bound for the
			// previous message no longer fires on it. Middle holders return null here, hence the
			// check.
			if (holder.GetSubView() != null)
			    holder.GetSubView().SetOnClickListener (null);

			//缓存的是同一类 holder,只更换subview 和 holder.values(pm)
			if (holder.GetHolderType () == parentType)
			{
				UserPMCacheHolder (holder, pm, parentType);
				return holder;
			}

			//否则更换 holder,并且更换 holder中的布局
			SaveHolderCache (holder);
			
			// A cached holder of the target type is preferred; a new one is inflated only when
			// none is cached.
			IPMHolder newHolder = FindCacheHolder (parentType);
			if (newHolder == null)
			{
				newHolder = CreateNewPmHolder (pm, parentType);
			}
			else {
				UserPMCacheHolder (newHolder, pm, parentType);
			}

			return newHolder;
		}

		private IPMHolder FindCacheHolder (PMHolderType parentType)
		{
			// The found holder is removed from the cache so it cannot be handed out twice.
			int foundIndex = holderCacheList.FindIndex (n => n.GetHolderType () == parentType);
			
			if (foundIndex < 0)
			{
				return null;
			}
		
			IPMHolder tmpHolder = holderCacheList [foundIndex];
			holderCacheList.RemoveAt (foundIndex);
		
			return tmpHolder;
		}

		private void SaveHolderCache (IPMHolder holder)
		{
			int foundIndex = holderCacheList.FindIndex (n => n.GetHolderType () == holder.GetHolderType ());

			// Skips saving when the cache is at its limit and already has a holder of the same
			// type.
			if (holderCacheList.Count >= MaxCacheCount && foundIndex >= 0)
			{
				return;
			}
		
			// Whenever the list is non-empty its last entry is dropped before the add, so after
			// any save the list holds only the holder just saved. For example, saving a left
			// holder and then a right holder leaves just the right one.
			if (holderCacheList.Count > 0)
			{
				holderCacheList.RemoveAt (holderCacheList.Count - 1);
			}
			holderCacheList.Add (holder);
		}
		
		/// <summary>
		/// Refills a reused holder. When its last shown content type equals the PM's, the existing
		/// sub view's Tag holds the matching sub-holder, which is cast to its concrete type and
		/// refilled.
		/// </summary>
		private void UserPMCacheHolder (IPMHolder holder, PM pm, PMHolderType parentType)
		{
			if (holder.GetContentType () == pm.ContentType)
			{
				Log.Debug ("PMFactory", "使用缓存的PMSubHolder");
				PMSubHolder tmpHolder = null;
				if (pm.ContentType == ContentType.TextContentType)
				{
					Log.Debug ("PMFactory", "文本类型的PMSubHolder");
					tmpHolder = (PMTextHolder)holder.GetSubView().Tag;
					tmpHolder.SetValue (pm);
					return;
				}

				if (pm.ContentType == ContentType.VoiceContentType)
				{
					Log.Debug ("PMFactory", "语音类型的PMSubHolder");
					tmpHolder = (PMVoiceHolder)holder.GetSubView().Tag;
					tmpHolder.SetValue (pm);
					return;
				}

				if (pm.ContentType == ContentType.ImageContentType)
				{
					Log.Debug ("PMFactory", "图片类型的PMSubHolder");
					tmpHolder = (PMImageHolder)holder.GetSubView().Tag;
					tmpHolder.SetValue (pm);
					return;
				}

				if (pm.ContentType == ContentType.WebPageContentType)
				{
					Log.Debug ("PMFactory", "网页类型的PMSubHolder");
					tmpHolder = (PMWebPageHolder)holder.GetSubView().Tag;
					tmpHolder.SetValue (pm);
					return;
				}
				
				if (pm.ContentType == ContentType.InfoContentType)
				{
					tmpHolder = (PMInfoContentHolder)holder.GetSubView().Tag;
					tmpHolder.SetValue (pm);
					return;
				}
				
				if (pm.ContentType == ContentType.VideoContentType)
				{
					tmpHolder = (PMVideoHolder)holder.GetSubView().Tag;
					tmpHolder.SetValue(pm);
					return;
				}
				
				if (pm.ContentType == ContentType.DefaultThumContentType)
				{
					tmpHolder = (PMDefaultThumHolder)holder.GetSubView().Tag;
					tmpHolder.SetValue(pm);
					return;
				}
				
				// The three centered types have no sub view, and SetValues in GetPMHolder fills
				// them. A matching content type with no branch here falls through and leaves the
				// sub view as it is.
				if (pm.ContentType == ContentType.SingleContextPageContentType)
				{
					return;
				}

				if (pm.ContentType == ContentType.MultiPageContentType)
				{
					return;
				}
				
				if (pm.ContentType == ContentType.WebHTMLContentType)
				{
					return;
				}
			}
			else {
				// On a content type mismatch, the old sub view goes back to the sub factory's
				// cache and is detached. A sub view for the new content type is then attached in
				// its place.
				Log.Debug ("PMFactory", "不能使用缓存的PMSubHolder");
				subFactory.SaveCaches (holder);
				holder.RemoveSubView ();
				holder.AddSubView (subFactory.GetSubView (pm, parentType));
			}
		}

		/// <summary>
		/// Each holder stores itself in its root view's Tag, which GetPMHolder reads back when the
		/// view is recycled. An unknown type yields null.
		/// </summary>
		private IPMHolder CreatePMHolder (PMHolderType type, PM pm)
		{
			IPMHolder holder = null;

			if (type == PMHolderType.LeftHolder)
			{
				View view = inflater.Inflate (Resource.Layout.LCell_PM_Left, null);
				PMLeftHolder hol = new PMLeftHolder (view);
				hol.View.Tag = hol;
				holder = hol;
			}
			else if (type == PMHolderType.RightHolder)
			{
				View view = inflater.Inflate (Resource.Layout.LCell_PM_Right, null);
				PMRightHolder hol = new PMRightHolder (view);
				hol.GetView().Tag = hol;
				holder = hol;
			}
			else if (type == PMHolderType.MiddleSingleHolder)
			{
				View view = inflater.Inflate (Resource.Layout.LCell_PM_Middle_Single, null);
				PMMiddleSingleHolder hol = new PMMiddleSingleHolder (view);
				hol.GetView().Tag = hol;
				holder = hol;
			}
			else if (type == PMHolderType.MiddleMultyHolder)
			{
				View view = inflater.Inflate (Resource.Layout.LCell_PM_Middle_Multy, null);
				PMMiddleMultyHolder hol = new PMMiddleMultyHolder (view);
				hol.GetView().Tag = hol;
				holder = hol;
			}
			else if (type == PMHolderType.MiddleHtmlHolder)
			{
				View view = inflater.Inflate (Resource.Layout.LCell_PM_Middle_Html, null);
				PMMiddleHtmlHolder hol = new PMMiddleHtmlHolder (view);
				hol.View.Tag = hol;
				holder = hol;
			}
			
			return holder;
		}
	}
}
