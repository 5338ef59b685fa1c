using System;

namespace ElneTo.DatabaseHelp
{
    /// <summary>
    /// 条件查询:多个
    /// </summary>
    public class MsSlqMultItems
    {
        /// <summary>
        /// 字段名
        /// </summary>
        public String name;
        /// <summary>
        /// 值
        /// </summary>
        public String val;
        /// <summary>
        /// false:精确匹配/true:模糊匹配
        /// </summary>
        public Boolean fFuzzyQuery;
    }
}
