/*
 * Creates the program's registry key under the current user and subkeys beneath it.
 * CreateAppRegistryKey must run first because it sets AppRegistryKey, which CreateRegistrySubKey
 * and other registry users build their paths from.
 */
using Microsoft.Win32;

namespace TELVILIA
{
    /// <summary>
    /// 当前用户下程序注册表项的创建：Software\公司名\程序集名 及其子项
    /// </summary>
    public static class CRegeditOpt
    {
        /// <summary>
        /// 程序的注册表项路径，CreateAppRegistryKey 之后有效
        /// </summary>
        public static string AppRegistryKey { get; private set; }

        public static void CreateAppRegistryKey(string company)
        {
            AppRegistryKey = @"Software\" + company + @"\" + App.CurrentAssemblyName;
            // CreateSubKey opens the key if it exists or creates it otherwise; the empty using
            // block only releases the handle.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(AppRegistryKey))
            {
            }
        }

        /// <summary>
        /// 在程序项下创建子项，返回子项是否存在
        /// </summary>
        public static bool CreateRegistrySubKey(string subKey)
        {
            if (AppRegistryKey == null)
            {
                // Before CreateAppRegistryKey has run there is no base path, so nothing is
                // created.
                return false;
            }
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(AppRegistryKey + @"\" + subKey))
            {
                return key != null;
            }
        }
    }
}
