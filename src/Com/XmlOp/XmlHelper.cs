/*
 * Reads, changes, creates and removes element text in XML settings files by XPath. Most methods
 * join parentNode and item directly, so parentNode must end with a slash: "/Config/" plus "Port"
 * selects /Config/Port. Overloads given a folder and file name, or a full file name, load the file
 * on every call and save it after a change. Those given an XmlDocument or XmlNode change memory
 * only, and the caller must save. Update and remove catch every exception, print it and return
 * false, while the readers let load errors through.
 */
using System;
using System.Linq;
using System.Xml;

namespace Com.XmlOp
{
    class XmlHelper
    {
        /// <summary>
        /// 创建Xml节点内容（无属性）
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="parentNode"></param>
        /// <param name="name"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static XmlNode CreateNode(XmlDocument xmlDoc, XmlNode parentNode, string name, string value)
        {
            // The element has no namespace and is added as the last child of parentNode. An empty
            // or whitespace-only value leaves it without text, and a null value throws.
            XmlNode xmlNode = xmlDoc.CreateNode(XmlNodeType.Element, name, null);
            if (!value.Trim().Equals(string.Empty))
            {
                xmlNode.InnerText = value;
            }
            parentNode.AppendChild(xmlNode);

            return xmlNode;
        }

        /// <summary>
        /// 获取Xml节点值
        /// </summary>
        /// <param name="xmlName"></param>
        /// <param name="parentNode"></param>
        /// <param name="xmlPath"></param>
        public static string GetXmlNodeVal(string xmlPath, string xmlName, string parentNode, string item)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // Folder and file name are joined with a backslash; a missing or malformed file throws
            // out of this method.
            xmlDoc.Load(xmlPath + @"\" + xmlName);

            XmlNode xmlNode = xmlDoc.SelectSingleNode(parentNode + item.Trim());
            if (xmlNode != null)
            { return xmlNode.InnerText; }

            // A missing node and an empty one both give an empty string, so callers cannot tell
            // them apart.
            return string.Empty;
        }

        /// <summary>
        /// 获取Xml节点值(根据Xml文件全路径)
        /// </summary>
        /// <param name="xmlFullName"></param>
        /// <param name="parentNode"></param>
        /// <param name="item"></param>
        public static string GetXmlNodeVal(string xmlFullName, string parentNode, string item)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // Same lookup as above, with the full file path given directly.
            xmlDoc.Load(xmlFullName);

            XmlNode xmlNode = xmlDoc.SelectSingleNode(parentNode + item.Trim());
            if (xmlNode != null)
            { return xmlNode.InnerText; }

            return string.Empty;
        }

        /// <summary>
        /// 更新Xml节点值
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="name"></param>
        /// <param name="newVal"></param>
        public static bool UpdateXmlNodeVal(XmlDocument xmlDoc, string parentNode, string name, string newVal)
        {
            try
            {
                XmlNode xmlNode = xmlDoc.SelectSingleNode(parentNode + name.Trim());
                if (xmlNode != null)
                {
                    // Changes only the in-memory document; nothing is saved here.
                    xmlNode.InnerText = newVal;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("xml 更新失败：" + ex.Message);
                return false;
            }
        }
        /// <summary>
        /// 更新Xml节点值
        /// </summary>
        /// <param name="xmlPath"></param>
        /// <param name="xmlName"></param>
        /// <param name="parentNode"></param>
        /// <param name="item"></param>
        /// <param name="newVal"></param>
        public static bool UpdateXmlNodeVal(string xmlPath, string xmlName, string parentNode, string item, string newVal)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(xmlPath + @"\" + xmlName);

                XmlNode xmlNode = xmlDoc.SelectSingleNode(parentNode + item.Trim());
                // An existing node is updated and the file saved; otherwise the node is created
                // below.
                if (xmlNode != null)
                {
                    xmlNode.InnerText = newVal;
                    xmlDoc.Save(xmlPath + @"\" + xmlName);
                }
                else
                {
                    // 添加到节点
                    if (parentNode.Contains("/") && parentNode.Length > 1)
                    { parentNode = parentNode.Substring(0, parentNode.Length - 1); }

                    // Before this lookup, the last character is dropped whenever the path contains
                    // a slash, so "/Config/App/" becomes "/Config/App", the parent's own path.
                    XmlNode xmlNodeParent = xmlDoc.SelectSingleNode(parentNode);
                    if (xmlNodeParent == null)
                    {
                        // Walks the parent path one segment at a time, reusing elements that exist
                        // and creating missing ones under the last element found or created. For
                        // "Config/App" with only Config present, it selects Config, then creates
                        // App inside it.
                        string[] nodePath = parentNode.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                        string curNode = "";
                        XmlNode xmlPNode = null;
                        XmlNode xmlCNode = null;
                        for (int i = 0; i < nodePath.Length; i++)
                        {
                            if (i == 0) { curNode = nodePath[i]; }
                            else { curNode = curNode + "/" + nodePath[i]; }

                            XmlNode xmlNodeChild = xmlDoc.SelectSingleNode(curNode);
                            if (xmlNodeChild == null)
                            {
                                xmlCNode = xmlDoc.CreateNode(XmlNodeType.Element, nodePath[i], null);
                                xmlPNode.AppendChild(xmlCNode);
                                xmlPNode = xmlCNode;
                            }
                            else
                            { xmlPNode = xmlNodeChild; }
                        }
                    }

                    // Selected again so that a parent just created by the walk is found.
                    xmlNodeParent = xmlDoc.SelectSingleNode(parentNode);
                    // The new element is named after the trimmed item and always gets newVal as
                    // text, even when that is empty.
                    XmlNode newNode = xmlDoc.CreateNode(XmlNodeType.Element, item.Trim(), null);
                    newNode.InnerText = newVal;
                    xmlNodeParent.AppendChild(newNode);

                    xmlDoc.Save(xmlPath + @"\" + xmlName);
                }

                // True covers both the update and the create path; any exception, including one
                // from Save, returns false.
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("xml 更新失败：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 更新Xml节点值
        /// </summary>
        /// <param name="parentNode"></param>
        /// <param name="name"></param>
        /// <param name="newVal"></param>
        public static bool UpdateXmlNodeVal(XmlNode parentNode, string name, string newVal)
        {
            try
            {
                // name is an XPath relative to parentNode, such as "Port" for a direct child; only
                // memory changes.
                XmlNode xmlNode = parentNode.SelectSingleNode(name.Trim());
                if (xmlNode != null)
                {
                    xmlNode.InnerText = newVal;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("xml 更新失败：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 删除Xml节点（根据Xml文件全路径）
        /// </summary>
        /// <param name="xmlFullName"></param>
        /// <param name="parentNode"></param>
        /// <param name="item"></param>
        public static bool RemoveXmlNode(string xmlFullName, string parentNode, string item)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(xmlFullName);

                // Here parentNode is a complete XPath, not a prefix joined with item; if it
                // matches nothing, the next call throws and the method returns false.
                XmlNode parentXmlNode = xmlDoc.SelectSingleNode(parentNode);
                XmlNode childXmlNode = parentXmlNode.SelectSingleNode(item.Trim());
                // Only the first matching child is removed; when none matches, nothing is saved
                // and the method still returns true.
                if (childXmlNode != null)
                {
                    parentXmlNode.RemoveChild(childXmlNode);
                    xmlDoc.Save(xmlFullName);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("xml 更新失败：" + ex.Message);
                return false;
            }

            return true;
        }
    }
}
