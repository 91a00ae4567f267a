/*
 * A WPF panel that edits working copies of the current project's initial test settings,
 * self-balance settings and GPRS settings, with itself as the data context for bindings. SetInit
 * must run first. It copies the project's settings, converts the stored capacity for display and
 * fills the test-type list. Choosing a test type adjusts the unit, plate area and self-balance
 * defaults on the copies. JudgeValue checks value ranges. SavePara converts the capacity back,
 * reinitialises dependent project settings when the type changed, and copies the edited values
 * into the project.
 */
namespace TELVILIA
{
	using System;
	using System.Collections.ObjectModel;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Text.RegularExpressions;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Input;

	/// <summary>
	/// CSetInit.xaml 的交互逻辑
	/// </summary>
	public partial class CSetInit : UserControl, INotifyPropertyChanged
	{
		/// <summary>
		/// Set only by SetInit. SavePara does nothing while this is false, so calling save before
		/// SetInit leaves the project untouched.
		/// </summary>
		private bool hasInit;

		private ParaSetInit _paraSetInit;

		private ParaSetInitBalance _paraSetInitBalance;

		private ObservableCollection<CExp> _expTypeList;

		private CExp _selectedExpType;

		private ParaSetGPRS _paraSetGPRS;

		/// <summary>
		/// Displayed capacity. With ExpUnit 1 it is per unit of plate area: a stored 300 with
		/// BoardArea 0.5 shows as 600.
		/// </summary>
		private float _capacity;

		private CProjectInfo m_proInfo { get; set; }

		/// <summary>
		/// The last test-type ID handled. ChangeExpTypeValue compares against it, so reselecting
		/// the same type does not reset any values.
		/// </summary>
		private int OldExp { get; set; }

		public ParaSetInit ParaSetInit
		{
			get { return _paraSetInit; }
			set
			{
				if (_paraSetInit != value)
				{
					_paraSetInit = value;
					OnPropertyChanged("ParaSetInit");
				}
			}
		}

		public ParaSetInitBalance ParaSetInitBalance
		{
			get { return _paraSetInitBalance; }
			set
			{
				if (_paraSetInitBalance != value)
				{
					_paraSetInitBalance = value;
					OnPropertyChanged("ParaSetInitBalance");
				}
			}
		}

		public ObservableCollection<CExp> ExpTypeList
		{
			get { return _expTypeList; }
			set
			{
				if (_expTypeList != value)
				{
					_expTypeList = value;
					OnPropertyChanged("ExpTypeList");
				}
			}
		}

		public CExp SelectedExpType
		{
			get { return _selectedExpType; }
			set
			{
				if (_selectedExpType != value)
				{
					_selectedExpType = value;
					ChangeExpTypeValue();
					OnPropertyChanged("SelectedExpType");
				}
			}
		}

		public ParaSetGPRS ParaSetGPRS
		{
			get { return _paraSetGPRS; }
			set
			{
				_paraSetGPRS = value;
				OnPropertyChanged("ParaSetGPRS");
			}
		}

		public float Capacity
		{
			get { return _capacity; }
			set
			{
				_capacity = value;
				OnPropertyChanged("Capacity");
			}
		}

		public CSetInit()
		{
			this.InitializeComponent();
			this.DataContext = this;
		}

		public void SetInit()
		{
			this.hasInit = true;
			this.m_proInfo = App.AppFile.curProInfo;

			this.ParaSetInit = new ParaSetInit(this.m_proInfo.m_ParaSetInit);
			this.ParaSetInitBalance = new ParaSetInitBalance(this.m_proInfo.m_ParaSetInitBalance);

			this.ParaSetGPRS = new ParaSetGPRS(this.m_proInfo.m_ParaSetGPRS);
			// This is set before SelectedExpType is assigned below, so that assignment finds a
			// matching ID and keeps the loaded unit, area and balance values.
			this.OldExp = this.ParaSetInit.ExpType;

			if (this.ParaSetInit.ExpUnit == 1)
			{
				this.Capacity = this.ParaSetInit.Capacity / this.ParaSetInit.BoardArea;
			}
			else
			{
				this.Capacity = this.ParaSetInit.Capacity;
			}

			// New projects, including NewJC6BasicOld, list the current test types; other projects
			// list the old ones.
			var exps = (this.m_proInfo.m_OpenFileType == OpenFileType.New || this.m_proInfo.m_OpenFileType == OpenFileType.NewJC6BasicOld) ? App.FileProject.Exps : App.FileProject.OldExps;
			this.ExpTypeList = new ObservableCollection<CExp>(exps);
			// The stored ExpType is used as the list position, so a value outside the list throws
			// ArgumentOutOfRangeException.
			this.SelectedExpType = this.ExpTypeList[this.ParaSetInit.ExpType];
		}

