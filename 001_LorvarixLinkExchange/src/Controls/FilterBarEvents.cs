/*
 * Declares the events the filter bar raises for a keyword search, a chosen site index and a site
 * type, the sides an inner shadow is drawn on, and the grid header checkbox click.
 */
using System;
using Lorvarix.LinkExchange.Common;

namespace Lorvarix.LinkExchange.Controls
{
    public delegate void KeywordSearchHandler(object sender, KeywordSearchEventArgs e);

    public delegate void SiteSelectedHandler(object sender, SiteSelectedEventArgs e);

    public delegate void SiteTypeSelectedHandler(object sender, SiteTypeSelectedEventArgs e);

    public class KeywordSearchEventArgs : EventArgs
    {
        public string Keyword { get; set; }
    }

    public class SiteSelectedEventArgs : EventArgs
    {
        public int SelectedIndex { get; set; }
    }

    public class SiteTypeSelectedEventArgs : EventArgs
    {
        public SiteTypeEnum SiteType { get; set; }
    }

    /// <summary>
    /// 内阴影方向
    /// </summary>
    [Flags]
    public enum ShadowAlign
    {
        /// <summary>
        /// Flag values, so sides combine, e.g. Top | Left is 3.
        /// </summary>
        None = 0,
        Top = 1,
        Left = 2,
        Right = 4,
        Bottom = 8
    }
}

namespace Lorvarix.LinkExchange.Controls.DataGridView
{
    /// <summary>The header checkbox was clicked; the new state.</summary>
    public delegate void CheckBoxClickedHandler(bool state);
}
