/*
 * Carries the inputs for one keyword request: a url, a TopKeyword object and its name, a search
 * engine code and a retry interval, each a plain get/set property.
 */
namespace Lorvarix.Data.Model.TopKeyWord
{
	public class TopKeywordRequestInfo
	{
		private string _url;

		private TopKeyword _topKeyword;

		private string _topKeywordName;

		private string _searchEngineCode;

		private int _tryInterval;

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

		public TopKeyword topKeyword
		{
			get
			{
				return this._topKeyword;
			}
			set
			{
				this._topKeyword = value;
			}
		}

		public string topKeywordName
		{
			get
			{
				return this._topKeywordName;
			}
			set
			{
				this._topKeywordName = value;
			}
		}

		public string searchEngineCode
		{
			get
			{
				return this._searchEngineCode;
			}
			set
			{
				this._searchEngineCode = value;
			}
		}

		public int tryInterval
		{
			get
			{
				return this._tryInterval;
			}
			set
			{
				this._tryInterval = value;
			}
		}

		public TopKeywordRequestInfo()
		{
			// Created here so topKeyword is not null on a new instance, though the setter still
			// accepts null.
			this._topKeyword = new TopKeyword();
			this._searchEngineCode = "baidu";
			// No range check is made, so a zero or negative tryInterval is stored as given.
			this._tryInterval = 10;
		}
	}
}
