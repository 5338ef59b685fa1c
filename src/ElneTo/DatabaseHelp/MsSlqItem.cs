using System;

namespace ElneTo.DatabaseHelp
{
    /// <summary>
    /// 条件查询:单个
    /// </summary>
    public class MsSlqItem
    {
        /// <summary>
        /// 字段名
        /// </summary>
        public String name;
        /// <summary>
        /// 值
        /// </summary>
        public String val;
    }
}
