/*
 * Supplies the WPF binding pieces and the in-memory project model that the rest of the program
 * shares. The value converters turn bools into Visibility and numbers or dates into text for
 * controls, and parse the text back when a binding writes to its source. CProjectInfo gathers
 * every section of an open project and builds them all in its constructor, handing most of them a
 * reference to itself. CustomCommands creates one set of routed commands with keyboard shortcuts,
 * once, for windows to bind to. Args reads and writes four 32-bit section positions in a byte
 * buffer, moving a caller-owned offset forward by a fixed 40 bytes.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Data;
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows.Input;

namespace TELVILIA
{
    public partial class CFileProject : INotifyPropertyChanged
    {
        /// <summary>
        /// WPF bindings on a CFileProject subscribe here to learn that one of its property values
        /// changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Private, so only code inside CFileProject's partial parts can raise the event; the name
        /// passed must match a bound property's name exactly, or bindings to that property will not
        /// refresh.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            // The delegate is copied to a local first, so a subscriber removed on another thread
            // between the null test and the call cannot leave the call with a null delegate.
            PropertyChangedEventHandler handler = PropertyChanged;
            // With no subscribers the delegate is null and nothing is raised.
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    /// <summary>
    /// Maps bool to Visibility for bindings that show or hide an element, and maps it back for
    /// two-way bindings.
    /// </summary>
    public class Boolen2VisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The unboxing cast requires a bool, so null or any other type throws. false maps to
            // Collapsed, which also removes the element's layout space.
            if ((bool)value)
                return Visibility.Visible;
            else
                return Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only Visible gives true; Hidden and Collapsed both give false. The value must be a
            // Visibility or the cast throws.
            if ((Visibility)value == Visibility.Visible)
                return true;
            else
                return false;
        }
    }
    /// <summary>
    /// Shows an int in a text box and parses the typed text back to an int.
    /// </summary>
    public class Int32ToTextBoxConvert : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The value must be a boxed int or the cast throws; ToString uses the current culture,
            // not the culture argument.
            return ((System.Int32)value).ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            int out_value;
            // A non-string value becomes null through the as cast, and TryParse rejects null.
            // Every failed parse writes 0 to the source instead of raising a binding error: empty
            // text, "12a" and "3000000000" (beyond the int range) all give 0, while "42" gives 42.
            if (int.TryParse(value as string, out out_value))
                return out_value;
            else
                return 0;
        }
    }
    /// <summary>
    /// Converts between text and DateTime through the ShareElement helpers, so the text format is
    /// decided there rather than here.
    /// </summary>
    public class Text2DateTimeConverter : IValueConverter
    {
        /// <summary>
        /// A value that is not a string reaches StrToDateTime as null because of the as cast.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The parsed result is what gets returned.
            return ShareElement.StrToDateTime(value as string);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The value must be a DateTime or the unboxing cast throws;
            // ShareElement.stateTime.dateTime is passed along as DateTimeToStr's second argument.
            return ShareElement.DateTimeToStr((DateTime)value, ShareElement.stateTime.dateTime);
        }
    }
    /// <summary>
    /// Shows a number with exactly one decimal place and parses edited text back to a float.
    /// </summary>
    public class FloatDepth1TextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            float fVal = 0.0f;
            // Parsing value.ToString() accepts a boxed float, int or double as well as numeric
            // text; a null value throws here because ToString is called on it. The TryParse result
            // is not checked because on failure it sets fVal to 0, which then shows as "0.0".
            float.TryParse(value.ToString(),out fVal);
            // The "0.0" format rounds to one digit and always shows it: 3.14159 becomes "3.1",
            // 2.46 becomes "2.5" and 7 becomes "7.0".
            return fVal.ToString("0.0");
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            float out_value;
            // Text that is not a float, or a non-string value turned into null by the as cast,
            // writes 0 to the source. Under a culture with a dot as decimal separator, "1.25"
            // writes 1.25 in full, because only Convert rounds.
            if (float.TryParse(value as string, out out_value))
                return out_value;
            else
                return 0;
        }
    }
    /// <summary>
    /// Works like FloatDepth1TextConverter but shows two decimal places.
    /// </summary>
    public class FloatDepth2TextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            float fVal = 0.0f;
            float.TryParse(value.ToString(), out fVal);
            // "0.00" rounds to two digits and pads: 3.14159 shows "3.14" and 5 shows "5.00".
            return fVal.ToString("0.00");
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            float out_value;
            // As in the one-decimal converter, unparsable text writes 0, and any extra digits the
            // user types are kept in the source value.
            if (float.TryParse(value as string, out out_value))
                return out_value;
            else
                return 0;
        }
    }

    /// <summary>
    /// When the runtime serializer handles a project, it walks every field, so every type reachable
    /// from here, including each section built in the constructor, must itself be serializable or
    /// serialization fails.
    /// </summary>
    [Serializable]
    public class CProjectInfo
    {
        public string strPath { get; set; }
        public string tmpName { get; set; }
        public OpenFileType m_OpenFileType { get; set; }
        public TestType m_TestType { get; set; }
        public bool MultiLoad { get; set; }
        public HorizontalSpecification m_horizontalSpecification { get; set; }

        public bool hasGenerate;
        public bool bShowZero;
        public List<Mark_Struct> MarkList { get; set; }

        public List<Dot_Struct> HyhMarkArr { get; set; }

        public int CurveIndex; 
        
        /// <summary>
        /// Exactly seven entries; the constructor's loop fills all seven, so a change to this
        /// length needs the loop bound changed with it.
        /// </summary>
        public SetCoordinateModel[] setCordinateList = new SetCoordinateModel[7];

        /// <summary>
        /// Starts at -2, a value no array index can take, and keeps it until other code assigns
        /// one.
        /// </summary>
        public int tableIndex =-2;
        
        ///还原前1分钟数据
        public int PreMinDataStart { get; set; }
        public int PreMinDataEnd { get; set; } 
		/// <summary>
		/// Only this view flag starts true; isReverse, IsDisplayAuxiliary, IsLoadEqual and
		/// IsDisplayLog start false and IsExpand starts at 0.
		/// </summary>
		public bool IsBestView = true;         //是否为最佳视图
        public bool isReverse;                 //是否反向深度
        public int IsExpand;                 //是否展开
        public bool IsDisplayAuxiliary;       //是否显示辅助曲线
        public bool IsLoadEqual;             //是否是等效法加载
        public bool IsDisplayLog;             //是否显示日志
        public int fileVer;	
        public int FileVar1;	
        public int FileVar2;
        public int FileVar3;
        public bool isDownloadFile;
        public string FileTime { get; set; }

        /// <summary>
        /// wavePanelList, arrHeaderValues and CheckLoadArray get no initial value here or in the
        /// constructor, so they stay null until other code assigns them.
        /// </summary>
        public List<string> wavePanelList { get; set; }////波形曲线参数集合
        /////记录缓存表头参数
        public List<sTableItem> arrHeaderValues { get; set; }//发送到下位机表头参数集合
        /////记录缓存表头选中实列
        public tableItem[] CheckLoadArray { get; set; }//载入分层记录集合
        /////记录缓存表头索引
        public int TableHeadSelect { get; set; }//选中表头索引
        
        public FileHeader m_FileHeader { get; set; }		//文件头
        public Args m_Args { get; set; }					//各区指针
        public ParaSetInit m_ParaSetInit { get; set; }		//设计参数
        public ParaSetInitBalance m_ParaSetInitBalance { get; set; }		//初始平衡参数
        public ParaSetStandard m_ParaSetStandard { get; set; }		//标定数据
        public ParaSetData m_ParaSetData { get; set; }				//测试数据
        public ParaSetConversion m_ParaSetConversion { get; set; }	//换算显示
        public ParaSetSensor m_ParaSetSensor { get; set; }			//输入输出
        public ParaSetExpPara m_ParaSetExpPara { get; set; }		//试验参数
        public ParaSetGPRS m_ParaSetGPRS { get; set; }		        //GPRS配置表
        public FileData m_FileData { get; set; }					//上传数据区
        public ParaSupplement m_ParaSupplement { get; set; }		//辅助数据区
        public Data m_data { get; set; }							//记录
        public Data_Undo m_dataUndo { get; set; }                   /// 撤销
        /// <summary>
        /// Created along with the object, so it starts empty rather than null.
        /// </summary>
        public List<CompareInfo> Compares = new List<CompareInfo>();
        public int Dot { get; set; }

        /// <summary>
        /// Builds every section, so none of these properties is null after construction. Most
        /// sections receive this project, giving each a reference back to the shared project; Args
        /// and Data_Undo are built without it.
        /// </summary>
        public CProjectInfo()
        {
            m_FileHeader = new FileHeader(this);
            m_Args = new Args();
            m_ParaSetInit = new ParaSetInit(this);
            m_ParaSetInitBalance = new ParaSetInitBalance(this);
            m_ParaSetStandard = new ParaSetStandard(this);
            m_ParaSetData = new ParaSetData(this);
            m_ParaSetConversion = new ParaSetConversion(this);
            m_ParaSetSensor = new ParaSetSensor(this);
            m_ParaSetExpPara = new ParaSetExpPara(this);
            m_ParaSetGPRS = new ParaSetGPRS(this);
            m_ParaSupplement = new ParaSupplement(this);
            m_FileData = new FileData(this);
            m_data = new Data(this);
            // MarkList and HyhMarkArr start empty, so callers can add to them without a null
            // check.
            MarkList = new List<Mark_Struct>();

            HyhMarkArr = new List<Dot_Struct>();

            m_dataUndo = new Data_Undo();
            // Fills all seven slots; the bound 7 matches the array length set where the field is
            // declared.
            for (int i = 0; i < 7;i++ )
            {
                setCordinateList[i] = new SetCoordinateModel();
            }
            // Every new project starts with Dot at 1.
            Dot = 1;
        }
    }
    /// <summary>
    /// Holds one shared instance of each routed command. WPF routes a command to the CommandBinding
    /// registered for that same instance, so menus, buttons and bindings must all reach commands
    /// through these properties.
    /// </summary>
    public class CustomCommands
    {
        private static RoutedUICommand _openfileCommand;
        private static RoutedUICommand _savefileCommand;
        private static RoutedUICommand _saveasCommand;
        private static RoutedUICommand _handlerecordCommand;
        private static RoutedUICommand _loadStandardCommand;
        private static RoutedUICommand _closeCommand;
        private static RoutedUICommand _printsettingsCommand;
        private static RoutedUICommand _printpreCommand;
        private static RoutedUICommand _printPartChartCommand;
        private static RoutedUICommand _printTestReportCommand;
        private static RoutedUICommand _printLogRecordCommand;
        private static RoutedUICommand _printCommand;
        private static RoutedUICommand _exportwordCommand;
        private static RoutedUICommand _exportexcelCommand;
        private static RoutedUICommand _exportlogCommand;
        private static RoutedUICommand _exitCommand;
        private static RoutedUICommand _recentListCommand;
        private static RoutedUICommand _showLogTab;
        private static RoutedUICommand _outPreMinuteCommand;

        private static RoutedUICommand _revokeCommand;
        private static RoutedUICommand _insertRowBeforeThisRowCommand;
        private static RoutedUICommand _insertRowAfterThisRowCommand;
        private static RoutedUICommand _deleteRowCommand;
        private static RoutedUICommand _insertRowBeforeThisLevelCommand;
        private static RoutedUICommand _insertRowAfterThisLevelCommand;
        private static RoutedUICommand _deleteLevelCommand;
        private static RoutedUICommand _multiplyAllLaterCommand;
        private static RoutedUICommand _addAllLaterCommand;

        private static RoutedUICommand _pressureCalibrationCommand;
        private static RoutedUICommand _displacementInversionCommand;
        private static RoutedUICommand _curveTranslationCommand;
        private static RoutedUICommand _addUninstallDataCommand;

        private static RoutedUICommand _startBuildCommand;
        private static RoutedUICommand _paraSetCommand;
        private static RoutedUICommand _auxiliaryCurveCommand;

        private static RoutedUICommand _equivalentMethodCommand;

        private static RoutedUICommand _expandCommand;
        private static RoutedUICommand _viewSwitchCommand;
        private static RoutedUICommand _coordinateStyleCommand;
        private static RoutedUICommand _setCoordinateCommand;
        private static RoutedUICommand _fileswitchCommand;

        private static RoutedUICommand _aboutCommand;

        /// <summary>
        /// The static constructor runs once, before the first read of any command property, so
        /// every property returns a fully built command with its shortcuts already attached.
        /// </summary>
        static CustomCommands()
        {

            //Define your Command
            _openfileCommand = new RoutedUICommand("OpenFile", "OpenFile", typeof(CustomCommands));
            //Associate a input with your Command
            _openfileCommand.InputGestures.Add(new KeyGesture(Key.O, ModifierKeys.Control | ModifierKeys.Shift, "Ctrl+Shift+O"));


            // Each command uses the same string as its display text and its name, and
            // CustomCommands is the owner type of every one.
            _savefileCommand = new RoutedUICommand("SaveFile", "SaveFile", typeof(CustomCommands));
            // The third KeyGesture argument is only the text shown beside menu items; the key and
            // modifiers decide what actually fires the command.
            _savefileCommand.InputGestures.Add(new KeyGesture(Key.S, ModifierKeys.Control|ModifierKeys.Shift, "Ctrl+Shift+S"));

            _saveasCommand = new RoutedUICommand("SaveAsFile", "SaveAsFile", typeof(CustomCommands));
            _saveasCommand.InputGestures.Add(new KeyGesture(Key.A, ModifierKeys.Control|ModifierKeys.Shift, "Ctrl+Shift+A"));
            
            _handlerecordCommand = new RoutedUICommand("HandleRecord", "HandleRecord", typeof(CustomCommands));
            _handlerecordCommand.InputGestures.Add(new KeyGesture(Key.M, ModifierKeys.Control | ModifierKeys.Shift, "Ctrl+Shift+M"));

            // Commands with no InputGestures entry, like this one, run only when a control or code
            // invokes them.
            _loadStandardCommand = new RoutedUICommand("LoadStandard", "LoadStandard", typeof(CustomCommands));

            _closeCommand = new RoutedUICommand("CloseFile", "CloseFile", typeof(CustomCommands));
            _closeCommand.InputGestures.Add(new KeyGesture(Key.C, ModifierKeys.Control | ModifierKeys.Shift, "Ctrl+Shift+C"));

            _printsettingsCommand = new RoutedUICommand("PrintSettings", "PrintSettings", typeof(CustomCommands));
            _printsettingsCommand.InputGestures.Add(new KeyGesture(Key.R, ModifierKeys.Control | ModifierKeys.Shift, "Ctrl+Shift+R"));

            _printpreCommand = new RoutedUICommand("PrintPre", "PrintPre", typeof(CustomCommands));
            _printpreCommand.InputGestures.Add(new KeyGesture(Key.V, ModifierKeys.Control | ModifierKeys.Shift, "Ctrl+Shift+V"));


            _printPartChartCommand = new RoutedUICommand("PrintPartChart", "PrintPartChart", typeof(CustomCommands));

            // PrintTestReportCommand and PrintLogRecordCommand reuse the "PrintPre" name and text,
            // but each is a separate instance, so a binding for one does not handle the other.
            _printTestReportCommand = new RoutedUICommand("PrintPre", "PrintPre", typeof(CustomCommands));

            _printLogRecordCommand = new RoutedUICommand("PrintPre", "PrintPre", typeof(CustomCommands));

            _printCommand = new RoutedUICommand("Print", "Print", typeof(CustomCommands));
            // Ctrl+P and Exit's Ctrl+X are the only shortcuts here that do not include Shift.
            _printCommand.InputGestures.Add(new KeyGesture(Key.P, ModifierKeys.Control , "Ctrl+P"));

            _exportwordCommand = new RoutedUICommand("ExportWord", "ExportWord", typeof(CustomCommands));

            _exportexcelCommand = new RoutedUICommand("ExportExcel", "ExportExcel", typeof(CustomCommands));

            _exportlogCommand = new RoutedUICommand("ExportLog", "ExportLog", typeof(CustomCommands));

            _recentListCommand = new RoutedUICommand("Recent", "Recent", typeof(CustomCommands));

            _exitCommand = new RoutedUICommand("Exit", "Exit", typeof(CustomCommands));
            _exitCommand.InputGestures.Add(new KeyGesture(Key.X, ModifierKeys.Control, "Ctrl+X"));

            _showLogTab = new RoutedUICommand("ShowLogTab", "ShowLogTab", typeof(CustomCommands));
            _showLogTab.InputGestures.Add(new KeyGesture(Key.Insert, ModifierKeys.Shift | ModifierKeys.Control | ModifierKeys.Alt, "Ctrl+Shift+Alt+Insert"));

            _outPreMinuteCommand = new RoutedUICommand("OutPreMinuteCommand", "OutPreMinuteCommand", typeof(CustomCommands));
            _outPreMinuteCommand.InputGestures.Add(new KeyGesture(Key.Down, ModifierKeys.Shift | ModifierKeys.Control | ModifierKeys.Alt, "Ctrl+Shift+Alt+Down"));

            _revokeCommand = new RoutedUICommand("Revoke", "Revoke", typeof(CustomCommands));

            _insertRowBeforeThisRowCommand = new RoutedUICommand("InsertRowBeforeThisRow", "InsertRowBeforeThisRow", typeof(CustomCommands));

            _insertRowAfterThisRowCommand = new RoutedUICommand("InsertRowAfterThisRow", "InsertRowAfterThisRow", typeof(CustomCommands));

            _deleteRowCommand = new RoutedUICommand("DeleteRow", "DeleteRow", typeof(CustomCommands));

            _insertRowBeforeThisLevelCommand = new RoutedUICommand("InsertRowBeforeThisLevel", "InsertRowBeforeThisLevel", typeof(CustomCommands));

            _insertRowAfterThisLevelCommand = new RoutedUICommand("InsertRowAfterThisLevel", "InsertRowAfterThisLevel", typeof(CustomCommands));

            _deleteLevelCommand = new RoutedUICommand("DeleteLevel", "DeleteLevel", typeof(CustomCommands));
            
            _multiplyAllLaterCommand = new RoutedUICommand("MultiplyAllLater", "MultiplyAllLater", typeof(CustomCommands));

            _addAllLaterCommand = new RoutedUICommand("AddAllLater", "AddAllLater", typeof(CustomCommands));
                         
            _pressureCalibrationCommand = new RoutedUICommand("PressureCalibration", "PressureCalibration", typeof(CustomCommands));

            // This name and text carry a Command suffix unlike most others, so code that looks a
            // command up by its Name must use this exact string.
            _displacementInversionCommand = new RoutedUICommand("DisplacementInversionCommand", "DisplacementInversionCommand", typeof(CustomCommands));

            _curveTranslationCommand = new RoutedUICommand("CurveTranslation", "CurveTranslation", typeof(CustomCommands));

            _addUninstallDataCommand = new RoutedUICommand("AddUninstallData", "AddUninstallData", typeof(CustomCommands));

            _startBuildCommand = new RoutedUICommand("StartBuild", "StartBuild", typeof(CustomCommands));
            
            _paraSetCommand = new RoutedUICommand("ParaSet", "ParaSet", typeof(CustomCommands));

            _auxiliaryCurveCommand = new RoutedUICommand("AuxiliaryCurve", "AuxiliaryCurve", typeof(CustomCommands));

            _equivalentMethodCommand = new RoutedUICommand("EquivalentMethod", "EquivalentMethod", typeof(CustomCommands));

            _expandCommand = new RoutedUICommand("Expand", "Expand", typeof(CustomCommands));

            _viewSwitchCommand = new RoutedUICommand("ViewSwitch", "ViewSwitch", typeof(CustomCommands));

            _coordinateStyleCommand = new RoutedUICommand("CoordinateStyle", "CoordinateStyle", typeof(CustomCommands));

            _setCoordinateCommand = new RoutedUICommand("SetCoordinate", "SetCoordinate", typeof(CustomCommands));

            _fileswitchCommand = new RoutedUICommand("FileSwitch", "FileSwitch", typeof(CustomCommands));

            _aboutCommand = new RoutedUICommand("About", "About", typeof(CustomCommands));    
            
        }

        /// <summary>
        /// Each property only returns the instance the static constructor stored; none creates a
        /// command, so repeated reads give the same object.
        /// </summary>
        public static RoutedUICommand OpenFileCommand
        {
            get { return _openfileCommand; }
        }
        public static RoutedUICommand SaveFileCommand
        {
            get { return _savefileCommand; }
        }
        public static RoutedUICommand SaveAsCommand
        {
            get { return _saveasCommand; }
        }
        public static RoutedUICommand HandleRecordCommand
        {
            get { return _handlerecordCommand; }
        }
        public static RoutedUICommand LoadStandardCommand
        {
            get { return _loadStandardCommand; }
        }
        public static RoutedUICommand CloseCommand
        {
            get { return _closeCommand; }
        }
        public static RoutedUICommand PrintSettingsCommand
        {
            get { return _printsettingsCommand; }
        }
        public static RoutedUICommand PrintPreCommand
        {
            get { return _printpreCommand; }
        }
        public static RoutedUICommand PrintPartChartCommand
        {
            get { return _printPartChartCommand; }
        }
        public static RoutedUICommand PrintTestReportCommand
        {
            get { return _printTestReportCommand; }
        }
        public static RoutedUICommand PrintLogRecordCommand
        {
            get { return _printLogRecordCommand; }
        }
        public static RoutedUICommand PrintCommand
        {
            get { return _printCommand; }
        }
        public static RoutedUICommand ExportWordCommand
        {
            get { return _exportwordCommand; }
        }

        public static RoutedUICommand ExportExcelCommand
        {
            get { return _exportexcelCommand; }
        }

        public static RoutedUICommand ExportLogCommand
        {
            get { return _exportlogCommand; }
        }

        public static RoutedUICommand RecentListCommand
        {
            get { return _recentListCommand; }
        }

        public static RoutedUICommand ExitCommand
        {
            get { return _exitCommand; }
        }

        public static RoutedUICommand ShowLogTab
        {
            get { return _showLogTab; }
        }        
        
        public static RoutedUICommand OutPreMinuteCommand
        {
            get { return _outPreMinuteCommand; }
        }

        public static RoutedUICommand RevokeCommand
        {
            get { return _revokeCommand; }
        }

        public static RoutedUICommand InsertRowBeforeThisRowCommand
        {
            get { return _insertRowBeforeThisRowCommand; }
        }
        
        public static RoutedUICommand InsertRowAfterThisRowCommand
        {
            get { return _insertRowAfterThisRowCommand; }
        }

        public static RoutedUICommand DeleteRowCommand
        {
            get { return _deleteRowCommand; }
        }

        public static RoutedUICommand InsertRowBeforeThisLevelCommand
        {
            get { return _insertRowBeforeThisLevelCommand; }
        }

        public static RoutedUICommand InsertRowAfterThisLevelCommand
        {
            get { return _insertRowAfterThisLevelCommand; }
        }

        public static RoutedUICommand DeleteLevelCommand
        {
            get { return _deleteLevelCommand; }
        }        

        public static RoutedUICommand MultiplyAllLaterCommand
        {
            get { return _multiplyAllLaterCommand; }
        }

        public static RoutedUICommand AddAllLaterCommand
        {
            get { return _addAllLaterCommand; }
        }

        public static RoutedUICommand PressureCalibrationCommand
        {
            get { return _pressureCalibrationCommand; }
        }

        public static RoutedUICommand DisplacementInversionCommand
        {
            get { return _displacementInversionCommand; }
        }

        public static RoutedUICommand CurveTranslationCommand
        {
            get { return _curveTranslationCommand; }
        }

        public static RoutedUICommand AddUninstallDataCommand
        {
            get { return _addUninstallDataCommand; }
        }

        public static RoutedUICommand StartBuildCommand
        {
            get { return _startBuildCommand; }
        }
                
        public static RoutedUICommand ParaSetCommand
        {
            get { return _paraSetCommand; }
        }

        public static RoutedUICommand AuxiliaryCurveCommand
        {
            get { return _auxiliaryCurveCommand; }
        }

        public static RoutedUICommand EquivalentMethodCommand
        {
            get { return _equivalentMethodCommand; }
        }

        public static RoutedUICommand ExpandCommand
        {
            get { return _expandCommand; }
        }       
        
        public static RoutedUICommand ViewSwitchCommand
        {
            get { return _viewSwitchCommand; }
        }

        public static RoutedUICommand CoordinateStyleCommand
        {
            get { return _coordinateStyleCommand; }
        }

        public static RoutedUICommand SetCoordinateCommand
        {
            get { return _setCoordinateCommand; }
        }

        public static RoutedUICommand FileSwitchCommand
        {
            get { return _fileswitchCommand; }
        }

        public static RoutedUICommand AboutCommand
        {
            get { return _aboutCommand; }
        }
    }
    /// <summary>
    /// Holds the four section positions of a project file and moves them to and from a byte buffer
    /// in a fixed 40-byte layout: four Int32 values followed by 24 bytes that are skipped.
    /// </summary>
    [Serializable]
    public class Args
    {
        private int paraPos;
        private int dataPos;
        private int logPos;
        private int supplePos;

        public int ParaPos
        {
            get { return paraPos; }
            set { paraPos = value; }
        }

        public int DataPos
        {
            get { return dataPos; }
            set { dataPos = value; }
        }

        public int LogPos
        {
            get { return logPos; }
            set { logPos = value; }
        }

        public int SupplePos
        {
            get { return supplePos; }
            set { supplePos = value; }
        }

        /// <summary>
        /// Reads from the buffer at offset and moves offset past the block, so the caller can read
        /// the next block from where this one ends. It returns false instead of throwing when the
        /// buffer is too short.
        /// </summary>
        public Boolean ReadFile(byte[] buffer, ref int offset)
        {
            Boolean result = true;
            try
            {
                // BitConverter uses the machine's byte order. Each field takes 4 bytes, so with
                // offset 100 the values come from 100, 104, 108 and 112.
                ParaPos = BitConverter.ToInt32(buffer, offset);
                offset += 4;
                DataPos = BitConverter.ToInt32(buffer, offset);
                offset += 4;
                LogPos = BitConverter.ToInt32(buffer, offset);
                offset += 4;
                SupplePos = BitConverter.ToInt32(buffer, offset);
                offset += 4;
                // The 24 trailing bytes are passed over unread, which leaves offset at 140 in that
                // example, 40 bytes past the start.
                offset += 24;
            }
            catch (Exception)
            {
                // A short buffer makes ToInt32 throw partway through. Fields read before that keep
                // their new values and offset stays advanced by the reads that succeeded, so on
                // false the caller holds a partly updated object and offset.
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Writes the same 40-byte layout ReadFile reads, with the fields in the same order and at
        /// the same widths.
        /// </summary>
        public Boolean WriteFile(byte[] buffer, ref int offset)
        {
            Boolean result = true;
            try
            {
                // Int32InBytes gets the buffer and position; offset is moved here, not by that
                // call.
                MyBitConvert.Int32InBytes(ParaPos, buffer, offset);
                offset += 4;
                MyBitConvert.Int32InBytes(DataPos, buffer, offset);
                offset += 4;
                MyBitConvert.Int32InBytes(LogPos, buffer, offset);
                offset += 4;
                MyBitConvert.Int32InBytes(SupplePos, buffer, offset);
                offset += 4;
                // The 24 reserved bytes are skipped, not written, so whatever the buffer already
                // holds there stays.
                offset += 24;
            }
            catch (Exception e)
            {
                // Unlike ReadFile, a failure here is reported to the user through
                // EvMessageBox.ShowDialog, with the exception message appended, before false is
                // returned.
                EvMessageBox emb = new EvMessageBox("各数据位置！" + e.Message, 0);
                emb.ShowDialog();
                // As in ReadFile, offset may already be advanced past the fields written before
                // the exception.
                result = false;
            }
            return result;
        }
    }
}
