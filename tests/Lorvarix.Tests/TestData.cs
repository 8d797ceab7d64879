/*
 * Sets up test state through the program's own classes: SignIn replaces the current login with a
 * signed-in user, and AddSite adds a site through the link-exchange API. AddSite fails the test
 * unless the call succeeds.
 */
using Lorvarix.Data.Model;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Utility.LinkExchange.Api;
using Xunit;

namespace Lorvarix.Tests
{
    /// <summary>
    /// Users and sites the tests put into the service through the program's own API classes.
    /// </summary>
    public static class TestData
    {
        public static void SignIn(string userId, int vipType = 0)
        {
            LoginInfo.CurrentUser = new LoginInfo { UserID = userId, UserName = "user" + userId, VipType = vipType, LastVipType = vipType, IsLogin = true };
        }

        public static void AddSite(int userId, string url, string name, string keywords, int siteType = 2)
        {
            string err = "";
            string code = LinkSiteApi.AddEditSite(new LinkAddSiteRequestInfo
            {
                user_id = userId,
                is_add = true,
                site_url = url,
                site_name = name,
                site_keywords = keywords,
                cooperation_deposit = siteType,
                site_property_flag = 1
            }, ref err);
            // A "link_site_repeat" answer counts as success, so a site already stored does not
            // fail the test; otherwise err becomes the failure message.
            Assert.True(code == "0" || code == "response:link_site_repeat", err);
        }
    }
}
