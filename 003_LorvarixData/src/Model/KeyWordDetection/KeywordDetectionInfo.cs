/*
 * Two mutable settings holders with the same four properties, each a plain pass-through to a
 * private field with no validation, so any int or bool assigned is stored as is. They differ only
 * in their starting values, and nothing here links one class to the other.
 */
namespace Lorvarix.Data.Model.KeyWordDetection
{
    public class KeywordDetectionInfo
    {
        /// <summary>
        /// No initializer, so the thread limit stays 0 until a caller assigns it.
        /// </summary>
        private int maxWorkerThreads;
        private int sleepTime = 0;
        private bool isTotal = false;
        /// <summary>
        /// Total starts at 0 in both classes, and setting IsTotal does not change it.
        /// </summary>
        private int total;

        /// <summary>
        /// 支持最大线程数
        /// </summary>
        public int MaxWorkerThreads
        {
            get { return maxWorkerThreads; }
            set { maxWorkerThreads = value; }
        }
        /// <summary>
        /// 睡眠毫秒
        /// </summary>
        public int SleepTime
        {
            get { return sleepTime; }
            set { sleepTime = value; }
        }
        /// <summary>
        /// 是否查询全部
        /// </summary>
        public bool IsTotal
        {
            get { return isTotal; }
            set { isTotal = value; }
        }
        /// <summary>
        /// 查询总数
        /// </summary>
        public int Total
        {
            get { return total; }
            set { total = value; }
        }
    }

    public class Thread_ProxyConfigInfo
    {
        /// <summary>
        /// Unlike the class above, this one starts with 3 worker threads and a sleep of 2, not 0
        /// and 0.
        /// </summary>
        private int maxWorkerThreads = 3;
        private int sleepTime = 2;
        private bool isTotal = false;
        private int total;

        /// <summary>
        /// 支持最大线程数
        /// </summary>
        public int MaxWorkerThreads
        {
            get { return maxWorkerThreads; }
            set { maxWorkerThreads = value; }
        }
        /// <summary>
        /// 睡眠毫秒
        /// </summary>
        public int SleepTime
        {
            get { return sleepTime; }
            set { sleepTime = value; }
        }
        /// <summary>
        /// 是否查询全部
        /// </summary>
        public bool IsTotal
        {
            get { return isTotal; }
            set { isTotal = value; }
        }
        /// <summary>
        /// 查询总数
        /// </summary>
        public int Total
        {
            get { return total; }
            set { total = value; }
        }
    }
}
