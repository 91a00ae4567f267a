/*
 * Three observable row models for report pages: a detail row, a summary row and a
 * horizontal-displacement row. Every setter compares the new value with the stored one and raises
 * PropertyChanged only when they differ. Numbers, DateTime and strings compare by value, but
 * arrays and the Xtable_Struct, Dis_Struct and LoadUnload_Struct members compare by reference, so
 * editing one of those in place raises nothing and only assigning a different instance notifies.
 * DetailDataModel and HorizontalDataModel create their member objects up front, while
 * SummaryDataModel leaves them null until assigned.
 */
using System;
using System.ComponentModel;

namespace TELVILIA
{
    /// <summary>
    /// 报表详情页数据源
    /// </summary>
    public class DetailDataModel : INotifyPropertyChanged
    {
        /// <summary>
        /// 空载
        /// </summary>
        private float kongZai = 0f;

        /// <summary>
        /// 空载
        /// </summary>
        public float KongZai
        {
            get { return kongZai; }
            set
            {
                // Setting 12.5 twice raises one event: the second set finds kongZai equal to 12.5
                // and returns. With float comparison, NaN never equals itself, so assigning NaN
                // raises every time.
                if (kongZai != value)
                {
                    kongZai = value;
                    this.OnPropertyChanged("KongZai");
                }
            }
        }

        /// <summary>
        /// 加卸标识
        /// </summary>
        private string loadOrUnload = "↑";

        /// <summary>
        /// 加卸标识
        /// </summary>
        public string LoadOrUnload
        {
            get { return loadOrUnload; }
            set
            {
                // The marker string starts as "↑"; string != compares contents, so assigning an
                // equal string built elsewhere raises nothing.
                if (loadOrUnload != value)
                {
                    loadOrUnload = value;
                    this.OnPropertyChanged("LoadOrUnload");
                }
            }
        }

        /// <summary>
        /// 观测时间
        /// </summary>
        private DateTime obversion;

        /// <summary>
        /// 观测时间
        /// </summary>
        public DateTime Obversion
        {
            get { return obversion; }
            set
            {
                // DateTime is a value type, so the field starts at DateTime.MinValue, and only a
                // different instant notifies.
                if (obversion != value)
                {
                    obversion = value;
                    this.OnPropertyChanged("Obversion");
                }
            }
        }

        /// <summary>
        /// 观察间隔
        /// </summary>
        private int interval = 0;

        /// <summary>
        /// 观察间隔
        /// </summary>
        public int Interval
        {
            get { return interval; }
            set
            {
                // On a fresh row, setting 5 raises one event (0 to 5); setting 5 again is silent.
                if (interval != value)
                {
                    interval = value;
                    this.OnPropertyChanged("Interval");
                }
            }
        }

        private float pressure = 0;
        public float Pressure
        {
            get { return pressure; }
            set
            {
                if (pressure != value)
                {
                    pressure = value;
                    this.OnPropertyChanged("Pressure");
                }
            }
        }

        private float load = 0;
        public float Load
        {
            get { return load; }
            set
            {
                if (load != value)
                {
                    load = value;
                    this.OnPropertyChanged("Load");
                }
            }
        }

        /// <summary>
        /// Starts as 8 zeros. Writing LoadArray[2] changes the shown data without an event, because
        /// the setter only runs on whole-array assignment and compares references.
        /// </summary>
        private float[] loadArray = new float[8];
        public float[] LoadArray
        {
            get { return loadArray; }
            set
            {
                if (loadArray != value)
                {
                    loadArray = value;
                    this.OnPropertyChanged("LoadArray");
                }
            }
        }

        /// <summary>
        /// Starts as 16 zeros; the setter takes any length, so consumers must not assume 16.
        /// </summary>
        private float[] disArray = new float[16];
        public float[] DisArray
        {
            get { return disArray; }
            set
            {
                if (disArray != value)
                {
                    disArray = value;
                    this.OnPropertyChanged("DisArray");
                }
            }
        }

        /// <summary>
        /// Starts at -1 rather than 0, so row 0 is distinct from a row whose index was never
        /// assigned.
        /// </summary>
        private int index = -1;

        public int Index
        {
            get { return index; }
            set
            {
                if (index != value)
                {
                    index = value;
                    this.OnPropertyChanged("Index");
                }
            }
        }

