namespace Lorvarix.LinkExchange.Forms
{
    using System;
	using System.ComponentModel;
	using System.Windows.Forms;

    using IuBHMy0pknNPnI0yS2c;	using yE7FA504R75wNrvirPS;

	public partial class ProxySet : CCWin.CCSkinMain
	{
		#region *** 构造 ***
		/// <summary>
		/// *** 构造 ***
		/// </summary>
		public ProxySet()
		{
			rnC5yP0cuAQBvbXtH46.GLAgh7bzP4aAx();
			BjoJc3cB55s2h92LS07(this);
			InitializeComponent();
			Lorvarix.LinkExchange.Common.SkinHelper.SetSkin(this);
			Lorvarix.LinkExchange.Common.SkinHelper.SetButtonSkin(new CCWin.SkinControl.SkinButton[] { btnSave, btnCancel });
			proxyTypeList = new System.Collections.Generic.List<Lorvarix.LinkExchange.Common.ComboBoxData<Lorvarix.Data.Model.ProxyType>>(4);
            proxyTypeList.AddRange(new Lorvarix.LinkExchange.Common.ComboBoxData<Lorvarix.Data.Model.ProxyType>[] 
            {
                new Lorvarix.LinkExchange.Common.ComboBoxData<Lorvarix.Data.Model.ProxyType>(zWgOXV0HPgob8FsiotN.VRxvzAj4of(19522), Lorvarix.Data.Model.ProxyType.无代理),
                new Lorvarix.LinkExchange.Common.ComboBoxData<Lorvarix.Data.Model.ProxyType>(zWgOXV0HPgob8FsiotN.VRxvzAj4of(19536), Lorvarix.Data.Model.ProxyType.HTTP代理),
                new Lorvarix.LinkExchange.Common.ComboBoxData<Lorvarix.Data.Model.ProxyType>(zWgOXV0HPgob8FsiotN.VRxvzAj4of(19552), Lorvarix.Data.Model.ProxyType.IE代理)
            });
			Lorvarix.LinkExchange.Common.BindControlHelper.BindComboxBox<Lorvarix.LinkExchange.Common.ComboBoxData<Lorvarix.Data.Model.ProxyType>>(cmbProxyType, proxyTypeList, zWgOXV0HPgob8FsiotN.VRxvzAj4of(19570), zWgOXV0HPgob8FsiotN.VRxvzAj4of(19584));
		}
		#endregion
		
		#region *** 变量 ***
		private static System.Collections.Generic.List<Lorvarix.LinkExchange.Common.ComboBoxData<Lorvarix.Data.Model.ProxyType>> proxyTypeList;
		private IContainer components;
		private Panel panelMain;
		private CCWin.SkinControl.SkinGroupBox groupProxy;
		private TextBox txtPassword;
		private Label lblPassword;
		private TextBox txtUserName;
		private Label lblUserName;
		private TextBox txtPort;
		private Label lblPort;
		private TextBox txtServer;
		private Label lblServer;
		private CCWin.SkinControl.SkinButton btnCancel;
		private CCWin.SkinControl.SkinButton btnSave;
		private Button btnTest;
		private ComboBox cmbProxyType;
		private Label lblProxyType;
		#endregion
		
		#region *** 方法 ***
		private void LoadProxyConfig()
		{
			try
			{
				string errorInfo = "";
               Lorvarix.Data.Model.ProxyConfigInfo proxyConfig = new Lorvarix.Data.DAL.ProxyConfigDAL().GetProxyConfigInfo(ref errorInfo);

				if (errorInfo.Length > 0)
				{
					WinCommon.MessageExUtil.ShowError(errorInfo);
					return;
				}

				this.cmbProxyType.SelectedValue = proxyConfig.ProxyType;

               switch (proxyConfig.ProxyType)
               {
					case Lorvarix.Data.Model.ProxyType.HTTP代理:
					case Lorvarix.Data.Model.ProxyType.Socks代理:
						this.txtServer.Enabled = 
						this.txtPort.Enabled = 
						this.txtUserName.Enabled = 
						this.txtPassword.Enabled = true;
						break;
					default:
						this.txtServer.Enabled = 
						this.txtPort.Enabled = 
						this.txtUserName.Enabled = 
						this.txtPassword.Enabled = false;
						btnTest.Enabled = false;
						break;
				}

				this.txtServer.Text = proxyConfig.ProxyServerAddress;
				this.txtPort.Text = proxyConfig.ProxyPort;
				this.txtUserName.Text = proxyConfig.ProxyUserName;
				this.txtPassword.Text = proxyConfig.ProxyPassword;
			}
			catch (Exception ex)
			{ WinCommon.MessageExUtil.ShowError(zWgOXV0HPgob8FsiotN.VRxvzAj4of(19596) + ex.Message); }
		}
		
