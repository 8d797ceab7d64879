/*
 * Derives resize hit zones for a window from one rectangle: 6-pixel strips along each edge and
 * 12-pixel squares at each corner. Each property copies the stored bounds and narrows the copy, so
 * the struct never changes and every zone is recomputed on each read.
 */
using System.Drawing;

namespace Layout
{
	internal struct EdgeRegion
	{
		private Rectangle bounds;

		public Rectangle Bounds => bounds;

		public Rectangle Bottom
		{
			get
			{
				Rectangle result = Bounds;
				// For bounds 0,0,100,80 the strip gets Y = 80 - 6 + 1 = 75 and height 6.
				result.Y = result.Bottom - 6 + 1;
				result.Height = 6;
				return result;
			}
		}

		public Rectangle BottomRight
		{
			get
			{
				Rectangle result = Bounds;
				result.Y = result.Bottom - 12 + 1;
				result.Height = 12;
				result.X = result.Right - 12 + 1;
				result.Width = 12;
				return result;
			}
		}

		public Rectangle Top
		{
			get
			{
				Rectangle result = Bounds;
				// Top and Left keep the bounds' origin and only shrink one dimension.
				result.Height = 6;
				return result;
			}
		}

		public Rectangle TopRight
		{
			get
			{
				Rectangle result = Bounds;
				result.Height = 12;
				result.X = result.Right - 12 + 1;
				result.Width = 12;
				return result;
			}
		}

		public Rectangle Left
		{
			get
			{
				Rectangle result = Bounds;
				result.Width = 6;
				return result;
			}
		}

		public Rectangle BottomLeft
		{
			get
			{
				Rectangle result = Bounds;
				result.Width = 12;
				result.Y = result.Bottom - 12 + 1;
				result.Height = 12;
				return result;
			}
		}

		public Rectangle Right
		{
			get
			{
				Rectangle result = Bounds;
				result.X = result.Right - 6 + 1;
				result.Width = 6;
				return result;
			}
		}

		public Rectangle TopLeft
		{
			get
			{
				Rectangle result = Bounds;
				result.Width = 12;
				result.Height = 12;
				return result;
			}
		}

		public EdgeRegion(Rectangle bounds)
		{
			this.bounds = bounds;
		}
	}
}
