using System.Collections.Generic;
using System.Windows.Forms;

namespace Lorvarix.LinkExchange.Common
{
    /// <summary>
    /// 绑定控件帮助类
    /// </summary>
    public sealed class BindControlHelper
    {
        /// <summary>
        /// 绑定ComboBox控件数据源
        /// </summary>
        /// <typeparam name="T">元素类型</typeparam>
        /// <param name="control">ComboBox控件</param>
        /// <param name="list">数据列表</param>
        /// <param name="valueMember">值成员</param>
        /// <param name="displayMember">显示成员</param>
        public static void BindComboxBox<T>(ComboBox control, IList<T> list, string valueMember, string displayMember)
        {
            // DataSource is assigned first. ValueMember and DisplayMember must name properties of
            // T, or binding fails when they are set.
            control.DataSource = list;
            control.ValueMember = valueMember;
            control.DisplayMember = displayMember;
        }
    }
}
