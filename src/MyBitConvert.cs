/*
 * Writes numbers, booleans and GB2312 text into a caller's byte array at a given offset, and reads
 * GB2312 text back. Each writer returns the number of bytes written, and the numeric writers
 * return 0 without writing when the array is null or too short. Callers can therefore move their
 * offset forward by the return value. Numeric byte order is BitConverter's, which follows the
 * machine.
 */
using System;

namespace TELVILIA
{
    public static class MyBitConvert
    {
       /// <summary>
       /// Needs startIndex + 4 bytes: startIndex 6 needs an array of at least 10.
       /// </summary>
       public static int Int32InBytes(int value, byte[] bytes, int startIndex)
        {
            if (bytes == null || bytes.Length < startIndex + 4)
            {
                return 0;
            }
            int encodeResultLength = 4;

            BitConverter.GetBytes(value).CopyTo(bytes, startIndex);
            return encodeResultLength;
        }

       public static int SingleInBytes(float value, byte[] bytes, int startIndex)
       {
           if (bytes == null || bytes.Length < startIndex + 4)
           {
               return 0;
           }
           int encodeResultLength = 4;

           BitConverter.GetBytes(value).CopyTo(bytes, startIndex);
           return encodeResultLength;
       }
        public static int DoubleInBytes(double value, byte[] bytes, int startIndex)
        {
            if (bytes == null || bytes.Length < startIndex + 8)
            {
                return 0;
            }

            int encodeResultLength = 8;

            BitConverter.GetBytes(value).CopyTo(bytes, startIndex);
            return encodeResultLength;
        }
        public static int LongInBytes(long value, byte[] bytes, int startIndex)
       {
           if (bytes == null || bytes.Length < startIndex + 8)
           {
               return 0;
           }

           int encodeResultLength = 8;

           BitConverter.GetBytes(value).CopyTo(bytes, startIndex);
           return encodeResultLength;
       }
        /// <summary>
        /// BitConverter writes a bool as a single byte.
        /// </summary>
        public static int BooleanInBytes(bool value, byte[] bytes, int startIndex)
       {
           if (bytes == null || bytes.Length < startIndex + 1)
           {
               return 0;
           }

           int encodeResultLength = 1;

           BitConverter.GetBytes(value).CopyTo(bytes, startIndex);
           return encodeResultLength;
       }
        /// <summary>
        /// Writes value as GB2312 into a field of length bytes, dropping whole characters from its
        /// end until it fits.
        /// </summary>
        public static int GB2312InBytes(string value, byte[] bytes, int startIndex, int length)
        {
            // GB2312 uses two bytes for each Chinese character and one for each ASCII character,
            // so the character count and byte count can differ.
            System.Text.Encoding encoding = System.Text.Encoding.GetEncoding("GB2312");
            int count = value.Length;
            // Drops characters from the end until the prefix fits; for example, a length of 5 with
            // three Chinese characters (6 bytes) keeps two and writes 4 bytes. Any unused bytes of
            // the field are left as they were.
            while (count > 0 && encoding.GetByteCount(value.Substring(0, count)) > length)
            {
                count--;
            }
            return encoding.GetBytes(value, 0, count, bytes, startIndex);
        }
        public static  string GetString(byte[] buffer, int offset, int length)
        {
            char[] trimChars = { ' ' };
            // Decodes the field, removes trailing spaces, deletes every NUL anywhere in the text,
            // and then trims whitespace at both ends, so zero- or space-padded fields come back
            // bare.
            return System.Text.Encoding.GetEncoding("GB2312").GetString(buffer, offset, length).TrimEnd(trimChars).Replace("\0", string.Empty).Trim();
        }
    }
}
