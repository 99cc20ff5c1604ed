using System;
using System.Linq;

namespace SELVADEX.BL
{
    /// <summary>
    /// 未读数：菜单的(存系统数据)与会话目录的(存 SessionDirectory.UnReadCount)
    /// </summary>
    public class UnReadCountBL : BLBase
    {
        private const string MenuKeyPre = "MenuUnRead_";

        private static UnReadCountBL mUnReadCountBL;

        public static UnReadCountBL GetInstance()
        {
            if (mUnReadCountBL == null)
            {
                mUnReadCountBL = new UnReadCountBL();
            }
            return mUnReadCountBL;
        }

        /// <summary>
        /// 菜单未读数变化
        /// </summary>
        public event EventHandler<MenuUnReadCountChangedEventArgs> OnMenuUnReadCountChanged;

        public short GetMenuUnreadCount(string key)
        {
            short count;
            return short.TryParse(AppData.Main.GetSysData(MenuKeyPre + key), out count) ? count : (short)0;
        }

        public void AddMenuUnReadCount(string key, short count)
        {
            this.SetMenuUnReadCount(key, (short)(this.GetMenuUnreadCount(key) + count));
        }

        public void ClearMenuUnReadCount(string key)
        {
            this.SetMenuUnReadCount(key, 0);
        }

        private void SetMenuUnReadCount(string key, short count)
        {
            AppData.Main.SetSysData(MenuKeyPre + key, count.ToString());
            if (OnMenuUnReadCountChanged != null)
            {
                OnMenuUnReadCountChanged(this, new MenuUnReadCountChangedEventArgs(key, count));
            }
        }

        /// <summary>
        /// 会话目录的未读数加 count
        /// </summary>
        public void AddSDUnReadCount(long companyID, long relateID, short count)
        {
            lock (DB.LockObject)
            {
                DB.Main.Execute("update SessionDirectory set UnReadCount = UnReadCount + ? where CompanyID = ? and RelateID = ?", count, companyID, relateID);
            }
        }

        /// <summary>
        /// 会话目录的未读数清零
        /// </summary>
        public void ClearSDUnReadCount(long companyID, long relateID)
        {
            lock (DB.LockObject)
            {
                DB.Main.Execute("update SessionDirectory set UnReadCount = 0 where CompanyID = ? and RelateID = ?", companyID, relateID);
            }
        }

        private int lastSDTotalUnReadCount;

        /// <summary>
        /// 会话目录的未读总数是否比上次检查时变了
        /// </summary>
        public bool CheckOnSDTotalUnReadCountChanged()
        {
            int total;
            lock (DB.LockObject)
            {
                total = DB.Main.ExecuteScalar<int>("select ifnull(sum(UnReadCount), 0) from SessionDirectory");
            }
            bool changed = total != lastSDTotalUnReadCount;
            lastSDTotalUnReadCount = total;
            return changed;
        }

        private static long currOperationRelateID;

        /// <summary>
        /// 当前正在查看的会话目录（以关联编号认），其新消息不再提示
        /// </summary>
        public static void SetCurrOperationSD(long companyID, long relateID)
        {
            currOperationRelateID = relateID;
        }

        public static long GetCurrOperationRelateID()
        {
            return currOperationRelateID;
        }
    }

    public class MenuUnReadCountChangedEventArgs : EventArgs
    {
        public string MenuKey { get; private set; }

        public short UnReadCount { get; private set; }

        public MenuUnReadCountChangedEventArgs(string key, short unReadCount)
        {
            this.MenuKey = key;
            this.UnReadCount = unReadCount;
        }
    }
}
