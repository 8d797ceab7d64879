using System.IO;
using Lorvarix.Data.DataUtil;

namespace Lorvarix.SEO
{
    /// <summary>运行环境: prepares what the program needs on disk before it starts.</summary>
    public static class RunTimeTool
    {
        /// <summary>Makes sure the data folder of the local stores and settings exists.</summary>
        public static void ReleaseResource()
        {
            Directory.CreateDirectory(FileDB.SaveDirectory);
        }
    }
}
