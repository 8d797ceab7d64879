/*
 * Builds a link-exchange search request from the control's filter inputs, checks the price and
 * weight ranges, and shows an error dialog at the first bad value. It also switches three controls
 * on or off together and raises a tab-change event. TryBuildRequest fills the fields in a fixed
 * order and returns false as soon as a check fails. The out request is always assigned, but it may
 * be only partly filled, so callers should use it only when the method returns true.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Lorvarix.LinkExchange.Common;
using Lorvarix.Utility;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;

namespace Lorvarix.LinkExchange.UserControls
{
	public partial class LnkHall
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool TryBuildRequest(out LinkExchangeCenterRequestInfo request, bool withPaging = false)
		{
			request = new LinkExchangeCenterRequestInfo();
			if (withPaging)
			{
				// Start is an item offset worked out from the 1-based page index: page 3 with a
				// page size of 20 gives (3-1)*20 = 40. Without paging, start keeps the value the
				// new request gives it.
				request.start = (this.ucDataPage.PageCurrent - 1) * this.ucDataPage.PageSize;
			}
			request.size = this.ucDataPage.PageSize;
			request.uid = Lorvarix.Data.Model.LoginInfo.CurrentUser.UserID;
			request.ismy = false;

			if ((this.ccbSiteType.CheckedItems).Count > 0)
			{
				List<int> selectedsitetype = new List<int>();
				(this.ccbSiteType.CheckedItems).ForEach(x => selectedsitetype.Add(((ComboBoxData<int>)x).Value));
				request.sitetype = Extension.Join<int>(selectedsitetype, ",");
				// A joined list of exactly "0" is sent as empty, while any other list, such as
				// "0,2", is kept as it is.
				if (string.Equals(request.sitetype, "0"))
				{
					request.sitetype = string.Empty;
				}
			}

			// Each list-backed filter is used only when its selector index falls inside the list;
			// otherwise the field falls back to 0 or an empty string.
			if (this._linkBaseList != null && this._linkBaseList.Count > 0 && this.cbLinkType.SelectedIndex >= 0 && this.cbLinkType.SelectedIndex < this._linkBaseList.Count)
			{
				request.category = this._linkBaseList[this.cbLinkType.SelectedIndex].ID;
			}
			else
			{
				request.category = 0;
			}

			if (this._arrDateType.Length > 0 && this.comboBox1.SelectedIndex >= 0 && this.comboBox1.SelectedIndex < this._arrDateType.Length)
			{
				RecordEnum record = this._arrDateType[this.comboBox1.SelectedIndex].Value;
				// Only the engine chosen in the selector gets the typed weight, and the other two
				// are set to zero. When the text box is empty, none of the three fields is
				// touched. Text that is not a whole number shows the error dialog instead.
				int weight = 0;
				if (this.textBoxEx1.TextLength > 0 && !int.TryParse(this.textBoxEx1.Text, out weight))
				{
					MessageBox.Show(this, Resource.网站参数异常, Resource.异常, MessageBoxButtons.OK);
					return false;
				}
				switch (record)
				{
				case RecordEnum.Baidu:
					if (this.textBoxEx1.TextLength > 0)
					{
						request.baiduweight = weight;
						request.googlepr = 0;
						request.so360weight = 0;
					}
					break;
				case RecordEnum.So360:
					if (this.textBoxEx1.TextLength > 0)
					{
						request.so360weight = weight;
						request.googlepr = 0;
						request.baiduweight = 0;
					}
					break;
				case RecordEnum.Google:
					if (this.textBoxEx1.TextLength > 0)
					{
						request.googlepr = weight;
						request.so360weight = 0;
						request.baiduweight = 0;
					}
					break;
				}
			}

			if (this._arrPageRank != null && this._arrPageRank.Length > 0 && this.comboBox2.SelectedIndex >= 0 && this.comboBox2.SelectedIndex < this._arrPageRank.Length)
			{
				request.area = this._arrPageRank[this.comboBox2.SelectedIndex].Value;
			}
			else
			{
				request.area = 0;
			}

			if (this.txtKeyword.TextLength > 0)
			{
				request.keyword = this.txtKeyword.Text;
			}

			// The export-link boxes give the price fields, an open range: each box that is not blank
			// replaces one bound once it parses to a number of 0 or more.
			int price = 0;
			request.minprice = price;
			request.maxprice = price;

			if (this.textBoxEx2.Text.Trim().Length > 0)
			{
				if (!int.TryParse(this.textBoxEx2.Text, out price) || price < 0)
				{
					MessageBox.Show(this, Resource.网站参数异常, Resource.异常, MessageBoxButtons.OK);
					return false;
				}
				request.minprice = price;
			}

			if (this.textBoxEx3.Text.Trim().Length > 0)
			{
				if (!int.TryParse(this.textBoxEx3.Text, out price) || price < 0)
				{
					MessageBox.Show(this, Resource.网站参数异常, Resource.异常, MessageBoxButtons.OK);
					return false;
				}
				request.maxprice = price;
			}

			// With a minimum of 500 and a maximum of 100 the dialog appears, and nothing after this
			// point is filled; a blank maximum leaves the range open.
			if (request.maxprice > 0 && request.minprice > request.maxprice)
			{
				MessageBox.Show(this, Resource.出价范围超出正常值, Resource.异常, MessageBoxButtons.OK);
				return false;
			}

			// The PR boxes (0 to 10) give the weight fields.
			if (this.numMin.Value > this.numMax.Value)
			{
				MessageBox.Show(this, Resource.权重范围异常, Resource.异常, MessageBoxButtons.OK);
				return false;
			}
			request.minweight = Convert.ToInt32(this.numMin.Value);
			request.maxweight = Convert.ToInt32(this.numMax.Value);

			if (this._arrIndexType.Length > 0 && this.comboBox3.SelectedIndex >= 0 && this.comboBox3.SelectedIndex < this._arrIndexType.Length)
			{
				request.linkcount = this._arrIndexType[this.comboBox3.SelectedIndex].Value;
			}
			else
			{
				request.linkcount = 0;
			}

			if (this._arrHasSub.Length > 0 && this.comboBox4.SelectedIndex >= 0 && this.comboBox4.SelectedIndex < this._arrHasSub.Length)
			{
				request.siteproperty = this._arrHasSub[this.comboBox4.SelectedIndex].Value;
			}
			else
			{
				request.siteproperty = "";
			}

			if (this._mySiteUrlList != null && this._mySiteUrlList.Count > 0 && this.comboBox6.SelectedIndex >= 0 && this.comboBox6.SelectedIndex < this._mySiteUrlList.Count)
			{
				request.domain = this._mySiteUrlList[this.comboBox6.SelectedIndex].SiteUrl;
			}
			else
			{
				request.domain = string.Empty;
			}

			// Sort fields are set only when a column name exists; otherwise orderby and asc keep
			// their defaults.
			if (this._oldGridSortColumn != null && this._oldGridSortColumn.ColumnName.Length > 0)
			{
				request.orderby = this._oldGridSortColumn.ColumnName;
				request.asc = this._oldGridSortColumn.SortOrder == SortOrder.Ascending;
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetControlsEnabled(bool enabled)
		{
			// All three controls get the same flag, including ucDataPage, whose page index and
			// page size feed the request.
			this.flpFilter.Enabled = enabled;
			this.dgMain.Enabled = enabled;
			this.ucDataPage.Enabled = enabled;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnChangeMainFormTab(ChangeMainFormTabEventArgs e)
		{
			// The event is raised only when it has handlers, with this control passed as the
			// sender.
			if (this.ChangeMainFormTab != null)
			{
				this.ChangeMainFormTab(this, e);
			}
		}
	}
}
