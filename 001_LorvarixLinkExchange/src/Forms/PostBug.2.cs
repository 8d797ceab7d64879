/*
 * Collects a feedback title and body, validates them, and posts them to a web API without blocking
 * the UI. Clicking OK runs ButtonOk, which calls validate, disables the OK button and starts
 * PostLogMsg on a thread-pool thread through HandlerLogMsg.BeginInvoke. PostLogMsg calls PostLog,
 * queues a result message on the UI thread, and calls SetControlState. SetControlState moves
 * itself back to the UI thread to re-enable OK, and it closes the form only when the post
 * succeeds.
 */
using System;
using System.Windows.Forms;
using CCWin.SkinControl;
using Lorvarix.Data.Model;
using Lorvarix.Utility;
using Lorvarix.SEO.ControlHelper;

namespace Lorvarix.LinkExchange.Forms
{
    public partial class PostBug : CCWin.CCSkinMain
    {
        #region 构造函数

        public PostBug()
        {
            InitializeComponent();

            // Skinning comes after InitializeComponent because the buttons passed here are created
            // there.
            Common.SkinHelper.SetSkin(this);
            Common.SkinHelper.SetButtonSkin(new SkinButton[] { m_btn_cancel, m_btn_ok });
        }

        #endregion

        #region 公共属性

        string selectedFun;
        public string SelectedFun
        {
            get { return selectedFun; }
            set { selectedFun = value; }
        }

        #endregion

        #region 私有事件处理

        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 加载窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PostBug_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 提交信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btn_ok_Click(object sender, EventArgs e)
        {
            ButtonOk();
        }

        /// <summary>
        /// 验证并异步提交反馈信息
        /// </summary>
        private void ButtonOk()
        {
            // A failed check returns before the button is disabled, so nothing is sent and the
            // user can edit and retry.
            if (this.validate() == false)
                return;
            // The button is disabled before the post is queued, so a second click cannot start a
            // second post; it stays disabled until PostLogMsg reports back.
            this.SetControlState(false, false);

            /*********************记录日志……******************************/

            //发送至App Log服务端

            string UserQQ = LoginInfo.CurrentUser.UserQQ.Length > 0 ? LoginInfo.CurrentUser.UserQQ : "";

            // Delegate BeginInvoke runs PostLogMsg on a thread-pool thread, and ButtonOk returns
            // at once.
            HandlerLogMsg LogPostMsg
                = new HandlerLogMsg(this.PostLogMsg);
            // 异步
            LogPostMsg.BeginInvoke(LoginInfo.CurrentUser.UserName,
                "爱链工具", txt_title.Text.Trim(),
                txt_content.Text.Trim(), UserQQ, null, null);
        }

        /// <summary>
        /// 是否验证通过
        /// </summary>
        /// <returns></returns>
        private bool validate()
        {
            // The checks run in order: empty title, empty content, title over 120, then content
            // over 2500. The first failure stops validation.
            if (ControlValidate.TextIsEmpty(txt_title, "反馈主题"))
                return false;

            if (ControlValidate.TextIsEmpty(txt_content, "反馈内容"))
                return false;

            // 反馈主题限制最大长度为120
            if (ControlValidate.TextIsMoreThanMaxLength(txt_title, "反馈主题", 120))
                return false;

            if (ControlValidate.TextIsMoreThanMaxLength(txt_content, "反馈内容", 2500))
                return false;

            return true;
        }

        /// <summary>
        /// 提交信息App Log详细信息服务器端
        /// </summary>
        /// <returns></returns>
        private void PostLogMsg(string userID, string softFun, string title, string logMsg, string contactInfo)
        {
            bool postlog;

            // This runs on the worker thread. On false the form stays open with OK re-enabled, so
            // the user can resend.
            postlog = Lorvarix.Utility.WebApiAction.UserAdvice_AppLogPost.PostLog(userID,
                "爱链工具软件", title,
                softFun, logMsg, contactInfo);

            if (postlog == false)
            {
                // The form's BeginInvoke queues the message box on the UI thread without making
                // this worker wait.
                this.BeginInvoke(new ErrMsgControllor.ShowMsgDelegate(ErrMsgControllor.ShowMsg), new object[] { "反馈信息失败" });
                SetControlState(true, false);
            }
            else
            {
                this.BeginInvoke(new ErrMsgControllor.ShowMsgDelegate(ErrMsgControllor.ShowMsg), new object[] { "反馈信息成功" });
                SetControlState(true, true);
            }

            return;
        }

        /// <summary>
        /// 设置控件的状态为指定状态
        /// </summary>
        /// <param name="isEnable"></param>
        private void SetControlState(bool isEnable, bool isCloseForm)
        {
            // This is called from the UI thread by ButtonOk and from the worker by PostLogMsg. Off
            // the UI thread, Invoke calls it again on the UI thread, which then takes the else
            // branch.
            if (this.m_btn_ok.InvokeRequired == true)
            {
                this.Invoke(new OnSetControlState(this.SetControlState), isEnable, isCloseForm);
            }
            else
            {
                this.m_btn_ok.Enabled = isEnable;

                if (isCloseForm == true)
                {
                    this.Close();
                }
            }
        }
        /// <summary>
        /// 委托
        /// </summary>
        /// <param name="isEnable"></param>
        private delegate void OnSetControlState(bool isEnable, bool isCloseForm);

        #endregion

        /// <summary>
        /// Its signature matches PostLogMsg, so BeginInvoke can carry the five arguments to the
        /// worker thread.
        /// </summary>
        delegate void HandlerLogMsg(string userID, string softFun, string title, string logMsg, string contactInfo);

        /// <summary>
        /// The designer attaches this handler to txt_content's KeyDown as well.
        /// </summary>
        private void txt_title_KeyDown(object sender, KeyEventArgs e)
        {
            // 支持Ctrl+A全选
            KeyBoardHelper.SelectAll(sender, e);
        }
    }
}
