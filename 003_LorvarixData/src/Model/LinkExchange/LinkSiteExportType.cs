namespace Lorvarix.Data.Model.LinkExchange
{
    /// <summary>
    /// MYSITE is 0 and is the default export type.
    /// </summary>
    public enum LinkSiteExportType
    {
        MYSITE,
        MYEXCHANGELIST,
        MONITORLIST
    }
}
