/*
 * A user control, placed on a host form, that lets the user pick one of two import kinds from a
 * two-item radio group and closes that form when the start button is clicked. Each selection
 * change maps the radio index to a Config.ImportFileType and stores it in m_nImportType, which
 * ImportType exposes. The constructor expects the host to be an XtraForm, because the start button
 * closes the host through that reference.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using ValdeFen.Common;
using static ValdeFen.ApplStructure.ValdeFenAPI;
using LumenWorks.Framework.IO.Csv;

namespace ValdeFen.WinComponents.ASCI_Import_Export
{
    public class SelectFileType : DevExpress.XtraEditors.XtraUserControl
    {
        #region Public Class Member
        
        /// <summary>
        /// Chosen import kind. Only the selection handler writes it. Until the first selection
        /// change it keeps the enum's default value.
        /// </summary>
        public Config.ImportFileType m_nImportType;
        
        #endregion

        #region Class Member
        
        private System.ComponentModel.Container components = null;
        private RadioGroup rbgTypeSelection;
        /// <summary>
        /// Form that btnStart closes. It is null when the constructor argument is not an XtraForm,
        /// and then a click on the start button throws.
        /// </summary>
        private DevExpress.XtraEditors.XtraForm m_objHost;
        private DevExpress.XtraEditors.SimpleButton btnStart;
        
        #endregion

        #region Constructor and Dispose

        public SelectFileType(Object objHost)
        {
            this.m_objHost = objHost as DevExpress.XtraEditors.XtraForm;
            InitializeComponent();
            // The item texts can only be replaced after InitializeComponent has added the two
            // items. Index 0 is measurement data and index 1 is rain data, matching the switch in
            // the selection handler.
            this.rbgTypeSelection.Properties.Items[0].Description = ResWinComponents.laMeasurementData;
            this.rbgTypeSelection.Properties.Items[1].Description = ResWinComponents.laRainData;
        }
        #endregion
        
        #region Public Methods
        public Config.ImportFileType ImportType
        {
            get { return this.m_nImportType; }
        }
        #endregion
       
        #region Event Handling

        private void radioGroup1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Maps the radio index to the import kind. Index 1 gives RainFile. Index 0, -1 (no
                // item selected) and any other index give MeasurementFile.
                switch (this.rbgTypeSelection.SelectedIndex)
                {
                    case 0:
                        this.m_nImportType = Config.ImportFileType.MeasurementFile;
                        break;
                    case 1:
                        this.m_nImportType = Config.ImportFileType.RainFile;
                        break;
                    default:
                        this.m_nImportType = Config.ImportFileType.MeasurementFile;
                        break;
                }
            }
            catch
            {
            }
        }
        
        /// <summary>
        /// Closes the host form.
        /// </summary>
        /// <param name="sender">The invoking control.</param>
        /// <param name="e">A <see cref="EventArgs"/> instance.</param>
        private void btnStart_Click(object sender, System.EventArgs e)
        {
            // Closing the host is how the selection step ends. The chosen kind stays in
            // m_nImportType on this instance and can be read through ImportType afterwards.
            this.m_objHost.Close();
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectFileType));
            this.rbgTypeSelection = new DevExpress.XtraEditors.RadioGroup();
            this.btnStart = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.rbgTypeSelection.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // rbgTypeSelection
            // 
            resources.ApplyResources(this.rbgTypeSelection, "rbgTypeSelection");
            this.rbgTypeSelection.Name = "rbgTypeSelection";
            this.rbgTypeSelection.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rbgTypeSelection.Properties.Items")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rbgTypeSelection.Properties.Items1"))});
            this.rbgTypeSelection.SelectedIndexChanged += new System.EventHandler(this.radioGroup1_SelectedIndexChanged);
            // 
            // btnStart
            // 
            resources.ApplyResources(this.btnStart, "btnStart");
            this.btnStart.Name = "btnStart";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // SelectFileType
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.rbgTypeSelection);
            this.Name = "SelectFileType";
            ((System.ComponentModel.ISupportInitialize)(this.rbgTypeSelection.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
