/*
 * Shows the current user's messages in a virtual-mode grid and lets the user tick them and delete
 * them. BindData starts loading: LoadMessages fills _dataCache, and OnMessagesLoaded then sizes
 * the grid to match it. The grid holds no data of its own, so CellValueNeeded reads each cell from
 * _dataCache by row index. Ticks from the header box and from row clicks are stored on the cached
 * items. Deleting reads those ticks, asks for confirmation, and on success reloads everything
 * through BindData.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.Data.Model;

using WinCommon;
using WinCommon.CommonControl.DataGridView;
using Lorvarix.LinkExchange.Common;
using Lorvarix.Utility.LinkExchange.Api;

using CCWin;
using CCWin.SkinControl;
using Lorvarix.SEO.CustomControl.DataGridView;
using WinCommon.FormHelper;

using GridCommon = WinCommon.CommonControl.DataGridView.Common;

namespace Lorvarix.LinkExchange.Forms
{
    public partial class frmMsgCenter : CCSkinMain
    {
        /// <summary>
        /// Null until a load finishes, and null again if the API returns null, so every handler
        /// checks it before use.
        /// </summary>
        private List<LinkMsgResponseInfo> _dataCache = null;
        public frmMsgCenter()
        {
            InitializeComponent();

            SkinHelper.SetSkin(this);
            SkinHelper.SetButtonSkin(new SkinButton[] { _buttonEraseMsg });

            // AddStrip cuts the strip into 24x24 images from left to right, so a 72x24 strip gives
            // the three images used below: normal, hover and pressed.
            using (ImageList imgList = new ImageList())
            {
                imgList.ColorDepth = ColorDepth.Depth32Bit;
                imgList.ImageSize = new Size(24, 24);
                imgList.TransparentColor = Color.Transparent;
                imgList.Images.AddStrip(SkinResource.LinkExchange.refresh);

                _buttonReadFlag.NormlBack = imgList.Images[0];
                _buttonReadFlag.MouseBack = imgList.Images[1];
                _buttonReadFlag.DownBack = imgList.Images[2];
            }

            // The custom header cell replaces the default header of the tick column, so its check
            // box can tick or clear every row at once.
            _checkBoxColumnHeaderCell = new DataGridViewCheckBoxHeaderCellEx();
            _checkBoxColumnHeaderCell.CheckStateChanged += new DataGridViewCheckBoxHeaderEventHander(_headerHandler);
            _column_Checked.HeaderCell = _checkBoxColumnHeaderCell;
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            BindData();
        }

        private void BindData()
        {
            _dataGridView.Loading = true;
            // OnMessagesLoaded reads the _dataCache that LoadMessages writes, so it must run
            // second; the grid stays in its Loading state until it does.
            AsyncMethodInvokeHelper async = new AsyncMethodInvokeHelper(new MethodInvoker(LoadMessages), new MethodInvoker(OnMessagesLoaded), this);

            async.BeginInvoke();
        }

        private void LoadMessages()
        {
            _dataCache = LinkMsgApi.GetAllMsg(Lorvarix.Data.Model.LoginInfo.CurrentUser.UserID);
        }

        private void OnMessagesLoaded()
        {
            if (_dataCache != null)
            {
                // In virtual mode, RowCount alone sets how many rows the grid asks values for; row
                // i shows _dataCache[i], and a null cache gives an empty grid.
                _dataGridView.RowCount = _dataCache.Count;
            }
            else
            {
                _dataGridView.RowCount = 0;
            }
            _dataGridView.Loading = false;
        }

        private void _headerHandler(object sender, DataGridViewCheckBoxHeaderEventArgs e)
        {

            // Only the cached items change here; nothing in this handler refreshes the grid, so
            // the boxes show the new state when cells are next read.
            if (_dataCache != null)
            {
                foreach (LinkMsgResponseInfo info in _dataCache)
                {
                    info.Checked = e.CheckedState;
                }
            }
        }

        private void OnCurrentCellValueNeeded(object sender, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            DataGridView dataGridView = sender as DataGridView;
            LinkMsgResponseInfo dataSource;
            // Guards the index into _dataCache below; when the check fails, the cell gets no
            // value.
            if (!GridCommon.IsLegalGridCellRange(_dataCache, dataGridView, e))
            {
                return;
            }

            dataSource = _dataCache[e.RowIndex];


            // Cases match column Name values, not field names: the tick column is named
            // "_Column_1" and the link column "_Column_5".
            switch (dataGridView.Columns[e.ColumnIndex].Name)
            {
                case "_Column_1":
                    e.Value = dataSource.Checked;
                    break;

                case "_Column_2":
                    e.Value = dataSource.MsgTime;
                    break;

                case "_Column_3":
                    e.Value = dataSource.MsgTitle;
                    break;

                case "_Column_4":
                    e.Value = dataSource.MsgContent;
                    break;

                case "_Column_6":
                    e.Value = dataSource.MsgLink;
                    break;

                case "_Column_5":
                    e.Value = "预览";
                    break;
                default:
                    break;
            }
        }

        private void OnCurrentCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView dataGridView = sender as DataGridView;
            if (!GridCommon.IsLegalGridCellRange(_dataCache, dataGridView, e))
            {
                return;
            }

            if (dataGridView.Columns[e.ColumnIndex].Name == "_Column_5")
            {
                DataGridViewLinkCell linkCell = dataGridView[e.ColumnIndex, e.RowIndex] as DataGridViewLinkCell;
                Color linkColor = System.Drawing.Color.White;

                // Rows that are selected get white link text, and all other rows get the shared
                // link color. All three link colors are set alike, so hovering or clicking never
                // changes the color.
                if (dataGridView.SelectedRows.Contains(linkCell.OwningRow))
                {
                    linkColor = System.Drawing.Color.White;
                }
                else
                {
                    linkColor = DataGridViewColor.LinkColor;
                }

                linkCell.VisitedLinkColor = linkColor;
                linkCell.LinkColor = linkColor;
                linkCell.ActiveLinkColor = linkColor;
            }
        }

        private void OnCurrentCellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dataGridView = sender as DataGridView;
            if (!GridCommon.IsLegalGridCellRange(_dataCache, dataGridView, e.ColumnIndex, e.RowIndex))
            {
                return;
            }

            if (dataGridView.Columns[e.ColumnIndex].Name == "_Column_1")
            {
                // Ticking a single row is recorded only in the cache. OnItemClick_EraseMsg later
                // reads this Checked flag.
                _dataCache[e.RowIndex].Checked = !_dataCache[e.RowIndex].Checked;
            }
            else if (dataGridView.Columns[e.ColumnIndex].Name == "_Column_5")
            {
                System.Diagnostics.Process.Start(_dataCache[e.RowIndex].MsgLink);
            }
        }

        private void EraseMessages(IList<int> messageIds)
        {
            // An empty list shows a tip instead of a confirmation, so the API is never called with
            // no IDs.
            if (messageIds.Count == 0)
            {
                MessageExUtil.ShowTips("请选择要删除的消息");
                return;
            }


            if (MessageExUtil.ShowOkCancelTips("确定要删除选中的消息吗？") == DialogResult.OK)
            {
                if (LinkMsgApi.EraseMessage(messageIds))
                {
                    // A successful delete reloads the whole list, which replaces _dataCache. A
                    // failure keeps the current rows.
                    BindData();
                }
                else
                {
                    MessageExUtil.ShowTips("删除失败");
                }
            }
        }

        private void OnItemClick_ReadFlag(object sender, EventArgs e)
        {
            // The refresh button simply reloads. It does not change any message state.
            BindData();
        }

        private void OnItemClick_EraseMsg(object sender, EventArgs e)
        {
            if (_dataCache == null)
            {
                return;
            }

            // IDs are gathered in cache order. For example, with IDs 4, 7 and 9 and only the last
            // two ticked, [7, 9] is passed on.
            List<int> eraseMsg = new List<int>();
            foreach (LinkMsgResponseInfo info in _dataCache)
            {
                if (!info.Checked)
                {
                    continue;
                }
                eraseMsg.Add(info.ID);
            }
            EraseMessages(eraseMsg);
        }
    }
}
