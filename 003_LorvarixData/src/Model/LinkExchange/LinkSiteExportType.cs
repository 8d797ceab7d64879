namespace Lorvarix.Data.Model.LinkExchange
{
    /// <summary>
    /// MYSITE is 0 and is the default export type.
    /// </summary>
    public enum LinkSiteExportType
    {
        MYSITE,
        MYEXCHANGELIST,
        MONITORLIST,
        // The names the export dialog uses for the same lists.
        MySite = MYSITE,
        ExchangeSite = MYEXCHANGELIST,
        MonitorSite = MONITORLIST
    }
}
