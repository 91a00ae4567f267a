/*
 * Reports whether Word is installed by scanning the Office version keys under HKEY_LOCAL_MACHINE
 * for one of at least version 11 that has a Word\InstallRoot subkey.
 */
using Microsoft.Win32;

namespace TELVILIA {
    public class LocalMachineOfficeInfo {
        public static bool IsInstallOffice() {
            const int OfficeInstallMinVer = 11;   //指定安装最低的Office版本
            RegistryKey rkOffice;

            rkOffice = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Office");
            if (rkOffice == null) {
                return false;
            }

            //局部变量初始化
            bool bInstall = false;
            foreach (var subKeyName in rkOffice.GetSubKeyNames()) {
                float fMinorversion;
                // Subkey names that parse as numbers are versions: 16.0 passes, 10.0 is below the
                // minimum, and names such as Common fail TryParse and are skipped.
                if (float.TryParse(subKeyName, out fMinorversion) && fMinorversion >= OfficeInstallMinVer) {
                    // The assignment keeps the result, so the loop stops at the first version that
                    // has Word, and bInstall stays false if none has it.
                    if (bInstall = IsInstallSpecifyVerWord(rkOffice, subKeyName)) {
                        break;
                    }
                }
            }

            rkOffice.Close();
            return bInstall;
        }
        private static bool IsInstallSpecifyVerWord(RegistryKey rkOffice, string subKeyName) {
            RegistryKey rkOfficeMinor;

            rkOfficeMinor = rkOffice.OpenSubKey(subKeyName);
            if (rkOfficeMinor == null) {
                return false;
            }

            RegistryKey rkOfficeWord = rkOfficeMinor.OpenSubKey(@"Word\InstallRoot");
            if (rkOfficeWord != null) {
                rkOfficeWord.Close();
                rkOfficeMinor.Close();

                return true;
            }

            rkOfficeMinor.Close();
            return false;
        }
    }
}
