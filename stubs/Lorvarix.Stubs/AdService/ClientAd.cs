// Stand-in for the ad service of the main window (text and picture ads, the banner picture): an
// ad service is not rebuilt, so it has no ads to show.
using System.Collections.Generic;
using System.Drawing;

namespace Lorvarix.Data.BLL
{
    public class ClientAdInfo
    {
        public string AdName { get; set; }
        public string AdHref { get; set; }
        public string AdPicPath { get; set; }
    }

    public static class ClientAdHelper
    {
        public static List<ClientAdInfo> GetClientAdList(string position)
        {
            return new List<ClientAdInfo>();
        }

        public static string GetAdImgFilePath(string picPath)
        {
            return "";
        }
    }
}

namespace Lorvarix.Data.DAL.Common
{
    public static class MService
    {
        /// <summary>The ad picture under the window; none.</summary>
        public static Image GetWoefficient_org()
        {
            return null;
        }
    }
}
