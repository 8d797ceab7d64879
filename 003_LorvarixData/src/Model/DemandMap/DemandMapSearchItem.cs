namespace Lorvarix.Data.Model.DemandMap
{
    /// <summary>
    /// Single member, so every value of this type is BaiduSE unless cast from another number.
    /// </summary>
    public enum DemandMapSearchItem
    {
        BaiduSE
    }
}
