/*
 * Asks the user in a modal dialog where to export, and returns the chosen file name, the kind of
 * save, whether to open the file afterwards and the decimal separator to use. The static
 * m_szGetDestinationFile puts the control in a new XtraForm and shows it modally. When the form
 * closes, it reads the control's properties and only then disposes the form. Each save button
 * stores the file name and an Instructions value, then closes the host form. The control listens
 * to the global UI culture event to relabel itself, and ties its own disposal to the host's
 * Disposed event so that this subscription is removed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using ValdeFen.ApplStructure;
using ValdeFen.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Globalization;
using ValdeFenAPI = ValdeFen.ApplStructure.ValdeFenAPI;

namespace ValdeFen.WinComponents.Message
{
    public partial class ExportSaveAs : DevExpress.XtraEditors.XtraUserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox cbOpenAfterExport;
        private System.Windows.Forms.Button btnSaveToProject;
        private System.Windows.Forms.Button btnSaveToDisc;
        private System.Windows.Forms.Label la_ExportSaveAs;
        private System.Windows.Forms.Label laFileName;
        private System.Windows.Forms.TextBox edtName;
        private System.Windows.Forms.Label laDecimalMarker;
        private DevExpress.XtraEditors.RadioGroup rgDecimalSeperator;
        /// <summary>
        /// Form that contains this control; either save button closes it, and disposing it disposes
        /// this control too.
        /// </summary>
        private XtraForm m_objHost;
        /// <summary>
        /// Only the save buttons set this; it keeps its default value if the dialog is closed
        /// without one of them.
        /// </summary>
        private Instructions m_nInstruction;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportSaveAs));
            this.cbOpenAfterExport = new System.Windows.Forms.CheckBox();
            this.btnSaveToProject = new System.Windows.Forms.Button();
            this.btnSaveToDisc = new System.Windows.Forms.Button();
            this.la_ExportSaveAs = new System.Windows.Forms.Label();
            this.laFileName = new System.Windows.Forms.Label();
            this.edtName = new System.Windows.Forms.TextBox();
            this.laDecimalMarker = new System.Windows.Forms.Label();
            this.rgDecimalSeperator = new DevExpress.XtraEditors.RadioGroup();
            ((System.ComponentModel.ISupportInitialize)(this.rgDecimalSeperator.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cbOpenAfterExport
            // 
            resources.ApplyResources(this.cbOpenAfterExport, "cbOpenAfterExport");
            this.cbOpenAfterExport.Name = "cbOpenAfterExport";
            this.cbOpenAfterExport.UseVisualStyleBackColor = true;
            // 
            // btnSaveToProject
            // 
            resources.ApplyResources(this.btnSaveToProject, "btnSaveToProject");
            this.btnSaveToProject.Name = "btnSaveToProject";
            this.btnSaveToProject.UseVisualStyleBackColor = true;
            this.btnSaveToProject.Click += new System.EventHandler(this.btnSaveToProject_Click);
            // 
            // btnSaveToDisc
            // 
            resources.ApplyResources(this.btnSaveToDisc, "btnSaveToDisc");
            this.btnSaveToDisc.Name = "btnSaveToDisc";
            this.btnSaveToDisc.UseVisualStyleBackColor = true;
            this.btnSaveToDisc.Click += new System.EventHandler(this.btnSaveToDisc_Click);
            // 
            // la_ExportSaveAs
            // 
            resources.ApplyResources(this.la_ExportSaveAs, "la_ExportSaveAs");
            this.la_ExportSaveAs.Name = "la_ExportSaveAs";
            // 
            // laFileName
            // 
            resources.ApplyResources(this.laFileName, "laFileName");
            this.laFileName.Name = "laFileName";
            // 
            // edtName
            // 
            resources.ApplyResources(this.edtName, "edtName");
            this.edtName.Name = "edtName";
            // 
            // laDecimalMarker
            // 
            resources.ApplyResources(this.laDecimalMarker, "laDecimalMarker");
            this.laDecimalMarker.Name = "laDecimalMarker";
            // 
            // rgDecimalSeperator
            // 
            resources.ApplyResources(this.rgDecimalSeperator, "rgDecimalSeperator");
            this.rgDecimalSeperator.Name = "rgDecimalSeperator";
            this.rgDecimalSeperator.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                    new DevExpress.XtraEditors.Controls.RadioGroupItem(),
                    new DevExpress.XtraEditors.Controls.RadioGroupItem()});
            // 
            // ExportSaveAs
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rgDecimalSeperator);
            this.Controls.Add(this.laDecimalMarker);
            this.Controls.Add(this.edtName);
            this.Controls.Add(this.laFileName);
            this.Controls.Add(this.la_ExportSaveAs);
            this.Controls.Add(this.btnSaveToDisc);
            this.Controls.Add(this.btnSaveToProject);
            this.Controls.Add(this.cbOpenAfterExport);
            this.Name = "ExportSaveAs";
            ((System.ComponentModel.ISupportInitialize)(this.rgDecimalSeperator.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Starts true, so Dispose() does nothing for a control built only with the parameterless
        /// constructor. The full constructor clears it after subscribing to the culture event, and
        /// Dispose() sets it back so the unsubscribe runs at most once.
        /// </summary>
        private bool m_IsDisposed = true;
        private string m_szOutFile = string.Empty;
        /// <summary>
        /// Stored without leading dots, e.g. ".xlsx" is kept as "xlsx", so every use adds the dot
        /// itself.
        /// </summary>
        private string m_szExtension = string.Empty;

        public ExportSaveAs()
        {
            InitializeComponent();

            // Item 0 stands for the point and item 1 for the comma, matching
            // NumberDecimalSeperator.
            rgDecimalSeperator.Properties.Items[0].Description = ResWinComponents.laDecimalPoint;
            rgDecimalSeperator.Properties.Items[1].Description = ResWinComponents.laDecimalComma;
        }

        public ExportSaveAs(XtraForm objHost, string szDefaultName, string szFileExtension, string szDialogMessage, bool bShow2Disc, bool bShowOpenFile, bool bShowDecimalSeperator)
            : this()
        {
            m_szOutFile = szDefaultName + m_szExtension;
            m_objHost = objHost;
            m_szExtension = szFileExtension.TrimStart(new char[] { '.' });
            la_ExportSaveAs.Text = szDialogMessage;

            #region User Controls

            // A null host is allowed; the control then leaves the culture event only through an
            // explicit Dispose() call.
            if (objHost != null)
            {
                objHost.Disposed += new EventHandler(objHost_Disposed);
            }

            edtName.Text = m_szOutFile;
            cbOpenAfterExport.Checked = true;//open it after export by default
            btnSaveToDisc.Visible = bShow2Disc;
            cbOpenAfterExport.Visible = bShowOpenFile;

            laDecimalMarker.Visible = rgDecimalSeperator.Visible = bShowDecimalSeperator;

            // Preselects the comma when the current culture writes decimals with one; otherwise
            // NumberDecimalSeperator reports '.', because it returns that for every index except
            // 1.
            if (System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator == ",")
            {
                rgDecimalSeperator.SelectedIndex = 1;
            }

            #endregion

            // This is a global event, so its handler keeps the control reachable until Dispose()
            // removes it.
            ValdeFenAPI.GlobalAPI.Event_UICultureChanged += new Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);

            m_IsDisposed = false;

            // The save-to-project button is shown in every application version except CONTROL.
            if (ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenVersion != Config.ValdeFenVersion.CONTROL)
            {
                btnSaveToProject.Visible = true;
            }
            else
            {
                btnSaveToProject.Visible = false;
            }
        }



        public virtual void Dispose()
        {
            if (m_IsDisposed)
            {
                return;
            }

            // A new delegate for the same method and target removes the one added in the
            // constructor.
            ValdeFenAPI.GlobalAPI.Event_UICultureChanged -= new Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);

            base.Dispose();

            m_IsDisposed = true;
        }

        /// <summary>
        /// Disposes this control when its host form is disposed, which drops the culture
        /// subscription once m_szGetDestinationFile disposes its form.
        /// </summary>
        private void objHost_Disposed(object sender, EventArgs e)
        {
            this.Dispose();
        }

        /// <summary>
        /// Event recipient for Culture information. This is how the current Culture (language pack and CultureInfo) is distributed throughout all applications.
        /// </summary>
        private void GlobalAPI_Event_UICultureChanged(object cultureInfo, string szCulture)
        {
            // Reads the same resource keys the designer used, so the labels switch language
            // without rebuilding the control.
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager("ValdeFen.WinComponents.Message.ExportSaveAs", typeof(ExportSaveAs).Assembly);

            CultureInfo info = cultureInfo as CultureInfo;

            btnSaveToDisc.Text = resources.GetString("btnSaveToDisc.Text", info);
            btnSaveToProject.Text = resources.GetString("btnSaveToProject.Text", info);
            cbOpenAfterExport.Text = resources.GetString("cbOpenAfterExport.Text", info);
            laDecimalMarker.Text = resources.GetString("laDecimalMarker.Text"   , info);
            laFileName.Text = resources.GetString("laFileName.Text"             , info);

            resources.ReleaseAllResources();

            // The radio descriptions come from ResWinComponents rather than this control's
            // resources, so they are set separately.
            rgDecimalSeperator.Properties.Items[0].Description = ResWinComponents.laDecimalPoint;
            rgDecimalSeperator.Properties.Items[1].Description = ResWinComponents.laDecimalComma;
        }







        /// <summary>
        /// Closing the host ends the ShowDialog call in m_szGetDestinationFile; without a host the
        /// choice is only recorded.
        /// </summary>
        private void m_vClose()
        {
            if (m_objHost != null)
            {
                m_objHost.Close();
            }
        }

        private void btnSaveToProject_Click(object sender, EventArgs e)
        {
            m_szOutFile = edtName.Text;

            // Adds the extension only when it is missing: with extension "xlsx", "Report" becomes
            // "Report.xlsx" while "Report.xlsx" stays as it is.
            if (!m_szOutFile.EndsWith("." + m_szExtension))
            {
                m_szOutFile = string.Format("{0}.{1}", m_szOutFile, m_szExtension);
            }

            m_nInstruction = Instructions.SAVEPROJECT;
            m_vClose();
        }

        private void btnSaveToDisc_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog nSaveAsExcel = new SaveFileDialog();

                m_szOutFile = edtName.Text;

                nSaveAsExcel.InitialDirectory = ValdeFenAPI.GlobalAPI.AppSetting.AppDataPath;
                // Builds a single-entry filter from the extension, e.g. "xlsx (*.xlsx)| *.xlsx".
                nSaveAsExcel.Filter = string.Format("{0} (*.{0})| *.{0}", m_szExtension);
                nSaveAsExcel.InitialDirectory = ValdeFenAPI.GlobalAPI.AppSetting.AppDataPath;
                nSaveAsExcel.FileName = string.Format("{0}.{1}", m_szOutFile, m_szExtension);
                nSaveAsExcel.Title = ResWinComponents.laExportToExcel;

                // On cancel the host stays open and no instruction is recorded, so the user can
                // still choose another option.
                if (nSaveAsExcel.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    nSaveAsExcel.Dispose();
                    return;
                }

                // The dialog returns a full path, which replaces the bare name typed into edtName.
                m_szOutFile = nSaveAsExcel.FileName;
                m_nInstruction = Instructions.SAVEDISC;
                nSaveAsExcel.Reset();
                nSaveAsExcel.Dispose();
                m_vClose();
            }
            catch (System.Exception Caller)
            {
                // Any failure while preparing or showing the dialog is reported through the global
                // message API, and the host stays open.
                ValdeFenAPI.GlobalAPI.Notify_Message(this, new SysMessage(MsgLevel.Error, MsgCategory.query, MsgAccess.denied, ResMessages.erExcelExport, Caller));
            }

        }

        /// <summary>
        /// Hides the decimal separator choice and discards the separator result.
        /// </summary>
        public static string m_szGetDestinationFile(string szDefaultFileName, string szFileExtension, out Instructions nInst, out bool doOpenFile  ,string bInstructionMessage, bool bShow2Disc, bool bShowOpenFile)
        {
            char chDecimalSeperator;

            return m_szGetDestinationFile(szDefaultFileName, szFileExtension, out nInst, out doOpenFile, out chDecimalSeperator, bInstructionMessage, bShow2Disc, bShowOpenFile, false);
        }

        /// <summary>
        /// This routine returns the destination file for export requests (EXCEL, TXT etc.) via a dialog.
        /// </summary>
        /// <param name="szDefaultFileName">The proposed filename</param>
        /// <param name="szFileExtension">The proposed file extension</param>
        /// <param name="nInst">The resulting ValdeFen.WinComponents.Message.ExportSaveAs.Instructions instruction from the save request</param>
        /// <returns>The full path to the export file.</returns>
        public static string m_szGetDestinationFile(string szDefaultFileName, string szFileExtension, out Instructions nInst, out bool doOpenFile , out char chDecimalSeperator, string bInstructionMessage, bool bShow2Disc, bool bShowOpenFile, bool bShowDecimalSeperator)
        {
            nInst = Instructions.NONE;
            string szOut = string.Empty;
            XtraForm nForm = new XtraForm();
            ExportSaveAs objSaveAs = new ExportSaveAs(nForm, szDefaultFileName, szFileExtension, bInstructionMessage, bShow2Disc, bShowOpenFile, bShowDecimalSeperator);

            nForm.ClientSize = new System.Drawing.Size(objSaveAs.Size.Width, objSaveAs.Size.Height);
            nForm.Icon = BaseMenu.BaseComp.Menu.GetApplicationIcon();
            nForm.StartPosition = FormStartPosition.CenterScreen;
            nForm.Controls.Add(objSaveAs);
            // Blocks until a save button or the window's close ends the dialog; Close hides a
            // modally shown form rather than disposing it, so its controls can still be read.
            nForm.ShowDialog();

            // All results are read before nForm.Dispose(), because disposing the form also
            // disposes objSaveAs through objHost_Disposed, and OpenFile and NumberDecimalSeperator
            // read its controls.
            szOut = objSaveAs.FileName;
            nInst = objSaveAs.Instruction;
            doOpenFile = objSaveAs.OpenFile;
            chDecimalSeperator = objSaveAs.NumberDecimalSeperator;
            nForm.Dispose();

            return szOut;
        }

        public string FileName
        {
            get
            {
                return m_szOutFile;
            }
        }

        public Instructions Instruction
        {
            get
            {
                return m_nInstruction;
            }
        }

        public bool OpenFile
        {
            get
            {
                return this.cbOpenAfterExport.Checked;
            }
        }

        /// <summary>
        /// Returns ',' only when item 1 is selected; any other index, including no selection, gives
        /// '.'.
        /// </summary>
        public char NumberDecimalSeperator
        {
            get 
            {
                if (rgDecimalSeperator.SelectedIndex == 1)
                {
                    return ',';
                }

                return '.';
            }
        }
    }
}
