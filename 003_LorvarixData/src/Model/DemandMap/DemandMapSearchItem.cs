namespace Lorvarix.Data.Model.DemandMap
{
    /// <summary>
    /// BaiduSE is 0, the default; list is the word-list item that DemandMapSearchItemName names.
    /// </summary>
    public enum DemandMapSearchItem
    {
        BaiduSE,
        list
    }
}
