/*
 * Holder for web page messages that takes all view setup and binding from PMThumHolder and only
 * reports ContentType.WebPage as its sub type.
 */
using JG.AppCore;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using BasedComs.Droid.Managers;
using SELVADEX.BL;

namespace SELVADEX.APP
{
    public class PMWebPageHolder : PMThumHolder
    {
        public PMWebPageHolder(Context context, PMHolderType type)
            : base(context, type)
        {
        }

        public override ContentType GetSubType()
        {
            return ContentType.WebPage;//webpage
        }
    }
}
