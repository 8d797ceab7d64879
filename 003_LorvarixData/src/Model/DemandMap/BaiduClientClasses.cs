/*
 * Plain data holders for a Baidu client: a response shape with status fields and a list of search
 * items, a mapping from a search item to its request name, and worker thread settings for proxy
 * checking with default values.
 */
using System;
using System.Collections.Generic;



namespace Lorvarix.Data.Model.DemandMap
{
    public class BaiduRelateInfo
    {
        public BaiduRelateInfo()
        {
            // Created here so callers can add items without a null check, while data, message and
            // period start as null.
            SearchItemList = new List<DemandMapSearchItem>();
        }

        public object data { get; set; }
        public string message { get; set; }
        public string period { get; set; }
        public int status { get; set; }

        public List<DemandMapSearchItem> SearchItemList;

        public int MaxWorkerThreads { get; set; }
        public int SleepTime { get; set; }
    }

    public class DemandMapSearchItemName
    {
        public static string GetSearchItemName(DemandMapSearchItem item)
        {
            string itemName;
            switch (item)
            {
                case DemandMapSearchItem.list: itemName = "w::list"; break;
                // Only DemandMapSearchItem.list has a name ("w::list"), and every other value
                // returns an empty string, so callers must handle an empty name.
                default: itemName = ""; break;

            }
            return itemName;
        }
    }

    public class Thread_ProxyConfigInfo
    {
        public Thread_ProxyConfigInfo()
        {
            // Defaults are 3 worker threads and a 2 second pause, while IsTotal and Total start as
            // false and 0.
            MaxWorkerThreads = 3;
            SleepTime = 2;    //每次代理检测结束后，暂停多少秒
        }
        public int MaxWorkerThreads { get; set; }   //最大线程数
        public int SleepTime { get; set; }

        public Boolean IsTotal { get; set; }

        public int Total { get; set; }
    }
}
