namespace Lorvarix.LinkExchange.Forms
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Lorvarix.SEO.CustomControl;
    using CCWin;
    using CCWin.SkinClass;
    using CCWin.SkinControl;

    public partial class LinkMonitorSeting : CCSkinMain
    {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.nupInterVal = new NumericUpDown();
            this.skinCheckBox1 = new SkinCheckBox();
            this.noticl = new Label();
            this.label2 = new Label();
            this.tipmessage = new Label();
            this.panel2 = new Panel();
            this.rabTip = new RadioButton();
            this.rabStatus = new RadioButton();
            this.skinButton5 = new SkinButton();
            this.txbKeyword = new TextBox();
            this.skinButton4 = new SkinButton();
            this.skinButton3 = new SkinButton();
            this.skinButton2 = new SkinButton();
            this.groupBox1 = new GroupBox();
            this.lbAdded = new ListBox();
            this.groupBox2 = new GroupBox();
            this.lbAllURLs = new ListBox();
            this.cbGroup = new ComboBox();
            this.skinCheckBox2 = new SkinCheckBox();
            this.label8 = new Label();
            this.skinButton1 = new SkinButton();
            this.lbTarget = new Label();
            this.lbTips = new Label();
            this.llbNext = new CustomLinkLabel();
            this.nupMaxThreadNum = new NumericUpDown();
            this.label6 = new Label();
            this.label3 = new Label();
            this.rabEveryDay = new RadioButton();
            this.lbStatus = new Label();
            this.rabTime = new RadioButton();
            this.label11 = new Label();
            this.nupHours = new NumericUpDown();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)this.nupInterVal).BeginInit();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((ISupportInitialize)this.nupMaxThreadNum).BeginInit();
            ((ISupportInitialize)this.nupHours).BeginInit();
            this.SuspendLayout();

            this.panel1.BackColor = Color.FromArgb(246, 246, 246);
            this.panel1.Controls.Add(this.nupInterVal);
            this.panel1.Controls.Add(this.skinCheckBox1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.tipmessage);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.skinButton5);
            this.panel1.Controls.Add(this.skinButton4);
            this.panel1.Controls.Add(this.skinButton3);
            this.panel1.Controls.Add(this.skinButton2);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.cbGroup);
            this.panel1.Controls.Add(this.skinCheckBox2);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.skinButton1);
            this.panel1.Controls.Add(this.lbTarget);
            this.panel1.Controls.Add(this.lbTips);
            this.panel1.Controls.Add(this.llbNext);
            this.panel1.Controls.Add(this.nupMaxThreadNum);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.rabEveryDay);
            this.panel1.Controls.Add(this.lbStatus);
            this.panel1.Controls.Add(this.rabTime);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.nupHours);
            this.panel1.Location = new Point(1, 28);
            this.panel1.Name = StringDecryptor.Instance.Decrypt(9194);
            this.panel1.Padding = new Padding(10, 15, 10, 10);
            this.panel1.Size = new Size(718, 500);
            this.panel1.TabIndex = 0;

            this.nupInterVal.Location = new Point(279, 86);
            this.nupInterVal.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.nupInterVal.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nupInterVal.Name = StringDecryptor.Instance.Decrypt(17134);
            this.nupInterVal.Size = new Size(50, 23);
            this.nupInterVal.TabIndex = 252;
            this.nupInterVal.Value = new decimal(new int[] { 1, 0, 0, 0 });

            this.skinCheckBox1.AutoSize = true;
            this.skinCheckBox1.BackColor = Color.Transparent;
            this.skinCheckBox1.ControlState = ControlState.Normal;
            this.skinCheckBox1.DownBack = null;
            this.skinCheckBox1.FlatStyle = FlatStyle.System;
            this.skinCheckBox1.ForeColor = Color.Black;
            this.skinCheckBox1.Location = new Point(188, 87);
            this.skinCheckBox1.MouseBack = null;
            this.skinCheckBox1.Name = StringDecryptor.Instance.Decrypt(17148);
            this.skinCheckBox1.NormlBack = null;
            this.skinCheckBox1.SelectedDownBack = null;
            this.skinCheckBox1.SelectedMouseBack = null;
            this.skinCheckBox1.SelectedNormlBack = null;
            this.skinCheckBox1.Size = new Size(105, 22);
            this.skinCheckBox1.TabIndex = 273;
            this.skinCheckBox1.Text = StringDecryptor.Instance.Decrypt(17168);
            this.skinCheckBox1.UseVisualStyleBackColor = false;

            this.noticl.AutoSize = true;
            this.noticl.Location = new Point(151, 5);
            this.noticl.Name = StringDecryptor.Instance.Decrypt(17184);
            this.noticl.Size = new Size(35, 17);
            this.noticl.TabIndex = 271;
            this.noticl.Text = StringDecryptor.Instance.Decrypt(17200);

            this.label2.AutoSize = true;
            this.label2.Location = new Point(30, 161);
            this.label2.Name = StringDecryptor.Instance.Decrypt(10244);
            this.label2.Size = new Size(59, 17);
            this.label2.TabIndex = 268;
            this.label2.Text = StringDecryptor.Instance.Decrypt(17210);

            this.tipmessage.AutoSize = true;
            this.tipmessage.Location = new Point(30, 114);
            this.tipmessage.Name = StringDecryptor.Instance.Decrypt(4144);
            this.tipmessage.Size = new Size(59, 17);
            this.tipmessage.TabIndex = 267;
            this.tipmessage.Text = StringDecryptor.Instance.Decrypt(17224);

            this.panel2.Controls.Add(this.rabTip);
            this.panel2.Controls.Add(this.rabStatus);
            this.panel2.Controls.Add(this.noticl);
            this.panel2.Controls.Add(this.txbKeyword);
            this.panel2.Location = new Point(94, 110);
            this.panel2.Name = StringDecryptor.Instance.Decrypt(11444);
            this.panel2.Size = new Size(618, 29);
            this.panel2.TabIndex = 266;

            this.rabTip.AutoSize = true;
            this.rabTip.ForeColor = Color.Black;
            this.rabTip.Location = new Point(77, 3);
            this.rabTip.Name = StringDecryptor.Instance.Decrypt(17238);
            this.rabTip.Size = new Size(74, 21);
            this.rabTip.TabIndex = 264;
            this.rabTip.Text = StringDecryptor.Instance.Decrypt(17260);
            this.rabTip.UseVisualStyleBackColor = true;

            this.rabStatus.AutoSize = true;
            this.rabStatus.Checked = true;
            this.rabStatus.ForeColor = Color.Black;
            this.rabStatus.Location = new Point(4, 3);
            this.rabStatus.Name = StringDecryptor.Instance.Decrypt(17272);
            this.rabStatus.Size = new Size(74, 21);
            this.rabStatus.TabIndex = 263;
            this.rabStatus.TabStop = true;
            this.rabStatus.Text = StringDecryptor.Instance.Decrypt(17292);
            this.rabStatus.UseVisualStyleBackColor = true;

            this.skinButton5.ControlState = ControlState.Normal;
            this.skinButton5.DownBack = null;
            this.skinButton5.Location = new Point(319, 373);
            this.skinButton5.MouseBack = null;
            this.skinButton5.Name = StringDecryptor.Instance.Decrypt(17304);
            this.skinButton5.NormlBack = null;
            this.skinButton5.Size = new Size(79, 23);
            this.skinButton5.TabIndex = 262;
            this.skinButton5.Text = StringDecryptor.Instance.Decrypt(17332);
            this.skinButton5.UseVisualStyleBackColor = true;
            this.skinButton5.Click += new EventHandler(this.btnRemoveAll3_Click);

            this.txbKeyword.Location = new Point(188, 2);
            this.txbKeyword.Name = StringDecryptor.Instance.Decrypt(17344);
            this.txbKeyword.Size = new Size(179, 23);
            this.txbKeyword.TabIndex = 267;

            this.skinButton4.ControlState = ControlState.Normal;
            this.skinButton4.DownBack = null;
            this.skinButton4.Location = new Point(319, 331);
            this.skinButton4.MouseBack = null;
            this.skinButton4.Name = StringDecryptor.Instance.Decrypt(13168);
            this.skinButton4.NormlBack = null;
            this.skinButton4.Size = new Size(79, 23);
            this.skinButton4.TabIndex = 261;
            this.skinButton4.Text = StringDecryptor.Instance.Decrypt(17364);
            this.skinButton4.UseVisualStyleBackColor = true;
            this.skinButton4.Click += new EventHandler(this.btnRemove3_Click);

            this.skinButton3.ControlState = ControlState.Normal;
            this.skinButton3.DownBack = null;
            this.skinButton3.Location = new Point(319, 289);
            this.skinButton3.MouseBack = null;
            this.skinButton3.Name = StringDecryptor.Instance.Decrypt(17376);
            this.skinButton3.NormlBack = null;
            this.skinButton3.Size = new Size(79, 23);
            this.skinButton3.TabIndex = 260;
            this.skinButton3.Text = StringDecryptor.Instance.Decrypt(17398);
            this.skinButton3.UseVisualStyleBackColor = true;
            this.skinButton3.Click += new EventHandler(this.btnAddAll3_Click);

            this.skinButton2.ControlState = ControlState.Normal;
            this.skinButton2.DownBack = null;
            this.skinButton2.Location = new Point(319, 247);
            this.skinButton2.MouseBack = null;
            this.skinButton2.Name = StringDecryptor.Instance.Decrypt(10028);
            this.skinButton2.NormlBack = null;
            this.skinButton2.Size = new Size(79, 23);
            this.skinButton2.TabIndex = 259;
            this.skinButton2.Text = StringDecryptor.Instance.Decrypt(17410);
            this.skinButton2.UseVisualStyleBackColor = true;
            this.skinButton2.Click += new EventHandler(this.btnAdd3_Click);

            this.groupBox1.Controls.Add(this.lbAdded);
            this.groupBox1.Location = new Point(405, 183);
            this.groupBox1.Margin = new Padding(0);
            this.groupBox1.Name = StringDecryptor.Instance.Decrypt(17422);
            this.groupBox1.Padding = new Padding(2);
            this.groupBox1.Size = new Size(300, 270);
            this.groupBox1.TabIndex = 254;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = StringDecryptor.Instance.Decrypt(17444);

            this.lbAdded.Dock = DockStyle.Fill;
            this.lbAdded.FormattingEnabled = true;
            this.lbAdded.ItemHeight = 17;
            this.lbAdded.Location = new Point(2, 18);
            this.lbAdded.Name = StringDecryptor.Instance.Decrypt(17460);
            this.lbAdded.SelectionMode = SelectionMode.MultiSimple;
            this.lbAdded.Size = new Size(296, 250);
            this.lbAdded.TabIndex = 3;

            this.groupBox2.Controls.Add(this.lbAllURLs);
            this.groupBox2.Location = new Point(13, 183);
            this.groupBox2.Margin = new Padding(0);
            this.groupBox2.Name = StringDecryptor.Instance.Decrypt(17504);
            this.groupBox2.Padding = new Padding(2);
            this.groupBox2.Size = new Size(300, 270);
            this.groupBox2.TabIndex = 253;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = StringDecryptor.Instance.Decrypt(17526);

            this.lbAllURLs.Dock = DockStyle.Fill;
            this.lbAllURLs.FormattingEnabled = true;
            this.lbAllURLs.ItemHeight = 17;
            this.lbAllURLs.Location = new Point(2, 18);
            this.lbAllURLs.Name = StringDecryptor.Instance.Decrypt(17540);
            this.lbAllURLs.SelectionMode = SelectionMode.MultiSimple;
            this.lbAllURLs.Size = new Size(296, 250);
            this.lbAllURLs.TabIndex = 3;

            this.cbGroup.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbGroup.ItemHeight = 17;
            this.cbGroup.Location = new Point(94, 156);
            this.cbGroup.Margin = new Padding(0, 3, 3, 3);
            this.cbGroup.Name = StringDecryptor.Instance.Decrypt(9966);
            this.cbGroup.Size = new Size(178, 25);
            this.cbGroup.TabIndex = 250;
            this.cbGroup.SelectedIndexChanged += new EventHandler(this.cbGroup_SelectedIndexChanged);

            this.skinCheckBox2.AutoSize = true;
            this.skinCheckBox2.BackColor = Color.Transparent;
            this.skinCheckBox2.ControlState = ControlState.Normal;
            this.skinCheckBox2.DownBack = null;
            this.skinCheckBox2.FlatStyle = FlatStyle.System;
            this.skinCheckBox2.ForeColor = Color.Black;
            this.skinCheckBox2.Location = new Point(95, 87);
            this.skinCheckBox2.MouseBack = null;
            this.skinCheckBox2.Name = StringDecryptor.Instance.Decrypt(17584);
            this.skinCheckBox2.NormlBack = null;
            this.skinCheckBox2.SelectedDownBack = null;
            this.skinCheckBox2.SelectedMouseBack = null;
            this.skinCheckBox2.SelectedNormlBack = null;
            this.skinCheckBox2.Size = new Size(105, 22);
            this.skinCheckBox2.TabIndex = 248;
            this.skinCheckBox2.Text = StringDecryptor.Instance.Decrypt(17612);
            this.skinCheckBox2.UseVisualStyleBackColor = false;

            this.label8.AutoSize = true;
            this.label8.Location = new Point(30, 89);
            this.label8.Name = StringDecryptor.Instance.Decrypt(3766);
            this.label8.Size = new Size(59, 17);
            this.label8.TabIndex = 247;
            this.label8.Text = StringDecryptor.Instance.Decrypt(17628);

            this.skinButton1.ControlState = ControlState.Normal;
            this.skinButton1.DownBack = null;
            this.skinButton1.Location = new Point(322, 465);
            this.skinButton1.MouseBack = null;
            this.skinButton1.Name = StringDecryptor.Instance.Decrypt(16478);
            this.skinButton1.NormlBack = null;
            this.skinButton1.Size = new Size(75, 23);
            this.skinButton1.TabIndex = 246;
            this.skinButton1.Text = StringDecryptor.Instance.Decrypt(16496);
            this.skinButton1.UseVisualStyleBackColor = true;
            this.skinButton1.Click += new EventHandler(this.skinButton1_Click);

            this.lbTarget.AutoSize = true;
            this.lbTarget.Location = new Point(6, 11);
            this.lbTarget.Name = StringDecryptor.Instance.Decrypt(17642);
            this.lbTarget.Size = new Size(83, 17);
            this.lbTarget.TabIndex = 234;
            this.lbTarget.Text = StringDecryptor.Instance.Decrypt(17668);

            this.lbTips.AutoSize = true;
            this.lbTips.ForeColor = Color.Black;
            this.lbTips.Location = new Point(148, 63);
            this.lbTips.Name = StringDecryptor.Instance.Decrypt(3990);
            this.lbTips.Size = new Size(299, 17);
            this.lbTips.TabIndex = 244;
            this.lbTips.Text = StringDecryptor.Instance.Decrypt(17686);

            this.llbNext.ActiveLinkColor = Color.FromArgb(2, 110, 155);
            this.llbNext.AutoSize = true;
            this.llbNext.ForeColor = Color.FromArgb(2, 110, 155);
            this.llbNext.LinkBehavior = LinkBehavior.HoverUnderline;
            this.llbNext.LinkColor = Color.FromArgb(2, 110, 155);
            this.llbNext.Location = new Point(95, 4);
            this.llbNext.Name = StringDecryptor.Instance.Decrypt(17744);
            this.llbNext.Padding = new Padding(0, 7, 5, 0);
            this.llbNext.Size = new Size(61, 24);
            this.llbNext.TabIndex = 235;
            this.llbNext.TabStop = true;
            this.llbNext.Text = StringDecryptor.Instance.Decrypt(16618);
            this.llbNext.VisitedLinkColor = Color.FromArgb(2, 110, 155);
            this.llbNext.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);

            this.nupMaxThreadNum.Location = new Point(95, 60);
            this.nupMaxThreadNum.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.nupMaxThreadNum.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nupMaxThreadNum.Name = StringDecryptor.Instance.Decrypt(17776);
            this.nupMaxThreadNum.Size = new Size(50, 23);
            this.nupMaxThreadNum.TabIndex = 243;
            this.nupMaxThreadNum.Value = new decimal(new int[] { 5, 0, 0, 0 });

            this.label6.AutoSize = true;
            this.label6.Location = new Point(30, 37);
            this.label6.Name = StringDecryptor.Instance.Decrypt(17814);
            this.label6.Size = new Size(59, 17);
            this.label6.TabIndex = 236;
            this.label6.Text = StringDecryptor.Instance.Decrypt(17840);

            this.label3.AutoSize = true;
            this.label3.Location = new Point(18, 63);
            this.label3.Name = StringDecryptor.Instance.Decrypt(17854);
            this.label3.Size = new Size(71, 17);
            this.label3.TabIndex = 242;
            this.label3.Text = StringDecryptor.Instance.Decrypt(17880);

            this.rabEveryDay.AutoSize = true;
            this.rabEveryDay.Checked = true;
            this.rabEveryDay.ForeColor = Color.Black;
            this.rabEveryDay.Location = new Point(95, 34);
            this.rabEveryDay.Name = StringDecryptor.Instance.Decrypt(17896);
            this.rabEveryDay.Size = new Size(98, 21);
            this.rabEveryDay.TabIndex = 237;
            this.rabEveryDay.TabStop = true;
            this.rabEveryDay.Text = StringDecryptor.Instance.Decrypt(17928);
            this.rabEveryDay.UseVisualStyleBackColor = true;

            this.lbStatus.AutoSize = true;
            this.lbStatus.Location = new Point(159, 11);
            this.lbStatus.Name = StringDecryptor.Instance.Decrypt(17944);
            this.lbStatus.Size = new Size(0, 17);
            this.lbStatus.TabIndex = 241;

            this.rabTime.AutoSize = true;
            this.rabTime.ForeColor = Color.Black;
            this.rabTime.Location = new Point(200, 34);
            this.rabTime.Name = StringDecryptor.Instance.Decrypt(17966);
            this.rabTime.Size = new Size(50, 21);
            this.rabTime.TabIndex = 238;
            this.rabTime.Text = StringDecryptor.Instance.Decrypt(18000);
            this.rabTime.UseVisualStyleBackColor = true;

            this.label11.AutoSize = true;
            this.label11.ForeColor = Color.Black;
            this.label11.Location = new Point(301, 36);
            this.label11.Name = StringDecryptor.Instance.Decrypt(3832);
            this.label11.Size = new Size(80, 17);
            this.label11.TabIndex = 240;
            this.label11.Text = StringDecryptor.Instance.Decrypt(18008);

            this.nupHours.Location = new Point(251, 33);
            this.nupHours.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nupHours.Name = StringDecryptor.Instance.Decrypt(18024);
            this.nupHours.Size = new Size(50, 23);
            this.nupHours.TabIndex = 239;
            this.nupHours.Value = new decimal(new int[] { 1, 0, 0, 0 });

            this.ClientSize = new Size(720, 530);
            this.Controls.Add(this.panel1);
            this.Font = new Font(StringDecryptor.Instance.Decrypt(92), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.Name = StringDecryptor.Instance.Decrypt(18054);
            this.Text = StringDecryptor.Instance.Decrypt(18092);
            this.Load += new EventHandler(this.LinkMonitorSeting_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)this.nupInterVal).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((ISupportInitialize)this.nupMaxThreadNum).EndInit();
            ((ISupportInitialize)this.nupHours).EndInit();
            this.ResumeLayout(false);
        }
    }
}
