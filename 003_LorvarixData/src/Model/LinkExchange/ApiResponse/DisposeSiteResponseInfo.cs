using System;

namespace Lorvarix.Data.Model.LinkExchange.ApiResponse
{
    /// <summary>A pending processing record of a site: started at CreateTime, TimeSpan hours long.</summary>
    public class DisposeSiteResponseInfo
    {
        public DateTime CreateTime { get; set; }
        public int TimeSpan { get; set; }
    }
}
