/*
 * Provides static helpers for persisting settings. WinAPI wraps the kernel32 INI profile functions
 * to write and read string values by section and key. XmlHelper writes typed values as child
 * elements whose ID attribute repeats the tag name: bool as "True" or "False", int and float
 * through ToString, and colors as HTML color text. The matching GetElementValue overloads read
 * back the first descendant with that tag name and return false plus a default when it is absent
 * or cannot be parsed. Number text is formatted and parsed with the current culture on both sides.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Media;
using System.Windows;
using System.Xml;

namespace TELVILIA.Tools
{
    public class WinAPI
    {
        /// <summary>
        /// 写入INI文件
        /// </summary>
        /// <param name="section">节点</param>
        /// <param name="key">key</param>
        /// <param name="val">值</param>
        /// <param name="filePath">文件路径</param>
        /// <returns></returns>
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val,
            string filePath);//访问Windows的API写

        /// <summary>
        /// 读取配置
        /// </summary>
        /// <param name="section">节点</param>
        /// <param name="key">key</param>
        /// <param name="def">def</param>
        /// <param name="retVal">目标</param>
        /// <param name="size">大小</param>
        /// <param name="filePath">文件目录</param>
        /// <returns></returns>
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key
            , string def, System.Text.StringBuilder retVal, int size, string filePath);//访问Windows的API

        /// <summary>
        /// 设置配置方法
        /// </summary>
        /// <param name="Section"></param>
        /// <param name="Key"></param>
        /// <param name="Value"></param>
        /// <param name="path"></param>
        public static void ProfileWriteValue(string section,string key,string value,string path)
        {
            // The API result is discarded, so callers get no indication that a write failed.
            WritePrivateProfileString(section, key, value, path);
        }

        /// <summary>
        /// 读取配置方法
        /// </summary>
        /// <param name="Section"></param>
        /// <param name="Key"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public static String ProfileReadValue(String section, String key,String path)
        {
            // The buffer holds 255 characters, so the API cuts off longer values. A missing key
            // yields the empty default, and the text is trimmed before it is returned.
            System.Text.StringBuilder temp = new System.Text.StringBuilder(255);
            GetPrivateProfileString(section, key, "", temp, 255, path);
            return temp.ToString().Trim();
        }
    }

    public class XmlHelper
    {
        #region ========静态方法========

        public static XmlElement CreateElement(XmlDocument xmlDoc,
            XmlElement xmlRoot, string strName, string strValue)
        {
            // A null or empty name adds nothing and returns null, and every typed overload passes
            // that null through.
            if (string.IsNullOrEmpty(strName)) return null;
            XmlElement xmlEle = xmlDoc.CreateElement(strName);
            // The ID attribute only repeats the tag name; the readers below look elements up by
            // tag name and ignore this attribute.
            xmlEle.SetAttribute("ID", strName);
            xmlEle.InnerText = strValue;
            // xmlDoc only creates the node, so xmlRoot must belong to the same XmlDocument or
            // AppendChild rejects the node.
            xmlRoot.AppendChild(xmlEle);
            return xmlEle;
        }
        
        public static XmlElement CreateElement(XmlDocument xmlDoc,
            XmlElement xmlRoot, string strName, bool bValue)
        {
            // These exact spellings match the reader, which treats only "True" as true.
            string strBool = bValue ? "True" : "False";
            return CreateElement(xmlDoc, xmlRoot, strName, strBool);
        }

        public static XmlElement CreateElement(XmlDocument xmlDoc,
            XmlElement xmlRoot, string strName, int nValue)
        {
            string strInt = nValue.ToString();
            return CreateElement(xmlDoc, xmlRoot, strName, strInt);
        }

        public static XmlElement CreateElement(XmlDocument xmlDoc,
            XmlElement xmlRoot, string strName, float fValue)
        {
            string strFloat = fValue.ToString();
            return CreateElement(xmlDoc, xmlRoot, strName, strFloat);
        }


        public static XmlElement CreateElement(XmlDocument xmlDoc,
            XmlElement xmlRoot, string strName, System.Windows.Media.Color clrValue)
        {
            // The color is rebuilt with FromArgb, so ToHtml yields "#RRGGBB" text and the alpha is
            // lost. A half-transparent red (128,255,0,0) is stored as "#FF0000" and reads back
            // opaque.
            string strColor = System.Drawing.ColorTranslator.ToHtml(System.Drawing.Color.FromArgb(clrValue.A, clrValue.R, clrValue.G, clrValue.B));
            return CreateElement(xmlDoc, xmlRoot, strName, strColor);
        }
        #endregion

        #region ========静态方法========

        public static bool GetElementValue(XmlElement xmlRoot, string strName, out string strValue)
        {
            strValue = "";
            if (!xmlRoot.HasChildNodes) return false;
            // GetElementsByTagName searches all descendants, not just direct children, and the
            // first match in document order wins.
            XmlNodeList nodeList = xmlRoot.GetElementsByTagName(strName);
            if (nodeList.Count > 0)
            {
                strValue = (nodeList[0] as XmlElement).InnerText;
                return true;
            }
            return false;
        }

        public static bool GetElementValue(XmlElement xmlRoot, string strName, out bool bValue)
        {
            string strValue = "";
            if (GetElementValue(xmlRoot, strName, out strValue))
            {
                // Any text other than exactly "True", including "true", gives false, yet the
                // method still returns true because the element was found.
                if (strValue == "True")
                    bValue = true;
                else
                    bValue = false;
                return true;
            }
            bValue = false;
            return false;
        }

        public static bool GetElementValue(XmlElement xmlRoot, string strName, out int nValue)
        {
            string strValue = "";
            if (GetElementValue(xmlRoot, strName, out strValue))
            {
                // TryParse sets nValue itself; if the parse fails, control falls through and
                // nValue is reset to 0 with a false result.
                if (int.TryParse(strValue, out nValue)) return true;
            }
            nValue = 0;
            return false;
        }

        public static bool GetElementValue(XmlElement xmlRoot, string strName, out float fValue)
        {
            string strValue = "";
            if (GetElementValue(xmlRoot, strName, out strValue))
            {
                if (float.TryParse(strValue, out fValue)) return true;
            }
            fValue = 0.0f;
            return false;
        }

        public static bool GetElementValue(XmlElement xmlRoot, string strName, out System.Windows.Media.Color clrValue)
        {
            // Black is returned when the root has no children or no matching element.
            clrValue = System.Windows.Media.Colors.Black;
            if (!xmlRoot.HasChildNodes) return false;
            XmlNodeList nodeList = xmlRoot.GetElementsByTagName(strName);
            if (nodeList.Count > 0)
            {
                // Unlike the TryParse-based overloads, text that FromHtml cannot read throws an
                // exception instead of returning false.
                System.Drawing.Color clrTemp = System.Drawing.ColorTranslator.FromHtml((nodeList[0] as XmlElement).InnerText);
                clrValue = System.Windows.Media.Color.FromArgb(clrTemp.A, clrTemp.R, clrTemp.G, clrTemp.B);
                return true;
            }
            return false;
        }
        #endregion
    }
}
