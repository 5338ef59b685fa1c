using System.Windows.Forms;
using System.Data.OleDb;
namespace AccessHelper
{
    /// <summary>
    /// 字段连接结构
    /// </summary>
    public class AccessItem
    {
        public string name;//字段名
        public string val;//键值
    }
    public class AccessMultItems
    {
        public string name;//字段名 
        public string val;//键值
        public bool fFuzzyQuery;//高级模糊查询
    }
}
