namespace Lorvarix.Data.Model.KeyWordDetection
{
	/// <summary>
	/// Plain holder with no validation; url and word stay null until assigned.
	/// </summary>
	public class RequestInfo
	{
		private string _url;

		private string _word;

		public string url
		{
			get
			{
				return this._url;
			}
			set
			{
				this._url = value;
			}
		}

		public string word
		{
			get
			{
				return this._word;
			}
			set
			{
				this._word = value;
			}
		}
	}
}
