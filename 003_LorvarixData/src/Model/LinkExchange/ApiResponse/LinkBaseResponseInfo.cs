namespace Lorvarix.Data.Model.LinkExchange.ApiResponse
{
    /// <summary>
    /// 基础数据项: a site type or a link type.
    /// </summary>
    public class LinkBaseResponseInfo
    {
        public int ID { get; set; }

        public string Name { get; set; }

        public int Sort { get; set; }
    }
}