		/// <summary>
		/// Runs from the SelectedExpType setter after the field changes. Plate, in-situ and rock
		/// types get unit 1 (per plate area). All other types get unit 0 and plate area 1, which
		/// makes the capacity conversions in SetInit and SavePara leave the value unchanged.
		/// </summary>
		private void ChangeExpTypeValue()
		{
			if (this._selectedExpType.ID != OldExp)
			{
				var testType = m_proInfo.m_ParaSetInit.GetTestType(SelectedExpType.ID);
				if (testType == TestType.CompositeFoundation || testType == TestType.ShallowPlate ||
					testType == TestType.DeepPlate || testType == TestType.SituTestSoilLayer ||
					testType == TestType.SituTestLoad || testType == TestType.RockLoad)
				{
					this.ParaSetInit.ExpUnit = 1;
				}
				else
				{
					this.ParaSetInit.ExpUnit = 0;
					this.ParaSetInit.BoardArea = 1;
				}

				if (testType == TestType.SelfBalance)
				{
					// The panel takes a fresh copy and resets it to the self-balance defaults, so
					// the project keeps its values until saved.
					this.ParaSetInitBalance = new ParaSetInitBalance(this.m_proInfo.m_ParaSetInitBalance);
					this.ParaSetInitBalance.GetBalanceInit();
				}

				this.OldExp = this.SelectedExpType.ID;
			}
		}

		/// <summary>
		/// The dialog gets the current balance copy and the pile length; the copy is replaced only
		/// when the dialog returns true.
		/// </summary>
		private void BtnAddPara_Click(object sender, RoutedEventArgs e)
		{
			var win = new AddSelfBalanceParaWin();
			win.SetInit(this.ParaSetInitBalance, this.ParaSetInit.PileLen);
			win.Owner = Application.Current.MainWindow;
			if (win.ShowDialog() == true)
			{
				this.ParaSetInitBalance = win.ParaSetInitBalance;
			}
		}

		public void SavePara()
		{
			if (App.AppFile.bParaSave && this.hasInit)
			{
				if (this.ParaSetInit.ExpUnit == 1)
				{
					// This reverses the SetInit conversion: a displayed 600 times area 0.5 stores
					// 300.
					this.ParaSetInit.Capacity = Capacity * this.ParaSetInit.BoardArea;
				}
				else
				{
					this.ParaSetInit.Capacity = Capacity;
				}

				// Compares with the project's stored type, not OldExp. A type change reinitialises
				// standard, data, conversion and sensor settings to match, after undo steps that
				// hold the earlier standard, data and sensor settings.
				if (this.m_proInfo.m_ParaSetInit.ExpType != this.SelectedExpType.ID)//试验类型变化后，其他相关参数也变化
				{
					this.m_proInfo.m_data.SaveOperation(OperationType.Set);
					this.m_proInfo.m_data.SaveOperation(OperationType.Sensor);
					this.ParaSetInit.ExpType = this.SelectedExpType.ID;
					this.m_proInfo.m_TestType = this.m_proInfo.m_ParaSetInit.GetTestType(this.SelectedExpType.ID);
					this.m_proInfo.m_ParaSetStandard.GetStandardInit(this.SelectedExpType.ID);
					this.m_proInfo.m_ParaSetData.GetDataInit();
					this.m_proInfo.m_ParaSetConversion.GetConversionInit();
					this.m_proInfo.m_ParaSetSensor.GetSensorTypeInit(this.SelectedExpType.ID);
					this.m_proInfo.m_ParaSetSensor.SetDirection();
				}

				// These run after ExpType is written into the copy, so a type change alone also
				// counts as a difference and is saved under a Project undo step.
				bool bInitSame = this.m_proInfo.m_ParaSetInit.compareEqual(this.ParaSetInit);
				bool bBalancSame = this.m_proInfo.m_ParaSetInitBalance.compareEqual(this.ParaSetInitBalance);
				bool bGPRSSame = this.m_proInfo.m_ParaSetGPRS.compareEqual(this.ParaSetGPRS);
				if (!bInitSame || !bBalancSame || !bGPRSSame)
				{
					this.m_proInfo.m_data.SaveOperation(OperationType.Project);
					// Copy writes into the project's existing objects rather than replacing them.
					this.m_proInfo.m_ParaSetInit.Copy(this.ParaSetInit);
					this.m_proInfo.m_ParaSetInitBalance.Copy(this.ParaSetInitBalance);
					this.m_proInfo.m_ParaSetGPRS.Copy(this.ParaSetGPRS);
				}
			}
		}

