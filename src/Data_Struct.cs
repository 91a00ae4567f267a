/*
 * Holds one record of readings as a serializable, observable object: floats, a time string, two
 * float arrays and three Xtable_Struct triples. Each setter stores its value and then raises
 * PropertyChanged with its own name. Copy fills an existing instance from another without
 * replacing it: scalars are copied, arrays are cloned, and the triples are updated in place. The
 * change event is kept out of serialization, so a serialized record carries only data.
 */
using System;
using System.ComponentModel;
using System.Linq;

namespace TELVILIA
{
    [Serializable]
    public class Data_Struct : INotifyPropertyChanged
    {
        /// <summary>
        /// Makes this instance take another's values while keeping its own identity and its own
        /// three Xtable_Struct objects. others, its arrays and its Xtable_Struct members must be
        /// non-null; otherwise the copy throws part-way, with the earlier fields already
        /// overwritten.
        /// </summary>
        public void Copy(Data_Struct others)
        {
            // Assigns backing fields directly, so no PropertyChanged event fires for any copied
            // value, and a bound view is not told that the data changed.
            _kongzai = others.Kongzai;
            _strTime = others.StrTime;
            _fHezai = others.Hezai;
            _fYouYa = others.YouYa;
            // ToArray makes a new array of the source's length, so the two instances never share
            // Pile or LoadArray storage; a source Pile of 20 elements gives this one 20, not the
            // default 16.
            _fPile = others.Pile.ToArray();
            _fLoadArray = others.LoadArray.ToArray();
            _iInterval = others.Interval;
            _iCycleNum = others.CycleNum;
            _miLevel = others.mLevel;
            _miRow = others.mRow;
            // Updating in place instead of assigning others.SuffixDown keeps the two records from
            // sharing one Xtable_Struct, so a later edit to one record's triple leaves the other's
            // alone.
            _suffixDown.Copy(others.SuffixDown);
            _suffixUp.Copy(others.SuffixUp);
            _suffixTop.Copy(others.SuffixTop);
        }

        private float _kongzai;
        public float Kongzai
        {
            get { return _kongzai; }
            set
            {
                // Raises on every assignment, even when the value is unchanged.
                _kongzai = value;
                OnPropertyChanged("Kongzai");
            }
        }

        private string _strTime = "";
        public string StrTime
        {
            get { return _strTime; }
            set
            {
                _strTime = value;
                OnPropertyChanged("StrTime");
            }
        }

        private float _fHezai;
        public float Hezai
        {
            get { return _fHezai; }
            set
            {
                _fHezai = value;
                OnPropertyChanged("Hezai");
            }
        }

        /// <summary>
        /// Starts as 8 zeros; the setter accepts any array, of any length or null, without
        /// checking.
        /// </summary>
        private float[] _fLoadArray = new float[8];

        /// <summary>
        /// Returns the live array, so writing one element changes the record but raises no event;
        /// only assigning a whole array notifies.
        /// </summary>
        public float[] LoadArray
        {
            get { return _fLoadArray; }
            set
            {
                _fLoadArray = value;
                OnPropertyChanged("LoadArray");
            }
        }

        private float _fYouYa;
        public float YouYa
        {
            get { return _fYouYa; }
            set
            {
                _fYouYa = value;
                OnPropertyChanged("YouYa");
            }
        }

        private float[] _fPile = new float[16];
        public float[] Pile
        {
            get { return _fPile; }
            set
            {
                _fPile = value;
                OnPropertyChanged("Pile");
            }
        }

        private int _iInterval;
        public int Interval
        {
            get { return _iInterval; }
            set
            {
                _iInterval = value;
                OnPropertyChanged("Interval");
            }
        }

        private int _iCycleNum;
        public int CycleNum
        {
            get { return _iCycleNum; }
            set
            {
                _iCycleNum = value;
                OnPropertyChanged("CycleNum");
            }
        }

        /// <summary>
        /// Copy does not touch StrCycleNum, so after a copy it keeps this instance's previous text.
        /// </summary>
        private string _strCycleNum = "";
        public string StrCycleNum
        {
            get { return _strCycleNum; }
            set
            {
                _strCycleNum = value;
                OnPropertyChanged("StrCycleNum");
            }
        }

        private int _miLevel;
        public int mLevel
        {
            get { return _miLevel; }
            set
            {
                _miLevel = value;
                OnPropertyChanged("mLevel");
            }
        }

        private int _miRow;
        public int mRow
        {
            get { return _miRow; }
            set
            {
                _miRow = value;
                OnPropertyChanged("mRow");
            }
        }

        private Xtable_Struct _suffixDown = new Xtable_Struct();
        public Xtable_Struct SuffixDown
        {
            get { return _suffixDown; }
            set
            {
                _suffixDown = value;
                OnPropertyChanged("SuffixDown");
            }
        }

        private Xtable_Struct _suffixUp = new Xtable_Struct();
        public Xtable_Struct SuffixUp
        {
            get { return _suffixUp; }
            set
            {
                _suffixUp = value;
                OnPropertyChanged("SuffixUp");
            }
        }

        private Xtable_Struct _suffixTop = new Xtable_Struct();
        public Xtable_Struct SuffixTop
        {
            get { return _suffixTop; }
            set
            {
                _suffixTop = value;
                OnPropertyChanged("SuffixTop");
            }
        }
        /// <summary>
        /// Keeping the delegate out of serialization means subscribers are not written with the
        /// data, and a deserialized record has no subscribers until new ones attach.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            // Reading the event into a local first means that if the last subscriber detaches
            // between the null test and the call, the saved delegate is still invoked and no
            // NullReferenceException occurs.
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
