/*
 * Declares a single-method plugin contract that maps page HTML plus three context strings to one
 * string.
 */
namespace Lorvarix.Plugin
{
    public interface IFilter
    {
        string ParseHtml(string searchengineCode, string url, string extionInfo, string htmlCode);
    }
}
