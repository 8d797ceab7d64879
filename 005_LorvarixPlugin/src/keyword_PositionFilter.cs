/*
 * Finds where a target site or URL ranks on a search engine's result page, using per-engine rules
 * that PluginRuleHelper looks up by rule type. The ranking methods share one path. They load the
 * main rule (type 5), split the page into one string per result by XPath (ContentReg) or by regex
 * (MainRegPattern), and optionally skip entries that fail the type 23 rule. They then pull a URL
 * out of each entry with the newline-separated RowRegPatternList and compare it with the target
 * through SEResultDomainCompare. Redirect rules (type 17) supply patterns for extracting or
 * crawling a result's jump URL. Results come back as rank or status strings, or as lists of
 * URL/rank pairs, and the class keeps no state between calls.
 */
using System;
using System.Collections.Generic;
using WinCommon.Crawler;
using WinCommon.Util;
using Crypto.Support;
using System.Text.RegularExpressions;
using Lorvarix.Data.Model.Proxy;
using Lorvarix.BLL;
using Lorvarix.Data.BLL;
using Lorvarix.Data.Model.KeyWord;

namespace Lorvarix.Plugin
{
	public class KeyWord_PositionFilter : IFilter {
		/// <summary>
		/// Rule type ids, passed as strings to GetPluginRule: 5 is the result-list rule, 17 the
		/// redirect URL rule, and 23 the rule a result must match to be counted in natural mode.
		/// </summary>
		private const short MainRegRuleType = 5;
		private const short RedirectUrlRuleType = 17;
		private const short SpyResultOnlyRuleType = 23;
		/// <summary>
		/// Status values returned as rank strings: -3 when the main rule or its MainRegPattern is
		/// missing, -93 when XPath parsing returns null, and 1000 when nothing matching is found or
		/// the page is empty.
		/// </summary>
		private const int NoMainRegRank = -3;
		private const int NotParseResultRank = -93;
		private const short NoResultRank = 1000;