		private void btnCancel_Click(object sender, EventArgs e)
		{ this.Close(); }
		
		private bool CheckInput()
		{
			if (false == WinCommon.Util.UrlHelper.CheckInputUrl(txtServer, zWgOXV0HPgob8FsiotN.VRxvzAj4of(19628)))
			{
				txtServer.Focus();
				return false;
			}

			if (WinCommon.Util.Validator.IsNum(txtPort.Text) == false)
			{
				WinCommon.MessageExUtil.ShowTips(zWgOXV0HPgob8FsiotN.VRxvzAj4of(19640));
				txtPort.Focus();
				return false;
			}

			return true;
		}
		
		private void SaveProxyConfig()
		{
			string errorInfo = "";

			Lorvarix.Data.Model.ProxyConfigInfo proxyConfig = Lorvarix.Data.Model.ProxyConfigInfo.Instance;

			proxyConfig.ProxyType = proxyTypeList[cmbProxyType.SelectedIndex].Value;

			if (proxyConfig.ProxyType == Lorvarix.Data.Model.ProxyType.HTTP代理 || proxyConfig.ProxyType == Lorvarix.Data.Model.ProxyType.Socks代理)
			{
				if (CheckInput() == false) return;

				if (txtServer.Text.StartsWith(zWgOXV0HPgob8FsiotN.VRxvzAj4of(19668), StringComparison.OrdinalIgnoreCase))
					txtServer.Text = txtServer.Text.Substring(7);

				proxyConfig.ProxyServerAddress = txtServer.Text;
				proxyConfig.ProxyPort = txtPort.Text;

				if (txtUserName.TextLength > 0)
				{
					proxyConfig.ProxyUserName = txtUserName.Text;
					proxyConfig.ProxyPassword = txtPassword.Text;
					proxyConfig.IsProxyCredentials = true;
				}
				else
				{
					proxyConfig.IsProxyCredentials = false;
				}
			}

			if (Lorvarix.Data.DAL.ProxyConfigHelper.UpdateProxyConfig(proxyConfig, ref errorInfo))
			{
				this.Close();
			}
			else
			{
				if (errorInfo.Length > 0)
					WinCommon.MessageExUtil.ShowError(errorInfo);
			}             
		}
		
		private void ProxySet_Load(object sender, EventArgs e)
		{ LoadProxyConfig(); }
		
		private void btnSave_Click(object sender, EventArgs e)
		{ SaveProxyConfig(); }
		
		private void cmbProxyType_SelectedIndexChanged(object sender, EventArgs e)
		{
			bool flag = false;

			switch (proxyTypeList[cmbProxyType.SelectedIndex].Value)
			{
				case Lorvarix.Data.Model.ProxyType.HTTP代理:
				case Lorvarix.Data.Model.ProxyType.Socks代理:
					flag = true;
					break;
			}

			this.txtServer.Enabled = 
			this.txtPort.Enabled = 
			this.txtUserName.Enabled = 
			this.txtPassword.Enabled = flag;

			btnTest.Enabled = flag;
		}
		
		private void btnTest_Click(object sender, EventArgs e)
		{ 
			WinCommon.WebClient wc = null;
			System.Net.IWebProxy proxyClient = null;

			if (CheckInput() == false) return;

			wc = new WinCommon.WebClient();
			wc.Timeout = 5000;

			proxyClient = new System.Net.WebProxy(txtServer.Text, int.Parse(txtPort.Text));
			proxyClient.Credentials = txtUserName.TextLength > 0 ? new System.Net.NetworkCredential(txtUserName.Text, txtPassword.Text) : null;
			wc.Proxy = proxyClient;

			try
			{
				wc.DownloadString(zWgOXV0HPgob8FsiotN.VRxvzAj4of(10494));

				MessageBox.Show(zWgOXV0HPgob8FsiotN.VRxvzAj4of(19686));
			}
			catch (Exception ex)
			{
				MessageBox.Show(zWgOXV0HPgob8FsiotN.VRxvzAj4of(19700) + ex.Message);
			}
			finally
			{
				wc.Dispose();
			}
		}
		
