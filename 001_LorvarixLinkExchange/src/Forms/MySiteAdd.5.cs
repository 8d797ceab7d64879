/*
 * Lets the user choose site categories and checks the address they enter for a new site. Clicking
 * the category button opens a checkbox popup seeded from `_categoryList` and from `_checkedList`,
 * the shared earlier selection. The popup reports its result through `GetCheckedItems`, which
 * replaces `_checkedList` and relabels the button. The confirm handler strips a substring from the
 * address, prepends a fixed prefix and parses the result, keeping only the host unless
 * `IsSitePage` is set.
 */
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.LinkExchange.Common;
using Lorvarix.LinkExchange.Controls;
using Lorvarix.Utility.Common;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using R4e7qNdGerUJ71XUs8Q;

namespace Lorvarix.LinkExchange.Forms
{
    public partial class MySiteAdd : CCWin.CCSkinMain
    {
        private void btn_Category_Click(object sender, EventArgs e)
        {
            var list = new CheckBoxListForm();
            var linkrole = new List<KeyValuePair<string, string>>();
            foreach (var item in _categoryList)
            {
                // Ids become strings here, so the callback's check for "-1" compares against these
                // same string keys.
                var kvp = new KeyValuePair<string, string>(item.Id.ToString(), item.Name);
                linkrole.Add(kvp);
            }
            // An earlier selection is handed back only when it is non-empty, so reopening the
            // popup shows the previous checks.
            if (_checkedList != null && _checkedList.Count > 0)
            {
                list.CheckedItems = _checkedList;
            }
            list.InitialControl(btn_Category, linkrole, null);
            // The handler is registered before `Show`, so the popup can return its selection to
            // `GetCheckedItems`.
            list.SetInvoke(new GetCheckedItemsHandler(GetCheckedItems));
            list.Show(this);
        }

        /// <summary>
        /// 获取选中项
        /// </summary>
        /// <param name="e"></param>
        /// <param name="g"></param>
        private void GetCheckedItems(object e, GetCheckedItemsEventArgs g)
        {
            var isAll = false;
            // The popup's list fully replaces the old selection rather than merging with it.
            _checkedList.Clear();
            foreach (var item in g.CheckedList)
            {
                _checkedList.Add(item);
                // A checked id of "-1" marks the all choice, so the button shows a fixed label
                // instead of a count.
                if (item == "-1")
                {
                    isAll = true;
                }
            }
            if (_checkedList.Count > 0)
            {
                if (isAll)
                {
                    btn_Category.Text = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(23426);
                }
                else
                {
                    // For example, three checked categories give "已选择3类网站".
                    btn_Category.Text = string.Format("已选择{0}类网站", _checkedList.Count);
                }
            }
            else
            {
                btn_Category.Text = "可选择类别";
            }
        }

        /// <summary>
        /// 初始化方法
        /// </summary>
        /// <param name="e"></param>
        /// <param name="g"></param>
        private void MySiteAdd_Load(object e, EventArgs g)
        {
            SiteUrl = SiteName = string.Empty;
            InitForm(false);
        }

        private void btnAgree_Click(object e, EventArgs g)
        {
            // An empty box returns silently, without a warning.
            if (txt_Url.TextLength == 0)
            {
                return;
            }
            if (txt_Url.Text.Contains(R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(23492)))
            {
                txt_Url.Text = txt_Url.Text.Replace(R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(23538), string.Empty);
            }
            Uri uri;
            // A fixed prefix is prepended before parsing, so the entered text alone need not form
            // an absolute URI.
            if (Uri.TryCreate(R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(19668) + txt_Url.Text, UriKind.Absolute, out uri))
            {
                // For a whole site the box is cut down to the host. For a single page the text
                // stays as cleaned.
                if (!IsSitePage)
                {
                    txt_Url.Text = uri.Host;
                }
                return;
            }
            MessageBox.Show(string.Format(R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(23572),
                IsSitePage ? R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(23618) : R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(23606)));
            // After the warning, focusing and selecting the text lets the user retype at once.
            txt_Url.Focus();
            txt_Url.SelectAll();
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
