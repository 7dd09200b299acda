/*
 * A dockable find-and-replace panel for a table view; it holds the search inputs but performs no
 * search itself. The constructor fills the column dropdown and selects the active column. Both
 * text inputs are coerced to numbers, and any entry that does not parse resets to 0. Each button
 * forwards a request through GlobalAPI notifications, carrying the search and replacement strings,
 * the selected column where relevant, and the data set's workspace ID. InitHostPanel attaches the
 * panel to its dock panel by subscribing to the closing and culture-change events. Dispose,
 * triggered when the panel closes, removes both subscriptions.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ValdeFen.ApplStructure;
using System.Windows.Forms;
using System.Resources;
using System.Globalization;
using ValdeFen.Utilities;
using DevExpress.XtraEditors;
using DevExpress.XtraBars.Docking;
using System.ComponentModel;
using System.Data;

namespace ValdeFen.WinComponents.Table
{
    public class FindAndReplace : XtraUserControl
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl laReplaceWhat;
        private DevExpress.XtraEditors.TextEdit edtReplaceWhat;
        private DevExpress.XtraEditors.LabelControl laReplaceWith;
        private DevExpress.XtraEditors.TextEdit edtReplaceWith;
        private DevExpress.XtraEditors.SimpleButton btnSearchNext;
        private DevExpress.XtraEditors.SimpleButton btnReplaceCurrent;
        private DevExpress.XtraEditors.SimpleButton btnReplaceAllColumn;
        private DevExpress.XtraEditors.SimpleButton btnReplaceAllTable;
        private DevExpress.XtraEditors.ComboBoxEdit ddActiveColumn;
        private DevExpress.XtraEditors.LabelControl laActiveColumn;

        /// <summary>
        /// These hold the last accepted numeric text and stay null until their editor first
        /// changes.
        /// </summary>
        private string m_szSearchFor;
        private string m_szReplaceWith;
        private object m_HostComponent;

        private DockPanel m_objHostPanel;
        private MSDataSet m_objMSDataSet;

        /// <summary>
        /// Column names are added to the dropdown in list order before the active one is selected.
        /// </summary>
        public FindAndReplace(object HostComponent, List<string> cColList, string szActiveColumn, int nRowHandle, MSDataSet objMSDataSet)
        {
            m_HostComponent = HostComponent;
            m_objMSDataSet = objMSDataSet;

            InitializeComponent();

            foreach (string szColumn in cColList)
            {
                ddActiveColumn.Properties.Items.Add(szColumn);
            }

            ddActiveColumn.SelectedItem = szActiveColumn;
        }

        /// <summary>
        /// True until InitHostPanel runs, so Dispose skips the unsubscription for a panel that was
        /// never attached.
        /// </summary>
        private bool m_IsDisposed = true;


        /// <summary>
        /// Unsubscribes only when attached and not yet disposed; base.Dispose runs on every call.
        /// </summary>
        public void Dispose()
        {
            if (!m_IsDisposed && m_objHostPanel != null)
            {
                m_objHostPanel.ClosingPanel -= new DockPanelCancelEventHandler(objHost_ClosingPanel);
                ValdeFenAPI.GlobalAPI.Event_UICultureChanged -= new Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);
                m_IsDisposed = true;
            }
            base.Dispose();
        }



        
        /// <summary>
        /// This must be called after construction for closing and localization to work. With a null
        /// host the flag is cleared but nothing is subscribed, and Dispose's null check then skips
        /// the removal.
        /// </summary>
        public void InitHostPanel(DockPanel objHost)
        {
            m_objHostPanel = objHost;
            m_IsDisposed = false;

            if (objHost != null)
            {
                objHost.ClosingPanel += new DockPanelCancelEventHandler(objHost_ClosingPanel);
                ValdeFenAPI.GlobalAPI.Event_UICultureChanged += new Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);
            }
        }

        /// <summary>
        /// Closing the dock panel disposes this control, which detaches both handlers.
        /// </summary>
        private void objHost_ClosingPanel(object sender, DockPanelCancelEventArgs e)
        {
            Dispose();
        }

       
        /// <summary>
        /// Keeps the raw text if it parses as a double, so "12.5" stays "12.5". For "abc", or a
        /// null value, the editor is reset to 0. That reset raises this event again, and "0" then
        /// parses. double.Parse uses the current culture.
        /// </summary>
        private void edtReplaceWhat_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                m_szSearchFor = edtReplaceWhat.EditValue.ToString();
                double nTest = double.Parse(m_szSearchFor);
            }
            catch (Exception)
            {
                edtReplaceWhat.EditValue = (double)0;
                m_szSearchFor = edtReplaceWhat.EditValue.ToString();
            }
        }

        /// <summary>
        /// Normalizes through double: "007" parses to 7, so the stored text becomes "7" and the
        /// editor is set back to 7. That re-raises the event, which stores "7" again.
        /// </summary>
        private void edtReplaceWith_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                m_szReplaceWith = double.Parse(edtReplaceWith.EditValue.ToString()).ToString();
                edtReplaceWith.EditValue = double.Parse(m_szReplaceWith);
            }
            catch (Exception)
            {
                edtReplaceWith.EditValue = (double)0;
                m_szReplaceWith = edtReplaceWith.EditValue.ToString();
            }
        }

        #region Button Events

        /// <summary>
        /// If no column is selected, SelectedItem.ToString throws; the empty catch swallows it, so
        /// the click does nothing.
        /// </summary>
        private void btnSearchNext_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_szSearchFor != string.Empty)
                    ValdeFenAPI.GlobalAPI.Notify_FindNext(this, m_szSearchFor, ddActiveColumn.SelectedItem.ToString(), m_objMSDataSet.WorkSpace.ID);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Wired to btnReplaceAllTable; the request carries no column, unlike the other replace
        /// buttons.
        /// </summary>
        private void btnReplaceAll_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_szSearchFor != string.Empty && m_szReplaceWith != string.Empty)
                    ValdeFenAPI.GlobalAPI.Notify_ReplaceAll(this, m_szSearchFor, m_szReplaceWith, m_objMSDataSet.WorkSpace.ID);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Replaces only at the current match in the selected column; the same guards and silent
        /// failure as Search Next apply.
        /// </summary>
        private void btnReplaceCurrent_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_szSearchFor != string.Empty && m_szReplaceWith != string.Empty)
                    ValdeFenAPI.GlobalAPI.Notify_ReplaceCurrent(this, m_szSearchFor, m_szReplaceWith, ddActiveColumn.SelectedItem.ToString(), m_objMSDataSet.WorkSpace.ID);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Asks for every match in the selected column to be replaced.
        /// </summary>
        private void btnReplaceAllColumn_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_szSearchFor != string.Empty && m_szReplaceWith != string.Empty)
                    ValdeFenAPI.GlobalAPI.Notify_ReplaceAllInColumn(this, m_szSearchFor, m_szReplaceWith, ddActiveColumn.SelectedItem.ToString(), m_objMSDataSet.WorkSpace.ID);
            }
            catch
            {
            }
        }

        #endregion

        #region Utilities

        /// <summary>
        /// Button and label texts come from this control's own resources. The dock panel caption
        /// comes from the shared ResWinComponents resources and is set only when a host panel is
        /// attached.
        /// </summary>
        private void GlobalAPI_Event_UICultureChanged(object cultureInfo, string szCulture)
        {
            ResourceManager _Resources = new ResourceManager("ValdeFen.WinComponents.Table.FindAndReplace", typeof(FindAndReplace).Assembly);

            CultureInfo ci = cultureInfo as CultureInfo;

            btnReplaceAllColumn.Text = _Resources.GetString("btnReplaceAllColumn.Text", ci);
            btnReplaceAllTable.Text = _Resources.GetString("btnReplaceAllTable.Text", ci);
            btnReplaceCurrent.Text = _Resources.GetString("btnReplaceCurrent.Text", ci);
            btnSearchNext.Text = _Resources.GetString("btnSearchNext.Text", ci);
            laActiveColumn.Text = _Resources.GetString("laActiveColumn.Text", ci);
            laReplaceWhat.Text = _Resources.GetString("laReplaceWhat.Text", ci);
            laReplaceWith.Text = _Resources.GetString("laReplaceWith.Text", ci);

            _Resources.ReleaseAllResources();

            if (m_objHostPanel != null)
            {
                _Resources = new ResourceManager("ValdeFen.WinComponents.ResWinComponents", typeof(ResWinComponents).Assembly);

                ci = cultureInfo as CultureInfo;

                m_objHostPanel.Text = _Resources.GetString("dpFindReplace", ci);

                _Resources.ReleaseAllResources();
            }
        }

        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FindAndReplace));
            this.laReplaceWhat = new DevExpress.XtraEditors.LabelControl();
            this.edtReplaceWhat = new DevExpress.XtraEditors.TextEdit();
            this.laReplaceWith = new DevExpress.XtraEditors.LabelControl();
            this.edtReplaceWith = new DevExpress.XtraEditors.TextEdit();
            this.btnSearchNext = new DevExpress.XtraEditors.SimpleButton();
            this.btnReplaceCurrent = new DevExpress.XtraEditors.SimpleButton();
            this.btnReplaceAllColumn = new DevExpress.XtraEditors.SimpleButton();
            this.btnReplaceAllTable = new DevExpress.XtraEditors.SimpleButton();
            this.ddActiveColumn = new DevExpress.XtraEditors.ComboBoxEdit();
            this.laActiveColumn = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.edtReplaceWhat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtReplaceWith.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddActiveColumn.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // laReplaceWhat
            // 
            resources.ApplyResources(this.laReplaceWhat, "laReplaceWhat");
            this.laReplaceWhat.Name = "laReplaceWhat";
            // 
            // edtReplaceWhat
            // 
            resources.ApplyResources(this.edtReplaceWhat, "edtReplaceWhat");
            this.edtReplaceWhat.Name = "edtReplaceWhat";
            this.edtReplaceWhat.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("edtReplaceWhat.Properties.Mask.UseMaskAsDisplayFormat")));
            this.edtReplaceWhat.EditValueChanged += new System.EventHandler(this.edtReplaceWhat_EditValueChanged);
            // 
            // laReplaceWith
            // 
            resources.ApplyResources(this.laReplaceWith, "laReplaceWith");
            this.laReplaceWith.Name = "laReplaceWith";
            // 
            // edtReplaceWith
            // 
            resources.ApplyResources(this.edtReplaceWith, "edtReplaceWith");
            this.edtReplaceWith.Name = "edtReplaceWith";
            this.edtReplaceWith.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("edtReplaceWith.Properties.Mask.UseMaskAsDisplayFormat")));
            this.edtReplaceWith.EditValueChanged += new System.EventHandler(this.edtReplaceWith_EditValueChanged);
            // 
            // btnSearchNext
            // 
            resources.ApplyResources(this.btnSearchNext, "btnSearchNext");
            this.btnSearchNext.Name = "btnSearchNext";
            this.btnSearchNext.Click += new System.EventHandler(this.btnSearchNext_Click);
            // 
            // btnReplaceCurrent
            // 
            resources.ApplyResources(this.btnReplaceCurrent, "btnReplaceCurrent");
            this.btnReplaceCurrent.Name = "btnReplaceCurrent";
            this.btnReplaceCurrent.Click += new System.EventHandler(this.btnReplaceCurrent_Click);
            // 
            // btnReplaceAllColumn
            // 
            resources.ApplyResources(this.btnReplaceAllColumn, "btnReplaceAllColumn");
            this.btnReplaceAllColumn.Name = "btnReplaceAllColumn";
            this.btnReplaceAllColumn.Click += new System.EventHandler(this.btnReplaceAllColumn_Click);
            // 
            // btnReplaceAllTable
            // 
            resources.ApplyResources(this.btnReplaceAllTable, "btnReplaceAllTable");
            this.btnReplaceAllTable.Name = "btnReplaceAllTable";
            this.btnReplaceAllTable.Click += new System.EventHandler(this.btnReplaceAll_Click);
            // 
            // ddActiveColumn
            // 
            resources.ApplyResources(this.ddActiveColumn, "ddActiveColumn");
            this.ddActiveColumn.Name = "ddActiveColumn";
            this.ddActiveColumn.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddActiveColumn.Properties.Buttons"))))});
            // 
            // laActiveColumn
            // 
            resources.ApplyResources(this.laActiveColumn, "laActiveColumn");
            this.laActiveColumn.Name = "laActiveColumn";
            // 
            // FindAndReplace
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.laActiveColumn);
            this.Controls.Add(this.ddActiveColumn);
            this.Controls.Add(this.btnReplaceAllTable);
            this.Controls.Add(this.btnReplaceAllColumn);
            this.Controls.Add(this.btnReplaceCurrent);
            this.Controls.Add(this.btnSearchNext);
            this.Controls.Add(this.edtReplaceWith);
            this.Controls.Add(this.laReplaceWith);
            this.Controls.Add(this.edtReplaceWhat);
            this.Controls.Add(this.laReplaceWhat);
            this.Name = "FindAndReplace";
            ((System.ComponentModel.ISupportInitialize)(this.edtReplaceWhat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtReplaceWith.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddActiveColumn.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
