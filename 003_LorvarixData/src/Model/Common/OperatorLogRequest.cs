/*
 * Carries a batch of operator log records as one request object, holding them in a single list
 * property.
 */
using System.Collections.Generic;

namespace Lorvarix.Data.Model.Common
{
    /// <summary>
    /// 操作员日志请求类
    /// </summary>
    public class OperatorLogRequest
    {
        /// <summary>
        /// 操作员类型日志
        /// </summary>
        public List<OperatorLogInfo> OperatorLogList { get; set; }

        /// <summary>
        /// The constructor leaves OperatorLogList null, so callers must assign a list before adding
        /// records.
        /// </summary>
        public OperatorLogRequest()
        {

        }
    }
}