		/// <summary>
		/// Returns the position that IsCurDomain computes into rank for the first result on the
		/// domain of extensionInfo, or one of the status constants; isNaturanlRank equal to
		/// "natural" enables the type 23 filter.
		/// </summary>
		public string ParseHtml(string searchengineCode, string isNaturanlRank, string extensionInfo, string htmlCode)
		{
			int rank = 0;
			Seo_regruleInfo ri = PluginRuleHelper.GetPluginRule(searchengineCode, MainRegRuleType.ToString());
			if (ri == null || ri.MainRegPattern.Length == 0)
			{
				return NoMainRegRank.ToString();
			}
			// For the engine code stored as resource string 26, styles and scripts are stripped
			// before any parsing.
			if (CryptoHelper.DecodeResourceString(26).Equals(searchengineCode))
			{
				htmlCode = HtmlHelper.TripBaiduStyle_Script(htmlCode);
			}
			List<string> resultList = new List<string>();
			//优先使用XPath匹配搜索结果列表源码
			if (ri.ContentReg != null && ri.ContentReg.Length > 0)
			{
				resultList = HtmlCodeParser.GetResultList_XPath(ri.ContentReg, htmlCode);
				// A null list means the XPath could not be applied and aborts with -93, whereas an
				// empty list falls through to the regex path below.
				if (resultList == null)
				{
					return NotParseResultRank.ToString();
				}
			}
			//若不存在XPath或者XPath匹配搜索结果列表源码失败，则使用正则匹配搜索结果列表源码
			if (string.IsNullOrEmpty(ri.ContentReg) || resultList.Count == 0)
			{
				resultList = HtmlCodeParser.GetResultList_Regex(ri.MainRegPattern, htmlCode);
			}
			// An empty list returns 1000 here only when IsEmptyResult confirms it; otherwise the
			// loop runs over nothing and the method still ends with 1000.
			if (resultList.Count == 0 && SearchResult.IsEmptyResult(searchengineCode, htmlCode))
			{
				return NoResultRank.ToString();
			}

			//竞价结果源码的正则
			Seo_regruleInfo ri2 = PluginRuleHelper.GetPluginRule(searchengineCode, SpyResultOnlyRuleType.ToString());
			string ruleSpyResultOnly = string.Empty;
			// The filter is used only in natural mode and only when its pattern is longer than
			// five characters; otherwise ruleSpyResultOnly stays empty and no entry is skipped.
			if (isNaturanlRank.Equals("natural") && ri2 != null && !string.IsNullOrEmpty(ri2.MainRegPattern) && ri2.MainRegPattern.Length > 5)
			{
				ruleSpyResultOnly = ri2.MainRegPattern;
			}
			// domain is the lowercased main domain of extensionInfo's host; isMainDomain is true
			// only when extensionInfo equals that computed string exactly.
			string domain = DomainHelper.GetMainDomainByHost(DomainHelper.GetUrlHost(extensionInfo).ToLower());
			bool isMainDomain = extensionInfo == domain;

			// index counts every entry, including those the filter skips, so if the first entry is
			// skipped and the third matches, IsCurDomain receives 3.
			int index = 1;
			foreach (string r in resultList)
			{
				if (ruleSpyResultOnly.Length > 0 && !Regex.IsMatch(r, ruleSpyResultOnly))
				{
					index++;
					continue;
				}
				if (ri.RowRegPatternList.Length > 0)
				{
					// One pattern per line, with CRLF normalised first so no pattern keeps a
					// trailing carriage return; the first pattern that matches decides the entry.
					string[] regArry = ri.RowRegPatternList.Replace("\r\n", "\n").Split('\n');
					for (int ri3jk = 0; ri3jk < regArry.Length; ri3jk++)
					{
						string reg = regArry[ri3jk];
						Match m = Regex.Match(r, reg, System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Multiline);
						if (m.Success)
						{
							string url = m.Groups["url"].Value.Trim();

							// When the URL passes this test, each matching redirect pattern's URL
							// is crawled in turn, and the final response URL is compared before
							// the visible one; a hit returns at once.
							if (url.IndexOf("cache") != -1 || url.IndexOf("is=0-0&fr=") != -1 || url.IndexOf("阅读全文&nbsp;&nbsp;(") == -1)
							{
								//检索URL正则
								Seo_regruleInfo red = PluginRuleHelper.GetPluginRule(searchengineCode, RedirectUrlRuleType.ToString());
								if (red != null && red.RowRegPatternList.Length > 0)
								{
									string[] redirectRegArry = red.RowRegPatternList.Replace("\r\n", "\n").Split('\n');
									for (int i = 0; i < redirectRegArry.Length; i++)
									{
										Match redirectMatch = Regex.Match(r, redirectRegArry[i], System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Multiline);
										if (redirectMatch.Success)
										{
											SpiderResponse response = new CustomSpider().Crawl(new SpiderRequest(redirectMatch.Groups["url"].Value));
											if (response.ResponseUrl.Length > 0 && SEResultDomainCompare.IsCurDomain(domain, isMainDomain, response.ResponseUrl, extensionInfo, index, ref rank))
											{
												return rank.ToString();
											}
										}
									}
								}
							}

							// If no redirect led to the domain, the visible URL is compared; break
							// then stops trying row patterns for this entry whether or not it
							// matched.
							if (m != null && m.Length > 0 && url.Length > 0 && SEResultDomainCompare.IsCurDomain(domain, isMainDomain, url, extensionInfo, index, ref rank))
							{
								return rank.ToString();
							}
							break;
						}
					}
				}
				else if (SEResultDomainCompare.IsCurDomain(domain, isMainDomain, r, extensionInfo, index, ref rank))
				{
					return rank.ToString();
				}
				index++;
			}
			return NoResultRank.ToString();
		}

