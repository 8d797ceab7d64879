/*
 * Keeps a word list in a plain text file under the shared save directory, one entry per line.
 * GetFilterWordList loads the file into a list and Save writes a list back, with the file path
 * field as their only shared state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.IO;

namespace Lorvarix.Data.DAL.DemandMap
{
    public class FilterDemandMapWords_ExCludeDAL
    {
        string filterFile = DataUtil.FileDB.SaveDirectory + @"\FilterDemandMapWords_ExClude.txt";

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
                            str = sr.ReadLine().Trim();
                            // Lines are trimmed first, so "  cat " is stored as "cat" and
                            // whitespace-only lines add nothing.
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
                // Failures are reported through errMsg instead of being thrown, and a missing file
                // simply yields an empty list.
                errMsg = ex.Message;
            }            
            return list;
        }

        public bool Save(List<string> filterWordList)
        {
            StringBuilder stb = new StringBuilder();
            foreach (string str in filterWordList)
            {
                // Every entry, even an empty one, gets a CRLF ending, and empty entries are
                // dropped again on the next read.
                stb.Append(str + "\r\n");
            }
            try
            {
                WinCommon.Common.FileHelper.WriteLine(filterFile, stb.ToString());
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }    
}
