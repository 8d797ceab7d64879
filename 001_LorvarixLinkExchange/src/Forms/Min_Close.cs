using System;
using System.Drawing;
using System.Windows.Forms;
using Lorvarix.LinkExchange.Common;

namespace Lorvarix.LinkExchange.Forms
{
    /// <summary>
    /// 关闭提示: asks whether closing the main window exits the program or hides it in the tray,
    /// and whether to keep the choice. The main menu opens it as the settings dialog ("setting"
    /// Tag), with the saved choice filled in and the heading shown.
    /// </summary>
    public class Min_Close : CCWin.CCSkinMain
    {
        /// <summary>The heading shown in the settings form.</summary>
        public Label lblCloseAction;

        /// <summary>Closing hides the window in the tray; unticked, it exits.</summary>
        public CheckBox CheckBox1;

        /// <summary>The user chose to exit.</summary>
        public bool IsOpenAL;

        /// <summary>The user cancelled: the window stays as it is.</summary>
        public bool use_Def = true;

        /// <summary>Keep the choice and stop asking.</summary>
        private CheckBox chkRemember;
        private Button btnOk;
        private Button btnCancel;

        public Min_Close()
        {
            lblCloseAction = new Label { Text = "关闭主面板时：", Location = new Point(20, 40), AutoSize = true, Visible = false };
            CheckBox1 = new CheckBox { Text = "最小化到系统托盘，不退出程序", Location = new Point(30, 70), AutoSize = true, Checked = true };
            chkRemember = new CheckBox { Text = "记住选择，不再提示", Location = new Point(30, 110), AutoSize = true };
            btnOk = new Button { Text = "确定", Location = new Point(110, 155), Size = new Size(70, 26) };
            btnCancel = new Button { Text = "取消", Location = new Point(190, 155), Size = new Size(70, 26) };
            btnOk.Click += btnOk_Click;
            btnCancel.Click += (s, e) => Close();
            Controls.AddRange(new Control[] { lblCloseAction, CheckBox1, chkRemember, btnOk, btnCancel });
            ClientSize = new Size(280, 195);
            Text = "关闭提示";
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            FormStyleHelper.SetFormStyle(this);
            Load += Min_Close_Load;
        }

        private void Min_Close_Load(object sender, EventArgs e)
        {
            if ((Tag as string) == "setting")
            {
                SoftCloseAlert alert = new SoftCloseAlert();
                CheckBox1.Checked = !alert.Cancel;
                chkRemember.Checked = !alert.ShowMe();
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            IsOpenAL = !CheckBox1.Checked;
            use_Def = false;
            SoftCloseAlert.Save(chkRemember.Checked, IsOpenAL);
            DialogResult = DialogResult.OK;
        }
    }
}
