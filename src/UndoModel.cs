/*
 * Groups serializable snapshot records by kind on one observable container: data records, project
 * settings, standard and data settings, sensor settings, view flags, graph coordinates and marker
 * lists, plus a list of integers. Each list starts empty, and each setter notifies only when a
 * different list object is assigned. The record classes are thin holders whose fields are
 * references, so a stored record shares whatever objects were put into it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace TELVILIA
{
    [Serializable]
    public class Data_Undo : INotifyPropertyChanged
    {
        /// <summary>
        /// Starts empty; adding or removing entries raises nothing, because only the setter
        /// notifies and it compares references.
        /// </summary>
        private List<Data_Undo_Struct> m_data = new List<Data_Undo_Struct>();
        public List<Data_Undo_Struct> Data
        {
            get { return m_data; }
            set
            {
                // Assigning the same list back is silent; assigning a new list with identical
                // contents still raises.
                if (m_data != value)
                {
                    m_data = value;
                    this.OnPropertyChanged("Data");
                }
            }
        }

        private List<ProjectInfo_Undo_Struct> m_projectData = new List<ProjectInfo_Undo_Struct>();
        public List<ProjectInfo_Undo_Struct> ProjectData
        {
            get { return m_projectData; }
            set
            {
                if (m_projectData != value)
                {
                    m_projectData = value;
                    this.OnPropertyChanged("ProjectData");
                }
            }
        }

        private List<Set_Undo_Struct> m_setData = new List<Set_Undo_Struct>();
        public List<Set_Undo_Struct> SetData
        {
            get { return m_setData; }
            set
            {
                if (m_setData != value)
                {
                    m_setData = value;
                    this.OnPropertyChanged("SetData");
                }
            }
        }

        private List<Sensor_Undo_Struct> m_sensorData = new List<Sensor_Undo_Struct>();
        public List<Sensor_Undo_Struct> SensorData
        {
            get { return m_sensorData; }
            set
            {
                if (m_sensorData != value)
                {
                    m_sensorData = value;
                    this.OnPropertyChanged("SensorData");
                }
            }
        }

        private List<View_Undo_Struct> m_viewData = new List<View_Undo_Struct>();
        public List<View_Undo_Struct> ViewData
        {
            get { return m_viewData; }
            set
            {
                if (m_viewData != value)
                {
                    m_viewData = value;
                    this.OnPropertyChanged("ViewData");
                }
            }
        }

        private List<Graph_Undo_Struct> m_graphData = new List<Graph_Undo_Struct>();
        public List<Graph_Undo_Struct> GraphData
        {
            get { return m_graphData; }
            set
            {
                if (m_graphData != value)
                {
                    m_graphData = value;
                    this.OnPropertyChanged("GraphData");
                }
            }
        }

        private List<Mark_Undo_Struct> m_markData = new List<Mark_Undo_Struct>();
        public List<Mark_Undo_Struct> MarkData
        {
            get { return m_markData; }
            set
            {
                if (m_markData != value)
                {
                    m_markData = value;
                    this.OnPropertyChanged("MarkData");
                }
            }
        }

        /// <summary>
        /// The integers are stored as given; nothing here checks their range or ties them to the
        /// other lists' lengths.
        /// </summary>
        private List<int> m_operation = new List<int>();
        public List<int> Operation
        {
            get { return m_operation; }
            set
            {
                if (m_operation != value)
                {
                    m_operation = value;
                    this.OnPropertyChanged("Operation");
                }
            }
        }


        /// <summary>
        /// The event field is an ordinary delegate on a serializable class, so its subscribers go
        /// wherever the object goes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string PropertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(PropertyName));
            }
        }
    }

    [Serializable]
    public class Data_Undo_Struct
    {
        /// <summary>
        /// Holds the list of Data_Struct references given to it; a snapshot stays independent of
        /// live records only if the caller supplied copies, for example through Data_Struct.Copy.
        /// </summary>
        private List<Data_Struct> _filedata = new List<Data_Struct>();
        public List<Data_Struct> Filedata
        {
            get { return _filedata; }
            set { _filedata = value; }
        }
    }

    [Serializable]
    public class ProjectInfo_Undo_Struct
    {
        /// <summary>
        /// Both members start null and hold whatever references are assigned.
        /// </summary>
        public ParaSetInit paraSetInit
        {
            get;
            set;
        }

        public ParaSetInitBalance paraSetInitBalance
        {
            get;
            set;
        }
    }

    [Serializable]
    public class Set_Undo_Struct
    {
        /// <summary>
        /// Holds two settings references; each stays null until assigned.
        /// </summary>
        public ParaSetStandard paraSetStandard
        {
            get;
            set;
        }

        public ParaSetData paraSetData
        {
            get;
            set;
        }
    }

    [Serializable]
    public class Sensor_Undo_Struct
    {
        public ParaSetSensor paraSetSensor
        {
            get;
            set;
        }
    }

    [Serializable]
    public class View_Undo_Struct
    {
        /// <summary>
        /// Starts false.
        /// </summary>
        private bool _isReverse;
        public bool IsReverse
        {
            get { return _isReverse; }
            set { _isReverse = value; }
        }
    }

    [Serializable]
    public class Graph_Undo_Struct
    {
        /// <summary>
        /// Starts at -1 rather than 0, so graph 0 is distinct from an index never assigned.
        /// </summary>
        private int _graphIndex = -1;
        public int GraphIndex
        {
            get { return _graphIndex; }
            set { _graphIndex = value; }  
        }

        /// <summary>
        /// Starts with a new default coordinate object, so the property is non-null from
        /// construction.
        /// </summary>
        private SetCoordinateModel _coordinateData = new SetCoordinateModel();
        public SetCoordinateModel CoordinateData
        {
            get { return _coordinateData; }
            set { _coordinateData = value; }
        }
    }

    [Serializable]
    public class Mark_Undo_Struct
    {
        /// <summary>
        /// Starts empty; the list keeps references to the Mark_Struct objects added, so editing a
        /// live marker afterwards also changes the stored one unless a copy was added.
        /// </summary>
        private List<Mark_Struct> _markList = new List<Mark_Struct>();
        public List<Mark_Struct> MarkList
        {
            get { return _markList; }
            set { _markList = value; }
        }
    }
}
