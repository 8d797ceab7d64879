using SevenZip;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SetupWizard
{
    internal class ExtractHelper
    {
        /// <summary>
        /// Dispatch an extracting process.
        /// </summary>
        public event EventHandler<ProgressEventArgs> Extracting;
        /// <summary>
        /// Dispatch an event when extracted completed.
        /// </summary>
        public event EventHandler<EventArgs> ExtractionFinished;
        /// <summary>
        /// Get or set an indicator that indicating whether the application 
        /// should be placed in desktop.
        /// </summary>
        public bool InDesktop { get; set; }
        /// <summary>
        /// Get or set an indicator that indicating whether the application should be placed in Start Menu.
        /// </summary>
        public bool InStartMenu { get; set; }
        /// <summary>
        /// Get or set a value indicating whether the application should be installed as a service.
        /// </summary>
        public bool InService { get; set; }
        /// <summary>
        /// Get the list of the files that should be ignored.
        /// </summary>
        private List<string> IgnoreList;
        /// <summary>
        /// Get or set the directory path used to extract source files.
        /// </summary>
        private string BasePath;
        /// <summary>
        /// Get or set the 7Z File stream.
        /// </summary>
        private Stream PackageStream;
        /// <summary>
        /// Create a new instance.
        /// </summary>
        /// <param name="basePath"></param>
        public ExtractHelper(string basePath)
        {
            BasePath = Path.Combine(basePath, "");
            // Construction already has side effects: it reads the ignore list and may create
            // BasePath and write 7z.dll there.
            PrepareThings();
        }
        /// <summary>
        /// Start the decompress process.
        /// </summary>
        public void Extract()
        {
            // Must run before the extractor is created. It points at the library the constructor
            // just wrote.
            SevenZipBase.SetLibraryPath(Path.Combine(BasePath, "7z.dll"));
            // Kept in a field so ext_ExtractionFinished can dispose it after the asynchronous
            // extraction ends.
            var ext = new SevenZipExtractor(PackageStream = new MemoryStream(Package.LorvarixSEO, false));
            #region Event handler
            if (Extracting != null)
            {
                ext.Extracting += Extracting;
            }
            if (ExtractionFinished != null)
            {
                ext.ExtractionFinished += this.ExtractionFinished;
            }
            // Added after the caller's handler, so that handler runs before the stream is
            // disposed.
            ext.ExtractionFinished += ext_ExtractionFinished;
            #endregion
            List<int> indexList = new List<int>(ext.ArchiveFileData.Count);
            foreach (ArchiveFileInfo info in ext.ArchiveFileData)
            {
                bool ignore = false;
                foreach (string s in IgnoreList)
                {
                    // Matching is by substring, and it applies only when the file already exists
                    // in the target. On a fresh install every entry is extracted, and "config.ini"
                    // also matches "sub/config.ini".
                    if (info.FileName.Contains(s)
                        && File.Exists(Path.Combine(BasePath, info.FileName)))
                    {
                        ignore = true;
                        break;
                    }
                }
                if (!ignore)
                {
                    indexList.Add(info.Index);
                }
            }
            // Returns at once. Files are written in the background, and the Extracting and
            // ExtractionFinished handlers attached above report progress and the end.
            ext.BeginExtractFiles(BasePath, indexList.ToArray());
        }
        private void ext_ExtractionFinished(object sender, EventArgs e)
        {
            PackageStream.Dispose();
            PackageStream = null;
        }
        /// <summary>
        /// Get all files and directories ready for the extracting.
        /// </summary>
        private void PrepareThings()
        {
            XmlHelper.GetIgnoreList(Package.FileList, out IgnoreList);
            ExtractLibrary();
        }
        /// <summary>
        /// Extract the 7Z.dll first.
        /// </summary>
        private void ExtractLibrary()
        {
            string libPath = Path.Combine(BasePath, "7z.dll");
            if (File.Exists(libPath))
            {
                FileInfo fi = new FileInfo(libPath);
                // IntPtr.Size of 4 means a 32-bit process. An existing library is kept only when
                // its size equals the embedded copy for the current bitness. Any other size is
                // overwritten below.
                if (IntPtr.Size == 4 && fi.Length == Package._7z.Length)
                {
                    return;
                }
                else if (IntPtr.Size != 4 && fi.Length == Package._7z64.Length)
                {
                    return;
                }
            }
            if (!Directory.Exists(BasePath))
            {
                Directory.CreateDirectory(BasePath);
            }
            // FileMode.Create truncates a library of the wrong size rather than appending to it.
            using (FileStream fs = new FileStream(libPath, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                if (IntPtr.Size == 4)
                {
                    fs.Write(Package._7z, 0, Package._7z.Length);
                }
                else
                {
                    fs.Write(Package._7z64, 0, Package._7z64.Length);
                }
                fs.Flush();
            }
        }
    }
}
