/*
 * Runs as an add-in for Microsoft Project: on connection it keeps the host application and puts a
 * button on the host's Standard command bar. Clicking the button opens a modal dialog, which is
 * created on first use and then reused. Before each showing, the dialog is handed the stored
 * application object. On disconnection the dialog is disposed. The other extensibility callbacks
 * are empty.
 */
namespace AddInForMSProject
{
    using Extensibility;
    using System;
    using Microsoft.Office.Interop.MSProject;
    using System.Runtime.InteropServices;
    using Microsoft.Office.Core;
    using System.Windows.Forms;

    [GuidAttribute("0F4FDAC2-30B1-49CD-8477-FF59764DC8E9"), ProgId("AddInForMSProject.Connect")]
    public partial class Connect : IDTExtensibility2 
    {
        /// <summary>
        /// Set in OnConnection; Show reads it, so a click depends on OnConnection having run first.
        /// </summary>
        private Microsoft.Office.Interop.MSProject.Application applicationObject;
        private object addInInstance;
        private frmAddInMain m_form;
        private CommandBarButton button;

        public Connect()
        {
        }

        public void OnConnection(object application, ext_ConnectMode connectMode, object addInInst, ref Array custom)
        {
            applicationObject = (Microsoft.Office.Interop.MSProject.Application)application;
            addInInstance = addInInst;
            // The button goes on the host's Standard bar and opens the dialog.
            CommandBar _commandBar = applicationObject.CommandBars["Standard"];
            // The final true is the Temporary argument, so the host does not keep the button after
            // the session ends.
            button = (CommandBarButton)_commandBar.Controls.Add(MsoControlType.msoControlButton, Type.Missing, Type.Missing, Type.Missing, true);
            button.Caption = "PPO Add-In";
            button.Click += new _CommandBarButtonEvents_ClickEventHandler(button_Click);
        }

        public void OnDisconnection(ext_DisconnectMode disconnectMode, ref Array custom)
        {
            // Disposing and dropping the dialog lets the next Show build a fresh one.
            if (m_form != null)
            {
                m_form.Dispose();
            }
            m_form = null;
        }

        public void OnAddInsUpdate(ref Array custom)
        {
        }

        public void OnStartupComplete(ref Array custom)
        {
        }

        public void OnBeginShutdown(ref Array custom)
        {         
        }

        private void button_Click(CommandBarButton Ctrl, ref bool CancelDefault)
        {
            Show();
        }

        private void Show()
        {
            if (m_form == null)
            {
                m_form = new frmAddInMain();
            }
            // Assigned before every ShowDialog, which blocks until the dialog closes.
            m_form.m_appInstance = applicationObject;
            m_form.ShowDialog();
        }
    }
}
