/*
 * Supplies the theme folder name, fixed to Black, and the flag that lets App.InitializeTheme load
 * it once.
 */
using System;

namespace TELVILIA {
    /// <summary>
    /// 包含了主题选择
    /// </summary>
    public class ConfigManage {
        public static String CurrentTheme {
            get {
                return "Black";
            }
        }
        public static bool IsLoadTheme { get; set; }
    }
}
