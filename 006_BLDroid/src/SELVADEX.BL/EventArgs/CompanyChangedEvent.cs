/*
 * Event data carrying a company ID and a DBState value, both set through the constructor.
 */
using System;

namespace SELVADEX.BL
{
    public class CompanyChangedEventArgs : EventArgs
    {
        public Int64 CompanyID
        {
            get;
            set;
        }

        public DBState DBState
        {
            get;
            set;
        }

        public CompanyChangedEventArgs(Int64 companyID, DBState state)
        {
            CompanyID = companyID;
            DBState = state;
        }
    }
}
