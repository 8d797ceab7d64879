/*
 * A text box that can check its own input when focus leaves it. With DataType set to Number,
 * non-blank text that does not parse as a long shows Tips in a message box titled TipsTitle. Focus
 * then returns to the box and the text is selected for correction.
 */
using System.Windows.Forms;
using System.ComponentModel;
using Lorvarix.LinkExchange.Common;


namespace Lorvarix.LinkExchange.Controls
{
	public class TextBoxEx:TextBox
	{
		private TextBoxExDataEnum dataType;

		private System.ComponentModel.IContainer components;

		[DefaultValue(TextBoxExDataEnum.Character),Browsable(true)]
		public TextBoxExDataEnum DataType
		{
			get
			{
				return dataType;
			}
			set
			{
				dataType=value;
			}
		}

		string tipsTitle;

		[Browsable(true)]
		public string TipsTitle
		{
			get
			{
				return tipsTitle;
			}
			set
			{
				tipsTitle=value;
			}
		}

		string tips;

		[Browsable(true)]
		public string Tips
		{
			get
			{
				return tips;
			}
			set
			{
				tips=value;
			}
		}

		public TextBoxEx()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		protected override void OnLeave(System.EventArgs e)
		{
			base.OnLeave(e);
			switch(DataType)
			{
				case TextBoxExDataEnum.Number:
					// Blank or whitespace-only text passes, so the field may be left empty.
					if(this.Text.Trim().Length>0)
					{
						long tempLong;
						// The untrimmed text is parsed. Input such as "12a", or a value beyond the
						// long range, fails and sends focus back here.
						if(!long.TryParse(this.Text,out tempLong))
						{
							MessageBox.Show(this , Tips , TipsTitle ,MessageBoxButtons.OK ,MessageBoxIcon.Asterisk);
							this.Focus();
							this.SelectAll();
						}
					}
					break;
			}
		}
		#region Clean up any resources being used
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		/// <summary>Required method for Designer support - do not modify</summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