		/// <summary>
		/// 搜索查询URL的排名
		/// </summary>
		/// <param name="isNaturanlRank">结果排行类型:自然结果（natural）或 竞价结果（spy）</param>
		/// <param name="searchengineCode">当前搜索引擎代码</param>
		/// <param name="url">搜索的URL</param>
		/// <param name="htmlCode">当前搜索引擎的HTML源码</param>
		/// <param name="rankList">附加的抓取得到的URL对应的相关信息列表</param>
		/// <returns>若搜索到则返回排名</returns>
		public string GetPageUrlKeyWordRank(string searchengineCode, string isNaturanlRank, string url, string htmlCode, ref List<SearchEngineUrlRankInfo> rankList)
		{
			// rankList is replaced, not appended to, so any list the caller passed is discarded.
			rankList = new List<SearchEngineUrlRankInfo>();

			Seo_regruleInfo ri;
			// The engine code stored as resource string 762 takes its list rule from the redirect
			// rule type instead of the main one.
			if (searchengineCode.Equals(CryptoHelper.DecodeResourceString(762)))
			{
				ri = PluginRuleHelper.GetPluginRule(searchengineCode, RedirectUrlRuleType.ToString());
			}
			else
			{
				ri = PluginRuleHelper.GetPluginRule(searchengineCode, MainRegRuleType.ToString());
			}
			if (ri == null || ri.MainRegPattern.Length == 0)
			{
				return NoMainRegRank.ToString();
			}

			//检索URL正则
			Seo_regruleInfo ruleForRedirectURL = PluginRuleHelper.GetPluginRule(searchengineCode, RedirectUrlRuleType.ToString());

			if (CryptoHelper.DecodeResourceString(26).Equals(searchengineCode))
			{
				htmlCode = HtmlHelper.TripBaiduStyle_Script(htmlCode);
			}
			List<string> resultList = new List<string>();
			//优先使用XPath匹配搜索结果列表源码
			if (ri.ContentReg != null && ri.ContentReg.Length > 0)
			{
				resultList = HtmlCodeParser.GetResultList_XPath(ri.ContentReg, htmlCode);
				if (resultList == null)
				{
					return NotParseResultRank.ToString();
				}
			}
			//若不存在XPath或者XPath匹配搜索结果列表源码失败，则使用正则匹配搜索结果列表源码
			if (string.IsNullOrEmpty(ri.ContentReg) || resultList.Count == 0)
			{
				resultList = HtmlCodeParser.GetResultList_Regex(ri.MainRegPattern, htmlCode);
			}
			if (resultList.Count == 0 && SearchResult.IsEmptyResult(searchengineCode, htmlCode))
			{
				return NoResultRank.ToString();
			}

			string path = null;
			// GetUrlHost fills path through the ref argument; host and path are lowercased before
			// MaybeCurUrl compares them.
			string domain = WinCommon.Util.DomainHelper.GetUrlHost(url, ref path).ToLower();
			path = path.ToLower();

			//竞价结果源码的正则
			Seo_regruleInfo ruleForSpyResultOnly = PluginRuleHelper.GetPluginRule(searchengineCode, SpyResultOnlyRuleType.ToString());
			string ruleSpyResultOnly = isNaturanlRank.Equals("natural") && ruleForSpyResultOnly != null && !string.IsNullOrEmpty(ruleForSpyResultOnly.MainRegPattern) && ruleForSpyResultOnly.MainRegPattern.Length > 5 ? ruleForSpyResultOnly.MainRegPattern : string.Empty;

			// rank is 1-based and counts every entry, filtered ones included.
			short rank = 1;
			// isImage2 is scratch shared between MaybeCurUrl's ref argument and the redirect URL
			// extracted for MAYBE hits.
			string isImage2 = string.Empty;

			foreach (string r in resultList)
			{
				if (ruleSpyResultOnly.Length > 0 && !Regex.IsMatch(r, ruleSpyResultOnly))
				{
					rank++;
					continue;
				}

				if (ri.RowRegPatternList.Length > 0)
				{
					string[] regArry = ri.RowRegPatternList.Replace("\r\n", "\n").Split('\n');
					for (int ri3jk = 0; ri3jk < regArry.Length; ri3jk++)
					{
						string reg = regArry[ri3jk];
						Match m = Regex.Match(r, reg, System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Multiline);
						if (m.Success)
						{
							string result = m.Groups["url"].Value.Trim();
							if (m != null && m.Length > 0 && result.Length > 0)
							{
								// YES returns the rank at once and NOT moves on; MAYBE queues the
								// entry's redirect URL in rankList with its rank and keeps
								// searching.
								UrlRankEum matchType = SEResultDomainCompare.MaybeCurUrl(searchengineCode, domain, url, path, result, true, ref isImage2);
								switch (matchType)
								{
									case UrlRankEum.NOT: break;
									case UrlRankEum.YES:
										return rank.ToString();
									case UrlRankEum.MAYBE:
										if (ruleForRedirectURL != null && !string.IsNullOrEmpty(ruleForRedirectURL.RowRegPatternList))
										{
											isImage2 = ExtractRowUrl(ruleForRedirectURL, r);
											if (isImage2.Length > 0)
											{
												rankList.Add(new SearchEngineUrlRankInfo(isImage2, rank));
											}
										}
										break;
								}
							}
							// Only the first matching row pattern is used for an entry.
							break;
						}
					}
				}
				//不使用正则表达式组合模式
				else
				{
					#region 不使用正则表达式
					switch (SEResultDomainCompare.MaybeCurUrl(searchengineCode, domain, url, path, r, true, ref isImage2))
					{
						case UrlRankEum.NOT: break;
						case UrlRankEum.YES:
							return rank.ToString();
						case UrlRankEum.MAYBE:
							if (ruleForRedirectURL != null && !string.IsNullOrEmpty(ruleForRedirectURL.RowRegPatternList))
							{
								isImage2 = ExtractRowUrl(ruleForRedirectURL, r);
								if (isImage2.Length > 0)
								{
									rankList.Add(new SearchEngineUrlRankInfo(isImage2, rank));
								}
							}
							break;
					}
					#endregion
				}
				rank++;
			}

			// An empty string means there was no definite hit but rankList holds candidates; for
			// example, if entries 2 and 5 were MAYBE, rankList holds ranks 2 and 5 and "" is
			// returned. Without candidates or a redirect rule the result is 1000.
			if (ruleForRedirectURL != null && !string.IsNullOrEmpty(ruleForRedirectURL.RowRegPatternList) && rankList.Count > 0)
			{
				return "";
			}
			return NoResultRank.ToString();
		}

