namespace Lorvarix.LinkExchange.Forms
{
    partial class LinkMonitorSiteAdd
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.button_Save = new CCWin.SkinControl.SkinButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.comboBox_G = new System.Windows.Forms.ComboBox();
            this.button_Add = new CCWin.SkinControl.SkinButton();
            this.label_ht = new System.Windows.Forms.Label();
            this.textBox_Word = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_Url = new System.Windows.Forms.TextBox();
            this.label_ds = new System.Windows.Forms.Label();
            this.textBox_MyKeyword = new System.Windows.Forms.TextBox();
            this.label2_ys = new System.Windows.Forms.Label();
            this.textBox_MySite = new System.Windows.Forms.TextBox();
            this.label_sd = new System.Windows.Forms.Label();
            this.button_AddNext = new CCWin.SkinControl.SkinButton();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.panel1.Controls.Add(this.button_AddNext);
            this.panel1.Controls.Add(this.button_Save);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Location = new System.Drawing.Point(1, 28);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(10, 15, 10, 10);
            this.panel1.Size = new System.Drawing.Size(378, 330);
            this.panel1.TabIndex = 26;
            // 
            // button_Save
            // 
            this.button_Save.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.button_Save.DownBack = null;
            this.button_Save.Location = new System.Drawing.Point(281, 267);
            this.button_Save.MouseBack = null;
            this.button_Save.Name = "button_Save";
            this.button_Save.NormlBack = null;
            this.button_Save.Size = new System.Drawing.Size(75, 23);
            this.button_Save.TabIndex = 26;
            this.button_Save.Text = "添加监控站点";
            this.button_Save.UseVisualStyleBackColor = true;
            this.button_Save.Click += new System.EventHandler(this.button_Save_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.comboBox_G);
            this.groupBox1.Controls.Add(this.button_Add);
            this.groupBox1.Controls.Add(this.label_ht);
            this.groupBox1.Controls.Add(this.textBox_Word);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.textBox_Url);
            this.groupBox1.Controls.Add(this.label_ds);
            this.groupBox1.Controls.Add(this.textBox_MyKeyword);
            this.groupBox1.Controls.Add(this.label2_ys);
            this.groupBox1.Controls.Add(this.textBox_MySite);
            this.groupBox1.Controls.Add(this.label_sd);
            this.groupBox1.Location = new System.Drawing.Point(10, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(355, 251);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // comboBox_G
            // 
            this.comboBox_G.ItemHeight = 17;
            this.comboBox_G.Location = new System.Drawing.Point(96, 29);
            this.comboBox_G.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.comboBox_G.Name = "comboBox_G";
            this.comboBox_G.Size = new System.Drawing.Size(148, 25);
            this.comboBox_G.TabIndex = 29;
            // 
            // button_Add
            // 
            this.button_Add.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.button_Add.DownBack = null;
            this.button_Add.Location = new System.Drawing.Point(250, 30);
            this.button_Add.MouseBack = null;
            this.button_Add.Name = "button_Add";
            this.button_Add.NormlBack = null;
            this.button_Add.Size = new System.Drawing.Size(75, 23);
            this.button_Add.TabIndex = 28;
            this.button_Add.Text = "新建分组";
            this.button_Add.UseVisualStyleBackColor = true;
            this.button_Add.Click += new System.EventHandler(this.button_Add_Click);
            // 
            // label_ht
            // 
            this.label_ht.Location = new System.Drawing.Point(23, 31);
            this.label_ht.Margin = new System.Windows.Forms.Padding(3, 2, 0, 2);
            this.label_ht.Name = "label_ht";
            this.label_ht.Size = new System.Drawing.Size(68, 23);
            this.label_ht.TabIndex = 26;
            this.label_ht.Text = "选择分组：";
            this.label_ht.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_Word
            // 
            this.textBox_Word.Location = new System.Drawing.Point(96, 199);
            this.textBox_Word.Name = "textBox_Word";
            this.textBox_Word.Size = new System.Drawing.Size(237, 23);
            this.textBox_Word.TabIndex = 25;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(1, 200);
            this.label1.Margin = new System.Windows.Forms.Padding(3, 2, 0, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 23);
            this.label1.TabIndex = 24;
            this.label1.Text = "监控优化词：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_Url
            // 
            this.textBox_Url.Location = new System.Drawing.Point(96, 157);
            this.textBox_Url.Name = "textBox_Url";
            this.textBox_Url.Size = new System.Drawing.Size(237, 23);
            this.textBox_Url.TabIndex = 23;
            // 
            // label_ds
            // 
            this.label_ds.Location = new System.Drawing.Point(23, 157);
            this.label_ds.Margin = new System.Windows.Forms.Padding(3, 2, 0, 2);
            this.label_ds.Name = "label_ds";
            this.label_ds.Size = new System.Drawing.Size(68, 23);
            this.label_ds.TabIndex = 22;
            this.label_ds.Text = "对方站点：";
            this.label_ds.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_MyKeyword
            // 
            this.textBox_MyKeyword.Location = new System.Drawing.Point(96, 115);
            this.textBox_MyKeyword.Name = "textBox_MyKeyword";
            this.textBox_MyKeyword.Size = new System.Drawing.Size(237, 23);
            this.textBox_MyKeyword.TabIndex = 21;
            // 
            // label2_ys
            // 
            this.label2_ys.Location = new System.Drawing.Point(1, 114);
            this.label2_ys.Margin = new System.Windows.Forms.Padding(3, 2, 0, 2);
            this.label2_ys.Name = "label2_ys";
            this.label2_ys.Size = new System.Drawing.Size(90, 23);
            this.label2_ys.TabIndex = 20;
            this.label2_ys.Text = "我的优化词：";
            this.label2_ys.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_MySite
            // 
            this.textBox_MySite.Location = new System.Drawing.Point(96, 73);
            this.textBox_MySite.Name = "textBox_MySite";
            this.textBox_MySite.Size = new System.Drawing.Size(237, 23);
            this.textBox_MySite.TabIndex = 19;
            // 
            // label_sd
            // 
            this.label_sd.Location = new System.Drawing.Point(23, 71);
            this.label_sd.Margin = new System.Windows.Forms.Padding(3, 2, 0, 2);
            this.label_sd.Name = "label_sd";
            this.label_sd.Size = new System.Drawing.Size(68, 23);
            this.label_sd.TabIndex = 18;
            this.label_sd.Text = "我的站点：";
            this.label_sd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // button_AddNext
            // 
            this.button_AddNext.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.button_AddNext.DownBack = null;
            this.button_AddNext.Location = new System.Drawing.Point(200, 267);
            this.button_AddNext.MouseBack = null;
            this.button_AddNext.Name = "button_AddNext";
            this.button_AddNext.NormlBack = null;
            this.button_AddNext.Size = new System.Drawing.Size(75, 23);
            this.button_AddNext.TabIndex = 27;
            this.button_AddNext.Text = "连续添加";
            this.button_AddNext.UseVisualStyleBackColor = true;
            this.button_AddNext.Click += new System.EventHandler(this.button_AddNext_Click);
            // 
            // LinkMonitorSiteAdd
            // 
            this.ClientSize = new System.Drawing.Size(380, 359);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "LinkMonitorSiteAdd";
            this.Text = "添加监控站点";
            this.Load += new System.EventHandler(this.LinkMonitorSiteAdd_Load);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private CCWin.SkinControl.SkinButton button_Save;
        private System.Windows.Forms.TextBox textBox_MyKeyword;
        private System.Windows.Forms.Label label2_ys;
        private System.Windows.Forms.TextBox textBox_MySite;
        private System.Windows.Forms.Label label_sd;
        private System.Windows.Forms.TextBox textBox_Word;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_Url;
        private System.Windows.Forms.Label label_ds;
        private System.Windows.Forms.Label label_ht;
        private CCWin.SkinControl.SkinButton button_Add;
        private System.Windows.Forms.ComboBox comboBox_G;
        private CCWin.SkinControl.SkinButton button_AddNext;
    }
}
