/*
 * Builds SMTP settings by copying the email values from ServerConfig at construction. The password
 * is used as stored when ConsoleHelper.Debug is set, and is otherwise passed through
 * PublicSecurity.DesDecrypt.
 */
using Lorvarix.Common.Security;
using Lorvarix.Configuration;

namespace Lorvarix.Data.Model.Common
{
    public class EmailSmtpConfig
    {
        private string smtp_server;

        public string SmtpServer
        {
            get { return smtp_server; }
            set { smtp_server = value; }
        }

        /// <summary>
        /// The port is held as a string exactly as ServerConfig returns it, with no parsing or
        /// range check here.
        /// </summary>
        private string smtp_port;
        public string SmtpPort
        {
            get { return smtp_port; }
            set { smtp_port = value; }
        }

        private string smtp_user;
        public string SmtpUser
        {
            get { return smtp_user; }
            set { smtp_user = value; }
        }

        private string smtp_pwd;
        public string SmtpUserPwd
        {
            get { return smtp_pwd; }
            set { smtp_pwd = value; }
        }

        private string smtp_display_user;
        public string SmtpDisplayUser
        {
            get { return smtp_display_user; }
            set { smtp_display_user = value; }
        }

        
        /// <summary>
        /// Each new instance reads ServerConfig again, and the public setters can overwrite any
        /// value afterwards.
        /// </summary>
        public EmailSmtpConfig() 
        {
            this.SmtpServer = ServerConfig.EmailSmtp;
            this.SmtpPort = ServerConfig.EmailSmtpPort;
            this.SmtpUser = ServerConfig.EmailSmtpUser;
            if (ConsoleHelper.Debug)
            {
                this.SmtpUserPwd = ServerConfig.EmailSmtpUserPwd;
            }
            else
            {
                this.SmtpUserPwd = PublicSecurity.DesDecrypt(ServerConfig.EmailSmtpUserPwd);
            }
            // The display name is copied whichever branch was taken above.
            this.SmtpDisplayUser = ServerConfig.EmailSmtpDisplayUser;
        }
    }
}
