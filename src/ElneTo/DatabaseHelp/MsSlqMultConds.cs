using System;

namespace ElneTo.DatabaseHelp
{
    /// <summary>
    /// 条件查询:多条件
    /// </summary>
    public class MsSlqMultConds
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
