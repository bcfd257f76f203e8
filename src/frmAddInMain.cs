/*
 * Connects to a remote project web service, lets the user pick one of its projects and one of its
 * task fields, and copies that field's values into the matching tasks of the active Microsoft
 * Project plan; it can also import the service's employees as plan resources. The server address,
 * user name, password (protected for the current Windows user) and field choices live in
 * application settings, which handlers update as controls change and which are saved when the form
 * closes. Almost every action first calls Connect, which builds a fresh service proxy and logs in,
 * then fetches XML from the service and reads it with XPath. Load fills the target-field list from
 * the PjField enum, and Shown fills the project and source-field lists. Progress goes to the
 * status label, details to the Log tab.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Microsoft.Office.Interop.MSProject;
using System.Xml;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using AddInForMSProject.ppo;


namespace AddInForMSProject
{
  public partial class frmAddInMain : Form
  {
    /// <summary>
    /// The Project application that tasks and resources are written into; nothing in this class
    /// assigns it, so it must be set before Update or Import is used.
    /// </summary>
    public Microsoft.Office.Interop.MSProject.Application m_appInstance;
    /// <summary>
    /// Replaced by a new proxy on every Connect call, so each action gets its own cookie container
    /// and login.
    /// </summary>
    private ppo.ProjectAddIn m_service;
    /// <summary>
    /// Key returned by LogInExplicit; zero means the login failed or was not attempted.
    /// </summary>
    private int m_userKey;

    /// <summary>
    /// Combo box item whose ToString returns Name, so the list shows project names while Key is
    /// what GetTasks sends to the service.
    /// </summary>
    private struct ProjectItem
    {
      public int Key;
      public string Name;
      public override string ToString()
      {
        return Name;
      }
    }

    /// <summary>
    /// Caption is what the combo box shows; FieldName is sent to the service and matched against
    /// the fieldname attribute in the task XML.
    /// </summary>
    private struct FieldItem
    {
      public string FieldName;
      public string Caption;
      public override string ToString()
      {
        return Caption;
      }
    }

    public frmAddInMain()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Forces TLS 1.2 process-wide before any service call, restores the saved settings, then opens
    /// the Connection tab on the first empty entry, checked in the order password, user name,
    /// instance.
    /// </summary>
    private void frmAddInMain_Load(object sender, EventArgs e)
    {
      System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
      System.Version version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
      Log(string.Format("Version : {0}", version.ToString()));
      txtInstance.Text = Properties.Settings.Default.server;
      txtUserName.Text = Properties.Settings.Default.username;
      txtPassword.Text = UnprotectPassword(Properties.Settings.Default.password);
      // The password is loaded before this line while the box is still unchecked, so its
      // TextChanged handler stores nothing; checking the box here then re-protects that same
      // password through CheckedChanged.
      chkRememberPassword.Checked = Properties.Settings.Default.rememberpassword;
      if (txtPassword.Text == string.Empty)
      {
        TabControl1.SelectedTab = tabConnection;
        txtPassword.Focus();
        txtPassword.Select();
      }
      else if (txtUserName.Text == string.Empty)
      {
        TabControl1.SelectedTab = tabConnection;
        txtUserName.Focus();
        txtUserName.Select();
      }
      else if (txtInstance.Text == string.Empty)
      {
        TabControl1.SelectedTab = tabConnection;
        txtInstance.Focus();
        txtInstance.Select();
      }
      // The target list is built only once per form instance.
      if (cboToField.Items.Count == 0)
      {
        PopulateToField();
      }
    }

    /// <summary>
    /// Shown fires after the form is on screen, so the blocking connection and list loading happen
    /// with the form visible; it only runs while the project list is empty.
    /// </summary>
    private void frmAddInMain_Shown(object sender, EventArgs e)
    {
      if (cboProjects.Items.Count == 0)
      {
        RefreshDropDowns();
      }
    }

    /// <summary>
    /// The handlers only change settings in memory; this is the one place they are written to disk.
    /// </summary>
    private void frmAddInMain_FormClosing(object sender, FormClosingEventArgs e)
    {
      Properties.Settings.Default.Save();
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
      this.lblStatus.Text = "";
      this.Close();
    }

    private void txtInstance_TextChanged(object sender, EventArgs e)
    {
      Properties.Settings.Default.server = txtInstance.Text;
    }

    private void txtUserName_TextChanged(object sender, EventArgs e)
    {
      Properties.Settings.Default.username = txtUserName.Text;
    }

    /// <summary>
    /// With the box unchecked nothing is stored, which keeps the empty value written by
    /// chkRememberPassword_CheckedChanged.
    /// </summary>
    private void txtPassword_TextChanged(object sender, EventArgs e)
    {
      if (chkRememberPassword.Checked)
      {
        Properties.Settings.Default.password = ProtectPassword(txtPassword.Text);
      }
    }

    /// <summary>
    /// Encrypts the UTF-8 bytes with ProtectedData in CurrentUser scope and base64-encodes them;
    /// null or empty input is stored as an empty string.
    /// </summary>
    private static string ProtectPassword(string password)
    {
      if (string.IsNullOrEmpty(password))
      {
        return string.Empty;
      }
      byte[] _data = ProtectedData.Protect(Encoding.UTF8.GetBytes(password), null, DataProtectionScope.CurrentUser);
      return Convert.ToBase64String(_data);
    }

    /// <summary>
    /// Reverses ProtectPassword; text that is not base64 or cannot be unprotected for this user is
    /// returned unchanged, so a value stored as plain text still reads back as it stands.
    /// </summary>
    private static string UnprotectPassword(string stored)
    {
      if (string.IsNullOrEmpty(stored))
      {
        return string.Empty;
      }
      try
      {
        byte[] _data = ProtectedData.Unprotect(Convert.FromBase64String(stored), null, DataProtectionScope.CurrentUser);
        return Encoding.UTF8.GetString(_data);
      }
      catch (FormatException)
      {
        return stored;
      }
      catch (CryptographicException)
      {
        return stored;
      }
    }

    /// <summary>
    /// Unchecking wipes the stored password at once; checking stores the password currently typed.
    /// </summary>
    private void chkRememberPassword_CheckedChanged(object sender, EventArgs e)
    {
      Properties.Settings.Default.rememberpassword = chkRememberPassword.Checked;
      if (chkRememberPassword.Checked == false)
      {
        Properties.Settings.Default.password = string.Empty;
      }
      else
      {
        Properties.Settings.Default.password = ProtectPassword(txtPassword.Text);
      }
    }

    /// <summary>
    /// Items come only from RefreshMapping, so the cast to FieldItem holds; both name and caption
    /// are kept.
    /// </summary>
    private void cboFromField_SelectedIndexChanged(object sender, EventArgs e)
    {
      Properties.Settings.Default.fromfield = ((FieldItem)cboFromField.SelectedItem).FieldName;
      Properties.Settings.Default.fromfieldcaption = ((FieldItem)cboFromField.SelectedItem).Caption;
    }

    /// <summary>
    /// Stores the PjField name without its "pjTask" prefix, as listed by PopulateToField;
    /// btnOK_Click turns it back into a field constant.
    /// </summary>
    private void cboToField_SelectedIndexChanged(object sender, EventArgs e)
    {
      Properties.Settings.Default.tofield = cboToField.SelectedItem.ToString();
    }

    /// <summary>
    /// The button stays disabled while RefreshDropDowns blocks the UI thread and is re-enabled
    /// afterwards.
    /// </summary>
    private void btnConnect_Click(object sender, EventArgs e)
    {
      btnConnect.Enabled = false;
      RefreshDropDowns();
      btnConnect.Enabled = true;
    }

    private void btnRefreshProjects_Click(object sender, EventArgs e)
    {
      if(Connect())
      {
          this.RefreshProjectList();
      }
    }

    private void btnRefreshFields_Click(object sender, EventArgs e)
    {
      if (Connect())
      {
        RefreshMapping();
      }
    }

    /// <summary>
    /// Fetches the selected project's tasks with the chosen source field, finds each plan task by
    /// the unique ID in its taskcode, and writes the value to the chosen target field. Each task
    /// that reaches the unique-ID check adds one to exactly one of the updated, error, not found
    /// and skipped counters.
    /// </summary>
    private void btnOK_Click(object sender, EventArgs e)
    {
      int _index = 0;
      int _count = 0;
      int _errCount = 0;
      int _skippedCount = 0;
      int _updateCount = 0;
      int _notFoundCount = 0;
      string _fromField = Properties.Settings.Default.fromfield;
      string _toField = Properties.Settings.Default.tofield;
      string _taskXml;

      XmlDocument _xmlDoc = new XmlDocument();
      Microsoft.Office.Interop.MSProject.Task _TaskMSP;

      if (this.Connect())
      {
        btnOK.Enabled = false;
        btnCancel.Enabled = false;

        lblStatus.Text = "Retrieving task information...";
        lblStatus.Update();

        // GetTasks returns an empty string on failure; the loop is then skipped and the summary
        // reports all zeros.
        _taskXml = GetTasks();
        if (_taskXml != string.Empty)
        {
          _xmlDoc.LoadXml(_taskXml);

          Log("Starting task update");

          lblStatus.Text = "Updating tasks...";
          lblStatus.Update();

          _count = _xmlDoc.SelectNodes("/tasklist/task").Count;

          foreach (XmlNode _node in _xmlDoc.SelectNodes("/tasklist/task"))
          {
            _index++;

            string _taskKey = _node.Attributes["key"].Value;

            Log("Updating task " + _taskKey + "...", true, false);
            // For example, the third of 40 tasks shows "Updating task (3 of 40)...".
            lblStatus.Text = "Updating task (" + _index.ToString() + " of " + _count.ToString() + ")...";

            Convert.ToInt32(_taskKey);

            // taskcode is expected to end in "~" followed by the plan task's unique ID. See
            // GetUniqueID.
            string _taskCode = _node.SelectSingleNode("taskcode").InnerText;
            int _uniqueID = GetUniqueID(_taskCode);
            // The source field name is placed inside the XPath predicate, so each task node must
            // hold a field element with that fieldname and its displayvalue and fieldtype
            // children.
            string _fieldValue = _node.SelectSingleNode("field[@fieldname='" + _fromField + "']/displayvalue").InnerText;
            string _fieldType = _node.SelectSingleNode("field[@fieldname='" + _fromField + "']/fieldtype").InnerText;
            // Fieldtype "5" is reparsed as a date and reformatted in the current culture before it
            // is written. A value that does not parse is written as it is.
            DateTime _date;
            if (_fieldType == "5" && DateTime.TryParse(_fieldValue, out _date))
            {
              _fieldValue = _date.ToString();
            }
            // Only the exact texts "True" and "true" become "Yes"; anything else, including "TRUE"
            // or an empty value, becomes "No".
            if (_fieldType == "6")
            {
              if (_fieldValue == "True" || _fieldValue == "true")
              {
                _fieldValue = "Yes";
              }
              else
              {
                _fieldValue = "No";
              }
            }
            

            // GetUniqueID returns -1 when taskcode has no usable ID, and 0 is treated the same
            // way; neither is looked up.
            if (_uniqueID != -1 && _uniqueID != 0)
            {
              try
              {
                _TaskMSP = GetMSPTask(_uniqueID);
                if (_TaskMSP == null)
                {
                  _notFoundCount++;
                  Log("not found(" + _uniqueID.ToString() + ")", false, true);
                }
                else
                {
                  // Summary tasks need the summary box checked and all others need the detail box
                  // checked; with both unchecked every found task is skipped.
                  if (_TaskMSP.Summary == true && chkUpdateSummaryTasks.Checked == false ||
                      _TaskMSP.Summary == false && chkUpdateDetailTasks.Checked == false)
                  {
                    _skippedCount++;

                    Log("skipped", false, true);
                  }
                  else
                  {
                    // ResourceNames takes the reordered "First Last" text from
                    // ResourceDisplayValue; any other target goes through SetField with its field
                    // constant.
                    if (_toField == "ResourceNames")
                    {
                      _TaskMSP.ResourceNames = ResourceDisplayValue(_fieldValue);
                    }
                    else
                    {
                      Microsoft.Office.Interop.MSProject.PjField oTaskField = m_appInstance.FieldNameToFieldConstant(_toField, Microsoft.Office.Interop.MSProject.PjFieldType.pjTask);
                      _TaskMSP.SetField(oTaskField, _fieldValue);
                    }
                    _updateCount++;
                    Log("done", false, true);
                  }
                }
              }
              catch (Exception ex)
              {
                Log("failed", false, true);
                Log(ex.Message);
                Log(ex.StackTrace);
                _errCount++;
                continue;
              }

            }
            else
            {
              _skippedCount++;
              Log("skipped (0 or unknown unique id)", false, true);
            }
          }
        }

        // For example: "Updated 12 tasks (Errors: 1, Not found: 2, Skipped: 3)".
        this.lblStatus.Text = "Updated " + _updateCount.ToString() + " tasks " +
        "(Errors: " + _errCount.ToString() +
        ", Not found: " + _notFoundCount.ToString() +
        ", Skipped: " + _skippedCount.ToString() + ")";

        Log(this.lblStatus.Text);
        lblStatus.Update();

        // Refresh errors, for example when no window is active, are ignored.
        try
        {
          this.m_appInstance.ActiveWindow.Refresh();
        }
        catch { }

        btnOK.Enabled = true;
        btnCancel.Enabled = true;
      }
    }
    
    /// <summary>
    /// Matches service employees to plan resources first by Phonetics, which holds the employee
    /// key, then by "first last" name; an employee matched by neither becomes a new resource.
    /// </summary>
    private void btnUpdateResource_Click(object sender, EventArgs e)
    {
      bool _connect = Connect();
      string _emplXml;
      XmlDocument _xmlDoc = new XmlDocument();
      // Disabled before the connection check and re-enabled at the end of the handler whether or
      // not the import ran.
      btnUpdateResource.Enabled = false;

      if (_connect)
      {
        lblStatus.Text = "Retrieving resources information...";
        lblStatus.Update();

        _emplXml = GetEmployees();
        int _updated = 0, _imported = 0;

        if (_emplXml != string.Empty)
        {
          try
          {
            _xmlDoc.LoadXml(_emplXml);

            Dictionary<string, Microsoft.Office.Interop.MSProject.Resource> _resourcesByKey
                          = new Dictionary<string, Microsoft.Office.Interop.MSProject.Resource>();

            Dictionary<string, Microsoft.Office.Interop.MSProject.Resource> _resourcesByName
                          = new Dictionary<string, Microsoft.Office.Interop.MSProject.Resource>();
            
            // Both lookups are built before any resource changes, so a uniqueness error thrown
            // here aborts the import with the plan untouched. A repeated name only throws when
            // that resource has no Phonetics, because a resource with Phonetics has just been
            // added to the key lookup.
            foreach (Resource item in m_appInstance.ActiveProject.Resources)
            {

              string _phonetics = item.Phonetics;
              string _name = item.Name;
              if (_resourcesByKey.ContainsKey(_phonetics))
              {
                throw new Exception("Resource phonetics must be unique in order to use this functionality");
              }
              if (!string.IsNullOrEmpty(_phonetics))
              {
                _resourcesByKey.Add(_phonetics, item);
              }
              if (_resourcesByName.ContainsKey(_name) && !_resourcesByKey.ContainsKey(_phonetics))
              {
                throw new Exception("Resource name must be unique in order to use this functionality");
              }
              if (!_resourcesByName.ContainsKey(_name) && !string.IsNullOrEmpty(_name))
              {
                _resourcesByName.Add(_name, item);
              }
            }
            // Passed as the position argument of Resources.Add and advanced for every employee,
            // matched or not, so a new resource for the n-th employee is inserted at position n.
            int _idCounter = 1;
            foreach (XmlNode _node in _xmlDoc.SelectNodes("/employeelist/employee"))
            {

              string _firstName = _node.SelectSingleNode("firstnameknown").InnerText;
              string _lastName = _node.SelectSingleNode("lastname").InnerText;
              string _initials = _node.SelectSingleNode("initials").InnerText;
              // The employee key attribute is stored in Phonetics, which links the resource to the
              // employee on later imports.
              string _key = _node.SelectSingleNode("@key").InnerText;
              string _name = _firstName + " " +_lastName;

              // A key match refreshes name and initials; a name match records the key in Phonetics
              // so the next import matches by key.
              if (_resourcesByKey.ContainsKey(_key))
              {
                _resourcesByKey[_key].Name = _name;
                _resourcesByKey[_key].Initials = _initials;
                _updated++;
              }
              else if (_resourcesByName.ContainsKey(_name))
              {
                _resourcesByName[_name].Phonetics = _key;
                _resourcesByName[_name].Initials = _initials;
                _updated++;
              }
              else
              {
                Microsoft.Office.Interop.MSProject.Resource _msResource = m_appInstance.ActiveProject.Resources.Add(_name, _idCounter);
                _msResource.Initials = _initials;
                _msResource.Phonetics = _key;
                _imported++;
              }

              _idCounter++;
            }

            // For example, "Imported : 3 Updated : 5".
            lblStatus.Text = "Imported : " + _imported + " Updated : " + _updated;
            lblStatus.Update();
            btnUpdateResource.Enabled = true;
          }
          catch (Exception ex)
          {
            Log("failed", false, true);
            Log(ex.Message);
            Log(ex.StackTrace);
            this.lblStatus.Text = "There were some errors. Please check the log.";
            lblStatus.Update();
            btnUpdateResource.Enabled = true;
          }

          try
          {
            this.m_appInstance.ActiveWindow.Refresh();
          }
          catch { }
        }
      }
      btnUpdateResource.Enabled = true;
    }

    /// <summary>
    /// Both lists are reloaded only after a successful login, project list first.
    /// </summary>
    private void RefreshDropDowns()
    {
      if (this.Connect() == true)
      {
        this.RefreshProjectList();
        this.RefreshMapping();
      }
    }

    /// <summary>
    /// Returns true only when the service answered and LogInExplicit returned a non-zero key; the
    /// service URL is the instance text with "/webservices/projectaddin.asmx" appended.
    /// </summary>
    private bool Connect()
    {
      bool ok = false;

      Log("Attempting to connect to instance:");
      Log("  URL: " + txtInstance.Text, false, true);

      this.lblStatus.Text = "Connecting to PPO...";
      this.lblStatus.Update();

      try
      {
        this.m_service = new ppo.ProjectAddIn();
        this.m_service.Url = txtInstance.Text + "/webservices/projectaddin.asmx";
        // Keeps cookies set by the service across later calls on this proxy instance, such as
        // those that follow the login.
        this.m_service.CookieContainer = new System.Net.CookieContainer();
        this.m_service.Credentials = CredentialCache.DefaultNetworkCredentials;
        // The system default proxy is used with the current Windows user's credentials.
        IWebProxy _proxy = WebRequest.DefaultWebProxy;
        _proxy.Credentials = CredentialCache.DefaultNetworkCredentials;
        this.m_service.Proxy = _proxy;
        LogProxySettings(this.m_service.Proxy, this.m_service.Url);

        // SecurityMode is the first call that reaches the server, so an unreachable or wrong URL
        // ends in the catch block.
        short _securityMode = this.m_service.SecurityMode();
        Log("Connection succeeded");

        this.lblStatus.Text = "Connection successful.";
        this.lblStatus.Update();


        // Only mode 4 leads to a login with the typed user name and password; any other mode
        // leaves the key at zero.
        if (_securityMode == 4)
        {
          Log("Logging in using provided credentials...", true, false);
          this.m_userKey = this.m_service.LogInExplicit(
            this.txtUserName.Text, this.txtPassword.Text);
        }
        else
        {
          Log("Cannot login. Security mode not supported...", true, false);
          this.m_userKey = 0;
        }

        // Both a rejected login and an unsupported security mode end here with the same status
        // text.
        if (this.m_userKey == 0)
        {
          Log("failed", false, true);
          this.lblStatus.Text = "Invalid username or password";
        }
        else
        {
          Log("succeeded", false, true);
          ok = true;
        }

      }
      catch (Exception ex)
      {
        Log("Unhandled error occured " + ex.Message + "\r\n" + ex.StackTrace);
        this.lblStatus.Text = "Could not connect to PPO. Check the log.";
        this.lblStatus.Update();
      }

      return (ok);
    }

    /// <summary>
    /// Reloads the project combo, disabling it and the Update button while the service is called.
    /// The combo is sorted, so index 0 selects the alphabetically first project name.
    /// </summary>
    private void RefreshProjectList()
    {
      cboProjects.Items.Clear();

      // Update forces a repaint before the blocking service call.
      TabControl1.Parent.Update();
      tabUpdate.Update();
      btnOK.Enabled = false;
      btnCancel.Text = "Close";
      cboProjects.Enabled = false;

      this.lblStatus.Text = "Getting list of projects...";
      this.lblStatus.Update();

      ProjectItem p;

      string _projectXml = GetProjects();

      if (_projectXml != string.Empty)
      {
        XmlDocument _xmlDoc = new XmlDocument();
        _xmlDoc.LoadXml(_projectXml);
        foreach (XmlNode _node in _xmlDoc.SelectNodes("/projectlist/project"))
        {
          p = new ProjectItem();
          p.Key = Convert.ToInt32(_node.Attributes["key"].InnerText);
          p.Name = _node.SelectSingleNode("projectname").InnerText;
          cboProjects.Items.Add(p);
        }
      }

      if (cboProjects.Items.Count > 0)
      {
        cboProjects.SelectedIndex = 0;
      }

      btnOK.Enabled = true;
      cboProjects.Enabled = true;

      this.lblStatus.Text = "Done";
      lblStatus.Update();
    }

    /// <summary>
    /// Reloads the source-field list in service order and reselects the saved field; the combo is
    /// not sorted, so Count - 1 is the item just added. Selecting it raises
    /// cboFromField_SelectedIndexChanged, which writes the same name and caption back to settings.
    /// </summary>
    private void RefreshMapping()
    {
      cboFromField.Items.Clear();

      string _typeXml = GetFieldDetails();
      if (_typeXml != string.Empty)
      {
        XmlDocument _xmlDoc = new XmlDocument();
        _xmlDoc.LoadXml(_typeXml);
        foreach (XmlNode _node in _xmlDoc.SelectNodes("/Fields/field"))
        {
          FieldItem _fi = new FieldItem();

          _fi.FieldName = _node.Attributes["fieldname"].Value;
          _fi.Caption = _node.SelectSingleNode("caption").InnerText;
          cboFromField.Items.Add(_fi);
          if (_fi.FieldName == Properties.Settings.Default.fromfield)
          {
            cboFromField.SelectedIndex = cboFromField.Items.Count - 1; 
          }
        }
      }
    }

    /// <summary>
    /// Looks the task up by its UniqueID in the active project.
    /// </summary>
    private Microsoft.Office.Interop.MSProject.Task GetMSPTask(int uniqueId)
    {
      Microsoft.Office.Interop.MSProject.Task _task;
      try
      {
        // Any failure of the lookup is reported as null, which counts as "not found".
        _task = m_appInstance.ActiveProject.Tasks.get_UniqueID(uniqueId);
      }
      catch
      {
        return null;
      }
      return _task;
    }

    /// <summary>
    /// Casting an empty combo's SelectedItem to a struct throws, which lands in the catch block and
    /// yields an empty string like any service failure.
    /// </summary>
    private string GetTasks()
    {
      try
      {
        Log("Retrieving tasks...", true, false);
        string _taskXml = m_service.GetTasksXmlByField(((ProjectItem)cboProjects.SelectedItem).Key,
          ((FieldItem) cboFromField.SelectedItem).FieldName);
        Log("done", false, true);
        return (_taskXml);
      }
      catch (Exception ex)
      {
        Log("failed");
        Log(ex.Message);
        Log(ex.StackTrace);
        this.lblStatus.Text = "Could not retrieve tasks";
        this.lblStatus.Update();
        return (string.Empty);
      }
    }

    /// <summary>
    /// Get employees
    /// </summary>
    /// <returns>string </returns>
    private string GetEmployees()
    {
      // Same pattern as GetTasks: the service XML on success, an empty string after logging any
      // failure.
      try
      {
        Log("Retrieving resources...", true, false);
        string _resourcesXml = m_service.GetEmployeeXml();
        Log("done", false, true);
        return (_resourcesXml);
      }
      catch (Exception ex)
      {
        Log("failed");
        Log(ex.Message);
        Log(ex.StackTrace);
        this.lblStatus.Text = "Could not retrieve resources";
        this.lblStatus.Update();
        return (string.Empty);
      }
    }

    private string GetProjects()
    {
      try
      {
        // Returns the raw project list XML, or an empty string after logging any failure.
        Log("Retrieving list of projects...", true, false);
        string _projectXml = m_service.GetProjectsXml();
        Log("done", false, true);
        return (_projectXml);
      }
      catch (Exception ex)
      {
        Log("failed");
        Log(ex.Message);
        Log(ex.StackTrace);
        this.lblStatus.Text = "Could not retrieve a list of projects";
        this.lblStatus.Update();
        return (string.Empty);
      }
    }

    private string GetFieldDetails()
    {
      try
      {
        // Returns the raw field list XML, or an empty string after logging any failure.
        Log("Retrieving task field details...", true, false);
        string _typeXml = m_service.FieldDetails(5);
        Log("done", false, true);
        return (_typeXml);
      }
      catch (Exception ex)
      {
        Log("failed");
        Log(ex.Message);
        Log(ex.StackTrace);
        this.lblStatus.Text = "Could not retrieve task field details";
        this.lblStatus.Update();
        return (string.Empty);
      }
    }

    /// <summary>
    /// Keeps only PjField names starting with "pjTask" and strips those six characters, so
    /// "pjTaskText1" is listed as "Text1". The saved name is reselected if present; otherwise
    /// nothing is selected.
    /// </summary>
    private void PopulateToField()
    {
      cboToField.Items.Clear();

      string[] _fieldNames = Enum.GetNames(typeof(Microsoft.Office.Interop.MSProject.PjField));

      foreach (string item in _fieldNames)
      {
        if (item.StartsWith("pjTask"))
        {
          cboToField.Items.Add(item.Substring(6));
        }
      }
      cboToField.SelectedItem = Properties.Settings.Default.tofield; 
    }

    /// <summary>
    /// Takes everything after the first "~". For example, "ABC~15" gives 15, while "ABC~" and "ABC"
    /// give -1. A non-numeric tail such as "A~1~2" gives -1 as well.
    /// </summary>
    private int GetUniqueID(string taskCode)
    {
      string _uniqueID = string.Empty;
      int _index;

      _index = taskCode.IndexOf("~");

      if (_index != -1)
      {
        // Takes everything after the first "~" up to the end of the string.
        _uniqueID = taskCode.Substring(_index + 1, (taskCode.Length - _index - 1));
        int _id;
        if (!int.TryParse(_uniqueID, out _id))
          return -1;
        else
          return _id;
      }
      else
        return -1;
    }

    /// <summary>
    /// For example, "Smith,John" becomes "John Smith". A space after the comma is kept, so "Smith,
    /// John" becomes " John Smith". Text with no comma is returned as it is.
    /// </summary>
    private string ResourceDisplayValue(string fullName)
    {
      int _index;
      string _surname;
      string _displayName;


      // Only the first comma splits the text; "A,B,C" becomes "B,C A".
      _index = fullName.IndexOf(",");
      if (_index != -1)
      {
        _surname = fullName.Substring(0, _index);
        _displayName = fullName.Substring((_index + 1)) + " " + _surname;

        return _displayName;
      }
      else
        return fullName;
    }

    /// <summary>
    /// Logs whether the service URL bypasses the proxy and the proxy address and port; any error,
    /// such as instance text that is not a valid URI, produces a single log line.
    /// </summary>
    private void LogProxySettings(IWebProxy proxy, string uri)
    {
      try
      {
        Uri _proxyUri = proxy.GetProxy(new Uri(uri));
        Log("  Current proxy settings:", false, true);
        Log("    Bypassed: " + proxy.IsBypassed(new Uri(uri)).ToString(), false, true);
        Log("    Address: " + _proxyUri.AbsoluteUri, false, true);
        Log("    Port: " + _proxyUri.Port.ToString(), false, true);
      }
	  catch(Exception)
      {
		Log("Unable to get proxy details");
      }
    }

    /// <summary>
    /// Appends to the log box; appendDate starts an entry with the local time and appendLine ends
    /// it. Callers start a line with (text, true, false) and finish it with (result, false, true),
    /// giving entries like "time: Updating task 12...done".
    /// </summary>
    private void Log(string text, bool appendDate, bool appendLine)
    {
      if (appendDate)
      {
        this.txtLog.Text += DateTime.Now.ToString() + ": ";
      }
      this.txtLog.Text += text;
      if (appendLine)
      {
        this.txtLog.Text += "\r\n";
      }
    }

    /// <summary>
    /// Writes one complete time-stamped line.
    /// </summary>
    private void Log(string text)
    {
      this.Log(text, true, true);
    }
  }
}
