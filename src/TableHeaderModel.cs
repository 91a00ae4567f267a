/*
 * Manages the header layouts of four report tables (summary, detail, curve and original), each
 * described by a TableHeaderDisplay persisted to its own XML file in App.AppDirectory.
 * InitializedTableItems must run first to create the four displays. GetModelInfo then either
 * creates a bare file with default attributes or loads the saved selection and items from it. Each
 * file has one root element named after myAppVersionInfo.AppShortName, carrying the selected Model
 * and IsHeadFrame, with one FileNodes child per saved model holding Table elements. AddXML,
 * ModifyXML and DeleteModelXML each reload the file, edit that tree and save it back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Windows;

namespace TELVILIA
{
    /// <summary>
    /// Font settings and IsStayTheSame are plain bindable values; only the four displays take part
    /// in the XML work.
    /// </summary>
    public class TableHeaderModel : INotifyPropertyChanged
    {
        #region Fields
        private TableHeaderDisplay _summaryTableHeader;
        private TableHeaderDisplay _detailTableHeader;
        private TableHeaderDisplay _curveTableHeader;
        private TableHeaderDisplay _originalTableHeader;
        private bool _isStayTheSame = false;
        private string _headfont = "宋体"; // 表头名称的字体
        private float _headFontHeight = 10.5f; // 名称高度

        /// <summary>
        /// The three built-in model names. Every HeaderTypeList starts as a copy of these, and
        /// DeleteModelXML relies on there being exactly three.
        /// </summary>
        private List<string> defaultTypeList = new List<string> { "通用格式", "详细表头格式",  "自定义" };

        #endregion

        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #region Constructor
        /// <summary>
        /// Leaves all four displays null, so InitializedTableItems must be called before
        /// GetModelInfo or any XML method that reads a display.
        /// </summary>
        public TableHeaderModel()
        {
        }
        /// <summary>
        /// Copies the displays and font settings straight into fields, so no PropertyChanged fires;
        /// Copy below does the same on an existing instance.
        /// </summary>
        public TableHeaderModel(TableHeaderModel others)
        {
            this._summaryTableHeader = others.SummaryTableHeader;
            this._detailTableHeader = others.DetailTableHeader;
            this._curveTableHeader = others.CurveTableHeader;
            this._originalTableHeader = others.OriginalTableHeader;
            this._headfont=others.Headfont;
            this._headFontHeight = others.HeadFontHeight;
            this._isStayTheSame = others.IsStayTheSame;
        }

        public void Copy(TableHeaderModel others)
        {
            this._summaryTableHeader = others.SummaryTableHeader;
            this._detailTableHeader = others.DetailTableHeader;
            this._curveTableHeader = others.CurveTableHeader;
            this._originalTableHeader = others.OriginalTableHeader;
            this._headfont = others.Headfont;
            this._headFontHeight = others.HeadFontHeight;
            this._isStayTheSame = others.IsStayTheSame;
        }
        #endregion

        #region ProfertyChanged
        public TableHeaderDisplay SummaryTableHeader
        {
            get { return _summaryTableHeader; }
            set
            {
                if (_summaryTableHeader != value)
                {
                    _summaryTableHeader = value;
                    OnPropertyChanged("SummaryTableHeader");
                }
            }
        }
        public TableHeaderDisplay DetailTableHeader
        {
            get { return _detailTableHeader; }
            set
            {
                if (_detailTableHeader != value)
                {
                    _detailTableHeader = value;
                    OnPropertyChanged("DetailTableHeader");
                }
            }
        }
        public TableHeaderDisplay CurveTableHeader
        {
            get { return _curveTableHeader; }
            set
            {
                if (_curveTableHeader != value)
                {
                    _curveTableHeader = value;
                    OnPropertyChanged("CurveTableHeader");
                }
            }
        }
        public TableHeaderDisplay OriginalTableHeader
        {
            get { return _originalTableHeader; }
            set
            {
                if (_originalTableHeader != value)
                {
                    _originalTableHeader = value;
                    OnPropertyChanged("OriginalTableHeader");
                }
            }
        }
        public string Headfont
        {
            get { return _headfont; }
            set
            {
                if (_headfont != value)
                {
                    _headfont = value;
                    OnPropertyChanged("Headfont");
                }
            }
        }
        /// <summary>
        /// The float is compared exactly, so any different value, however small the difference,
        /// raises HeadFontHeight.
        /// </summary>
        public float HeadFontHeight
        {
            get { return _headFontHeight; }
            set
            {
                if (_headFontHeight != value)
                {
                    _headFontHeight = value;
                    OnPropertyChanged("HeadFontHeight");
                }
            }
        }
        public bool IsStayTheSame
        {
            get { return _isStayTheSame; }
            set
            {
                if (_isStayTheSame != value)
                {
                    _isStayTheSame = value;
                    OnPropertyChanged("IsStayTheSame");
                }
            }
        }
        #endregion

        /// <summary>
        /// Creates the four displays with the 通用格式 selection, no frame, and empty type and item
        /// lists. The later methods fill these lists in place, so this must run before
        /// GetModelInfo. Each display points to its own file under App.AppDirectory, and each
        /// assignment raises PropertyChanged through the setters.
        /// </summary>
        public void InitializedTableItems()
        {

            SummaryTableHeader = new TableHeaderDisplay()
            {
                StrTitle = "总表表头",
                StrXmlPath = App.AppDirectory + "\\SummaryTableHeader-Config_zh-CN.xml",
                IsHeadFrame = false,
                HeaderTypeList = new List<string>(),
                HeaderTypeName = "通用格式",
                TableItems = new List<sTableItem>(),
            };
            DetailTableHeader = new TableHeaderDisplay()
            {
                StrTitle = "详表表头",
                StrXmlPath = App.AppDirectory + "\\DetailTableHeader-Config_zh-CN.xml",
                IsHeadFrame = false,
                HeaderTypeList = new List<string>(),
                HeaderTypeName = "通用格式",
                TableItems = new List<sTableItem>(),
            };
            CurveTableHeader = new TableHeaderDisplay()
            {
                StrTitle = "曲线表头",
                StrXmlPath = App.AppDirectory + "\\CurveTableHeader-Config_zh-CN.xml",
                IsHeadFrame = false,
                HeaderTypeList = new List<string>(),
                HeaderTypeName = "通用格式",
                TableItems = new List<sTableItem>(),
            };
            OriginalTableHeader = new TableHeaderDisplay()
            {
                StrTitle = "原始表表头",
                StrXmlPath = App.AppDirectory + "\\OrignalTableHeader-Config_zh-CN.xml",
                IsHeadFrame = false,
                HeaderTypeList = new List<string>(),
                HeaderTypeName = "通用格式",
                TableItems = new List<sTableItem>(),
            };
        }

        /// <summary>
        /// Handles the four displays one after another by the same rule. A missing path or missing
        /// file gets a new file plus the common layout; otherwise the file is loaded. Nothing is
        /// caught, so a failure on one display stops the rest.
        /// </summary>
        public void GetModelInfo(CProjectInfo m_proInfo)
        {
            if (string.IsNullOrEmpty(SummaryTableHeader.StrXmlPath) || !File.Exists(SummaryTableHeader.StrXmlPath))
            {
                InitializedXML(SummaryTableHeader);
                CommonType(SummaryTableHeader.TableItems, m_proInfo);
            }
            else
            {
                LoadXML(SummaryTableHeader, m_proInfo);
            }

            if (string.IsNullOrEmpty(DetailTableHeader.StrXmlPath) || !File.Exists(DetailTableHeader.StrXmlPath))
            {
                InitializedXML(DetailTableHeader);
                CommonType(DetailTableHeader.TableItems, m_proInfo);
            }
            else
            {
                LoadXML(DetailTableHeader, m_proInfo);
            }

            if (string.IsNullOrEmpty(CurveTableHeader.StrXmlPath) || !File.Exists(CurveTableHeader.StrXmlPath))
            {
                InitializedXML(CurveTableHeader);
                CommonType(CurveTableHeader.TableItems, m_proInfo);
            }
            else
            {
                LoadXML(CurveTableHeader, m_proInfo);
            }

            if (string.IsNullOrEmpty(OriginalTableHeader.StrXmlPath) || !File.Exists(OriginalTableHeader.StrXmlPath))
            {
                InitializedXML(OriginalTableHeader);
                CommonType(OriginalTableHeader.TableItems, m_proInfo);
            }
            else
            {
                LoadXML(OriginalTableHeader, m_proInfo);
            }
        }

        /// <summary>
        /// Rebuilds the list in place with five checked items on a two-row grid six columns wide.
        /// Row 0 has two cells of span 3 at columns 0 and 3, and row 1 has three cells of span 2 at
        /// columns 0, 2 and 4. ColIndex plus ColSpan therefore reaches 6 at the end of each row.
        /// The list must already exist.
        /// </summary>
        public void CommonType(List <sTableItem> TableItems, CProjectInfo m_proInfo)
        {
            TableItems.Clear();
            // For the five listed test types, row 1 holds Index 5, 7 and 3 at columns 0, 2 and 4.
            // Any other type gets 5, 9 and 10 there; row 0 is the same either way.
            if (m_proInfo.m_TestType == TestType.Pile || m_proInfo.m_TestType == TestType.SinglePileUplift || m_proInfo.m_TestType == TestType.stockUplift
                || m_proInfo.m_TestType == TestType.SelfBalance || m_proInfo.m_TestType == TestType.HorizontalStaticLoad)
            {
                TableItems.Add(new sTableItem() {Index = 0, IsChecked = true, RowIndex = 0, ColIndex = 0, ColSpan = 3 });
                TableItems.Add(new sTableItem() { Index = 2, IsChecked = true, RowIndex = 0, ColIndex = 3, ColSpan = 3 });
                TableItems.Add(new sTableItem() { Index = 3, IsChecked = true, RowIndex = 1, ColIndex = 4, ColSpan = 2 });
                TableItems.Add(new sTableItem() { Index = 5, IsChecked = true, RowIndex = 1, ColIndex = 0, ColSpan = 2 });
                TableItems.Add(new sTableItem() { Index = 7, IsChecked = true, RowIndex = 1, ColIndex = 2, ColSpan = 2 });
            }
            else
            {
                TableItems.Add(new sTableItem() { Index = 0, IsChecked = true, RowIndex = 0, ColIndex = 0, ColSpan = 3 });
                TableItems.Add(new sTableItem() { Index = 2, IsChecked = true, RowIndex = 0, ColIndex = 3, ColSpan = 3 });
                TableItems.Add(new sTableItem() { Index = 5, IsChecked = true, RowIndex = 1, ColIndex = 0, ColSpan = 2 });
                TableItems.Add(new sTableItem() { Index = 9, IsChecked = true, RowIndex = 1, ColIndex = 2, ColSpan = 2 });
                TableItems.Add(new sTableItem() { Index = 10, IsChecked = true, RowIndex = 1, ColIndex = 4, ColSpan = 2 });
            }
        }

        /// <summary>
        /// Fixed sixteen-item layout over rows 0 to 9, independent of test type. Rows 0 and 3 split
        /// into two halves of span 3, and rows 1 and 2 into three cells of span 2. Rows 4 to 9 each
        /// hold one full-width cell of span 6. List order does not follow grid position: in row 1,
        /// Index 7 sits before Index 3.
        /// </summary>
        public void DetailType(List<sTableItem> TableItems)
        {
            TableItems.Clear();
            TableItems.Add(new sTableItem() { Index = 0, IsChecked = true, RowIndex = 0, ColIndex = 0, ColSpan = 3 });
            TableItems.Add(new sTableItem() { Index = 2, IsChecked = true, RowIndex = 0, ColIndex = 3, ColSpan = 3 });
            TableItems.Add(new sTableItem() { Index = 3, IsChecked = true, RowIndex = 1, ColIndex = 2, ColSpan = 2 });
            TableItems.Add(new sTableItem() { Index = 5, IsChecked = true, RowIndex = 1, ColIndex = 4, ColSpan = 2 });
            TableItems.Add(new sTableItem() { Index = 6, IsChecked = true, RowIndex = 2, ColIndex = 0, ColSpan = 2 });
            TableItems.Add(new sTableItem() { Index = 7, IsChecked = true, RowIndex = 1, ColIndex = 0, ColSpan = 2 });
            TableItems.Add(new sTableItem() { Index = 8, IsChecked = true, RowIndex = 2, ColIndex = 4, ColSpan = 2 });
            TableItems.Add(new sTableItem() { Index = 12, IsChecked = true, RowIndex = 2, ColIndex = 2, ColSpan = 2 });
            TableItems.Add(new sTableItem() { Index = 13, IsChecked = true, RowIndex = 3, ColIndex = 0, ColSpan = 3 });
            TableItems.Add(new sTableItem() { Index = 14, IsChecked = true, RowIndex = 3, ColIndex = 3, ColSpan = 3 });
            TableItems.Add(new sTableItem() { Index = 15, IsChecked = true, RowIndex = 4, ColIndex = 0, ColSpan = 6 });
            TableItems.Add(new sTableItem() { Index = 16, IsChecked = true, RowIndex = 5, ColIndex = 0, ColSpan = 6 });
            TableItems.Add(new sTableItem() { Index = 17, IsChecked = true, RowIndex = 6, ColIndex = 0, ColSpan = 6 });
            TableItems.Add(new sTableItem() { Index = 18, IsChecked = true, RowIndex = 7, ColIndex = 0, ColSpan = 6 });
            TableItems.Add(new sTableItem() { Index = 19, IsChecked = true, RowIndex = 8, ColIndex = 0, ColSpan = 6 });
            TableItems.Add(new sTableItem() { Index = 20, IsChecked = true, RowIndex = 9, ColIndex = 0, ColSpan = 6 });
        }
        /// <summary>
        /// Writes a fresh file holding only the declaration and a root element with the default
        /// Model and IsHeadFrame set to False, overwriting anything at StrXmlPath. It resets the
        /// display's type list to the three built-ins but leaves HeaderTypeName and TableItems
        /// alone; GetModelInfo fills the items with CommonType right after.
        /// </summary>
        private void InitializedXML(TableHeaderDisplay tableDisplay)
        {
            // 初始化xml
            XmlDocument doc = new XmlDocument();
            XmlDeclaration declaration = doc.CreateXmlDeclaration("1.0", "utf-8", null);
            doc.AppendChild(declaration);

            // The root element's name and its ID attribute both come from AppShortName, which the
            // other methods pass to GetElementsByTagName to find it again.
            XmlElement configInfo = doc.CreateElement(myAppVersionInfo.AppShortName);
            configInfo.SetAttribute("ID", myAppVersionInfo.AppShortName);
            configInfo.SetAttribute("Version", myAppVersionInfo.AppVersion);
            configInfo.SetAttribute("Model", "通用格式");
            configInfo.SetAttribute("IsHeadFrame", "False");
            doc.AppendChild(configInfo);
            tableDisplay.HeaderTypeList = new List<string>(defaultTypeList.ToArray());

            doc.Save(tableDisplay.StrXmlPath);
        }

        /// <summary>
        /// Reads the root's Model and IsHeadFrame, then rebuilds HeaderTypeList as the three
        /// built-ins followed by the Model of each FileNodes child in file order. TableItems first
        /// gets the built-in layout for the selected name, then is replaced by items built from the
        /// stored Table elements if a child's Model matches. A name outside the built-ins with no
        /// matching child leaves TableItems as it was. Missing attributes throw
        /// NullReferenceException, and malformed boolean or integer text makes Convert throw
        /// FormatException.
        /// </summary>
        public void LoadXML(TableHeaderDisplay tableDisplay, CProjectInfo m_proInfo)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, external DTDs and entities referenced by the file are not fetched.
            doc.XmlResolver = null;
            doc.Load(tableDisplay.StrXmlPath);
            if (doc.HasChildNodes)
            {
                XmlNodeList xntl = doc.GetElementsByTagName(myAppVersionInfo.AppShortName);
                if (xntl.Count > 0)
                {
                    XmlElement xel = xntl[0] as XmlElement;
                    tableDisplay.HeaderTypeName = xel.Attributes["Model"].Value;
                    // Convert.ToBoolean accepts True or False in any letter case, the form that
                    // bool.ToString writes in ModifyXML and AddXML.
                    tableDisplay.IsHeadFrame = Convert.ToBoolean(xel.Attributes["IsHeadFrame"].Value);
                    tableDisplay.HeaderTypeList = new List<string>(defaultTypeList.ToArray());

                    // 初始化表头方式
                    XmlNodeList xnlFiles = xel.ChildNodes;
                    // 通用格式 and 自定义 both start from the common layout, while 详细表头格式 starts from
                    // DetailType.
                    if (tableDisplay.HeaderTypeName == "通用格式" || tableDisplay.HeaderTypeName == "自定义")
                    {
                        CommonType(tableDisplay.TableItems, m_proInfo);
                    }
                    if (tableDisplay.HeaderTypeName == "详细表头格式")
                    {
                        DetailType(tableDisplay.TableItems);
                    }
                    // Every child must carry a Model attribute or this throws. Each child adds its
                    // name to the list whether or not it is the selected one.
                    foreach (XmlNode file in xnlFiles)
                    {
                        string modelName = file.Attributes["Model"].Value;
                        tableDisplay.HeaderTypeList.Add(modelName);
                        if (tableDisplay.HeaderTypeName == modelName)
                        {
                            
                            XmlNodeList xnlTables = file.ChildNodes;
                            // A fresh list replaces the one filled by CommonType or DetailType, so
                            // stored items win completely. If two children share the selected
                            // name, the later one wins.
                            tableDisplay.TableItems = new List<sTableItem>();
                            for (int j = 0; j < xnlTables.Count; j++)
                            {
                                // Only Index and IsChecked come from attributes; the other fields
                                // come from child elements. Child elements with other names are
                                // ignored, leaving those fields unset here.
                                sTableItem tableItem = new sTableItem()
                                {
                                    IsChecked = Convert.ToBoolean(xnlTables[j].Attributes["IsChecked"].Value),
                                    Index = Convert.ToInt32(xnlTables[j].Attributes["Index"].Value),
                                };
                                if (xnlTables[j].ChildNodes.Count > 0)
                                {
                                    foreach (XmlNode xn in xnlTables[j].ChildNodes)
                                    {
                                        if (xn.Name == "Name")
                                        {
                                            tableItem.Name = xn.InnerText;
                                        }
                                        if (xn.Name == "Value")
                                        {
                                            tableItem.Value = xn.InnerText;
                                        }
                                        if (xn.Name == "Row")
                                        {
                                            tableItem.RowIndex = Convert.ToInt32(xn.InnerText);
                                        }
                                        if (xn.Name == "Col")
                                        {
                                            tableItem.ColIndex = Convert.ToInt32(xn.InnerText);
                                        }
                                        if (xn.Name == "IsCustom")
                                        {
                                            tableItem.IsCustom = Convert.ToBoolean(xn.InnerText);
                                        }
                                    }
                                }
                                tableDisplay.TableItems.Add(tableItem);
                            }
                        }
                    }
                    
                }
            }
        }

        /// <summary>
        /// Writes HeaderTypeName and IsHeadFrame onto the root. With NotOnlyName, it also copies
        /// IsChecked from TableItems, by position, into the Table elements of each FileNodes child
        /// whose Model equals that name. TableItems must then have at least as many entries as
        /// those Table elements, in the same order. The file is saved whenever it has any nodes,
        /// even if the root element was not found.
        /// </summary>
        public void ModifyXML(TableHeaderDisplay tableModel, bool NotOnlyName)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(tableModel.StrXmlPath);
            if (doc.HasChildNodes)
            {
                XmlNodeList xntl = doc.GetElementsByTagName(myAppVersionInfo.AppShortName);
                if (xntl.Count > 0)
                {
                    XmlElement xel = xntl[0] as XmlElement;
                    xel.Attributes["Model"].Value = tableModel.HeaderTypeName;
                    xel.Attributes["IsHeadFrame"].Value = tableModel.IsHeadFrame.ToString();
                    if (NotOnlyName)
                    {
                        foreach (XmlNode file in xel.ChildNodes)
                        {
                            // Compares against the root's Model, which was just set to
                            // HeaderTypeName above.
                            if (file.Attributes["Model"].Value == xel.Attributes["Model"].Value)
                            {
                                XmlNodeList xnlTables = file.ChildNodes;
                                for (int j = 0; j < xnlTables.Count; j++)
                                {
                                    // Written as True or False so that LoadXML's Convert.ToBoolean
                                    // reads it back.
                                    string bo = tableModel.TableItems[j].IsChecked ? "True" : "False";

                                    xnlTables[j].Attributes["IsChecked"].Value = bo;
                                }
                            }
                        }   
                    } 
                }
                doc.Save(tableModel.StrXmlPath);
            }
        }

        /// <summary>
        /// Sets the root's Model to HeaderTypeName; IsHeadFrame is left untouched. If there are
        /// items, it appends a new FileNodes child for that name with one Table element per item,
        /// otherwise only Model changes. Existing children with the same name are not looked for,
        /// so calling this twice adds a second FileNodes.
        /// </summary>
        public void AddXML(TableHeaderDisplay tableModel)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(tableModel.StrXmlPath);
            if (doc.HasChildNodes)
            {
                XmlNodeList xntl = doc.GetElementsByTagName(myAppVersionInfo.AppShortName);
                if (xntl.Count > 0)
                {
                    XmlElement xel = xntl[0] as XmlElement;
                    xel.Attributes["Model"].Value = tableModel.HeaderTypeName;

                    if (tableModel.TableItems.Count > 0)
                    {
                        XmlElement fileNode = doc.CreateElement("FileNodes");
                        fileNode.SetAttribute("Model", tableModel.HeaderTypeName);
                        for (int i = 0; i < tableModel.TableItems.Count; i++)
                        {
                            // Index and IsChecked are stored as attributes, and Name, Row, Col and
                            // IsCustom as child elements. Value is stored only for custom items;
                            // these are the names LoadXML reads.
                            XmlElement tableNodes = doc.CreateElement("Table");
                            tableNodes.SetAttribute("Index", tableModel.TableItems[i].Index.ToString());
                            tableNodes.SetAttribute("IsChecked", tableModel.TableItems[i].IsChecked.ToString());
                            fileNode.AppendChild(tableNodes);

                            XmlElement nameNode = doc.CreateElement("Name");
                            nameNode.InnerText = tableModel.TableItems[i].Name;
                            tableNodes.AppendChild(nameNode);
                            if (tableModel.TableItems[i].IsCustom)
                            {
                                XmlElement valueNode = doc.CreateElement("Value");
                                valueNode.InnerText = tableModel.TableItems[i].Value;
                                tableNodes.AppendChild(valueNode);
                            }
                            XmlElement rowNode = doc.CreateElement("Row");
                            rowNode.InnerText = tableModel.TableItems[i].RowIndex.ToString();
                            tableNodes.AppendChild(rowNode);

                            XmlElement colNode = doc.CreateElement("Col");
                            colNode.InnerText = tableModel.TableItems[i].ColIndex.ToString();
                            tableNodes.AppendChild(colNode);
                            XmlElement isCustomNode = doc.CreateElement("IsCustom");
                            isCustomNode.InnerText = tableModel.TableItems[i].IsCustom.ToString();
                            tableNodes.AppendChild(isCustomNode);
                        }
                        xel.AppendChild(fileNode);
                    }
                }
                doc.Save(tableModel.StrXmlPath);
            }
        }


        /// <summary>
        /// Removes the FileNodes children whose Model equals the current HeaderTypeName, then
        /// saves. With deleteAll, it also drops that name from HeaderTypeList and picks a new
        /// current name. It records that name on the root through ModifyXML without touching items.
        /// </summary>
        public void DeleteModelXML(TableHeaderDisplay tableModel, bool deleteAll)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(tableModel.StrXmlPath);
            if (doc.HasChildNodes)
            {
                XmlNodeList xntl = doc.GetElementsByTagName(myAppVersionInfo.AppShortName);
                if (xntl.Count > 0)
                {
                    XmlElement xel = xntl[0] as XmlElement;
                    foreach (XmlNode file in xel.ChildNodes)
                    {
                        string modelName = file.Attributes["Model"].Value;
                        if (tableModel.HeaderTypeName == modelName)
                        {
                            // RemoveAll clears the node's attributes and children before it is
                            // detached from the root.
                            file.RemoveAll();
                            xel.RemoveChild(file);
                        }
                    }
                    doc.Save(tableModel.StrXmlPath);
                    if (deleteAll)
                    {
                        tableModel.HeaderTypeList.Remove(tableModel.HeaderTypeName);
                        // HeaderTypeList starts with the three built-ins, so Count - 3 > 0 means
                        // at least one saved model remains. For example, after removing Y from
                        // built-ins + X, Y the count is 4 and X becomes current. Removing X from
                        // built-ins + X leaves 3, so the first built-in becomes current.
                        tableModel.HeaderTypeName = tableModel.HeaderTypeList.Count - 3 > 0 ? tableModel.HeaderTypeList[tableModel.HeaderTypeList.Count - 1] : tableModel.HeaderTypeList[0];
                        ModifyXML(tableModel, false);
                    }
                }
            }
        }
    }
}
