/*
 * Holds two display settings, an IP strategy and a ShowZhishu flag, as plain properties whose
 * defaults are set in the constructor.
 */
using Lorvarix.Data.Model.Global;

namespace Lorvarix.Data.Model.TopKeyWord
{
	public class TopKeywordInfo
	{
		private IPStrategyEnum _ipStrategy;

		private bool _showZhishu;

		public IPStrategyEnum IPStrategy
		{
			get
			{
				return this._ipStrategy;
			}
			set
			{
				this._ipStrategy = value;
			}
		}

		public bool ShowZhishu
		{
			get
			{
				return this._showZhishu;
			}
			set
			{
				this._showZhishu = value;
			}
		}

		public TopKeywordInfo()
		{
			// A new instance starts with RANGE and with ShowZhishu off.
			this._ipStrategy = IPStrategyEnum.RANGE;
			this._showZhishu = false;
		}
	}
}