        /// <summary>
        /// Each triple starts as a new all-zero Xtable_Struct, so reading UpStruct.fTime on a fresh
        /// row gives 0 instead of throwing.
        /// </summary>
        private Xtable_Struct upStruct = new Xtable_Struct();
        public Xtable_Struct UpStruct
        {
            get { return upStruct; }
            set
            {
                // Xtable_Struct does not override equality in the code shown, so this is a
                // reference test: assigning a new object with identical values still raises.
                if (upStruct != value)
                {
                    upStruct = value;
                    this.OnPropertyChanged("UpStruct");
                }
            }
        }

        private Xtable_Struct downStruct = new Xtable_Struct();
        public Xtable_Struct DownStruct
        {
            get { return downStruct; }
            set
            {
                if (downStruct != value)
                {
                    downStruct = value;
                    this.OnPropertyChanged("DownStruct");
                }
            }
        }

        private Xtable_Struct topStruct = new Xtable_Struct();
        public Xtable_Struct TopStruct
        {
            get { return topStruct; }
            set
            {
                if (topStruct != value)
                {
                    topStruct = value;
                    this.OnPropertyChanged("TopStruct");
                }
            }
        }

        /// <summary>
        /// Kept apart from Interval, with its own notification, so the two values can differ on one
        /// row.
        /// </summary>
        private int realInterval = 0;
        public int RealInterval
        {
            get { return realInterval; }
            set
            {
                if (realInterval != value)
                {
                    realInterval = value;
                    this.OnPropertyChanged("RealInterval");
                }
            }
        }

        /// <summary>
        /// Starts null; assigning null again is silent, and any non-null string raises.
        /// </summary>
        private string remark;
        public string Remark
        {
            get { return remark; }
            set
            {
                if (remark != value)
                {
                    remark = value;
                    this.OnPropertyChanged("Remark");
                }
            }
        }

        private string expState;
        public string ExpState
        {
            get { return expState; }
            set
            {
                if (expState != value)
                {
                    expState = value;
                    this.OnPropertyChanged("ExpState");
                }
            }
        }

