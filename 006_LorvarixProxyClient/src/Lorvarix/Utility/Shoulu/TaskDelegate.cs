namespace Lorvarix.Utility.Shoulu
{
    /// <summary>
    /// Delegates of the crawl tasks.
    /// </summary>
    public static class TaskDelegate
    {
        /// <summary>Reports a crawl task's progress as text.</summary>
        public delegate void PrintCrawlStatus(string status);
    }
}
