// The host's part: opens the sample plan, loads the add-in, clicks its button and, once the
// dialog closes, prints the plan.
using System;
using System.IO;
using Extensibility;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.MSProject;

namespace AddInForMSProject.Example
{
    internal static class Program
    {
        /// <summary>
        /// The button opens the add-in's Windows Forms dialog, which expects a single-threaded
        /// apartment.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application _app = new Application();
            _app.FileOpen(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample.plan"));
            Connect _addIn = new Connect();
            Array _custom = new object[0];
            _addIn.OnConnection(_app, ext_ConnectMode.ext_cm_AfterStartup, _addIn, ref _custom);
            CommandBarControls _controls = _app.CommandBars["Standard"].Controls;
            // Controls are numbered from one, so Count picks the last control, the button the
            // add-in put on the Standard bar. Execute returns only after that dialog closes.
            _controls[_controls.Count].Execute();
            _addIn.OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref _custom);
            _addIn.OnBeginShutdown(ref _custom);

            foreach (Task _task in _app.ActiveProject.Tasks)
            {
                // Placeholder {4} prints the unique ID next to the ID, although it is passed last.
                Console.Write("Task {0} (unique ID {4}): {1}, summary {2}, resources '{3}'", _task.ID, _task.Name, _task.Summary, _task.ResourceNames, _task.UniqueID);
                foreach (PjField _field in Enum.GetValues(typeof(PjField)))
                {
                    string _value = _task.GetField(_field);
                    // Name and resource names are already printed above, and a field a task lacks
                    // reads as an empty string, so both are skipped.
                    if (_field != PjField.pjTaskName && _field != PjField.pjTaskResourceNames && _value != "")
                    {
                        // Substring(6) drops the pjTask prefix, so pjTaskDate1 prints as Date1.
                        Console.Write(", {0} '{1}'", _field.ToString().Substring(6), _value);
                    }
                }
                Console.WriteLine();
            }
            foreach (Resource _resource in _app.ActiveProject.Resources)
            {
                Console.WriteLine("Resource: {0}, initials {1}, phonetics '{2}'", _resource.Name, _resource.Initials, _resource.Phonetics);
            }
        }
    }
}
