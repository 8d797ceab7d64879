/*
 * Draws a fixed 18 by 16 pixel mail icon and, while HasNew is set, a small red dot in its
 * top-right corner. Bounds requests are overridden to that size, the background is never painted,
 * and setting HasNew queues the repaint that adds or removes the dot.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using SkinResource;


namespace Lorvarix.LinkExchange.Controls
{
	public class MessageTips:UserControl
	{
		/// <summary>
		/// SetBoundsCore applies this size on every call, whatever size the caller or designer asks
		/// for.
		/// </summary>
		readonly Size BDS = new Size (18,16);

		private System.ComponentModel.IContainer components;

		[EditorBrowsable(EditorBrowsableState.Never),Browsable(false)]
		public override DockStyle Dock
		{
			get
			{
				return base.Dock;
			}
		}
		protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
		{
			base.SetBoundsCore(x, y, BDS.Width, BDS.Height, BoundsSpecified.None);
		}

		bool hasNew=false;

		[DefaultValue(false),Browsable(true),Description("新消息标识")]
		public bool HasNew
		{
			get
			{
				return hasNew;
			}
			set
			{
				hasNew=value;
				// Passes an unpainted Graphics to the empty background override before the repaint
				// is queued; the Graphics is disposed once the call returns.
				using (Graphics bg = this.CreateGraphics())
					this.OnPaintBackground(new PaintEventArgs(bg, this.ClientRectangle));
				this.Invalidate(false);
			}
		}

		public MessageTips()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams createParams = base.CreateParams;
				// Adds an extended window style bit to the parameters used when the window handle
				// is created.
				createParams.ExStyle |=32; 
				return createParams;

			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g;

			g = e.Graphics;

			g.DrawImageUnscaled(SkinResource.LinkExchange.mail, 0, 0); 

			if (HasNew)
			{
				g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
				// With the forced width of 18, the dot spans x 11 to 16 and y 0 to 5, which leaves
				// one pixel before the right edge.
				g.FillEllipse(Brushes.Red, new Rectangle(this.Width-7 , 0 , 6,6));
			}
		}
		protected override void OnPaintBackground(PaintEventArgs e)
		{
		}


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
		#region Component Designer generated code
		/// <summary>Required method for Designer support - do not modify</summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
