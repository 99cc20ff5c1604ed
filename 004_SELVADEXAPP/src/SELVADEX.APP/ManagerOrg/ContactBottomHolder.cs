/*
 * Keeps a pool of ContactBottomHolder objects, each an inflated image-and-label view bound to one
 * IContact. GetContactBottomHolder takes the oldest pooled holder and rebinds it to the given
 * contact, or inflates a new one when the pool is empty. AddHolderCache returns a holder to the
 * pool for later reuse.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using Android.Util;

using SELVADEX.BL;

namespace SELVADEX.APP
{
    public class ContactBottomHolderManager
    {
        public List<ContactBottomHolder> holderCacheList;

        public ContactBottomHolderManager()
        {
            holderCacheList = new List<ContactBottomHolder>();
        }

        public ContactBottomHolder GetContactBottomHolder(Context context, IContact contact)
        {
            if (holderCacheList.Count > 0)
            {
                // Takes index 0, so the oldest holder is reused first. The context argument is not
                // used on this path, so a reused view keeps the context it was inflated with.
                var holder = holderCacheList[0];
                holderCacheList.RemoveAt(0);

                holder.SetValue(contact);
                Log.Debug("ContactBottomHolderUtil", "使用缓存" + holderCacheList.Count);
                return holder;
            }
            else
            {
                Log.Debug("ContactBottomHolderUtil", "新建" + holderCacheList.Count);
                return new ContactBottomHolder(context, contact);
            }
        }

        public void AddHolderCache(ContactBottomHolder holder)
        {
            // ContactBottomHolder does not override GetHashCode, so this compares default object
            // hash codes. That keeps a holder that is already pooled from being added a second
            // time.
            var foundHolder = holderCacheList.FindIndex(n => n.GetHashCode() == holder.GetHashCode());
            Log.Debug("ContactBottomHolderUtil", "准备添加缓存" + holderCacheList.Count);
            if (foundHolder >= 0)
            {
                return;
            }
            holderCacheList.Add(holder);
            Log.Debug("ContactBottomHolderUtil", "添加缓存成功" + holderCacheList.Count);
        }
    }

    public class ContactBottomHolder
    {
        public IContact Contact { get; set; }
        public View View { get; set; }
        public ImageView Image { get; set; }
        public TextView Label { get; set; }
        public ContactBottomHolder(Context context, IContact contact)
        {
            View = LayoutInflater.From(context).Inflate(Resource.Layout.ContactBottomControl_Image, null);
            Image = View.FindViewById<ImageView>(Resource.Id.image);
            Label = View.FindViewById<TextView>(Resource.Id.label);
            SetValue(contact);
        }

        public void SetValue(IContact contact)
        {
            // The view's Tag is set to the contact key. Rebinding replaces the key, title, picture
            // and Contact together.
            View.Tag = contact.GetKey();
            Label.Text = contact.GetTitle();
            ContactUtil.SetContactPic(Image, contact);
            Contact = contact;
        }
    }
}
