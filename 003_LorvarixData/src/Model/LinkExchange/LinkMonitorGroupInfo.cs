namespace Lorvarix.Data.Model.LinkExchange
{
    /// <summary>监控分组: a group of monitored links, shown in its stored order.</summary>
    public class LinkMonitorGroupInfo
    {
        public int ID { get; set; }
        public string GroupCode { get; set; }
        public string GroupName { get; set; }
        public string GroupDescription { get; set; }
    }
}
