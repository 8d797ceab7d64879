using System.Runtime.CompilerServices;

namespace MonitorHost
{
    #region Partial Class KeywordMonitorService

    /// <summary>
    /// Class KeywordMonitorService.
    /// </summary>
    internal partial class MonitorService
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 初始化组件
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ServiceName = "KeywordMonitorService";
        }
    }

    #endregion
}
