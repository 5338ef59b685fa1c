/*
 * Two plain data holders with public string fields name and val; AccessMultItems adds a Boolean
 * fFuzzyQuery.
 */
using System;
using System.Data.Common;
using System.Data.SQLite;
using System.Web;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace SQLiteUtil
{
public class AccessItem
{
    public string name;
    public string val;
}

public class AccessMultItems
{
    public string name;
    public string val;
    /// <summary>
    /// Defaults to false unless set.
    /// </summary>
    public Boolean fFuzzyQuery ;
}

}