		/// <summary>
		/// 检测搜索结果是否一一包含了指定的URL
		/// </summary>
		/// <param name="isNaturanlRank">结果排行类型:自然结果（natural）或 竞价结果（spy）</param>
		/// <param name="searchengineCode">当前搜索引擎代码</param>
		/// <param name="urlList">搜索的URL列表</param>
		/// <param name="htmlCode">当前搜索引擎的HTML源码</param>
		/// <param name="rankList">附加的抓取得到的URL对应的相关信息列表</param>
		/// <param name="crawlRealUrl">是否抓取搜索结果的跳转地址</param>
		/// <returns></returns>
		public List<KeyWordUrlRank> GetMultiUrlKeyWordRank(string searchengineCode, string isNaturanlRank, List<string> urlList, string htmlCode,
			ref List<SearchEngineUrlRankInfo> rankList, bool crawlRealUrl = false)
		{
			// Unlike the single-URL methods, a missing main rule logs an error and returns null,
			// while parse failures return an empty list; each URL is reported at most once, with
			// the rank of its first YES.
			List<KeyWordUrlRank> returnData = new List<KeyWordUrlRank>();
			rankList = new List<SearchEngineUrlRankInfo>();

			#region 检测是否可以使用插件
			Seo_regruleInfo ri = PluginRuleHelper.GetPluginRule(searchengineCode, MainRegRuleType.ToString());
			if (ri == null || (ri != null && ri.MainRegPattern.Length == 0))
			{
				LogHelper.Error("搜索引擎插件,主匹配正则不存在");
				return null;
			}
			#endregion
			if (CryptoHelper.DecodeResourceString(26).Equals(searchengineCode))
			{
				htmlCode = WinCommon.Util.HtmlHelper.TripBaiduStyle_Script(htmlCode);
			}
			List<string> resultList = new List<string>();
			//优先使用XPath匹配搜索结果列表源码
			if (ri.ContentReg != null && ri.ContentReg.Length > 0)
			{
				// For the engine code in resource 26, a page containing class="sponsor" returns an
				// empty list before any XPath parsing.
				if (searchengineCode == CryptoHelper.DecodeResourceString(26) && htmlCode.IndexOf("class=\"sponsor\"") != -1)
				{
					return returnData;
				}
				resultList = HtmlCodeParser.GetResultList_XPath(ri.ContentReg, htmlCode);
				if (resultList == null)
				{
					LogHelper.Warn("正则解析,使用XML方式解析-搜索结果源码失败!");
					return returnData;
				}
			}
			//若不存在XPath或者XPath匹配搜索结果列表源码失败，则使用正则匹配搜索结果列表源码
			if (string.IsNullOrEmpty(ri.ContentReg) || resultList.Count == 0)
			{
				resultList = HtmlCodeParser.GetResultList_Regex(ri.MainRegPattern, htmlCode);
			}

			// When the page is confirmed empty, every queried URL gets 1000; this is the only path
			// that reports URLs that were not found.
			if (resultList.Count == 0 && SearchResult.IsEmptyResult(searchengineCode, htmlCode))
			{
				foreach (string u in urlList)
				{
					returnData.Add(new KeyWordUrlRank()
					{
						Url = u,
						Rank = NoResultRank
					});
				}
				return returnData;
			}
			//检索URL正则
			Seo_regruleInfo ri2 = PluginRuleHelper.GetPluginRule(searchengineCode, RedirectUrlRuleType.ToString());

			//竞价结果源码的正则
			Seo_regruleInfo ri3 = PluginRuleHelper.GetPluginRule(searchengineCode, SpyResultOnlyRuleType.ToString());

			string ruleSpyResultOnly = (isNaturanlRank.Equals("natural") && ri3 != null
				&& !string.IsNullOrEmpty(ri3.MainRegPattern) && ri3.MainRegPattern.Length > 5) ? ri3.MainRegPattern : string.Empty;

			#region 查询URL的特征信息
			// valuesIndexs maps each found URL to its first rank; the ContainsKey check below
			// keeps Dictionary.Add from seeing a key twice and stops searching for a URL once it
			// is found.
			Dictionary<string, short> valuesIndexs = new Dictionary<string, short>();

			List<KeyWordRankUrlInfo> urlInfoList = new List<KeyWordRankUrlInfo>();

			//分析待查询的url信息
			string path = null;
			foreach (string url in urlList)
			{
				KeyWordRankUrlInfo urlInfo = new KeyWordRankUrlInfo();
				urlInfo.Url = url;
				urlInfo.Host = WinCommon.Util.DomainHelper.GetUrlHost(url, ref path).ToLower();
				// A path of "null.com" from GetUrlHost is treated as no path.
				if (path.Equals("null.com"))
				{
					path = string.Empty;
				}
				urlInfo.UrlPath = path.ToLower();
				// IsMainDomain is true when the host is its own main domain.
				urlInfo.IsMainDomain = (WinCommon.Util.DomainHelper.GetMainDomainByHost(urlInfo.Host).Equals(urlInfo.Host));
				urlInfoList.Add(urlInfo);
			}
			#endregion

			string isImage2 = string.Empty;
			short rank = 1;
			// Row patterns are split once here, outside the result loop.
			string[] regArry = ri.RowRegPatternList.Replace("\r\n", "\n").Split('\n');
			List<string> resultListAddHttpProtocol = new List<string>();

			foreach (string r in resultList)
			{
				if (ruleSpyResultOnly != null && ruleSpyResultOnly.Length > 0 && !Regex.IsMatch(r, ruleSpyResultOnly))
				{
					rank++;
					continue;
				}

				string reg = string.Empty;
				if (ri.RowRegPatternList.Length > 0)
				{
					for (int ri3jk = 0; ri3jk < regArry.Length; ri3jk++)
					{
						reg = regArry[ri3jk];

						Match m = Regex.Match(r, reg, System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Multiline);

						if (m.Success)
						{

							// The captured URL is URL-decoded, and a null from DecodeURL becomes
							// empty so the length checks below cannot throw.
							string result = WinCommon.Util.UrlHelper.DecodeURL(m.Groups["url"].Value);
							result = result ?? "";

							#region 处理重定向
							if (CryptoHelper.DecodeResourceString(26) == searchengineCode)
							{
								// For engine 26, a URL that passes this test is replaced by the
								// location GetLocationUrl resolves from the redirect URL; if no
								// redirect pattern matches, the decoded URL is kept.
								if (result.IndexOf("cache") != -1 || result.IndexOf(CryptoHelper.DecodeResourceString(698)) != -1 || WinCommon.Util.HtmlHelper.TripHtml(result).IndexOf(CryptoHelper.DecodeResourceString(726)) == -1)
								{
									if (ri2 != null && !string.IsNullOrEmpty(ri2.RowRegPatternList))
									{
										isImage2 = ExtractRowUrl(ri2, r);
										if (isImage2.Length > 0)
										{
											result = new CustomSpider().GetLocationUrl(isImage2);
										}
									}
								}
							}
							#endregion

							resultListAddHttpProtocol.Add(result);

							if (m != null && m.Length > 0 && result.Length > 0)
							{
								#region 找结果集里有没有出现过需要查询的Url
								foreach (KeyWordRankUrlInfo u in urlInfoList)
								{
									// Each still-unfound URL is compared with this result;
									// continue moves on to the next queried URL.
									if (!valuesIndexs.ContainsKey(u.Url))
									{
										UrlRankEum matchType = (SEResultDomainCompare.MaybeCurUrl(searchengineCode, u.Host, u.Url, u.UrlPath, result, true, ref isImage2));
										switch (matchType)
										{
											case UrlRankEum.NOT: break;
											case UrlRankEum.YES:

												valuesIndexs.Add(u.Url, rank);
												// With crawlRealUrl, a YES also records the entry's
												// redirect URL, tagged with the queried URL; for
												// engine 762 isImage2 is not re-extracted, so
												// whatever MaybeCurUrl left in it is recorded.
												if (crawlRealUrl)
												{
													if (ri2 != null && !string.IsNullOrEmpty(ri2.RowRegPatternList))
													{
														if (searchengineCode != CryptoHelper.DecodeResourceString(762))
														{
															isImage2 = WinCommon.Util.UrlHelper.DecodeURL(ExtractRowUrl(ri2, r));
														}

														if (isImage2.Length > 0)
														{
															rankList.Add(new SearchEngineUrlRankInfo(isImage2, rank, u.Url));
														}
													}
												}
												continue;
											// MAYBE records the redirect URL with its rank but
											// leaves the URL unfound, so a later entry can still
											// give a YES.
											case UrlRankEum.MAYBE:
												if (ri2 != null && !string.IsNullOrEmpty(ri2.RowRegPatternList))
												{
													isImage2 = WinCommon.Util.UrlHelper.DecodeURL(ExtractRowUrl(ri2, r));
													if (isImage2.Length > 0)
													{
														rankList.Add(new SearchEngineUrlRankInfo(isImage2, rank));
													}
												}
												continue;
										}
									}
								}
								#endregion
							}
							// After the first matching row pattern, the pattern loop ends if URLs
							// remain unfound, and the method returns once all are found; with two
							// URLs found at ranks 2 and 4, it returns while processing entry 4.
							if (valuesIndexs.Count != urlInfoList.Count)
								break;
							return CreateReturnMultiResult(valuesIndexs);
						}
					}
				}
				//不使用正则表达式组合模式

				#region 不使用正则表达式
				else
				{
					foreach (KeyWordRankUrlInfo u in urlInfoList)
					{
						if (!valuesIndexs.ContainsKey(u.Url))
						{
							switch (SEResultDomainCompare.MaybeCurUrl(searchengineCode, u.Host, u.Url, u.UrlPath, r, true, ref isImage2))
							{
								case UrlRankEum.NOT: break;
								case UrlRankEum.YES:
									valuesIndexs.Add(u.Url, rank);
									if (crawlRealUrl)
									{
										if (ri2 != null && !string.IsNullOrEmpty(ri2.RowRegPatternList))
										{
											isImage2 = WinCommon.Util.UrlHelper.DecodeURL(ExtractRowUrl(ri2, r));
											if (isImage2.Length > 0)
											{
												rankList.Add(new SearchEngineUrlRankInfo(isImage2, rank, u.Url));
											}
										}
									}
									continue;
								case UrlRankEum.MAYBE:
									if (ri2 != null && !string.IsNullOrEmpty(ri2.RowRegPatternList))
									{

										isImage2 = WinCommon.Util.UrlHelper.DecodeURL(ExtractRowUrl(ri2, r));

										if (isImage2.Length > 0)
										{
											rankList.Add(new SearchEngineUrlRankInfo(isImage2, rank));
										}
									}
									continue;
							}
						}
					}
					// The same early return applies when there are no row patterns.
					if (valuesIndexs.Count == urlInfoList.Count)
						return CreateReturnMultiResult(valuesIndexs);
				}
				#endregion

				rank++;
			}

			// Only found URLs appear in the result; URLs never matched are absent rather than
			// carrying 1000.
			return CreateReturnMultiResult(valuesIndexs);
		}

