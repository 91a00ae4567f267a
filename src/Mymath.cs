/*
 * Provides tolerance-based float comparisons, a generic swap and helpers that cut a float to two
 * or three decimals. Every comparison goes through Equal, which treats values less than PEPS2
 * apart as equal. So for values inside that band, the strict ordering tests return false and the
 * inclusive ones return true.
 */
using System;
using System.Windows;

namespace TELVILIA
{
    class MyMath
    {
		/// <summary>
		/// 允许误差值，小于等于允许误差值时认为相等
		/// </summary>
		public static readonly double PEPS1 =0.00000001;
        /// <summary>
        /// Tolerance used by every Equal overload; the test is strict, so a difference of exactly
        /// PEPS2 does not count as equal.
        /// </summary>
        public static readonly double PEPS2 = 0.00001;
        public static readonly double NEPS1 = -0.00000001;
        /// <summary>
        /// 浮点数判相等
        /// </summary>
        /// <param name="d1"></param>
        /// <param name="d2"></param>
        /// <returns></returns>

        public static bool Equal(double d1, double d2)
        {
            //判d1,d2是否相等
            return System.Math.Abs(d1 - d2) < PEPS2;
        }

        /// <summary>
        /// 浮点数判相等
        /// </summary>
        /// <param name="f1"></param>
        /// <param name="f2"></param>
        /// <returns></returns>
        public static bool Equal(float f1, float f2)
        {
            // The difference is computed in float and then widened to double for the comparison.
            return System.Math.Abs(f1 - f2) < PEPS2;
        }

        /// <summary>
        /// 小于等于
        /// </summary>
        /// <param name="f1"></param>
        /// <param name="f2"></param>
        /// <returns></returns>
        public static bool LessThanEqual(float f1, float f2)
        {
            if (Equal(f1, f2) || (f1 < f2))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 小于
        /// </summary>
        /// <param name="f1"></param>
        /// <param name="f2"></param>
        /// <returns></returns>
        public static bool LessThan(float f1, float f2)
        {
            // Example: LessThan(1.0f, 1.000005f) is false because the gap is inside the tolerance,
            // even though 1.0f < 1.000005f.
            if (Equal(f1, f2))
            {
                return false;
            }

            if (f1 < f2)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 大于等于
        /// </summary>
        /// <param name="f1"></param>
        /// <param name="f2"></param>
        /// <returns></returns>
        public static bool GreaterThanEqual(float f1, float f2)
        {
            if (Equal(f1, f2) || (f1 > f2))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 大于
        /// </summary>
        /// <param name="f1"></param>
        /// <param name="f2"></param>
        /// <returns></returns>
        public static bool GreaterThan(float f1, float f2)
        {
            if (Equal(f1, f2))
            {
                return false;
            }

            if (f1 > f2)
            {
                return true;
            }

            return false;
        }

        // True if x == y (within floating-point error)
        public static bool Equal(Point pt1, Point pt2)
        {
            if (Equal(pt1.X, pt2.X) && Equal(pt1.Y, pt2.Y))
            {
                return true;
            }
            return false;
        }

        public static void swap<T>(ref T d1, ref T d2)
        {
            T temp = d1;
            d1 = d2;
            d2 = temp;
        }

        /// <summary>
        /// 获取两个浮点数中截取结果
        /// </summary>
        /// <param name="fValu1"></param>
        /// <param name="fValue2"></param>
        /// <returns></returns>
        public static float GetDotNum(float fValu1, float fValue2, int dot)
        {
            // Truncates both values to dot decimals (3 decimals, or 2 for any other dot) after a
            // small nudge, then subtracts. With dot 2, a value just below 1.23 such as 1.2299999
            // becomes 1.2304999, times 100 gives 123.04999, and the cast gives 123, so the result
            // is 1.23 instead of 1.22.
            float fPEPS = dot == 3 ? 0.00005f : 0.0005f;
            int n = dot == 3 ? 1000 : 100;
            float fRe1 = (int)((fValu1 + fPEPS) * n) * 1.0f / n;
            float fRe2 = (int)((fValue2 + fPEPS) * n) * 1.0f / n;
            return fRe1 - fRe2;
        }
        public static float GetDotNum(float fValu1, int dot)
        {
            // Math.Round sends midpoints to the even digit by default, and the nudge pushes exact
            // halves upward: 0.125 with dot 2 gives 0.13 instead of 0.12. Math.Round throws if dot
            // is outside 0 to 15.
            float fPEPS = dot == 3 ? 0.0000005f : 0.000005f;
            return (float)Math.Round(fValu1 + fPEPS, dot);
        }

        public static string GetPass()
        {
            return string.Format("{0:D4}-{1:D4}-{2:D4}", DateTime.Now.Year * 100 / 50, DateTime.Now.Month * 3, DateTime.Now.Day * 4);
        }
    }
}
