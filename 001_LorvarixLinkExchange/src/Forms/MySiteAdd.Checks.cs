/*
 * Validates the site-entry fields of the partial MySiteAdd form, and drives the category picker,
 * the site status check and the site verification dialog. CheckTime checks presence first, then
 * length, integers, forbidden characters and URL format, and stops at the first failure after
 * showing one error. The status check calls the API on a background task and marshals the result
 * back to the UI thread, where success sets IsUpdate and closes the form. A successful
 * verification dialog re-enables the check button.
 */
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.LinkExchange.Common;
using Lorvarix.LinkExchange.Controls;
using Lorvarix.Utility.LinkExchange.Api;
using System;
using WinCommon.Util;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Lorvarix.LinkExchange.Forms
{
	public partial class MySiteAdd : CCWin.CCSkinMain
	{
		/// <summary>
		/// Returns true only when every check passes. A failing helper has already shown its
		/// message through ShowErr. CheckText and CheckLen return true on failure, while CheckInt
		/// returns true on success, which is why the negations are mixed.
		/// </summary>
		private bool CheckTime()
		{
			string strTime = null;
			if (CheckText(textBox1, "网站名称"))
			{
				return false;
			}
			if (CheckText(txtSiteUrl, "网站域名"))
			{
				return false;
			}
			if (CheckText(textBox2, "联系方式"))
			{
				return false;
			}
			if (CheckText(textBox3, "百度权重"))
			{
				return false;
			}
			if (CheckText(textBox4, "收录数量"))
			{
				return false;
			}
			if (CheckText(textBox5, "反链数量"))
			{
				return false;
			}
			if (CheckText(textBox6, "友链数量"))
			{
				return false;
			}
			if (CheckLen(textBox1, "网站名称", 200))
			{
				return false;
			}
			if (CheckLen(txtSiteUrl, "网站域名", 200))
			{
				return false;
			}
			if (!CheckInt(textBox3, "百度权重"))
			{
				return false;
			}
			if (!CheckInt(textBox4, "收录数量"))
			{
				return false;
			}
			if (!CheckInt(textBox5, "反链数量"))
			{
				return false;
			}
			if (!CheckInt(textBox6, "友链数量"))
			{
				return false;
			}
			// textBox8 and textBox7 get no presence check, so an empty value fails here with the
			// integer-format message, because int.TryParse rejects an empty string.
			if (!CheckInt(textBox8, "盟友"))
			{
				return false;
			}
			if (!CheckInt(textBox7, "盟友"))
			{
				return false;
			}
			if (textBox1.Text.IndexOf('"') != -1)
			{
				ShowErr("网站名称不能带有双引号“\"”或反斜杠“\\”");
				return false;
			}
			if (textBox1.Text.IndexOf('\\') != -1)
			{
				ShowErr("网站名称不能带有双引号“\"”或反斜杠“\\”");
				return false;
			}
			if (!DomainHelper.IsWebUrl(txtSiteUrl.Text.Trim()))
			{
				ShowErr("网站域名格式错误");
				return false;
			}
			strTime = DomainHelper.GetUrlHost(txtSiteUrl.Text.Trim());
			if (IsSitePage)
			{
				if (strTime.Length == 0 || strTime == "www.")
				{
					ShowErr("域名不能只包含www.");
					return false;
				}
			}
			return true;
		}


		private bool CheckText(TextBox txt, string txtName)
		{
			if (txt.Text.Trim().Length == 0)
			{
				ShowErr("请填写" + txtName);
				return true;
			}
			return false;
		}
		private bool CheckInt(TextBox txt, string txtName)
		{
			int Temp = 0;
			// int.TryParse also rejects digit strings that overflow Int32, such as "99999999999",
			// so a value that passes is always usable as an int.
			if (!Validator.IsNum(txt.Text.Trim()))
			{
				ShowErr(txtName + "格式错误！只能为整数。");
				return false;
			}
			if (!int.TryParse(txt.Text.Trim(), out Temp))
			{
				ShowErr(txtName + "格式错误！只能为整数。");
				return false;
			}
			return true;
		}
		private bool CheckLen(TextBox txt, string txtName, int len)
		{
			// Length is measured after Trim, so surrounding spaces don't count toward the limit.
			if (txt.Text.Trim().Length > len)
			{
				ShowErr(txtName + "的字符数不能超过" + len + "个");
				return true;
			}
			return false;
		}
		private void txtAIndex_KeyDown(object sender, KeyEventArgs e)
		{
			DoPress(sender, e);
		}

		private void btnCategory_Click(object sender, EventArgs e)
		{
			CheckBoxListForm frm = new CheckBoxListForm();
			List<KeyValuePair<string, string>> dataSource = new List<KeyValuePair<string, string>>();
			foreach (LinkBaseResponseInfo from in baseResponseList)
			{
				// Each category becomes an (ID string, Name) pair. The checked IDs, not the names,
				// are stored in itemList.
				KeyValuePair<string, string> item = new KeyValuePair<string, string>(from.ID.ToString(), from.Name);
				dataSource.Add(item);
			}
			if (itemList != null)
			{
				if (itemList.Count > 0)
				{
					frm.CheckedItems = itemList;
				}
			}
			frm.InitialControl(skinButton2, dataSource, null);
			// Refills itemList with the checked IDs. The ID "0" means all categories and shows
			// "全部类别". Otherwise the count is shown, e.g. three checked gives "您选择了3个类别".
			frm.GetCheckedItems += delegate (object f, GetCheckedItemsEventArgs g)
			{
				bool hasChecked = false;
				itemList.Clear();
				foreach (string i in g.CheckedList)
				{
					itemList.Add(i);
					if (i == "0")
					{
						hasChecked = true;
					}
				}
				if (itemList.Count > 0)
				{
					if (!hasChecked)
					{
						skinButton2.Text = string.Format("您选择了{0}个类别", itemList.Count);
						return;
					}
					skinButton2.Text = "全部类别";
					return;
				}
				skinButton2.Text = "请选择类别";
			};
			frm.Show(this);
		}
		private void btnSiteCheck_Click(object sender, EventArgs e)
		{
			// A disabled button with a visible verification link means the site has not been
			// verified yet.
			if (!btnCheck.Enabled && customLinkLabel1.Visible)
			{
				ShowErr("请先验证网站");
				return;
			}
			if (string.IsNullOrEmpty(this.SiteUrl))
			{
				return;
			}
			btnCheck.Enabled = false;
			LinkSiteStatusRequestInfo requestInfo = new LinkSiteStatusRequestInfo();
			requestInfo.HasLogin = btnCheck.Text == "重新检查";
			requestInfo.SiteUrl = this.SiteUrl;
			requestInfo.ChannelId = PublicCommon.GetCurrentChannel();
			btnCheck.Text = btnCheck.Text + "中";
			PublicCommon.DoExceptionTask(delegate (LinkSiteStatusRequestInfo request)
			{
				bool b = false;
				string result = string.Empty;
				try
				{
					b = LinkSiteApi.SiteStatus(request, ref result);
				}
				catch (Exception ex)
				{
					// Exceptions are turned into the result message so the UI callback still runs
					// and re-enables the button.
					result = "检查异常：" + ex.Message;
				}
				// If the form has no window handle, the callback is skipped.
				if (this.IsHandleCreated)
				{
					this.Invoke(new Action<LinkSiteStatusRequestInfo, bool, string>((o, b1, s) =>
					{
						string temp = o.HasLogin ? "重新检查" : "网站检查";
						if (b1)
						{
							ShowErr(temp + "通过");
							IsUpdate = true;
							this.Close();
						}
						else
						{
							if (s.Length > 0)
							{
								ShowErr(s);
							}
							else
							{
								ShowErr(temp + "失败");
							}
						}
						btnCheck.Enabled = true;
						btnCheck.Text = o.HasLogin ? "重新检查" : "网站检查";
					}), request, b, result);
				}
			}, requestInfo, null, null);
		}

		private void skinLinkLabel1_Click(object sender, EventArgs e)
		{
			MySiteAuth frm = new MySiteAuth();
			frm.SiteInit(this.SiteUrl);
			frm.SiteName = this.SiteName;
			frm.ShowDialog();
			// Only a successful verification hides the link and enables the check button, which
			// clears the guard in btnSiteCheck_Click.
			if (frm.SiteAuthSuccess)
			{
				customLinkLabel1.Visible = false;
				btnCheck.Enabled = true;
			}
		}
	}
}
