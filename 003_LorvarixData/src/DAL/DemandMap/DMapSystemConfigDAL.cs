/*
 * Stores the demand-map settings as JSON text in one file under the shared save directory.
 * GetSystemConfigInfo reads and deserializes the file into a BaiduRelateInfo, and Save serializes
 * one back.
 */
using System;
using System.IO;
using System.Text;
using WinCommon.Common;
using WinCommon.Util;
using Lorvarix.Data.Model.DemandMap;

namespace Lorvarix.Data.DAL.DemandMap
{
    public class DMapSystemConfigDAL
    {
        /// <summary>
        /// The contents are JSON despite the .ini extension.
        /// </summary>
        private string FileName = Lorvarix.Data.DataUtil.FileDB.SaveDirectory + @"\DMapSystemConfig.ini";

        public BaiduRelateInfo GetSystemConfigInfo(ref string errMsg)
        {
            BaiduRelateInfo userInfo = new BaiduRelateInfo();
            try
            {
                // A missing file is not an error: errMsg stays unchanged and a freshly constructed
                // BaiduRelateInfo is returned.
                if (File.Exists(FileName))
                {
                    userInfo = JsonHelper.JsonDeserialize<BaiduRelateInfo>(FileHelper.ReadFileToString(FileName, Encoding.UTF8));                    
                }               
            }
            catch (Exception ex) {
                // Any read or parse failure returns an object with 5 worker threads and a 2000
                // sleep time instead of a partial result.
                errMsg = "读取配置文件失败。" + ex.Message;
                userInfo = new BaiduRelateInfo();
                userInfo.MaxWorkerThreads = 5;
                userInfo.SleepTime = 2000;
            }
            return userInfo;
        }

        public bool Save(BaiduRelateInfo userInfo, ref string errMsg)
        {
          
            try
            {
                string strVal = JsonHelper.JsonSerializer(userInfo);
                FileHelper.WriteLine(FileName, strVal);
                return true;
            }
            catch (Exception ex) {
                // On failure errMsg is set and false is returned, so callers can skip reloading.
                errMsg = "更新配置文件失败。" + ex.Message;
                return false;
            }
        }
    }
}