		/// <summary>
		/// Turns the found-URL map into the returned list, one item per key.
		/// </summary>
		private static List<KeyWordUrlRank> CreateReturnMultiResult(Dictionary<string, short> valuesIndexs)
		{
			List<KeyWordUrlRank> returnData = new List<KeyWordUrlRank>();
			foreach (KeyValuePair<string, short> kv in valuesIndexs)
			{
				returnData.Add(new KeyWordUrlRank()
				{
					Url = kv.Key,
					Rank = kv.Value
				});
			}
			return returnData;
		}
		/// <summary>
		/// 获取重定向的URL
		/// </summary>
		/// <param name="searchengineCode"></param>
		/// <param name="htmlCode"></param>
		/// <returns></returns>
		public string GetRealUrl(string searchengineCode, string htmlCode)
		{
			// Applies the redirect rule's MainRegPattern to the html through RegexHelper.GetValue,
			// or returns -3 when the rule or its pattern is missing.
			Seo_regruleInfo ri = PluginRuleHelper.GetPluginRule(searchengineCode, RedirectUrlRuleType.ToString());
			if (ri == null)
			{
				return NoMainRegRank.ToString();
			}
			else
			{
				if (ri.MainRegPattern.Length == 0)
				{
					return NoMainRegRank.ToString();
				}
			}
			return RegexHelper.GetValue(htmlCode, ri.MainRegPattern);
		}

