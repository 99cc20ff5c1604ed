/*
 * Abstract base for list row holders that keeps the title, date and content views the adapters
 * fill; the image members come from ImageHolder.
 */
using Android.Widget;

namespace SELVADEX.APP
{
    public abstract class RCDBaseHolder : ImageHolder
    {
        private TextView _titleText;
        private TextView _dateText;
        private LinkFixedTextView _contentText;

        /// <summary>
        /// Virtual so a subclass can override a view slot.
        /// </summary>
        public virtual TextView TitleText
        {
            get { return _titleText; }
            set { _titleText = value; }
        }

        public virtual TextView DateText
        {
            get { return _dateText; }
            set { _dateText = value; }
        }

        public virtual LinkFixedTextView ContentText
        {
            get { return _contentText; }
            set { _contentText = value; }
        }

    }
}
