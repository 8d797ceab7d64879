/*
 * Supplies display values for a DataGridView's CellValueNeeded event in the MySite control,
 * choosing the text for each cell from its column index. Most columns read one field of the site
 * at e.RowIndex in d9qHbPTy8f.SiteList. A few columns read instead from TabHahlLsd.GetCurrentRow
 * by column name, or from a new GlobalConfig. The address-review columns normalise a URL, hash it
 * in lower case, and show a fixed label when the hash is known or the URL itself when it is not.
 * Columns with no case leave e.Value unset.
 */
using System;
using System.Windows.Forms;
using Lorvarix.LinkExchange.Common;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.Utility;
using WinCommon.Utility;

namespace Lorvarix.LinkExchange.UserControls
{
	public partial class MySite  : UserControl, IMainFunction
	{
        private void Td_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // Shared by columns 57 and 73. Each of them assigns it before reading it.
            bool isAllScheme;
            // The column numbers are fixed positions in the grid, so reordering or inserting grid
            // columns changes which value each case fills.
            switch (e.ColumnIndex)
            {
                case 23:
                    e.Value = d9qHbPTy8f.SiteList[e.RowIndex].Url;
                    break;
                // These four columns share one nested switch. Only 62 and 64 use the local url.
                case 25: //查看主页地址
                case 28: //查看主页是否收录
                case 62: //內页审核状态
                case 64: //外链审核状态
                    string url = string.Empty;
                    switch (e.ColumnIndex) {
                        case 25:
                            e.Value = d9qHbPTy8f.SiteList[e.RowIndex].Url;
                            break;
                        case 28:
                            e.Value = d9qHbPTy8f.SiteList[e.RowIndex].IndexedIndex ? Lang.YESLANG : Lang.NOLANG;
                            break;       
                        case 62:
                            // Column 62 first tries the row's NeiYeUrl and then jumps into case
                            // 64. If that value is empty, it falls back to GetUrl there.
                            url = this.TabHahlLsd.GetCurrentRow("NeiYeUrl").ToString();
                            goto case 64;
                        case 64:
                            // When the jump comes from column 64 itself, url is still empty here,
                            // so GetUrl is always used.
                            if (string.IsNullOrEmpty(url)) {
                                url = this.TabHahlLsd.GetCurrentRow("GetUrl").ToString();
                            }
                            if (url.StartsWith("http://") && url.EndsWith("--")) {
                                url = url.Substring(0,url.LastIndexOf("--"));
                            }
                            // Lower-casing first makes the lookup ignore case. The constants below
                            // are compared only as whole hash values, so any change to the URL
                            // text changes which label matches.
                            uint sval = Utils.Strings.GetHashCode(url.ToLower());
                            switch (sval) {
                                case 4106247507:
                                    e.Value = "站长首页";
                                    break;
                                case 776812536:
                                    {
                                        e.Value = "站长论坛";
                                        break;
                                    }
                                case 538836971:
                                // Two different hashes map to the same label.
                                case 2220630986:
                                    e.Value = "图库";
                                    break;
                                case 949065266:
                                    {
                                        e.Value = "站长工具";
                                        break;
                                    }
                                case 2396640625:
                                    {
                                        e.Value = "站长搜索";
                                        break;
                                    }
                                case 731298289:
                                    {
                                        e.Value = "站长SEO博客";
                                        break;
                                    }
                                case 2738494592:
                                    e.Value = "站长资源";
                                    break;
                                case 545671463:
                                    e.Value = "图片权重";
                                    break;
                                case 2648180064: //http://www.baidu.com/s?wd=
                                    e.Value = "百度搜索";
                                    break;
                                default :
                                    // An unrecognised hash shows the normalised URL instead of a
                                    // label.
                                    e.Value = url;
                                    break;
                            }
                            break;
                    }
                    break;

                case 57: //是否让审核通过
                    // The value comes from a new GlobalConfig on every request, not from the row,
                    // so every row shows the same answer. Column 73 repeats this exactly.
                    isAllScheme = new GlobalConfig().IsAllScheme;
                    e.Value = isAllScheme ? Lang.YESLANG : Lang.NOLANG;
                    break;   
                case 22:
                    // This joins GetUrl and KeyWordList with "--". It reads TabHahlLsd's current
                    // row rather than SiteList at e.RowIndex.
                    e.Value = this.TabHahlLsd.GetCurrentRow("GetUrl") + "--" + this.TabHahlLsd.GetCurrentRow("KeyWordList");
                    break;
                case 24:
                    e.Value = d9qHbPTy8f.SiteList[e.RowIndex].Level.ToString();
                    break;
                case 33: //站点名
                    e.Value = d9qHbPTy8f.SiteList[e.RowIndex].Name;
                    break;
                case 61:
                    e.Value = d9qHbPTy8f.SiteList[e.RowIndex].Keywords;
                    break;
                case 43:
                    e.Value = d9qHbPTy8f.SiteList[e.RowIndex].Bak;
                    break;
                case 53:
                    e.Value = d9qHbPTy8f.SiteList[e.RowIndex].Charset;
                    break;
                case 55:
                    e.Value = d9qHbPTy8f.SiteList[e.RowIndex].SubmitTime;
                    break;
                case 67:
                    e.Value = d9qHbPTy8f.SiteList[e.RowIndex].IndexNewTime;
                    break;
                case 72:
                    e.Value = d9qHbPTy8f.SiteList[e.RowIndex].RefreshTime;
                    break;
                case 51:
                    e.Value = d9qHbPTy8f.SiteList[e.RowIndex].PostCode;
                    break;
                case 71:
                        e.Value = d9qHbPTy8f.SiteList[e.RowIndex].LxrMail;
                    break;
                case 74:
                        e.Value = d9qHbPTy8f.SiteList[e.RowIndex].LxrPhone;
                    break;
                case 38:
                    // This shows two indexes as a fraction-style pair. For example, TopicIndex 3
                    // and InnerlinkIndex 5 give "3/5".
                    e.Value = d9qHbPTy8f.SiteList[e.RowIndex].TopicIndex + "/" + d9qHbPTy8f.SiteList[e.RowIndex].InnerlinkIndex;
                    break;
                case 31:
                    // State 0 maps to the not-passed text and 1 to the auditing text. Any other
                    // value, including negatives, maps to the passed text.
                    if (d9qHbPTy8f.SiteList[e.RowIndex].State == 0)
                    {
                        e.Value = Lang.NOPASSSTATE;
                    }
                    else if (d9qHbPTy8f.SiteList[e.RowIndex].State == 1)
                    {
                        e.Value = Lang.AUDITTINGSTATE;
                    }
                    else
                    {
                        e.Value = Lang.PASSSTATE;
                    }
                    break;
                case 59:
                    if (d9qHbPTy8f.SiteList[e.RowIndex].IsInnerLinkIndexed)
                    {
                        e.Value = Lang.NEIYEINDEXED;
                    }
                    else
                    {
                        e.Value = Lang.NEIYENOINDEXED;
                    }
                    break;
                case 36:
                    e.Value = d9qHbPTy8f.SiteList[e.RowIndex].InnerlinkUrl;
                    break;
                case 65:
                    //是否已经发表了文章外链
                    e.Value = d9qHbPTy8f.SiteList[e.RowIndex].State == 0 ? "请发布了文章外链再检测" : d9qHbPTy8f.SiteList[e.RowIndex].HasPosted ? "已经发布" : "没有发布";
                    break;
                case 69: //文章外链
                    // Column 69 follows the same order as 65, but shows PostUrl itself once a post
                    // exists.
                    if (d9qHbPTy8f.SiteList[e.RowIndex].State != 0)
                    {
                        if (d9qHbPTy8f.SiteList[e.RowIndex].HasPosted)
                        {
                            e.Value = d9qHbPTy8f.SiteList[e.RowIndex].PostUrl;
                        }
                        else
                        {
                            e.Value = "没有发布";
                        }
                    }
                    else
                    {
                        e.Value = "请发布了文章外链再检测";
                    }
                    break;
                case 66: //文章外链中的目标URL
                    if (d9qHbPTy8f.SiteList[e.RowIndex].PostUrl.IndexOf("http://", System.StringComparison.Ordinal) != -1)
                    {
                        string[] tmpArr = d9qHbPTy8f.SiteList[e.RowIndex].KeywordContents.Split('>');
                        e.Value = tmpArr.Length == 3 ? tmpArr[1] : d9qHbPTy8f.SiteList[e.RowIndex].PostUrl;
                    }
                    else
                    {
                        e.Value = d9qHbPTy8f.SiteList[e.RowIndex].PostUrl;
                    }
                    break;
                case 27: //本月IP
                    e.Value = d9qHbPTy8f.SiteList[e.RowIndex].Cip;
                    break;
                case 45: //本月PV
                    e.Value = d9qHbPTy8f.SiteList[e.RowIndex].PVs;
                    break;
                case 9: //过期时间
                    e.Value = d9qHbPTy8f.SiteList[e.RowIndex].ScheduleTime;
                    break;
                case 15: //回归时间
                    e.Value = d9qHbPTy8f.SiteList[e.RowIndex].ReturnTime;
                    break;
                case 34:
                    e.Value = d9qHbPTy8f.SiteList[e.RowIndex].IsReturn ? Lang.YESLANG : Lang.NOLANG;
                    break;
                case 44:
                    e.Value = d9qHbPTy8f.SiteList[e.RowIndex].RReturnTime;
                    break;
                case 46:
                    e.Value = d9qHbPTy8f.SiteList[e.RowIndex].Id;
                    break;
                case 35:
                    // The memo comes from the current row of TabHahlLsd, while the Id passed
                    // alongside it comes from SiteList at e.RowIndex.
                    e.Value = JsShowHelper.GetEditorString(TabHahlLsd.GetCurrentRow("Memo").ToString(), "站点备注", d9qHbPTy8f.SiteList[e.RowIndex].Id.ToString());
                    break;
                case 73:
                    isAllScheme = new GlobalConfig().IsAllScheme;
                    e.Value = isAllScheme ? Lang.YESLANG : Lang.NOLANG;
                    break;
                case 41:
                    e.Value = d9qHbPTy8f.SiteList[e.RowIndex].IsKeywordIndexed ? Lang.YESLANG : Lang.NOLANG;
                    break;
                case 40:
                    e.Value = d9qHbPTy8f.SiteList[e.RowIndex].Weight;
                    break;
                case 56://首页上回访了几个文章外链
                    // This packs the contents and the post count as "contents|count", for example
                    // "x|2", before handing them to JsShowHelper.GetEditorString with the site Id.
                    e.Value = JsShowHelper.GetEditorString(string.Format("{0}|{1}", d9qHbPTy8f.SiteList[e.RowIndex].KeywordContents, d9qHbPTy8f.SiteList[e.RowIndex].PostCount), "内容", d9qHbPTy8f.SiteList[e.RowIndex].Id.ToString());
                    break;
                case 60:
                    // Only an empty or null-string KeyWordList selects the second label. A value
                    // made only of spaces counts as non-empty.
                    e.Value = !string.IsNullOrEmpty(TabHahlLsd.GetCurrentRow("KeyWordList").ToString()) ? "关键词" : "保留关键词";
                    break;
                case 21:
                    e.Value = d9qHbPTy8f.SiteList[e.RowIndex].VariousIndex;
                    break;
                case 30: //更新URL 
                    if (e.ColumnIndex == 30)
                    {
                        if (d9qHbPTy8f.SiteList[e.RowIndex].Wurl.IndexOf("http://", System.StringComparison.Ordinal) != -1)
                        {
                            string[] tmpArr = d9qHbPTy8f.SiteList[e.RowIndex].Wurl.Split('>');
                            e.Value = tmpArr.Length == 3 ? tmpArr[1] : d9qHbPTy8f.SiteList[e.RowIndex].Wurl;
                        }
                        else
                        {
                            e.Value = d9qHbPTy8f.SiteList[e.RowIndex].Wurl;
                        }
                    }

                    break;
                // Columns not listed above get no value from this handler.
                default:
                    break;
            }
        }
	}
}
