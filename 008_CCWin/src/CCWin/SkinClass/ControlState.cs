namespace CCWin.SkinClass
{
    /// <summary>
    /// 控件的状态: which of a control's state images is drawn.
    /// </summary>
    public enum ControlState
    {
        Normal,
        Hover,
        Pressed,
        Focused
    }

    /// <summary>
    /// 圆角的位置
    /// </summary>
    public enum RoundStyle
    {
        None,
        All,
        Left,
        Right,
        Top,
        Bottom
    }
}