		public string ParseHtml2(string searchengineCode, string url, string extensionInfo, string htmlCode)
		{
			// Unlike ParseHtml, this collects the rank of every result on extensionInfo's domain
			// and returns them joined by JoinList, capped at ten.
			List<int> searchResultRankList = new List<int>();

			Seo_regruleInfo ri = PluginRuleHelper.GetPluginRule(searchengineCode, MainRegRuleType.ToString());
			if (ri == null || (ri != null && ri.MainRegPattern.Length == 0))
			{
				return NoMainRegRank.ToString();
			}
			//检索URL正则
			Seo_regruleInfo ruleForRedirectURL = PluginRuleHelper.GetPluginRule(searchengineCode, RedirectUrlRuleType.ToString());
			// The empty-page check runs before parsing here, and returns the same resource string
			// 0 that JoinList gives for an empty list.
			if (SearchResult.IsEmptyResult(searchengineCode, htmlCode))
			{
				return CryptoHelper.DecodeResourceString(0);
			}

			List<string> resultCaptureList = null;
			if (!string.IsNullOrEmpty(ri.MainRegPattern))
			{
				// The page is narrowed before the regex runs: three marker strings are removed,
				// everything before the last resource 868 is dropped, and text past 100 characters
				// after the last resource 916 is cut; with that marker last at index 500 in 1000
				// characters, Remove(600) keeps 600.
				htmlCode = htmlCode.Replace(CryptoHelper.DecodeResourceString(48), "").Replace(CryptoHelper.DecodeResourceString(856), "").Replace(CryptoHelper.DecodeResourceString(862), "");
				int b1 = htmlCode.LastIndexOf(CryptoHelper.DecodeResourceString(868));
				if (b1 != -1)
				{
					htmlCode = htmlCode.Substring(b1);
				}
				if (htmlCode.IndexOf(CryptoHelper.DecodeResourceString(916)) != -1)
				{
					int b2 = htmlCode.LastIndexOf(CryptoHelper.DecodeResourceString(916));
					if (b2 + 100 < htmlCode.Length)
					{
						htmlCode = htmlCode.Remove(b2 + 100);
					}
				}
				resultCaptureList = HtmlCodeParser.GetResultList_Regex(ri.MainRegPattern, htmlCode);
			}
			// Regex is tried first and XPath is the fallback here, the reverse of the other
			// methods; a null XPath list returns -93.
			if (resultCaptureList == null || resultCaptureList.Count == 0)
			{
				resultCaptureList = HtmlCodeParser.GetResultList_XPath(ri.ContentReg, htmlCode);
				if (resultCaptureList == null)
				{
					return NotParseResultRank.ToString();
				}
			}

			string domain = DomainHelper.GetMainDomainByHost(DomainHelper.GetUrlHost(extensionInfo).ToLower());
			bool isMainDomain = extensionInfo == domain;

			// rankIndex is the 1-based entry position; rank is filled by IsCurDomain and added
			// once per matching entry.
			int rankIndex = 1;
			int rank = 0;

			foreach (string resultCapture in resultCaptureList)
			{
				if (ri.RowRegPatternList.Length > 0)
				{
					string[] regArray = ri.RowRegPatternList.Replace("\r\n", "\n").Split('\n');
					foreach (string regSource in regArray)
					{
						Match urlMatch = Regex.Match(resultCapture, regSource, System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Multiline);
						if (urlMatch.Success)
						{
							string templateUrl = urlMatch.Groups["url"].Value.Trim();
							if (urlMatch != null && urlMatch.Length > 0 && templateUrl.Length > 0)
							{
								if (ruleForRedirectURL != null && (templateUrl.IndexOf(CryptoHelper.DecodeResourceString(1000)) != -1 || templateUrl.IndexOf(CryptoHelper.DecodeResourceString(698)) != -1 || WinCommon.Util.HtmlHelper.TripHtml(templateUrl).IndexOf(CryptoHelper.DecodeResourceString(726)) == -1))
								{
									// Only reached when the redirect rule exists, since
									// ExtractRowUrl reads its patterns.
									templateUrl = ExtractRowUrl(ruleForRedirectURL, resultCapture);
									// A redirect URL containing resource 1028 is resolved to its
									// final location before comparison.
									if (templateUrl.IndexOf(CryptoHelper.DecodeResourceString(1028)) != -1)
									{
										templateUrl = new CustomSpider().GetLocationUrl(templateUrl);
									}
								}
								if (SEResultDomainCompare.IsCurDomain(domain, isMainDomain, templateUrl, extensionInfo, rankIndex, ref rank))
								{
									searchResultRankList.Add(rank);
								}
							}
							// Only the first matching row pattern is used for an entry.
							break;
						}
					}
				}
				else if (SEResultDomainCompare.IsCurDomain(domain, isMainDomain, resultCapture, extensionInfo, rankIndex, ref rank))
				{
					searchResultRankList.Add(rank);
				}
				rankIndex++;
			}

			// Ranks are joined with the separator from resource 20, and more than ten are cut to
			// ten plus a suffix.
			return JoinList(searchResultRankList, CryptoHelper.DecodeResourceString(20), 10);
		}

