using Lorvarix.LinkExchange.Common;
using Lorvarix.Data.DAL;
using System;
using System.Net;
using WinCommon;
using System.Collections.Generic;
using System.Drawing;
using Lorvarix.Data.Model;
using System.Windows.Forms;
using WinCommon.Util;
namespace Lorvarix.LinkExchange.Forms
{
	public class ProxySet : CCWin.CCSkinMain
	{
		/// <summary>
		/// Combo items in display order; SaveProxyConfig and OnProxyTypeChange index it by
		/// SelectedIndex, so its order must match the bound items. Being static, it is shared by
		/// all instances and refilled by each constructor call.
		/// </summary>
		private static List<ComboBoxData<ProxyType>> ProxyTypeList;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelMain;
		private CCWin.SkinControl.SkinGroupBox grpBoxProxySet;
		private System.Windows.Forms.TextBox txtProxyPassword;
		private System.Windows.Forms.Label lblProxyPassword;
		private System.Windows.Forms.TextBox txtProxyUserName;
		private System.Windows.Forms.Label lblProxyUserName;
		private System.Windows.Forms.TextBox txtProxyPort;
		private System.Windows.Forms.Label lblProxyPort;
		private System.Windows.Forms.TextBox txtProxyServerAddress;
		private System.Windows.Forms.Label lblProxyServerAddress;
		private CCWin.SkinControl.SkinButton btnCancel;
		private CCWin.SkinControl.SkinButton btnOK;
		private System.Windows.Forms.Button btnTest;
		private System.Windows.Forms.ComboBox cmbProxyType;
		private System.Windows.Forms.Label lblProxyType;

		public ProxySet()
		{
			InitializeComponent();
			SkinHelper.SetSkin(this);
			SkinHelper.SetButtonSkin(new CCWin.SkinControl.SkinButton[] { this.btnOK, this.btnCancel });
			ProxyTypeList = new List<ComboBoxData<ProxyType>>(4);
			ProxyTypeList.AddRange(new ComboBoxData<ProxyType>[]
			{
				new ComboBoxData<ProxyType>("90x8o8t2O", ProxyType.None),
				new ComboBoxData<ProxyType>("70w0h4q3e", ProxyType.Http),
				new ComboBoxData<ProxyType>("60r9c4y1k", ProxyType.Default)
			});
			// Runs before the Load event, so the items exist when LoadProxyConfig selects the
			// stored type through SelectedValue.
			BindControlHelper.BindComboxBox(this.cmbProxyType, ProxyTypeList, "60q9g4y9A", "50w9Y4x2v");
		}

		private void LoadProxyConfig()
		{
			try
			{
				string err = "";
				// Failures come back through err rather than as exceptions; a non-empty err stops
				// before any control is changed.
				ProxyConfigInfo proxyInfo = new ProxyConfigDAL().GetProxyConfigInfo(ref err);
				if (err.Length > 0)
				{
					MessageExUtil.ShowError(err);
					return;
				}
				// If this changes the selection, OnProxyTypeChange runs too; the switch below sets
				// the field states again either way.
				this.cmbProxyType.SelectedValue = proxyInfo.ProxyType;
				switch (proxyInfo.ProxyType)
				{
				case ProxyType.Http:
				case ProxyType.Socks:
					this.txtProxyServerAddress.Enabled = (this.txtProxyPort.Enabled = (this.txtProxyUserName.Enabled = (this.txtProxyPassword.Enabled = true)));
					break;
				default:
					this.txtProxyServerAddress.Enabled = (this.txtProxyPort.Enabled = (this.txtProxyUserName.Enabled = (this.txtProxyPassword.Enabled = false)));
					this.btnTest.Enabled = false;
					break;
				}
				// Filled for every type, so a saved host and login stay visible while the fields
				// are disabled.
				this.txtProxyServerAddress.Text = proxyInfo.ProxyServerAddress;
				this.txtProxyPort.Text = proxyInfo.ProxyPort;
				this.txtProxyUserName.Text = proxyInfo.ProxyUserName;
				this.txtProxyPassword.Text = proxyInfo.ProxyPassword;
			}
			catch (Exception ex)
			{
				MessageExUtil.ShowError("Failed to load the proxy settings: " + ex.Message);
			}
		}

