/*
 * A WinForms control lets the user pick a working measurement series and, optionally, a master
 * series for an interpolation calculation. Both drop-downs are filled from a shared
 * measurement-series dataset and are rebuilt whenever that dataset reports changed items. Each
 * user change is reported to the host as an undo event tagged with this instance's GUID, and
 * ProcessUndoRedo applies only actions that carry that same GUID. ConfigureUserControl restores
 * the choices from an Interpolation XML element, and m_vSaveConfig writes them back as properties
 * together with the GUID.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using ApplStructure = ValdeFen.ApplStructure;
using static ValdeFen.ApplStructure.ValdeFenAPI;
using ValdeFen.Common;
using Utilities = ValdeFen.Utilities;
using ValdeFen.Utils.UndoAction;
using ValdeFen.WinComponents;
using ValdeFen.WinComponents.Calculation;

namespace ValdeFen.WinComponents.Calculation
{
    public class UC_Interpolation : ClientControlBase, IHostControl, IClientControl
    {
        /// <summary>
        /// Receives undo events and Close requests; stays null when the parameterless constructor
        /// is used, which is why every use is null-checked.
        /// </summary>
        private IHostControl m_objHost;
        private XElement m_xConfig = null;
        /// <summary>
        /// Source of the series listed in both drop-downs; only the two-argument constructor sets
        /// it and subscribes to its change event.
        /// </summary>
        private Utilities.MSDataSet m_objMSDataSet;

        #region Constructor/Destructor

        /// <summary>
        /// Builds the child controls and a fresh instance ID, leaving host and dataset unset.
        /// </summary>
        public UC_Interpolation()
        {
            InitializeComponent();
            this.m_nID = Guid.NewGuid();
        }

        public UC_Interpolation(IHostControl objHost, Utilities.MSDataSet objMSDataSet)
        : this()
        {
            this.m_objHost = objHost;			// Get the reference to the application host.
            this.m_nID = Guid.NewGuid();				// Created a unique ID for this instance.
            this.m_objMSDataSet = objMSDataSet;
            // Keeps both drop-downs in step with series added to or removed from the dataset.
            this.m_objMSDataSet.Event_MSItemsChanged +=
                                    new ValdeFen.Utilities.Delegate_MSItemsChanged(m_objMSDataSet_Event_MSItemsChanged);
            // Passes empty text and -1, whereas the refresh path passes the current text and the
            // configure path passes a stored series ID.
            HydraulicCalcView.InitMSSelDropDown(m_objMSDataSet, this.ddMasterSeries, "", -1);
            HydraulicCalcView.InitMSSelDropDown(m_objMSDataSet, this.ddWorkingSeries, "", -1);
            // CheckedChanged fires only on a real change, so toggling guarantees the handler runs
            // at least once whatever the designer default, leaving the box unchecked and the
            // master label and drop-down disabled.
            cbUseMaster.Checked = true; cbUseMaster.Checked = false;

            ValdeFen.ApplStructure.ValdeFenAPI.GlobalAPI.Event_UICultureChanged +=
                new ValdeFen.ApplStructure.Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);

            m_IsDisposed = false;
        }

        /// <summary>
        /// Hides the inherited Dispose, so it runs only through this type or
        /// IClientControl.Dispose. The flag is set after base.Dispose, which makes later calls
        /// return at once.
        /// </summary>
        public new void Dispose()
        {
            if (m_IsDisposed) { return; }

            m_objMSDataSet.Event_MSItemsChanged -= m_objMSDataSet_Event_MSItemsChanged;
            ValdeFen.ApplStructure.ValdeFenAPI.GlobalAPI.Event_UICultureChanged -= GlobalAPI_Event_UICultureChanged;

            base.Dispose();

            m_IsDisposed = true;
        }

        #endregion

        #region Private event handlers

        /// <summary>
        /// Reloads the three localized texts from this control's own resource set. If the argument
        /// is not a CultureInfo, the cast gives null and ResourceManager falls back to the current
        /// UI culture.
        /// </summary>
        private void GlobalAPI_Event_UICultureChanged(object cultureInfo, string szCulture)
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(
                            "ValdeFen.WinComponents.Calculation.UC_Interpolation",
                            typeof(UC_Interpolation).Assembly);

            System.Globalization.CultureInfo culture = cultureInfo as System.Globalization.CultureInfo;

            cbUseMaster.Text = resources.GetString("cbUseMaster.Text", culture);
            laMasterSeries.Text = resources.GetString("laMasterSeries.Text", culture);
            laWorkingSeries.Text = resources.GetString("laWorkingSeries.Text", culture);

            // The manager is created on every call, so its cached resource sets are released
            // before it goes out of scope.
            resources.ReleaseAllResources();
        }

        #endregion

        #region Events from user interaction

        /// <summary>
        /// A checkbox toggle always flips the value, so the old value registered for undo is the
        /// negation of the new one, for example "False" then "True" when the box is ticked.
        /// </summary>
        private void cbUseMaster_CheckedChanged(object sender, EventArgs e)
        {
            this.laMasterSeries.Enabled = this.ddMasterSeries.Enabled = this.cbUseMaster.Checked;

            if (this.m_objHost != null && GlobalAPI.IsAllowUndoRegistration)
            {
                this.m_objHost.RegisterUndoEvent(UndoType.UC_Interpolation_UseMaster,
                                                    (!this.cbUseMaster.Checked).ToString(),
                                                    this.cbUseMaster.Checked.ToString(),
                                                    this.m_nID);
            }
        }

        /// <summary>
        /// EditValueChanging fires before the value is committed, so OldValue still holds the
        /// previous selection. The guard skips the first assignment from null and any change to the
        /// same text, so no empty undo steps are recorded.
        /// </summary>
        private void ddWorkingSeries_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (e.OldValue != null && e.NewValue != null && e.OldValue.ToString() != e.NewValue.ToString() &&
                m_objHost != null &&
                GlobalAPI.IsAllowUndoRegistration)
            {
                m_objHost.RegisterUndoEvent(UndoType.UC_Interpolation_WorkingSeries,
                                                    e.OldValue.ToString(),
                                                    e.NewValue.ToString(),
                                                    m_nID);
            }
        }

        /// <summary>
        /// Same rule as the working-series handler, but registers a master-series undo type.
        /// </summary>
        private void ddMasterSeries_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (e.OldValue != null && e.NewValue != null && e.OldValue.ToString() != e.NewValue.ToString() &&
                m_objHost != null &&
                GlobalAPI.IsAllowUndoRegistration)
            {
                m_objHost.RegisterUndoEvent(UndoType.UC_Interpolation_MasterSeries,
                                                    e.OldValue.ToString(),
                                                    e.NewValue.ToString(),
                                                    m_nID);
            }
        }

        #endregion

        #region Private methods

        private void m_vClose(DialogResult result)
        {
            if (this.m_objHost != null)
            {
                this.m_objHost.Close(result);
            }
        }

        /// <summary>
        /// Series IDs are found by using the drop-down text as a column name. When no series
        /// matches, that ID property is left out of the XML rather than written empty.
        /// </summary>
        private void m_vSaveConfig(XElement xCfg)
        {
            Config.AddXmlBoolProperty(xCfg, "UseMasterSeries", this.cbUseMaster.Checked);
            ApplStructure.MeasurementSeries objSeries = this.m_objMSDataSet.GetMeasurementSeriesByColumnName(ddMasterSeries.Text);
            if (objSeries != null)
            {
                Config.AddXmlStringProperty(xCfg, "MasterSeriesID", (objSeries != null) ? (objSeries.ID.ToString()) : "");
            }
            objSeries = this.m_objMSDataSet.GetMeasurementSeriesByColumnName(ddWorkingSeries.Text);
            if (objSeries != null)
            {
                Config.AddXmlStringProperty(xCfg, "WorkingSeriesID", (objSeries != null) ? (objSeries.ID.ToString()) : "");
            }

            // Storing the GUID lets ConfigureUserControl restore it, so undo actions recorded
            // before a reload still match this instance.
            Config.AddXmlStringProperty(xCfg, "ID", m_nID.ToString());
        }

        #endregion

        #region Events triggered from the M/S dataset

        /// <summary>
        /// Passes the current text back so the existing selections are kept after the lists are
        /// rebuilt.
        /// </summary>
        void m_objMSDataSet_Event_MSItemsChanged(object sender, Utilities.MSItemsChanged_EventArgs e)
        {
            HydraulicCalcView.InitMSSelDropDown(m_objMSDataSet, this.ddMasterSeries, this.ddMasterSeries.Text, -1);
            HydraulicCalcView.InitMSSelDropDown(m_objMSDataSet, this.ddWorkingSeries, this.ddWorkingSeries.Text, -1);
        }

        #endregion

        #region Implementation of interfaces (IHostControl/IClientControl)

        void IHostControl.Close(DialogResult result)
        {
            m_vClose(result);
        }

        void IHostControl.Save(object sender, object content)
        {
        }

        void IClientControl.Dispose()
        {
            Dispose();
        }

        /// <summary>
        /// Accepts only an element whose Type attribute equals Interpolation and throws otherwise.
        /// A missing Type attribute raises a null reference on .Value.
        /// </summary>
        void IClientControl.ConfigureUserControl(XElement xCfg)
        {
            if (xCfg.Attribute("Type").Value == Config.CalcMethods.Interpolation.ToString())
            {
                this.m_xConfig = xCfg;
                // The ID is restored first, so any undo events raised by the following assignments
                // carry the saved GUID.
                if (xCfg.Attribute("ID") != null) { this.m_nID = new Guid(xCfg.Attribute("ID").Value); }

                Int32 nMSID;

                nMSID = Config.GetInt32XMLProperty(xCfg, "MasterSeriesID");
                HydraulicCalcView.InitMSSelDropDown(m_objMSDataSet, this.ddMasterSeries, "", nMSID);

                nMSID = Config.GetInt32XMLProperty(xCfg, "WorkingSeriesID");
                HydraulicCalcView.InitMSSelDropDown(m_objMSDataSet, this.ddWorkingSeries, "", nMSID);

                if (xCfg.Attribute("UseMasterSeries") != null)
                {
                    // Setting Checked here raises CheckedChanged, which updates the enabled state
                    // and may register an undo event. Convert.ToBoolean throws FormatException on
                    // text other than true or false.
                    this.cbUseMaster.Checked = Convert.ToBoolean(xCfg.Attribute("UseMasterSeries").Value);
                }
                return;
            }
            else
            {
                throw new System.Exception(ResMessages.erCfgElem);
            }
        }

        void IClientControl.SaveUserControlConfig(XElement xCfg)
        {
            m_vSaveConfig(xCfg);
        }

        /// <summary>
        /// Each open calculation control receives every undo action, so actions whose container ID
        /// differs from this instance's GUID are ignored. The value to apply is read from the Value
        /// child element of xConfig.
        /// </summary>
        void IClientControl.ProcessUndoRedo(ValdeFen.Utils.UndoAction.UndoAction objUndoAction, System.Xml.Linq.XElement xConfig)
        {
            if (objUndoAction == null) { return; }
            if (objUndoAction.IDContainer.UCID != m_nID) { return; }

            Boolean bUseMasterSeries = false;

            switch (objUndoAction.Type)
            {
                case UndoType.UC_Interpolation_WorkingSeries:
                    // Selects the item by its text, which matches the OldValue or NewValue string
                    // recorded by the EditValueChanging handler.
                    this.ddWorkingSeries.SelectedItem = xConfig.Element("Value").Value;
                    break;

                case UndoType.UC_Interpolation_UseMaster:
                    // Boolean.Parse reads the "True" or "False" text produced by bool.ToString in
                    // the checkbox handler.
                    bUseMasterSeries = Boolean.Parse(xConfig.Element("Value").Value);
                    this.cbUseMaster.Checked = bUseMasterSeries;
                    break;

                case UndoType.UC_Interpolation_MasterSeries:
                    this.ddMasterSeries.SelectedItem = xConfig.Element("Value").Value;
                    break;

                default:
                    return;
            }
        }

        string IClientControl.GetParameterCheckMessage(System.Collections.Generic.List<ValdeFen.Common.Config.ValidationErrors> cnErrorTags, ApplStructure.NUnit objBaseUnit)
        {
            return string.Empty; // No limits implemented
        }

        int IClientControl.Width
        {
            get { return base.Width; }
        }

        int IClientControl.Height
        {
            get { return base.Height; }
        }

        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.ComboBoxEdit ddWorkingSeries;
        private System.Windows.Forms.Label laWorkingSeries;
        private System.Windows.Forms.Label laMasterSeries;
        private DevExpress.XtraEditors.ComboBoxEdit ddMasterSeries;
        private System.Windows.Forms.CheckBox cbUseMaster;

        /// <summary>
        /// Covers disposal through the container or base Component path, which does not go through
        /// the hiding Dispose. The handlers are detached only when a dataset was supplied.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (m_objMSDataSet != null))
            {
                m_objMSDataSet.Event_MSItemsChanged -= m_objMSDataSet_Event_MSItemsChanged;
                ValdeFen.ApplStructure.ValdeFenAPI.GlobalAPI.Event_UICultureChanged -= GlobalAPI_Event_UICultureChanged;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_Interpolation));
            this.ddWorkingSeries = new DevExpress.XtraEditors.ComboBoxEdit();
            this.laWorkingSeries = new System.Windows.Forms.Label();
            this.laMasterSeries = new System.Windows.Forms.Label();
            this.ddMasterSeries = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbUseMaster = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.ddWorkingSeries.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddMasterSeries.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ddWorkingSeries
            // 
            resources.ApplyResources(this.ddWorkingSeries, "ddWorkingSeries");
            this.ddWorkingSeries.Name = "ddWorkingSeries";
            this.ddWorkingSeries.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddWorkingSeries.Properties.Buttons"))))});
            this.ddWorkingSeries.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.ddWorkingSeries.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ddWorkingSeries_EditValueChanging);
            // 
            // laWorkingSeries
            // 
            resources.ApplyResources(this.laWorkingSeries, "laWorkingSeries");
            this.laWorkingSeries.Name = "laWorkingSeries";
            // 
            // laMasterSeries
            // 
            resources.ApplyResources(this.laMasterSeries, "laMasterSeries");
            this.laMasterSeries.Name = "laMasterSeries";
            // 
            // ddMasterSeries
            // 
            resources.ApplyResources(this.ddMasterSeries, "ddMasterSeries");
            this.ddMasterSeries.Name = "ddMasterSeries";
            this.ddMasterSeries.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddMasterSeries.Properties.Buttons"))))});
            this.ddMasterSeries.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.ddMasterSeries.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ddMasterSeries_EditValueChanging);
            // 
            // cbUseMaster
            // 
            resources.ApplyResources(this.cbUseMaster, "cbUseMaster");
            this.cbUseMaster.Name = "cbUseMaster";
            this.cbUseMaster.UseVisualStyleBackColor = true;
            this.cbUseMaster.CheckedChanged += new System.EventHandler(this.cbUseMaster_CheckedChanged);
            // 
            // UC_Interpolation
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbUseMaster);
            this.Controls.Add(this.ddMasterSeries);
            this.Controls.Add(this.laMasterSeries);
            this.Controls.Add(this.laWorkingSeries);
            this.Controls.Add(this.ddWorkingSeries);
            this.Name = "UC_Interpolation";
            ((System.ComponentModel.ISupportInitialize)(this.ddWorkingSeries.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddMasterSeries.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
