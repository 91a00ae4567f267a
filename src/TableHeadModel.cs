/*
 * Holds the print-table settings the UI binds to. TableHead is a named column entry with a
 * visibility flag, and TablePartModel groups two TableHead lists, seven print switches and four
 * fixed-size arrays of tableItem column choices. Every property setter raises PropertyChanged so
 * bound views refresh, but TablePartModel setters only raise when the new value differs. The
 * default constructor fills the column arrays through InitializedTable before creating empty
 * lists. The copy constructor and Copy write fields directly, so neither of them raises change
 * notifications.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;

namespace TELVILIA
{
    /// <summary>
    /// A single header entry identified by HeadName, whose text visibility can be toggled through
    /// TextVisible.
    /// </summary>
    public class TableHead : INotifyPropertyChanged
    {
        private string _headName;
        public string HeadName
        {
           get { return _headName; }
           // Raises PropertyChanged on every assignment, even when the value is unchanged, unlike
           // the guarded setters of TablePartModel.
           set
           {
               _headName = value;
               OnPropertyChanged("HeadName");
           }
        }
        
        /// <summary>
        /// Backed by _textVisible, declared further down and initialised to Visibility.Collapsed,
        /// so a new TableHead hides its text until this is set.
        /// </summary>
        public Visibility TextVisible
        {
            get { return _textVisible; }
            set { _textVisible = value; OnPropertyChanged("TextVisible"); }
        }
        /// <summary>
        /// Compares by HeadName using string.Equals, which is ordinal and case-sensitive. It is an
        /// overload rather than an override of object.Equals, so collections and == still compare
        /// TableHead instances by reference. A null argument yields false, and a null HeadName on
        /// this instance throws NullReferenceException.
        /// </summary>
        public bool Equals(TableHead table)
         {
             if (table == null)
             {
                 return false;
             }

             return this.HeadName.Equals(table.HeadName);
         }
        #region INotifyPropertyChanged 成员

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged only when a handler is attached; with none, the call does
        /// nothing. The name passed must match the property name for WPF bindings to pick up the
        /// change.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Declared here but used by TextVisible above; Collapsed is the starting value for every
        /// new instance.
        /// </summary>
        private Visibility _textVisible = Visibility.Collapsed;
        

        #endregion
    }
    /// <summary>
    /// Print options for result tables, bindable through INotifyPropertyChanged. The four tableItem
    /// arrays have fixed lengths of 9, 9, 10 and 1, and InitializedTable, the copy constructor and
    /// Copy all index them directly.
    /// </summary>
    public class TablePartModel : INotifyPropertyChanged
    {
        #region Fields
        /// <summary>
        /// Both lists start null in the field and are created by the constructors. The setters
        /// compare references, so adding to a list does not raise a notification.
        /// </summary>
        private List<TableHead> _tableJC6HeadList;
        private List<TableHead> _tableJC5HeadList;
        /// <summary>
        /// Defaults: detail, summary and print order are switched on; the other print switches are
        /// off.
        /// </summary>
        private bool _isPrintDetail = true;
        private bool _isPrintSummary = true;
        private bool _isPrintOriginal = false;
        private bool _printOneTable = false;
        private bool _isPrintCom = false;
        private bool _isPrintTest = false;
        private bool _printOrder = true;
        private tableItem[] _checkPressureDetailHeaderList = new tableItem[9];  // 静载加载表格名称选项（压力位移斜率） 
        private tableItem[] _checkLoadDetailHeaderList = new tableItem[9];  // 静载加载表格名称选项（荷载位移斜率） 
        private tableItem[] _checkOrignalHeaderList = new tableItem[10];  // 静载加载表格名称选项（原始表）  
        /// <summary>
        /// Single-entry array that InitializedTable fills with one checked column.
        /// </summary>
        private tableItem[] _checkTotalHeaderList = new tableItem[1];
        #endregion

        #region ProfertyChanged
        public List<TableHead> TableJC6HeadList
        {
            get { return _tableJC6HeadList; }
            set
            {
                // Reference comparison: assigning the same list again is ignored, and changing its
                // contents never raises a notification.
                if (_tableJC6HeadList != value)
                {
                    _tableJC6HeadList = value;
                    // This setter raises the change notification under the name "TableJC6HeadList".
                    OnPropertyChanged("TableJC6HeadList");
                }
            }
        }
        public List<TableHead> TableJC5HeadList
        {
            get { return _tableJC5HeadList; }
            set
            {
                if (_tableJC5HeadList != value)
                {
                    _tableJC5HeadList = value;
                    OnPropertyChanged("TableJC5HeadList");
                }
            }
        }
        /// <summary>
        /// Each bool setter here only raises PropertyChanged on an actual change, so re-assigning
        /// the current value is silent.
        /// </summary>
        public bool IsPrintDetail
        {
            get { return _isPrintDetail; }
            set
            {
                if (_isPrintDetail != value)
                {
                    _isPrintDetail = value;
                    OnPropertyChanged("IsPrintDetail");
                }
            }
        }
        public bool IsPrintSummary
        {
            get { return _isPrintSummary; }
            set
            {
                if (_isPrintSummary != value)
                {
                    _isPrintSummary = value;
                    OnPropertyChanged("IsPrintSummary");
                }
            }
        }
        public bool IsPrintOriginal
        {
            get { return _isPrintOriginal; }
            set
            {
                if (_isPrintOriginal != value)
                {
                    _isPrintOriginal = value;
                    OnPropertyChanged("IsPrintOriginal");
                }
            }
        }
        public bool PrintOneTable
        {
            get { return _printOneTable; }
            set
            {
                if (_printOneTable != value)
                {
                    _printOneTable = value;
                    OnPropertyChanged("PrintOneTable");
                }
            }
        }
        public bool PrintOrder
        {
            get { return _printOrder; }
            set
            {
                if (_printOrder != value)
                {
                    _printOrder = value;
                    OnPropertyChanged("PrintOrder");
                }
            }
        }
        public bool IsPrintCom
        {
            get { return _isPrintCom; }
            set
            {
                if (_isPrintCom != value)
                {
                    _isPrintCom = value;
                    OnPropertyChanged("IsPrintCom");
                }
            }
        }

        /// <summary>
        /// Replacing the array raises a notification, but InitializedTable and the copy code write
        /// into the existing elements, which raises none. A replacement array must hold at least 9
        /// entries or those writers throw IndexOutOfRangeException.
        /// </summary>
        public tableItem[] CheckPressureDetailHeaderList
        {
            get { return _checkPressureDetailHeaderList; }
            set
            {
                if (_checkPressureDetailHeaderList != value)
                {
                    _checkPressureDetailHeaderList = value;
                    OnPropertyChanged("CheckPressureDetailHeaderList");
                }
            }
        }
        /// <summary>
        /// 静载加载表格名称选项（荷载位移斜率）  
        /// </summary>
        public tableItem[] CheckLoadDetailHeaderList
        {
            get { return _checkLoadDetailHeaderList; }
            set
            {
                if (_checkLoadDetailHeaderList != value)
                {
                    _checkLoadDetailHeaderList = value;
                    OnPropertyChanged("CheckLoadDetailHeaderList");
                }
            }
        }

        /// <summary>
        /// 静载加载表格名称选项（原始表） 
        /// </summary>
        public tableItem[] CheckOrignalHeaderList
        {
            get { return _checkOrignalHeaderList; }
            set
            {
                if (_checkOrignalHeaderList != value)
                {
                    _checkOrignalHeaderList = value;
                    OnPropertyChanged("CheckOrignalHeaderList");
                }
            }
        }

        /// <summary>
        /// Must keep at least one element, since InitializedTable, the copy constructor and Copy
        /// all write index 0.
        /// </summary>
        public tableItem[] CheckTotalHeaderList
        {
            get { return _checkTotalHeaderList; }
            set
            {
                if (_checkTotalHeaderList != value)
                {
                    _checkTotalHeaderList = value;
                    OnPropertyChanged("CheckTotalHeaderList");
                }
            }
        }
        public bool IsPrintTest
        {
            get { return _isPrintTest; }
            set
            {
                if (_isPrintTest != value)
                {
                    _isPrintTest = value;
                    OnPropertyChanged("IsPrintTest");
                }
            }
        }
        #endregion

        /// <summary>
        /// Writes default column entries into the existing arrays through their getters, so no
        /// PropertyChanged fires. The pressure and load detail sets share the same nine names and
        /// differ only at index 3, which is checked in the first and unchecked in the second. In
        /// both detail sets the last entry starts unchecked. Calling this again replaces all
        /// entries with fresh tableItem objects.
        /// </summary>
        public void InitializedTable()
        {
            CheckPressureDetailHeaderList[0] = new tableItem() { Name = "控载", IsChecked = true };
            CheckPressureDetailHeaderList[1] = new tableItem() { Name = "观测时间", IsChecked = true };
            CheckPressureDetailHeaderList[2] = new tableItem() { Name = "间隔时间", IsChecked = true };
            CheckPressureDetailHeaderList[3] = new tableItem() { Name = "油压", IsChecked = true };
            CheckPressureDetailHeaderList[4] = new tableItem() { Name = "荷载", IsChecked = true };
            CheckPressureDetailHeaderList[5] = new tableItem() { Name = "本次", IsChecked = true };
            CheckPressureDetailHeaderList[6] = new tableItem() { Name = "本级", IsChecked = true };
            CheckPressureDetailHeaderList[7] = new tableItem() { Name = "累计", IsChecked = true };
            CheckPressureDetailHeaderList[8] = new tableItem() { Name = "备注", IsChecked = false };

            CheckLoadDetailHeaderList[0] = new tableItem() { Name = "控载", IsChecked = true };
            CheckLoadDetailHeaderList[1] = new tableItem() { Name = "观测时间", IsChecked = true };
            CheckLoadDetailHeaderList[2] = new tableItem() { Name = "间隔时间", IsChecked = true };
            CheckLoadDetailHeaderList[3] = new tableItem() { Name = "油压", IsChecked = false };
            CheckLoadDetailHeaderList[4] = new tableItem() { Name = "荷载", IsChecked = true };
            CheckLoadDetailHeaderList[5] = new tableItem() { Name = "本次", IsChecked = true };
            CheckLoadDetailHeaderList[6] = new tableItem() { Name = "本级", IsChecked = true };
            CheckLoadDetailHeaderList[7] = new tableItem() { Name = "累计", IsChecked = true };
            CheckLoadDetailHeaderList[8] = new tableItem() { Name = "备注", IsChecked = false };

            // The original set has ten entries, with the interval column split into two. Load
            // comes before the interval columns, unlike the detail sets, and indices 3, 6 and 9
            // start unchecked.
            CheckOrignalHeaderList[0] = new tableItem() { Name = "控载", IsChecked = true };
            CheckOrignalHeaderList[1] = new tableItem() { Name = "观测时间", IsChecked = true };
            CheckOrignalHeaderList[2] = new tableItem() { Name = "荷载", IsChecked = true };
            CheckOrignalHeaderList[3] = new tableItem() { Name = "间隔时间(规范)", IsChecked = false };
            CheckOrignalHeaderList[4] = new tableItem() { Name = "间隔时间(实际)", IsChecked = true };
            CheckOrignalHeaderList[5] = new tableItem() { Name = "油压", IsChecked = true };
            CheckOrignalHeaderList[6] = new tableItem() { Name = "本次", IsChecked = false };
            CheckOrignalHeaderList[7] = new tableItem() { Name = "本级", IsChecked = true };
            CheckOrignalHeaderList[8] = new tableItem() { Name = "累计", IsChecked = true };
            CheckOrignalHeaderList[9] = new tableItem() { Name = "备注", IsChecked = false };
             
            CheckTotalHeaderList[0] = new tableItem() { Name = "桩顶位移", IsChecked = true };  
        }

        #region Constructor
        /// <summary>
        /// Arrays are filled before the lists are created. The list setters raise PropertyChanged
        /// here, but a just-constructed object has no subscribers yet.
        /// </summary>
        public TablePartModel()
        {
            InitializedTable();
            TableJC6HeadList = new List<TableHead>();
            TableJC5HeadList = new List<TableHead>();
        }

        /// <summary>
        /// Builds new lists holding the same TableHead objects as the source, so edits to a
        /// TableHead are seen by both instances. It copies the source's array elements into this
        /// instance's own arrays without calling InitializedTable. The source's lists must be
        /// non-null, and its arrays must have at least 9, 9, 10 and 1 elements.
        /// </summary>
        public TablePartModel(TablePartModel others)
        {
            this._isPrintDetail = others.IsPrintDetail;
            this._isPrintSummary = others.IsPrintSummary;
            this._isPrintOriginal = others.IsPrintOriginal;
            this._isPrintTest = others.IsPrintTest;
            this._tableJC6HeadList = new List<TableHead>();
            this._tableJC5HeadList = new List<TableHead>();
            for (int i = 0; i < others.TableJC6HeadList.Count; i++)
            {
                this._tableJC6HeadList.Add(others.TableJC6HeadList[i]);
            }
            for (int i = 0; i < others.TableJC5HeadList.Count; i++)
            {
                this._tableJC5HeadList.Add(others.TableJC5HeadList[i]);
            }
            this._isPrintCom = others.IsPrintCom;
            this._printOneTable = others.PrintOneTable;
            this._printOrder = others.PrintOrder;
            // The loop bounds 9, 9, 10 and 1 are the array lengths set in the field initializers.
            for (int i = 0; i < 9; i++)
            {
                this._checkPressureDetailHeaderList[i] = others.CheckPressureDetailHeaderList[i];
            }
            for (int i = 0; i < 9; i++)
            {
                this._checkLoadDetailHeaderList[i] = others.CheckLoadDetailHeaderList[i];
            }
            for (int i = 0; i < 10; i++)
            {
                this._checkOrignalHeaderList[i] = others.CheckOrignalHeaderList[i];
            }
            for (int i = 0; i < 1; i++)
            {
                this._checkTotalHeaderList[i] = others.CheckTotalHeaderList[i];
            }
        }

        /// <summary>
        /// Takes the same values as the copy constructor into an existing instance by writing
        /// fields, so bound views are not notified. Source list entries are appended to this
        /// instance's lists with Add, which requires those lists to exist.
        /// </summary>
        public void Copy(TablePartModel others)
        {
            this._isPrintDetail = others.IsPrintDetail;
            this._isPrintSummary = others.IsPrintSummary;
            this._isPrintOriginal = others.IsPrintOriginal;
            this._isPrintTest = others.IsPrintTest;
            for (int i = 0; i < others.TableJC6HeadList.Count; i++)
            {
                this._tableJC6HeadList.Add(others.TableJC6HeadList[i]);
            }
            for (int i = 0; i < others.TableJC5HeadList.Count; i++)
            {
                this._tableJC5HeadList.Add(others.TableJC5HeadList[i]);
            }
            this._isPrintCom = others.IsPrintCom;
            this._printOneTable = others.PrintOneTable;
            this._printOrder = others.PrintOrder;
            for (int i = 0; i < 9; i++)
            {
                this._checkPressureDetailHeaderList[i] = others.CheckPressureDetailHeaderList[i];
            }
            for (int i = 0; i < 9; i++)
            {
                this._checkLoadDetailHeaderList[i] = others.CheckLoadDetailHeaderList[i];
            }
            for (int i = 0; i < 10; i++)
            {
                this._checkOrignalHeaderList[i] = others.CheckOrignalHeaderList[i];
            }
            for (int i = 0; i < 1; i++)
            {
                this._checkTotalHeaderList[i] = others.CheckTotalHeaderList[i];
            }
        }
        #endregion

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Same null-checked raise as in TableHead; with no handler attached nothing happens.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
