/*
 * Starts the WPF application: on startup it builds the per-user registry path, ensures a
 * BaseSetting subkey, records the trial flag, merges the theme dictionaries and then creates the
 * shared objects that other code reads through App's static properties. On exit, two of those
 * objects are cleared.
 */
using System;
using System.Windows;
using System.Runtime.InteropServices;
using System.Reflection;

namespace TELVILIA {
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application {
        public enum ELanguage { Chinese, English };

        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        public static extern int ShowWindow(IntPtr hwnd, int nCmdShow);

        /// <summary>
        /// Default value only; SetRegistryKey rebuilds it on startup from the company segment and
        /// the assembly name.
        /// </summary>
        private string _strAppRegistryKey = @"Software\calritra\TELVILIA";
        public static string CurrentAssemblyName { get { return Assembly.GetExecutingAssembly().GetName().Name; } }
        public string AppRegistryKey { get => _strAppRegistryKey;}

        public static CAppFile AppFile { get; set; }
        public static CFileProject FileProject { get; set; }
        public static String StrOutputSetPath { get; set; }//输出设置文件
        public static PrintStyleJsonIni PrintStyleJsonIni { get; set; }//打印样式 Json配置，
        public static PrintPageInfo PrintPageInfo { get; set; }

        public static bool IsTrialTimeOut { get; set; }


        /// <summary>
        /// Merges three dictionaries from the folder named by ConfigManage.CurrentTheme; for
        /// example, Black gives ../Themes/Black/GrayTheme.xaml.
        /// </summary>
        private void InitializeTheme() {
            if (ConfigManage.IsLoadTheme) {
                string config_theme = ConfigManage.CurrentTheme;

                App.Current.Resources.MergedDictionaries.Add(
                    Application.LoadComponent(new Uri(string.Format("../Themes/{0}/GrayTheme.xaml", config_theme), UriKind.Relative)) as ResourceDictionary
                        );
                App.Current.Resources.MergedDictionaries.Add(
                    Application.LoadComponent(new Uri(string.Format("../Themes/{0}/WindowBaseStyle.xaml", config_theme), UriKind.Relative)) as ResourceDictionary
                        );
                App.Current.Resources.MergedDictionaries.Add(
                    Application.LoadComponent(new Uri(string.Format("../Themes/{0}/UserControlBaseStyle.xaml", config_theme), UriKind.Relative)) as ResourceDictionary
                        );
                // Clearing the flag makes a second call do nothing, so the same dictionaries are
                // not merged twice.
                ConfigManage.IsLoadTheme = false;
            }
        }
		/// <summary>
		/// Creates fresh instances of the shared objects and replaces any earlier ones; App_Startup
		/// runs this after the theme is loaded.
		/// </summary>
		private void InitializeGlobal(){
            StrOutputSetPath = App.AppDirectory + @"OutputSet.ini";
            FileProject = new CFileProject();
            PrintPageInfo = new PrintPageInfo();
            PrintStyleJsonIni = new PrintStyleJsonIni();
            AppFile = new CAppFile();
        }
        /// <summary>
        /// Called from App_Exit; only AppFile and FileProject are released, and the other statics
        /// keep their values.
        /// </summary>
        private void Close() {
            AppFile = null;
            FileProject = null;
        }
        private void SetRegistryKey(string RegistryKey) {
            // For example, "calritra" with an assembly named TELVILIA gives
            // Software\calritra\TELVILIA.
            _strAppRegistryKey = @"Software\" + RegistryKey + @"\" + CurrentAssemblyName;
            // CreateAppRegistryKey receives only the company segment, not the full path held in
            // _strAppRegistryKey.
            CRegeditOpt.CreateAppRegistryKey(RegistryKey);
        }
        private bool CreateBaseSettingKey() {
            return CRegeditOpt.CreateRegistrySubKey("BaseSetting");
        }
        private bool IsTimeOutForTrial() {
            CTrialAndLogin trialandlogin = new CTrialAndLogin();

            trialandlogin.IsInTrial();

            return false;
        }
        /// <summary>
        /// SetRegistryKey runs first so the application key exists before BaseSetting is requested,
        /// and IsLoadTheme is raised just before InitializeTheme, which skips loading while the
        /// flag is false.
        /// </summary>
        private void App_Startup(object sender, StartupEventArgs e) {
            SetRegistryKey("calritra");

            //看看是否创建BaseSetting注册表
            if (CreateBaseSettingKey()) {
                // The trial check runs only when CreateBaseSettingKey reports success; otherwise
                // the trial counts as not timed out.
                IsTrialTimeOut = IsTimeOutForTrial();
            } else {
                IsTrialTimeOut = false;
            }

            ConfigManage.IsLoadTheme = true;
            InitializeTheme();

            InitializeGlobal();
        }
		/// <summary>
		/// The backslash is added here, while the OutputSet.ini path in InitializeGlobal is
		/// appended to AppDirectory with no separator.
		/// </summary>
		public static string TempDirectory {
            get {
                return AppDomain.CurrentDomain.SetupInformation.ApplicationBase + @"\Temp";
            }
        }
        public static String AppDirectory {
            get {
                return AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
            }
        }
        private void App_Exit(object sender, ExitEventArgs e) {
            Close();
        }
    }
}
