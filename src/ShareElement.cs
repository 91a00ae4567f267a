/*
 * Static helpers used across the program. They cover WPF validation and binding updates, date and
 * epoch conversions, reading length-prefixed UTF-16 strings, counting and formatting decimals, and
 * Roman numerals. Text is measured through WPF FormattedText, directories are emptied recursively,
 * and numeric properties are read or changed by reflection using dotted or indexed names. Most
 * methods stand alone; the text-measuring ones all build on GetFormattedText, and
 * MeasureBlankString and GetFontSize repeat measurements in loops until the text fits.
 * GetPropertyValue is how the Excel export reads record fields named in table headers.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Printing;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Interop;
using System.Windows.Media;

namespace TELVILIA {
    public class ShareElement {
        /// <summary>
        /// DateTimeToStr 的格式：dateTime 为日期加到秒
        /// </summary>
        public static class stateTime {
            /// <summary>
            /// Passing this value as iType to DateTimeToStr selects the "yyyy-MM-dd HH:mm:ss"
            /// branch.
            /// </summary>
            public const int dateTime = 1;
        }

        /// <summary>
        /// 检查控件或其子控件中是否有验证错误存在
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public static bool IsValid(DependencyObject node) {
            // 检查控件是否有验证错误
            // 如果发生错误，就认为该控件有错
            if (node != null && Validation.GetHasError(node)) {
                // 若控件有验证错误，则尝试将其转换为IInputElement(用来聚焦验证错误对象)
                if (node is IInputElement)
                    System.Windows.Input.Keyboard.Focus((IInputElement)node);
                // The search stops at the first control with an error, so only the first faulty
                // control in depth-first logical-tree order receives keyboard focus.
                return false;
            }

            // 递归检查子控件
            foreach (Object subnode in LogicalTreeHelper.GetChildren(node)) {
                // Logical children that are not DependencyObjects, such as plain content strings,
                // are skipped.
                if (subnode is DependencyObject && !IsValid((DependencyObject)subnode)) {
                    return false;
                }
            }

            // 当所有子控件都无误时才认为布局正确
            return true;
        }

        /// <summary>
        /// Writes the low byte of c into the first bytessize bytes of a primitive array. The count
        /// is in bytes, not elements, so clearing an int[2] needs 8, and c = 256 writes 0.
        /// </summary>
        public static void memset(Array buffer, int c, int bytessize) {
            for (int index = 0; index < bytessize; index++) {
                Buffer.SetByte(buffer, index, (byte)(c));
            }
        }

        #region 时间

        public static DateTime StrToDateTime(string sDate) {
            CultureInfo[] formats = new CultureInfo[] { new CultureInfo("en-US"), new CultureInfo("zh-CN") };

            DateTime dtDateTime;
            // Parses with the current culture; text that cannot be parsed yields
            // DateTime.MinValue.
            if (DateTime.TryParse(sDate, out dtDateTime))
                return dtDateTime;
            return DateTime.MinValue;
        }

        public static string DateTimeToStr(DateTime _date, int iType = 2) {
            CultureInfo[] formats = new CultureInfo[] { new CultureInfo("en-US"), new CultureInfo("zh-CN") };
            // iType 0 gives the date only, 1 goes down to seconds, and any other value (default 2)
            // adds milliseconds, e.g. "2000-01-02 03:04:05.678".
            if (iType == 0) {
                return _date.ToString("yyyy-MM-dd");
            }
            else if (iType == 1) {
                return _date.ToString("yyyy-MM-dd HH:mm:ss");
            }
            else {
                return _date.ToString("yyyy-MM-dd HH:mm:ss.fff");
            }
        }

        public static TimeSpan GetTimeSpan(string _curTime, string _baseTime) {
            DateTime _lastTime = ShareElement.StrToDateTime(_curTime);
            DateTime _lastoldTime = ShareElement.StrToDateTime(_baseTime);
            // An unparseable input becomes DateTime.MinValue, so a single bad string produces a
            // very large span.
            return _lastTime - _lastoldTime;
        }

        // 将一格式的Color传为另一个格式格式的Color
        public static System.Drawing.Color ConvertClr(System.Windows.Media.Color _clr) {
            byte rr = _clr.R;
            byte bb = _clr.B;
            byte gg = _clr.G;
            // Channels are copied one to one, so alpha and RGB values are unchanged.
            return System.Drawing.Color.FromArgb(_clr.A, rr, gg, bb);
        }

        public static long GetSeconds(string strTime) {
            DateTime dt;
            if (!DateTime.TryParse(strTime, out dt)) {
                // Unparseable text falls back to the current time.
                dt = DateTime.Now;
            }
            // The custom format contains only literal digits and separators, so it always produces
            // midnight of 1970-01-01, which parses as the local epoch without time-zone
            // conversion. "1970-01-01 00:01:00" gives 60.
            TimeSpan ts = dt - DateTime.Parse(DateTime.Now.ToString("1970-01-01 00:00:00"));
            return (long)ts.TotalSeconds;
        }

        public static long GetMilliSeconds(string strTime) {
            DateTime dt;
            if (!DateTime.TryParse(strTime, out dt)) {
                dt = DateTime.Now;
            }
            // Same epoch as GetSeconds but in milliseconds, so "1970-01-01 00:00:01" gives 1000.
            TimeSpan ts = dt - DateTime.Parse(DateTime.Now.ToString("1970-01-01 00:00:00"));
            return (long)ts.TotalMilliseconds;
        }

        /// <summary>
        /// Inverse of GetMilliSeconds against the same local epoch; a negative input returns the
        /// current time instead.
        /// </summary>
        public static DateTime ltime2DateTime(long MilliSecond) {
            if (MilliSecond < 0) {
                return DateTime.Now;
            }
            DateTime dtStart = DateTime.Parse(DateTime.Now.ToString("1970-01-01 00:00:00"));
            TimeSpan ts = TimeSpan.FromMilliseconds(MilliSecond);
            return dtStart + ts;
        }


        #endregion

        public static void ReadString(ref FileStream fs, out string __str) {
            __str = "";
            // A null or unreadable stream leaves the output as an empty string.
            if (null == fs || !fs.CanRead) return;

            int iLength = 0;
            byte[] temp = new byte[10];
            fs.Read(temp, 0, 4);
            // The prefix is a 4-byte Int32 in machine byte order giving the string length in
            // bytes, not characters.
            iLength = BitConverter.ToInt32(temp, 0);

            byte[] strUniName = new byte[iLength + 2];
            fs.Read(strUniName, 0, iLength);

            // Decodes the bytes as UTF-16, so a prefix of 6 yields 3 characters.
            __str = Encoding.Unicode.GetString(strUniName, 0, iLength);
            temp = null;
            strUniName = null;
        }

        // 转换小数点到不为0的第一位那需要几个字符
        public static int GetDecimalNum(double dvalue) {
            // Returns the position of the first nonzero decimal digit by raising the fraction by
            // powers of ten until it reaches 1. For 2.05 the fraction 0.05 needs ×100, giving 2.
            // Whole numbers and negative inputs, whose fraction is below float.Epsilon, give 0.
            double tempValue = dvalue - (int)dvalue;
            if (tempValue < float.Epsilon)
                return 0;
            int iTemp = 0;
            double iPow = 1;
            int iNum = 0;
            do {
                iTemp = (int)(iPow * tempValue);
                if (iTemp < 1) {
                    iPow *= 10;
                    iNum++;
                }
            }
            while (iTemp < 1);
            return iNum;
        }

        public static int GetDecimalNum(float fvalue) {
            // Float version of the count: 0.3f gives 1, and fractions below 1e-7, including those
            // of negative values, give 0.
            float tempValue = fvalue - (int)fvalue;
            if (tempValue < 0.0000001)
                return 0;
            int iTemp = 0;
            int iPow = 1;
            int iNum = 0;
            do {
                iTemp = (int)(iPow * tempValue);
                if (iTemp < 1) {
                    iPow *= 10;
                    iNum++;
                }
            }
            while (iTemp < 1);
            return iNum;
        }

        // 取后面保留某位数
        public static string ToString(double dValue, int idecimal) {
            // Zero decimals formats with no point. More than 15 falls back to the default
            // ToString.
            if (idecimal == 0)
                return dValue.ToString("0");
            else if (idecimal > 15)
                return dValue.ToString();
            // Builds "0." followed by idecimal zeros, so 3.14159 with 2 uses "0.00" and gives
            // "3.14".
            string format = "0.";
            for (int i = 0; i < idecimal; i++) {
                format += "0";
            }
            return dValue.ToString(format);
        }

        public static string ToString(float fValue, int idecimal) {
            // Same as the double version, but the default ToString takes over above 6 decimals.
            if (idecimal == 0)
                return fValue.ToString("0");
            else if (idecimal > 6)
                return fValue.ToString();
            string format = "0.";
            for (int i = 0; i < idecimal; i++) {
                format += "0";
            }
            return fValue.ToString(format);
        }

        public static string DecToRoman(int iDecimal) {
            string[] sign = { "I", "IV", "V", "IX", "X", "XL", "L", "XC", "C", "CD", "D", "CM", "M" };
            int[] values = { 1, 4, 5, 9, 10, 40, 50, 90, 100, 400, 500, 900, 1000 };
            string strRes = "";

            // Greedy conversion from the largest value down, with subtractive pairs in the table.
            // 1994 gives M, CM, XC, IV, and zero or negative input gives an empty string.
            for (int index = values.Length - 1; index >= 0; index--) {
                while (iDecimal >= values[index]) {
                    iDecimal -= values[index];
                    strRes += sign[index];
                }
            }
            return strRes;
        }

        public static int RomanToDec(string iRoman) {
            string[] Rom1 = { "I", "V", "IV", "X", "IX", "L", "XL", "C", "XC", "D", "CD", "M", "CM" };
            int[] Arab = { 1, 5, 4, 10, 9, 50, 40, 100, 90, 500, 400, 1000, 900 };
            int IntRes = 0;

            // Walks the table from CM down to I, so each pair is removed before the single letters
            // it contains, and stops once the text is empty. "MCMXCIV" removes CM (900), M (1000),
            // XC (90) and IV (4) for 1994.
            for (int index = 12; index >= 0 && iRoman.Length > 0; index--) {
                ConvertDigit(ref iRoman, ref IntRes, Rom1[index], Arab[index]);
            }
            return IntRes;
        }

        public static void ConvertDigit(ref string AText, ref int IntRes, string Rom, int Arab) {
            // Upper-casing makes the match case-insensitive. Every occurrence of Rom anywhere in
            // the text is removed and counted, not just a leading one.
            AText = AText.ToUpper();
            int pos = 0;

            do {
                pos = AText.IndexOf(Rom);
                if (pos == -1) break;
                IntRes = IntRes + Arab;
                AText = AText.Remove(pos, Rom.Length);
            }
            while (pos != -1 && AText.Length > 0);
        }

        public static void swap<T>(ref T val1, ref T val2) {
            T valTemp = val1;
            val1 = val2;
            val2 = valTemp;
        }

        public static int MeasureLineCount(string strValue, float fontsize, string fontFamily, double dw) {
            // A zero width means no wrapping, so one line is reported.
            if (MyMath.Equal(dw, 0.0))
                return 1;

            FormattedText formattedText = GetFormattedText(strValue, fontsize, fontFamily);
            // 根据绘制顺序对文本进行排版
            formattedText.MaxTextWidth = dw;
            formattedText.Trimming = TextTrimming.WordEllipsis;
            // Estimates the line count of the wrapped text as its total extent divided by the
            // first line's baseline height, truncated.
            return (int)Math.Truncate(formattedText.Extent / formattedText.Baseline);
        }

        /// <summary>
        /// 预算 字符串的高度
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="fontsize"></param>
        /// <param name="fontFamily"></param>
        /// <param name="dw"></param>
        /// <returns></returns>
        public static double MeasureStringHeight(string strValue, float fontsize, string fontFamily, double dw) {
            FormattedText formattedText = GetFormattedText(strValue, fontsize, fontFamily);

            // 根据绘制顺序对文本进行排版
            if (!MyMath.Equal(dw, 0.0)) {
                formattedText.MaxTextWidth = dw;
                formattedText.Trimming = TextTrimming.WordEllipsis;
            }
            return formattedText.Height;
        }

        /// <summary>
        /// 预算 字符串的宽度
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="fontsize"></param>
        /// <param name="fontFamily"></param>
        /// <returns></returns>
        public static double MeasureStringWidth(string strValue, float fontsize, string fontFamily) {
            FormattedText formattedText = GetFormattedText(strValue, fontsize, fontFamily);
            // Trailing spaces are included in the width; MeasureBlankString depends on this
            // because it pads with spaces.
            return formattedText.WidthIncludingTrailingWhitespace;
        }

        /// <summary>
        /// 提供高度，预算 字符串的字号
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="fontFamily"></param>
        /// <param name="dh"></param>
        /// <returns></returns>
        public static int MeasureStringFontSize(string strValue, string fontFamily, double dh) {
            // Grows the font from 5 until the text height, converted at 120 as pixels to points,
            // reaches dh. That size is then returned after the same conversion.
            int fontsize = 5;
            while (true) {
                FormattedText formattedText = GetFormattedText(strValue, fontsize, fontFamily);
                double dH = App.PrintPageInfo.PixelsToPoints((float)formattedText.Height, 120f);
                if (dH >= dh)
                    break;
                fontsize++;
            }
            return (int)App.PrintPageInfo.PixelsToPoints(fontsize, 120f);
        }

        public static int GetFontSize(string strName, double maxTextWidth, string fontstyle) {
            // Shrinks from size 8 until the text fits on one line at maxTextWidth, stopping at 1
            // even if it still wraps.
            int fontSize = 8;
            while (MeasureLineCount(strName, fontSize, fontstyle, maxTextWidth) > 1) {
                if (fontSize <= 1)
                    break;
                fontSize--;
            }
            return fontSize;
        }

        /// <summary>
        /// 测量字符串填充（利用标准宽度）
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="strleft"></param>
        /// <param name="maxRowWidth"></param>
        /// <param name="fontsize"></param>
        /// <param name="fontFamily"></param>
        /// <param name="positionIndex"></param>
        /// <returns></returns>
        public static string MeasureBlankString(string strValue, string strleft, double maxRowWidth, float fontsize, string fontFamily, int positionIndex) {
            string strAppend = " ";

            // With positionIndex 1, spaces are added until their width reaches half the row minus
            // the width of strleft, and then the value is appended. This puts the value near the
            // row's middle after strleft.
            if (positionIndex == 1) {
                double valueLeft = MeasureStringWidth(strleft, fontsize, fontFamily);
                while (MeasureStringWidth(strAppend, fontsize, fontFamily) < (maxRowWidth / 2 - valueLeft)) {
                    strAppend += " ";
                }
                strAppend += strValue;
            }
            else {
                // Otherwise the value comes first and trailing spaces pad it to at least
                // maxRowWidth.
                strAppend = strAppend.Insert(0, strValue);
                while (MeasureStringWidth(strAppend, fontsize, fontFamily) < maxRowWidth) {
                    strAppend += " ";
                }
            }
            return strAppend;
        }

        public static void UpdateTargetData(DependencyObject target, DependencyProperty dp, bool bSaveAndValidate = true) {
            var be = BindingOperations.GetBindingExpression(target, dp);
            // The property must be bound. true pushes the control's value into the source, and
            // false refreshes the control from the source.
            if (bSaveAndValidate)
                be.UpdateSource();
            else
                be.UpdateTarget();
        }

        /// <summary>
        /// Unlike GetFormattedText, this measures with the invariant culture.
        /// </summary>
        public static double MeasureTextWidth(string text, double fontSize, string fontFamily) {
            //生成格式化文本FormattedText（该类包含很多属性用来设置文字格式）
            FormattedText formatText = new FormattedText(
                text,
                CultureInfo.InvariantCulture,
                System.Windows.FlowDirection.LeftToRight,
                new Typeface(fontFamily.ToString()),
                fontSize,
                Brushes.Black
                );
            return formatText.WidthIncludingTrailingWhitespace;
        }

        /// <summary>
        /// Shared builder for the Measure* methods; the black brush has no effect on the measured
        /// sizes.
        /// </summary>
        public static FormattedText GetFormattedText(string text, double fontSize, string fontFamily, FlowDirection flowd = FlowDirection.LeftToRight) {
            //生成格式化文本FormattedText（该类包含很多属性用来设置文字格式）
            FormattedText formatText = new FormattedText(
                text,
                System.Globalization.CultureInfo.CurrentCulture,
                flowd,
                new Typeface(fontFamily.ToString()),
                fontSize,
                Brushes.Black
                );
            return formatText;
        }

        /// <summary>
        /// 删除指定目录的所有文件以及子目录文件
        /// </summary>
        /// <param name="strDir"></param>
        /// <param name="bRemoveDir"></param>
        public static void EmptyDirectory(string strDir, bool bRemoveDir) {
            // A missing directory is ignored.
            if (!System.IO.Directory.Exists(strDir))
                return;

            string[] Files = System.IO.Directory.GetFileSystemEntries(strDir, "*.*", System.IO.SearchOption.TopDirectoryOnly);
            if (Files == null)
                return;

            foreach (string strFile in Files) {
                // Subdirectories are emptied and removed recursively; the starting directory
                // itself is removed only when bRemoveDir is true.
                if (System.IO.Directory.Exists(strFile))
                    EmptyDirectory(strFile, true);
                else
                    System.IO.File.Delete(strFile);
            }

            if (bRemoveDir)
                System.IO.Directory.Delete(strDir);
        }


        /// <summary>
        /// 查找结构体中某个属性的值
        /// </summary>
        /// <param name="obj">结构体</param>
        /// <param name="property">结构体中需要查找的属性</param>
        /// <returns>结构体中某个属性的值</returns>
        public static string GetPropertyValue(object obj, string property) {
            // Returns "" when nothing matches.
            string retValue = "";
            string[] arrProperty = property.Split('.');
            foreach (PropertyInfo pInfo in obj.GetType().GetProperties()) {
                // An exact name match returns that property's ToString.
                if (pInfo.Name == property) {
                    retValue = pInfo.GetValue(obj, null).ToString();
                    break;
                }
                else if (pInfo.Name == arrProperty[0]) {
                    if (pInfo.PropertyType.FullName == typeof(Xtable_Struct).FullName) {
                        var xx = (Xtable_Struct)pInfo.GetValue(obj, null);
                        retValue = GetPropertyValue(xx, arrProperty[1]);
                        break;
                    }
                    else if (pInfo.PropertyType.FullName == typeof(Dis_Struct).FullName) {
                        var xx = (Dis_Struct)pInfo.GetValue(obj, null);
                        retValue = GetPropertyValue(xx, arrProperty[1]);
                        break;
                    }
                    else if (pInfo.PropertyType.FullName == typeof(LoadUnload_Struct).FullName) {
                        var xx = (LoadUnload_Struct)pInfo.GetValue(obj, null);
                        retValue = GetPropertyValue(xx, arrProperty[1]);
                        break;
                    }
                }
                else if (pInfo.PropertyType.IsArray) {
                    // 查找数组某个属性的值
                    var arrValue = (float[])(pInfo.GetValue(obj, null) as IEnumerable<float>);
                    for (int i = 0; i < arrValue.Count(); i++) {
                        if (property == string.Format("{0}[{1}]", pInfo.Name, i))
                            retValue = arrValue[i].ToString();
                    }
                }
            }
            return retValue;
        }

        /// <summary>
        /// 修改数据结构中某个属性的值（现在修改的属性都是自定义数据结构中float和int类型的）
        /// </summary>
        /// <param name="obj">数据结构</param>
        /// <param name="property">数据结构中需要修改的属性</param>
        /// <param name="editValue">需要修改成的值</param>
        /// <param name="isAdd">是否是增加，如果是在原值基础上增加editValue值，如果不是则将原值乘editValue则为修改后的值</param>
        public static void SetPropertyValue(object obj, string property, float editValue, bool isAdd) {
            string[] arrProperty = property.Split('.');
            foreach (PropertyInfo pInfo in obj.GetType().GetProperties()) {
                if (pInfo.Name == property) {
                    // The current value is read as float, changed, then converted back to the
                    // property type. Multiplying an int 3 by 1.5 gives 4.5, which
                    // Convert.ChangeType rounds to the even 4.
                    var curValue = Convert.ToSingle(pInfo.GetValue(obj, null).ToString());
                    if (isAdd)
                        pInfo.SetValue(obj, Convert.ChangeType(curValue + editValue, pInfo.PropertyType), null);
                    else
                        pInfo.SetValue(obj, Convert.ChangeType(curValue * editValue, pInfo.PropertyType), null);
                    break;
                }
                else if (pInfo.Name == arrProperty[0]) {
                    if (pInfo.PropertyType.FullName == typeof(Xtable_Struct).FullName) {
                        var xx = (Xtable_Struct)pInfo.GetValue(obj, null);
                        var tempValue = GetPropertyValue(xx, arrProperty[1]);
                        break;
                    }
                    else if (pInfo.PropertyType.FullName == typeof(Dis_Struct).FullName) {
                        var xx = (Dis_Struct)pInfo.GetValue(obj, null);
                        var tempValue = GetPropertyValue(xx, arrProperty[1]);
                        break;
                    }
                }
                else if (pInfo.PropertyType.IsArray) {
                    // 查找数组某个属性的值
                    var arrValue = (float[])(pInfo.GetValue(obj, null) as IEnumerable<float>);
                    // An indexed name such as "Values[1]" changes that element through SetValue on
                    // the array the property getter returned.
                    for (int i = 0; i < arrValue.Count(); i++) {
                        if (property == string.Format("{0}[{1}]", pInfo.Name, i)) {
                            var curValue = Convert.ToSingle(arrValue[i].ToString());
                            if (isAdd)
                                arrValue.SetValue(curValue + editValue, i);
                            else
                                arrValue.SetValue(curValue * editValue, i);
                        }
                    }
                }
            }
        }

        public float JudgeTextBoxValue(string strText) {
            float flValue = 0;
            // A lone minus sign, as typed at the start of a negative number, is read as zero
            // instead of failing.
            if (strText == "-")
                strText = "-0";
            if (float.TryParse(strText, out flValue)) {
                Regex regex = new Regex(@"^[-+]?[0-9]*\.?[0-9]+$");
            }
            // Returns the parsed value, or 0 when parsing fails.
            return flValue;
        }

        public static float GetValidValue(string str) {
            float fvalue = 0.0f;
            if (str == "")
                return 0.0f;
            if (float.TryParse(str, out fvalue)) {
                return fvalue;
            }
            else {
                // Drops the last character and retries until the text parses or is empty. "12.5ab"
                // gives 12.5 and "abc" gives 0.
                str = str.Substring(0, str.Length - 1);
                return GetValidValue(str);
            }
        }

        /// <summary>
        /// 图片像素转Pt大小
        /// </summary>
        /// <param name="dPixels"></param>
        /// <returns></returns>
        public static double PixelsToPt(double dPixels) {
            // Uses 96 pixels and 72 points per inch, so 96 px is 72 pt.
            return dPixels * 72 / 96;
        }

        /// <summary>
        /// 图片Pt转像素大小
        /// </summary>
        /// <param name="dPt"></param>
        /// <returns></returns>
        public static double PtToPixels(double dPt) {
            // Inverse of PixelsToPt, so 72 pt is 96 px.
            return dPt * 96 / 72;
        }

        /// <summary>
        /// 毫米转换Pt
        /// </summary>
        /// <param name="dMillimeters"></param>
        /// <returns></returns>
        public static double MillimetersToPt(double dMillimeters) {
            // Uses 25.4 mm per inch, so 25.4 mm is 72 pt.
            return (dMillimeters / 25.4f) * 72;
        }
    }
}
