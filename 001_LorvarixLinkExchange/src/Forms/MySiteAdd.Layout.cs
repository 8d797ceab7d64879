/*
 * Builds the MySiteAdd form in code. Row stacks each caption and input as one row in a group box,
 * the action buttons sit below it, and the click, key and load handlers are wired here. It also
 * holds small helpers: two fixed button colours, a message wrapper, enabling the address box,
 * moving to the next box on Enter, and disposing the component container.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinControl;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.LinkExchange.Common;
using Lorvarix.SEO.CustomControl;
using WinCommon;

namespace Lorvarix.LinkExchange.Forms
{
    /// <summary>
    /// The layout of MySiteAdd and the members its pieces call but none holds: no piece came with
    /// a designer that matches its controls, so the controls the pieces use are placed here in
    /// rows, and the other declared controls stay unused.
    /// </summary>
    public partial class MySiteAdd
    {
        private delegate void GetSiteInfoHandler();

        private int rowTop = 10;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            groupBox1 = new GroupBox { Location = new Point(10, 30), Size = new Size(520, 470) };
            txtSiteUrl = Row(label1 = new Label(), new TextBox());
            label2 = new Label { Location = new Point(360, rowTop - 30), AutoSize = true };
            textBox1 = Row(label3 = new Label { Text = "网站名称：" }, new TextBox());
            comboBox2 = Row(label6 = new Label { Text = "网站类型：" }, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
            comboBox1 = Row(label4 = new Label { Text = "链接类型：" }, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
            textBox2 = Row(label5 = new Label { Text = "网站分类：" }, new TextBox { Multiline = true, Height = 44 });
            skinButton2 = Row(label7 = new Label { Text = "交换站点：" }, new SkinButton { Text = "请选择类别" });
            skinButton3 = Row(label8 = new Label { Text = "排除站点：" }, new SkinButton { Text = "选择站点" });
            comboBox3 = Row(label9 = new Label { Text = "最低权重：" }, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
            comboBox4 = Row(label10 = new Label { Text = "最高权重：" }, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
            comboBox5 = Row(label18 = new Label { Text = "移动最低：" }, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
            comboBox6 = Row(label19 = new Label { Text = "移动最高：" }, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
            textBox3 = Row(label11 = new Label { Text = "百度权重：" }, new TextBox { Text = "0" });
            textBox4 = Row(label12 = new Label { Text = "收录数量：" }, new TextBox { Text = "0" });
            textBox5 = Row(label13 = new Label { Text = "反链数量：" }, new TextBox { Text = "0" });
            textBox6 = Row(label14 = new Label { Text = "友链数量：" }, new TextBox { Text = "0" });
            textBox7 = Row(label20 = new Label { Text = "在线交换：" }, new TextBox { Text = "0" });
            textBox8 = Row(label21 = new Label { Text = "每日交换：" }, new TextBox { Text = "0" });
            comboBox7 = Row(label25 = new Label { Text = "交换模式：" }, new ComboBox());
            comboBox7.Items.AddRange(new object[] { "自营", "平台", "不限" });
            btnSubmit = new SkinButton { Location = new Point(180, 520), Size = new Size(110, 30) };
            skinButton1 = new SkinButton { Location = new Point(300, 520), Size = new Size(110, 30), Text = "提交审核" };
            btnCheck = new SkinButton { Location = new Point(420, 520), Size = new Size(110, 30), Text = "网站检查" };
            skinButton4 = new SkinButton { Visible = false };
            customLinkLabel1 = new CustomLinkLabel { Location = new Point(20, 528), AutoSize = true, Text = "验证网站", Visible = false };
            customLinkLabel2 = new CustomLinkLabel { Location = new Point(20, 8), AutoSize = true, Text = "", Visible = false };
            btnSubmit.Click += (s, e) => btn_Submit_Click(true);
            skinButton1.Click += (s, e) => btn_Submit_Click(false);
            btnCheck.Click += btnSiteCheck_Click;
            skinButton2.Click += btnCategory_Click;
            customLinkLabel1.Click += skinLinkLabel1_Click;
            foreach (TextBox box in new[] { textBox3, textBox4, textBox5, textBox6, textBox7, textBox8 })
            {
                box.KeyDown += txtAIndex_KeyDown;
            }
            groupBox1.Controls.Add(label2);
            Controls.AddRange(new Control[] { groupBox1, btnSubmit, skinButton1, btnCheck, customLinkLabel1, customLinkLabel2 });
            ClientSize = new Size(540, 560);
            StartPosition = FormStartPosition.CenterParent;
            Load += MySiteAdd_Load;
        }

        private T Row<T>(Label caption, T box) where T : Control
        {
            caption.SetBounds(10, rowTop + 4, 90, 20);
            // Inputs are 250 wide and skin buttons 120; the height is at least 22, so a 44-high
            // multiline box keeps its 44.
            box.SetBounds(100, rowTop, box is SkinButton ? 120 : 250, Math.Max(box.Height, 22));
            groupBox1.Controls.Add(caption);
            groupBox1.Controls.Add(box);
            // The next row starts 3 pixels below this input, e.g. a 22-high box at 10 puts the
            // next row at 35.
            rowTop += box.Height + 3;
            return box;
        }

        private static Color GetSecondaryButtonBaseColor()
        {
            return Color.White;
        }

        private static Color GetSecondaryButtonBorderColor()
        {
            return Color.Black;
        }

        /// <summary>An edited site keeps its address.</summary>
        private void UpdateControlState()
        {
            txtSiteUrl.Enabled = string.IsNullOrWhiteSpace(SiteUrl);
        }

        private void ShowErr(string message)
        {
            MessageExUtil.ShowTips(message);
        }

        /// <summary>Enter moves on to the next box.</summary>
        private void DoPress(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SelectNextControl((Control)sender, true, true, true, true);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
