using System;
using System.Text;

namespace TELVILIA
{
    /// <summary>
    /// 字符编码操作Helper类
    /// </summary>
    public static class EncodingHelper
    {
        /// <summary>
        /// 把字符串编码成byte数组
        /// </summary>
        /// <param name="s">目标字符串</param>
        public static byte[] EncodingStringToBytes(string s)
        {
            // A null string throws ArgumentNullException.
            return Encoding.UTF8.GetBytes(s);
        }

        /// <summary>
        /// 把byte数组解码成字符串
        /// </summary>
        /// <param name="bytes">byte数组</param>
        public static string GetStringFromBytes(byte[] bytes)
        {
            return Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// byte数组转16进制字符串
        /// </summary>
        /// <param name="bytes">byte数组</param>
        public static string GetHex16FromBytes(byte[] bytes)
        {
            // Converts every byte in array order to two lowercase hex digits, keeping leading zeros.
            return BitConverter.ToString(bytes).Replace("-", "").ToLowerInvariant();
        }
    }
}
