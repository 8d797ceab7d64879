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
				request.start = (this.Mltw9PbXQQ.PageIndex - 1) * this.Mltw9PbXQQ.PageSize;
			}
			request.size = this.Mltw9PbXQQ.PageSize;
			request.uid = UserContext.GetCurrentUser().uid;
			request.ismy = false;

			if (((List<object>)this.lUowXuvcoi.CheckedItems).Count > 0)
			{
				LnkHall.d closure = new LnkHall.d();
				closure.selectedsitetype = new List<int>();
				((List<object>)this.lUowXuvcoi.CheckedItems).ForEach(new Action<object>(closure.dg));
				request.sitetype = Extension.Join<int>((IList<int>)closure.selectedsitetype, ",");
				// A joined list of exactly "0" is sent as empty, while any other list, such as
				// "0,2", is kept as it is.
				if (string.Equals(request.sitetype, "0"))
				{
					request.sitetype = string.Empty;
				}
			}

			// Each list-backed filter is used only when its selector index falls inside the list;
			// otherwise the field falls back to 0 or an empty string.
			if (this.GaYwfU2j4q != null && this.GaYwfU2j4q.Count > 0 && this.AQHweYfWIK.SelectedIndex >= 0 && this.AQHweYfWIK.SelectedIndex < this.GaYwfU2j4q.Count)
			{
				request.category = this.GaYwfU2j4q[this.AQHweYfWIK.SelectedIndex].id;
			}
			else
			{
				request.category = 0;
			}

			if (this.SrUwVJ71XU.Length > 0 && this.mFXw0eUgFn.SelectedIndex >= 0 && this.mFXw0eUgFn.SelectedIndex < this.SrUwVJ71XU.Length)
			{
				RecordEnum record = this.SrUwVJ71XU[this.mFXw0eUgFn.SelectedIndex].Value;
				// Only the engine chosen in the selector gets the typed weight, and the other two
				// are set to zero. When the text box is empty, none of the three fields is
				// touched.
				switch (record)
				{
				case RecordEnum.Baidu:
					if (this.R2ywqb10xU.TextLength > 0)
					{
						request.baiduweight = Convert.ToInt32(this.R2ywqb10xU.Text);
						request.googlepr = 0;
						request.so360weight = 0;
					}
					break;
				case RecordEnum.So360:
					if (this.R2ywqb10xU.TextLength > 0)
					{
						request.so360weight = Convert.ToInt32(this.R2ywqb10xU.Text);
						request.googlepr = 0;
						request.baiduweight = 0;
					}
					break;
				case RecordEnum.Google:
					if (this.R2ywqb10xU.TextLength > 0)
					{
						request.googlepr = Convert.ToInt32(this.R2ywqb10xU.Text);
						request.so360weight = 0;
						request.baiduweight = 0;
					}
					break;
				}
			}

			if (this.I8QwnGwRpE != null && this.I8QwnGwRpE.Length > 0 && this.Wjrw7aBsyL.SelectedIndex >= 0 && this.Wjrw7aBsyL.SelectedIndex < this.I8QwnGwRpE.Length)
			{
				request.area = this.I8QwnGwRpE[this.Wjrw7aBsyL.SelectedIndex].Value;
			}
			else
			{
				request.area = 0;
			}

			if (this.TyhwWLq9F1.TextLength > 0)
			{
				request.keyword = this.TyhwWLq9F1.Text;
			}

			// Prices are checked before weights: with a minimum of 500 and a maximum of 100 the
			// dialog appears, and nothing after this point is filled.
			if (this.dwMwsp673G.Value > this.GYAwIN9Hf6.Value)
			{
				MessageBox.Show(this, Resource.出价范围超出正常值, Resource.异常, MessageBoxButtons.OK);
				return false;
			}
			request.maxprice = Convert.ToInt32(this.GYAwIN9Hf6.Value);
			request.minprice = Convert.ToInt32(this.dwMwsp673G.Value);

			// Weights start at the full 0 to 10 range. Each box that is not blank replaces one
			// bound, but only after it parses and passes the 0 to 10 check.
			int weight = 0;
			request.minweight = weight;
			request.maxweight = 10;

			if (this.v6LwmjpqHr.Text.Trim().Length > 0)
			{
				if (!int.TryParse(this.v6LwmjpqHr.Text, out weight))
				{
					MessageBox.Show(this, Resource.网站参数异常, Resource.异常, MessageBoxButtons.OK);
					return false;
				}
				if (weight > 10 || weight < 0)
				{
					MessageBox.Show(this, Resource.网站参数异常, Resource.异常, MessageBoxButtons.OK);
					return false;
				}
				request.minweight = weight;
			}

			if (this.mUJwCKLr0e.Text.Trim().Length > 0)
			{
				if (!int.TryParse(this.mUJwCKLr0e.Text, out weight))
				{
					MessageBox.Show(this, Resource.网站参数异常, Resource.异常, MessageBoxButtons.OK);
					return false;
				}
				if (weight > 10 || weight < 0)
				{
					MessageBox.Show(this, Resource.网站参数异常, Resource.异常, MessageBoxButtons.OK);
					return false;
				}
				request.maxweight = weight;
			}

			// This check runs only after both bounds are set. A minimum of 3 with a maximum of 2
			// fails here, while a minimum of 3 with a blank maximum keeps 10 and passes.
			if (request.minweight > request.maxweight)
			{
				MessageBox.Show(this, Resource.权重范围异常, Resource.异常, MessageBoxButtons.OK);
				return false;
			}

			if (this.BKOwtyUrLR.Length > 0 && this.fKUwr3u7mQ.SelectedIndex >= 0 && this.fKUwr3u7mQ.SelectedIndex < this.BKOwtyUrLR.Length)
			{
				request.linkcount = this.BKOwtyUrLR[this.fKUwr3u7mQ.SelectedIndex].Value;
			}
			else
			{
				request.linkcount = 0;
			}

			if (this.akqw6va142.Length > 0 && this.pDTwhXsxM3.SelectedIndex >= 0 && this.pDTwhXsxM3.SelectedIndex < this.akqw6va142.Length)
			{
				request.siteproperty = this.akqw6va142[this.pDTwhXsxM3.SelectedIndex].Value;
			}
			else
			{
				request.siteproperty = "";
			}

			if (this.kQCwy4e7qN != null && this.kQCwy4e7qN.Count > 0 && this.w5owFeu7gl.SelectedIndex >= 0 && this.w5owFeu7gl.SelectedIndex < this.kQCwy4e7qN.Count)
			{
				request.domain = this.kQCwy4e7qN[this.w5owFeu7gl.SelectedIndex].host;
			}
			else
			{
				request.domain = string.Empty;
			}

			// Sort fields are set only when a column name exists; otherwise orderby and asc keep
			// their defaults.
			if (this.YEGw39j4J9 != null && this.YEGw39j4J9.ColumnName.Length > 0)
			{
				request.orderby = this.YEGw39j4J9.ColumnName;
				request.asc = this.YEGw39j4J9.SortOrder == SortOrder.Ascending;
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetControlsEnabled(bool enabled)
		{
			// All three controls get the same flag, including Mltw9PbXQQ, whose page index and
			// page size feed the request.
			this.CFpwJdpLcJ.Enabled = enabled;
			this.aXcwo0w98g.Enabled = enabled;
			this.Mltw9PbXQQ.Enabled = enabled;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnChangeMainFormTab(ChangeMainFormTabEventArgs e)
		{
			// The event is raised only when it has handlers, with this control passed as the
			// sender.
			if (this.QQtwRtwaAi != null)
			{
				this.QQtwRtwaAi(this, e);
			}
		}
	}
}
