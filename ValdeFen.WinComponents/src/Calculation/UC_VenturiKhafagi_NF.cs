/*
 * Edits the two dimensions of the Khafagi Venturi flume, contraction width and cheek height, on a
 * geometry started from its default XML configuration and handed to the calculation object.
 * UnitInitialization gets each field's unit object from ControlConfig, keyed by the fixed GUID and
 * control name, and hooks the edit handlers. Each handler copies the field's base value into the
 * geometry and notifies the host if there is one. RefreshParameters copies the geometry back into
 * both fields. In HC mode both fields are disabled.
 */
using System;
using System.Drawing;

using ValdeFen.Utilities.StandardCalculations;
using ValdeFen.ApplStructure;
using ValdeFen.Common;

namespace ValdeFen.WinComponents.Calculation
{
    /// <summary>
    /// Geometry control of the Venturi flume after Khafagi (contraction width, cheek height)
    /// </summary>
    public class UC_VenturiKhafagi_NF : NF_ClientUC, IClientControl, IHostControl
    {
        #region PrivateVariables
        /// <summary>
        /// Constant key for ControlConfig, the same for every instance.
        /// </summary>
        private Guid m_nID = new Guid("5B0A3E57-2F8C-4F0E-9D27-6C1E4B8A9D31");
        private Q_VenturiKhafagi_NF m_QMethod;
        private G_VenturiKhafagi_NF m_objGeometry;

        /// <summary>
        /// Unit objects handed to the fields; the handlers read the fields' BaseValue rather than
        /// these.
        /// </summary>
        private NUnit m_objHeight;
        private NUnit m_objContractionWidth;

        private DevExpress.XtraEditors.LabelControl la_ContractionB;
        private DevExpress.XtraEditors.LabelControl la_MaxHeight;
        private System.Windows.Forms.PictureBox pictureBox1;
        private ValdeFen.WinComponents.Units.UC_NUnit UC_Height;
        private ValdeFen.WinComponents.Units.UC_NUnit UC_ContractionWidth;
        #endregion

        #region Constructor
        public UC_VenturiKhafagi_NF(object objHost, bool bIsHC)
        {
            m_objHost = objHost;
            InitializeComponent();
            m_QMethod = new Q_VenturiKhafagi_NF();
            m_objGeometry = new G_VenturiKhafagi_NF();
            // Defaults are loaded before the calculation is initialised with the geometry and
            // before RefreshParameters shows the values.
            m_objGeometry.Initialize(G_VenturiKhafagi_NF.DefaultXMLConfig());
            m_QMethod.Initialize(m_objGeometry);
            m_IStdCalculations = m_QMethod;
            // Fields must be initialised with their unit objects before RefreshParameters sets
            // their base values.
            UnitInitialization();
            RefreshParameters();
            pictureBox1.Image = ((IStdProfiles)m_objGeometry).GeometryImage;

            la_ContractionB.Text = ResPropLabels.baContractionWidth;
            la_MaxHeight.Text = ResPropLabels.baCheekHeight;
            UC_ContractionWidth.Enabled = UC_Height.Enabled = !bIsHC;
        }
        #endregion

        #region Functions
        private void edtMaxHeight_EditValueChanged(object sender, EventArgs e)
        {
            // The field's value arrives in the base unit, so the geometry is independent of the
            // displayed unit.
            m_objGeometry.MaxHeight = UC_Height.BaseValue;
            // The host is optional; edits reach the geometry either way.
            if (m_objHost != null)
                ((IHostControl)m_objHost).OnParameterChanged();
        }

        private void edtContractionB_EditValueChanged(object sender, EventArgs e)
        {
            m_objGeometry.ContractionWidth = UC_ContractionWidth.BaseValue;
            if (m_objHost != null)
                ((IHostControl)m_objHost).OnParameterChanged();
        }

        private void RefreshParameters()
        {
            UC_ContractionWidth.BaseValue = m_objGeometry.ContractionWidth;
            UC_Height.BaseValue = m_objGeometry.MaxHeight;
        }

        private void UnitInitialization()
        {
            // The changed flag returned by ControlConfig is ignored.
            bool bControl;

            // The contraction width's unit object is read from or created by ControlConfig before
            // the field is bound to it.
            m_objContractionWidth = ControlConfig(m_nID, m_objContractionWidth, Config.CalcControlNames.ContractionWidth.ToString(), Config.UnitCategories.Length, out bControl);
            UC_ContractionWidth.Initialize(m_objContractionWidth);
            // The handler is attached after Initialize, so binding the unit object itself does not
            // call it.
            UC_ContractionWidth.EventEditValueChanged += new Units.Delegate_EditValueChanged(edtContractionB_EditValueChanged);

            m_objHeight = ControlConfig(m_nID, m_objHeight, Config.CalcControlNames.MaxHeight.ToString(), Config.UnitCategories.Length, out bControl);
            UC_Height.Initialize(m_objHeight);
            UC_Height.EventEditValueChanged += new Units.Delegate_EditValueChanged(edtMaxHeight_EditValueChanged);
        }
        #endregion

        #region IClientControl
        void IClientControl.RefreshParameters()
        {
            RefreshParameters();
        }

        IStdProfiles IClientControl.Geometry
        {
            get { return m_objGeometry; }
        }

        IStdCalculations IClientControl.Calculation
        {
            get { return m_IStdCalculations; }
        }
        #endregion

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.la_ContractionB = new DevExpress.XtraEditors.LabelControl();
            this.la_MaxHeight = new DevExpress.XtraEditors.LabelControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.UC_Height = new ValdeFen.WinComponents.Units.UC_NUnit();
            this.UC_ContractionWidth = new ValdeFen.WinComponents.Units.UC_NUnit();
            this.SuspendLayout();
            this.la_ContractionB.Location = new Point(3, 9);
            this.la_MaxHeight.Location = new Point(3, 37);
            this.UC_ContractionWidth.Location = new Point(160, 3);
            this.UC_ContractionWidth.Size = new Size(180, 24);
            this.UC_Height.Location = new Point(160, 31);
            this.UC_Height.Size = new Size(180, 24);
            this.pictureBox1.Location = new Point(3, 62);
            this.pictureBox1.Size = new Size(337, 170);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.Controls.Add(this.UC_ContractionWidth);
            this.Controls.Add(this.UC_Height);
            this.Controls.Add(this.la_ContractionB);
            this.Controls.Add(this.la_MaxHeight);
            this.Controls.Add(this.pictureBox1);
            this.Name = "UC_VenturiKhafagi_NF";
            this.Size = new Size(345, 236);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
