/*
 * Holds shared colors as static fields; they are not readonly, so any reassignment changes the
 * color every later reader gets.
 */
using System.Drawing;
namespace WinCommon.CommonControl.DataGridView
{
    public class DataGridViewColor
    {
        /// <summary>
        /// The three-argument FromArgb yields a fully opaque color.
        /// </summary>
        public static Color LinkColor = Color.FromArgb(33, 141, 229);
        public static Color DisableSiteColor = Color.Gray;
        public static Color MustAuthSiteColor = Color.Red;
        public static Color UserUnableInputTextForeColor = Color.Gray;
    }
}
