/*
 * Event handlers and helpers that switch the geometry editor shown in the calculation view and
 * keep its derived outputs current. Choosing a geometry tab or dropdown item runs a LoadUC*
 * method, which shows or hides the velocity inputs, asks AddUC2List for the editor control of the
 * chosen Geometries key and puts it alone into that family's panel. After a reload the host is
 * told through IHostControl.OnParameterChanged. Switching the main pages fills grids, images and
 * default calculator values from the geometry held in m_cobjUCGeo under m_nActiveGeometry. Edits
 * to the scalar inputs recompute one Q value through that geometry's calculation object, and
 * GenerateXYPlot rebuilds the chart and data grid from m_cobjCurveSegments. While m_bBlockUCUpdate
 * is true, the dropdown handlers skip the reload and the notification.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using DevExpress.XtraPrinting;


using ValdeFen;
using ValdeFen.Common;
using ValdeFen.ApplStructure;
using static ValdeFen.Common.Config;
using ValdeFen.WinComponents;
using ValdeFen.Utilities;
using ValdeFen.Utilities.StandardCalculations;


using ZedGraph;
using ValdeFen.WinComponents.Graphic;

namespace ValdeFen.WinComponents.Calculation
{
    public partial class PelraToCalcView : DevExpress.XtraEditors.XtraUserControl, IHostControl
    {
        #region events of form controls


        /// <summary>
        /// Reloads the open-channel editor for the newly selected channel type, then notifies the
        /// host.
        /// </summary>
        private void ddGeoOpenChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When m_bBlockUCUpdate is set, a selection change made in code neither swaps the
            // editor nor raises a parameter change.
            if (!m_bBlockUCUpdate)
            {
                LoadUCOpenChannels();
                ((IHostControl)this).OnParameterChanged();
            }
        }
        /// <summary>
        /// Same pattern as the open-channel handler, for the venturi dropdown.
        /// </summary>
        private void ddGeoVenturi_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!m_bBlockUCUpdate)
            {
                LoadUCVenturi();
                ((IHostControl)this).OnParameterChanged();
            }
        }
        /// <summary>
        /// Same pattern for the egg-profile dropdown; only Egg2R and Egg3R keys load an editor.
        /// </summary>
        private void ddGeoEgg_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!m_bBlockUCUpdate)
            {
                LoadUCEggs();
                ((IHostControl)this).OnParameterChanged();
            }
        }

        /// <summary>
        /// Maps the geometry-family tab index to its loader: 0 weirs, 1 open channels, 2 pipe, 3
        /// eggs, 4 venturi, 5 discharge slash, 6 free profile.
        /// </summary>
        private void tcGeometry_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            // Both message labels are cleared first, so validation text from the previous geometry
            // does not stay visible on the new one.
            laMessage.Text = string.Empty;
            laMessage2.Text = string.Empty;

            switch (tcGeometry.SelectedTabPageIndex)
            {
                case 0:
                    LoadUCWeirs();
                    // Only open channels (index 1) and pipe (index 2) enable the calculator page;
                    // every other family disables it.
                    tcpCalculator.PageEnabled = false;
                    break;
                case 1:
                    LoadUCOpenChannels();
                    tcpCalculator.PageEnabled = true;
                    break;
                case 2:
                    LoadUCPipe();
                    tcpCalculator.PageEnabled = true;
                    break;
                case 3:
                    LoadUCEggs();
                    tcpCalculator.PageEnabled = false;
                    break;
                case 4:
                    LoadUCVenturi();
                    tcpCalculator.PageEnabled = false;
                    break;
                case 5:
                    LoadUCDischargeSlash();
                    tcpCalculator.PageEnabled = false;
                    break;
                case 6:
                    LoadUCFreeProfile();
                    tcpCalculator.PageEnabled = false;
                    // LoadUCFreeProfile shows the velocity checkbox but does not change its state,
                    // so this tab forces it on. If the value actually changes, setting Checked
                    // raises cbUseVelocity_CheckedChanged.
                    cbUseVelocity.Checked = true;
                    break;

            }
            ((IHostControl)this).OnParameterChanged();
        }


        /// <summary>
        /// Unlike the other dropdown handlers, the switch after the guarded block runs even while
        /// m_bBlockUCUpdate is set.
        /// </summary>
        private void ddGeoFreeProfile_SelectedIndexChanged(object sender, EventArgs e)
        {
            // As in the other dropdown handlers, a blocked update leaves the current free-profile
            // editor in place.
            if (!m_bBlockUCUpdate)
            {
                LoadUCFreeProfile();
                ((IHostControl)this).OnParameterChanged();

            }

            switch ((Geometries)((WinComponentsDropDownItem)ddGeoFreeProfile.SelectedItem).Key)
            {
                case Geometries.cn_FreeProfileDin:

                    break;
                case Geometries.cn_FreeProfileQ:

                    break;
                case Geometries.cn_InshoreWaters:

                    break;
            }

        }

        /// <summary>
        /// Weirs never use a velocity input, so the checkbox is unchecked, disabled and hidden
        /// together with its label and value control before the editor is chosen.
        /// </summary>
        private void LoadUCWeirs()
        {

            cbUseVelocity.Checked = false;
            cbUseVelocity.Enabled = false;
            cbUseVelocity.Visible = false;
            la_ScalarVInput.Visible = false;
            UC_Velocity.Visible = false;
            object _NewUC = null;

            // Each branch reads the dropdown's selected Key and casts it to Geometries. A key
            // matching none of the four weir types leaves the panel unchanged.
            if ((Geometries)((WinComponentsDropDownItem)ddGeoWeir.SelectedItem).Key == Geometries.cn_RectWeir)
            {
                pcWeirUC.Enabled = true;

                // AddUC2List returns an object. The cast below assumes it is the matching editor
                // type for this key, or an InvalidCastException is thrown. A null result leaves
                // the current editor in the panel.
                _NewUC = AddUC2List(Geometries.cn_RectWeir);
                if (_NewUC != null)
                {
                    // Clearing before adding keeps exactly one editor in the panel.
                    pcWeirUC.Controls.Clear();
                    pcWeirUC.Controls.Add((UC_RectWeir_NF)_NewUC);
                }
            }
            else if ((Geometries)((WinComponentsDropDownItem)ddGeoWeir.SelectedItem).Key == Geometries.cn_RectWeirSide)
            {
                pcWeirUC.Enabled = true;

                _NewUC = AddUC2List(Geometries.cn_RectWeirSide);
                if (_NewUC != null)
                {
                    pcWeirUC.Controls.Clear();
                    // The rectangular side weir reuses the UC_RectWeir_NF editor type.
                    pcWeirUC.Controls.Add((UC_RectWeir_NF)_NewUC);
                }
            }
            else if ((Geometries)((WinComponentsDropDownItem)ddGeoWeir.SelectedItem).Key == Geometries.cn_VWeir)
            {
                // For V and trapezoid weirs the panel is enabled only when an editor was returned.
                // The rectangular branches enable it before the call.
                _NewUC = AddUC2List(Geometries.cn_VWeir);
                if (_NewUC != null)
                {
                    pcWeirUC.Enabled = true;
                    pcWeirUC.Controls.Clear();
                    pcWeirUC.Controls.Add((UC_VWeir_NF)_NewUC);
                }
            }
            else if ((Geometries)((WinComponentsDropDownItem)ddGeoWeir.SelectedItem).Key == Geometries.cn_TrapezWeir)
            {
                _NewUC = AddUC2List(Geometries.cn_TrapezWeir);
                if (_NewUC != null)
                {
                    pcWeirUC.Enabled = true;
                    pcWeirUC.Controls.Clear();
                    pcWeirUC.Controls.Add((UC_TrapezWeir_NF)_NewUC);
                }
            }
        }

        /// <summary>
        /// Open channels allow a velocity input, so the checkbox and its controls are made visible
        /// and enabled. Its checked state is kept as the user left it.
        /// </summary>
        private void LoadUCOpenChannels()
        {

            cbUseVelocity.Visible = true;
            cbUseVelocity.Enabled = true;
            la_ScalarVInput.Visible = true;
            UC_Velocity.Visible = true;
            object _NewUC = null;

            if ((Geometries)((WinComponentsDropDownItem)ddGeoOpenChannel.SelectedItem).Key == Geometries.cn_RectChannel)
            {
                pcOpenChannelUC.Enabled = true;
                _NewUC = AddUC2List(Geometries.cn_RectChannel);
                if (_NewUC != null)
                {
                    pcOpenChannelUC.Controls.Clear();
                    pcOpenChannelUC.Controls.Add((UC_RectChannel_NF)_NewUC);
                }
            }
            else if ((Geometries)((WinComponentsDropDownItem)ddGeoOpenChannel.SelectedItem).Key == Geometries.cn_UProfile)
            {
                pcOpenChannelUC.Enabled = true;
                _NewUC = AddUC2List(Geometries.cn_UProfile);
                if (_NewUC != null)
                {
                    pcOpenChannelUC.Controls.Clear();
                    pcOpenChannelUC.Controls.Add((UC_UProfile_NF)_NewUC);
                }
            }
            else if ((Geometries)((WinComponentsDropDownItem)ddGeoOpenChannel.SelectedItem).Key == Geometries.cn_TrapezChannel)
            {
                pcOpenChannelUC.Enabled = true;
                _NewUC = AddUC2List(Geometries.cn_TrapezChannel);
                if (_NewUC != null)
                {
                    pcOpenChannelUC.Controls.Clear();
                    pcOpenChannelUC.Controls.Add((UC_TrapezChannel_NF)_NewUC);
                }
            }
            else if ((Geometries)((WinComponentsDropDownItem)ddGeoOpenChannel.SelectedItem).Key == Geometries.cn_TrapezRectChannel)
            {
                // For the combined trapezoid-rectangle channel, the panel is editable only when
                // m_bIsPelraTo is true. The other channel types always enable it.
                pcOpenChannelUC.Enabled = m_bIsPelraTo;
                _NewUC = AddUC2List(Geometries.cn_TrapezRectChannel);
                if (_NewUC != null)
                {
                    pcOpenChannelUC.Controls.Clear();
                    pcOpenChannelUC.Controls.Add((UC_TrapezRectChannel_NF)_NewUC);
                }
            }
        }

        /// <summary>
        /// Venturi flumes take no velocity input, so the checkbox is also unchecked, not just
        /// hidden.
        /// </summary>
        private void LoadUCVenturi()
        {
            cbUseVelocity.Visible = false;
            cbUseVelocity.Checked = false;
            cbUseVelocity.Enabled = false;
            la_ScalarVInput.Visible = false;
            UC_Velocity.Visible = false;

            object _NewUC = null;
            if ((Geometries)((WinComponentsDropDownItem)ddGeoVenturi.SelectedItem).Key == Geometries.cn_VenturiDIN)
            {
                // Both venturi variants make the editor panel editable only when m_bIsPelraTo is
                // true.
                pcVenturiUC.Enabled = m_bIsPelraTo;
                _NewUC = AddUC2List(Geometries.cn_VenturiDIN);
                if (_NewUC != null)
                {
                    pcVenturiUC.Controls.Clear();
                    pcVenturiUC.Controls.Add((UC_VenturiDIN_NF)_NewUC);
                }
            }
            else if ((Geometries)((WinComponentsDropDownItem)ddGeoVenturi.SelectedItem).Key == Geometries.cn_KhafagiVenturi)
            {
                pcVenturiUC.Enabled = m_bIsPelraTo;
                _NewUC = AddUC2List(Geometries.cn_KhafagiVenturi);
                if (_NewUC != null)
                {
                    pcVenturiUC.Controls.Clear();
                    pcVenturiUC.Controls.Add((UC_VenturiKhafagi_NF)_NewUC);
                }
            }
        }

        /// <summary>
        /// The pipe has one geometry only, so no dropdown is read and cn_Pipe is always requested.
        /// </summary>
        private void LoadUCPipe()
        {
            cbUseVelocity.Visible = true;
            cbUseVelocity.Enabled = true;
            la_ScalarVInput.Visible = true;
            UC_Velocity.Visible = true;
            pcPipeUC.Enabled = true;
            object _NewUC = null;
            _NewUC = AddUC2List(Geometries.cn_Pipe);
            if (_NewUC != null)
            {
                pcPipeUC.Controls.Clear();
                pcPipeUC.Controls.Add((UC_Pipe_NF)_NewUC);
            }
        }

        /// <summary>
        /// Like the venturi loader, discharge-slash hides and unchecks velocity and ties panel
        /// editability to m_bIsPelraTo.
        /// </summary>
        private void LoadUCDischargeSlash()
        {
            cbUseVelocity.Visible = false;
            cbUseVelocity.Checked = false;
            cbUseVelocity.Enabled = false;
            la_ScalarVInput.Visible = false;
            UC_Velocity.Visible = false;
            pcDischargeSlashUC.Enabled = m_bIsPelraTo;
            object _NewUC = null;
            _NewUC = AddUC2List(Geometries.cn_DischargeSlash);
            if (_NewUC != null)
            {
                pcDischargeSlashUC.Controls.Clear();
                pcDischargeSlashUC.Controls.Add((UC_DischargeSlash_NF)_NewUC);
            }
        }

        /// <summary>
        /// Egg profiles show and enable the velocity input but keep its checked state.
        /// </summary>
        private void LoadUCEggs()
        {
            cbUseVelocity.Visible = true;
            cbUseVelocity.Enabled = true;
            la_ScalarVInput.Visible = true;
            UC_Velocity.Visible = true;


            object _NewUC = null;
            // Only Egg2R and Egg3R are handled. Any other key leaves pcEggUC unchanged.
            if ((Geometries)((WinComponentsDropDownItem)ddGeoEgg.SelectedItem).Key == Geometries.cn_Egg2R)
            {
                pcDischargeSlashUC.Enabled = true;
                _NewUC = AddUC2List(Geometries.cn_Egg2R);
                if (_NewUC != null)
                {
                    pcEggUC.Controls.Clear();
                    pcEggUC.Controls.Add((UC_Egg2R_NF)_NewUC);
                }
            }
            else if ((Geometries)((WinComponentsDropDownItem)ddGeoEgg.SelectedItem).Key == Geometries.cn_Egg3R)
            {
                pcDischargeSlashUC.Enabled = true;
                _NewUC = AddUC2List(Geometries.cn_Egg3R);
                if (_NewUC != null)
                {
                    pcEggUC.Controls.Clear();
                    pcEggUC.Controls.Add((UC_Egg3R_NF)_NewUC);
                }
            }
        }

        /// <summary>
        /// The free-profile loader enables velocity without checking it. The tab handler checks it
        /// when the free-profile tab is entered.
        /// </summary>
        private void LoadUCFreeProfile()
        {
            cbUseVelocity.Visible = true;
            la_ScalarVInput.Visible = true;
            UC_Velocity.Visible = true;
            cbUseVelocity.Enabled = true;
            object _NewUC = null;

            if ((Geometries)((WinComponentsDropDownItem)ddGeoFreeProfile.SelectedItem).Key == Geometries.cn_FreeProfileDin)
            {
                pcFreeProfileUC.Enabled = true;
                _NewUC = AddUC2List(Geometries.cn_FreeProfileDin);
                if (_NewUC != null)
                {
                    pcFreeProfileUC.Controls.Clear();
                    pcFreeProfileUC.Controls.Add((UC_FreeProfile_NF)_NewUC);
                }
            }
            else if ((Geometries)((WinComponentsDropDownItem)ddGeoFreeProfile.SelectedItem).Key == Geometries.cn_FreeProfileQ)
            {
                pcFreeProfileUC.Enabled = true;
                _NewUC = AddUC2List(Geometries.cn_FreeProfileQ);
                if (_NewUC != null)
                {
                    pcFreeProfileUC.Controls.Clear();
                    pcFreeProfileUC.Controls.Add((UC_FreeProfileQ_NF)_NewUC);
                }
            }
            else if ((Geometries)((WinComponentsDropDownItem)ddGeoFreeProfile.SelectedItem).Key == Geometries.cn_InshoreWaters)
            {
                pcFreeProfileUC.Enabled = true;
                _NewUC = AddUC2List(Geometries.cn_InshoreWaters);
                if (_NewUC != null)
                {
                    pcFreeProfileUC.Controls.Clear();
                    pcFreeProfileUC.Controls.Add((UC_InshoreWaters_NF)_NewUC);
                }
            }
        }

        /// <summary>
        /// Page 0 is the input page with the save buttons, page 1 the geometry overview with plot,
        /// page 2 the calculator, and page 3 the calculation certificate.
        /// </summary>
        private void tcPelraToPages_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            if (tcPelraToPages.SelectedTabPageIndex == 0)
            {
                btnSave2GeoManager.Text = ResWinComponents.btnSave2GeoManager;
                // The save button caption is reset here because page 3 replaces it with the
                // certification caption.
                btnSave2GeoManager.Visible = btnSave2MP.Visible = btnOverwrite.Visible = true;
            }
            else if (tcPelraToPages.SelectedTabPageIndex == 1)
            {
                btnSave2GeoManager.Visible = btnSave2MP.Visible = btnOverwrite.Visible = false;
                // If no editor is stored for the active geometry, the labels fall back to level
                // wording and the method returns before any grid, image or plot is built.
                if (m_cobjUCGeo[m_nActiveGeometry] != null)
                {
                    // Weirs are measured by overflow height rather than water level, so they get
                    // their own start and stop labels and a stop value derived from the weir.
                    if (((IClientControl)m_cobjUCGeo[m_nActiveGeometry]).Geometry.GeometryType == Geometries.cn_RectWeir
                         || ((IClientControl)m_cobjUCGeo[m_nActiveGeometry]).Geometry.GeometryType == Geometries.cn_RectWeirSide
                         || ((IClientControl)m_cobjUCGeo[m_nActiveGeometry]).Geometry.GeometryType == Geometries.cn_TrapezWeir
                         || ((IClientControl)m_cobjUCGeo[m_nActiveGeometry]).Geometry.GeometryType == Geometries.cn_VWeir)
                    {
                        la_StartLevel.Text = ResWinComponents.laStartOverfallHeight;
                        la_StopLevel.Text = ResWinComponents.laStopOverfalHeight;

                        switch (((IClientControl)m_cobjUCGeo[m_nActiveGeometry]).Geometry.GeometryType)
                        {
                            case Geometries.cn_RectWeir:
                            case Geometries.cn_RectWeirSide:
                                // The stop value is the height above the crest: MaxHeight minus
                                // OverflowHeight. For example, MaxHeight 1.5 and OverflowHeight
                                // 0.3 give 1.2. The trapezoid weir uses StartOverlow in the same
                                // role.
                                UC_StopLevel.BaseValue = ((G_RectWeir_NF)(((IClientControl)m_cobjUCGeo[m_nActiveGeometry]).Geometry)).MaxHeight - ((G_RectWeir_NF)(((IClientControl)m_cobjUCGeo[m_nActiveGeometry]).Geometry)).OverflowHeight;
                                break;
                            case Geometries.cn_TrapezWeir:
                                UC_StopLevel.BaseValue = ((G_TrapezWeir_NF)(((IClientControl)m_cobjUCGeo[m_nActiveGeometry]).Geometry)).MaxHeight - ((G_TrapezWeir_NF)(((IClientControl)m_cobjUCGeo[m_nActiveGeometry]).Geometry)).StartOverlow;
                                break;
                            case Geometries.cn_VWeir:
                                UC_StopLevel.BaseValue = ((G_VWeir_NF)(((IClientControl)m_cobjUCGeo[m_nActiveGeometry]).Geometry)).MaxHeight - ((G_VWeir_NF)(((IClientControl)m_cobjUCGeo[m_nActiveGeometry]).Geometry)).OverflowHeight;
                                break;
                            default:
                                UC_StopLevel.BaseValue = ((IClientControl)m_cobjUCGeo[m_nActiveGeometry]).Geometry.HMax;
                                break;
                        }
                    }
                    else
                    {
                        // For non-weir geometries, the stop value is simply the geometry's HMax.
                        la_StartLevel.Text = ResWinComponents.laStartLevel;
                        la_StopLevel.Text = ResWinComponents.laStopLevel;
                        UC_StopLevel.BaseValue = ((IClientControl)m_cobjUCGeo[m_nActiveGeometry]).Geometry.HMax;
                    }
                }
                else
                {
                    la_StartLevel.Text = ResWinComponents.laStartLevel;
                    la_StopLevel.Text = ResWinComponents.laStopLevel;
                    return;
                }

                laMessage2.Text = string.Empty;
                // GetVisRepresentation supplies the parameter table. A null table leaves the grid
                // showing its previous data.
                DataTable _cobjGeo = ((IClientControl)m_cobjUCGeo[m_nActiveGeometry]).Geometry.GetVisRepresentation();
                DataTable _cobjReport = new DataTable();

                if (_cobjGeo != null)
                {
                    gcGeoPara.DataSource = _cobjGeo;
                    // A fresh BindingContext gives the grid a new currency manager for the new
                    // table. PopulateColumns is needed because each geometry type brings a
                    // different column set, and BestFitColumns sizes the columns to it.
                    gcGeoPara.BindingContext = new BindingContext();
                    gcGeoPara.ForceInitialize();
                    gvGeoPara.PopulateColumns();
                    gvGeoPara.BestFitColumns();
                    gcGeoPara.Invalidate();
                }

                // The overview image is rebuilt on every visit, so it follows the current geometry
                // values.
                pbGeometrie1.Image = GetShortReportImage();
                pbGeometrie1.Invalidate();

                // The plot is regenerated each time page 1 is entered, not only when the chart
                // button is pressed.
                GenerateXYPlot();//by default
            }
            else if (tcPelraToPages.SelectedTabPageIndex == 2)
            {
                btnSave2GeoManager.Visible = btnSave2MP.Visible = btnOverwrite.Visible = false;
                // Calculator parameters are cleared on each entry to page 2 before the defaults
                // below are applied.
                m_cobjCalcParameters.Clear();

                //fill pages ND-related info
                DataTable _cobjGeo = ((IClientControl)m_cobjUCGeo[m_nActiveGeometry]).Geometry.GetVisRepresentation();
                DataTable _cobjReport = new DataTable();

                if (_cobjGeo != null)
                {
                    gcGeoPara2.DataSource = _cobjGeo;
                    gcGeoPara2.BindingContext = new BindingContext();
                    gcGeoPara2.ForceInitialize();
                    gvGeoPara2.PopulateColumns();
                    gvGeoPara2.BestFitColumns();
                    gcGeoPara2.Invalidate();
                }

                // Page 2 shows the geometry's own image rather than the short report image used on
                // page 1.
                pbGeometrie2.Image = ((IClientControl)m_cobjUCGeo[m_nActiveGeometry]).Geometry.GeometryImage;

                //default initialization of calc parameters
                if (UC_CalcHMax.BaseValue == 0.0d)
                {
                    UC_CalcHMax.BaseValue = ((IClientControl)m_cobjUCGeo[m_nActiveGeometry]).Geometry.HMax;
                }

                if (UC_CalcIncrement.BaseValue == 0.0d)
                {
                    UC_CalcIncrement.BaseValue = 0.1d;
                }

                if (UC_CalcH.BaseValue == 0.0d)
                {
                    // The calculator's start height is seeded from the current scalar level input.
                    UC_CalcH.BaseValue = UC_Level.BaseValue;
                }

                if (UC_CalcDecline.BaseValue == 0.0d)
                {
                    // Decline and roughness are seeded from the active geometry's own parameters.
                    UC_CalcDecline.BaseValue = ((IClientControl)m_cobjUCGeo[m_nActiveGeometry]).Geometry.Decline;
                }

                if (UC_CalcRougness.BaseValue == 0.0d)
                {
                    UC_CalcRougness.BaseValue = ((IClientControl)m_cobjUCGeo[m_nActiveGeometry]).Geometry.Roughness;
                }
            }
            else if (tcPelraToPages.SelectedTabPageIndex == 3)
            {
                // On the certificate page the save button changes its caption and stays enabled,
                // while saving to the measuring point is disabled.
                btnSave2GeoManager.Text = ResWinComponents.btnSaveCalculationCertification;
                btnSave2GeoManager.Visible = btnSave2MP.Visible = btnOverwrite.Visible = true;
                btnSave2MP.Enabled = false;
                btnSave2GeoManager.Enabled = true;

                // The EC data-entry control is created once, on first entry, and stays in
                // pcECTable for later visits.
                if (m_objECDataEntry == null)
                {
                    m_objECDataEntry = new UC_ECDataEntry();
                    pcECTable.Controls.Add(m_objECDataEntry);
                }
                //fill pages ND-related info
                DataTable _cobjGeo = ((IClientControl)m_cobjUCGeo[m_nActiveGeometry]).Geometry.GetVisRepresentation();
                DataTable _cobjReport = new DataTable();

                if (_cobjGeo != null)
                {
                    gcGeoPara3.DataSource = _cobjGeo;
                    gcGeoPara3.BindingContext = new BindingContext();
                    gcGeoPara3.ForceInitialize();
                    gvGeoPara3.PopulateColumns();
                    gvGeoPara3.BestFitColumns();
                    gcGeoPara3.Invalidate();
                }

                // Page 3 repeats the grid and image setup of page 2 on its own grid and picture
                // box.
                pbGeometrie3.Image = ((IClientControl)m_cobjUCGeo[m_nActiveGeometry]).Geometry.GeometryImage;
            }
        }

        /// <summary>
        /// Q is recomputed only when the level is within the geometry's maximum. Any exception is
        /// swallowed, so the displayed Q simply stays as it was.
        /// </summary>
        private void edtScalarValue_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!IsMaxLevelExceeded())
                {
                    UpdateScalarQValue();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Returns true when the level exceeds HMax, and also when no geometry editor is loaded or
        /// the active key is cn_Empty. In those cases the caller skips the calculation.
        /// </summary>
        private bool IsMaxLevelExceeded()
        {
            double _fCurrentLevel = m_objLevel.BaseValue;
            if (m_cobjUCGeo.Count > 0 && m_nActiveGeometry != Geometries.cn_Empty)
            {
                // The comparison is strict: with HMax 2.0, a level of 2.0 is accepted and 2.5 is
                // rejected.
                if (_fCurrentLevel > ((IClientControl)m_cobjUCGeo[m_nActiveGeometry]).Geometry.HMax)
                {
                    // An exceeded level shows Q as NaN instead of a computed value.
                    UC_Quantity.BaseValue = double.NaN;

                    // The Contains check appends the error only once, so repeated edits above the
                    // maximum do not pile up the same text.
                    if (laMessage.Text.Contains(ResMessages.erLevelExceedsMaximum) == false)
                    {
                        laMessage.Text = string.Format("{0} {1}", laMessage.Text, ResMessages.erLevelExceedsMaximum);
                    }

                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            { return true; }
        }

        /// <summary>
        /// Computes the single Q value for the current level and optional velocity and shows it in
        /// UC_Quantity. It returns silently if there is no active geometry, no stored editor for
        /// it, or no calculation object.
        /// </summary>
        private void UpdateScalarQValue()
        {
            if (m_nActiveGeometry == Geometries.cn_Empty) return;

            if (m_cobjUCGeo.ContainsKey(m_nActiveGeometry))
            {
                if (((IClientControl)m_cobjUCGeo[m_nActiveGeometry]).Calculation == null) return;

                #region scalar calculation
                try
                {
                    double _fLevel = m_objLevel.BaseValue;
                    // Velocity stays NaN unless the checkbox is ticked. NaN is what tells the
                    // calculation that no velocity was given; GenerateXYPlot uses the same
                    // convention.
                    double _fVelocity = double.NaN;
                    string _szMessage = string.Empty;

                    if (cbUseVelocity.Checked)
                    {
                        _fVelocity = m_objVelocity.BaseValue;
                    }

                    //validation of the scalar input
                    List<ValidationErrors> _cnErrorTags = ((IClientControl)m_cobjUCGeo[m_nActiveGeometry]).Geometry.ValidateParameter(ValidationParameter.CheckValue, _fLevel);
                    if (_cnErrorTags != null && _cnErrorTags.Count > 0)
                    {
                        _szMessage = ((IClientControl)m_cobjUCGeo[m_nActiveGeometry]).GetParameterCheckMessage(_cnErrorTags, m_objLevel);
                    }
                    else
                    {
                        _szMessage = String.Empty;
                    }

                    // The label is overwritten rather than appended, so an older message,
                    // including the exceeded-level text, is replaced here.
                    laMessage.Text = _szMessage;



                    //change of q-value
                    double _fNewQValue = NewQValue(_fLevel, _fVelocity);
                    UC_Quantity.BaseValue = _fNewQValue;
                }
                catch (ErrorException e)
                {
                    // A calculation error is shown only if no validation message is already
                    // displayed, so the validation text takes precedence.
                    if (laMessage.Text == string.Empty)
                    {
                        laMessage.Text = e.SysMessage.ErrorMessage;
                    }
                    UC_Quantity.BaseValue = double.NaN;

                }
                catch (Exception)
                {
                    UC_Quantity.BaseValue = double.NaN;
                }

                //special scenario
                if (m_objLevel.BaseValue == 0.0d)
                {
                    UC_Quantity.BaseValue = 0.0d;
                }

                #endregion scalar calculation
            }
        }

        /// <summary>
        /// Delegates to the active editor's calculation object. It assumes m_nActiveGeometry has a
        /// stored editor with a non-null Calculation, which UpdateScalarQValue checks before
        /// calling.
        /// </summary>
        private double NewQValue(double fLevel, double fVelocity)
        {
            return ((IClientControl)m_cobjUCGeo[m_nActiveGeometry]).Calculation.Calculation(fLevel, fVelocity);
        }

        /// <summary>
        /// Toggling velocity switches the active editor between ScalarVInput and ScalarInput
        /// visibility modes. It then notifies the host, rewrites the validation ranges and
        /// recomputes Q, in that order.
        /// </summary>
        private void cbUseVelocity_CheckedChanged(object sender, EventArgs e)
        {
            // The velocity value field is editable only while the checkbox is ticked.
            UC_Velocity.IsEnableEditField = cbUseVelocity.Checked;

            if (m_cobjUCGeo != null && m_cobjUCGeo.Count > 0 && m_cobjUCGeo[m_nActiveGeometry] != null)
            {
                if (cbUseVelocity.Checked)
                {
                    ((IClientControl)m_cobjUCGeo[m_nActiveGeometry]).UpdateVisibilityStatus(CalculationMode.ScalarVInput);
                }
                else
                {
                    ((IClientControl)m_cobjUCGeo[m_nActiveGeometry]).UpdateVisibilityStatus(CalculationMode.ScalarInput);
                }
            }

            ((IHostControl)this).OnParameterChanged();
            WriteValidationRangeValues();
            // This path recomputes Q directly, without the maximum-level check that
            // edtScalarValue_EditValueChanged applies first.
            UpdateScalarQValue();
        }

        /// <summary>
        /// Builds the message for validation errors through the active editor, using the given unit
        /// control for value formatting.
        /// </summary>
        private string ParameterCheckMessage(List<ValidationErrors> cnErrorTags, NUnit objBaseUnit)
        {
            return ((IClientControl)m_cobjUCGeo[m_nActiveGeometry]).GetParameterCheckMessage(cnErrorTags, objBaseUnit);
        }

        /// <summary>
        /// Clears the plot page message and rebuilds the chart on demand.
        /// </summary>
        private void btnQGraphic_Click(object sender, EventArgs e)
        {
            laMessage2.Text = string.Empty;
            GenerateXYPlot();
        }

        /// <summary>
        /// Rebuilds the XY chart and its data grid. Any exception is swallowed, so a failure leaves
        /// the panel and grid as far as they got, with no message.
        /// </summary>
        private void GenerateXYPlot()
        {
            try
            {
                // The previous plot is disposed and the panel cleared before a new one is built,
                // so plots never pile up in pcXYPlot.
                if (m_objXYPlot != null)
                {
                    m_objXYPlot.Dispose();
                    m_objXYPlot = null;

                    if (pcXYPlot.Controls.Count > 0)
                    {
                        pcXYPlot.Controls.Clear();
                    }
                }


                // As in the scalar calculation, NaN means no velocity is applied when the curve
                // table is built.
                double _fModificationValue = double.NaN;
                if (cbUseVelocity.Checked)
                {
                    _fModificationValue = m_objVelocity.BaseValue;
                }

                CreateXYValueTable(_fModificationValue);

                // m_cobjCurveSegments is read right after CreateXYValueTable, so the chart shows
                // whatever segments that call leaves there. With none, a fixed text is shown
                // instead of a plot.
                if (m_cobjCurveSegments != null && m_cobjCurveSegments.Count > 0)
                {
                    m_objXYPlot = new XYPlot(this, m_cobjCurveSegments);

                    m_objXYPlot.Size = new Size(pcXYPlot.Width, pcXYPlot.Height);
                    // Zoom, scrolling and the legend are turned off so the chart stays a fixed
                    // overview sized to the panel.
                    m_objXYPlot.XYGraph.IsEnableWheelZoom = false;
                    m_objXYPlot.XYGraph.IsScrollY2 = false;
                    m_objXYPlot.XYGraph.IsShowHScrollBar = false;
                    m_objXYPlot.XYGraph.IsShowVScrollBar = false;
                    m_objXYPlot.XYGraph.GraphPane.Legend.IsVisible = false;

                    m_objXYPlot.XYGraph.GraphPane.XAxis.MajorGrid.IsVisible = true;
                    m_objXYPlot.XYGraph.GraphPane.YAxis.MajorGrid.IsVisible = true;
                    // AxisChange recalculates the ZedGraph axis scales from the loaded curves.
                    // Without it the axes would not fit the new data.
                    m_objXYPlot.XYGraph.AxisChange();
                    m_objXYPlot.XYGraph.Invalidate();

                    pcXYPlot.Text = string.Empty;
                    pcXYPlot.Controls.Add(m_objXYPlot);
                }
                else
                {
                    pcXYPlot.Text = "Hallo Welt";
                }

                // The grid is filled from the segments whether or not a chart was drawn. It needs
                // at least two columns, or the caption lines throw and the catch ends the method.
                DataTable _cobjFullTable = CreateFullTableFromSegments();
                gcDataVisualization.DataSource = _cobjFullTable;
                // Column 0 takes the Y label and column 1 the X label, so the grid's column order
                // follows the segment table rather than the axis order.
                gvDataVisualization.Columns[0].Caption = m_szYLabel;
                gvDataVisualization.Columns[1].Caption = m_szXLabel;
                gcDataVisualization.Invalidate();
            }
            catch (Exception) { }
        }
        #endregion

    }
}
