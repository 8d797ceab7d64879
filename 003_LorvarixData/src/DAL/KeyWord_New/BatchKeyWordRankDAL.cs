/*
 * Provides small static helpers for the rest of the partial BatchKeyWordRankDAL class. Each takes
 * its target as object, casts it to a concrete type, and then either reads or sets one property,
 * compares two dates, or performs one string, list, builder, JSON or queue-table operation. Every
 * helper is marked NoInlining, so the JIT keeps it as a separate call instead of folding it into
 * the caller. No helper keeps state; each works only on its arguments, and a wrong argument type
 * fails at the cast with InvalidCastException.
 */
namespace Lorvarix.Data.DAL.KeyWord_New
{
    using Lorvarix.Core.DataBase;
    using Lorvarix.Core.Logging;
    using Lorvarix.Core.Model;
    using Lorvarix.Core.Tools;
    using Lorvarix.Core.Util;
    using Lorvarix.Data;
    using Lorvarix.Data.BLL.MQBase;
    using Lorvarix.Data.DAL.KeyWord;
    using Lorvarix.Data.DAL.Monitor;
    using Lorvarix.Data.DAL.MQBase;
    using Lorvarix.Data.Model.Config;
    using Lorvarix.Data.Model.KeyWord;
    using Lorvarix.Data.Model.KeyWord_New;
    using Lorvarix.Data.Model.Monitor;
    using Lorvarix.Data.Model.MQBase;
    using Lorvarix.Data.Model.Report;
    using Lorvarix.Data.Model.ServiceNodes;
    using Lorvarix.Data.Model.StaticValue;
    using Lorvarix.DBUtility;
    using System;
    using System.Collections.Generic;
    using System.Data.Common;
    using System.Linq;
    using System.Text;
    using System.Runtime.CompilerServices;
    using System.Data.SQLite;
    using WinCommon.Util;

    public partial class BatchKeyWordRankDAL
    {
        /// <summary>
        /// Writes the index time onto a KeyWordRankUpdateTime passed as object. A null target casts
        /// to null and then fails with NullReferenceException at the assignment.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIndexUpdateTime(object e, System.DateTime value) {
            ((Lorvarix.Data.Model.KeyWord.KeyWordRankUpdateTime)e).IndexUpdateTime = value;
        }

        /// <summary>
        /// Reads the OnlyCrawlOld flag from a crawl config and returns it as bool, so the caller
        /// gets no boxed value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetOnlyCrawlOld(object e) {
            return ((Lorvarix.Data.Model.KeyWord_New.KeyWordRank_NewCrawlConfigInfo)e).OnlyCrawlOld;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.DateTime GetIndexUpdateTime(object e) {
            return ((Lorvarix.Data.Model.KeyWord.KeyWordRankUpdateTime)e).IndexUpdateTime;
        }

