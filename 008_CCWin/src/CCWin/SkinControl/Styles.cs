namespace CCWin.SkinControl
{
    /// <summary>
    /// 按钮的绘制方式: Img draws the state images, Draw fills with BaseColor, None leaves the
    /// standard look.
    /// </summary>
    public enum DrawStyle
    {
        None,
        Img,
        Draw
    }

    /// <summary>
    /// 艺术字样式
    /// </summary>
    public enum ArtTextStyle
    {
        None,
        Border,
        Relievo,
        Forme
    }
}

namespace CCWin
{
    /// <summary>
    /// 窗体拖动方式
    /// </summary>
    public enum MobileStyle
    {
        None,
        TitleMobile,
        Mobile
    }

    /// <summary>
    /// 标题特效
    /// </summary>
    public enum TitleType
    {
        None,
        EffectTitle
    }
}
