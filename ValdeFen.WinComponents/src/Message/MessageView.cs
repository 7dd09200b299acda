/*
 * Shows the program's messages in a read-only grid, either filtered to one kind or showing all of
 * them. The constructor subscribes one handler to both the system and the user message events of
 * the global API. When the view is hosted in a DockPanel, it also sets the panel's title and
 * disposes itself when the panel closes. The handler sorts each message into a kind, drops it if
 * it does not match the panel's kind, and appends a row to the table the grid is bound to.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using ValdeFen.Common;
using ValdeFen.ApplStructure;

namespace ValdeFen.WinComponents.Message
{
    /// <summary>
    /// The message panel: lists the program's messages as they come, only the warnings, errors or
    /// infos ("Warning", "Error", "Info") or all of them ("All").
    /// </summary>
    public class MessageView : DevExpress.XtraEditors.XtraUserControl
    {
        #region Declare Variables
        private object m_HostPanel;
        private string m_szKind;
        /// <summary>
        /// Starts true and only turns false once both subscriptions exist, so Dispose runs its
        /// unsubscription at most once.
        /// </summary>
        private bool m_IsDisposed = true;
        private DataTable m_objMessages;
        private DevExpress.XtraGrid.GridControl gcMessages;
        private DevExpress.XtraGrid.Views.Grid.GridView gvMessages;
        #endregion

        #region Constructor
        public MessageView(object host, string szKind)
        {
            m_HostPanel = host;
            m_szKind = szKind;
            InitializeComponent();
            this.Dock = DockStyle.Fill;
            ValdeFenAPI.GlobalAPI.Event_OnSystemMessage += new Delegate_OnSystemMessage(m_Handle_Message);
            ValdeFenAPI.GlobalAPI.Event_OnUserMessage += new Delegate_OnUserMessage(m_Handle_Message);

            DockPanel dp = m_HostPanel as DockPanel;
            if (dp != null)
            {
                dp.Text = szKind;
                dp.ClosingPanel += new DockPanelCancelEventHandler(dp_ClosingPanel);
            }
            m_IsDisposed = false;
        }

        public new void Dispose()
        {
            if (m_IsDisposed)
            {
                return;
            }
            // A new delegate to the same method and target compares equal to the one added in the
            // constructor, so this removes that handler.
            ValdeFenAPI.GlobalAPI.Event_OnSystemMessage -= new Delegate_OnSystemMessage(m_Handle_Message);
            ValdeFenAPI.GlobalAPI.Event_OnUserMessage -= new Delegate_OnUserMessage(m_Handle_Message);
            m_IsDisposed = true;
            base.Dispose();
        }
        #endregion

        #region Event Handler
        private void dp_ClosingPanel(object sender, DockPanelCancelEventArgs e)
        {
            this.Dispose();
        }

        /// <summary>
        /// Adds a message of this panel's kind; the kind is read from the name of its level.
        /// </summary>
        private void m_Handle_Message(object sender, SysLog_EventArgs e)
        {
            string szLevel = e.SysMsg.Level.ToString().ToLower();
            // Example: a level named Exclamation lowercases to "exclamation", contains "excl" and
            // counts as Warning; any name that matches neither test counts as Error.
            string szKind = szLevel.Contains("war") || szLevel.Contains("excl") ? "Warning"
                : szLevel.Contains("inf") || szLevel.Contains("hint") || szLevel.Contains("debug") ? "Info" : "Error";
            if (m_szKind != "All" && m_szKind != szKind)
            {
                return;
            }
            // Rows go into the table the grid is bound to, so they are added on the UI thread;
            // BeginInvoke re-enters this method there without blocking the thread that raised the
            // event.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Delegate_OnSystemMessage(m_Handle_Message), sender, e);
                return;
            }
            m_objMessages.Rows.Add(DateTime.Now, szKind, e.SysMsg.ErrorMessage);
        }
        #endregion

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.gcMessages = new DevExpress.XtraGrid.GridControl();
            this.gvMessages = new DevExpress.XtraGrid.Views.Grid.GridView();
            m_objMessages = new DataTable();
            m_objMessages.Columns.Add("Time", typeof(DateTime));
            m_objMessages.Columns.Add("Level", typeof(string));
            m_objMessages.Columns.Add("Message", typeof(string));
            this.gcMessages.Dock = DockStyle.Fill;
            this.gcMessages.MainView = this.gvMessages;
            this.gcMessages.DataSource = m_objMessages;
            this.gvMessages.OptionsBehavior.Editable = false;
            this.Controls.Add(this.gcMessages);
            this.Name = "MessageView";
        }
        #endregion
    }
}
