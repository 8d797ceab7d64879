/*
 * Validates the MySiteAdd form's inputs, packs them into a LinkAddSiteRequestInfo and sends it
 * through LinkSiteApi.AddEditSite without blocking the UI thread. SaveSite runs on the UI thread:
 * it checks L4uTLHjEbT and the domain box, builds the request, disables the buttons through
 * SetButtonsState and hands the request to SaveSiteWorker with delegate BeginInvoke.
 * SaveSiteWorker makes the API call off the UI thread and uses Invoke to pass the result back to
 * OnSaveSiteCompleted. That method either closes the form, clears the inputs for another entry, or
 * re-enables the buttons and reports the outcome. An empty SiteUrl means the request is an add and
 * sets the main button's label.
 */
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Utility.LinkExchange.Api;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace Lorvarix.LinkExchange.Forms
{
    public partial class MySiteAdd : CCWin.CCSkinMain
    {
        private void SaveSite(bool closeAfterSave)
        {
            try
            {
                if (!L4uTLHjEbT())
                {
                    return;
                }
                // The 200 limit counts the whole box text, newlines included, before any trimming
                // or splitting.
                if (HtwPH8UoWV.Text.Length > 200)
                {
                    MessageBox.Show("最多输入200个字");
                    return;
                }
                // Each line may hold several domains separated by ASCII or full-width commas.
                // Every non-empty trimmed entry is counted in list and re-joined with full-width
                // commas, so lines "a.com，b.com" and "c.com" give "a.com，b.com，c.com".
                string[] lines = HtwPH8UoWV.Lines;
                List<string> list = new List<string>();
                StringBuilder stringBuilder = new StringBuilder();
                for (int i = 0; i < lines.Length; i++)
                {
                    if (lines[i].Trim().Length > 0)
                    {
                        string[] domains = lines[i].Trim().Replace("，", ",").Split(new char[]
                        {
                            ','
                        });
                        foreach (string domain in domains)
                        {
                            if (domain.Trim().Length > 0)
                            {
                                list.Add(domain.Trim());
                                if (stringBuilder.Length > 0)
                                {
                                    stringBuilder.Append("，");
                                }
                                stringBuilder.Append(domain.Trim());
                                // The count is checked after the entry is added, so the message
                                // fires on the 21st domain and 20 are still accepted.
                                if (list.Count > 20)
                                {
                                    MessageBox.Show("最多输入20个域名");
                                    return;
                                }
                                if (domain.Trim().Length > 50)
                                {
                                    MessageBox.Show(string.Concat("[long domain on line ", (object)(i + 1), "]"));
                                    HtwPH8UoWV.GetFirstCharIndexFromLine(i);
                                    return;
                                }
                            }
                        }
                    }
                }
                // How the URL is built depends on IsSitePage and on whether the trimmed text
                // starts with the given literal; the comparison ignores case.
                LinkAddSiteRequestInfo linkAddSiteRequestInfo = new LinkAddSiteRequestInfo();
                if (IsSitePage)
                {
                    if (pQPTzv7QwY.Text.Trim().StartsWith("[url prefix]", StringComparison.OrdinalIgnoreCase))
                    {
                        linkAddSiteRequestInfo.url = Lorvarix.Utility.Utility.GetAhref(pQPTzv7QwY.Text.Trim());
                    }
                    else
                    {
                        linkAddSiteRequestInfo.url = pQPTzv7QwY.Text.Trim();
                    }
                }
                else if (pQPTzv7QwY.Text.Trim().StartsWith("[url scheme]", StringComparison.OrdinalIgnoreCase))
                {
                    // When the text starts with the scheme literal, GetLableFormat's result gets
                    // that literal put back in front.
                    linkAddSiteRequestInfo.url = "[url scheme]" + Lorvarix.Utility.Utility.GetLableFormat(pQPTzv7QwY.Text.Trim());
                }
                else
                {
                    linkAddSiteRequestInfo.url = Lorvarix.Utility.Utility.GetLableFormat(pQPTzv7QwY.Text.Trim());
                }
                stringBuilder = stringBuilder.Replace("[removed text]", "");
                // An empty SiteUrl marks the request as an add; SetButtonsState uses the same test
                // to choose its add or save label.
                linkAddSiteRequestInfo.isAdd = string.IsNullOrEmpty(SiteUrl);
                linkAddSiteRequestInfo.name = Q7fPcRt63b.Text.Trim();
                linkAddSiteRequestInfo.domains = stringBuilder.ToString();
                // Only the part before the first comma is kept, after full-width commas are turned
                // into ASCII ones, so "Foo，Bar" becomes "Foo". A comma at index 0 fails the > 0
                // test and the name is kept whole.
                linkAddSiteRequestInfo.name = linkAddSiteRequestInfo.name.Replace("，", ",");
                if (linkAddSiteRequestInfo.name.IndexOf(",") > 0)
                {
                    linkAddSiteRequestInfo.name = linkAddSiteRequestInfo.name.Substring(0, linkAddSiteRequestInfo.name.IndexOf(","));
                }
                // If this conversion throws, the catch below shows the message, just as for any
                // other exception raised before the worker starts.
                linkAddSiteRequestInfo.userId = Convert.ToInt32(Lorvarix.Utility.Utility.GetUserId());
                linkAddSiteRequestInfo.yx = dUJPAjTFR3.SelectedIndex;
                // js is taken from hnqP6i1vlf only when IsSitePage is false; site pages always
                // send 0.
                if (!IsSitePage)
                {
                    linkAddSiteRequestInfo.js = hnqP6i1vlf.SelectedIndex;
                }
                else
                {
                    linkAddSiteRequestInfo.js = 0;
                }
                linkAddSiteRequestInfo.qhHomeSize = qbjPTcUbPd.SelectedIndex;
                linkAddSiteRequestInfo.qhJumpLevel = PQoPPJvfww.SelectedIndex;
                linkAddSiteRequestInfo.companyAddress = SV5Pp5wYde.Text.Trim();
                linkAddSiteRequestInfo.companyTelephone = YoFP3y6SfS.Text.Trim();
                linkAddSiteRequestInfo.companyName1 = atrPCArRwB.Text.Trim();
                linkAddSiteRequestInfo.companyName2 = M25P73dTKs.Text.Trim();
                linkAddSiteRequestInfo.httpStatus = qYKP4AG90u.SelectedIndex;
                linkAddSiteRequestInfo.outTheLink = anHPrPg9Kd.SelectedIndex;
                linkAddSiteRequestInfo.siteNotice = iK4PaMij49.Text.Trim();
                linkAddSiteRequestInfo.siteFriendlyLink = rJhPVrEF2L.Text.Trim();
                // The selected text is mapped to 1 or 0 for the two known options; any other text,
                // an empty one included, sends -1.
                string bdPr = mS1Potm6gA.Text;
                if (bdPr == "[option 1]")
                {
                    linkAddSiteRequestInfo.bdPr = 1;
                }
                else if (bdPr == "[option 0]")
                {
                    linkAddSiteRequestInfo.bdPr = 0;
                }
                else
                {
                    linkAddSiteRequestInfo.bdPr = -1;
                }
                // A null or empty W1WTfuqHNC sends the none literal instead of an empty string;
                // otherwise the items are joined with ASCII commas. projectNames below follows the
                // same rule with GXFTXNG4YG.
                if (W1WTfuqHNC == null || W1WTfuqHNC.Count == 0)
                {
                    linkAddSiteRequestInfo.projectIds = "[none]";
                }
                else
                {
                    StringBuilder stringBuilder2 = new StringBuilder();
                    foreach (string current in W1WTfuqHNC)
                    {
                        if (stringBuilder2.Length > 0)
                        {
                            stringBuilder2.Append(",");
                        }
                        stringBuilder2.Append(current);
                    }
                    linkAddSiteRequestInfo.projectIds = stringBuilder2.ToString();
                }
                if (GXFTXNG4YG == null || GXFTXNG4YG.Count == 0)
                {
                    linkAddSiteRequestInfo.projectNames = "[none]";
                }
                else
                {
                    StringBuilder stringBuilder3 = new StringBuilder();
                    foreach (string current2 in GXFTXNG4YG)
                    {
                        if (stringBuilder3.Length > 0)
                        {
                            stringBuilder3.Append(",");
                        }
                        stringBuilder3.Append(current2);
                    }
                    linkAddSiteRequestInfo.projectNames = stringBuilder3.ToString();
                }
                // The buttons are disabled before the worker starts, so a second click cannot send
                // the same request again while the first is in flight.
                SetButtonsState(false, closeAfterSave);
                // BeginInvoke runs SaveSiteWorker asynchronously. An exception raised inside the
                // worker happens after this try has already exited, so the catch below does not
                // handle it.
                new Action<LinkAddSiteRequestInfo, bool>(SaveSiteWorker).BeginInvoke(linkAddSiteRequestInfo, closeAfterSave, null, null);
            }
            catch (Exception exception)
            {
                MessageBox.Show("[save failed] " + exception.Message);
            }
        }

        /// <summary>
        /// url and name are read before the blocking API call, so the completion handler gets
        /// exactly the values that were sent.
        /// </summary>
        private void SaveSiteWorker(LinkAddSiteRequestInfo linkAddSiteRequestInfo, bool closeAfterSave)
        {
            string error = string.Empty;
            string url = linkAddSiteRequestInfo.url;
            string name = linkAddSiteRequestInfo.name;
            string result = LinkSiteApi.AddEditSite(linkAddSiteRequestInfo, ref error);
            // If the form's window handle does not exist, for example because the form was closed
            // during the call, the result is dropped, since Invoke needs a handle.
            if (!IsHandleCreated)
            {
                return;
            }
            Invoke(new Action<string, string, string, bool, string>(OnSaveSiteCompleted), new object[]
            {
                result,
                url,
                name,
                closeAfterSave,
                error
            });
        }

        /// <summary>
        /// This runs on the UI thread through Invoke. There are four outcomes: the success code, a
        /// result containing the partial marker, a non-empty error, and a generic failure.
        /// </summary>
        private void OnSaveSiteCompleted(string result, string url, string name, bool closeAfterSave, string error)
        {
            if (result == "[success code]")
            {
                IsUpdate = true;
                // SiteUrl and SiteName are set before Close so that code reading them after the
                // form closes sees the saved site.
                if (closeAfterSave)
                {
                    SiteUrl = url;
                    SiteName = name;
                    Close();
                    return;
                }
                SetButtonsState(true, closeAfterSave);
                // When the form stays open, the name, URL and domain boxes are cleared for the
                // next entry. Because SiteUrl is not touched here, the next save is still an add
                // only if SiteUrl was empty.
                Q7fPcRt63b.Text = pQPTzv7QwY.Text = HtwPH8UoWV.Text = string.Empty;
                return;
            }
            // Contains matches any result carrying the marker. Only an exact match shows the fixed
            // message; anything else is shown after the prefix literal is removed.
            if (result.Contains("[partial result]"))
            {
                IsUpdate = true;
                iklTBqk6d8.Enabled = false;
                huPPwPnnkT.Visible = true;
                DI3TiB8kAO.Visible = true;
                SiteUrl = Lorvarix.Utility.Utility.GetLableFormat(pQPTzv7QwY.Text.Trim());
                SiteName = Q7fPcRt63b.Text.Trim();
                // SetButtonsState re-enables iklTBqk6d8, so it is disabled again right after.
                SetButtonsState(true, closeAfterSave);
                iklTBqk6d8.Enabled = false;
                DI3TiB8kAO.Enabled = false;
                DI3TiB8kAO.Text = "[ok button text]";
                if (result == "[partial result]")
                {
                    MessageBox.Show("[partial result message]");
                }
                else
                {
                    result = result.Replace("[result prefix]", "");
                    MessageBox.Show(result);
                }
                return;
            }
            if (error.Length > 0)
            {
                SetButtonsState(true, closeAfterSave);
                MessageBox.Show(error);
                return;
            }
            SetButtonsState(true, closeAfterSave);
            MessageBox.Show("[save failed message]");
        }

        /// <summary>
        /// This can be called from any thread. If the call is off the UI thread, it runs itself
        /// again through Invoke and returns.
        /// </summary>
        private void SetButtonsState(bool enabled, bool closeAfterSave)
        {
            if (iklTBqk6d8.InvokeRequired)
            {
                Invoke(new Action<bool, bool>(SetButtonsState), new object[]
                {
                    enabled,
                    closeAfterSave
                });
                return;
            }
            UyjPIRunmU.Enabled = enabled;
            iklTBqk6d8.Enabled = enabled;
            // When disabling, closeAfterSave picks which button shows the busy text: iklTBqk6d8 if
            // true, UyjPIRunmU if false. Re-enabling restores both labels.
            if (enabled)
            {
                UyjPIRunmU.Text = "[continue button text]";
                if (IsSitePage)
                {
                    iklTBqk6d8.Text = string.IsNullOrEmpty(SiteUrl) ? "[add page]" : "[save page]";
                }
                else
                {
                    iklTBqk6d8.Text = string.IsNullOrEmpty(SiteUrl) ? "[add site]" : "[save site]";
                }
            }
            else if (closeAfterSave)
            {
                iklTBqk6d8.Text = "[busy text]";
            }
            else
            {
                UyjPIRunmU.Text = "[busy text]";
            }
        }
    }
}
