/*
 * Models table-header choices for data binding. tableItem is a named entry that can be checked and
 * enabled, and it raises PropertyChanged on each real change. sTableItem extends it with an index,
 * grid row and column, spans, unit, value and display formatting, and relays the base class's
 * notifications through its own event. TableHeaderDisplay groups a title, an XML path string, a
 * list of header type names with the selected name, and the list of sTableItem cells; its Copy
 * shares those lists with the source rather than duplicating them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace TELVILIA
{
    /// <summary>
    /// New items start unchecked, enabled and with an empty name; each setter raises only when the
    /// value actually differs, and for Name that comparison is string value equality.
    /// </summary>
    public class tableItem : INotifyPropertyChanged
    {
        private string _name = "";
        private bool _isChecked;
        private bool _isEnabled = true;
        public string Name
        {
            set
            {
                if (this._name != value)
                {
                    this._name = value;
                    OnPropertyChanged("Name");
                }
            }
            get { return this._name; }
        }
        public bool IsChecked
        {
            set
            {
                if (this._isChecked != value)
                {
                    this._isChecked = value;
                    OnPropertyChanged("IsChecked");
                }
            }
            get { return this._isChecked; }
        }

        public bool IsEnabled
        {
            set
            {
                if (this._isEnabled != value)
                {
                    this._isEnabled = value;
                    OnPropertyChanged("IsEnabled");
                }
            }
            get { return this._isEnabled; }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Private, so subclasses cannot call it; sTableItem therefore hears these changes only by
        /// subscribing to PropertyChanged.
        /// </summary>
        private void OnPropertyChanged(string PropertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(PropertyName));

        }
    }
      /// <summary>
      /// A table-header cell with its grid position and spans. Because the class lists
      /// INotifyPropertyChanged again, listeners attached through the interface use this class's
      /// own PropertyChanged event. Changes to Name, IsChecked and IsEnabled are raised on the base
      /// class's event and passed on to this class's event.
      /// </summary>
      public class sTableItem: tableItem, INotifyPropertyChanged
         { 
            /// <summary>
            /// Index, RowIndex and ColIndex start at -1 until assigned, while RowSpan and ColSpan
            /// start at 1, so a new cell covers one row and one column.
            /// </summary>
            private int _index = -1;
            private string _unit = "";
            private string _value = "";
            private int _rowIndex = -1;
            private int _colIndex = -1;
            private int _rowSpan = 1;
            private int _colSpan = 1;
            private bool _isCustom=false;
            private string _property = string.Empty;

            /// <summary>
            /// New cells are read-only by default; IsSimpleHeader starts at -1 with an empty
            /// StrSimpleHeader, and StringFormat starts null.
            /// </summary>
            private bool _isReadOnly = true;
            private string _stringFormat;
            private int _isSimpleHeader=-1;
            private string _strSimpleHeader="";
            public sTableItem()
            {
                // Relays each change under the same property name with this object as sender, the
                // same sender the base uses; without this line, listeners on this class's event
                // would never see Name, IsChecked or IsEnabled change.
                base.PropertyChanged += (s, e) => OnPropertyChanged(e.PropertyName);
            }
            public int Index
            {
                get { return this._index; }
                set
                {
                    if (this._index != value)
                    {
                        this._index = value;
                        OnPropertyChanged("Index");
                    }
                }
            }
            public string Unit
            {
                set
                {
                    if (this._unit != value)
                    {
                        this._unit = value;
                        OnPropertyChanged("Unit");
                    }
                }
                get { return this._unit; }
            }
            public string Value
            {
                set
                {
                    if (this._value != value)
                    {
                        this._value = value;
                        OnPropertyChanged("Value");
                    }
                }
                get { return this._value; }
            }
            public int RowIndex
            {
                set
                {
                    if (this._rowIndex != value)
                    {
                        this._rowIndex = value;
                        OnPropertyChanged("RowIndex");
                    }
                }
                get { return this._rowIndex; }
            }
            public int ColIndex
            {
                set
                {
                    if (this._colIndex != value)
                    {
                        this._colIndex = value;
                        OnPropertyChanged("ColIndex");
                    }
                }
                get { return this._colIndex; }
            }
            public int RowSpan
            {
                set
                {
                    if (this._rowSpan != value)
                    {
                        this._rowSpan = value;
                        OnPropertyChanged("RowSpan");
                    }
                }
                get { return this._rowSpan; }
            }
            public int ColSpan
            {
                set
                {
                    if (this._colSpan != value)
                    {
                        this._colSpan = value;
                        OnPropertyChanged("ColSpan");
                    }
                }
                get { return this._colSpan; }
            }
            /// <summary>
            /// IsCustom, IsReadOnly, StringFormat, IsSimpleHeader and StrSimpleHeader assign
            /// without raising PropertyChanged, so a bound view does not refresh when they change
            /// after binding.
            /// </summary>
            public bool IsCustom
            {
                set 
                {
                    this._isCustom = value;
                }
                get { return this._isCustom; }
            }
            public string Property
            {
                set
                {
                    if (this._property != value)
                    {
                        this._property = value;
                        OnPropertyChanged("Property");
                    }
                }
                get { return this._property; }
            }
            public bool IsReadOnly
            {
                set
                {
                    this._isReadOnly = value;
                }
                get { return this._isReadOnly; }
            }
            public string StringFormat
            {
                set
                {
                    this._stringFormat = value;
                }
                get { return this._stringFormat; }
            }
            public int IsSimpleHeader
            {
                set
                {
                    this._isSimpleHeader = value;
                }
                get { return this._isSimpleHeader; }
            }
            public string StrSimpleHeader
            {
                set
                {
                    this._strSimpleHeader = value;
                }
                get { return this._strSimpleHeader; }
            }

            /// <summary>
            /// Hides the base event with new: code holding the item as a tableItem subscribes to
            /// the base event, which carries only Name, IsChecked and IsEnabled changes, while
            /// Index, Unit and the other properties here are raised only on this event.
            /// </summary>
            public new event PropertyChangedEventHandler PropertyChanged;
            private void OnPropertyChanged(string PropertyName)
            {
                if (this.PropertyChanged != null)
                    this.PropertyChanged(this, new PropertyChangedEventArgs(PropertyName));

            }
        }



    /// <summary>
    /// The list fields start null, so HeaderTypeList and TableItems are null on a fresh instance
    /// until assigned.
    /// </summary>
    public class TableHeaderDisplay : INotifyPropertyChanged
    {
        private string _strTitle = "";
        private string _strXmlPath = "";
        private List<string> _headerTypeList;
        private string _headerTypeName;
        private List<sTableItem> _tableItems;
        private bool _isHeadFrame;

        /// <summary>
        /// Writes fields directly, so no PropertyChanged fires; HeaderTypeList and TableItems
        /// become the same List objects as in others, so adding or editing cells through either
        /// object shows in both.
        /// </summary>
        public void Copy(TableHeaderDisplay others)
        {
            this._strTitle = others.StrTitle;
            this._strXmlPath = others.StrXmlPath;
            this._headerTypeList = others.HeaderTypeList;
            this._headerTypeName = others.HeaderTypeName;
            this._tableItems = others.TableItems;
            this._isHeadFrame = others.IsHeadFrame;
        }
        public string StrTitle
        {
            get
            {
                return this._strTitle;
            }
            set
            {
                if (this._strTitle != value)
                {
                    this._strTitle = value;
                    OnPropertyChanged("StrTitle");
                }
            }
        }
        public string StrXmlPath
        {
            get
            {
                return this._strXmlPath;
            }
            set
            {
                if (this._strXmlPath != value)
                {
                    this._strXmlPath = value;
                    OnPropertyChanged("StrXmlPath");
                }
            }
        }
        public List<string> HeaderTypeList
        {
            get
            {
                return this._headerTypeList;
            }
            set
            {
                if (this._headerTypeList != value)
                {
                    this._headerTypeList = value;
                    OnPropertyChanged("HeaderTypeList");
                }
            }
        }
        public string HeaderTypeName
        {
            get
            {
                return this._headerTypeName;
            }
            set
            {
                if (this._headerTypeName != value)
                {
                    this._headerTypeName = value;
                    OnPropertyChanged("HeaderTypeName");
                }
            }
        }
        public List<sTableItem> TableItems
        {
            get
            {
                return this._tableItems;
            }
            set
            {
                // Compares list references, so adding or removing items in the current list raises
                // nothing; only assigning a different list notifies.
                if (this._tableItems != value)
                {
                    this._tableItems = value;
                    OnPropertyChanged("TableItems");
                }
            }
        }
        public bool IsHeadFrame
        {
            get
            {
                return this._isHeadFrame;
            }
            set
            {
                if (this._isHeadFrame != value)
                {
                    this._isHeadFrame = value;
                    OnPropertyChanged("IsHeadFrame");
                }
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string PropertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(PropertyName));

        }
    }
}
