/*
 * Finds where a site appears in a search-result page and returns the date text read from that
 * result, with its position appended when showPos is set. ParseHtml loads the engine's rules,
 * treats some pages as empty results, and splits the HTML into result items by XPath or regex. For
 * each item it reads a row value and hands it to MatchSite, which compares hosts and gets the date
 * from ParseDate. The rule lookups can end early with "-3", "-4" or "-93". Every member is static
 * and nothing is shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Lorvarix.Data.Model.Proxy;
using Crypto.Support;

namespace Lorvarix.Plugin
{
    public class SnapShotHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ParseHtml(bool showPos, string searchengineCode, string url, string extensionInfo, string oldHtmlCode)
        {
            // This rule supplies RelatedRuleID, a ContentReg that gives the target position, and
            // the RowRegPatternList that ParseDate falls back on.
            Seo_regruleInfo rule = Lorvarix.BLL.PluginRuleHelper.GetPluginRule(searchengineCode, "4");
            int position = 0;
            // This rule must exist before any HTML is read, because its MainRegPattern is the
            // count pattern that GetResultCount uses.
            Seo_regruleInfo emptyRule = Lorvarix.BLL.PluginRuleHelper.GetPluginRule(searchengineCode, "6");
            if (emptyRule == null)
            {
                return "-3";
            }

            string html = WinCommon.Util.HtmlHelper.TripBaiduStyle_Script(oldHtmlCode);
            string host = WinCommon.Util.DomainHelper.GetUrlHost(extensionInfo).ToLower();
            string mainDomain = WinCommon.Util.DomainHelper.GetMainDomainByHost(host);
            // This is true when GetMainDomainByHost returns the host unchanged. In that case
            // MatchSite also accepts results on other hosts that share the same main domain.
            bool isMainDomain = mainDomain.Equals(host);

            // An empty-result page ends the search only if the site is not a main domain, or if
            // the count pattern finds zero results. A main-domain site with a non-zero count goes
            // on to normal parsing.
            if (Lorvarix.Data.BLL.SearchResult.IsEmptyResult(searchengineCode, html) && (!isMainDomain || GetResultCount(emptyRule, html) == 0))
            {
                if (showPos)
                {
                    return JoinPosition(CryptoHelper.DecodeResourceString(1150), position);
                }
                return CryptoHelper.DecodeResourceString(1150);
            }

            // A rule with no main pattern and no related id cannot locate items, so the method
            // returns "-3".
            if (rule == null || (rule.MainRegPattern.Length == 0 && rule.RelatedRuleID == 0))
            {
                return "-3";
            }

            Seo_regruleInfo relatedRule = Lorvarix.BLL.PluginRuleHelper.GetPluginRule(rule.RelatedRuleID);
            if (relatedRule == null || relatedRule.MainRegPattern.Length == 0)
            {
                return "-4";
            }

            List<string> items = new List<string>();
            // XPath is tried first. A null list means the parse failed and returns "-93", while an
            // empty list falls through to the regex split below.
            if (!string.IsNullOrEmpty(relatedRule.ContentReg))
            {
                items = WinCommon.Util.HtmlCodeParser.GetResultList_XPath(relatedRule.ContentReg, html);
                if (items == null)
                {
                    return "-93";
                }
            }
            if (string.IsNullOrEmpty(relatedRule.ContentReg) || items.Count == 0)
            {
                items = WinCommon.Util.HtmlCodeParser.GetResultList_Regex(relatedRule.MainRegPattern, html);
            }

            string snapshot = "";
            // This is 0 when the rule has no ContentReg or the read fails, which turns off the
            // target-position check.
            int targetPosition = GetTargetPosition(rule, html);
            int index = 1;
            foreach (string item in items)
            {
                // position counts every item, including skipped ones, but index grows only for
                // items with a non-empty row value. If item 2 yields no value, item 3 has position
                // 3 but index 2.
                position++;
                if (relatedRule.RowRegPatternList.Length > 0)
                {
                    // The pattern list is split on newlines after one decoded string is swapped
                    // for another. The first pattern that matches the item is used.
                    string[] patterns = relatedRule.RowRegPatternList.Replace(CryptoHelper.DecodeResourceString(40), CryptoHelper.DecodeResourceString(48)).Split(new char[] { '\n' });
                    Match match = null;
                    for (int i = 0; i < patterns.Length; i++)
                    {
                        match = Regex.Match(item, patterns[i], RegexOptions.IgnoreCase | RegexOptions.Multiline);
                        if (match.Success)
                        {
                            break;
                        }
                    }
                    if (match == null || !match.Success || match.Length <= 0)
                    {
                        continue;
                    }

                    string value = match.Groups[CryptoHelper.DecodeResourceString(6)].Value.Trim();
                    if (value.Length <= 0)
                    {
                        continue;
                    }

                    // The item at targetPosition returns its date even when its host does not
                    // match the site. If no date is found there, it still goes through site
                    // matching.
                    if (targetPosition > 0 && index == targetPosition)
                    {
                        string date = ParseDate(rule, WinCommon.Util.HtmlHelper.TripHtml(value));
                        if (date.Length > 0)
                        {
                            if (showPos)
                            {
                                return JoinPosition(date, position);
                            }
                            return date;
                        }
                    }
                    index++;

                    if (MatchSite(mainDomain, isMainDomain, item, value, extensionInfo, rule, ref snapshot))
                    {
                        if (showPos)
                        {
                            return JoinPosition(snapshot, position);
                        }
                        return snapshot;
                    }
                }
                else if (MatchSite(mainDomain, isMainDomain, item, item, extensionInfo, rule, ref snapshot))
                {
                    if (showPos)
                    {
                        return JoinPosition(snapshot, position);
                    }
                    return snapshot;
                }
            }

            // If no item matches, the result is the same value as an empty page, with position 0.
            if (showPos)
            {
                return JoinPosition(CryptoHelper.DecodeResourceString(1150), 0);
            }
            return CryptoHelper.DecodeResourceString(1150);
        }

        /// <summary>
        /// Returns true when the host in text matches the host of extensionInfo, and writes the
        /// date read from the stripped text into snapshot. snapshot can be empty even when the
        /// result is true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool MatchSite(string mainDomain, bool isMainDomain, string item, string text, string extensionInfo, Seo_regruleInfo rule, ref string snapshot)
        {
            string targetHost = WinCommon.Util.DomainHelper.GetUrlHost(extensionInfo);
            string cleanText = WinCommon.Util.HtmlHelper.TripHtml(text);
            string path = WinCommon.Util.DomainHelper.GetUrlPath(cleanText);
            // When text lacks the decoded string, path is set to that string, so it is never empty
            // and the prefix rule below cannot apply.
            if (!text.Contains(CryptoHelper.DecodeResourceString(662)))
            {
                path = CryptoHelper.DecodeResourceString(662);
            }

            string host = WinCommon.Util.DomainHelper.GetUrlHost(PluginHelper.GetDomain(cleanText));
            string hostMainDomain = WinCommon.Util.DomainHelper.GetMainDomainByHost(host);

            // Hosts are compared without regard to case. The main-domain comparison uses plain
            // Equals, so it is case-sensitive.
            if (string.Equals(host, targetHost, StringComparison.OrdinalIgnoreCase) || (isMainDomain && mainDomain.Equals(hostMainDomain)))
            {
                snapshot = ParseDate(rule, cleanText);
                return true;
            }

            // For a target host of at least 20 characters, a result host that is a leading part of
            // it matches only when the path is empty. For example, a 24-character target whose
            // first 15 characters equal host will match.
            if (targetHost.Length >= 20 && path.Length == 0 && targetHost.StartsWith(host))
            {
                snapshot = ParseDate(rule, cleanText);
                return true;
            }
            return false;
        }

        /// <summary>
        /// GetDateTime is tried first. Otherwise the first matching row pattern supplies the value.
        /// If that value contains either of two decoded strings, it is replaced by the current time
        /// in a decoded format. The method returns an empty string when nothing matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string ParseDate(Seo_regruleInfo rule, string text)
        {
            string date = PluginHelper.GetDateTime(text);
            if (date.Length != 0)
            {
                return date;
            }

            string[] patterns = rule.RowRegPatternList.Replace(CryptoHelper.DecodeResourceString(40), CryptoHelper.DecodeResourceString(48)).Split(new char[] { '\n' });
            for (int i = 0; i < patterns.Length; i++)
            {
                Match match = Regex.Match(text, patterns[i], RegexOptions.IgnoreCase | RegexOptions.Multiline);
                if (!match.Success)
                {
                    continue;
                }

                date = match.Groups[CryptoHelper.DecodeResourceString(6)].Value.Trim();
                if (date.IndexOf(CryptoHelper.DecodeResourceString(540)) > -1 || date.IndexOf(CryptoHelper.DecodeResourceString(548)) > -1)
                {
                    date = DateTime.Now.ToString(CryptoHelper.DecodeResourceString(556));
                }
                return date;
            }
            return date;
        }

        /// <summary>
        /// Reads the named group from the first match, strips the decoded separator and parses an
        /// int. A bad pattern, a non-numeric value or any other exception is logged as a warning
        /// and counts as 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int GetResultCount(Seo_regruleInfo rule, string html)
        {
            int result;
            try
            {
                Match match = Regex.Match(html, rule.MainRegPattern, RegexOptions.IgnoreCase | RegexOptions.Multiline);
                if (match.Length > 0)
                {
                    result = int.Parse(match.Groups[CryptoHelper.DecodeResourceString(6)].Value.Replace(CryptoHelper.DecodeResourceString(20), ""));
                }
                else
                {
                    result = 0;
                }
            }
            catch (Exception ex)
            {
                WinCommon.Util.LogHelper.Warn(CryptoHelper.DecodeResourceString(1174) + ex.Message);
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// Works like GetResultCount, but on ContentReg and minus one, so a captured "3" gives 2. A
        /// failure is logged as an error and gives 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int GetTargetPosition(Seo_regruleInfo rule, string html)
        {
            if (rule.ContentReg == null || rule.ContentReg.Length == 0)
            {
                return 0;
            }

            int result;
            try
            {
                Match match = Regex.Match(html, rule.ContentReg, RegexOptions.IgnoreCase | RegexOptions.Multiline);
                if (match.Length > 0)
                {
                    result = int.Parse(match.Groups[CryptoHelper.DecodeResourceString(6)].Value.Replace(CryptoHelper.DecodeResourceString(20), "")) - 1;
                }
                else
                {
                    result = 0;
                }
            }
            catch (Exception ex)
            {
                WinCommon.Util.LogHelper.Error(CryptoHelper.DecodeResourceString(1200) + ex.Message);
                result = 0;
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string JoinPosition(string value, int position)
        {
            // The separator is the same decoded string that GetResultCount and GetTargetPosition
            // remove from numbers before parsing.
            return value + CryptoHelper.DecodeResourceString(20) + position;
        }
    }
}
