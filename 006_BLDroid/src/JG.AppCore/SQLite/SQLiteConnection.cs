// JG.AppCore.SQLite builds on sqlite-net-pcl. Its ORM knows a primary key and auto increment only by
// its own attribute types, so [PrimaryKey] and [AutoIncrement] name those; the other attributes derive from its ones.
global using PrimaryKeyAttribute = SQLite.PrimaryKeyAttribute;
global using AutoIncrementAttribute = SQLite.AutoIncrementAttribute;

namespace JG.AppCore.SQLite
{
    /// <summary>
    /// 本地数据库连接
    /// </summary>
    public class SQLiteConnection : global::SQLite.SQLiteConnection
    {
        public SQLiteConnection(string databasePath) : base(databasePath)
        {
        }

        /// <summary>
        /// 查询；T 为数值类型时取每行的第一列
        /// </summary>
        public new System.Collections.Generic.List<T> Query<T>(string query, params object[] args) where T : new()
        {
            return typeof(T).IsPrimitive ? QueryScalars<T>(query, args) : base.Query<T>(query, args);
        }
    }

    /// <summary>
    /// 本地数据库异常(打开数据库失败时)
    /// </summary>
    public class SQLiteException : global::SQLite.SQLiteException
    {
        public SQLiteException(global::SQLite.SQLite3.Result r, string message) : base(r, message)
        {
        }
    }

    public class IgnoreAttribute : global::SQLite.IgnoreAttribute
    {
    }

    public class IndexedAttribute : global::SQLite.IndexedAttribute
    {
    }

    public class MaxLengthAttribute : global::SQLite.MaxLengthAttribute
    {
        public MaxLengthAttribute(int length) : base(length)
        {
        }
    }
}