        #region OnPropertyChanged
        /// <summary>
        /// 创建与属性相关联的ProtertyChangedEventHandler事件委托
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// 调用ProtertyChanged
        /// </summary>
        /// <param name="PropertyName">参数为属性名</param>
        protected void OnPropertyChanged(string PropertyName)
        {
            //检查PropertyChanged是否为空, 不为空就引发事件
            if (this.PropertyChanged != null)
            {
                // The sender is the row itself, so a handler can tell which row changed as well as
                // which property.
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(PropertyName));//传入参数
            }
        }
        #endregion
    }

    /// <summary>
    /// 报表摘要页数据源
    /// </summary>
    public class SummaryDataModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Unlike DetailDataModel, all member objects of the summary row start null, so reading
        /// Duration.fTime or LoadDis.UpDis before assignment throws NullReferenceException.
        /// </summary>
        private int id;
        /// <summary>
        /// id
        /// </summary>
        public int Id
        {
            get { return id; }
            set
            {
                if (id != value)
                {
                    id = value;
                    this.OnPropertyChanged("Id");
                }
            }
        }

        private float load;
        /// <summary>
        /// 载荷
        /// </summary>
        public float Load
        {
            get { return load; }
            set
            {
                // Setting Load from 0 to 100 raises once, and a repeat of 100 is silent.
                if (load != value)
                {
                    load = value;
                    this.OnPropertyChanged("Load");
                }
            }
        }

        private Xtable_Struct duration;
        /// <summary>
        /// 持续时间
        /// </summary>
        public Xtable_Struct Duration
        {
            get { return duration; }
            set
            {
                // A new Xtable_Struct notifies even if its fields match the old one, while
                // changing fTotal on the held object is silent.
                if (duration != value)
                {
                    duration = value;
                    this.OnPropertyChanged("Duration");
                }
            }
        }

        private int cycleNum;

        /// <summary>
        /// 次序
        /// </summary>
        public int CycleNum
        {
            get { return cycleNum; }
            set
            {
                if (cycleNum != value)
                {
                    cycleNum = value;
                    this.OnPropertyChanged("CycleNum");
                }
            }
        }

        private Dis_Struct loadDis;
        /// <summary>
        /// 加载点位移
        /// </summary>
        public Dis_Struct LoadDis
        {
            get { return loadDis; }
            set
            {
                // A Dis_Struct built with the default constructor carries -6666 in both fields,
                // not 0.
                if (loadDis != value)
                {
                    loadDis = value;
                    this.OnPropertyChanged("LoadDis");
                }
            }
        }

        private Dis_Struct unloadDis;
        /// <summary>
        /// 卸载点位移
        /// </summary>
        public Dis_Struct UnLoadDis
        {
            get { return unloadDis; }
            set
            {
                if (unloadDis != value)
                {
                    unloadDis = value;
                    this.OnPropertyChanged("UnLoadDis");
                }
            }
        }

        private Xtable_Struct horizontalLoad;
        /// <summary>
        /// 水平位移-加载
        /// </summary>
        public Xtable_Struct HorizontalLoad
        {
            get { return horizontalLoad; }
            set
            {
                if (horizontalLoad != value)
                {
                    horizontalLoad = value;
                    this.OnPropertyChanged("HorizontalLoad");
                }
            }
        }

        private Xtable_Struct horizontalUnload;
        /// <summary>
        /// 水平位移-卸载
        /// </summary>
        public Xtable_Struct HorizontalUnLoad
        {
            get { return horizontalUnload; }
            set
            {
                if (horizontalUnload != value)
                {
                    horizontalUnload = value;
                    this.OnPropertyChanged("HorizontalUnLoad");
                }
            }
        }

        private float upDownDifferent = 0;
        /// <summary>
        /// 上下点位的差异
        /// </summary>
        public float UpDownDifferent
        {
            get { return upDownDifferent; }
            set
            {
                // A float difference set to the value already held, such as 0 on a fresh row,
                // raises nothing.
                if (upDownDifferent != value)
                {
                    upDownDifferent = value;
                    this.OnPropertyChanged("UpDownDifferent");
                }
            }
        }

        private float corner = 0;
        /// <summary>
        /// 角度
        /// </summary>
        public float Corner
        {
            get { return corner; }
            set
            {
                if (corner != value)
                {
                    corner = value;
                    this.OnPropertyChanged("Corner");
                }
            }
        }


        private Xtable_Struct upStruct;
        /// <summary>
        /// Y轴值-上点位移
        /// </summary>
        public Xtable_Struct UpStruct
        {
            get { return upStruct; }
            set
            {
                if (upStruct != value)
                {
                    upStruct = value;
                    this.OnPropertyChanged("UpStruct");
                }
            }
        }

        private Xtable_Struct downStruct;
        /// <summary>
        /// Y轴值-下点位移
        /// </summary>
        public Xtable_Struct DownStruct
        {
            get { return downStruct; }
            set
            {
                if (downStruct != value)
                {
                    downStruct = value;
                    this.OnPropertyChanged("DownStruct");
                }
            }
        }

        private Xtable_Struct topStruct;
        /// <summary>
        /// Y轴值-巅头
        /// </summary>
        public Xtable_Struct TopStruct
        {
            get { return topStruct; }
            set
            {
                // Assigning null over null is silent, but null over an object notifies.
                if (topStruct != value)
                {
                    topStruct = value;
                    this.OnPropertyChanged("TopStruct");
                }
            }
        }

        private string expState;
        /// <summary>
        /// 实验状态
        /// </summary>
        public string ExpState
        {
            get { return expState; }
            set
            {
                if (expState != value)
                {
                    expState = value;
                    this.OnPropertyChanged("ExpState");
                }
            }
        }

        #region OnPropertyChanged
        /// <summary>
        /// 创建与属性相关联的ProtertyChangedEventHandler事件委托
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// 调用ProtertyChanged
        /// </summary>
        /// <param name="PropertyName">参数为属性名</param>
        protected void OnPropertyChanged(string PropertyName)
        {
            //检查PropertyChanged是否为空, 不为空就引发事件
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(PropertyName));//传入参数
            }
        }
        #endregion
    }

    /// <summary>
    /// 报表横向位移页数据源
    /// </summary>
    public class HorizontalDataModel : INotifyPropertyChanged
    {
        /// <summary>
        /// 空载
        /// </summary>
        private float kongZai;

        /// <summary>
        /// 空载
        /// </summary>
        public float KongZai
        {
            get { return kongZai; }
            set
            {
                if (kongZai != value)
                {
                    kongZai = value;
                    this.OnPropertyChanged("KongZai");
                }
            }
        }

        private int cycleNum;

        /// <summary>
        /// 次序
        /// </summary>
        public int CycleNum
        {
            get { return cycleNum; }
            set
            {
                // Setting CycleNum from 0 to 3 raises once.
                if (cycleNum != value)
                {
                    cycleNum = value;
                    this.OnPropertyChanged("CycleNum");
                }
            }
        }

        private DateTime obversion;
        /// <summary>
        /// 观测时间
        /// </summary>
        public DateTime Obversion
        {
            get { return obversion; }
            set
            {
                if (obversion != value)
                {
                    obversion = value;
                    this.OnPropertyChanged("Obversion");
                }
            }
        }

        private Dis_Struct loadDis;
        /// <summary>
        /// 加载点位移
        /// </summary>
        public Dis_Struct LoadDis
        {
            get { return loadDis; }
            set
            {
                if (loadDis != value)
                {
                    loadDis = value;
                    this.OnPropertyChanged("LoadDis");
                }
            }
        }

        private Dis_Struct unloadDis;
        /// <summary>
        /// 卸载点位移
        /// </summary>
        public Dis_Struct UnLoadDis
        {
            get { return unloadDis; }
            set
            {
                if (unloadDis != value)
                {
                    unloadDis = value;
                    this.OnPropertyChanged("UnLoadDis");
                }
            }
        }

        /// <summary>
        /// No initializer here; the constructor supplies the object, so a constructed row never
        /// exposes null.
        /// </summary>
        private LoadUnload_Struct downTotalDis;
        /// <summary>
        /// 下点累计变形水平位移
        /// </summary>
        public LoadUnload_Struct DownTotalDis
        {
            get { return downTotalDis; }
            set
            {
                if (downTotalDis != value)
                {
                    downTotalDis = value;
                    this.OnPropertyChanged("DownTotalDis");
                }
            }
        }

        /// <summary>
        /// The constructor replaces this initial object with another new one, so code must not hold
        /// a reference taken from before construction completed.
        /// </summary>
        private LoadUnload_Struct upTotalDis = new LoadUnload_Struct();
        /// <summary>
        /// 上点累计变形水平位移
        /// </summary>
        public LoadUnload_Struct UpTotalDis
        {
            get { return upTotalDis; }
            set
            {
                if (upTotalDis != value)
                {
                    upTotalDis = value;
                    this.OnPropertyChanged("UpTotalDis");
                }
            }
        }

        private float upDownDifferent = 0;
        /// <summary>
        /// 上下点位的差异
        /// </summary>
        public float UpDownDifferent
        {
            get { return upDownDifferent; }
            set
            {
                if (upDownDifferent != value)
                {
                    upDownDifferent = value;
                    this.OnPropertyChanged("UpDownDifferent");
                }
            }
        }

        private float corner = 0;
        /// <summary>
        /// 角度
        /// </summary>
        public float Corner
        {
            get { return corner; }
            set
            {
                if (corner != value)
                {
                    corner = value;
                    this.OnPropertyChanged("Corner");
                }
            }
        }


        /// <summary>
        /// Runs before any handler can attach, so the four assignments raise no events although
        /// each setter sees a new reference.
        /// </summary>
        public HorizontalDataModel()
        {
            LoadDis = new Dis_Struct();
            UnLoadDis = new Dis_Struct();
            // A fresh LoadUnload_Struct carries -6666 for both loading and unloading displacement.
            DownTotalDis = new LoadUnload_Struct();
            UpTotalDis = new LoadUnload_Struct();
        }

        #region OnPropertyChanged
        /// <summary>
        /// 创建与属性相关联的ProtertyChangedEventHandler事件委托
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// 调用ProtertyChanged
        /// </summary>
        /// <param name="PropertyName">参数为属性名</param>
        protected void OnPropertyChanged(string PropertyName)
        {
            //检查PropertyChanged是否为空, 不为空就引发事件
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(PropertyName));//传入参数
            }
        }
        #endregion

    }
}
