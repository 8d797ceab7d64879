using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Lorvarix.LinkExchange.Common;

namespace Lorvarix.LinkExchange.Forms
{
    public partial class DownLinkReason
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.txtReasonText = new System.Windows.Forms.TextBox();
            this.btnActing = new CCWin.SkinControl.SkinButton();
            this.btnCancel = new CCWin.SkinControl.SkinButton();
            this.lblReasonText = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtReasonText
            // 
            this.txtReasonText.Location = new System.Drawing.Point(96, 9);
            this.txtReasonText.Multiline = true;
            this.txtReasonText.Name = "txtReasonText";
            this.txtReasonText.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtReasonText.Size = new System.Drawing.Size(310, 152);
            this.txtReasonText.TabIndex = 58;
            this.txtReasonText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // btnActing
            // 
            this.btnActing.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnActing.DownBack = null;
            this.btnActing.Location = new System.Drawing.Point(122, 170);
            this.btnActing.MouseBack = null;
            this.btnActing.Name = "btnActing";
            this.btnActing.NormlBack = null;
            this.btnActing.Size = new System.Drawing.Size(75, 23);
            this.btnActing.TabIndex = 57;
            this.btnActing.Text = "申请撤销";
            this.btnActing.UseVisualStyleBackColor = true;
            this.btnActing.Click += new System.EventHandler(this.btnActing_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnCancel.DownBack = null;
            this.btnCancel.Location = new System.Drawing.Point(242, 170);
            this.btnCancel.MouseBack = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormlBack = null;
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 56;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblReasonText
            // 
            this.lblReasonText.AutoSize = true;
            this.lblReasonText.Location = new System.Drawing.Point(27, 78);
            this.lblReasonText.Name = "lblReasonText";
            this.lblReasonText.Size = new System.Drawing.Size(65, 12);
            this.lblReasonText.TabIndex = 55;
            this.lblReasonText.Text = "撤销理由：";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.panel1.Controls.Add(this.lblReasonText);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnActing);
            this.panel1.Controls.Add(this.txtReasonText);
            this.panel1.Location = new System.Drawing.Point(1, 28);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(439, 202);
            this.panel1.TabIndex = 59;
            // 
            // DownLinkReason
            // 
            this.ClientSize = new System.Drawing.Size(441, 231);
            this.Controls.Add(this.panel1);
            this.Name = "DownLinkReason";
            this.Text = "申请撤销理由";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox txtReasonText;
        private CCWin.SkinControl.SkinButton btnActing;
        private CCWin.SkinControl.SkinButton btnCancel;
        private Label lblReasonText;
        private Panel panel1;
    }
}
