/*
 * Gathers the inputs for a partly filled rectangular channel (local level, local velocity,
 * absolute roughness and channel width) and keeps them in a geometry object that is shared with a
 * flow calculation method. The constructor builds the geometry from its default XML configuration,
 * links it to the calculation, and fills the editors from it. Each editor then follows the same
 * cycle. Enter saves the current geometry value in m_fDummy. Every change that parses is written
 * straight to the geometry and reported to the host. Leave puts the saved value back if the text
 * no longer parses. The host reaches the geometry, the calculation and the control's size through
 * the explicit IClientControl members.
 */
using System;
using System.Windows.Forms;

using ValdeFen.Utilities.StandardCalculations;

namespace ValdeFen.WinComponents.Calculation
{
    /// <summary>
    /// UserControl to aquire parameters and draw an image of a standard cross section
    /// for the partly filled rectangular cross section
    /// </summary>
    public partial class UC_PartlyRectChannel_NF : NF_ClientUC, IClientControl
    {
        /// <summary>
        /// Calculation method that works on m_objGeometry; it is exposed to the host as
        /// m_IStdCalculations.
        /// </summary>
        private Q_RectPartlyFilled_NF m_QMethod;
        /// <summary>
        /// Holds every edited parameter, in the same units as the editors except roughness, which
        /// is stored at one thousandth of the shown value.
        /// </summary>
        private G_RectPartlyFilled_NF m_objGeometry;


        public UC_PartlyRectChannel_NF(object objHost)
        {
            m_objHost = objHost;
            // m_objHost is set before this call so that the change handlers can find the host to
            // notify.
            InitializeComponent();

            // set the input masks
            edtLocalH.Properties.Mask.EditMask = Common.Config.GetNumEditMask();
            // All four editors take the same numeric mask from the shared configuration, which
            // replaces the mask loaded from resources.
            edtLocalV.Properties.Mask.EditMask = Common.Config.GetNumEditMask();
            edtRoughness.Properties.Mask.EditMask = Common.Config.GetNumEditMask();
            edtWidth.Properties.Mask.EditMask = Common.Config.GetNumEditMask();

            // set the validating eventhandlers
            this.edtLocalH.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(edt_InvalidValue); 
            this.edtLocalV.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(edt_InvalidValue); 
            this.edtWidth.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(edt_InvalidValue); 
            this.edtRoughness.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(edt_InvalidValue); 

            // init and link the standardcalculation methods for this geometrie
            m_QMethod = new Q_RectPartlyFilled_NF();
            m_objGeometry = new G_RectPartlyFilled_NF();
            // The geometry must be initialized before the method is linked to it and before
            // RefreshParameters reads its values.
            m_objGeometry.Initialize(G_RectPartlyFilled_NF.DefaultXMLConfig());
            m_QMethod.Initialize(m_objGeometry);
            
            // wire up the calculation
            m_IStdCalculations = m_QMethod;

            // Any EditValueChanged raised while the editors are filled writes the same value back.
            // For roughness, 0.0015 is shown as 1.5 and stored again as 1.5 / 1000 = 0.0015.
            RefreshParameters();
            
            la_LocalH.Text = Common.ResPropLabels.baLocalLevel;
            la_LocalV.Text = Common.ResPropLabels.baLocalVelocity;
            la_Roughness.Text = Common.ResPropLabels.baAbsRoughness;
            la_Width.Text = Common.ResPropLabels.baChannelWidth;
        }


        /// <summary>
        /// Removes the InvalidValue handlers added in the constructor; it is called through
        /// IClientControl.Dispose.
        /// </summary>
        private void m_Dispose()
        {
            // unregister the eventhandlers
            this.edtLocalH.InvalidValue -= new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(edt_InvalidValue);
            this.edtLocalV.InvalidValue -= new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(edt_InvalidValue);
            this.edtWidth.InvalidValue -= new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(edt_InvalidValue);
            this.edtRoughness.InvalidValue -= new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(edt_InvalidValue);
        }


        private void edtLocalV_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Parsing uses the current culture. Text that does not parse, or a null EditValue,
                // throws, and the catch below drops the change silently, so neither the geometry
                // nor the host sees it.
                double test = double.Parse(edtLocalV.EditValue.ToString());
                m_objGeometry.Velocity = test;

