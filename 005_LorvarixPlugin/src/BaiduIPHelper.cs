/*
 * Keeps a process-wide list of IP address strings and the rule's main-pattern text, exposed as
 * urlData. Both are loaded once, in the static constructor, from the "baidu" plugin rule with code
 * 28. GetBaiduIP returns one list entry at random, or an empty string when the list is empty or
 * the pick throws. An exception during loading is logged as a warning, and ipList keeps whatever
 * entries were added before it.
 */
using System;
using System.Collections.Generic;
using Lorvarix.BLL;
using Lorvarix.Data.Model.Proxy;

namespace Lorvarix.Plugin
{
    public static  class BaiduIPHelper
    {
        private static List<string> ipList;

        private static string urlDataValue;

        static BaiduIPHelper()
        {
            ipList = new List<string>();
            try
            {
                Seo_regruleInfo currentSeo_regruleInfo;
                int Rcode = 28;

                currentSeo_regruleInfo = PluginRuleHelper.GetPluginRule("baidu", Convert.ToString(Rcode));

                if (currentSeo_regruleInfo != null && currentSeo_regruleInfo.RowRegPatternList.Length > 0)
                {
                    // Both "=" and newline act as separators, so "a=b\nc" yields "a", "b" and "c".
                    // Empty pieces are added as well.
                    string[] ipItems = currentSeo_regruleInfo.RowRegPatternList.Replace("=", "\n").Split('\n');
                    foreach (string item in ipItems)
                    {
                        ipList.Add(item);
                    }
                }

                if (currentSeo_regruleInfo.MainRegPattern != null)
                {
                    urlData = currentSeo_regruleInfo.MainRegPattern;
                }
            }
            catch (Exception ex)
            {
                WinCommon.Util.LogHelper.Warn("读取百度IP段出错" + ex.Message);
            }
        }

        public static string urlData
        {
            get { return urlDataValue; }
            set { urlDataValue = value; }
        }

        /// <summary>
        /// 获取一个IP地址
        /// </summary>
        /// <returns></returns>
        public static string GetBaiduIP()
        {
            int i;
            try
            {

                if (ipList.Count > 0)
                {
                    DateTime dtNow = DateTime.Now;
                    //获取一个随机IP地址
                    i = new Random((int)dtNow.Ticks).Next(0, ipList.Count);
                    return ipList[i];
                }
                else
                {
                    return "";
                }
            }
            catch (Exception e)
            {
                WinCommon.Util.LogHelper.Warn("获取百度IP地址出错" + e.Message);
                return "";
            }
        }
    }
}
