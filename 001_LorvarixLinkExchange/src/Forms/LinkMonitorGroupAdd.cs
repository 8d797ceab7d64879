/*
 * Collects a group name and note, then hands them back through public fields rather than a return
 * value. The caller sets IsAdd, and for an edit also GroupCode, GroupName and GroupDescription,
 * before showing the form. The Load handler then fills the boxes and relabels the window. OK runs
 * SaveGroup, which checks the trimmed name, writes the fields and closes the form; Cancel disposes
 * the form without writing them.
 */
namespace Lorvarix.LinkExchange.Forms
{
    using Lorvarix.LinkExchange.Common;
    using CCWin;
    using CCWin.SkinClass;
    using CCWin.SkinControl;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using WinCommon;
    using WinCommon.Util;

    public partial class LinkMonitorGroupAdd : CCSkinMain
    {
        /// <summary>
        /// When true, SaveGroup gives the group a new code; when false, the GroupCode the caller
        /// set is kept.
        /// </summary>
        public bool IsAdd;
        public string GroupCode = "";
        public string GroupName = "";
        public string GroupDescription = "";
        private IContainer components = null;
        private Panel panelMain;
        private SkinButton btnCancel;
        private SkinButton btnOK;
        private Label lblDescription;
        private Label lblName;
        private TextBox txtDescription;
        private TextBox txtName;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LinkMonitorGroupAdd()
        {
            // The skin calls below use btnOK and btnCancel, which stay null until
            // InitializeComponent creates them, so this order matters.
            InitializeComponent();
            SkinHelper.SetSkin(this);
            SkinHelper.SetButtonSkin(new SkinButton[] { btnOK, btnCancel });
        }

        #region Event Handlers
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnOK_Click(object sender, EventArgs e)
        {
            SaveGroup();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveGroup()
        {
            // The check runs on trimmed text, so a name of only spaces is rejected and the dialog
            // stays open for correction.
            if (txtName.Text.Trim().Length == 0)
            {
                MessageExUtil.ShowTips(R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(15872));
            }
            else if (StrFunc.GetStrLength(txtName.Text.Trim()) > 100)
            {
                // The 100 limit is measured by StrFunc.GetStrLength on the trimmed name, not by
                // string.Length.
                MessageExUtil.ShowTips(R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(15892));
            }
            else
            {
                if (IsAdd)
                {
                    // Guid.ToString gives a new 36-character code, for example one in the form
                    // xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx.
                    GroupCode = Guid.NewGuid().ToString();
                }
                GroupName = txtName.Text.Trim();
                GroupDescription = txtDescription.Text.Trim();
                Close();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LinkMonitorGroupAdd_Load(object sender, EventArgs e)
        {
            // Edit captions and prefilled boxes appear only when a name was supplied, so an edit
            // with an empty GroupName looks like an add.
            if (!IsAdd && GroupName.Length > 0)
            {
                Text = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(15958);
                btnOK.Text = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(15970);
                txtName.Text = GroupName;
                txtDescription.Text = GroupDescription;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 自动生成
        /// <summary>
        /// In tab order, OK (29) comes before Cancel (30), and the name box (33) comes before the
        /// note box (34).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            panelMain = new Panel();
            txtDescription = new TextBox();
            txtName = new TextBox();
            lblDescription = new Label();
            lblName = new Label();
            btnCancel = new SkinButton();
            btnOK = new SkinButton();
            panelMain.SuspendLayout();
            SuspendLayout();
            panelMain.BackColor = Color.FromArgb(246, 246, 246);
            panelMain.Controls.Add(txtDescription);
            panelMain.Controls.Add(txtName);
            panelMain.Controls.Add(lblDescription);
            panelMain.Controls.Add(lblName);
            panelMain.Controls.Add(btnCancel);
            panelMain.Controls.Add(btnOK);
            panelMain.Location = new Point(1, 28);
            panelMain.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(9194);
            panelMain.Padding = new Padding(10, 15, 10, 10);
            panelMain.Size = new Size(282, 205);
            panelMain.TabIndex = 0;
            txtDescription.Location = new Point(72, 75);
            txtDescription.Name = "txtDescription";
            txtDescription.Size = new Size(190, 23);
            txtDescription.TabIndex = 34;
            txtName.Location = new Point(72, 35);
            txtName.Name = "txtCode";
            txtName.Size = new Size(190, 23);
            txtName.TabIndex = 33;
            lblDescription.AutoSize = true;
            lblDescription.Location = new Point(23, 77);
            lblDescription.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(16048);
            lblDescription.Size = new Size(44, 17);
            lblDescription.TabIndex = 32;
            lblDescription.Text = "备注:";
            lblName.AutoSize = true;
            lblName.Location = new Point(23, 37);
            lblName.Name = "label2";
            lblName.Size = new Size(44, 17);
            lblName.TabIndex = 31;
            lblName.Text = "名称:";
            btnCancel.ControlState = ControlState.Normal;
            btnCancel.DownBack = null;
            btnCancel.Location = new Point(154, 132);
            btnCancel.MouseBack = null;
            btnCancel.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(13168);
            btnCancel.NormlBack = null;
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 30;
            btnCancel.Text = "取消";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(btnCancel_Click);
            btnOK.ControlState = ControlState.Normal;
            btnOK.DownBack = null;
            btnOK.Location = new Point(51, 132);
            btnOK.MouseBack = null;
            btnOK.Name = "btnOK";
            btnOK.NormlBack = null;
            btnOK.Size = new Size(75, 23);
            btnOK.TabIndex = 29;
            btnOK.Text = "确定";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new EventHandler(btnOK_Click);
            ClientSize = new Size(284, 234);
            Controls.Add(panelMain);
            Font = new Font(R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(92), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(16146);
            Text = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(16188);
            Load += new EventHandler(LinkMonitorGroupAdd_Load);
            panelMain.ResumeLayout(false);
            panelMain.PerformLayout();
            ResumeLayout(false);
        }
        #endregion
    }
}
