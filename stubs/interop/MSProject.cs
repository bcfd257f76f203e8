// Stand-in for Microsoft Project's interop: the host's work on one plan held in memory, read from
// a plain plan file. Each line of the file is a task (T, name, Yes for a summary task, unique ID) or
// a resource (R, name, initials, phonetics), tab-separated; '#' starts a comment.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.MSProject
{
    public enum PjFieldType
    {
        pjTask
    }

    public enum PjField
    {
        pjTaskName,
        pjTaskStart,
        pjTaskFinish,
        pjTaskResourceNames,
        pjTaskText1,
        pjTaskText2,
        pjTaskDate1,
        pjTaskFlag1,
        pjTaskNumber1,
        pjResourceName
    }

    public class Application
    {
        public Project ActiveProject { get; private set; }

        public Window ActiveWindow { get; } = new Window();

        public Microsoft.Office.Core.CommandBars CommandBars { get; } = new Microsoft.Office.Core.CommandBars();

        public bool FileOpen(object Name)
        {
            Project _project = new Project();
            foreach (string _line in File.ReadAllLines(Name.ToString()))
            {
                string[] _parts = _line.Split('\t');
                if (_parts[0] == "T")
                {
                    _project.Tasks.Add(_parts[1], _parts[2] == "Yes", Convert.ToInt32(_parts[3]));
                }
                else if (_parts[0] == "R")
                {
                    Resource _resource = _project.Resources.Add(_parts[1], int.MaxValue);
                    _resource.Initials = _parts[2];
                    _resource.Phonetics = _parts[3];
                }
            }
            ActiveProject = _project;
            return true;
        }

        /// <summary>
        /// "Text1" with pjTask gives pjTaskText1; a name the host lacks throws.
        /// </summary>
        public PjField FieldNameToFieldConstant(string FieldName, PjFieldType FieldType)
        {
            string _name = FieldType.ToString() + FieldName;
            if (!Enum.IsDefined(typeof(PjField), _name))
            {
                throw new COMException("The field name is not valid: " + FieldName);
            }
            return (PjField)Enum.Parse(typeof(PjField), _name);
        }
    }

    public class Window
    {
        public void Refresh()
        {
        }
    }

    public class Project
    {
        public Tasks Tasks { get; } = new Tasks();

        public Resources Resources { get; } = new Resources();
    }

    public class Tasks : IEnumerable
    {
        private readonly List<Task> m_tasks = new List<Task>();

        /// <summary>
        /// By unique ID, which stays with a task when others are inserted or deleted; one the plan
        /// lacks throws.
        /// </summary>
        public Task get_UniqueID(int Index)
        {
            Task _task = m_tasks.Find(t => t.UniqueID == Index);
            if (_task == null)
            {
                throw new COMException("The argument value is not valid.");
            }
            return _task;
        }

        internal void Add(string name, bool summary, int uniqueId)
        {
            Task _task = new Task(m_tasks.Count + 1, summary, uniqueId);
            _task.SetField(PjField.pjTaskName, name);
            m_tasks.Add(_task);
        }

        public IEnumerator GetEnumerator()
        {
            return m_tasks.GetEnumerator();
        }
    }

    public class Task
    {
        private readonly Dictionary<PjField, string> m_fields = new Dictionary<PjField, string>();

        internal Task(int id, bool summary, int uniqueId)
        {
            ID = id;
            Summary = summary;
            UniqueID = uniqueId;
        }

        public int ID { get; private set; }

        public int UniqueID { get; private set; }

        public bool Summary { get; private set; }

        public string Name
        {
            get { return GetField(PjField.pjTaskName); }
        }

        public string ResourceNames
        {
            get { return GetField(PjField.pjTaskResourceNames); }
            set { SetField(PjField.pjTaskResourceNames, value); }
        }

        public string GetField(PjField FieldID)
        {
            return m_fields.ContainsKey(FieldID) ? m_fields[FieldID] : "";
        }

        /// <summary>
        /// Keeps the value; as the host does, throws for one the field can't take.
        /// </summary>
        public void SetField(PjField FieldID, string Value)
        {
            string _name = FieldID.ToString();
            DateTime _date;
            double _number;
            if ((_name.Contains("Start") || _name.Contains("Finish") || _name.Contains("Date")) && !DateTime.TryParse(Value, out _date) ||
                _name.Contains("Flag") && Value != "Yes" && Value != "No" ||
                _name.Contains("Number") && !double.TryParse(Value, out _number))
            {
                throw new COMException("The argument value is not valid.");
            }
            m_fields[FieldID] = Value;
        }
    }

    public class Resources : IEnumerable
    {
        private readonly List<Resource> m_resources = new List<Resource>();

        /// <summary>
        /// Inserts the new resource before the one at position Before, or last.
        /// </summary>
        public Resource Add(object Name, object Before)
        {
            Resource _resource = new Resource();
            _resource.Name = Name.ToString();
            m_resources.Insert(Math.Min(Convert.ToInt32(Before) - 1, m_resources.Count), _resource);
            return _resource;
        }

        public IEnumerator GetEnumerator()
        {
            return m_resources.GetEnumerator();
        }
    }

    public class Resource
    {
        public string Name { get; set; } = "";

        public string Initials { get; set; } = "";

        public string Phonetics { get; set; } = "";
    }
}
