using System.Drawing;

namespace CCWin
{
    /// <summary>
    /// 背景绘制完成时的事件数据.
    /// </summary>
    public class BackEventArgs
    {
        /// <summary>
        /// Both images are held by reference only. Disposing them is left to the code that created
        /// them.
        /// </summary>
        private Image beforeBack;

        private Image afterBack;

        /// <summary>
        /// 背景图渲染之前的背景图.
        /// </summary>
        public Image BeforeBack
        {
            get { return beforeBack; }
        }

        /// <summary>
        /// 背景图渲染之后的背景图.
        /// </summary>
        public Image AfterBack
        {
            get { return afterBack; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public BackEventArgs(Image beforeBack, Image afterBack)
        {
            this.beforeBack = beforeBack;
            this.afterBack = afterBack;
        }
    }
}
