/*
 * An observable log entry with a numeric type, its text label, content, time, an id and a pair of
 * old and new float values. Every setter stores its value and raises PropertyChanged with the
 * property name, even when the value is unchanged.
 */
using System.ComponentModel;

namespace TELVILIA
{
    public class Log_Struct : INotifyPropertyChanged
    {
        private int _type;
        public int Type
        {
            get { return _type; }
            set
            {
                _type = value;
                OnPropertyChanged("Type");
            }
        }

        private string _content;
        public string Content
        {
            get { return _content; }
            set
            {
                _content = value;
                OnPropertyChanged("Content");
            }
        }

        private string _time;
        public string Time
        {
            get { return _time; }
            set
            {
                _time = value;
                OnPropertyChanged("Time");
            }
        }

        /// <summary>
        /// The backing store is itself a private auto-property rather than a field; OrgData reads
        /// and writes it and then notifies.
        /// </summary>
        private float _orgData { get; set; }
        public float OrgData
        {
            get { return _orgData; }
            set
            {
                _orgData = value;
                // Because there is no equality check, assigning 3.5 twice raises two events.
                OnPropertyChanged("OrgData");
            }
        }

        private float _newData { get; set; }
        public float NewData
        {
            get { return _newData; }
            set
            {
                _newData = value;
                OnPropertyChanged("NewData");
            }
        }

        private int _id;
        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                OnPropertyChanged("Id");
            }
        }

        private string _strType;
        public string StrType
        {
            get { return _strType; }
            set
            {
                _strType = value;
                OnPropertyChanged("StrType");
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            // Copying the event to a local before testing it keeps a concurrent unsubscribe from
            // turning the call into a null dereference.
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