		private void BtnCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private bool ValidateInput()
		{
			if (!UrlHelper.CheckInputUrl(this.txtProxyServerAddress, "Please enter the proxy server address."))
			{
				this.txtProxyServerAddress.Focus();
				return false;
			}
			// BtnTest_Click passes the port to int.Parse after this check.
			if (!Validator.IsNum(this.txtProxyPort.Text))
			{
				MessageExUtil.ShowTips("Please enter a valid proxy port.");
				this.txtProxyPort.Focus();
				return false;
			}
			return true;
		}

		private void SaveProxyConfig()
		{
			ProxyConfigInfo config = ProxyConfigInfo.Instance;
			ProxyType type = ProxyTypeList[this.cmbProxyType.SelectedIndex].Value;
			// For other types only ProxyType changes; the host, port and login already on the
			// instance are saved as they are.
			if (type == ProxyType.Http || type == ProxyType.Socks)
			{
				if (!ValidateInput())
				{
					return;
				}
				if (this.txtProxyServerAddress.Text.StartsWith("http://", StringComparison.OrdinalIgnoreCase))
				{
					this.txtProxyServerAddress.Text = this.txtProxyServerAddress.Text.Substring(7);
				}
				config.ProxyServerAddress = this.txtProxyServerAddress.Text;
				config.ProxyPort = this.txtProxyPort.Text;
				// An empty user name turns credentials off but leaves the stored user name and
				// password untouched.
				if (this.txtProxyUserName.TextLength > 0)
				{
					config.IsProxyCredentials = true;
					config.ProxyUserName = this.txtProxyUserName.Text;
					config.ProxyPassword = this.txtProxyPassword.Text;
				}
				else
				{
					config.IsProxyCredentials = false;
				}
			}
			config.ProxyType = type;
			string error = "";
			// The dialog stays open when the update fails; it shows a message only if error was
			// filled.
			if (ProxyConfigHelper.UpdateProxyConfig(config, ref error))
			{
				this.Close();
			}
			else if (error.Length > 0)
			{
				MessageExUtil.ShowError(error);
			}
		}

		private void ProxySet_Load(object sender, EventArgs e)
		{
			LoadProxyConfig();
		}

		private void BtnOK_Click(object sender, EventArgs e)
		{
			SaveProxyConfig();
		}

		private void OnProxyTypeChange(object sender, EventArgs e)
		{
			ProxyType type = ProxyTypeList[this.cmbProxyType.SelectedIndex].Value;
			bool flag;
			switch (type)
			{
			case ProxyType.Http:
			case ProxyType.Socks:
				flag = true;
				break;
			default:
				flag = false;
				break;
			}
			// One chained assignment gives all four fields the same Enabled value.
			this.txtProxyServerAddress.Enabled = (this.txtProxyPort.Enabled = (this.txtProxyUserName.Enabled = (this.txtProxyPassword.Enabled = flag)));
			this.btnTest.Enabled = flag;
		}

		private void BtnTest_Click(object sender, EventArgs e)
		{
			if (!ValidateInput())
			{
				return;
			}
			WinCommon.WebClient client = new WinCommon.WebClient();
			client.Timeout = 5000;
			try
			{
				IWebProxy proxy = new WebProxy(this.txtProxyServerAddress.Text, int.Parse(this.txtProxyPort.Text));
				// Credentials are attached only when a user name was typed.
				proxy.Credentials = this.txtProxyUserName.TextLength > 0 ? new NetworkCredential(this.txtProxyUserName.Text, this.txtProxyPassword.Text) : null;
				client.Proxy = proxy;
				// Blocks the UI thread until a response arrives or the timeout set above ends the
				// request.
				client.DownloadString("http://proxy-check.example/");
				MessageBox.Show("The proxy works.");
			}
			catch (Exception ex)
			{
				MessageBox.Show("The proxy test failed: " + ex.Message);
			}
			finally
			{
				// Runs whether the download succeeded or threw.
				client.Dispose();
			}
		}