		#region 释放托管资源
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region *** 程序集流程 已生成的代码 ***
		/// <summary> 
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.panelMain = new Panel();
			this.btnCancel = new CCWin.SkinControl.SkinButton();
			this.groupProxy = new CCWin.SkinControl.SkinGroupBox();
			this.btnTest = new Button();
			this.lblProxyType = new Label();
			this.cmbProxyType = new ComboBox();
			this.txtPassword = new TextBox();
			this.lblPassword = new Label();
			this.txtUserName = new TextBox();
			this.lblUserName = new Label();
			this.txtPort = new TextBox();
			this.lblPort = new Label();
			this.txtServer = new TextBox();
			this.lblServer = new Label();
			this.btnSave = new CCWin.SkinControl.SkinButton();
			this.panelMain.SuspendLayout();
			this.groupProxy.SuspendLayout();
			this.SuspendLayout();
			// panelMain
			this.panelMain.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
			this.panelMain.Controls.Add(this.btnCancel);
			this.panelMain.Controls.Add(this.groupProxy);
			this.panelMain.Controls.Add(this.btnSave);
			this.panelMain.Location = new System.Drawing.Point(1, 28);
			this.panelMain.Name = zWgOXV0HPgob8FsiotN.VRxvzAj4of(9194);
			this.panelMain.Size = new System.Drawing.Size(524, 193);
			this.panelMain.TabIndex = 0;
			// btnCancel
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnCancel.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.btnCancel.DownBack = null;
			this.btnCancel.ForeColor = System.Drawing.SystemColors.ControlLight;
			this.btnCancel.Location = new System.Drawing.Point(438, 158);
			this.btnCancel.MouseBack = null;
			this.btnCancel.Name = zWgOXV0HPgob8FsiotN.VRxvzAj4of(19720);
			this.btnCancel.NormlBack = null;
			this.btnCancel.Size = new System.Drawing.Size(82, 32);
			this.btnCancel.TabIndex = 38;
			this.btnCancel.Text = zWgOXV0HPgob8FsiotN.VRxvzAj4of(19744);
			this.btnCancel.Click += this.btnCancel_Click;
			// groupProxy
			this.groupProxy.BorderColor = System.Drawing.Color.Empty;
			this.groupProxy.Controls.Add(this.btnTest);
			this.groupProxy.Controls.Add(this.lblProxyType);
			this.groupProxy.Controls.Add(this.cmbProxyType);
			this.groupProxy.Controls.Add(this.txtPassword);
			this.groupProxy.Controls.Add(this.lblPassword);
			this.groupProxy.Controls.Add(this.txtUserName);
			this.groupProxy.Controls.Add(this.lblUserName);
			this.groupProxy.Controls.Add(this.txtPort);
			this.groupProxy.Controls.Add(this.lblPort);
			this.groupProxy.Controls.Add(this.txtServer);
			this.groupProxy.Controls.Add(this.lblServer);
			this.groupProxy.Location = new System.Drawing.Point(3, 3);
			this.groupProxy.Name = zWgOXV0HPgob8FsiotN.VRxvzAj4of(17422);
			this.groupProxy.RectBackColor = System.Drawing.Color.Empty;
			this.groupProxy.Size = new System.Drawing.Size(512, 124);
			this.groupProxy.TabIndex = 1;
			this.groupProxy.TabStop = false;
			this.groupProxy.Text = zWgOXV0HPgob8FsiotN.VRxvzAj4of(19756);
			this.groupProxy.TitleBorderColor = System.Drawing.Color.Empty;
			this.groupProxy.TitleRectBackColor = System.Drawing.Color.Empty;
			// btnTest
			this.btnTest.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnTest.Location = new System.Drawing.Point(429, 70);
			this.btnTest.Name = zWgOXV0HPgob8FsiotN.VRxvzAj4of(19768);
			this.btnTest.Size = new System.Drawing.Size(56, 25);
			this.btnTest.TabIndex = 39;
			this.btnTest.Text = zWgOXV0HPgob8FsiotN.VRxvzAj4of(19786);
			this.btnTest.UseVisualStyleBackColor = true;
			this.btnTest.Click += this.btnTest_Click;
			// lblProxyType
			this.lblProxyType.AutoSize = true;
			this.lblProxyType.Location = new System.Drawing.Point(33, 32);
			this.lblProxyType.Name = zWgOXV0HPgob8FsiotN.VRxvzAj4of(3766);
			this.lblProxyType.Size = new System.Drawing.Size(38, 19);
			this.lblProxyType.TabIndex = 38;
			this.lblProxyType.Text = zWgOXV0HPgob8FsiotN.VRxvzAj4of(19796);
			// cmbProxyType
			this.cmbProxyType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbProxyType.FormattingEnabled = true;
			this.cmbProxyType.Location = new System.Drawing.Point(73, 29);
			this.cmbProxyType.Name = zWgOXV0HPgob8FsiotN.VRxvzAj4of(19806);
			this.cmbProxyType.Size = new System.Drawing.Size(121, 27);
			this.cmbProxyType.TabIndex = 14;
			this.cmbProxyType.SelectedIndexChanged += this.cmbProxyType_SelectedIndexChanged;
			// txtPassword
			this.txtPassword.Location = new System.Drawing.Point(244, 70);
			this.txtPassword.Name = zWgOXV0HPgob8FsiotN.VRxvzAj4of(19834);
			this.txtPassword.Size = new System.Drawing.Size(135, 25);
			this.txtPassword.TabIndex = 11;
			// lblPassword
			this.lblPassword.AutoSize = true;
			this.lblPassword.Location = new System.Drawing.Point(204, 73);
			this.lblPassword.Name = zWgOXV0HPgob8FsiotN.VRxvzAj4of(4410);
			this.lblPassword.Size = new System.Drawing.Size(38, 19);
			this.lblPassword.TabIndex = 10;
			this.lblPassword.Text = zWgOXV0HPgob8FsiotN.VRxvzAj4of(19878);
			// txtUserName
			this.txtUserName.Location = new System.Drawing.Point(73, 70);
			this.txtUserName.Name = zWgOXV0HPgob8FsiotN.VRxvzAj4of(19888);
			this.txtUserName.Size = new System.Drawing.Size(121, 25);
			this.txtUserName.TabIndex = 9;
			// lblUserName
			this.lblUserName.AutoSize = true;
			this.lblUserName.Location = new System.Drawing.Point(20, 73);
			this.lblUserName.Name = zWgOXV0HPgob8FsiotN.VRxvzAj4of(17184);
			this.lblUserName.Size = new System.Drawing.Size(51, 19);
			this.lblUserName.TabIndex = 8;
			this.lblUserName.Text = zWgOXV0HPgob8FsiotN.VRxvzAj4of(19924);
			// txtPort
			this.txtPort.Location = new System.Drawing.Point(429, 29);
			this.txtPort.Name = zWgOXV0HPgob8FsiotN.VRxvzAj4of(19936);
			this.txtPort.Size = new System.Drawing.Size(56, 25);
			this.txtPort.TabIndex = 6;
			// lblPort
			this.lblPort.AutoSize = true;
			this.lblPort.Location = new System.Drawing.Point(389, 32);
			this.lblPort.Name = zWgOXV0HPgob8FsiotN.VRxvzAj4of(4350);
			this.lblPort.Size = new System.Drawing.Size(38, 19);
			this.lblPort.TabIndex = 5;
			this.lblPort.Text = zWgOXV0HPgob8FsiotN.VRxvzAj4of(19976);
			// txtServer
			this.txtServer.Location = new System.Drawing.Point(244, 29);
			this.txtServer.Name = zWgOXV0HPgob8FsiotN.VRxvzAj4of(19986);
			this.txtServer.Size = new System.Drawing.Size(135, 25);
			this.txtServer.TabIndex = 4;
			// lblServer
			this.lblServer.AutoSize = true;
			this.lblServer.Location = new System.Drawing.Point(204, 32);
			this.lblServer.Name = zWgOXV0HPgob8FsiotN.VRxvzAj4of(4238);
			this.lblServer.Size = new System.Drawing.Size(38, 19);
			this.lblServer.TabIndex = 3;
			this.lblServer.Text = zWgOXV0HPgob8FsiotN.VRxvzAj4of(20032);
			// btnSave
			this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnSave.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.btnSave.DownBack = null;
			this.btnSave.ForeColor = System.Drawing.SystemColors.ControlLight;
			this.btnSave.Location = new System.Drawing.Point(350, 158);
			this.btnSave.MouseBack = null;
			this.btnSave.Name = zWgOXV0HPgob8FsiotN.VRxvzAj4of(19326);
			this.btnSave.NormlBack = null;
			this.btnSave.Size = new System.Drawing.Size(82, 32);
			this.btnSave.TabIndex = 37;
			this.btnSave.Text = zWgOXV0HPgob8FsiotN.VRxvzAj4of(20042);
			this.btnSave.Click += this.btnSave_Click;
			// ProxySet
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(526, 222);
			this.Controls.Add(this.panelMain);
			this.Font = new System.Drawing.Font(zWgOXV0HPgob8FsiotN.VRxvzAj4of(92), 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = zWgOXV0HPgob8FsiotN.VRxvzAj4of(20054);
			this.Text = zWgOXV0HPgob8FsiotN.VRxvzAj4of(20074);
			this.Load += this.ProxySet_Load;
			this.panelMain.ResumeLayout(false);
			this.groupProxy.ResumeLayout(false);
			this.groupProxy.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
		#endregion

	}
}
