/*
 * Lists the four HTTP request methods the weblog model distinguishes.
 */
namespace Lorvarix.Data.Model.WebLog
{
    public enum HttpRequestMethod
    {
        GET, POST, PUT, DELETE
    }
}
