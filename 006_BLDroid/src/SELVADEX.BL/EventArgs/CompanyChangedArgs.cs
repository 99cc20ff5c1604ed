/*
 * Event payload carrying one company ID, copied by the constructor into a public field that stays
 * writable.
 */
using System;

namespace SELVADEX.BL
{
    /// <summary>
    ///  用于企业变化login后重新加载联系人
    /// </summary>
    public class CompanyChangedArgs : EventArgs
    {
        public long CompanyID;

        public CompanyChangedArgs(long companyID)
        {
            CompanyID = companyID;
        }
    }
}
