/*
 * Request and response models for a demand map keyword lookup. A DMapRequestInfo carries the
 * search engine, the main keyword, display flags, an IP strategy and seed words, each with a
 * depth. A DMapResponseInfo describes one resulting word with its original word, depth, source,
 * engine and index values.
 */
using System.Collections.Generic;

using Lorvarix.Data.Model.Global;

namespace Lorvarix.Data.Model.DemandMap
{
    public class DMapRequestInfo
    {
        public List<WordList> Words;

        /// <summary>
        /// Both constructors create an empty Words list, so it is never null after construction;
        /// this one also sets the engine and keyword, which the parameterless one leaves null.
        /// </summary>
        public DMapRequestInfo(string searchEngine, string KWord)
                    {
                        Words = new List<WordList>();
                        SearchEngine = searchEngine;
                        keyWord = KWord;
                    }

        public IPStrategyEnum IPStrategy { get; set; }
        public bool ShowZhishu { get; set; }
        public bool ShowEvery { get; set; }
        public bool ShowFilter { get; set; }
        public int TotalNum { get; set; }
        public string SearchEngine { get; set; }      
        public string keyWord { get; set; }

        public class WordList
        {
            public WordList()
            {

            }
            public string Word { get; set; }  //关键词

            public int Depth { get; set; }    //深度            
        }

        public DMapRequestInfo()
        {
            Words = new List<WordList>();
        }
    }

    public class DMapResponseInfo
    {
        public DMapResponseInfo()
        {

        }

        public string OriginalWord {get; set;}

        public string Word { get; set; }      //单个关键词   demandmap_word
        public int Depth { get; set; }        //深度    demandmap_depth
        public string SearchEngine { get; set; }      //搜索引擎   demandmap_SearchEngine
        public string RWFrom { get; set; }            //关键词来源 demandmap_RWFrom

        /// <summary>
        /// Index values are kept as strings, so numeric sorting or comparison needs parsing first.
        /// </summary>
        public string BaiduIndex { get; set; }       //百度指数
        public string BaiduIndex_PC { get; set; }       //百度PC指数
        public string BaiduIndex_Wise { get; set; }       //百度移动指数
        public string SoIndex { get; set; }          //360指数



    }
}
