using System.Collections.Generic;

namespace WinCommon.SQLiteDataAccess
{
    /// <summary>
    /// 查询参数: named values for the "@name" placeholders of an SQL statement.
    /// </summary>
    public class Parameters : List<KeyValuePair<string, object>>
    {
        public Parameters Add(string name, object value)
        {
            Add(new KeyValuePair<string, object>(name, value));
            return this;
        }
    }
}
