/*
 * Progress states, proxy types and user tiers. ProxyType and UserTypeEnum both use -1 for none or
 * not logged in.
 */
namespace Lorvarix.Data.Model
{
    public enum ProgressStatus
    {
        Searching,
        Stoping,
        Stop,
        Continue,
        Pause,
        Completed,
        Ready,
        FailResearch,
        Sumit
    }

    /// <summary>
    /// Http, Socks and Default repeat 0, 1 and 2, so Enum.GetName may return either name for those
    /// values.
    /// </summary>
    public enum ProxyType
    {
        None = -1,
        HttpProxy = 0,
        Sock5Proxy = 1,
        IEProxy = 2,
        // The names the proxy dialog uses for the same types.
        Http = HttpProxy,
        Socks = Sock5Proxy,
        Default = IEProxy
    }

    public enum UserTypeEnum
    {
        NoLogin = -1,
        Free = 0,
        Student = 1,
        Vip = 2,
        SiteVip = 3,
        SuperUser = 4
    }
}
