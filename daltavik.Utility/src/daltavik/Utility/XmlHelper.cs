using System;
using System.Runtime.InteropServices;
using System.Xml;

namespace daltavik.Utility
{
    /// <summary>
    /// Static helpers that load, edit and save an XML file on every call, so each edit rewrites the
    /// whole file and callers never hold a document.
    /// </summary>
    public class XmlHelper
	{
		[DllImport("ttsProfileDll.dll", EntryPoint = "_praseXmlFile@8", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public extern static int praseXMLFile(string xml, IntPtr profile);
		[DllImport("ttsProfileDll.dll", EntryPoint = "_praseXMLFolder@8", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		public extern static int praseXMLFolder(string xmlFolder, IntPtr gprofile);

        /// <summary>
        /// 读取配置XML文件节点，如果attribute为空则获取配置属性值
        /// </summary>
        /// <param name="path"></param>
        /// <param name="node"></param>
        /// <param name="attribute"></param>
        /// <returns></returns>
        public static string Read(string path, string node, string attribute)
        {
            // Returned unchanged when loading, selecting or reading fails, so callers cannot tell
            // a missing node from an empty value.
            string dest = "";

            try
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, external DTDs and entities are never fetched while the file
                // loads.
                doc.XmlResolver = null;

                doc.Load(path);

                XmlNode xn = doc.SelectSingleNode(node);

                // An empty attribute name selects the node's text; a missing node or attribute
                // throws here and falls through to the empty result.
                dest = attribute.Equals("") ? xn.InnerText : xn.Attributes[attribute].Value;
            }
            catch { }

            return dest;
        }

        /// <summary>
        /// 向XML插入节点或者属性
        /// </summary>
        /// <param name="path"></param>
        /// <param name="node"></param>
        /// <param name="element"></param>
        /// <param name="attribute"></param>
        /// <param name="value"></param>
        /// <returns>false when it failed, e.g. for a missing node or an unwritable file; the file is then left untouched</returns>
        public static bool Insert(string path, string node, string element, string attribute, string value)
        {
            // Every failure, including a missing node or an unwritable file, is caught and the
            // file is left untouched.
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;

                doc.Load(path);

                XmlNode xn = doc.SelectSingleNode(node);

                // Empty element and empty attribute together do nothing, yet the file is still
                // saved.
                if (element.Equals(""))
                {
                    if (!attribute.Equals(""))
                    {
                        // The cast throws when the selected node is not an element, which the
                        // catch below absorbs.
                        XmlElement e = (XmlElement)xn;

                        e.SetAttribute(attribute, value);
                    }
                }
                else
                {
                    XmlElement e = doc.CreateElement(element);

                    if (attribute.Equals(""))
                    {
                        e.InnerText = value;
                    }
                    else
                    {
                        e.SetAttribute(attribute, value);
                    }

                    // The new element always goes after any existing children, so repeated calls
                    // add duplicates rather than replacing.
                    xn.AppendChild(e);
                }

                // Saving rewrites the file in full.
                doc.Save(path);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 更新节点属性 Update node properties
        /// </summary>
        /// <param name="path"></param>
        /// <param name="node"></param>
        /// <param name="attribute"></param>
        /// <param name="value"></param>
        /// <returns>false when the node is missing or the file could not be saved</returns>
        public static bool Update(string path, string node, string attribute, string value)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;

                doc.Load(path);

                XmlNode xn = doc.SelectSingleNode(node);

                // Empty attribute replaces the element's whole content with text, dropping any
                // child elements.
                XmlElement e = (XmlElement)xn;

                if (attribute.Equals(""))
                {
                    e.InnerText = value;
                }
                else
                {
                    e.SetAttribute(attribute, value);
                }

                doc.Save(path);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 删除节点或者属性Delete node properties
        /// </summary>
        /// <param name="path"></param>
        /// <param name="node"></param>
        /// <param name="attribute"></param>
        /// <returns>false when the node is missing or not an element, or the file could not be saved</returns>
        public static bool Delete(string path, string node, string attribute)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;

                doc.Load(path);

                XmlNode xn = doc.SelectSingleNode(node);

                // Cast before the branch, so a non-element node aborts the delete even when only
                // removal of the node itself was asked for.
                XmlElement e = (XmlElement)xn;

                if (attribute.Equals(""))
                {
                    // Removing the document element fails because it has no parent of element type
                    // to drop it from; the catch leaves the file as it was.
                    xn.ParentNode.RemoveChild(xn);
                }
                else
                {
                    e.RemoveAttribute(attribute);
                }

                doc.Save(path);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
