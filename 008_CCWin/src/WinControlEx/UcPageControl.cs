/*
 * A WinForms pager bar that keeps a record count, page size, current page and page count, and
 * shows them beside first, previous, next and last links, a go-to box and a page-size combo in a
 * flow panel docked right. Each user action ends in GoTo or Bind. Bind works out the page count
 * from NMax and PageSize, clamps the current page, refreshes the text and can raise EventPaging.
 * Setting the properties alone does not refresh the display, so callers set NMax and then call
 * Bind. The binding flag stops the combo handler from reacting while code itself changes the
 * combo.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WinControlEx
{
    public delegate void EventPagingHandler(EventPagingArg e);

    /// <summary>
    /// The page that the pager moved to.
    /// </summary>
    public class EventPagingArg : EventArgs
    {
        public EventPagingArg(int pageIndex)
        {
            PageIndex = pageIndex;
        }

        public int PageIndex { get; private set; }
    }

    /// <summary>
    /// 分页控件: "共 N 条 每页 [size] 第 x/y 页" with first, previous, next, last and go-to.
    /// NMax is the record count; Bind lays the pages out again. Moving to another page or
    /// choosing another page size raises EventPaging with the new PageCurrent.
    /// </summary>
    public class UcPageControl : UserControl
    {
        private readonly Label lblTotal = new Label { AutoSize = true };
        private readonly ComboBox cboPageSize = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 56 };
        private readonly Label lblPage = new Label { AutoSize = true };
        private readonly LinkLabel lnkFirst = new LinkLabel { Text = "首页", AutoSize = true };
        private readonly LinkLabel lnkPrev = new LinkLabel { Text = "上一页", AutoSize = true };
        private readonly LinkLabel lnkNext = new LinkLabel { Text = "下一页", AutoSize = true };
        private readonly LinkLabel lnkLast = new LinkLabel { Text = "尾页", AutoSize = true };
        private readonly TextBox txtGo = new TextBox { Width = 36 };
        private readonly Button btnGo = new Button { Text = "跳转", Width = 44, Height = 22, FlatStyle = FlatStyle.Flat };
        /// <summary>
        /// The combo's items follow this array index by index; PageSizeIndex and the combo handler
        /// both index into it.
        /// </summary>
        private int[] pageSizeList = { 20, 50, 100 };
        private int pageSize = 20;
        private int pageCurrent = 1;
        private int pageCount = 1;
        private int nMax;
        /// <summary>
        /// True while code fills or selects the combo, so the SelectedIndexChanged handler skips
        /// those changes instead of resetting to page 1 and raising EventPaging.
        /// </summary>
        private bool binding;

        public UcPageControl()
        {
            var flow = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, WrapContents = false, FlowDirection = FlowDirection.LeftToRight, Padding = new Padding(0, 4, 4, 0) };
            foreach (Control c in new Control[] { lblTotal, new Label { Text = "每页", AutoSize = true }, cboPageSize, lblPage, lnkFirst, lnkPrev, lnkNext, lnkLast, txtGo, btnGo })
            {
                // Labels get a top margin of 4, and other controls 0, so the label text lines up
                // with the combo, box and button.
                c.Margin = new Padding(3, c is Label ? 4 : 0, 3, 0);
                flow.Controls.Add(c);
            }
            Controls.Add(flow);
            Height = 30;
            lnkFirst.LinkClicked += (s, e) => GoTo(1);
            // GoTo clamps the target, so Prev on page 1 resolves to page 1 and does nothing.
            lnkPrev.LinkClicked += (s, e) => GoTo(PageCurrent - 1);
            lnkNext.LinkClicked += (s, e) => GoTo(PageCurrent + 1);
            lnkLast.LinkClicked += (s, e) => GoTo(PageCount);
            btnGo.Click += (s, e) =>
            {
                int page;
                // Text that is not a number is ignored; a number out of range is clamped by GoTo,
                // so 99 with 5 pages goes to page 5.
                if (int.TryParse(txtGo.Text.Trim(), out page))
                {
                    GoTo(page);
                }
            };
            cboPageSize.SelectedIndexChanged += (s, e) =>
            {
                // An index of -1 would fall outside pageSizeList.
                if (binding || cboPageSize.SelectedIndex < 0)
                {
                    return;
                }
                pageSize = pageSizeList[cboPageSize.SelectedIndex];
                // A new page size always goes back to page 1 and raises EventPaging, even when
                // page 1 was already shown.
                pageCurrent = 1;
                Bind(true);
            };
            FillPageSizes();
            UpdateText();
        }

        public event EventPagingHandler EventPaging;

        /// <summary>Total number of records.</summary>
        public int NMax
        {
            get { return nMax; }
            set { nMax = Math.Max(0, value); }
        }

        public int PageSize
        {
            get { return pageSize; }
            set { pageSize = Math.Max(1, value); }
        }

        /// <summary>1-based current page.</summary>
        public int PageCurrent
        {
            get { return pageCurrent; }
            // Not clamped here and the display is not refreshed; the next Bind pulls the value
            // into 1..PageCount.
            set { pageCurrent = value; }
        }

        public int PageCount
        {
            get { return pageCount; }
            // Bind recomputes the page count from NMax and PageSize, so a value set here lasts
            // only until the next Bind.
            set { pageCount = Math.Max(1, value); }
        }

        /// <summary>Index of PageSize in the page-size list.</summary>
        public int PageSizeIndex
        {
            // Gives -1 when PageSize was set to a value that is not in the list.
            get { return Array.IndexOf(pageSizeList, pageSize); }
            set
            {
                // Out-of-range indexes are ignored. The page count is not recomputed until the
                // next Bind.
                if (value >= 0 && value < pageSizeList.Length)
                {
                    pageSize = pageSizeList[value];
                    SelectPageSize();
                }
            }
        }

        /// <summary>Replaces the page sizes offered; the first becomes the page size.</summary>
        public void ReSetPageSizeList(int[] sizes)
        {
            if (sizes == null || sizes.Length == 0)
            {
                return;
            }
            pageSizeList = sizes;
            // The page count is not recomputed until the next Bind.
            pageSize = sizes[0];
            FillPageSizes();
        }

        /// <summary>
        /// Works out the page count from NMax and PageSize, keeps PageCurrent inside it and shows
        /// the figures; with raiseEvent it also raises EventPaging.
        /// </summary>
        public void Bind(bool raiseEvent)
        {
            // Ceiling division: NMax 45 with size 20 gives (45+19)/20 = 3 pages; NMax 0 gives 0,
            // which is raised to 1.
            pageCount = Math.Max(1, (nMax + pageSize - 1) / pageSize);
            // Clamps the page, so page 5 with 3 pages becomes 3, and 0 becomes 1.
            pageCurrent = Math.Min(Math.Max(1, pageCurrent), pageCount);
            if (InvokeRequired)
            {
                // Called from another thread, the text update is posted to the UI thread without
                // waiting, while EventPaging below still fires on the calling thread.
                BeginInvoke(new MethodInvoker(UpdateText));
            }
            else
            {
                UpdateText();
            }
            if (raiseEvent)
            {
                EventPaging?.Invoke(new EventPagingArg(pageCurrent));
            }
        }

        private void GoTo(int page)
        {
            page = Math.Min(Math.Max(1, page), pageCount);
            // Choosing the page already shown raises no event.
            if (page == pageCurrent)
            {
                return;
            }
            pageCurrent = page;
            Bind(true);
        }

        private void FillPageSizes()
        {
            binding = true;
            cboPageSize.Items.Clear();
            foreach (int size in pageSizeList)
            {
                cboPageSize.Items.Add(size.ToString());
            }
            binding = false;
            SelectPageSize();
        }

        private void SelectPageSize()
        {
            binding = true;
            // A pageSize that is not in the list gives -1 here, so the combo shows no selection.
            cboPageSize.SelectedIndex = Array.IndexOf(pageSizeList, pageSize);
            binding = false;
        }

        private void UpdateText()
        {
            lblTotal.Text = "共 " + nMax + " 条";
            lblPage.Text = "第 " + pageCurrent + "/" + pageCount + " 页";
            // At the edges the links are disabled: on page 1 of 3, first and previous are off.
            lnkFirst.Enabled = lnkPrev.Enabled = pageCurrent > 1;
            lnkNext.Enabled = lnkLast.Enabled = pageCurrent < pageCount;
        }
    }
}
