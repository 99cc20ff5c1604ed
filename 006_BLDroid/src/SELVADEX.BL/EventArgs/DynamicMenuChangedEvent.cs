/*
 * Event data carrying a menu ID and a DBState value, both supplied to the constructor.
 */
using System;

namespace SELVADEX.BL
{
    public class DynamicMenuChangedEventArgs : EventArgs
    {
        public Int64 MenuID
        {
            get;
            set;
        }

        public DBState DBState
        {
            get;
            set;
        }

        public DynamicMenuChangedEventArgs(Int64 menuID, DBState state)
        {
            MenuID = menuID;
            DBState = state;
        }
    }
}
