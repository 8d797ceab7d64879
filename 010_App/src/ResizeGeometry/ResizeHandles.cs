using System.Drawing;
using System.Runtime.CompilerServices;

namespace ResizeGeometry
{
	/// <summary>
	/// Edge bars are 6 pixels thick and corner squares are 12, so each corner overlaps the ends of
	/// the two bars that meet there.
	/// </summary>
	internal struct ResizeHandles
	{
		private Rectangle bounds;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ResizeHandles(Rectangle d)
		{
			this.bounds = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public Rectangle Bounds()
		{
			return this.bounds;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public Rectangle BottomBar()
		{
			Rectangle result = this.Bounds();
			// Bottom is Y + Height. For Y=0 and Height=100 the bar gets Y=95 and spans rows 95 to
			// 100.
			result.Y = result.Bottom - 6 + 1;
			result.Height = 6;
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public Rectangle BottomRightCorner()
		{
			Rectangle result = this.Bounds();
			result.Y = result.Bottom - 12 + 1;
			result.Height = 12;
			// This uses the same offset as the bottom edge: for X=0 and Width=200 the square
			// starts at X=189.
			result.X = result.Right - 12 + 1;
			result.Width = 12;
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public Rectangle TopBar()
		{
			Rectangle result = this.Bounds();
			// The bar keeps the full width and the original top; only the thickness changes.
			result.Height = 6;
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public Rectangle TopRightCorner()
		{
			Rectangle result = this.Bounds();
			result.Height = 12;
			result.X = result.Right - 12 + 1;
			result.Width = 12;
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public Rectangle LeftBar()
		{
			Rectangle result = this.Bounds();
			result.Width = 6;
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public Rectangle BottomLeftCorner()
		{
			Rectangle result = this.Bounds();
			result.Width = 12;
			result.Y = result.Bottom - 12 + 1;
			result.Height = 12;
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public Rectangle RightBar()
		{
			Rectangle result = this.Bounds();
			result.X = result.Right - 6 + 1;
			result.Width = 6;
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public Rectangle TopLeftCorner()
		{
			Rectangle result = this.Bounds();
			result.Width = 12;
			result.Height = 12;
			return result;
		}
	}
}
