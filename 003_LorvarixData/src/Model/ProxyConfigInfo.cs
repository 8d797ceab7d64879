namespace Lorvarix.Data.Model
{
    /// <summary>
    /// 代理设置: how the program reaches the network (Instance is the current setting).
    /// </summary>
    public class ProxyConfigInfo
    {
        private static ProxyConfigInfo instance;

        /// <summary>The stored setting, read once.</summary>
        public static ProxyConfigInfo Instance
        {
            get
            {
                if (instance == null)
                {
                    string err = "";
                    instance = new DAL.ProxyConfigDAL().GetProxyConfigInfo(ref err);
                }
                return instance;
            }
        }

        public ProxyType ProxyType { get; set; } = ProxyType.None;

        public string ProxyServerAddress { get; set; } = "";

        public string ProxyPort { get; set; } = "";

        public bool IsProxyCredentials { get; set; }

        public string ProxyUserName { get; set; } = "";

        public string ProxyPassword { get; set; } = "";
    }
}
