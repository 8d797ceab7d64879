using System;

namespace Lorvarix.Data.Model.Common
{
    /// <summary>
    /// 操作员日志
    /// </summary>
    public class OperatorLogInfo
    {
        /// <summary>
        /// 编号
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 操作员编号
        /// </summary>
        public string UserID { get; set; }

        /// <summary>
        /// 操作员类型
        /// </summary>
        public string UserTypeName { get; set; }

        /// <summary>
        /// 登陆时间
        /// </summary>
        public DateTime OpenTime { get; set; }

        /// <summary>
        /// 退出时间
        /// </summary>
        public DateTime CloseTime { get; set; }

        /// <summary>
        /// 操作时间
        /// </summary>
        public double TimeSpan { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        public DateTime UpdateTime { get; set; }

        /// <summary>
        /// 使用功能
        /// </summary>
        public string LorvarixFunName { get; set; }

        /// <summary>
        /// Sets no fields: strings start null, the three DateTime values start at DateTime.MinValue
        /// and TimeSpan at 0. Nothing here keeps TimeSpan in step with CloseTime minus OpenTime, so
        /// callers must fill in both.
        /// </summary>
        public OperatorLogInfo()
        {

        }
    }
}
