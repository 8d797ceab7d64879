/*
 * Exposes a single compile-time string constant, "api", for other code.
 */
namespace Lorvarix.ProxyClient.MsgController
{
    public class MsgTag
    {
        /// <summary>
        /// Being const, this value is copied into callers when they compile.
        /// </summary>
        public const string FromHttpApi = "api";
    }
}
