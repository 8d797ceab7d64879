using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;

/// <summary>
/// Helper for xml operation.
/// </summary>
internal class XmlHelper
{
    public static List<string> GetExeFileList()
    {
        List<string> result = new List<string>();
        List<string> fileList = ReadFileList();
        foreach (string s in fileList)
        {
            FileInfo fi = new FileInfo(s);
            // The extension test is case-sensitive, so ".EXE" is not matched, while the
            // installutil.exe name test ignores case.
            if (fi.Extension == ".exe" && !fi.Name.Equals("installutil.exe", StringComparison.CurrentCultureIgnoreCase))
            {
                result.Add(s);
            }
        }
        return result;
    }
    /// <summary>
    /// Get all files in current package.
    /// </summary>
    /// <returns></returns>
    public static List<string> ReadFileList()
    {
        return GetList("//Contain/File");
    }
    /// <summary>
    /// Get all directories in current package.
    /// </summary>
    /// <returns></returns>
    public static List<string> ReadDirList()
    {
        return GetList("//Contain/Directory");
    }
    /// <summary>
    /// Read the list by a specified xPath
    /// </summary>
    /// <param name="xPath"></param>
    /// <returns></returns>
    public static List<string> GetList(string xPath)
    {
        List<string> lsSource = new List<string>();
        XmlDocument doc = new XmlDocument();
        // The manifest is parsed again on every call; nothing is cached.
        doc.LoadXml(SetupWizard.Package.FileList);
        XmlNodeList nodes = doc.SelectNodes(xPath);
        foreach (XmlNode node in nodes)
        {
            // Every matched node needs a "name" attribute, or the indexer returns null and reading
            // Value throws.
            lsSource.Add(node.Attributes["name"].Value);
        }
        return lsSource;
    }
    public static void GetIgnoreList(string xml, out List<string> igList)
    {
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(xml);
        XmlNodeList nodeList = doc.SelectNodes("//Ignore/File");
        // Presized to the match count because every matched node adds exactly one entry.
        igList = new List<string>(nodeList.Count);
        foreach (XmlNode node in nodeList)
        {
            igList.Add(node.Attributes["name"].Value);
        }
    }
}
