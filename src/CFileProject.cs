/*
 * Holds a project's experiment lists, unit and board-shape choices and paths, and its constructor
 * fills them with defaults before running two initialisation calls.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;

namespace TELVILIA
{
    public partial class CFileProject : INotifyPropertyChanged
    {
        public List<CExp> Exps { get; set; }
        public List<CExp> OldExps { get; set; }
        public List<string> StrGuiFan { get; set; }
        public bool ShowAll;
        public bool SaveOrg;
        public List<string> ExpUnit { get; set; }
        public List<string> BoardShape { get; set; }
        public string OutPath { get; set; }
        public string StandardPath { get; set; }
        public int coordinateStyle = 1;

        public CFileProject()
        {
            Exps = new List<CExp>();
            OldExps = new List<CExp>();
            StrGuiFan = new List<string>();
            // Default unit choices: kN for force and kPa for pressure.
            ExpUnit = new List<string> { "kN", "kPa" };
            BoardShape = new List<string> { "方形", "圆形", "其它板形" };
            // Paths start as empty strings rather than null.
            OutPath = "";
            StandardPath = "";
            // All lists are created above, so both calls run with non-null collections.
            InitGuiFan();
            InitOldGuiFan();
        }
    }
}
