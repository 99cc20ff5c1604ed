using System;

namespace SELVADEX.BL
{
    public class PMChangedEventArgs : EventArgs
    {
        /// <summary>
        /// PM系統編號
        /// </summary>
        public long PMSID { get; set; }

        /// <summary>
        /// PM
        /// </summary>
        public PM PM { get; set; }

        /// <summary>
        /// 資料庫狀態
        /// </summary>
        public DBState DBState { get; set; }

        /// <summary>
        /// 建構式
        /// </summary>
        /// <param name="pmsID">PM系統編號</param>
        /// <param name="pm">PM</param>
        /// <param name="state">資料庫狀態</param>
        public PMChangedEventArgs(long pmsID, PM pm, DBState state)
        {
            this.PMSID = pmsID;
            this.PM = pm;
            this.DBState = state;
        }
    }
}
