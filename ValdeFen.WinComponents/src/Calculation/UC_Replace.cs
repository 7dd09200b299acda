/*
 * Edits the settings of the replace method: a working series chosen from the dataset's measurement
 * series, the value to look for and its substitute. The control subscribes to the dataset's
 * items-changed event so the series dropdown is refilled without losing the current choice. Its
 * Dispose detaches that handler at most once. Settings are read from an XElement in
 * ConfigureUserControl and written back in SaveUserControlConfig, together with an ID that
 * identifies the control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Linq;
using ValdeFen.Common;
using ValdeFen.ApplStructure;
using ValdeFen.Utilities;
using ValdeFen.Utils.XMLFunctions;

namespace ValdeFen.WinComponents.Calculation
{
    /// <summary>
    /// Method control of the replacement (M_Replace): in the working series every value equal to
    /// "replace what" is replaced by "replace with"
    /// </summary>
    public class UC_Replace : ClientControlBase, IClientControl
    {
        private IHostControl m_objHost;
        private MSDataSet m_objMSDataSet;

        private Label laWorkingSeries;
        private Label laReplaceWhat;
        private Label laReplaceWith;
        private DevExpress.XtraEditors.ComboBoxEdit ddWorkingSeries;
        private DevExpress.XtraEditors.TextEdit edtReplaceWhat;
        private DevExpress.XtraEditors.TextEdit edtReplaceWith;

        #region constructor
        public UC_Replace(IHostControl objHost, MSDataSet objMSDataSet)
        {
            InitializeComponent();
            m_objHost = objHost;
            // Each instance starts with a new ID; ConfigureUserControl replaces it when the
            // configuration carries one.
            m_nID = Guid.NewGuid();
            m_objMSDataSet = objMSDataSet;
            m_objMSDataSet.Event_MSItemsChanged += new Delegate_MSItemsChanged(m_objMSDataSet_Event_MSItemsChanged);
            HydraulicCalcView.InitMSSelDropDown(m_objMSDataSet, ddWorkingSeries, "", -1);
            m_IsDisposed = false;
        }

        /// <summary>
        /// Free up and deattach from events
        /// </summary>
        public new void Dispose()
        {
            if (m_IsDisposed)
                return;
            // Removing with a new delegate works because delegates compare equal when target and
            // method match.
            m_objMSDataSet.Event_MSItemsChanged -= new Delegate_MSItemsChanged(m_objMSDataSet_Event_MSItemsChanged);
            base.Dispose();
            m_IsDisposed = true;
        }
        #endregion

        private void m_objMSDataSet_Event_MSItemsChanged(object sender, MSItemsChanged_EventArgs e)
        {
            // Passing the current text keeps the selected series after the list is rebuilt.
            HydraulicCalcView.InitMSSelDropDown(m_objMSDataSet, ddWorkingSeries, ddWorkingSeries.Text, -1);
        }

        #region IClientControl Implementation
        void IClientControl.Dispose()
        {
            // The explicit interface member routes to the hiding Dispose; a call through a
            // base-class reference would not reach it.
            Dispose();
        }

        /// <summary>
        /// Init the Configuration of this Control
        /// </summary>
        void IClientControl.ConfigureUserControl(XElement xCfg)
        {
            // The configuration must carry a Type attribute; a missing one makes Attribute return
            // null and reading Value throws.
            if (xCfg.Attribute("Type").Value != Config.CalcMethods.Replace.ToString())
                throw new Exception(ResMessages.erCfgElem);

            if (xCfg.Attribute("ID") != null)
                m_nID = new Guid(xCfg.Attribute("ID").Value);
            // The stored working-series ID selects the series, with an empty preselected text.
            HydraulicCalcView.InitMSSelDropDown(m_objMSDataSet, ddWorkingSeries, "", Config.GetInt32XMLProperty(xCfg, XMLNames.ConfigFlagWorkingSeriesID));
            edtReplaceWhat.Text = Config.GetStringXMLProperty(xCfg, "ReplaceWhat");
            edtReplaceWith.Text = Config.GetStringXMLProperty(xCfg, "ReplaceWith");
        }

        void IClientControl.SaveUserControlConfig(XElement xCfg)
        {
            // The series is looked up by the combo's text as column name; if none matches, no
            // series ID is saved.
            MeasurementSeries objMS = m_objMSDataSet.GetMeasurementSeriesByColumnName(ddWorkingSeries.Text);
            if (objMS != null)
                Config.AddXmlStringProperty(xCfg, XMLNames.ConfigFlagWorkingSeriesID, objMS.ID.ToString());
            // Both entries are parsed to double on save, although ConfigureUserControl loads them
            // back as strings.
            Config.AddXmlDoubleProperty(xCfg, "ReplaceWhat", Config.ToDouble(edtReplaceWhat.Text));
            Config.AddXmlDoubleProperty(xCfg, "ReplaceWith", Config.ToDouble(edtReplaceWith.Text));
            Config.AddXmlStringProperty(xCfg, "ID", m_nID.ToString());
        }
        #endregion

        private void InitializeComponent()
        {
            this.laWorkingSeries = new Label();
            this.laReplaceWhat = new Label();
            this.laReplaceWith = new Label();
            this.ddWorkingSeries = new DevExpress.XtraEditors.ComboBoxEdit();
            this.edtReplaceWhat = new DevExpress.XtraEditors.TextEdit();
            this.edtReplaceWith = new DevExpress.XtraEditors.TextEdit();
            this.SuspendLayout();
            this.laWorkingSeries.Location = new Point(3, 6);
            this.laReplaceWhat.Location = new Point(3, 34);
            this.laReplaceWith.Location = new Point(3, 62);
            this.laWorkingSeries.AutoSize = this.laReplaceWhat.AutoSize = this.laReplaceWith.AutoSize = true;
            this.laWorkingSeries.Text = ResWinComponents.laWorking;
            this.laReplaceWhat.Text = ResWinComponents.laReplace;
            this.laReplaceWith.Text = "->";
            this.ddWorkingSeries.Location = new Point(120, 3);
            this.edtReplaceWhat.Location = new Point(120, 31);
            this.edtReplaceWith.Location = new Point(120, 59);
            this.ddWorkingSeries.Size = this.edtReplaceWhat.Size = this.edtReplaceWith.Size = new Size(160, 20);
            this.ddWorkingSeries.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.Controls.Add(this.laWorkingSeries);
            this.Controls.Add(this.laReplaceWhat);
            this.Controls.Add(this.laReplaceWith);
            this.Controls.Add(this.ddWorkingSeries);
            this.Controls.Add(this.edtReplaceWhat);
            this.Controls.Add(this.edtReplaceWith);
            this.Name = "UC_Replace";
            this.Size = new Size(290, 90);
            this.ResumeLayout(false);
        }
    }
}