		/// <summary>
		/// Returns resource 0 for an empty list. Each item is prefixed with the separator, and the
		/// leading one is removed at the end: with separator s and ranks 3 and 7, the loop builds
		/// s3s7 and returns 3s7. Past a positive maxCount, only that many items are kept and
		/// resource 662 is appended.
		/// </summary>
		private string JoinList<T>(List<T> list, string separator, int maxCount = -1)
		{
			if (list.Count == 0)
			{
				return CryptoHelper.DecodeResourceString(0);
			}
			string result = "";
			string suffix = "";
			int count = list.Count;
			if (maxCount > 0 && list.Count > maxCount)
			{
				count = maxCount;
				suffix = CryptoHelper.DecodeResourceString(662);
			}
			for (int i = 0; i < count; i++)
			{
				result = result + separator + list[i].ToString();
			}
			return result.Remove(0, separator.Length) + suffix;
		}

		/// <summary>
		/// Tries the row patterns in order on the entry markup and returns the HTML-decoded url
		/// group of the first non-empty match, with resource 748 replaced by resource 1058; returns
		/// empty when nothing matches, which callers test by length.
		/// </summary>
		private static string ExtractRowUrl(Seo_regruleInfo rule, string htmlCode)
		{
			string url = string.Empty;
			string[] regArry = rule.RowRegPatternList.Replace("\r\n", "\n").Split('\n');
			for (int i = 0; i < regArry.Length; i++)
			{
				Match m = Regex.Match(htmlCode, regArry[i], System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Multiline);
				if (m.Success && m != null && m.Length > 0)
				{
					url = WinCommon.Util.UrlHelper.DecodeHtml(m.Groups["url"].Value);
					url = url.Replace(CryptoHelper.DecodeResourceString(748), CryptoHelper.DecodeResourceString(1058));
					break;
				}
			}
			return url;
		}
	}
}
