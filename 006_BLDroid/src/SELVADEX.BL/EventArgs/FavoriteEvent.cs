/*
 * Event data with a favorite ID, a list of Favorite items and a DBState, all set through
 * properties.
 */
using System;
using System.Collections.Generic;


namespace SELVADEX.BL
{
    public class FavoriteEventArgs : EventArgs
    {
        public Int64 FavoriteID
        {
            get;
            set;
        }

        public List<Favorite> lstFavorite
        {
            get;
            set;
        }

        public DBState DBState
        {
            get;
            set;
        }
    }
}
