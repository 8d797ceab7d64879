/*
 * Holds process-wide demand-map settings in static fields. They are loaded through
 * DMapSystemConfigDAL when the type is first used and loaded again after each successful save.
 */
using System.Collections.Generic;
using Lorvarix.Data.Model.DemandMap;

namespace Lorvarix.Data.DAL.DemandMap
{
    public class DMapSystemConfigHelper
    {
        /// <summary>
        /// The same instance is changed in place on each reload, so code holding this reference
        /// sees the new values.
        /// </summary>
        public static Thread_ProxyConfigInfo Thread_ProxyConfigInfo = new Thread_ProxyConfigInfo();  //代理设置 
 
        public static List<DemandMapSearchItem> SearchItemList = new List<DemandMapSearchItem>();

        static DMapSystemConfigHelper()
        {
            LoadSystemConfig();
        }

        public static void LoadSystemConfig()
        {

            string errMsg = "";

            DMapSystemConfigDAL dal = new DMapSystemConfigDAL();
            BaiduRelateInfo userInfo=dal.GetSystemConfigInfo(ref errMsg);

   
            Thread_ProxyConfigInfo.MaxWorkerThreads = userInfo.MaxWorkerThreads > 0 ? userInfo.MaxWorkerThreads : 3;
            // Non-positive values fall back to defaults: a MaxWorkerThreads of 0 becomes 3, and a
            // SleepTime of -1 becomes 2.
            Thread_ProxyConfigInfo.SleepTime = userInfo.SleepTime <= 0 ? 2 : userInfo.SleepTime;

            // The list is cleared and refilled rather than replaced. A null or empty loaded list
            // leaves only BaiduSE.
            SearchItemList.Clear();
            if (userInfo.SearchItemList == null || userInfo.SearchItemList.Count == 0)
            {
                SearchItemList.Add(DemandMapSearchItem.BaiduSE);//默认采集
            }
            else {
                foreach (var item in userInfo.SearchItemList) {
                    SearchItemList.Add(item);
                }
            }            
        }

        public static bool UpdateSystemconfig(BaiduRelateInfo info, ref string errMsg)
        {
            DMapSystemConfigDAL dal = new DMapSystemConfigDAL();
            bool isOk = dal.Save(info,ref errMsg);
            if (isOk)
            {
                // The settings are reloaded only after the write succeeded.
                LoadSystemConfig();
            }
            return isOk;
        }
    }
}
