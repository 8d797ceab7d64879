using System.Collections.Generic;
using SQLiteDataAccess = WinCommon.SQLiteDataAccess;

namespace Lorvarix.Data.DAL
{
    /// <summary>
    /// 数据库存取的通用接口
    /// </summary>
    public interface IDAL<T>
    {
        /// <summary>
        /// 获取单条记录
        /// </summary>
        T GetModel(string whereText, SQLiteDataAccess.Parameters filterFields);

        /// <summary>
        /// 获取多条记录
        /// </summary>
        List<T> GetList(string whereText, SQLiteDataAccess.Parameters filterFields);

        /// <summary>
        /// 保存单条记录
        /// </summary>
        bool AddNewRecord(T model);

        /// <summary>
        /// 更新单条记录
        /// </summary>
        bool UpdateModel(T model);

        /// <summary>
        /// 批量更新记录
        /// </summary>
        bool UpdateModelList(IList<T> modelList);

        /// <summary>
        /// 删除记录
        /// </summary>
        bool RemoveRecord(string whereText, SQLiteDataAccess.Parameters removeFilter);
    }
}
