/*
 * Decides whether the program is still in its trial period by storing the first-run date as a
 * yyyyMMdd string under the BaseSetting subkey and comparing it with today.
 */
using System;
using System.Globalization;
using Microsoft.Win32;

namespace TELVILIA
{
    /// <summary>
    /// 试用期检查：首次运行的日期记在 BaseSetting 项下，此后 TrialDays 天内为试用期
    /// </summary>
    public class CTrialAndLogin
    {
        private const int TrialDays = 30;
        private const string FirstRunName = "FirstRun";

        public bool IsInTrial()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(CRegeditOpt.AppRegistryKey + @"\BaseSetting"))
            {
                DateTime firstRun;
                if (!DateTime.TryParseExact(key.GetValue(FirstRunName) as string, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out firstRun))
                {
                    // A missing or unparsable value starts the trial today and writes that date,
                    // so the first call always returns true.
                    firstRun = DateTime.Today;
                    key.SetValue(FirstRunName, firstRun.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                }
                // For example, a first run on day 1 is in trial through day 30 (29 days elapsed)
                // and out on day 31; a stored date later than today gives false.
                return DateTime.Today >= firstRun && (DateTime.Today - firstRun).TotalDays < TrialDays;
            }
        }
    }
}
