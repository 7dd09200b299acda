/*
 * Handles the view's Froude/Reynolds chart button and its save buttons, and keeps the active
 * geometry's validation range in step with the level and velocity editors. The chart handler reads
 * the result grid's table, finds the level at which the Re and Froude columns reach their
 * configured thresholds, and shows both levels as a percentage of the profile's HMax in a modal
 * bar-graph form. Each save handler collects a name, a description and a target (a geometry
 * container or a measurement point) in a modal CreateGeoContainer dialog. It stores a GeoConfig
 * and a FlowResult in fields and then calls SaveConfiguration, which switches on m_nResult to
 * decide where to write. When the save goes ahead, the host form, if it is an XtraForm, is closed
 * with DialogResult.OK.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using ValdeFen.WinComponents.Graphic;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid.Columns;

using ValdeFen.Common;
using ValdeFen.ApplStructure;

using ValdeFen.Utils;
using ValdeFen.Utilities;
using ValdeFen.Utilities.Geometries;
using ValdeFen.Utilities.StandardCalculations;

using BaseComp = ValdeFen.WinComponents.BaseMenu.BaseComp;
using ValdeFen.WinComponents.CreateItem;
using ValdeFen.WinComponents.Units;

namespace ValdeFen.WinComponents.Calculation
{
    public partial class PelraToCalcView : DevExpress.XtraEditors.XtraUserControl,IHostControl
    {
        #region Flow Events

        /// <summary>
        /// Finds the water level at which the Reynolds number reaches its threshold, and the level
        /// at which the Froude number reaches its threshold, then shows both as a bar graph. Both
        /// searches work the same way. They first pick the closest grid row. If that row is more
        /// than 10% off, they scan levels finely between its neighbours.
        /// </summary>
        private void btnFroude_Click(object sender, EventArgs e)
        {
            
            // Geometry of the currently selected profile; its hydraulic radius feeds the fine scan
            // and its HMax scales the plotted percentages.
            IStdProfiles Profile = (m_cobjUCGeo[m_nActiveGeometry] as IClientControl).Geometry;
            // OV only serves as a holder whose BaseValue receives each velocity computed during
            // the scan.
            NUnit OV = new NUnit(m_objCalcV.CurrentConfigurationAsXML());
            DataTable result_table = this.gcCalcResult.DataSource as DataTable;

            // Nothing to plot until a calculation has filled the grid with a DataTable.
            if (result_table == null) return;
            
            // Both levels start as NaN and stay NaN when the table never crosses the threshold, so
            // the graph then receives NaN percentages.
            double h_froude = double.NaN;
            double h_re = double.NaN;

            // re_lt means every row lies above the threshold and re_rt means every row lies below
            // it; in either case the threshold falls outside the calculated range and no search is
            // made. Each cell is parsed from its string through Config.ToMeasurementValue.
            bool re_lt = result_table.AsEnumerable().Select(i => Config.ToMeasurementValue(i.Field<string>(Config.PelraToResultColNames.Re.ToString()), "")).Min() > Config.ReynoldsThreshold;
            bool re_rt = result_table.AsEnumerable().Select(i => Config.ToMeasurementValue(i.Field<string>(Config.PelraToResultColNames.Re.ToString()), "")).Max() < Config.ReynoldsThreshold;
            if (!(re_lt || re_rt))
            {   
                double val = double.MaxValue;
                int val_index =-1;

                for (int i = 0; i < result_table.Rows.Count; i++)
                {
                    DataRow row = result_table.Rows[i];
                    double prevalue = Config.ToMeasurementValue((string)row[Config.PelraToResultColNames.Re.ToString()], "");
                    // Keeps the row with the smallest absolute distance to the threshold; because
                    // the comparison is strict, the first of equally close rows wins. Example:
                    // with a threshold of 2000 and Re cells 1500, 1900, 2500, the distances are
                    // 500, 100 and 500, so row 1 is chosen and h_re takes its level.
                    if (Math.Abs(prevalue - Config.ReynoldsThreshold) < val)
                    {
                        val = Math.Abs(prevalue - Config.ReynoldsThreshold);
                        h_re = Config.ToMeasurementValue(row[Config.PelraToResultColNames.Level.ToString()].ToString(), "");
                        val_index = i;
                    }
                }
 
                // A relative distance above 10% means the grid is too coarse near the threshold;
                // in the example above 100 / 2000 = 5%, so the row's level is used as it is.
                if (Math.Abs(val / Config.ReynoldsThreshold) > 0.1)
                {
                    double h_btm =0;
                    // The scan runs from the previous row's level to the next row's level, clamped
                    // to the chosen row itself at the first and last rows.
                    if (val_index > 0)
                    {
                        h_btm = Config.ToMeasurementValue(result_table.Rows[val_index - 1][Config.PelraToResultColNames.Level.ToString()].ToString(), "");
                    }
                    else
                    {
                        h_btm = Config.ToMeasurementValue(result_table.Rows[val_index][Config.PelraToResultColNames.Level.ToString()].ToString(), "");
                    }

                    double h_top;
                    if (val_index == result_table.Rows.Count - 1)
                    {
                        h_top = Config.ToMeasurementValue(result_table.Rows[val_index][Config.PelraToResultColNames.Level.ToString()].ToString(), "");
                    }
                    else
                    {
                        h_top = Config.ToMeasurementValue(result_table.Rows[val_index + 1][Config.PelraToResultColNames.Level.ToString()].ToString(), "");
                    }
                    // Steps through levels in increments of 0.0001 and stops at the first level
                    // whose Reynolds number is within 10% of the threshold; if none is, h_re keeps
                    // the closest row's level. The velocity at each level comes from the decline,
                    // roughness and profile.
                    for (double i = h_btm; i <= h_top; i = i + 0.0001)
                    {   
                        OV.BaseValue = StandardCalculation.GetVelocity(i, this.UC_CalcDecline.BaseValue, this.UC_CalcRougness.BaseValue, Profile);

                        // Reynolds uses four times the hydraulic radius, the hydraulic diameter,
                        // as the characteristic length, together with the viscosity from the
                        // viscosity editor.
                        if (Math.Abs(((StandardCalculation.GetReynolds(4d * Profile.GetHydraulicR(i), OV.BaseValue, this.UC_Viscosity.UC_Unit.BaseValue) - Config.ReynoldsThreshold) / Config.ReynoldsThreshold)) < 0.1)
                        {
                            h_re = i;
                            break;
                        }
                    }
                }
                
            }


            // The same search as for Reynolds, repeated for the Froude column and threshold, with
            // the result written to h_froude.
            bool lt = result_table.AsEnumerable().Select(i => Config.ToMeasurementValue(i.Field<string>(Config.PelraToResultColNames.Froude.ToString()), "")).Min() > Config.FroudeThreshold;
            bool rt = result_table.AsEnumerable().Select(i => Config.ToMeasurementValue(i.Field<string>(Config.PelraToResultColNames.Froude.ToString()), "")).Max()<Config.FroudeThreshold;
            if (!(lt||rt))
            {
                double val = double.MaxValue;
                int val_index = -1;

                for (int i = 0; i < result_table.Rows.Count; i++)
                {
                    DataRow row = result_table.Rows[i];
                    double prevalue = Config.ToMeasurementValue((string)row[Config.PelraToResultColNames.Froude.ToString()], "");
                    if (Math.Abs(prevalue - Config.FroudeThreshold) < val)
                    {
                        val = Math.Abs(prevalue - Config.FroudeThreshold);
                        h_froude = Config.ToMeasurementValue(row[Config.PelraToResultColNames.Level.ToString()].ToString(),"");
                        val_index =i;
                    }
                }
                
                if (Math.Abs(val / Config.FroudeThreshold) > 0.1)
                {
                    double h_btm = 0;
                    if (val_index > 0)
                    {
                        h_btm = Config.ToMeasurementValue(result_table.Rows[val_index - 1][Config.PelraToResultColNames.Level.ToString()].ToString(), "");
                    }
                    else
                    {
                        h_btm = Config.ToMeasurementValue(result_table.Rows[val_index][Config.PelraToResultColNames.Level.ToString()].ToString(), "");
                    }

                    double h_top;
                    if (val_index == result_table.Rows.Count-1)
                    {
                        h_top = Config.ToMeasurementValue(result_table.Rows[val_index][Config.PelraToResultColNames.Level.ToString()].ToString(), "");
                    }
                    else
                    {
                        h_top = Config.ToMeasurementValue(result_table.Rows[val_index+1][Config.PelraToResultColNames.Level.ToString()].ToString(), "");
                    }
                    for (double i = h_btm; i <= h_top; i=i+0.0001)
                    {
                        

                        OV.BaseValue = StandardCalculation.GetVelocity(i, this.UC_CalcDecline.BaseValue, this.UC_CalcRougness.BaseValue, Profile);

                        // Froude uses the same hydraulic diameter and scanned velocity; no
                        // viscosity is involved.
                        if (Math.Abs((StandardCalculation.GetFroude(4d * Profile.GetHydraulicR(i),OV.BaseValue) - Config.FroudeThreshold)/Config.FroudeThreshold) <0.1)
                        {
                            h_froude = i;
                            break;
                        }
                    }
                }
            }
             
            
            // A fixed, non-resizable dialog that is later sized to fit the bar graph control.
            XtraForm frmPlot = new XtraForm() { Text = ResWinComponents.dpXYPlot };
            frmPlot.FormBorderStyle = FormBorderStyle.FixedDialog;
            frmPlot.MaximizeBox = frmPlot.MinimizeBox = false;   

            // Each series is a pair of one-element arrays: the first holds the level as a
            // percentage of HMax, the second a fixed 100.
            double[][] froude_vals = new double[2][]{ new double[1], new double[1] };
            double[][] re_vals = new double[2][] { new double[1], new double[1] };
            
            // Example: h_froude = 0.3 and HMax = 1.2 give 0.3 / 1.2 * 100 = 25.
            froude_vals[0][0] = h_froude / Profile.HMax * 100;
            froude_vals[1][0] = 100;
            
            re_vals[0][0] = h_re / Profile.HMax * 100;
            
            re_vals[1][0] = 100;
            UC_PelraToBarGraph barGraph = new UC_PelraToBarGraph(froude_vals,re_vals);

            frmPlot.ClientSize = new System.Drawing.Size(barGraph.Size.Width,barGraph.Size.Height);

            frmPlot.Icon = BaseComp.Menu.GetApplicationIcon();
            frmPlot.Controls.Add(barGraph);

            frmPlot.StartPosition = FormStartPosition.CenterScreen;
            frmPlot.Text = ResWinComponents.laFroudeReynolds;
            // Shown modally; the form is disposed once the user closes it.
            frmPlot.ShowDialog();
            frmPlot.Dispose();
        }

     
        #endregion

        #region Save events

        /// <summary>
        /// Saves the active geometry into a geometry container that the user picks in a modal
        /// dialog, writes it through SaveConfiguration and closes the host form. If no containers
        /// exist, only a message is shown and nothing is saved.
        /// </summary>
        private void btnSave2GeoManager_Click(object sender, EventArgs e)
        {
            XtraForm frm = new XtraForm();

            CreateGeoContainer container = new CreateGeoContainer(frm);
            frm.ClientSize = new System.Drawing.Size(container.Size.Width, container.Size.Height);
            IStdProfiles profile = (m_cobjUCGeo[m_nActiveGeometry] as IClientControl).Geometry;
            // Name and description are prefilled from the geometry's current XML configuration.
            if (profile != null)
            {
                container.edtDescription.EditValue = Config.GetStringXMLProperty(profile.GetCurrentXMLConfig(), "Description");
                container.edtName.EditValue = Config.GetStringXMLProperty(profile.GetCurrentXMLConfig(), "Name");
            }

            container.laName.Text = ResWinComponents.laMPName;
            container.laDescription.Text = ResWinComponents.laMPDescription;
            container.btnCreate.Text = ResWinComponents.btnSave;
            container.laContainers.Text = ResWinComponents.laContainer;

            container.ddContainers.Properties.Items.Clear();
            foreach (GeoContainer gc in BaseComp.Menu.GeometryManager.Containers)
            {
                container.ddContainers.Properties.Items.Add(
                    new WinComponentsDropDownItem(gc.ID, gc.Name)
                );
            }
            // Both the dialog control and its form are disposed before returning, because neither
            // is shown.
            if (container.ddContainers.Properties.Items.Count == 0)
            {
                this.laMessage.Text = ResMessages.erCreateGeoContainerFirst;
                container.Dispose();
                frm.Dispose();
                return;
            }
            else
            {
                // On tab page 3, whose certificate SaveConfiguration attaches, the container whose
                // display text matches the certificates label is preselected; without a match the
                // first container is used.
                if (tcPelraToPages.SelectedTabPageIndex == 3)
                {
                    for (int i = 0; i < container.ddContainers.Properties.Items.Count; i++)
                    {
                        WinComponentsDropDownItem item = container.ddContainers.Properties.Items[i] as WinComponentsDropDownItem;
                        if (item.ToString() == ResPropLabels.laUnitContCertificates)
                        {
                            container.ddContainers.SelectedIndex = i;
                            break;
                        }
                    }
                    if (container.ddContainers.SelectedIndex < 0)
                    {
                        container.ddContainers.SelectedIndex = 0;
                    }

                }
                else
                {
                    container.ddContainers.SelectedIndex = 0;
                }

                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.Icon = ResUtils.DorrarenIcon;
                frm.MaximizeBox = frm.MinimizeBox = false;
                frm.FormBorderStyle = FormBorderStyle.FixedDialog;
                frm.Controls.Add(container);
                frm.ShowDialog();

                
                // The selected item's key is the container's Guid, as added in the loop above; the
                // geometry XML and that container ID form the GeoConfig that SaveConfiguration
                // later copies.
                if (container.Result == DialogResult.OK)
                {
                    GeoContainer gc = BaseComp.Menu.GeometryManager.GetContainerByID((Guid)(container.ddContainers.SelectedItem as WinComponentsDropDownItem).Key);
                    m_objSaveGeoConfig = new GeoConfig(
                        (m_cobjUCGeo[m_nActiveGeometry] as IClientControl).Geometry.GetCurrentXMLConfig(),
                        gc.ID);
                    m_objSaveGeoConfig.Name = container.edtName.EditValue.ToString();
                    m_objSaveGeoConfig.Description = container.edtDescription.EditValue.ToString();
                } 
                else
                {
                    this.m_nResult = FlowResult.Cancel;
                }

                 // Saving and closing are skipped only when the dialog result is Cancel.
                 bool bCloseFormStatus = true;
                if (container.Result == DialogResult.Cancel)
                {
                    bCloseFormStatus = false;
                }

                // The dialog is no longer needed once its values have been read into
                // m_objSaveGeoConfig.
                frm.Dispose();
                container.Dispose();

                // m_nResult must be set before SaveConfiguration, because it switches on it. The
                // out value is not read afterwards here, so the host closes whenever this branch
                // runs.
                if (bCloseFormStatus)
                {
                    XtraForm theform = m_objHost as XtraForm;
                    m_nResult = FlowResult.Save2GeoManager;
                    this.SaveConfiguration(out bCloseFormStatus, bCloseFormStatus);
                    if (theform != null)
                    {
                        theform.DialogResult = DialogResult.OK;
                        theform.Close();
                    }
                }
            }
            
        }

        /// <summary>
        /// Saves the active geometry onto a measurement point of the active project, chosen in the
        /// same dialog control that is used for containers.
        /// </summary>
        private void btnSave2MP_Click(object sender, EventArgs e)
        {
            XtraForm frm = new XtraForm();

            CreateGeoContainer container = new CreateGeoContainer(frm);
            frm.ClientSize = new System.Drawing.Size(container.Size.Width, container.Size.Height);
            IStdProfiles profile = (m_cobjUCGeo[m_nActiveGeometry] as IClientControl).Geometry;
            if (profile != null)
            {
                container.edtDescription.EditValue = Config.GetStringXMLProperty(profile.GetCurrentXMLConfig(), "Description");
                container.edtName.EditValue = Config.GetStringXMLProperty(profile.GetCurrentXMLConfig(), "Name");
            }

            container.laName.Text = ResWinComponents.laMPName;
            container.laDescription.Text = ResWinComponents.laMPDescription;
            container.btnCreate.Text = ResWinComponents.btnSave;
            container.laContainers.Text = ResWinComponents.laMPs;

            container.ddContainers.Properties.Items.Clear();
            // Without an active project, or with no measurement points in it, there is nothing to
            // choose, so only a message is shown and both controls are disposed.
            if (ValdeFenAPI.GlobalAPI.activeProject == null || ValdeFenAPI.GlobalAPI.activeProject.GetAllMPs().Count == 0)
            {
                this.laMessage.Text = ResMessages.erNoMPinProject;
                container.Dispose();
                frm.Dispose();
                return;
            }
            foreach (MeasurementPoint gc in ValdeFenAPI.GlobalAPI.activeProject.GetAllMPs())
            {
                container.ddContainers.Properties.Items.Add(
                    new WinComponentsDropDownItem(gc.ID, gc.Name)
                );
            }


            // The first measurement point is preselected; the list cannot be empty at this point.
            container.ddContainers.SelectedIndex = 0;

           
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.Icon = ResUtils.DorrarenIcon;
            frm.MaximizeBox = frm.MinimizeBox = false;
            frm.FormBorderStyle = FormBorderStyle.FixedDialog;
            frm.Controls.Add(container);
            frm.ShowDialog();
            if (container.Result == DialogResult.OK)
            {
                // Here the keys are the points' IDs, unboxed as short; the ID is passed to
                // GetMeasurementPointByName to find the target point.
                short id = (short)(container.ddContainers.SelectedItem as WinComponentsDropDownItem).Key;
                m_objSaveMP = ValdeFenAPI.GlobalAPI.activeProject.GetMeasurementPointByName(id);
                // Guid.Empty serves as the container ID because this configuration goes onto a
                // measurement point, not into a container.
                m_objSaveGeoConfig = new GeoConfig((m_cobjUCGeo[m_nActiveGeometry] as IClientControl).Geometry.GetCurrentXMLConfig(), Guid.Empty);
                m_objSaveGeoConfig.Name = container.edtName.EditValue.ToString();
                m_objSaveGeoConfig.Description = container.edtDescription.EditValue.ToString();
            }
            else
            {
                this.m_nResult = FlowResult.Cancel;
            }

            bool bCloseFormStatus = true;
            if (container.Result == DialogResult.Cancel)
            {
                bCloseFormStatus = false;
            }

            frm.Dispose();
            container.Dispose();

            // Set right before SaveConfiguration, which writes only when Save2MP is not null.
            m_nResult = FlowResult.Save2MP;

            // The out parameter receives the close decision; SaveConfiguration sets it to false
            // when the user declines to overwrite an existing geometry, so the host form stays
            // open.
            this.SaveConfiguration(out bCloseFormStatus, bCloseFormStatus);
            if (bCloseFormStatus)
            {
                XtraForm theform = m_objHost as XtraForm;
                if (theform != null)
                {
                    theform.DialogResult = DialogResult.OK;
                    theform.Close();
                }    
            }
        }

        /// <summary>
        /// Records Overwrite as the flow result and closes the host form with OK. SaveConfiguration
        /// has no case for Overwrite, so nothing in this class writes data for it.
        /// </summary>
        private void btnOverwrite_Click(object sender, EventArgs e)
        {
            XtraForm theform = m_objHost as XtraForm;
            m_nResult = FlowResult.Overwrite;
            if (theform != null)
            {
                theform.DialogResult = DialogResult.OK;
                theform.Close();
            }    

            
        }

        #endregion

        /// <summary>
        /// Pushes the start, stop and increment levels, the velocity and the velocity checkbox
        /// state into the active geometry's validation range. It does nothing when there are no
        /// geometry controls, when no geometry is active, or while m_bBlockUCUpdate is set.
        /// </summary>
        private void WriteValidationRangeValues()
        {
            if (m_cobjUCGeo != null && m_nActiveGeometry != Config.Geometries.None && !m_bBlockUCUpdate)
            {
                double ls = UC_StartLevel.BaseValue;
                double le = UC_StopLevel.BaseValue;
                double li = UC_Increment.BaseValue;
                double v = m_objVelocity.BaseValue;
                (m_cobjUCGeo[m_nActiveGeometry] as IClientControl).Geometry.SetValidationRange(ls, le, li, v, this.cbUseVelocity.Checked);
            }
        }

        /// <summary>
        /// Every level or velocity edit sends the whole range again; the scalar V edit also
        /// refreshes the scalar Q value afterwards.
        /// </summary>
        private void edtScalarVValue_EditValueChanged(object sender, EventArgs e)
        {
            this.WriteValidationRangeValues();
            UpdateScalarQValue();
        }

        private void edtStartLevel_EditValueChanged(object sender, EventArgs e)
        {
            this.WriteValidationRangeValues();

        }

        private void edtStopLevel_EditValueChanged(object sender, EventArgs e)
        {
            this.WriteValidationRangeValues();
        }

        private void edtIncrementLevel_EditValueChanged(object sender, EventArgs e)
        {
            this.WriteValidationRangeValues();
        }

        /// <summary>
        /// Writes the prepared GeoConfig to the target selected by m_nResult. bCloseForm starts as
        /// bCloseStatus and can only be lowered to false, which happens when the user declines to
        /// overwrite a measurement point's existing geometry.
        /// </summary>
        private void SaveConfiguration(out bool bCloseForm, bool bCloseStatus)
        {
            bCloseForm = bCloseStatus;
            switch (m_nResult)
            {
                case FlowResult.Save2GeoManager:
                    // The geometry manager receives a copy and is then saved to its data source,
                    // after which listeners are told its structure changed.
                    GeoConfig newConfig = this.Save2GeoConfig.Copy();
                    // The certificate XML is attached only when the certificate tab page is
                    // selected.
                    if (tcPelraToPages.SelectedTabPageIndex == 3)
                        newConfig.XMLCertification = this.GetCertificateAsXML();
                    BaseComp.Menu.GeometryManager.Geometries.Add(newConfig);
                    BaseComp.Menu.GeometryManager.SaveGeoManager2DataSource();

                    ValdeFenAPI.GlobalAPI.Notify_GeoManagerStructureChanged(this);
                    break;
                case FlowResult.Save2MP:
                    {
                        
                        if (this.Save2MP != null)
                        {
                            bool bWrite = true;
                            // If the point's configuration already has a Geometry element, the
                            // user is asked Yes/No first; any answer other than Yes cancels the
                            // write and keeps the host form open.
                            if (this.Save2MP.GeometryConfig != null)
                            {
                                if (this.Save2MP.GeometryConfig.Element("Geometry") != null)
                                {
                                    DialogResult res = MessageBox.Show(ResWinComponents.msgOverwriteGeometry, ResWinComponents.dpOverwriteGeometry, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                    if (res != DialogResult.Yes)
                                    {
                                        bWrite = false;
                                        bCloseForm = false;
                                    }
                                }
                            }


                            if (bWrite)
                            {
                                // The point's geometry configuration is replaced with the XML of a
                                // copy, then vChangeProperties is called on the point and project
                                // listeners are notified.
                                this.Save2MP.GeometryConfig = this.Save2GeoConfig.Copy().XMLConfiguration;
                                this.Save2MP.vChangeProperties();
                                ValdeFenAPI.GlobalAPI.Notify_ProjectStructureChanged(this, string.Empty);
                            }
                        }
                    }
                    break;
                // Cancel and any other result write nothing.
                case FlowResult.Cancel:

                    break;
                default:
                    break;
            }   
        }
    }
}
