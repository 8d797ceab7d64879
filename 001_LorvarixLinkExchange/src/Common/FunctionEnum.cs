using System;

namespace Lorvarix.LinkExchange.Common
{
    /// <summary>
    /// 功能: the views of the main window. Flag values, so combinations stay distinct.
    /// </summary>
    [Flags]
    public enum FunctionEnum
    {
        None = 0,
        LinkHall = 1,
        InitiativeApply = 2,
        PassiveApply = 4,
        WaitMyLinkUp = 8,
        WaitOtherLinkUp = 16,
        SubJectHall = 32,
        MonitorList = 64,
        ExhangeSuccess = 128,
        SiteList = 256,
        SitePageList = 512,
        LnkCenter = 1024
    }

    /// <summary>
    /// 站点类型
    /// </summary>
    public enum SiteTypeEnum
    {
        NotLimited,
        Domain,
        Subject,
        // The same two types under the names LnkList uses: a site's address, a page's address.
        SiteUrl = Domain,
        SitePageUrl = Subject
    }

    /// <summary>
    /// TextBoxEx 的输入类型
    /// </summary>
    public enum TextBoxExDataEnum
    {
        Character,
        Number
    }
}
