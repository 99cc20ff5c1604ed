/*
 * Carries the ad ID and database state that ADBL passes when it raises ADChanged.
 */
using System;
using JG.AppCore;

namespace SELVADEX.BL
{
    public class ADChangedEventArgs : EventArgs
    {
        public long ADID { get; set; }
        public DBState DBState { get; set; }

        public ADChangedEventArgs(long adID, DBState state)
        {
            ADID = adID;
            DBState = state;
        }
    }
}
