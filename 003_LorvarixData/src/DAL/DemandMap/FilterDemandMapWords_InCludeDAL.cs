/*
 * Mirrors FilterDemandMapWords_ExCludeDAL, differing only in the file name it uses.
 * GetFilterWordList turns the file's lines into a list of trimmed, non-blank strings, and Save
 * writes a list back as CRLF-terminated lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.IO;

namespace Lorvarix.Data.DAL.DemandMap
{
    public class FilterDemandMapWords_InCludeDAL
    {
        string filterFile = DataUtil.FileDB.SaveDirectory + @"\FilterDemandMapWords_IncLude.txt";

        public List<string> GetFilterWordList(ref string errMsg)
        {
            List<string> list = new List<string>();
            string str = "";
            try
            {
                if (File.Exists(filterFile))
                {
                    using (StreamReader sr = new StreamReader(filterFile))
                    {
                        while (sr.Peek() != -1)
                        {
                            // Peek returns -1 only at end of stream, so ReadLine never returns
                            // null inside this loop.
                            str = sr.ReadLine().Trim();
                            if (str.Trim().Length == 0)
                            {
                                continue;
                            }
                            list.Add(str);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Words read before an I/O error stay in the returned list alongside the message.
                errMsg = ex.Message;
            }

            return list;
        }

        public bool Save(List<string> filterWordList)
        {
            StringBuilder stb = new StringBuilder();
            foreach (string str in filterWordList)
            {
                stb.Append(str + "\r\n");
            }
            try
            {
                WinCommon.Common.FileHelper.WriteLine(filterFile, stb.ToString());
                return true;
            }
            catch (Exception ex)
            {
                // Write errors go back to the caller, so a call that completes only ever returns
                // true.
                throw ex;
            }
        }
    }    
}
