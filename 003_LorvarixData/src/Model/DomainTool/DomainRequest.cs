using System;
using System.Collections.Generic;

namespace Lorvarix.Data.Model.DomainTool
{
    /// <summary>
    /// Carries one batch of domains to check plus its counters. Every member is a plain field with
    /// no checks, so null lists, negative counts or zero threads pass through unchanged.
    /// </summary>
    public class DomainRequest
    {
        /// <summary>
        /// Starts null until assigned; the setter stores the caller's list reference, so later
        /// edits to that list show up here.
        /// </summary>
        private List<DomainInfo> lsDomain;
        /// <summary>
        /// Danh sách tên miền/ Domain list to check
        /// </summary>
        public List<DomainInfo> DomainList
        {
            get { return lsDomain; }
            set { lsDomain = value; }
        }
        private int numSearch;
        /// <summary>
        /// Số lần tìm kiếm/số lựa chọn tìm/ number of search result 
        /// </summary>
        public int NumSearch
        {
            get { return numSearch; }
            set { numSearch = value; }
        }
        private int numFail;
        /// <summary>
        /// Số lượt request đến API bị lỗi/Số lần checking bị lỗi/ number of error while checking
        /// </summary>
        public int NumFail
        {
            get { return numFail; }
            set { numFail = value; }
        }
        private int numMaxThread;

        /// <summary>
        /// Has no default beyond zero and no upper bound is enforced here.
        /// </summary>
        public int NumMaxThread
        {
            get { return numMaxThread; }
            set { numMaxThread = value; }
        }
    }
    /// <summary>
    /// One row of the domain list; No, Status and Suffix stay null or zero until set.
    /// </summary>
    public class DomainInfo
    {
        private int noLine;

        public int No
        {
            get { return noLine; }
            set { noLine = value; }
        }
        private String domain;

        public String Domain
        {
            get { return domain; }
            set { domain = value; }
        }
        private String status;

        public String Status
        {
            get { return status; }
            set { status = value; }
        }
        private String suffix;

        public String Suffix
        {
            get { return suffix; }
            set { suffix = value; }
        }
    }
}
