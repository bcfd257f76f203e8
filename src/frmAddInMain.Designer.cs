namespace AddInForMSProject
{
    /// <summary>
    /// Main user interface form class
    /// </summary>
    public partial class frmAddInMain
    {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label lblIncludeSummaryTasks;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddInMain));
            this.TabControl1 = new System.Windows.Forms.TabControl();
            this.tabUpdate = new System.Windows.Forms.TabPage();
            this.btnRefreshProjects = new System.Windows.Forms.Button();
            this.lblIncludeNonSummaryTasks = new System.Windows.Forms.Label();
            this.chkUpdateDetailTasks = new System.Windows.Forms.CheckBox();
            this.cboProjects = new System.Windows.Forms.ComboBox();
            lblIncludeSummaryTasks = new System.Windows.Forms.Label();
            this.chkUpdateSummaryTasks = new System.Windows.Forms.CheckBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.lblProject = new System.Windows.Forms.Label();
            this.tabMapping = new System.Windows.Forms.TabPage();
            this.cboFromField = new System.Windows.Forms.ComboBox();
            this.groupPPO = new System.Windows.Forms.GroupBox();
            this.btnRefreshFields = new System.Windows.Forms.Button();
            this.lblFromField = new System.Windows.Forms.Label();
            this.groupBoxProject = new System.Windows.Forms.GroupBox();
            this.cboToField = new System.Windows.Forms.ComboBox();
            this.lblToField = new System.Windows.Forms.Label();
            this.tabImportResources = new System.Windows.Forms.TabPage();
            this.lblResouceImport = new System.Windows.Forms.Label();
            this.btnUpdateResource = new System.Windows.Forms.Button();
            this.tabConnection = new System.Windows.Forms.TabPage();
            this.chkRememberPassword = new System.Windows.Forms.CheckBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblUser = new System.Windows.Forms.Label();
            this.btnConnect = new System.Windows.Forms.Button();
            this.lblInstance = new System.Windows.Forms.Label();
            this.txtInstance = new System.Windows.Forms.TextBox();
            this.tabLog = new System.Windows.Forms.TabPage();
            this.txtLog = new System.Windows.Forms.RichTextBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.TabControl1.SuspendLayout();
            this.tabUpdate.SuspendLayout();
            this.tabMapping.SuspendLayout();
            this.groupPPO.SuspendLayout();
            this.groupBoxProject.SuspendLayout();
            this.tabImportResources.SuspendLayout();
            this.tabConnection.SuspendLayout();
            this.tabLog.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // TabControl1
            // 
            this.TabControl1.Controls.Add(this.tabUpdate);
            this.TabControl1.Controls.Add(this.tabMapping);
            this.TabControl1.Controls.Add(this.tabImportResources);
            this.TabControl1.Controls.Add(this.tabConnection);
            this.TabControl1.Controls.Add(this.tabLog);
            this.TabControl1.Location = new System.Drawing.Point(5, 6);
            this.TabControl1.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.TabControl1.Name = "TabControl1";
            this.TabControl1.SelectedIndex = 0;
            this.TabControl1.Size = new System.Drawing.Size(583, 208);
            this.TabControl1.TabIndex = 12;
            // 
            // tabUpdate
            // 
            this.tabUpdate.Controls.Add(this.btnRefreshProjects);
            this.tabUpdate.Controls.Add(this.lblIncludeNonSummaryTasks);
            this.tabUpdate.Controls.Add(this.chkUpdateDetailTasks);
            this.tabUpdate.Controls.Add(this.cboProjects);
            this.tabUpdate.Controls.Add(this.chkUpdateSummaryTasks);
            this.tabUpdate.Controls.Add(this.btnCancel);
            this.tabUpdate.Controls.Add(this.btnOK);
            this.tabUpdate.Controls.Add(this.lblProject);
            this.tabUpdate.Controls.Add(lblIncludeSummaryTasks);
            this.tabUpdate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabUpdate.Location = new System.Drawing.Point(4, 25);
            this.tabUpdate.Margin = new System.Windows.Forms.Padding(4);
            this.tabUpdate.Name = "tabUpdate";
            this.tabUpdate.Padding = new System.Windows.Forms.Padding(4);
            this.tabUpdate.Size = new System.Drawing.Size(575, 179);
            this.tabUpdate.TabIndex = 0;
            this.tabUpdate.Text = "Update tasks";
            this.tabUpdate.UseVisualStyleBackColor = true;
            // 
            // btnRefreshProjects
            // 
            this.btnRefreshProjects.Location = new System.Drawing.Point(467, 7);
            this.btnRefreshProjects.Margin = new System.Windows.Forms.Padding(4);
            this.btnRefreshProjects.Name = "btnRefreshProjects";
            this.btnRefreshProjects.Size = new System.Drawing.Size(73, 26);
            this.btnRefreshProjects.TabIndex = 14;
            this.btnRefreshProjects.Text = "Refresh";
            this.btnRefreshProjects.UseVisualStyleBackColor = true;
            this.btnRefreshProjects.Click += new System.EventHandler(this.btnRefreshProjects_Click);
            // 
            // lblIncludeNonSummaryTasks
            // 
            this.lblIncludeNonSummaryTasks.AutoSize = true;
            this.lblIncludeNonSummaryTasks.Location = new System.Drawing.Point(37, 73);
            this.lblIncludeNonSummaryTasks.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblIncludeNonSummaryTasks.Name = "lblIncludeNonSummaryTasks";
            this.lblIncludeNonSummaryTasks.Size = new System.Drawing.Size(180, 17);
            this.lblIncludeNonSummaryTasks.TabIndex = 13;
            this.lblIncludeNonSummaryTasks.Text = "Include non-summary tasks";
            this.toolTip1.SetToolTip(this.lblIncludeNonSummaryTasks, "If this box is checked, leaf-tasks (tasks that do not have \r\nany children) will be" +
        " updated.");
            // 
            // chkUpdateDetailTasks
            // 
            this.chkUpdateDetailTasks.AutoSize = true;
            this.chkUpdateDetailTasks.Checked = true;
            this.chkUpdateDetailTasks.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUpdateDetailTasks.Location = new System.Drawing.Point(19, 73);
            this.chkUpdateDetailTasks.Margin = new System.Windows.Forms.Padding(4);
            this.chkUpdateDetailTasks.Name = "chkUpdateDetailTasks";
            this.chkUpdateDetailTasks.Size = new System.Drawing.Size(18, 17);
            this.chkUpdateDetailTasks.TabIndex = 4;
            this.chkUpdateDetailTasks.UseVisualStyleBackColor = true;
            // 
            // cboProjects
            // 
            this.cboProjects.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProjects.FormattingEnabled = true;
            this.cboProjects.Location = new System.Drawing.Point(80, 7);
            this.cboProjects.Margin = new System.Windows.Forms.Padding(4);
            this.cboProjects.Name = "cboProjects";
            this.cboProjects.Size = new System.Drawing.Size(377, 24);
            this.cboProjects.Sorted = true;
            this.cboProjects.TabIndex = 1;
            this.toolTip1.SetToolTip(this.cboProjects, "This is your list of projects in PPO.\r\nIf you do not see all of your projects\r\npl" +
        "ease check the setting of the \'Max open projects\' \r\nconfiguration setting in PPO.");
            // 
            // lblIncludeSummaryTasks
            // 
            lblIncludeSummaryTasks.AutoSize = true;
            lblIncludeSummaryTasks.Location = new System.Drawing.Point(37, 47);
            lblIncludeSummaryTasks.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblIncludeSummaryTasks.Name = "lblIncludeSummaryTasks";
            lblIncludeSummaryTasks.Size = new System.Drawing.Size(151, 17);
            lblIncludeSummaryTasks.TabIndex = 9;
            lblIncludeSummaryTasks.Text = "Include summary tasks";
            this.toolTip1.SetToolTip(lblIncludeSummaryTasks, "If this box is checked, roll-up tasks will also be updated from \r\nPPO. A roll-up t" +
        "ask is a task that has child tasks (i.e. it can be \r\ncollapsed on the project pl" +
        "an).");
            // 
            // chkUpdateSummaryTasks
            // 
            this.chkUpdateSummaryTasks.AutoSize = true;
            this.chkUpdateSummaryTasks.Location = new System.Drawing.Point(19, 47);
            this.chkUpdateSummaryTasks.Margin = new System.Windows.Forms.Padding(4);
            this.chkUpdateSummaryTasks.Name = "chkUpdateSummaryTasks";
            this.chkUpdateSummaryTasks.Size = new System.Drawing.Size(18, 17);
            this.chkUpdateSummaryTasks.TabIndex = 3;
            this.chkUpdateSummaryTasks.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(125, 138);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 28);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.toolTip1.SetToolTip(this.btnCancel, "Close this form and return to the project plan.");
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(9, 138);
            this.btnOK.Margin = new System.Windows.Forms.Padding(4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 28);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "Update";
            this.toolTip1.SetToolTip(this.btnOK, "Update the project plan with information from PPO for the \r\nselected project and " +
        "the field mapping shown under the \'Mapping\' tab.");
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblProject
            // 
            this.lblProject.AutoSize = true;
            this.lblProject.Location = new System.Drawing.Point(15, 11);
            this.lblProject.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblProject.Name = "lblProject";
            this.lblProject.Size = new System.Drawing.Size(56, 17);
            this.lblProject.TabIndex = 3;
            this.lblProject.Text = "Project:";
            // 
            // tabMapping
            // 
            this.tabMapping.Controls.Add(this.cboFromField);
            this.tabMapping.Controls.Add(this.groupPPO);
            this.tabMapping.Controls.Add(this.groupBoxProject);
            this.tabMapping.Location = new System.Drawing.Point(4, 25);
            this.tabMapping.Margin = new System.Windows.Forms.Padding(4);
            this.tabMapping.Name = "tabMapping";
            this.tabMapping.Padding = new System.Windows.Forms.Padding(4);
            this.tabMapping.Size = new System.Drawing.Size(575, 179);
            this.tabMapping.TabIndex = 2;
            this.tabMapping.Text = "Task field mapping";
            this.tabMapping.UseVisualStyleBackColor = true;
            // 
            // cboFromField
            // 
            this.cboFromField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFromField.FormattingEnabled = true;
            this.cboFromField.Location = new System.Drawing.Point(121, 28);
            this.cboFromField.Margin = new System.Windows.Forms.Padding(4);
            this.cboFromField.Name = "cboFromField";
            this.cboFromField.Size = new System.Drawing.Size(249, 24);
            this.cboFromField.TabIndex = 4;
            this.toolTip1.SetToolTip(this.cboFromField, "This is the PPO field from which the information will be obtained.");
            this.cboFromField.SelectedIndexChanged += new System.EventHandler(this.cboFromField_SelectedIndexChanged);
            // 
            // groupPPO
            // 
            this.groupPPO.Controls.Add(this.btnRefreshFields);
            this.groupPPO.Controls.Add(this.lblFromField);
            this.groupPPO.Location = new System.Drawing.Point(7, 7);
            this.groupPPO.Margin = new System.Windows.Forms.Padding(4);
            this.groupPPO.Name = "groupPPO";
            this.groupPPO.Padding = new System.Windows.Forms.Padding(4);
            this.groupPPO.Size = new System.Drawing.Size(552, 84);
            this.groupPPO.TabIndex = 14;
            this.groupPPO.TabStop = false;
            this.groupPPO.Text = "PPO";
            // 
            // btnRefreshFields
            // 
            this.btnRefreshFields.Location = new System.Drawing.Point(373, 21);
            this.btnRefreshFields.Margin = new System.Windows.Forms.Padding(4);
            this.btnRefreshFields.Name = "btnRefreshFields";
            this.btnRefreshFields.Size = new System.Drawing.Size(73, 26);
            this.btnRefreshFields.TabIndex = 15;
            this.btnRefreshFields.Text = "Refresh";
            this.btnRefreshFields.UseVisualStyleBackColor = true;
            this.btnRefreshFields.Click += new System.EventHandler(this.btnRefreshFields_Click);
            // 
            // lblFromField
            // 
            this.lblFromField.AutoSize = true;
            this.lblFromField.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblFromField.Location = new System.Drawing.Point(21, 25);
            this.lblFromField.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFromField.Name = "lblFromField";
            this.lblFromField.Size = new System.Drawing.Size(74, 17);
            this.lblFromField.TabIndex = 6;
            this.lblFromField.Text = "From field:";
            // 
            // groupBoxProject
            // 
            this.groupBoxProject.Controls.Add(this.cboToField);
            this.groupBoxProject.Controls.Add(this.lblToField);
            this.groupBoxProject.Location = new System.Drawing.Point(7, 100);
            this.groupBoxProject.Margin = new System.Windows.Forms.Padding(4);
            this.groupBoxProject.Name = "groupBoxProject";
            this.groupBoxProject.Padding = new System.Windows.Forms.Padding(4);
            this.groupBoxProject.Size = new System.Drawing.Size(552, 69);
            this.groupBoxProject.TabIndex = 15;
            this.groupBoxProject.TabStop = false;
            this.groupBoxProject.Text = "Project";
            // 
            // cboToField
            // 
            this.cboToField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboToField.FormattingEnabled = true;
            this.cboToField.Location = new System.Drawing.Point(115, 23);
            this.cboToField.Margin = new System.Windows.Forms.Padding(4);
            this.cboToField.Name = "cboToField";
            this.cboToField.Size = new System.Drawing.Size(249, 24);
            this.cboToField.Sorted = true;
            this.cboToField.TabIndex = 12;
            this.toolTip1.SetToolTip(this.cboToField, "This is the MS Project field to which the data will be written.");
            this.cboToField.SelectedIndexChanged += new System.EventHandler(this.cboToField_SelectedIndexChanged);
            // 
            // lblToField
            // 
            this.lblToField.AutoSize = true;
            this.lblToField.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblToField.Location = new System.Drawing.Point(21, 27);
            this.lblToField.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblToField.Name = "lblToField";
            this.lblToField.Size = new System.Drawing.Size(59, 17);
            this.lblToField.TabIndex = 13;
            this.lblToField.Text = "To field:";
            // 
            // tabImportResources
            // 
            this.tabImportResources.Controls.Add(this.lblResouceImport);
            this.tabImportResources.Controls.Add(this.btnUpdateResource);
            this.tabImportResources.Location = new System.Drawing.Point(4, 25);
            this.tabImportResources.Margin = new System.Windows.Forms.Padding(4);
            this.tabImportResources.Name = "tabImportResources";
            this.tabImportResources.Padding = new System.Windows.Forms.Padding(4);
            this.tabImportResources.Size = new System.Drawing.Size(575, 179);
            this.tabImportResources.TabIndex = 5;
            this.tabImportResources.Text = "Import resources";
            this.tabImportResources.UseVisualStyleBackColor = true;
            // 
            // lblResouceImport
            // 
            this.lblResouceImport.AutoSize = true;
            this.lblResouceImport.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblResouceImport.Location = new System.Drawing.Point(15, 11);
            this.lblResouceImport.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblResouceImport.Name = "lblResouceImport";
            this.lblResouceImport.Size = new System.Drawing.Size(510, 85);
            this.lblResouceImport.TabIndex = 7;
            this.lblResouceImport.Text = resources.GetString("lblResouceImport.Text");
            // 
            // btnUpdateResource
            // 
            this.btnUpdateResource.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnUpdateResource.Location = new System.Drawing.Point(420, 140);
            this.btnUpdateResource.Margin = new System.Windows.Forms.Padding(4);
            this.btnUpdateResource.Name = "btnUpdateResource";
            this.btnUpdateResource.Size = new System.Drawing.Size(100, 28);
            this.btnUpdateResource.TabIndex = 6;
            this.btnUpdateResource.Text = "Import";
            this.toolTip1.SetToolTip(this.btnUpdateResource, "Update the project plan with information from PPO for the \r\nselected project and " +
        "the field mapping shown under the \'Mapping\' tab.");
            this.btnUpdateResource.Click += new System.EventHandler(this.btnUpdateResource_Click);
            // 
            // tabConnection
            // 
            this.tabConnection.Controls.Add(this.chkRememberPassword);
            this.tabConnection.Controls.Add(this.txtPassword);
            this.tabConnection.Controls.Add(this.txtUserName);
            this.tabConnection.Controls.Add(this.lblPassword);
            this.tabConnection.Controls.Add(this.lblUser);
            this.tabConnection.Controls.Add(this.btnConnect);
            this.tabConnection.Controls.Add(this.lblInstance);
            this.tabConnection.Controls.Add(this.txtInstance);
            this.tabConnection.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabConnection.Location = new System.Drawing.Point(4, 25);
            this.tabConnection.Margin = new System.Windows.Forms.Padding(4);
            this.tabConnection.Name = "tabConnection";
            this.tabConnection.Padding = new System.Windows.Forms.Padding(4);
            this.tabConnection.Size = new System.Drawing.Size(575, 179);
            this.tabConnection.TabIndex = 1;
            this.tabConnection.Text = "Connection";
            this.tabConnection.UseVisualStyleBackColor = true;
            // 
            // chkRememberPassword
            // 
            this.chkRememberPassword.AutoSize = true;
            this.chkRememberPassword.Location = new System.Drawing.Point(395, 77);
            this.chkRememberPassword.Margin = new System.Windows.Forms.Padding(4);
            this.chkRememberPassword.Name = "chkRememberPassword";
            this.chkRememberPassword.Size = new System.Drawing.Size(163, 21);
            this.chkRememberPassword.TabIndex = 10;
            this.chkRememberPassword.Text = "Remember password";
            this.toolTip1.SetToolTip(this.chkRememberPassword, "Check this box if you would like the add-in to remember your password for you.");
            this.chkRememberPassword.UseVisualStyleBackColor = true;
            this.chkRememberPassword.CheckedChanged += new System.EventHandler(this.chkRememberPassword_CheckedChanged);
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(116, 73);
            this.txtPassword.Margin = new System.Windows.Forms.Padding(4);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(269, 22);
            this.txtPassword.TabIndex = 8;
            this.toolTip1.SetToolTip(this.txtPassword, "Your PPO password.");
            this.txtPassword.UseSystemPasswordChar = true;
            this.txtPassword.TextChanged += new System.EventHandler(this.txtPassword_TextChanged);
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(116, 45);
            this.txtUserName.Margin = new System.Windows.Forms.Padding(4);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(269, 22);
            this.txtUserName.TabIndex = 7;
            this.toolTip1.SetToolTip(this.txtUserName, "Your PPO user name");
            this.txtUserName.TextChanged += new System.EventHandler(this.txtUserName_TextChanged);
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(9, 77);
            this.lblPassword.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(73, 17);
            this.lblPassword.TabIndex = 9;
            this.lblPassword.Text = "Password:";
            // 
            // lblUser
            // 
            this.lblUser.AutoSize = true;
            this.lblUser.Location = new System.Drawing.Point(9, 49);
            this.lblUser.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(81, 17);
            this.lblUser.TabIndex = 8;
            this.lblUser.Text = "User name:";
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(284, 115);
            this.btnConnect.Margin = new System.Windows.Forms.Padding(4);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(101, 28);
            this.btnConnect.TabIndex = 9;
            this.btnConnect.Text = "Connect";
            this.toolTip1.SetToolTip(this.btnConnect, "Connect to the PPO-Server and authenticate.\r\nClick this button after you select y" +
        "our PPO instance,\r\nenter your user name and password.");
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // lblInstance
            // 
            this.lblInstance.AutoSize = true;
            this.lblInstance.Location = new System.Drawing.Point(8, 17);
            this.lblInstance.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblInstance.Name = "lblInstance";
            this.lblInstance.Size = new System.Drawing.Size(98, 17);
            this.lblInstance.TabIndex = 5;
            this.lblInstance.Text = "PPO instance:";
            // 
            // txtInstance
            // 
            this.txtInstance.Location = new System.Drawing.Point(116, 13);
            this.txtInstance.Margin = new System.Windows.Forms.Padding(4);
            this.txtInstance.Name = "txtInstance";
            this.txtInstance.Size = new System.Drawing.Size(269, 22);
            this.txtInstance.TabIndex = 6;
            this.toolTip1.SetToolTip(this.txtInstance, "This is the URL that you normally use to log in to PPO\r\n (e.g. http://yourserver/" +
        "ppo or \r\nhttp://www.hosting.example/demo).");
            this.txtInstance.TextChanged += new System.EventHandler(this.txtInstance_TextChanged);
            // 
            // tabLog
            // 
            this.tabLog.Controls.Add(this.txtLog);
            this.tabLog.Location = new System.Drawing.Point(4, 25);
            this.tabLog.Margin = new System.Windows.Forms.Padding(4);
            this.tabLog.Name = "tabLog";
            this.tabLog.Padding = new System.Windows.Forms.Padding(4);
            this.tabLog.Size = new System.Drawing.Size(575, 179);
            this.tabLog.TabIndex = 4;
            this.tabLog.Text = "Log";
            this.tabLog.UseVisualStyleBackColor = true;
            // 
            // txtLog
            // 
            this.txtLog.Location = new System.Drawing.Point(0, 0);
            this.txtLog.Margin = new System.Windows.Forms.Padding(4);
            this.txtLog.Name = "txtLog";
            this.txtLog.ReadOnly = true;
            this.txtLog.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.txtLog.Size = new System.Drawing.Size(571, 175);
            this.txtLog.TabIndex = 0;
            this.txtLog.Text = "";
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(9, 9);
            this.lblStatus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(49, 17);
            this.lblStatus.TabIndex = 13;
            this.lblStatus.Text = "Ready";
            this.toolTip1.SetToolTip(this.lblStatus, "Displays the status of the last action that you performed.");
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblStatus);
            this.panel1.Location = new System.Drawing.Point(9, 219);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(575, 35);
            this.panel1.TabIndex = 14;
            // 
            // frmAddInMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(593, 259);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.TabControl1);
            this.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmAddInMain";
            this.Text = "PPO Add-In for Microsoft Project";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAddInMain_FormClosing);
            this.Load += new System.EventHandler(this.frmAddInMain_Load);
            this.Shown += new System.EventHandler(this.frmAddInMain_Shown);
            this.TabControl1.ResumeLayout(false);
            this.tabUpdate.ResumeLayout(false);
            this.tabUpdate.PerformLayout();
            this.tabMapping.ResumeLayout(false);
            this.groupPPO.ResumeLayout(false);
            this.groupPPO.PerformLayout();
            this.groupBoxProject.ResumeLayout(false);
            this.groupBoxProject.PerformLayout();
            this.tabImportResources.ResumeLayout(false);
            this.tabImportResources.PerformLayout();
            this.tabConnection.ResumeLayout(false);
            this.tabConnection.PerformLayout();
            this.tabLog.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion

        internal System.Windows.Forms.TabControl TabControl1;
        internal System.Windows.Forms.TabPage tabUpdate;
        internal System.Windows.Forms.Label lblIncludeNonSummaryTasks;
        internal System.Windows.Forms.CheckBox chkUpdateDetailTasks;
        internal System.Windows.Forms.ComboBox cboProjects;
        internal System.Windows.Forms.CheckBox chkUpdateSummaryTasks;
        internal System.Windows.Forms.Button btnCancel;
        internal System.Windows.Forms.Button btnOK;
        internal System.Windows.Forms.Label lblProject;
        internal System.Windows.Forms.TabPage tabConnection;
        internal System.Windows.Forms.CheckBox chkRememberPassword;
        internal System.Windows.Forms.TextBox txtPassword;
        internal System.Windows.Forms.TextBox txtUserName;
        internal System.Windows.Forms.Label lblPassword;
        internal System.Windows.Forms.Label lblUser;
        internal System.Windows.Forms.Button btnConnect;
        internal System.Windows.Forms.Label lblInstance;
        internal System.Windows.Forms.TextBox txtInstance;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.TabPage tabMapping;
        internal System.Windows.Forms.ComboBox cboFromField;
        internal System.Windows.Forms.Label lblFromField;
        private System.Windows.Forms.GroupBox groupPPO;
        private System.Windows.Forms.GroupBox groupBoxProject;
        internal System.Windows.Forms.ComboBox cboToField;
        internal System.Windows.Forms.Label lblToField;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TabPage tabLog;
        private System.Windows.Forms.RichTextBox txtLog;        
        private System.Windows.Forms.Button btnRefreshProjects;
        private System.Windows.Forms.Button btnRefreshFields;
        private System.Windows.Forms.TabPage tabImportResources;
        internal System.Windows.Forms.Button btnUpdateResource;
        private System.Windows.Forms.Label lblResouceImport;
        private System.Windows.Forms.Panel panel1;
    }
}