        /// <summary>
        /// This is a plain DateTime less-than, which compares ticks only and ignores Kind, so a UTC
        /// value and a local value with the same ticks count as equal. For example, 10:00 against
        /// 10:30 gives true, and two equal times give false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsEarlier(System.DateTime e, System.DateTime o) {
            return e < o;
        }

        /// <summary>
        /// Counts the keys of a dictionary from string to lists of update-time rows, not the total
        /// number of rows. Two keys holding five rows each give 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetUpdateTimeCacheCount(object e) {
            return ((System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<Lorvarix.Data.Model.KeyWord.KeyWordRankUpdateTime>>)e).Count;
        }

        /// <summary>
        /// Casts the argument to string before delegating, so anything other than a string or null
        /// throws here rather than inside MQHelper.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CreateMqTable(object e) {
            Lorvarix.Data.BLL.MQBase.MQHelper.CreateMqTable((string)e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetBuilderLength(object e) {
            return ((System.Text.StringBuilder)e).Length;
        }

        /// <summary>
        /// StringBuilder.Append returns the same builder, so the result can be chained. The
        /// argument is cast to string, so a null appends nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AppendToBuilder(object e, object o) {
            return ((System.Text.StringBuilder)e).Append((string)o);
        }

        /// <summary>
        /// The four setters from here to SetRequestPageNo each fill one KeyWordRequestExInfo field.
        /// TryTimes and PageNo take short, so callers must narrow int values themselves.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRequestKeyWord(object e, object o) {
            ((Lorvarix.Data.Model.KeyWord.KeyWordRequestExInfo)e).KeyWord = (string)o;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRequestType(object e, Lorvarix.Data.Model.KeyWord.KeyWordRequestType value) {
            ((Lorvarix.Data.Model.KeyWord.KeyWordRequestExInfo)e).RequestType = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRequestTryTimes(object e, short value) {
            ((Lorvarix.Data.Model.KeyWord.KeyWordRequestExInfo)e).TryTimes = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRequestPageNo(object e, short value) {
            ((Lorvarix.Data.Model.KeyWord.KeyWordRequestExInfo)e).PageNo = value;
        }

        /// <summary>
        /// Hands the object straight to WinCommon's JsonHelper and returns its result typed as
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SerializeToJson(object e) {
            return WinCommon.Util.JsonHelper.JsonSerializer(e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetListCount(object e) {
            return ((System.Collections.Generic.List<string>)e).Count;
        }

        /// <summary>
        /// Empties the list in place, so every other reference to the same list sees it empty too.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearList(object e) {
            ((System.Collections.Generic.List<string>)e).Clear();
        }

        /// <summary>
        /// Removes p characters starting at index o and returns the same builder; for example,
        /// "a,b," with o = 3 and p = 1 leaves "a,b". A range outside the current length throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RemoveFromBuilder(object e, int o, int p) {
            return ((System.Text.StringBuilder)e).Remove(o, p);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static short GetSiteGroupID(object e) {
            return ((Lorvarix.Data.Model.KeyWord.KeyWordRankUpdateTime)e).SiteGroupID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUrl(object e) {
            return ((Lorvarix.Data.Model.KeyWord.KeyWordRankUpdateTime)e).Url;
        }

        /// <summary>
        /// Uses the object overload of string.Concat, so non-string parts go through ToString and
        /// null parts become empty. For example, 3, "_" and "x" give "3_x".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThree(object e, object o, object p) {
            return string.Concat(e, o, p);
        }

        /// <summary>
        /// The seven getters from here to GetSogouRankUpdateTime each read one search engine's rank
        /// update time from the same KeyWordRankUpdateTime row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.DateTime GetBaiduRankUpdateTime(object e) {
            return ((Lorvarix.Data.Model.KeyWord.KeyWordRankUpdateTime)e).BaiduRank_UpdateTime;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.DateTime GetGoogleRankUpdateTime(object e) {
            return ((Lorvarix.Data.Model.KeyWord.KeyWordRankUpdateTime)e).GoogleRank_UpdateTime;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.DateTime GetToutiaoRankUpdateTime(object e) {
            return ((Lorvarix.Data.Model.KeyWord.KeyWordRankUpdateTime)e).ToutiaoRank_UpdateTime;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.DateTime GetMBaiduRankUpdateTime(object e) {
            return ((Lorvarix.Data.Model.KeyWord.KeyWordRankUpdateTime)e).MBaiduRank_UpdateTime;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.DateTime GetSMRankUpdateTime(object e) {
            return ((Lorvarix.Data.Model.KeyWord.KeyWordRankUpdateTime)e).SMRank_UpdateTime;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.DateTime GetSo360RankUpdateTime(object e) {
            return ((Lorvarix.Data.Model.KeyWord.KeyWordRankUpdateTime)e).So360Rank_UpdateTime;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.DateTime GetSogouRankUpdateTime(object e) {
            return ((Lorvarix.Data.Model.KeyWord.KeyWordRankUpdateTime)e).SogouRank_UpdateTime;
        }

        /// <summary>
        /// ToLower with no argument uses the current culture, so results can differ between
        /// machines with different culture settings. A null argument throws NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToLowerCase(object e) {
            return ((string)e).ToLower();
        }

        /// <summary>
        /// Each part is cast to string first, so a non-string argument throws, while string.Concat
        /// treats null parts as empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatFour(object e, object o, object p, object q) {
            return string.Concat((string)e, (string)o, (string)p, (string)q);
        }

        /// <summary>
        /// The getters from here to the end each read one field from a KeyWordRank_His_NewFilter.
        /// All of them except GetFilterSiteGroupID return object, so any value-typed field comes
        /// back boxed and must be unboxed by the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFilterUserID(object e) {
            return ((Lorvarix.Data.Model.KeyWord_New.KeyWordRank_His_NewFilter)e).UserID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFilterSearchEngine(object e) {
            return ((Lorvarix.Data.Model.KeyWord_New.KeyWordRank_His_NewFilter)e).SearchEngine;
        }

        /// <summary>
        /// Returns the filter's site group as int, unlike GetSiteGroupID above, which returns the
        /// update-time row's site group as short.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetFilterSiteGroupID(object e) {
            return ((Lorvarix.Data.Model.KeyWord_New.KeyWordRank_His_NewFilter)e).SiteGroupID;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFilterKeyWord(object e) {
            return ((Lorvarix.Data.Model.KeyWord_New.KeyWordRank_His_NewFilter)e).KeyWord;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFilterUrl(object e) {
            return ((Lorvarix.Data.Model.KeyWord_New.KeyWordRank_His_NewFilter)e).Url;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFilterStartTime(object e) {
            return ((Lorvarix.Data.Model.KeyWord_New.KeyWordRank_His_NewFilter)e).StartTime;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFilterEndTime(object e) {
            return ((Lorvarix.Data.Model.KeyWord_New.KeyWordRank_His_NewFilter)e).EndTime;
        }
    }
}
