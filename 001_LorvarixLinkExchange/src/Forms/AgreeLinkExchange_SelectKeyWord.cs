/*
 * Shows the site address passed in through SiteUrl, asks LinkSiteApi.MySite for that site's
 * keywords for the current user, and lists them in a drop-down. The caller sets SiteUrl before the
 * form loads and reads SelectKeyWord after it closes. In InitializeData, the first delegate stores
 * the response in a shared local variable, and the second delegate reads it to fill the list. OK
 * stays disabled until at least one keyword is loaded.
 */
using System;
using System.Windows.Forms;

using CCWin;
using WinCommon.FormHelper;

using Lorvarix.Data;
using Lorvarix.Data.Model;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.Utility.LinkExchange;
using Lorvarix.Utility.LinkExchange.Api;

using Lorvarix.LinkExchange.Common;

namespace Lorvarix.LinkExchange.Forms
{
    public partial class AgreeLinkExchange_SelectKeyWord : CCSkinMain
    {
        private string _SiteUrl;
        public string SiteUrl
        {
            get
            {
                return _SiteUrl;
            }
            set
            {
                _SiteUrl = value;
            }
        }

        /// <summary>
        /// Null until OK or Cancel sets it; these two handlers are the only places in this form
        /// that assign it.
        /// </summary>
        private string _SelectKeyWord;
        public string SelectKeyWord
        {
            get
            {
                return _SelectKeyWord;
            }
            set
            {
                _SelectKeyWord = value;
            }
        }

        public AgreeLinkExchange_SelectKeyWord()
        {
            InitializeComponent();
            SkinHelper.SetSkin(this);
            SkinHelper.SetButtonSkin(new CCWin.SkinControl.SkinButton[] { this.btnReload1, this.btnConfirm });
        }

        private void AgreeLinkExchange_SelectKeyWord_Load(object sender, EventArgs e)
        { 
            this.lblUrl.Text = this.SiteUrl;
            // Keeps an empty selection from being confirmed while keywords are loading or if none
            // arrive.
            this.btnConfirm.Enabled = false;
            this.InitializeData();
        }

        private void InitializeData()
        {
            // The API result replaces this object; a null result or empty KeyWords leaves the list
            // empty and OK disabled.
            LinkMySiteResponseInfo mySiteResponseInfo = new LinkMySiteResponseInfo();

            new AsyncMethodInvokeHelper(delegate()
            {
                MySiteRequestInfo request = new MySiteRequestInfo();
                request.UserID = LoginInfo.CurrentUser.UserID;
                request.SiteUrl = this.SiteUrl;
                mySiteResponseInfo = LinkSiteApi.MySite(request);
            },
            delegate()
            {
                if (mySiteResponseInfo != null && !string.IsNullOrEmpty(mySiteResponseInfo.KeyWords))
                {
                    // For example, "seo,,links" gives "seo" and "links", since RemoveEmptyEntries
                    // drops the empty piece; a whitespace-only entry such as " " is kept.
                    string[] keyWords = mySiteResponseInfo.KeyWords.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string keyWord in keyWords)
                    {
                        int keyWordLength = keyWord.Length;
                        if (keyWordLength > 0)
                        {
                            this.cbKeyWord.Items.Add(keyWord);
                        }
                    }

                    this.btnConfirm.Enabled = (this.cbKeyWord.Items.Count > 0);

                    if (this.cbKeyWord.Items.Count > 0)
                    {
                        // Preselecting the first keyword makes cbKeyWord.Text non-empty before OK
                        // can be pressed.
                        this.cbKeyWord.SelectedIndex = 0;
                    }
                }
            }, this).BeginInvoke();
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // With the DropDownList style, Text is the selected keyword from the loaded list.
            this.SelectKeyWord = this.cbKeyWord.Text;
            this.Close();
        }

        private void btnReload1_Click(object sender, EventArgs e)
        {
            // An empty string, not null, tells the caller that no keyword was chosen.
            this.SelectKeyWord = string.Empty;
            this.Close();
        }
    }
}
