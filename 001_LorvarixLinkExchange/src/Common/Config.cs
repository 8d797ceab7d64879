/*
 * Stores the program's settings as key=value lines in config.txt in the data store's save
 * directory, with no cache. Each GetValue parses the whole file, and each SetValue reads it,
 * changes one key and rewrites all of it, both under one lock so calls in this process don't
 * interleave.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Lorvarix.Data.DataUtil;

namespace Lorvarix.LinkExchange.Common
{
    /// <summary>
    /// 客户端设置: the program's own settings, kept as "key=value" lines in Data/config.txt.
    /// </summary>
    public static class Config
    {
        private static readonly object sync = new object();

        private static string FilePath
        {
            get { return FileDB.SaveDirectory + "config.txt"; }
        }

        private static Dictionary<string, string> Read()
        {
            if (!File.Exists(FilePath))
            {
                return new Dictionary<string, string>();
            }
            // The line is split at the first '=' only, so "a=b=c" gives key a and value b=c. Lines
            // without '=' are skipped, and for a repeated key the last line wins.
            return File.ReadAllLines(FilePath).Where(l => l.Contains("="))
                .Select(l => l.Split(new[] { '=' }, 2)).GroupBy(p => p[0]).ToDictionary(g => g.Key, g => g.Last()[1]);
        }

        public static string GetValue(string key, string defaultValue)
        {
            lock (sync)
            {
                string value;
                return Read().TryGetValue(key, out value) ? value : defaultValue;
            }
        }

        public static void SetValue(string key, object value)
        {
            lock (sync)
            {
                Dictionary<string, string> values = Read();
                values[key] = System.Convert.ToString(value);
                File.WriteAllLines(FilePath, values.Select(p => p.Key + "=" + p.Value));
            }
        }
    }
}