		/// <summary>
		/// Releases the designer's component container before the base form cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out the controls and wires the Load, button and SelectedIndexChanged handlers the
		/// rest of the class depends on.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelMain = new System.Windows.Forms.Panel();
			this.btnCancel = new CCWin.SkinControl.SkinButton();
			this.grpBoxProxySet = new CCWin.SkinControl.SkinGroupBox();
			this.btnTest = new System.Windows.Forms.Button();
			this.lblProxyType = new System.Windows.Forms.Label();
			this.cmbProxyType = new System.Windows.Forms.ComboBox();
			this.txtProxyPassword = new System.Windows.Forms.TextBox();
			this.lblProxyPassword = new System.Windows.Forms.Label();
			this.txtProxyUserName = new System.Windows.Forms.TextBox();
			this.lblProxyUserName = new System.Windows.Forms.Label();
			this.txtProxyPort = new System.Windows.Forms.TextBox();
			this.lblProxyPort = new System.Windows.Forms.Label();
			this.txtProxyServerAddress = new System.Windows.Forms.TextBox();
			this.lblProxyServerAddress = new System.Windows.Forms.Label();
			this.btnOK = new CCWin.SkinControl.SkinButton();
			this.panelMain.SuspendLayout();
			this.grpBoxProxySet.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelMain
			// 
			this.panelMain.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
			this.panelMain.Controls.Add(this.btnCancel);
			this.panelMain.Controls.Add(this.grpBoxProxySet);
			this.panelMain.Controls.Add(this.btnOK);
			this.panelMain.Location = new System.Drawing.Point(1, 28);
			this.panelMain.Name = "panelMain";
			this.panelMain.Size = new System.Drawing.Size(524, 193);
			this.panelMain.TabIndex = 0;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnCancel.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.btnCancel.DownBack = null;
			this.btnCancel.ForeColor = System.Drawing.SystemColors.ControlLight;
			this.btnCancel.Location = new System.Drawing.Point(438, 158);
			this.btnCancel.MouseBack = null;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.NormlBack = null;
			this.btnCancel.Size = new System.Drawing.Size(82, 32);
			this.btnCancel.TabIndex = 38;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
			// 
			// grpBoxProxySet
			// 
			this.grpBoxProxySet.BorderColor = System.Drawing.Color.Empty;
			this.grpBoxProxySet.Controls.Add(this.btnTest);
			this.grpBoxProxySet.Controls.Add(this.lblProxyType);
			this.grpBoxProxySet.Controls.Add(this.cmbProxyType);
			this.grpBoxProxySet.Controls.Add(this.txtProxyPassword);
			this.grpBoxProxySet.Controls.Add(this.lblProxyPassword);
			this.grpBoxProxySet.Controls.Add(this.txtProxyUserName);
			this.grpBoxProxySet.Controls.Add(this.lblProxyUserName);
			this.grpBoxProxySet.Controls.Add(this.txtProxyPort);
			this.grpBoxProxySet.Controls.Add(this.lblProxyPort);
			this.grpBoxProxySet.Controls.Add(this.txtProxyServerAddress);
			this.grpBoxProxySet.Controls.Add(this.lblProxyServerAddress);
			this.grpBoxProxySet.Location = new System.Drawing.Point(3, 3);
			this.grpBoxProxySet.Name = "grpBoxProxySet";
			this.grpBoxProxySet.RectBackColor = System.Drawing.Color.Empty;
			this.grpBoxProxySet.Size = new System.Drawing.Size(512, 124);
			this.grpBoxProxySet.TabIndex = 1;
			this.grpBoxProxySet.TabStop = false;
			this.grpBoxProxySet.Text = "Proxy";
			this.grpBoxProxySet.TitleBorderColor = System.Drawing.Color.Empty;
			this.grpBoxProxySet.TitleRectBackColor = System.Drawing.Color.Empty;
			// 
			// btnTest
			// 
			this.btnTest.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnTest.Location = new System.Drawing.Point(429, 70);
			this.btnTest.Name = "btnTest";
			this.btnTest.Size = new System.Drawing.Size(56, 25);
			this.btnTest.TabIndex = 39;
			this.btnTest.Text = "Test";
			this.btnTest.UseVisualStyleBackColor = true;
			this.btnTest.Click += new System.EventHandler(this.BtnTest_Click);
			// 
			// lblProxyType
			// 
			this.lblProxyType.AutoSize = true;
			this.lblProxyType.Location = new System.Drawing.Point(33, 32);
			this.lblProxyType.Name = "lblProxyType";
			this.lblProxyType.Size = new System.Drawing.Size(38, 19);
			this.lblProxyType.TabIndex = 38;
			this.lblProxyType.Text = "Type:";
			// 
			// cmbProxyType
			// 
			this.cmbProxyType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbProxyType.FormattingEnabled = true;
			this.cmbProxyType.Location = new System.Drawing.Point(73, 29);
			this.cmbProxyType.Name = "cmbProxyType";
			this.cmbProxyType.Size = new System.Drawing.Size(121, 27);
			this.cmbProxyType.TabIndex = 14;
			this.cmbProxyType.SelectedIndexChanged += new System.EventHandler(this.OnProxyTypeChange);
			// 
			// txtProxyPassword
			// 
			this.txtProxyPassword.Location = new System.Drawing.Point(244, 70);
			this.txtProxyPassword.Name = "txtProxyPassword";
			this.txtProxyPassword.Size = new System.Drawing.Size(135, 25);
			this.txtProxyPassword.TabIndex = 11;
			// 
			// lblProxyPassword
			// 
			this.lblProxyPassword.AutoSize = true;
			this.lblProxyPassword.Location = new System.Drawing.Point(204, 73);
			this.lblProxyPassword.Name = "lblProxyPassword";
			this.lblProxyPassword.Size = new System.Drawing.Size(38, 19);
			this.lblProxyPassword.TabIndex = 10;
			this.lblProxyPassword.Text = "Password:";
			// 
			// txtProxyUserName
			// 
			this.txtProxyUserName.Location = new System.Drawing.Point(73, 70);
			this.txtProxyUserName.Name = "txtProxyUserName";
			this.txtProxyUserName.Size = new System.Drawing.Size(121, 25);
			this.txtProxyUserName.TabIndex = 9;
			// 
			// lblProxyUserName
			// 
			this.lblProxyUserName.AutoSize = true;
			this.lblProxyUserName.Location = new System.Drawing.Point(20, 73);
			this.lblProxyUserName.Name = "lblProxyUserName";
			this.lblProxyUserName.Size = new System.Drawing.Size(51, 19);
			this.lblProxyUserName.TabIndex = 8;
			this.lblProxyUserName.Text = "User name:";
			// 
			// txtProxyPort
			// 
			this.txtProxyPort.Location = new System.Drawing.Point(429, 29);
			this.txtProxyPort.Name = "txtProxyPort";
			this.txtProxyPort.Size = new System.Drawing.Size(56, 25);
			this.txtProxyPort.TabIndex = 6;
			// 
			// lblProxyPort
			// 
			this.lblProxyPort.AutoSize = true;
			this.lblProxyPort.Location = new System.Drawing.Point(389, 32);
			this.lblProxyPort.Name = "lblProxyPort";
			this.lblProxyPort.Size = new System.Drawing.Size(38, 19);
			this.lblProxyPort.TabIndex = 5;
			this.lblProxyPort.Text = "Port:";
			// 
			// txtProxyServerAddress
			// 
			this.txtProxyServerAddress.Location = new System.Drawing.Point(244, 29);
			this.txtProxyServerAddress.Name = "txtProxyServerAddress";
			this.txtProxyServerAddress.Size = new System.Drawing.Size(135, 25);
			this.txtProxyServerAddress.TabIndex = 4;
			// 
			// lblProxyServerAddress
			// 
			this.lblProxyServerAddress.AutoSize = true;
			this.lblProxyServerAddress.Location = new System.Drawing.Point(204, 32);
			this.lblProxyServerAddress.Name = "lblProxyServerAddress";
			this.lblProxyServerAddress.Size = new System.Drawing.Size(38, 19);
			this.lblProxyServerAddress.TabIndex = 3;
			this.lblProxyServerAddress.Text = "Server:";
			// 
			// btnOK
			// 
			this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnOK.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.btnOK.DownBack = null;
			this.btnOK.ForeColor = System.Drawing.SystemColors.ControlLight;
			this.btnOK.Location = new System.Drawing.Point(350, 158);
			this.btnOK.MouseBack = null;
			this.btnOK.Name = "btnOK";
			this.btnOK.NormlBack = null;
			this.btnOK.Size = new System.Drawing.Size(82, 32);
			this.btnOK.TabIndex = 37;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.BtnOK_Click);
			// 
			// ProxySet
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(526, 222);
			this.Controls.Add(this.panelMain);
			this.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProxySet";
			this.Text = "Proxy Settings";
			this.Load += new System.EventHandler(this.ProxySet_Load);
			this.panelMain.ResumeLayout(false);
			this.grpBoxProxySet.ResumeLayout(false);
			this.grpBoxProxySet.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
