/*
 * Produces MD5 digests of strings or bytes as uppercase hex text, reusing a single lazily created
 * hasher for all calls.
 */
using System;
using System.Security.Cryptography;

namespace TELVILIA
{
    /// <summary>
    /// Hash加密算法 Helper类
    /// </summary>
    public static class HashHelper
    {
        /// <summary>
        /// MD5哈希算法对象
        /// </summary>
        private static MD5 md5Hasher;

        /// <summary>
        /// 初始化MD5哈希算法对象并返回
        /// </summary>
        private static MD5 GetMD5Hasher()
        {
            // The hasher is created on first use and then kept for all later hashes.
            if (md5Hasher == null)
            {
                md5Hasher = MD5.Create();
            }
            return md5Hasher;
        }

        /// <summary>
        /// MD5加密
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static string MD5Encrypt(string s)
        {
            // Both null and empty strings give null, so an empty string never reaches the hasher,
            // while an empty byte array does get hashed.
            if (string.IsNullOrEmpty(s))
            {
                return null;
            }

            return MD5Encrypt(EncodingHelper.EncodingStringToBytes(s));
        }

        /// <summary>
        /// MD5加密
        /// </summary>
        /// <param name="bytes">需要加密的byte数组</param>
        public static string MD5Encrypt(byte[] bytes)
        {
            if (bytes == null)
            {
                return null;
            }
            else
            {
                // The 16-byte digest becomes 47 dash-separated characters, then 32 uppercase hex
                // digits once the dashes are removed.
                return BitConverter.ToString(GetMD5Hasher().ComputeHash(bytes)).Replace("-", "").ToUpper();
            }
        }
    }
}