                // Host informieren
                if (m_objHost != null)
                {
                    ((IHostControl)m_objHost).OnParameterChanged();
                }
            }
            catch (Exception)
            {
            }
        }


        private void edtLocalH_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                double test = double.Parse(edtLocalH.EditValue.ToString());
                m_objGeometry.LocalHeight = test;

                // Host informieren
                if (m_objHost != null)
                {
                    ((IHostControl)m_objHost).OnParameterChanged();
                }
            }
            catch (Exception)
            {
            }
        }


        private void edtRoughness_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                double test = double.Parse(edtRoughness.EditValue.ToString());
                // The editor shows roughness scaled by 1000, so an input of 0.5 is stored as
                // 0.0005.
                m_objGeometry.AbsRoughness = test / 1000.0;

                // Host informieren
                if (m_objHost != null)
                {
                    ((IHostControl)m_objHost).OnParameterChanged();
                }
            }
            catch (Exception)
            {
            }
        }


        private void edtWidth_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                double test = double.Parse(edtWidth.EditValue.ToString());
                m_objGeometry.Width = test;

                // Host informieren
                if (m_objHost != null)
                {
                    ((IHostControl)m_objHost).OnParameterChanged();
                }
            }
            catch (Exception)
            {
            }
        }


        // gets the old value before editing
        private void edtLocalV_Enter(object sender, EventArgs e)
        {
            // m_fDummy is a single field shared by all four editors. It is only valid for the
            // editor that currently has focus. NaN marks that there was no geometry, so Leave has
            // nothing to restore.
            if (m_objGeometry != null) m_fDummy = m_objGeometry.Velocity; else m_fDummy = double.NaN;
        }
        

        // gets the old value before editing
        private void edtLocalH_Enter(object sender, EventArgs e)
        {
            if (m_objGeometry != null) m_fDummy = m_objGeometry.LocalHeight; else m_fDummy = double.NaN;
        }


        // gets the old value before editing
        private void edtRoughness_Enter(object sender, EventArgs e)
        {
            if (m_objGeometry != null) m_fDummy = m_objGeometry.AbsRoughness; else m_fDummy = double.NaN;
        }
        

        // gets the old value before editing
        private void edtWidth_Enter(object sender, EventArgs e)
        {
            if (m_objGeometry != null) m_fDummy = m_objGeometry.Width; else m_fDummy = double.NaN;
        }


        // on leaving the control, if invalid -> take back the old value
        private void edtLocalV_Leave(object sender, EventArgs e)
        {
            try
            {
                // The parse is only a test. If it fails, the editor gets back the value saved on
                // Enter, and setting it raises EditValueChanged again with a parsable value.
                double test = double.Parse(edtLocalV.EditValue.ToString());
            }
            catch (Exception)
            {
                if (!double.IsNaN(m_fDummy))
                {
                    edtLocalV.EditValue = m_fDummy;
                }
            }
        }


        // on leaving the control, if invalid -> take back the old value
        private void edtLocalH_Leave(object sender, EventArgs e)
        {
            try
            {
                double test = double.Parse(edtLocalH.EditValue.ToString());
            }
            catch (Exception)
            {
                if (!double.IsNaN(m_fDummy))
                {
                    edtLocalH.EditValue = m_fDummy;
                }
            }
        }


        // on leaving the control, if invalid -> take back the old value
        private void edtRoughness_Leave(object sender, EventArgs e)
        {
            try
            {
                double test = double.Parse(edtRoughness.EditValue.ToString()); // old value had to be mul. by 1000
            }
            catch (Exception)
            {
                if (!double.IsNaN(m_fDummy))
                {
                    // m_fDummy was saved at geometry scale, so it is multiplied by 1000 again. A
                    // saved 0.0015 restores the shown value 1.5.
                    edtRoughness.EditValue = m_fDummy * 1000.0;
                }
            }
        }
        

        // on leaving the control, if invalid -> take back the old value
        private void edtWidth_Leave(object sender, EventArgs e)
        {
            try
            {
                double test = double.Parse(edtWidth.EditValue.ToString()); 
            }
            catch (Exception)
            {
                if (!double.IsNaN(m_fDummy))
                {
                    edtWidth.EditValue = m_fDummy;
                }
            }
        }


        /// <summary>
        /// Copies the geometry into the editors and converts roughness back to display scale. The
        /// host can call it through IClientControl after changing the geometry.
        /// </summary>
        private void RefreshParameters()
        {
            edtLocalH.EditValue = m_objGeometry.LocalHeight;
            edtLocalV.EditValue = m_objGeometry.Velocity;
            edtWidth.EditValue = m_objGeometry.Width;
            edtRoughness.EditValue = m_objGeometry.AbsRoughness * 1000.0;
        }

        #region IClientControl Member

        void IClientControl.Dispose()
        {
            m_Dispose();
        }

        void IClientControl.RefreshParameters()
        {
            RefreshParameters();
        }

        /// <summary>
        /// Returns the same object the calculation was initialized with, so changes made through
        /// this property are seen by the calculation.
        /// </summary>
        IStdProfiles IClientControl.Geometry
        {
            get { return m_objGeometry; }
        }

        IStdCalculations IClientControl.Calculation
        {
            get { return m_IStdCalculations; }
        }

        /// <summary>
        /// Explicit implementation that passes the host the control's current pixel size.
        /// </summary>
        int IClientControl.Width
        {
            get { return this.Width; }
        }

        int IClientControl.Height
        {
            get { return this.Height; }
        }
        #endregion
    }
}
