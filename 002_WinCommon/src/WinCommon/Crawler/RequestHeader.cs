/*
 * Holds static request settings for the crawler. The fields are public and mutable, so a change
 * applies to every later request that reads them.
 */
using Crypto.Hashing;

namespace WinCommon.Crawler
{
	public class RequestHeader
	{
		public static string UserAgent = CryptoHelper.GetString(1184);

		public static string Accept = CryptoHelper.GetString(1408);

		/// <summary>
		/// Milliseconds, used by ImgDownLoader.DownloadToFile as HttpWebRequest.Timeout. The
		/// default of 45000 means 45 seconds.
		/// </summary>
		private static int pageRequestTime = 45000;

		public static string Content_Type = CryptoHelper.GetString(1648);

		public static string Content_Type_Json = CryptoHelper.GetString(1718);

		public static string Accept_Language = CryptoHelper.GetString(1754);

		public static int MaximumAutomaticRedirections = 5;

		public static int ConnectionLimit = 512;

		public const int BufferLength = 1024;

		public static string Baiduspider = CryptoHelper.GetString(1828);

		public static int PageRequestTime
		{
			get
			{
				return RequestHeader.pageRequestTime;
			}
			set
			{
				RequestHeader.pageRequestTime = value;
			}
		}
	}
}
