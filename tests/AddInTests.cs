/*
 * Drives the add-in's dialog against the Server.dll web service, run on a loopback port, and a
 * plan read from sample.plan. ServerFixture starts the server once for the whole class. Each
 * test's constructor points Settings.Default at that server and resets the saved user and field
 * choices. Open shows the dialog on a fresh plan without the host's button. The helpers then type,
 * choose combo items, bring a button's tab forward and click it, and read lblStatus.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using AddInForMSProject.Properties;
using Extensibility;
using Microsoft.Office.Core;
using Xunit;
using MSProject = Microsoft.Office.Interop.MSProject;

namespace AddInForMSProject.Tests
{
    /// <summary>
    /// Starts the server stand-in on a free loopback port for the tests.
    /// </summary>
    public sealed class ServerFixture : IDisposable
    {
        public readonly string Url;
        private readonly Process m_server;

        public ServerFixture()
        {
            string _root = AppDomain.CurrentDomain.BaseDirectory;
            // Climbs from the test output folder to the first parent that holds a stubs folder.
            // TrimEnd matters because BaseDirectory ends in a separator, and GetDirectoryName of
            // C:\repo\tests\bin\ gives C:\repo\tests\bin back, so the loop would never move
            // without it.
            while (!Directory.Exists(Path.Combine(_root, "stubs")))
            {
                _root = Path.GetDirectoryName(_root.TrimEnd(Path.DirectorySeparatorChar));
            }
            string _server = Directory.GetFiles(Path.Combine(_root, "stubs", "server", "bin"), "Server.dll", SearchOption.AllDirectories)[0];
            Url = "http://127.0.0.1:" + FreePort();
            // The dll runs under the dotnet host. The quotes keep a path with spaces as one
            // argument, and --urls sets the address the server listens on.
            m_server = Process.Start(new ProcessStartInfo("dotnet", "\"" + _server + "\" --urls " + Url) { UseShellExecute = false });
            // Fetches the WSDL until the server answers, sleeping 200 ms after each WebException.
            // The filter catches failures only on tries 0 to 99, so the 101st failure, about 20
            // seconds in, escapes and fails the fixture.
            for (int _try = 0; ; _try++)
            {
                try
                {
                    new WebClient().DownloadString(Url + "/webservices/projectaddin.asmx?wsdl");
                    break;
                }
                catch (WebException) when (_try < 100)
                {
                    System.Threading.Thread.Sleep(200);
                }
            }
        }

        public static int FreePort()
        {
            // Port 0 lets the system pick an unused loopback port, which is read and then released
            // for the server to bind.
            TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
            _listener.Start();
            int _port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            _listener.Stop();
            return _port;
        }

        public void Dispose()
        {
            m_server.Kill();
        }
    }

    public class AddInTests : IClassFixture<ServerFixture>, IDisposable
    {
        private const string m_password = "alpha-7";
        private readonly string m_url;

        /// <summary>
        /// xUnit builds a new instance for each test, so these lines reset the shared
        /// Settings.Default every time. The blank password makes sign-in fail until a test types
        /// one.
        /// </summary>
        public AddInTests(ServerFixture server)
        {
            m_url = server.Url;
            Settings.Default.server = m_url;
            Settings.Default.username = "anna";
            Settings.Default.password = "";
            Settings.Default.rememberpassword = false;
            Settings.Default.fromfield = "";
            Settings.Default.tofield = "";
        }

        [Fact]
        public void ButtonOpensOneDialogUntilDisconnection()
        {
            Settings.Default.server = "";
            MSProject.Application _app = new MSProject.Application();
            Connect _addIn = new Connect();
            Array _custom = new object[0];
            _addIn.OnConnection(_app, ext_ConnectMode.ext_cm_AfterStartup, _addIn, ref _custom);
            // Controls are one-based, so [1] is the first control, the one the add-in added to the
            // Standard bar.
            CommandBarControl _button = _app.CommandBars["Standard"].Controls[1];

            frmAddInMain _first = ClickAndClose(_button);
            frmAddInMain _second = ClickAndClose(_button);
            _addIn.OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref _custom);
            frmAddInMain _third = ClickAndClose(_button);

            // While the add-in is connected, clicks reuse one dialog bound to the host's
            // application. After disconnection the button still works but shows a new dialog.
            Assert.NotNull(_first);
            Assert.Same(_first, _second);
            Assert.Same(_app, _first.m_appInstance);
            Assert.NotNull(_third);
            Assert.NotSame(_first, _third);
        }

        [Fact]
        public void SignInListsProjectsAndFieldsOrSaysWhyNot()
        {
            frmAddInMain _form = Open(m_url);
            // Showing the dialog already tries to sign in with the saved settings, and the blank
            // password makes that fail.
            Assert.Equal("Invalid username or password", Status(_form));

            SignIn(_form, m_password);
            Assert.Equal(new[] { "Office move", "Website relaunch" }, Items(_form.cboProjects));
            Assert.Equal(4, _form.cboFromField.Items.Count);
            Press(_form, "btnRefreshProjects");
            Assert.Equal(2, _form.cboProjects.Items.Count);

            SignIn(_form, "wrong");
            Assert.Equal("Invalid username or password", Status(_form));

            // A freshly freed port has no listener, so the connection fails. The dialog then shows
            // a general message and writes the error to its log box.
            _form.txtInstance.Text = "http://127.0.0.1:" + ServerFixture.FreePort();
            SignIn(_form, m_password);
            Assert.Equal("Could not connect to PPO. Check the log.", Status(_form));
            Assert.Contains("Unhandled error occured", _form.Controls.Find("txtLog", true)[0].Text);
        }

        [Fact]
        public void ClosingRemembersSettingsAndProtectedPassword()
        {
            frmAddInMain _form = Open(m_url);
            _form.chkRememberPassword.Checked = true;
            SignIn(_form, m_password);
            Choose(_form.cboFromField, "Owner");
            Choose(_form.cboToField, "Text1");
            // Closing saves the settings. Reload rereads them from storage, so the checks below
            // see what was saved rather than what is held in memory.
            _form.Close();
            Settings.Default.Reload();

            Assert.Equal(m_url, Settings.Default.server);
            Assert.Equal("anna", Settings.Default.username);
            // The from-field is kept by the server's field name, owner, not by its caption.
            Assert.Equal("owner", Settings.Default.fromfield);
            Assert.Equal("Text1", Settings.Default.tofield);
            // The remembered password is stored, but not as its plain text.
            Assert.NotEqual("", Settings.Default.password);
            Assert.DoesNotContain(m_password, Settings.Default.password);

            _form = Open(m_url);
            Assert.Equal(m_password, _form.txtPassword.Text);
            Assert.Equal("Owner", _form.cboFromField.Text);
            Assert.Equal("Text1", _form.cboToField.Text);
            _form.chkRememberPassword.Checked = false;
            _form.Close();
            Settings.Default.Reload();
            Assert.Equal("", Settings.Default.password);
        }

        [Fact]
        public void FromFieldsComeFromServerAndToFieldsAreTaskFields()
        {
            frmAddInMain _form = Open(m_url);
            SignIn(_form, m_password);
            Press(_form, "btnRefreshFields");

            // From-fields are the server's captions in its order. To-fields are the host's task
            // fields without the pjTask prefix, sorted by name.
            Assert.Equal(new[] { "Planned end", "Approved", "Owner", "Budget" }, Items(_form.cboFromField));
            Assert.Equal(new[] { "Date1", "Finish", "Flag1", "Name", "Number1", "ResourceNames", "Start", "Text1", "Text2" }, Items(_form.cboToField));
        }

        [Fact]
        public void UpdateWritesFieldIntoPlanTasks()
        {
            frmAddInMain _form = Open(m_url);
            SignIn(_form, m_password);
            Choose(_form.cboProjects, "Website relaunch");
            MSProject.Task[] _tasks = _form.m_appInstance.ActiveProject.Tasks.Cast<MSProject.Task>().ToArray();

            // Codes name unique IDs, which differ from IDs 3 and 4. Task 3's end date "tbd" is
            // rejected by the date field, task 4 is still written and a code ending in "~x" is skipped.
            Update(_form, "Planned end", "Date1");
            // Each of the project's eight server tasks falls into exactly one count: 2 + 1 + 1 + 4
            // here, then 4 + 0 + 1 + 3 and 1 + 0 + 1 + 6 below.
            Assert.Equal("Updated 2 tasks (Errors: 1, Not found: 1, Skipped: 4)", Status(_form));
            // _tasks[0] is treated as a summary task. It is skipped while summary updates are off,
            // and it is the only task written once detail updates are off.
            Assert.Equal("", _tasks[0].GetField(MSProject.PjField.pjTaskDate1));
            // The expected text is built by DateTime in the current culture, so the check holds
            // under any culture.
            Assert.Equal(DateTime.Parse("2027-03-15").ToString(), _tasks[1].GetField(MSProject.PjField.pjTaskDate1));
            Assert.Equal(DateTime.Parse("2027-06-30").ToString(), _tasks[3].GetField(MSProject.PjField.pjTaskDate1));

            _form.chkUpdateSummaryTasks.Checked = true;
            Update(_form, "Approved", "Flag1");
            Assert.Equal("Updated 4 tasks (Errors: 0, Not found: 1, Skipped: 3)", Status(_form));
            Assert.Equal(new[] { "Yes", "Yes", "No", "No" }, _tasks.Select(t => t.GetField(MSProject.PjField.pjTaskFlag1)));

            _form.chkUpdateDetailTasks.Checked = false;
            Update(_form, "Owner", "ResourceNames");
            Assert.Equal("Updated 1 tasks (Errors: 0, Not found: 1, Skipped: 6)", Status(_form));
            Assert.Equal("Anna Berg", _tasks[0].ResourceNames);
            Assert.Equal("", _tasks[1].ResourceNames);
        }

        [Fact]
        public void ImportMatchesByKeyThenNameAndAddsTheRest()
        {
            frmAddInMain _form = Open(m_url);
            SignIn(_form, m_password);
            MSProject.Resources _resources = _form.m_appInstance.ActiveProject.Resources;
            MSProject.Resource _eva = _resources.Cast<MSProject.Resource>().Last();
            // Phonetics carries the employee key. Giving Eva 501, the key that ends up on Anna
            // Berg, makes two resources claim one key. The import then reports errors, and Anna
            // keeps her old name.
            _eva.Phonetics = "501";

            Press(_form, "btnUpdateResource");
            Assert.Equal("There were some errors. Please check the log.", Status(_form));
            Assert.Equal("Anna Berg", _resources.Cast<MSProject.Resource>().First().Name);

            _eva.Phonetics = "";
            Press(_form, "btnUpdateResource");
            Assert.Equal("Imported : 1 Updated : 2", Status(_form));
            // Anna, matched by key 501, takes the new name and initials. Carl gets key 502. Nils
            // has no match and is added before Eva. Eva is left unchanged.
            Assert.Equal(new[] { "Anna Berg-Lind ABL 501", "Carl Dahl CD 502", "Nils Holm NH 503", "Eva Fors EF " },
                _resources.Cast<MSProject.Resource>().Select(r => r.Name + " " + r.Initials + " " + r.Phonetics));
        }

        /// <summary>
        /// A dialog left open, by a failed test too, would keep the test host from ending.
        /// </summary>
        public void Dispose()
        {
            // ToArray copies the list first, because each Close removes its form from OpenForms.
            foreach (Form _form in System.Windows.Forms.Application.OpenForms.Cast<Form>().ToArray())
            {
                _form.Close();
            }
        }

        private static frmAddInMain Open(string url)
        {
            MSProject.Application _app = new MSProject.Application();
            _app.FileOpen(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample.plan"));
            frmAddInMain _form = new frmAddInMain();
            _form.m_appInstance = _app;
            _form.Show();
            // DoEvents runs the messages queued by Show, so the dialog's startup work, sign-in
            // included, is done before the test reads it.
            System.Windows.Forms.Application.DoEvents();
            return _form;
        }

        /// <summary>
        /// Clicks the add-in's button and closes the dialog that it opens.
        /// </summary>
        private static frmAddInMain ClickAndClose(CommandBarControl button)
        {
            frmAddInMain _form = null;
            // Execute blocks while the dialog is open, so only its own message loop can close it.
            // This Windows Forms timer ticks there every 100 ms, finds the dialog, stops and
            // closes it. If no dialog opens, Execute returns at once and null comes back.
            using (Timer _timer = new Timer { Interval = 100 })
            {
                _timer.Tick += (s, e) =>
                {
                    _form = System.Windows.Forms.Application.OpenForms.OfType<frmAddInMain>().FirstOrDefault();
                    if (_form != null)
                    {
                        _timer.Stop();
                        _form.Close();
                    }
                };
                _timer.Start();
                button.Execute();
            }
            return _form;
        }

        private static void SignIn(frmAddInMain form, string password)
        {
            form.txtPassword.Text = password;
            Press(form, "btnConnect");
        }

        private static void Update(frmAddInMain form, string fromCaption, string toField)
        {
            Choose(form.cboFromField, fromCaption);
            Choose(form.cboToField, toField);
            Press(form, "btnOK");
        }

        /// <summary>
        /// Brings the button's tab to the front, as a user does, and clicks it.
        /// </summary>
        private static void Press(frmAddInMain form, string name)
        {
            Control _button = form.Controls.Find(name, true)[0];
            Control _page = _button.Parent;
            while (!(_page is TabPage))
            {
                _page = _page.Parent;
            }
            // PerformClick raises Click only for a button that can be selected, and a button on a
            // hidden tab page can't be.
            form.TabControl1.SelectedTab = (TabPage)_page;
            ((Button)_button).PerformClick();
        }

        private static void Choose(ComboBox box, string text)
        {
            // Text that is not in the list gives index -1, which clears the selection instead of
            // throwing.
            box.SelectedIndex = Items(box).ToList().IndexOf(text);
        }

        private static string[] Items(ComboBox box)
        {
            return box.Items.Cast<object>().Select(i => i.ToString()).ToArray();
        }

        private static string Status(frmAddInMain form)
        {
            return form.Controls.Find("lblStatus", true)[0].Text;
        }
    }
}
