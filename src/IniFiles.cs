using System.Text;
using System.Runtime.InteropServices;

namespace TELVILIA
{
    /// <summary>
    /// Both imports omit CharSet, so strings are marshalled as ANSI and characters outside the
    /// system code page are not preserved.
    /// </summary>
    public class IniFiles
    {
        /// <summary>
        /// Windows looks up a name without a directory in the Windows directory, not the working
        /// directory.
        /// </summary>
        public string path;//INI文件名

        /// <summary>
        /// 声明写INI文件的API函数
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="val"></param>
        /// <param name="filePath"></param>
        /// <returns></returns>
        [DllImport("kernel32")]
        static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        /// <summary>
        /// 声明读取INI文件的API函数
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="def"></param>
        /// <param name="retVal"></param>
        /// <param name="size"></param>
        /// <param name="filePath"></param>
        /// <returns></returns>
        [DllImport("kernel32")]
        static extern int GetPrivateProfileString(string section, string key, string def, System.Text.StringBuilder retVal, int size, string filePath);

        /// <summary>
        /// IniFile构造函数
        /// </summary>
        /// <param name="iniPath">文件路径</param>
        public IniFiles(string iniPath)
        {
            path = iniPath;
        }


        /// <summary>
        /// 写INI文件
        /// </summary>
        /// <param name="Section">项目名称</param>
        /// <param name="Key">键</param>
        /// <param name="value">对应的键值</param>
        public void IniWritevalue(string Section, string Key, string value)
        {
            // A null value deletes the key and a null key deletes the whole section. The result is
            // not checked, so a failed write goes unnoticed.
            WritePrivateProfileString(Section, Key, value, this.path);
        }


        /// <summary>
        /// 读INI文件
        /// </summary>
        /// <param name="Section">项目名称</param>
        /// <param name="Key">键</param>
        /// <param name="def">取不到时的默认值</param>
        /// <returns>取到的键值</returns>
        public string IniReadvalue(string Section, string Key, string def)
        {
            // 每次从ini中读取多少字节
            System.Text.StringBuilder temp = new System.Text.StringBuilder(255);

            // Values longer than 254 characters come back cut off, since the buffer also holds the
            // terminating null. A missing key yields def.
            GetPrivateProfileString(Section, Key, def, temp, 255, this.path);
            return temp.ToString();
        }
    }
}
