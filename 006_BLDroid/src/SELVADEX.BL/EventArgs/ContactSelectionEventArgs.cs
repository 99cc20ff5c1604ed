/*
 * Event payload reporting whether a contact is checked, along with that contact; both are public
 * settable properties filled by the constructor.
 */
using System;
using SELVADEX.BL;

namespace SELVADEX.BL
{
    public class ContactSelectionEventArgs : EventArgs
    {

        public bool IsCheckd { get; set; }

        public IContact mContact { get; set; }

        public ContactSelectionEventArgs(bool isChecked, IContact iContact)
        {
            this.IsCheckd = isChecked;
            this.mContact = iContact;

        }
    }
}
