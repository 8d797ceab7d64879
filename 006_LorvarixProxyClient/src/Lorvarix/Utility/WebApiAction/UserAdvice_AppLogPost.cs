using Lorvarix.Utility.LinkExchange.Api;

namespace Lorvarix.Utility.WebApiAction
{
    /// <summary>
    /// 用户反馈/日志上报: posts feedback or an error report to the service.
    /// </summary>
    public static class UserAdvice_AppLogPost
    {
        public static bool PostLog(string userName, string softName, string title, string softFun, string content, string contact)
        {
            return ApiClient.Post<bool>("UserAdvice/PostLog", new
            {
                UserName = userName,
                SoftName = softName,
                Title = title,
                SoftFun = softFun,
                Content = content,
                Contact = contact
            });
        }
    }
}