		private void TextBox_LostFocus(object sender, RoutedEventArgs e)
		{
			var text = e.Source as TextBox;
			// Normalises the typed text through ShareElement.GetValidValue when the box loses
			// focus.
			text.Text = ShareElement.GetValidValue(text.Text).ToString();
		}

		/// <summary>
		/// Checks against the project's m_TestType, which SavePara updates, and reads
		/// ParaSetInit.Capacity rather than the displayed Capacity. It shows a message and returns
		/// false at the first failed check.
		/// </summary>
		public bool JudgeValue()
		{
			if (this.ParaSetInit.PileNo == "")
			{
				// The field name in the message is the label text with colons removed.
				var w = new EvMessageBox(string.Format("{0}不能为空！", lbPileNo.Content.ToString().Replace(":", "")), 0);
				w.ShowDialog();
				return false;
			}

			if (this.m_proInfo.m_TestType == TestType.CompositeFoundation
				|| this.m_proInfo.m_TestType == TestType.ShallowPlate
				|| this.m_proInfo.m_TestType == TestType.DeepPlate
				|| this.m_proInfo.m_TestType == TestType.RockLoad)
			{
				if (this.ParaSetInit.BoardArea < 0.01f || this.ParaSetInit.BoardArea > 1000f)
				{
					var w = new EvMessageBox("输入承压板面积范围为0.01-1000.00！", 0);
					w.ShowDialog();
					return false;
				}
				if (this.ParaSetInit.Capacity < 1f || this.ParaSetInit.Capacity > 9999999.0)
				{
					var w = new EvMessageBox("输入承载力特征值范围为1.0-9999999.0！", 0);
					w.ShowDialog();
					return false;
				}
			}
			else
			{
				// The self-balance length check comes before the general length range, so its
				// message takes priority.
				if (this.m_proInfo.m_TestType == TestType.SelfBalance && this.ParaSetInit.PileLen < this.ParaSetInitBalance.UpPileLen + this.ParaSetInitBalance.MidPileLen)
				{
					var w = new EvMessageBox("输入桩长不能小于上段桩桩长和中段桩桩长总和！", 0);
					w.ShowDialog();
					return false;
				}
				if (this.ParaSetInit.PileLen < 1f || this.ParaSetInit.PileLen > 200f)
				{
					var w = new EvMessageBox("输入桩长范围为1.00-200.00！", 0);
					w.ShowDialog();
					return false;
				}
				if (this.ParaSetInit.PileDia < 1f || this.ParaSetInit.PileDia > 10000f)
				{
					var w = new EvMessageBox("输入桩径范围为1-10000！", 0);
					w.ShowDialog();
					return false;
				}
			}

			return true;
		}

		private void FloatInput(object sender, TextCompositionEventArgs e)
		{
			var txt = sender as TextBox;
			// A second decimal point is swallowed and the caret moves just past the existing one.
			if ((e.Text == ".") && (txt.Text.IndexOf(".") >= 0))
			{
				var pos = txt.Text.IndexOf(".");
				txt.SelectionStart = pos + 1;
				e.Handled = true;
				return;
			}
			// Only the typed chunk is tested, not the whole text. Digits with at most one point
			// pass; a letter or a minus sign is blocked.
			var re = new Regex("^[.][0-9]+$|^[0-9]*[.]{0,1}[0-9]*$");
			e.Handled = !re.IsMatch(e.Text);
		}

		public event PropertyChangedEventHandler PropertyChanged;

		private void OnPropertyChanged(string propertyName)
		{
			// The handler is copied first so that an unsubscribe between the null check and the
			// call cannot leave it null.
			var handler = PropertyChanged;
			if (handler != null)
				handler(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
