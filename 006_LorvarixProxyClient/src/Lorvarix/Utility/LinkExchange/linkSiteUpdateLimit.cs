using System;
using Lorvarix.Data.DAL.LinkExchange;
using Lorvarix.Data.Model;
using WinCommon.Util;

namespace Lorvarix.Utility.LinkExchange
{
    /// <summary>
    /// 网站更新次数限制 of the signed-in user, kept by <see cref="LinkSiteUpdateLimitDAL"/>.
    /// </summary>
    public static class linkSiteUpdateLimit
    {
        private static LinkSiteUpdateLimitDAL Dal()
        {
            var dal = new LinkSiteUpdateLimitDAL();
            dal.CreateTableIfNotExists();
            dal.AddNotExistsColumns();
            return dal;
        }

        /// <summary>Records an update of the site ("" for all sites) today.</summary>
        public static void InsertInfo(string siteUrl)
        {
            Dal().Insert(LoginInfo.CurrentUser.UserID, siteUrl);
        }

        public static int GetCurDateUpdateTimes()
        {
            return Dal().GetCurDateUpdateTimes(LoginInfo.CurrentUser.UserID);
        }

        /// <summary>The hours since the site's last update, or -1 when none can be read.</summary>
        public static double GetUpdateInterval(string siteUrl)
        {
            try
            {
                double interval;
                return double.TryParse(Dal().GetUpdateInterval(LoginInfo.CurrentUser.UserID, siteUrl), out interval) ? interval : -1;
            }
            catch (Exception ex)
            {
                LogHelper.Warn("读取网站更新间隔失败: " + ex.Message);
                return -1;
            }
        }
    }
}
