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
        private void InitializeControls()
        {
            this.mainPanel = new Panel();
            this.numericUpDown1 = new NumericUpDown();
            this.skinCheckBox1 = new SkinCheckBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.radioPanel = new Panel();
            this.radioButton1 = new RadioButton();
            this.radioButton2 = new RadioButton();
            this.skinButton1 = new SkinButton();
            this.textBox1 = new TextBox();
            this.skinButton2 = new SkinButton();
            this.skinButton3 = new SkinButton();
            this.skinButton4 = new SkinButton();
            this.groupBox1 = new GroupBox();
            this.listBox1 = new ListBox();
            this.groupBox2 = new GroupBox();
            this.listBox2 = new ListBox();
            this.comboBox1 = new ComboBox();
            this.skinCheckBox2 = new SkinCheckBox();
            this.label4 = new Label();
            this.skinButton5 = new SkinButton();
            this.label5 = new Label();
            this.label6 = new Label();
            this.customLinkLabel1 = new CustomLinkLabel();
            this.numericUpDown2 = new NumericUpDown();
            this.label7 = new Label();
            this.label8 = new Label();
            this.radioButton3 = new RadioButton();
            this.label9 = new Label();
            this.radioButton4 = new RadioButton();
            this.label10 = new Label();
            this.numericUpDown3 = new NumericUpDown();
            this.mainPanel.SuspendLayout();
            ((ISupportInitialize)this.numericUpDown1).BeginInit();
            this.radioPanel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((ISupportInitialize)this.numericUpDown2).BeginInit();
            ((ISupportInitialize)this.numericUpDown3).BeginInit();
            this.SuspendLayout();

            this.mainPanel.BackColor = Color.FromArgb(246, 246, 246);
            this.mainPanel.Controls.Add(this.numericUpDown1);
            this.mainPanel.Controls.Add(this.skinCheckBox1);
            this.mainPanel.Controls.Add(this.label2);
            this.mainPanel.Controls.Add(this.label3);
            this.mainPanel.Controls.Add(this.radioPanel);
            this.mainPanel.Controls.Add(this.skinButton1);
            this.mainPanel.Controls.Add(this.skinButton2);
            this.mainPanel.Controls.Add(this.skinButton3);
            this.mainPanel.Controls.Add(this.skinButton4);
            this.mainPanel.Controls.Add(this.groupBox1);
            this.mainPanel.Controls.Add(this.groupBox2);
            this.mainPanel.Controls.Add(this.comboBox1);
            this.mainPanel.Controls.Add(this.skinCheckBox2);
            this.mainPanel.Controls.Add(this.label4);
            this.mainPanel.Controls.Add(this.skinButton5);
            this.mainPanel.Controls.Add(this.label5);
            this.mainPanel.Controls.Add(this.label6);
            this.mainPanel.Controls.Add(this.customLinkLabel1);
            this.mainPanel.Controls.Add(this.numericUpDown2);
            this.mainPanel.Controls.Add(this.label7);
            this.mainPanel.Controls.Add(this.label8);
            this.mainPanel.Controls.Add(this.radioButton3);
            this.mainPanel.Controls.Add(this.label9);
            this.mainPanel.Controls.Add(this.radioButton4);
            this.mainPanel.Controls.Add(this.label10);
            this.mainPanel.Controls.Add(this.numericUpDown3);
            this.mainPanel.Location = new Point(1, 28);
            this.mainPanel.Name = StringDecryptor.Instance.Decrypt(9194);
            this.mainPanel.Padding = new Padding(10, 15, 10, 10);
            this.mainPanel.Size = new Size(718, 500);
            this.mainPanel.TabIndex = 0;

            this.numericUpDown1.Location = new Point(279, 86);
            this.numericUpDown1.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown1.Name = StringDecryptor.Instance.Decrypt(17134);
            this.numericUpDown1.Size = new Size(50, 23);
            this.numericUpDown1.TabIndex = 252;
            this.numericUpDown1.Value = new decimal(new int[] { 1, 0, 0, 0 });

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

            this.label1.AutoSize = true;
            this.label1.Location = new Point(151, 5);
            this.label1.Name = StringDecryptor.Instance.Decrypt(17184);
            this.label1.Size = new Size(35, 17);
            this.label1.TabIndex = 271;
            this.label1.Text = StringDecryptor.Instance.Decrypt(17200);

            this.label2.AutoSize = true;
            this.label2.Location = new Point(30, 161);
            this.label2.Name = StringDecryptor.Instance.Decrypt(10244);
            this.label2.Size = new Size(59, 17);
            this.label2.TabIndex = 268;
            this.label2.Text = StringDecryptor.Instance.Decrypt(17210);

            this.label3.AutoSize = true;
            this.label3.Location = new Point(30, 114);
            this.label3.Name = StringDecryptor.Instance.Decrypt(4144);
            this.label3.Size = new Size(59, 17);
            this.label3.TabIndex = 267;
            this.label3.Text = StringDecryptor.Instance.Decrypt(17224);

            this.radioPanel.Controls.Add(this.radioButton1);
            this.radioPanel.Controls.Add(this.radioButton2);
            this.radioPanel.Controls.Add(this.label1);
            this.radioPanel.Controls.Add(this.textBox1);
            this.radioPanel.Location = new Point(94, 110);
            this.radioPanel.Name = StringDecryptor.Instance.Decrypt(11444);
            this.radioPanel.Size = new Size(618, 29);
            this.radioPanel.TabIndex = 266;

            this.radioButton1.AutoSize = true;
            this.radioButton1.ForeColor = Color.Black;
            this.radioButton1.Location = new Point(77, 3);
            this.radioButton1.Name = StringDecryptor.Instance.Decrypt(17238);
            this.radioButton1.Size = new Size(74, 21);
            this.radioButton1.TabIndex = 264;
            this.radioButton1.Text = StringDecryptor.Instance.Decrypt(17260);
            this.radioButton1.UseVisualStyleBackColor = true;

            this.radioButton2.AutoSize = true;
            this.radioButton2.Checked = true;
            this.radioButton2.ForeColor = Color.Black;
            this.radioButton2.Location = new Point(4, 3);
            this.radioButton2.Name = StringDecryptor.Instance.Decrypt(17272);
            this.radioButton2.Size = new Size(74, 21);
            this.radioButton2.TabIndex = 263;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = StringDecryptor.Instance.Decrypt(17292);
            this.radioButton2.UseVisualStyleBackColor = true;

            this.skinButton1.ControlState = ControlState.Normal;
            this.skinButton1.DownBack = null;
            this.skinButton1.Location = new Point(319, 373);
            this.skinButton1.MouseBack = null;
            this.skinButton1.Name = StringDecryptor.Instance.Decrypt(17304);
            this.skinButton1.NormlBack = null;
            this.skinButton1.Size = new Size(79, 23);
            this.skinButton1.TabIndex = 262;
            this.skinButton1.Text = StringDecryptor.Instance.Decrypt(17332);
            this.skinButton1.UseVisualStyleBackColor = true;
            this.skinButton1.Click += new EventHandler(this.skinButton1_Click);

            this.textBox1.Location = new Point(188, 2);
            this.textBox1.Name = StringDecryptor.Instance.Decrypt(17344);
            this.textBox1.Size = new Size(179, 23);
            this.textBox1.TabIndex = 267;

            this.skinButton2.ControlState = ControlState.Normal;
            this.skinButton2.DownBack = null;
            this.skinButton2.Location = new Point(319, 331);
            this.skinButton2.MouseBack = null;
            this.skinButton2.Name = StringDecryptor.Instance.Decrypt(13168);
            this.skinButton2.NormlBack = null;
            this.skinButton2.Size = new Size(79, 23);
            this.skinButton2.TabIndex = 261;
            this.skinButton2.Text = StringDecryptor.Instance.Decrypt(17364);
            this.skinButton2.UseVisualStyleBackColor = true;
            this.skinButton2.Click += new EventHandler(this.skinButton2_Click);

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
            this.skinButton3.Click += new EventHandler(this.skinButton3_Click);

            this.skinButton4.ControlState = ControlState.Normal;
            this.skinButton4.DownBack = null;
            this.skinButton4.Location = new Point(319, 247);
            this.skinButton4.MouseBack = null;
            this.skinButton4.Name = StringDecryptor.Instance.Decrypt(10028);
            this.skinButton4.NormlBack = null;
            this.skinButton4.Size = new Size(79, 23);
            this.skinButton4.TabIndex = 259;
            this.skinButton4.Text = StringDecryptor.Instance.Decrypt(17410);
            this.skinButton4.UseVisualStyleBackColor = true;
            this.skinButton4.Click += new EventHandler(this.skinButton4_Click);

            this.groupBox1.Controls.Add(this.listBox1);
            this.groupBox1.Location = new Point(405, 183);
            this.groupBox1.Margin = new Padding(0);
            this.groupBox1.Name = StringDecryptor.Instance.Decrypt(17422);
            this.groupBox1.Padding = new Padding(2);
            this.groupBox1.Size = new Size(300, 270);
            this.groupBox1.TabIndex = 254;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = StringDecryptor.Instance.Decrypt(17444);

            this.listBox1.Dock = DockStyle.Fill;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 17;
            this.listBox1.Location = new Point(2, 18);
            this.listBox1.Name = StringDecryptor.Instance.Decrypt(17460);
            this.listBox1.SelectionMode = SelectionMode.MultiSimple;
            this.listBox1.Size = new Size(296, 250);
            this.listBox1.TabIndex = 3;

            this.groupBox2.Controls.Add(this.listBox2);
            this.groupBox2.Location = new Point(13, 183);
            this.groupBox2.Margin = new Padding(0);
            this.groupBox2.Name = StringDecryptor.Instance.Decrypt(17504);
            this.groupBox2.Padding = new Padding(2);
            this.groupBox2.Size = new Size(300, 270);
            this.groupBox2.TabIndex = 253;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = StringDecryptor.Instance.Decrypt(17526);

            this.listBox2.Dock = DockStyle.Fill;
            this.listBox2.FormattingEnabled = true;
            this.listBox2.ItemHeight = 17;
            this.listBox2.Location = new Point(2, 18);
            this.listBox2.Name = StringDecryptor.Instance.Decrypt(17540);
            this.listBox2.SelectionMode = SelectionMode.MultiSimple;
            this.listBox2.Size = new Size(296, 250);
            this.listBox2.TabIndex = 3;

            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.ItemHeight = 17;
            this.comboBox1.Location = new Point(94, 156);
            this.comboBox1.Margin = new Padding(0, 3, 3, 3);
            this.comboBox1.Name = StringDecryptor.Instance.Decrypt(9966);
            this.comboBox1.Size = new Size(178, 25);
            this.comboBox1.TabIndex = 250;
            this.comboBox1.SelectedIndexChanged += new EventHandler(this.comboBox1_SelectedIndexChanged);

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

            this.label4.AutoSize = true;
            this.label4.Location = new Point(30, 89);
            this.label4.Name = StringDecryptor.Instance.Decrypt(3766);
            this.label4.Size = new Size(59, 17);
            this.label4.TabIndex = 247;
            this.label4.Text = StringDecryptor.Instance.Decrypt(17628);

            this.skinButton5.ControlState = ControlState.Normal;
            this.skinButton5.DownBack = null;
            this.skinButton5.Location = new Point(322, 465);
            this.skinButton5.MouseBack = null;
            this.skinButton5.Name = StringDecryptor.Instance.Decrypt(16478);
            this.skinButton5.NormlBack = null;
            this.skinButton5.Size = new Size(75, 23);
            this.skinButton5.TabIndex = 246;
            this.skinButton5.Text = StringDecryptor.Instance.Decrypt(16496);
            this.skinButton5.UseVisualStyleBackColor = true;
            this.skinButton5.Click += new EventHandler(this.skinButton5_Click);

            this.label5.AutoSize = true;
            this.label5.Location = new Point(6, 11);
            this.label5.Name = StringDecryptor.Instance.Decrypt(17642);
            this.label5.Size = new Size(83, 17);
            this.label5.TabIndex = 234;
            this.label5.Text = StringDecryptor.Instance.Decrypt(17668);

            this.label6.AutoSize = true;
            this.label6.ForeColor = Color.Black;
            this.label6.Location = new Point(148, 63);
            this.label6.Name = StringDecryptor.Instance.Decrypt(3990);
            this.label6.Size = new Size(299, 17);
            this.label6.TabIndex = 244;
            this.label6.Text = StringDecryptor.Instance.Decrypt(17686);

            this.customLinkLabel1.ActiveLinkColor = Color.FromArgb(2, 110, 155);
            this.customLinkLabel1.AutoSize = true;
            this.customLinkLabel1.ForeColor = Color.FromArgb(2, 110, 155);
            this.customLinkLabel1.LinkBehavior = LinkBehavior.HoverUnderline;
            this.customLinkLabel1.LinkColor = Color.FromArgb(2, 110, 155);
            this.customLinkLabel1.Location = new Point(95, 4);
            this.customLinkLabel1.Name = StringDecryptor.Instance.Decrypt(17744);
            this.customLinkLabel1.Padding = new Padding(0, 7, 5, 0);
            this.customLinkLabel1.Size = new Size(61, 24);
            this.customLinkLabel1.TabIndex = 235;
            this.customLinkLabel1.TabStop = true;
            this.customLinkLabel1.Text = StringDecryptor.Instance.Decrypt(16618);
            this.customLinkLabel1.VisitedLinkColor = Color.FromArgb(2, 110, 155);
            this.customLinkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.customLinkLabel1_LinkClicked);

            this.numericUpDown2.Location = new Point(95, 60);
            this.numericUpDown2.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.numericUpDown2.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown2.Name = StringDecryptor.Instance.Decrypt(17776);
            this.numericUpDown2.Size = new Size(50, 23);
            this.numericUpDown2.TabIndex = 243;
            this.numericUpDown2.Value = new decimal(new int[] { 5, 0, 0, 0 });

            this.label7.AutoSize = true;
            this.label7.Location = new Point(30, 37);
            this.label7.Name = StringDecryptor.Instance.Decrypt(17814);
            this.label7.Size = new Size(59, 17);
            this.label7.TabIndex = 236;
            this.label7.Text = StringDecryptor.Instance.Decrypt(17840);

            this.label8.AutoSize = true;
            this.label8.Location = new Point(18, 63);
            this.label8.Name = StringDecryptor.Instance.Decrypt(17854);
            this.label8.Size = new Size(71, 17);
            this.label8.TabIndex = 242;
            this.label8.Text = StringDecryptor.Instance.Decrypt(17880);

            this.radioButton3.AutoSize = true;
            this.radioButton3.Checked = true;
            this.radioButton3.ForeColor = Color.Black;
            this.radioButton3.Location = new Point(95, 34);
            this.radioButton3.Name = StringDecryptor.Instance.Decrypt(17896);
            this.radioButton3.Size = new Size(98, 21);
            this.radioButton3.TabIndex = 237;
            this.radioButton3.TabStop = true;
            this.radioButton3.Text = StringDecryptor.Instance.Decrypt(17928);
            this.radioButton3.UseVisualStyleBackColor = true;

            this.label9.AutoSize = true;
            this.label9.Location = new Point(159, 11);
            this.label9.Name = StringDecryptor.Instance.Decrypt(17944);
            this.label9.Size = new Size(0, 17);
            this.label9.TabIndex = 241;

            this.radioButton4.AutoSize = true;
            this.radioButton4.ForeColor = Color.Black;
            this.radioButton4.Location = new Point(200, 34);
            this.radioButton4.Name = StringDecryptor.Instance.Decrypt(17966);
            this.radioButton4.Size = new Size(50, 21);
            this.radioButton4.TabIndex = 238;
            this.radioButton4.Text = StringDecryptor.Instance.Decrypt(18000);
            this.radioButton4.UseVisualStyleBackColor = true;

            this.label10.AutoSize = true;
            this.label10.ForeColor = Color.Black;
            this.label10.Location = new Point(301, 36);
            this.label10.Name = StringDecryptor.Instance.Decrypt(3832);
            this.label10.Size = new Size(80, 17);
            this.label10.TabIndex = 240;
            this.label10.Text = StringDecryptor.Instance.Decrypt(18008);

            this.numericUpDown3.Location = new Point(251, 33);
            this.numericUpDown3.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown3.Name = StringDecryptor.Instance.Decrypt(18024);
            this.numericUpDown3.Size = new Size(50, 23);
            this.numericUpDown3.TabIndex = 239;
            this.numericUpDown3.Value = new decimal(new int[] { 1, 0, 0, 0 });

            this.ClientSize = new Size(720, 530);
            this.Controls.Add(this.mainPanel);
            this.Font = new Font(StringDecryptor.Instance.Decrypt(92), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.Name = StringDecryptor.Instance.Decrypt(18054);
            this.Text = StringDecryptor.Instance.Decrypt(18092);
            this.Load += new EventHandler(this.LinkMonitorSeting_Load);
            this.mainPanel.ResumeLayout(false);
            this.mainPanel.PerformLayout();
            ((ISupportInitialize)this.numericUpDown1).EndInit();
            this.radioPanel.ResumeLayout(false);
            this.radioPanel.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((ISupportInitialize)this.numericUpDown2).EndInit();
            ((ISupportInitialize)this.numericUpDown3).EndInit();
            this.ResumeLayout(false);
        }
    }
}
