/*
 * Plain data holder for a proxy string, its creation time and an IP address; setters store values
 * unchecked and never derive one from another.
 */
using Lorvarix.Data;
using Lorvarix.Utility;
using System;

namespace Lorvarix.ProxyClient
{
	public class ProxyData
	{
		private string _IPProxy;

		private DateTime _CreateTime;

		private string _ip;

		public string IPProxy
		{
			get
			{
				return _IPProxy;
			}
			set
			{
				_IPProxy = value;
			}
		}

		/// <summary>
		/// Holds DateTime.MinValue until assigned.
		/// </summary>
		public DateTime CreateTime
		{
			get
			{
				return _CreateTime;
			}
			set
			{
				_CreateTime = value;
			}
		}

		public string IpAddress
		{
			get
			{
				return _ip;
			}
			set
			{
				_ip = value;
			}
		}
	}
}
