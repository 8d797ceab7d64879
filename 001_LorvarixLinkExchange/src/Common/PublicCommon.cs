using System;
using System.Collections.Generic;
using System.Configuration;
using System.Threading;
using Lorvarix.Data.DAL.LinkExchange;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.Utility.LinkExchange.Api;
using WinCommon.Util;

namespace Lorvarix.LinkExchange.Common
{
    /// <summary>The channel setting, base lists and background work the site dialogs share.</summary>
    public static class PublicCommon
    {
        /// <summary>
        /// The site types (or the link types) from the local store; when it holds none, from the
        /// service, and kept there.
        /// </summary>
        public static List<LinkBaseResponseInfo> GetLinkBaseList(bool linkTypes)
        {
            var store = new LinkBaseInfoDAL();
            List<LinkBaseResponseInfo> list = linkTypes ? store.GetLinkTypeList() : store.GetLinkSiteTypeList();
            if (list.Count == 0)
            {
                list = (linkTypes ? LinkBaseInfoApi.GetLinkType(true) : LinkBaseInfoApi.GetLinkSiteType(true)) ?? new List<LinkBaseResponseInfo>();
                if (linkTypes) store.BatUpdateLinkType(list); else store.BatUpdateSiteType(list);
            }
            return list;
        }

        /// <summary>The channel the program was handed out through (setting "ChannelId").</summary>
        public static string GetCurrentChannel()
        {
            return ConfigurationManager.AppSettings["ChannelId"] ?? "";
        }

        /// <summary>Runs task(state) on a pool thread; an exception is logged, not thrown.</summary>
        public static void DoExceptionTask<T>(Action<T> task, T state, Action done, object unused)
        {
            ThreadPool.QueueUserWorkItem(_ =>
            {
                try
                {
                    task(state);
                }
                catch (Exception ex)
                {
                    LogHelper.Error("后台任务出错: " + ex);
                }
                done?.Invoke();
            });
        }
    }

    /// <summary>Number and text values of the form's boxes, with 0 and "" for blanks.</summary>
    public static class SkyHelper
    {
        public static int GetIntValue(string text)
        {
            return WinCommon.Util.TypeCastHelper.ToInt32(text);
        }

        public static string GetStringValue(string text)
        {
            return (text ?? "").Trim();
        }
    }
}
