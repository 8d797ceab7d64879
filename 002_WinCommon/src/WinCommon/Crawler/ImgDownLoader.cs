/*
 * Downloads images over HTTP, either saving the response body as a file in a directory or decoding
 * it in memory as an Image. SaveImage takes a file name from the URL and retries DownloadToFile.
 * GetImage retries DownloadImageBytes and turns the bytes into an Image. Both download paths set
 * the method and user agent the same way, accept gzip or deflate, and copy the body in 1024-byte
 * chunks. Only the file path applies RequestHeader.PageRequestTime as a timeout and checks the
 * content type.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using Crypto.Hashing;

namespace WinCommon.Crawler
{
	public class ImgDownLoader
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool SaveImage(string imgUrl, string localPath, ref string errMsg)
		{
			int num = 0;
			string text = "";
			// The file name is the text after the last occurrence of string 1122. If the URL lacks
			// that string, or ends with it, text stays empty and false is returned with errMsg
			// untouched.
			if (imgUrl.LastIndexOf(CryptoHelper.GetString(1122)) > -1)
			{
				text = imgUrl.Substring(imgUrl.LastIndexOf(CryptoHelper.GetString(1122)) + 1);
			}
			if (text.Length == 0)
			{
				return false;
			}
			// At most two attempts (num 0 and 1). errMsg keeps the message of the last failure
			// that raised a caught exception.
			while (num < 2)
			{
				if (ImgDownLoader.DownloadToFile(imgUrl, localPath, text, ref errMsg))
				{
					return true;
				}
				num++;
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Image GetImage(SpiderRequest spiderRequest)
		{
			Image result;
			try
			{
				byte[] array = null;
				int num = 0;
				// The loop runs for num 0, 1 and 2, so there are up to three downloads. Any
				// non-null array ends it, even an empty one, which then fails to decode and yields
				// null.
				do
				{
					array = ImgDownLoader.DownloadImageBytes(spiderRequest);
					if (array != null)
					{
						break;
					}
					num++;
				}
				while (num <= 2);
				if (array == null)
				{
					result = null;
				}
				else
				{
					// The MemoryStream is left open because Image.FromStream needs its stream for
					// the lifetime of the Image. Bytes that cannot be decoded throw and end as
					// null.
					result = Image.FromStream(new MemoryStream(array, 0, array.Length));
				}
			}
			catch (Exception)
			{
				result = null;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static byte[] DownloadImageBytes(object request)
		{
			WebResponse webResponse = null;
			byte[] result;
			try
			{
				// The object argument is cast to SpiderRequest, so any other type throws and gives
				// null. No Timeout is set here, unlike DownloadToFile.
				HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(((SpiderRequest)request).Url);
				httpWebRequest.Method = CryptoHelper.GetString(1128);
				httpWebRequest.UserAgent = SpiderAgent.Normal;
				httpWebRequest.AutomaticDecompression = (DecompressionMethods.GZip | DecompressionMethods.Deflate);
				webResponse = httpWebRequest.GetResponse();
				byte[] result2 = null;
				using (Stream stream = webResponse.GetResponseStream())
				{
					using (MemoryStream memoryStream = new MemoryStream())
					{
						int num = 0;
						byte[] array = new byte[1024];
						while (true)
						{
							if ((num = stream.Read(array, 0, 1024)) <= 0)
							{
								break;
							}
							memoryStream.Write(array, 0, num);
						}
						result2 = memoryStream.ToArray();
					}
				}
				result = result2;
			}
			catch (Exception)
			{
				// Every failure, from the cast to reading the body, becomes null so GetImage can
				// retry.
				result = null;
			}
			finally
			{
				if (webResponse != null)
				{
					webResponse.Close();
				}
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool DownloadToFile(string imgUrl, string directory, string fileName, ref string errMsg)
		{
			WebResponse webResponse = null;
			// Occurrences of string 1138 become 1122, and a trailing 1122 is ensured, so directory
			// + fileName forms the path.
			directory = directory.Replace(CryptoHelper.GetString(1138), CryptoHelper.GetString(1122));
			if (!directory.EndsWith(CryptoHelper.GetString(1122)))
			{
				directory = directory + CryptoHelper.GetString(1122);
			}
			string filePath = directory + fileName;
			// An existing file is deleted before requesting, so a failed attempt leaves no stale
			// copy. These file-system calls sit outside the try, so their exceptions reach the
			// caller.
			if (File.Exists(filePath))
			{
				File.Delete(filePath);
			}
			if (!Directory.Exists(directory))
			{
				Directory.CreateDirectory(directory);
			}
			bool flag;
			try
			{
				HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(imgUrl);
				httpWebRequest.Method = CryptoHelper.GetString(1128);
				httpWebRequest.UserAgent = SpiderAgent.Normal;
				httpWebRequest.AutomaticDecompression = (DecompressionMethods.GZip | DecompressionMethods.Deflate);
				httpWebRequest.Timeout = RequestHeader.PageRequestTime;
				webResponse = httpWebRequest.GetResponse();
				Stream stream = webResponse.GetResponseStream();
				try
				{
					// A content type not starting with string 1144 gives false with no errMsg, and
					// nothing is written.
					if (!webResponse.ContentType.ToLower().StartsWith(CryptoHelper.GetString(1144)))
					{
						flag = false;
					}
					else
					{
						FileStream fileStream = new FileStream(filePath, FileMode.Create);
						try
						{
							byte[] array = new byte[1024];
							while (true)
							{
								int num;
								if ((num = stream.Read(array, 0, array.Length)) <= 0)
								{
									break;
								}
								fileStream.Write(array, 0, num);
							}
						}
						finally
						{
							if (fileStream != null)
							{
								((IDisposable)fileStream).Dispose();
							}
						}
						flag = true;
					}
				}
				finally
				{
					if (stream != null)
					{
						((IDisposable)stream).Dispose();
					}
				}
			}
			catch (WebException ex)
			{
				errMsg = CryptoHelper.GetString(1160) + ex.Message;
				flag = false;
			}
			catch (UriFormatException ex2)
			{
				errMsg = CryptoHelper.GetString(1160) + ex2.Message;
				flag = false;
			}
			catch (IOException ex3)
			{
				errMsg = CryptoHelper.GetString(1160) + ex3.Message;
				flag = false;
				// Only an IOException removes the partly written file.
				if (File.Exists(filePath))
				{
					File.Delete(filePath);
				}
			}
			finally
			{
				if (webResponse != null)
				{
					webResponse.Close();
				}
			}
			return flag;
		}
	}
}
