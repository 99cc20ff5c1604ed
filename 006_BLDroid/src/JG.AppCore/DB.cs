using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using SELVADEX.BL;

namespace JG.AppCore
{
    /// <summary>
    /// 本地缓存数据库(SQLite)；读写时 lock (DB.LockObject)
    /// </summary>
    public class DB : JG.AppCore.SQLite.SQLiteConnection
    {
        /// <summary>
        /// 本地缓存的表
        /// </summary>
        private static readonly Type[] CacheTables = new Type[]
        {
            typeof(User), typeof(UserInfo), typeof(UserSetting), typeof(UserAppSetting), typeof(UserSettingServer),
            typeof(UserFriend), typeof(UserAddress), typeof(UserAddressBook), typeof(Company), typeof(Role), typeof(RoleType),
            typeof(Contact), typeof(ContactGroup), typeof(ContactParent), typeof(GroupAdmin), typeof(TeachTask),
            typeof(SessionDirectory), typeof(PM), typeof(PMSession), typeof(PMSMember), typeof(SendContent), typeof(BasePushMsg),
            typeof(Info), typeof(InfoType), typeof(InfoSubject), typeof(InfoComment), typeof(InfoFavor), typeof(InfoReceiveRole),
            typeof(Favorite), typeof(MP), typeof(MPApiMenu), typeof(DynamicMenu), typeof(AdContent),
        };

        /// <summary>
        /// 对话的表
        /// </summary>
        private static readonly Type[] TalkTables = new Type[] { typeof(PM), typeof(PMSession), typeof(PMSMember), typeof(SendContent) };

        private static DB mMain;

        public static readonly object LockObject = new object();

        private readonly ConcurrentDictionary<string, object> queryCache = new ConcurrentDictionary<string, object>();

        public static DB Main
        {
            get
            {
                lock (LockObject)
                {
                    if (mMain == null)
                    {
                        try
                        {
                            mMain = new DB(Path.Combine(Util.MyDocumentsPath, AppData.Main.SqliteDBName));
                        }
                        catch (global::SQLite.SQLiteException ex)
                        {
                            throw new JG.AppCore.SQLite.SQLiteException(ex.Result, ex.Message);
                        }
                    }
                    return mMain;
                }
            }
        }

        public DB(string databasePath) : base(databasePath)
        {
            this.TableChanged += (sender, e) => this.queryCache.Clear();
            this.CreateTable<SysData>();
            this.RepairDB(null);
        }

        /// <summary>
        /// 建表，表结构变了时补上新的列
        /// </summary>
        public void RepairDB(string dbVer)
        {
            foreach (var type in CacheTables)
            {
                this.CreateTable(type);
            }
        }

        public new int Execute(string query, params object[] args)
        {
            this.queryCache.Clear();
            return base.Execute(query, args);
        }

        /// <summary>
        /// 在后台线程查询；结果缓存到表有改动为止
        /// </summary>
        public Task<List<T>> QueryWithCacheAsync<T>(string query, params object[] args) where T : new()
        {
            string key = typeof(T).FullName + "|" + query + "|" + string.Join("|", args.Select(n => Convert.ToString(n)));
            return Task.Run(() =>
            {
                object ret;
                if (!this.queryCache.TryGetValue(key, out ret))
                {
                    lock (LockObject)
                    {
                        ret = this.Query<T>(query, args);
                    }
                    this.queryCache[key] = ret;
                }
                return new List<T>((List<T>)ret);
            });
        }

        /// <summary>
        /// 清除对话的本地缓存
        /// </summary>
        public void ClearTalkCache()
        {
            lock (LockObject)
            {
                foreach (var type in TalkTables)
                {
                    this.DeleteAll(this.GetMapping(type));
                }
            }
            this.queryCache.Clear();
        }

        /// <summary>
        /// 清除本地缓存的数据(当前用户除外)
        /// </summary>
        public void ClearDbCache()
        {
            lock (LockObject)
            {
                foreach (var type in CacheTables.Where(n => n != typeof(User)))
                {
                    this.DeleteAll(this.GetMapping(type));
                }
            }
            this.queryCache.Clear();
            AppData.Main.ClearDataCache();
        }
    }
}
