using System.Drawing;

/// <summary>
/// Grip strips derived from the stored rectangle: edges are 6 pixels thick, corners 12 by 12.
/// </summary>
internal struct RectangleLayout
{
    private System.Drawing.Rectangle widthDragRect;
    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="d">传入的矩形</param>
    public RectangleLayout(System.Drawing.Rectangle d)
    {
        this.widthDragRect = d;
    }

    /// <summary>
    /// 该属性用于获取 传入的矩形
    /// </summary>
    public System.Drawing.Rectangle Bounds
    {
        get
        {
            return this.widthDragRect;
        }
    }

    /// <summary>
    /// 该属性用于获取 用户按住鼠标拖动窗口 设置的底部边缘区域
    /// </summary>
    public System.Drawing.Rectangle BottomEdge
    {
        get
        {
            // Example: Bounds (0, 0, 100, 80) has Bottom 80, so the strip starts at Y 75 and spans
            // 6 rows.
            System.Drawing.Rectangle result = this.Bounds;
            //向下偏移
            result.Y = result.Bottom - 6 + 1;
            //设置高度
            result.Height = 6;
            return result;
        }
    }

    /// <summary>
    /// 该属性用于获取 用户按住鼠标拖动窗口 设置的右下角区域
    /// </summary>
	public System.Drawing.Rectangle BottomRightCorner
	{
		get
		{
			// Reads Bottom and Right before overwriting Height and Width. X comes from Right, so it
			// meets the right edge for any Bounds.X.
			System.Drawing.Rectangle result = this.Bounds;
			result.Y = result.Bottom - 12 + 1;
			result.Height = 12;
			result.X = result.Right - 12 + 1;
			result.Width = 12;
			return result;
		}
	}

    /// <summary>
    /// 该属性用于获取 用户按住鼠标拖动窗口 设置的顶部边缘区域
    /// </summary>
	public System.Drawing.Rectangle TopEdge
	{
		get
		{
			System.Drawing.Rectangle result = this.Bounds;
			result.Height = 6;
			return result;
		}
	}

    /// <summary>
    /// 该属性用于获取 用户按住鼠标拖动窗口 设置的右上角区域
    /// </summary>
	public System.Drawing.Rectangle TopRightCorner
	{
		get
		{
			System.Drawing.Rectangle result = this.Bounds;
			result.Height = 12;
			result.X = result.Right - 12 + 1;
			result.Width = 12;
			return result;
		}
	}

    /// <summary>
    /// 该属性用于获取 用户按住鼠标拖动窗口 设置的左边缘区域
    /// </summary>
	public System.Drawing.Rectangle LeftEdge
	{
		get
		{
			System.Drawing.Rectangle result = this.Bounds;
			result.Width = 6;
			return result;
		}
	}

    /// <summary>
    /// 该属性用于获取 用户按住鼠标拖动窗口 设置的左下角区域
    /// </summary>
	public System.Drawing.Rectangle BottomLeftCorner
	{
		get
		{
			System.Drawing.Rectangle result = this.Bounds;
			result.Width = 12;
			// Y comes from Bottom before Height is set to 12, and meets the bottom for any
			// Bounds.Y.
			result.Y = result.Bottom - 12 + 1;
			result.Height = 12;
			return result;
		}
	}

    /// <summary>
    /// 该属性用于获取 用户按住鼠标拖动窗口 设置的右边缘区域
    /// </summary>
	public System.Drawing.Rectangle RightEdge
	{
		get
		{
			System.Drawing.Rectangle result = this.Bounds;
			result.X = result.Right - 6 + 1;
			result.Width = 6;
			return result;
		}
	}

    /// <summary>
    /// 该属性用于获取 用户按住鼠标拖动窗口 设置的左上角区域
    /// </summary>
    public System.Drawing.Rectangle TopLeftCorner
    {
        get
        {
            System.Drawing.Rectangle result = this.Bounds;
            result.Width = 12;
            result.Height = 12;
            return result;
        }
    }
}
