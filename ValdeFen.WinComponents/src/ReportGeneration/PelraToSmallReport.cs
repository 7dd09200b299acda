/*
 * Builds a DevExpress report (an XRLayout subclass) for one measurement profile entirely in its
 * constructor. The report prints an optional title page with project and address fields, then up
 * to five detail report bands in Level order: geometry parameters and drawing, free or inshore
 * profile graph and table, discharge curve, calibration table, and a second graph and table. The
 * inputs are the curve segments, the profile, a ReportInformation object with Show flags, and an
 * optional ECConfig. When an ECConfig is given, examination-certification tables and plots take
 * the place of the curve-segment graph and table. Hidden sections are also given zero height, and
 * each control's Y is taken from the control above it, so a hidden block leaves no empty gap. The
 * private helpers render ZedGraph plots to images and prepare the DataTables that the GeneralGrid
 * subreports show.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using DevExpress.XtraReports.UI;
using ValdeFen.Common;
using ValdeFen.Utilities;
using ValdeFen.Utilities.StandardCalculations;
using ValdeFen.Utils;
using ValdeFen.WinComponents.Calculation;
using ValdeFen.WinComponents.Graphic;
using ZedGraph;

namespace ValdeFen.WinComponents.ReportGeneration
{
    /// <summary>
    /// The Standard Measuring report for PelraTo.
    /// </summary>
    public class PelraToSmallReport : XRLayout
    {
        #region Private Members

        /// <summary>
        /// Set to 1300 by CheckFirstPage when every title-page information field is empty; it stays
        /// 0 otherwise.
        /// </summary>
        private float m_fOffset;

        #region Design Members

        /// <summary>
        /// Container for designer-created components; Dispose releases it when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Band that holds the title panel; the constructor hides it and sets its height to 0 when
        /// CheckFirstPage clears m_bUseTitlepage.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailBand pd_Title;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.GroupHeaderBand GridGroupHeader;
        private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter1;
        private DevExpress.XtraReports.UI.XRSubreport xrSubreport1;
        private DevExpress.XtraReports.UI.XRPictureBox xrpb_GeometryDrawing;
        private DevExpress.XtraReports.UI.XRSubreport xrSubreport2;
        private DevExpress.XtraReports.UI.XRLabel xrla_GeometryTitel;
        private DevExpress.XtraReports.UI.XRLabel xrla_TitleGrid1;
        private DevExpress.XtraReports.UI.XRLabel xrla_Parameters;
        private DevExpress.XtraReports.UI.XRPictureBox xrva_Graph;
        private DevExpress.XtraReports.UI.XRLabel xrla_GraphTitle;
        private DevExpress.XtraReports.UI.XRLabel xrla_Project;
        private DevExpress.XtraReports.UI.XRLabel xrlaAddressLabel;
        private DevExpress.XtraReports.UI.XRLabel xrla_MeasurementPoint;
        private DevExpress.XtraReports.UI.XRLabel xrla_Construction;
        private DevExpress.XtraReports.UI.XRLabel xrla_Editor;
        private DevExpress.XtraReports.UI.XRLabel xrla_City;
        private DevExpress.XtraReports.UI.XRLabel xrla_Street;
        private DevExpress.XtraReports.UI.XRLabel xrla_Name;
        private DevExpress.XtraReports.UI.XRLabel xrla_Date;
        private DevExpress.XtraReports.UI.XRPictureBox xraFreeProfile;
        private DevExpress.XtraReports.UI.XRSubreport xrSubreport3;
        private DevExpress.XtraReports.UI.FormattingRule formattingRule1;
        private DevExpress.XtraReports.UI.XRLabel xrla_FreeProfileTable;
        private DevExpress.XtraReports.UI.XRLabel xrla_FreeProfileGraph;
        /// <summary>
        /// Panel holding every title-page label, so CheckFirstPage can collapse the whole block
        /// through this one control as well as through each label.
        /// </summary>
        private DevExpress.XtraReports.UI.XRPanel xrp_TitlePanel;
        private DevExpress.XtraReports.UI.XRSubreport xrSubreport4;
        private DevExpress.XtraReports.UI.XRLabel xrla_TitleGrid2;
        private DevExpress.XtraReports.UI.XRPictureBox xrva_Graph2;
        private DevExpress.XtraReports.UI.XRLabel xrla_GraphTitle2;
        private DevExpress.XtraReports.UI.XRLabel xrla_Signature;
        private DevExpress.XtraReports.UI.XRLabel xrlaSignatureLabel;
        private DevExpress.XtraReports.UI.XRLabel xrlaEditorLabel;
        private DevExpress.XtraReports.UI.XRLabel xrlaConstructionLabel;
        private DevExpress.XtraReports.UI.XRLabel xrlaCityLabel;
        private DevExpress.XtraReports.UI.XRLabel xrlaStreetLabel;
        private DevExpress.XtraReports.UI.XRLabel xrlaNameLabel;
        private DevExpress.XtraReports.UI.XRLabel xrlaDateLabel;
        private DevExpress.XtraReports.UI.XRLabel xrlaMPLabel;
        /// <summary>
        /// Page break at the top of pd_Graph2, so the second graph and table start on a new page;
        /// it is made visible only in the examination-certification path.
        /// </summary>
        private XRPageBreak xrpb_Graph2;
        /// <summary>
        /// Detail report at Level 4, printed last; it carries the after-calibration graph and
        /// table.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailReportBand dr_Graph2;
        private DevExpress.XtraReports.UI.DetailBand pd_Graph2;
        /// <summary>
        /// Detail report at Level 3 for the first calibration table and its title.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailReportBand dr_Grid;
        private DevExpress.XtraReports.UI.DetailBand pd_Grid;
        /// <summary>
        /// Detail report at Level 2 for the discharge-curve or before-calibration graph.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailReportBand dr_Graph;
        private DevExpress.XtraReports.UI.DetailBand pd_Graph;
        /// <summary>
        /// Detail report at Level 1 for the free or inshore profile graph and table.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailReportBand dr_FreeProfile;
        private DevExpress.XtraReports.UI.DetailBand pd_FreeProfile;
        /// <summary>
        /// Detail report at Level 0, printed first, for the parameter grid and geometry drawing.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailReportBand dr_Geometry;
        private DevExpress.XtraReports.UI.DetailBand pd_Geometry;

        #endregion

        /// <summary>
        /// Specifies if the document shall contain a title page.
        /// </summary>
        private bool m_bUseTitlepage = true;

        #endregion

        #region Class Constructor

        /// <summary>
        /// Class Constructor.
        /// </summary>
        /// <param name="objHeader">The header of the report, maybe null.</param>
        /// <param name="objFooter">The footer of the report, maybe null.</param>
        /// <param name="cobjCurveSegments">List of curvesegments of the geometryfunction.</param>
        /// <param name="objProfile">The geometry the calibration curve is based on.</param>
        /// <param name="cReportInfo">Some information of the report.</param>
        /// <param name="objECConfig">Configuration of the examination certification, maybe null.</param>
        /// <param name="fVelocity">Maximum velocity of the geometry at Hmax, maybe 0.</param>
        public PelraToSmallReport(Header objHeader, Footer objFooter, List<CurveSegment> cobjCurveSegments, IStdProfiles objProfile, ReportInformation cReportInfo, ECConfig objECConfig, double fVelocity)
        {
            #region Component Designer Stuff

            // Must run first, because every statement below reads or changes controls that this
            // call creates. cReportInfo is dereferenced without a check. objProfile must be
            // non-null whenever ShowInfoTable or ShowImage is set.
            this.InitializeComponent();

            #endregion

            #region Projekt Informationen

            // Label Projekt
            this.xrla_Project.Text = cReportInfo.Project;
            // Font sizes are relative to Config.ReportFontSize: the project title gets +6 and
            // bold, every other field gets +3. With a base size of 10, the title is 16 pt and the
            // fields are 13 pt.
            this.xrla_Project.Font = new Font(Config.ReportFontFamily, (Config.ReportFontSize + 6), FontStyle.Bold);

            // Label Baumassnahme
            this.xrlaConstructionLabel.Font = new Font(Config.ReportFontFamily, (Config.ReportFontSize + 3));
            this.xrla_Construction.Text = cReportInfo.Construction;
            this.xrla_Construction.Font = new Font(Config.ReportFontFamily, (Config.ReportFontSize + 3));

            // Label Messstelle
            this.xrlaMPLabel.Font = new Font(Config.ReportFontFamily, (Config.ReportFontSize + 3));
            this.xrla_MeasurementPoint.Text = cReportInfo.MeasurementPoint;
            this.xrla_MeasurementPoint.Font = new Font(Config.ReportFontFamily, (Config.ReportFontSize + 3));

            // Label Datum-Uhrzeit
            this.xrlaDateLabel.Font = new Font(Config.ReportFontFamily, (Config.ReportFontSize + 3));
            // ToShortDateString uses the current culture's short date pattern, so the printed
            // format follows the machine's culture settings.
            this.xrla_Date.Text = cReportInfo.ReportDate.ToShortDateString();
            this.xrla_Date.Font = new Font(Config.ReportFontFamily, (Config.ReportFontSize + 3));

            // Label Adresse Allgemein
            this.xrlaAddressLabel.Font = new Font(Config.ReportFontFamily, (Config.ReportFontSize + 3), FontStyle.Underline);

            // Label Name
            this.xrlaNameLabel.Font = new Font(Config.ReportFontFamily, (Config.ReportFontSize + 3));
            // Puts the last name first, separated by one space; two empty names give a single
            // space, not an empty string.
            this.xrla_Name.Text = string.Format("{0} {1}", cReportInfo.Lastname, cReportInfo.Firstname);
            this.xrla_Name.Font = new Font(Config.ReportFontFamily, (Config.ReportFontSize + 3));

            // Label Straße
            this.xrlaStreetLabel.Font = new Font(Config.ReportFontFamily, (Config.ReportFontSize + 3));
            this.xrla_Street.Text = cReportInfo.Street;
            this.xrla_Street.Font = new Font(Config.ReportFontFamily, (Config.ReportFontSize + 3));

            // Label Ort
            this.xrlaCityLabel.Font = new Font(Config.ReportFontFamily, (Config.ReportFontSize + 3));
            this.xrla_City.Text = cReportInfo.City;
            this.xrla_City.Font = new Font(Config.ReportFontFamily, (Config.ReportFontSize + 3));

            // Label Bearbeiter
            this.xrlaEditorLabel.Font = new Font(Config.ReportFontFamily, (Config.ReportFontSize + 3), FontStyle.Underline);
            this.xrla_Editor.Text = cReportInfo.Editor;
            this.xrla_Editor.Font = new Font(Config.ReportFontFamily, (Config.ReportFontSize + 3));

            // Label Unterschrift
            this.xrlaSignatureLabel.Font = new Font(Config.ReportFontFamily, (Config.ReportFontSize + 3), FontStyle.Underline);
            // Left empty so a signature can be written by hand; in the designer this label has
            // only a bottom border, which prints as the signature line.
            this.xrla_Signature.Text = string.Empty;

            // Label Geometry-Entsprechung
            this.xrla_Parameters.Text = ResWinComponents.laProfileParameterGrid;
            this.xrla_Parameters.Font = new Font(Config.ReportFontFamily, (Config.ReportFontSize + 3), FontStyle.Bold);

            // Label Geometry-Beschreibung
            this.xrla_GeometryTitel.Text = ResWinComponents.laGraphProfileTitle;
            this.xrla_GeometryTitel.Font = new Font(Config.ReportFontFamily, (Config.ReportFontSize + 3), FontStyle.Bold);

            // Label Kalibriertabelle Allgemein
            this.xrla_TitleGrid1.Text = ResWinComponents.laProfileDataValuesGrid;
            // TitleGrid1 and TitleGrid2 get the same text and font; their text is replaced later
            // in the examination-certification path.
            this.xrla_TitleGrid2.Font = new Font(Config.ReportFontFamily, (Config.ReportFontSize + 3), FontStyle.Bold);
            this.xrla_TitleGrid2.Text = ResWinComponents.laProfileDataValuesGrid;
            this.xrla_TitleGrid1.Font = new Font(Config.ReportFontFamily, (Config.ReportFontSize + 3), FontStyle.Bold);

            // Label Abflusskurvendiagramm
            this.xrla_GraphTitle.Text = ResWinComponents.laDischargeCurve;
            this.xrla_GraphTitle.Font = new Font(Config.ReportFontFamily, (Config.ReportFontSize + 3), FontStyle.Bold);

            // Label Inshore-, Freies Profil-Diagramm
            this.xrla_FreeProfileGraph.Text = ResWinComponents.laFreeProfileVisualization;
            this.xrla_FreeProfileGraph.Font = new Font(Config.ReportFontFamily, (Config.ReportFontSize + 3), FontStyle.Bold);

            // Label Inshore-, Freies Profil-Tabelle
            this.xrla_FreeProfileTable.Text = ResWinComponents.laFreeProfileTable;
            this.xrla_FreeProfileTable.Font = new Font(Config.ReportFontFamily, (Config.ReportFontSize + 3), FontStyle.Bold);

            // Pagecount should be visible
            this.ChangeVisibilityPageCount(true);

            #endregion

            #region Title Page

            // Header / Footer
            if (objHeader != null)
            {
                // A supplied header wins over HideHeaderFooter; the flag is read only when
                // objHeader is null.
                this.SetHeader(objHeader.Left, objHeader.Center, objHeader.Right);
            }
            else
            {
                // Without a supplied header the three header texts are always empty; only the
                // right-hand logo image depends on HideHeaderFooter.
                if (!cReportInfo.HideHeaderFooter)
                {
                    this.SetHeader(string.Empty, string.Empty, string.Empty);
                    // Only this branch sets the right-hand header image; the branch below sets no
                    // image at all.
                    this.HeaderRightImage = ResWinComponents.DorrarenLogo;
                }
                else
                {
                    this.SetHeader(string.Empty, string.Empty, string.Empty);
                }
            }
            // Footer follows the same precedence as the header: a supplied footer, then fixed
            // default texts, then empty texts when HideHeaderFooter is set.
            if (objFooter != null)
            {
                this.SetFooter(objFooter.Left, objFooter.Center, objFooter.Right);
            }
            else
            {
                if (!cReportInfo.HideHeaderFooter)
                {
                    // Default left, centre and right footer texts, used only when no footer object
                    // is passed and HideHeaderFooter is false.
                    this.SetFooter("Example Metering GmbH", "Sample Street 1 00000 Sampletown", "Tel.: 00000 / 0000-0");
                }
                else
                {
                    this.SetFooter(string.Empty, string.Empty, string.Empty);
                }
            }
            // Must run before the m_bUseTitlepage check below, because in the shown code only
            // CheckFirstPage sets that flag to false.
            this.CheckFirstPage(cReportInfo);

            // If no titlepage is needed the height should be 0 so no data will be populated on the page
            if (!this.m_bUseTitlepage)
            {
                // Setting the height to 0 as well as hiding the band means the title band takes no
                // space at all.
                this.pd_Title.Visible = false;
                this.pd_Title.HeightF = 0;
            }
            #endregion

            #region calibration table

            // The collection table shall be regenerated, because "Index" and "Weight" columns shall not be visible - also the Column Captions shall be translated
            DataTable objCollectionTable = null;
            // The curve-segment table is built only for a normal report. With an ECConfig it stays
            // null, and the grid section uses the ECConfig tables instead.
            if (objECConfig == null)
            {
                objCollectionTable = GeneralGrid.ConvertCurveSegment2Table(cobjCurveSegments);
            }

            // Label Messpunkt Parameter
            this.xrla_Parameters.Visible = cReportInfo.ShowInfoTable;
            // The label height is set to 0 whatever ShowInfoTable is, so the subreport placed
            // below starts at the label's own Y.
            this.xrla_Parameters.HeightF = 0;

            // SubReport Messpunkt Parameter Grid
            this.xrSubreport2.LocationF = new PointF(this.xrSubreport2.LocationF.X, this.xrla_Parameters.LocationF.Y + this.xrla_Parameters.HeightF);
            this.xrSubreport2.Visible = cReportInfo.ShowInfoTable;
            // The parameter grid is built from objProfile.GetConfigParameters with the given
            // velocity; fVelocity may be 0.
            if (cReportInfo.ShowInfoTable)
            {
                this.xrSubreport2.ReportSource = new GeneralGrid(objProfile.GetConfigParameters(fVelocity), 1);
            }
            else
            {
                // Set height to 0 if data shall not be exported into a report
                this.xrla_Parameters.HeightF = 0;
                this.xrSubreport2.HeightF = 0;
                // With neither the info table nor the image requested, band Level 0 has no
                // content, so the whole geometry band is hidden and given zero height.
                if (!cReportInfo.ShowImage)
                {
                    this.dr_Geometry.Visible = false;
                    this.pd_Geometry.Visible = false;
                    this.pd_Geometry.HeightF = 0;
                }
            }

            // Label Zeichnung
            this.xrla_GeometryTitel.LocationF = new PointF(this.xrla_GeometryTitel.LocationF.X, this.xrSubreport2.LocationF.Y + this.xrSubreport2.HeightF);
            this.xrla_GeometryTitel.Visible = cReportInfo.ShowImage;

            // Picture Geometry/Zeichnung
            this.xrpb_GeometryDrawing.LocationF = new PointF(this.xrpb_GeometryDrawing.LocationF.X, this.xrla_GeometryTitel.LocationF.Y + this.xrla_GeometryTitel.HeightF);
            this.xrpb_GeometryDrawing.Visible = cReportInfo.ShowImage;

            // Picture Inshore-, Freies Profil-Diagramm
            this.xraFreeProfile.Visible = cReportInfo.ShowImage;

            // Subreport Inshore-, Freies Profil-Tabelle
            this.xrSubreport3.Visible = cReportInfo.ShowImage;

            // ShowImage controls both the geometry drawing in band Level 0 and the whole
            // free-profile band at Level 1.
            if (cReportInfo.ShowImage)
            {
                // Fixed drawing height, set before the image is assigned.
                this.xrpb_GeometryDrawing.HeightF = 300;
                // Rectangular, V and trapezoid weirs get a dedicated short-report image; every
                // other geometry uses the profile's own GeometryImage.
                this.xrpb_GeometryDrawing.Image = this.GetShortReportImage(objProfile);

                // Free Contourline's additional information
                if (objProfile != null && objProfile.GeometryType == Config.Geometries.PelraTo_FreeProfile_NF)
                {
                    // Each helper returns the table for subreport 3 and also sets up the
                    // free-profile picture and label visibility as a side effect.
                    this.xrSubreport3.ReportSource = new GeneralGrid(this.GetFreeProfileTuple(objProfile), 1);
                }
                else if (objProfile != null && objProfile.GeometryType == Config.Geometries.PelraTo_FreeProfileQ_NF)
                {
                    // FreeProfileQ shows only a table of values: its helper hides the geometry
                    // drawing and the graph label.
                    this.xrSubreport3.ReportSource = new GeneralGrid(this.GetFreeProfileTupleQ(objProfile), 1);
                }
                // RedTape additional informations
                else if (objProfile != null && objProfile.GeometryType == Config.Geometries.PelraTo_Inshore_NF)
                {
                    // Inshore profiles replace the geometry drawing with their own depth graph in
                    // the free-profile band.
                    this.xrSubreport3.ReportSource = new GeneralGrid(this.GetInshoreTuple(objProfile), 1);
                }
                else
                {
                    // Any geometry without a free or inshore profile, or a null profile, collapses
                    // the whole Level 1 band: labels, picture and subreport are hidden and set to
                    // height 0.
                    this.xrla_FreeProfileTable.Visible = false;
                    this.xrla_FreeProfileTable.HeightF = 0;
                    this.xrSubreport3.Visible = false;
                    this.xrSubreport3.HeightF = 0;
                    this.xrla_FreeProfileGraph.Visible = false;
                    this.xrla_FreeProfileGraph.HeightF = 0;
                    this.xraFreeProfile.Visible = false;
                    this.xraFreeProfile.HeightF = 0;
                    this.dr_FreeProfile.Visible = false;
                    this.pd_FreeProfile.Visible = false;
                    this.pd_FreeProfile.HeightF = 0;
                }
            }
            else
            {
                // Set height to 0 if data shall not be exported into a report
                this.xrla_GeometryTitel.HeightF = 0;
                // When images are off, the drawing and the whole free-profile block are hidden,
                // because both depend on ShowImage.
                this.xrpb_GeometryDrawing.HeightF = 0;
                this.xrla_FreeProfileTable.Visible = false;
                this.xrla_FreeProfileTable.HeightF = 0;
                this.xrSubreport3.Visible = false;
                this.xrSubreport3.HeightF = 0;
                this.xrla_FreeProfileGraph.Visible = false;
                this.xrla_FreeProfileGraph.HeightF = 0;
                this.xraFreeProfile.Visible = false;
                this.xraFreeProfile.HeightF = 0;
                this.dr_FreeProfile.Visible = false;
                this.pd_FreeProfile.Visible = false;
                // This check sits inside the no-image branch, so the Level 2 graph band is hidden
                // only when both images and the curve are off.
                if (!cReportInfo.ShowCurve)
                {
                    this.dr_Graph.Visible = false;
                    this.pd_Graph.Visible = false;
                    this.pd_Graph.HeightF = 0;
                }
            }

            #endregion

            #region Curve-Diagram

            // Label Diagramm
            this.xrla_GraphTitle.Visible = cReportInfo.ShowCurve;
            // The designer height is kept when the curve is shown; otherwise it becomes 0 so the
            // following controls move up.
            this.xrla_GraphTitle.HeightF = cReportInfo.ShowCurve ? this.xrla_GraphTitle.HeightF : 0;

            // Picture Diagramm Messeinrichtung analysis
            this.xrva_Graph.Visible = cReportInfo.ShowCurve;
            this.xrva_Graph.HeightF = cReportInfo.ShowCurve ? this.xrva_Graph.HeightF : 0;
            // The graph source depends on ECConfig: null draws the curve segments, non-null draws
            // the before-calibration measurements.
            if (cReportInfo.ShowCurve)
            {
                // No ECConfig means a normal report: an XYPlot is built from the curve segments
                // with this report passed in, and the plot is rendered to a still image.
                if (objECConfig == null)
                {
                    // normal report
                    XYPlot objGraph = new XYPlot(this, cobjCurveSegments);
                    // Borders, scroll bars and the legend are switched off so that only the chart
                    // area ends up in the printed image.
                    objGraph.XYGraph.BorderStyle = System.Windows.Forms.BorderStyle.None;
                    foreach (GraphPane pane in objGraph.XYGraph.MasterPane.PaneList)
                    {
                        pane.Border.IsVisible = false;
                    }
                    objGraph.XYGraph.IsScrollY2 = false;
                    objGraph.XYGraph.IsShowHScrollBar = false;
                    objGraph.XYGraph.IsShowVScrollBar = false;
                    objGraph.XYGraph.GraphPane.Legend.IsVisible = false;

                    // Grid visible
                    (objGraph.XYGraph.GraphPane.XAxis.MajorGrid as MinorGrid).IsVisible = true;
                    (objGraph.XYGraph.GraphPane.YAxis.MajorGrid as MinorGrid).IsVisible = true;

                    objGraph.XYGraph.MasterPane.Border.IsVisible = false;
                    // AxisChange recalculates the ZedGraph axis ranges from the current curves; it
                    // must run before GetImage or the scales would not fit the data.
                    objGraph.XYGraph.AxisChange();
                    objGraph.XYGraph.Invalidate();
                    // Rendered at the picture box's width and height, so the image matches the
                    // box's layout size.
                    Image objImage = objGraph.XYGraph.MasterPane.GetImage(this.xrva_Graph.Width, this.xrva_Graph.Height, Convert.ToSingle(100d));
                    // The report keeps its own copy of the image, so it does not depend on the
                    // bitmap held by the plot control.
                    this.xrva_Graph.Image = (Image)objImage.Clone();

                    // Normal report: no second curve is used
                    this.xrpb_Graph2.Visible = false;
                    // The second graph exists only for examination certificates, so it is always
                    // hidden in a normal report.
                    this.xrva_Graph2.Visible = false;
                    this.xrla_GraphTitle2.Visible = false;
                }
                else
                {
                    // examination certification short report
                    if (objECConfig.DataBeforeCal != null && objECConfig.DataBeforeCal.Rows.Count > 0)
                    {
                        // before measurings of sensor (compareable)
                        UC_ExaminationCertificationPlot objGraph = new UC_ExaminationCertificationPlot(objECConfig.DataBeforeCal, UC_ECDataEntry.TableType.BeforeCal, objECConfig.ErrorThreshold, objECConfig.ErrorType, objECConfig.Qmax);
                        // The before-calibration plot is configured like the normal one, except
                        // that only borders are turned off here.
                        objGraph.objZedGraph.BorderStyle = System.Windows.Forms.BorderStyle.None;
                        foreach (GraphPane pane in objGraph.objZedGraph.MasterPane.PaneList)
                        {
                            pane.Border.IsVisible = false;
                        }
                        objGraph.objZedGraph.MasterPane.Border.IsVisible = false;
                        objGraph.objZedGraph.Invalidate();
                        // Rendered at a fixed size rather than the box size; the picture box uses
                        // ZoomImage sizing, so the image is scaled to fit the box.
                        this.xrva_Graph.Image = (Image)objGraph.objZedGraph.MasterPane.GetImage(707, 515, Convert.ToSingle(100d)).Clone();
                        // Replaces the discharge-curve title set earlier, because this graph shows
                        // the before-calibration data.
                        this.xrla_GraphTitle.Text = ResWinComponents.laExaminationCertificationGraphBefore;
                    }
                    else
                    {
                        // An ECConfig without before-calibration rows leaves the first graph
                        // empty, so its title and picture are collapsed to zero height.
                        this.xrla_GraphTitle.HeightF = 0;
                        this.xrla_GraphTitle.Visible = false;
                        this.xrva_Graph.HeightF = 0;
                        this.xrva_Graph.Visible = false;
                    }
                }
            }

            #endregion

            #region Collection-Table

            // Label Kalibriertabelle
            this.xrla_TitleGrid1.Visible = cReportInfo.ShowGrid;
            // As with the graph, a hidden grid section keeps no height, so later chained positions
            // move up.
            this.xrla_TitleGrid1.HeightF = cReportInfo.ShowGrid ? this.xrla_TitleGrid1.HeightF : 0;

            // Subreport Kalibriertabelle
            this.xrSubreport1.Visible = cReportInfo.ShowGrid;
            this.xrSubreport1.HeightF = cReportInfo.ShowGrid ? this.xrSubreport1.HeightF : 0;
            // A normal report uses the curve-segment table built earlier; an examination
            // certificate uses DataBeforeCalVis.
            if (cReportInfo.ShowGrid)
            {
                // objCollectionTable is non-null only in this branch, because it is built only
                // when objECConfig is null.
                if (objECConfig == null)
                {
                    // normal report
                    this.xrSubreport1.ReportSource = new GeneralGrid(objCollectionTable, 3);
                }
                else
                {
                    // examination certification short report
                    if (objECConfig.DataBeforeCalVis != null && objECConfig.DataBeforeCalVis.Rows.Count > 0)
                    {
                        // before measurings of sensor (compareable)
                        this.xrSubreport1.ReportSource = new GeneralGrid(objECConfig.DataBeforeCalVis, 1);
                        // The grid title changes to the before-calibration caption, replacing the
                        // generic table title.
                        this.xrla_TitleGrid1.Text = ResWinComponents.laBeforeCal;
                    }
                    else
                    {
                        // With no before-calibration table rows, the whole Level 3 band is hidden
                        // and set to height 0.
                        this.xrSubreport1.Visible = false;
                        this.xrla_TitleGrid1.Visible = false;
                        this.dr_Grid.Visible = false;
                        this.pd_Grid.Visible = false;
                        this.pd_Grid.HeightF = 0;
                    }
                }
            }

            #endregion

            #region Examination Certification: Sensor after Measurings

            // Everything in this section applies only to examination certificates; a normal report
            // has already hidden the second graph.
            if (objECConfig != null)
            {
                // Page Break
                if (objECConfig.DataAfterCal != null && objECConfig.DataAfterCal.Rows.Count > 0 && cReportInfo.ShowCurve)
                {
                    // The page break is placed at the bottom of the first calibration subreport
                    // (its Y plus its height); the second graph title and picture are then chained
                    // below it.
                    this.xrpb_Graph2.LocationF = new PointF(this.xrpb_Graph2.LocationF.X, this.xrSubreport1.LocationF.Y + this.xrSubreport1.HeightF);
                    this.xrpb_Graph2.Visible = true;

                    // Label Diagramm
                    this.xrla_GraphTitle2.LocationF = new PointF(this.xrla_GraphTitle2.LocationF.X, this.xrpb_Graph2.LocationF.Y + this.xrpb_Graph2.HeightF);
                    this.xrla_GraphTitle2.Visible = true;

                    // Picture Diagramm Messeinrichtung analysis
                    this.xrva_Graph2.LocationF = new PointF(this.xrva_Graph2.LocationF.X, this.xrla_GraphTitle2.LocationF.Y + this.xrla_GraphTitle2.HeightF);
                    this.xrva_Graph2.Visible = true;

                    // new graph
                    // after measurings of sensor (compareable)
                    UC_ExaminationCertificationPlot objGraph = new UC_ExaminationCertificationPlot(objECConfig.DataAfterCal, UC_ECDataEntry.TableType.AfterCal, objECConfig.ErrorThreshold, objECConfig.ErrorType, objECConfig.Qmax);
                    // The after-calibration plot is built and rendered like the before plot, from
                    // DataAfterCal with TableType.AfterCal.
                    objGraph.objZedGraph.BorderStyle = System.Windows.Forms.BorderStyle.None;
                    foreach (GraphPane pane in objGraph.objZedGraph.MasterPane.PaneList)
                    {
                        pane.Border.IsVisible = false;
                    }
                    objGraph.objZedGraph.MasterPane.Border.IsVisible = false;
                    objGraph.objZedGraph.Invalidate();
                    // Uses the same fixed render size as the before plot; ZoomImage sizing fits it
                    // into the box.
                    this.xrva_Graph2.Image = (Image)objGraph.objZedGraph.MasterPane.GetImage(707, 515, Convert.ToSingle(100d)).Clone();
                    this.xrla_GraphTitle2.Text = ResWinComponents.laExaminationCertificationGraphAfter;
                }
                else
                {
                    // Page Break
                    this.xrpb_Graph2.Visible = false;
                    // Label Diagramm
                    this.xrla_GraphTitle2.HeightF = 0;
                    // Graph title and picture get zero height, so the after-calibration table
                    // placed later moves up into their space.
                    this.xrla_GraphTitle2.Visible = false;
                    // Picture Diagramm Messeinrichtung analysis
                    this.xrva_Graph2.HeightF = 0;
                    this.xrva_Graph2.Visible = false;
                    // The Level 4 band is dropped only when the after-calibration table will not
                    // be printed either; if that table follows, the band stays.
                    if (!(objECConfig.DataAfterCalVis != null && objECConfig.DataAfterCalVis.Rows.Count > 0 && cReportInfo.ShowGrid))
                    {
                        this.dr_Graph2.Visible = false;
                        this.pd_Graph2.Visible = false;
                        this.pd_Graph2.HeightF = 0;
                    }
                }

                // Collection Data Table
                if (objECConfig.DataAfterCalVis != null && objECConfig.DataAfterCalVis.Rows.Count > 0 && cReportInfo.ShowGrid)
                {
                    // If no after-calibration graph turned the page break on, it is placed and
                    // shown here, so the after table still starts on a new page.
                    if (!this.xrpb_Graph2.Visible)
                    {
                        // Uses the same Y as the graph branch above: the bottom of the first
                        // calibration subreport.
                        this.xrpb_Graph2.LocationF = new PointF(this.xrpb_Graph2.LocationF.X, this.xrSubreport1.LocationF.Y + this.xrSubreport1.HeightF);
                        this.xrpb_Graph2.Visible = true;
                    }

                    // Label Kalibriertabelle
                    this.xrla_TitleGrid2.LocationF = new PointF(this.xrla_TitleGrid2.LocationF.X, this.xrva_Graph2.LocationF.Y + this.xrva_Graph2.HeightF);
                    // The title is chained under xrva_Graph2's Y plus its height. When the graph
                    // was collapsed to height 0, the title starts at the graph's Y.
                    this.xrla_TitleGrid2.Visible = true;
                    this.xrla_TitleGrid2.Text = ResWinComponents.laAfterCal;

                    // Subreport Kalibriertabelle
                    this.xrSubreport4.LocationF = new PointF(this.xrSubreport4.LocationF.X, this.xrla_TitleGrid2.LocationF.Y + this.xrla_TitleGrid2.HeightF);
                    // Subreport 4 is chained directly under the after-calibration title.
                    this.xrSubreport4.Visible = true;
                    // The second table uses DataAfterCalVis, just as the first used
                    // DataBeforeCalVis.
                    this.xrSubreport4.ReportSource = new GeneralGrid(objECConfig.DataAfterCalVis, 1);
                }
            }

            #endregion
        }

        #endregion

        #region Methods

        /// <summary>
        /// Checks if all information fields are empty. If true the first page should not be visible.
        /// </summary>
        private void CheckFirstPage(ReportInformation cReportInfo)
        {
            // The title page is dropped only when all eight text fields equal string.Empty; a null
            // field compares unequal and keeps the page. ReportDate is not checked.
            if (cReportInfo.City == string.Empty && cReportInfo.Construction == string.Empty && cReportInfo.Editor == string.Empty && cReportInfo.Firstname == string.Empty &&
                cReportInfo.Lastname == string.Empty && cReportInfo.MeasurementPoint == string.Empty && cReportInfo.Project == string.Empty && cReportInfo.Street == string.Empty)
            {
                // Label Projekt
                this.xrla_Project.Visible = false;
                // Each label and its caption is hidden and given height 0, so nothing from the
                // title block takes space.
                this.xrla_Project.HeightF = 0;

                // Label Baumassnahme
                this.xrla_Construction.Visible = false;
                this.xrla_Construction.HeightF = 0;
                this.xrlaConstructionLabel.Visible = false;
                this.xrlaConstructionLabel.HeightF = 0;

                // Label Messstelle
                this.xrlaMPLabel.Visible = false;
                this.xrlaMPLabel.HeightF = 0;
                this.xrla_MeasurementPoint.Visible = false;
                this.xrla_MeasurementPoint.HeightF = 0;

                // Label Datum-Uhrzeit
                this.xrla_Date.Visible = false;
                this.xrla_Date.HeightF = 0;
                this.xrlaDateLabel.Visible = false;
                this.xrlaDateLabel.HeightF = 0;

                // Label Adresse Allgemein
                this.xrlaAddressLabel.Visible = false;
                this.xrlaAddressLabel.HeightF = 0;

                // Label Name
                this.xrlaNameLabel.Visible = false;
                this.xrlaNameLabel.HeightF = 0;
                this.xrla_Name.Visible = false;
                this.xrla_Name.HeightF = 0;

                // Label Straße
                this.xrlaStreetLabel.Visible = false;
                this.xrlaStreetLabel.HeightF = 0;
                this.xrla_Street.Visible = false;
                this.xrla_Street.HeightF = 0;

                // Label Ort
                this.xrlaCityLabel.Visible = false;
                this.xrlaCityLabel.HeightF = 0;
                this.xrla_City.Visible = false;
                this.xrla_City.HeightF = 0;

                // Label Bearbeiter
                this.xrlaEditorLabel.Visible = false;
                this.xrlaEditorLabel.HeightF = 0;
                this.xrla_Editor.Visible = false;
                this.xrla_Editor.HeightF = 0;

                // Label Unterschrift
                this.xrlaSignatureLabel.Visible = false;
                this.xrlaSignatureLabel.HeightF = 0;
                this.xrla_Signature.Visible = false;
                this.xrla_Signature.HeightF = 0;

                // Title panel
                this.xrp_TitlePanel.HeightF = 0;
                // The flag and offset set just after this line are the only results the
                // constructor reads: the flag hides pd_Title.
                this.xrp_TitlePanel.Visible = false;

                // Hide first Page
                this.m_bUseTitlepage = false;

                // because of no first page another offset is needed
                this.m_fOffset = 1300;
            }
        }

        /// <summary>
        /// Get a modified image of the profile image.
        /// </summary>
        /// <param name="objProfile">The standard profile the picture goes aftter.</param>
        private Image GetShortReportImage(IStdProfiles objProfile)
        {
            // Both rectangular weir variants share one image. Any type not listed falls back to
            // the profile's own GeometryImage, so this never returns a fixed default.
            switch (objProfile.GeometryType)
            {
                case Config.Geometries.PelraTo_RectWeir_NF:
                case Config.Geometries.PelraTo_RectWeir_NF_Thin:
                    // Image returned from the ResUtils resources.
                    return ResUtils.PelraTo_RectWeir_SR;
                case Config.Geometries.PelraTo_VWeir_NF:
                    return ResUtils.PelraTo_VWeir_SR;
                case Config.Geometries.PelraTo_TrapezWeir_NF:
                    return ResUtils.PelraTo_TrapezWeir_SR;
                default:
                    // objProfile must be non-null here, because GeometryType is read at the switch
                    // above.
                    return objProfile.GeometryImage;
            }
        }

        /// <summary>
        /// Create the collectiontable for the PelraTo freeprofile geometry.
        /// </summary>
        /// <param name="ICurProfile">The interface to the geometry for reading needed parameters.</param>
        private DataTable GetFreeProfileTuple(IStdProfiles ICurProfile)
        {
            // Labels for the graph and the table are turned back on here, because the constructor
            // set their visibility from ShowImage earlier.
            this.xrla_FreeProfileGraph.Visible = true;
            this.xrla_FreeProfileTable.Visible = true;
            // The method checks the type again and also has a FreeProfileQ branch; in the
            // constructor it is called only for FreeProfile_NF.
            if (ICurProfile.GeometryType == Config.Geometries.PelraTo_FreeProfile_NF)
            {
                G_FreeProfile_NF objProfile = ICurProfile as G_FreeProfile_NF;
                // A failed cast returns null, and the subreport then gets a GeneralGrid built from
                // a null table.
                if (objProfile == null)
                {
                    return null;
                }
                // IsSymmetric is passed both when the table is built and when the plot is drawn,
                // so the plot and the returned table use the same layout.
                DataTable objCollectionTable = objProfile.GetCollectionTable(objProfile.IsSymmetric);

                // Profile Plot
                XYPlot objProfileGraph = UC_FreeProfile_NF.CreateProfilePlot(objCollectionTable, objProfile.IsSymmetric);
                UC_FreeProfile_NF.CommonGraphSettings(objProfileGraph.XYGraph);

                // Diagram
                objProfileGraph.XYGraph.MasterPane.Border.IsVisible = false;
                objProfileGraph.XYGraph.GraphPane.Border.IsVisible = false;

                // Set location of Picture Box under Label
                this.xrla_FreeProfileGraph.LocationF = new PointF(this.xrla_FreeProfileGraph.LocationF.X, this.xrla_FreeProfileGraph.LocationF.Y + this.xrla_FreeProfileGraph.HeightF);
                this.xraFreeProfile.LocationF = new PointF(this.xraFreeProfile.LocationF.X, this.xrla_FreeProfileGraph.LocationF.Y + this.xrla_FreeProfileGraph.HeightF);

                // Define size of the profile image
                this.xraFreeProfile.HeightF = 400;
                this.xraFreeProfile.Sizing = DevExpress.XtraPrinting.ImageSizeMode.CenterImage;
                // CenterImage sizing prints the rendered image at its own size, centred, with no
                // scaling.
                Image objProfileImage = objProfileGraph.XYGraph.MasterPane.GetImage(this.xraFreeProfile.Width, this.xraFreeProfile.Height, Convert.ToSingle(100d));
                this.xraFreeProfile.Image = objProfileImage;

                // Captions are changed on the same table that was already plotted, so only the
                // printed column headers change, not the graph.
                objCollectionTable.Columns["Height"].Caption = ResWinComponents.cnHeight;
                objCollectionTable.Columns["Area"].Caption = ResWinComponents.cnArea;

                // Symmetric profiles keep LeftWidth only, with the plain width caption; asymmetric
                // profiles keep both width columns with left and right captions.
                if (objProfile.IsSymmetric == true)
                {
                    // Symmetrical - "RightWidth" should stay empty and the generically column name shall change
                    objCollectionTable.Columns.Remove("RightWidth");
                    objCollectionTable.Columns["LeftWidth"].Caption = ResWinComponents.cnWidth;
                }
                else
                {
                    // Asymmetrical - "LeftWidth" and "RightWidth" should get self defined column names
                    objCollectionTable.Columns["LeftWidth"].Caption = ResWinComponents.cnLeftWidth;
                    objCollectionTable.Columns["RightWidth"].Caption = ResWinComponents.cnRightWidth;
                }
                return objCollectionTable;
            }
            else if (ICurProfile.GeometryType == Config.Geometries.PelraTo_FreeProfileQ_NF)
            {
                // The same extraction used by GetFreeProfileTupleQ, but without its captions or
                // visibility changes.
                G_FreeProfileQ_NF objProfile = ICurProfile as G_FreeProfileQ_NF;
                if (objProfile == null)
                {
                    return null;
                }
                return objProfile.GetCollectionTable();
            }
            // Any other geometry type returns null.
            return null;
        }

        /// <summary>
        /// Create the collectiontable for the PelraTo freeprofileQ geometry.
        /// </summary>
        /// <param name="ICurProfile">The interface to the geometry for reading needed parameters.</param>
        private DataTable GetFreeProfileTupleQ(IStdProfiles ICurProfile)
        {
            // A FreeProfileQ report shows no drawing or graph: only the table label is turned on.
            this.xrla_GeometryTitel.Visible = false;
            this.xrpb_GeometryDrawing.Visible = false;
            this.xrla_FreeProfileGraph.Visible = false;
            this.xrla_FreeProfileTable.Visible = true;

            // A failed cast returns null without captions; in the constructor this is called only
            // when GeometryType is FreeProfileQ_NF.
            G_FreeProfileQ_NF objProfile = ICurProfile as G_FreeProfileQ_NF;
            if (objProfile == null)
            {
                return null;
            }
            DataTable objCollectionTable = objProfile.GetCollectionTable();

            // Only the Height and Flowrate columns get translated captions; other columns keep
            // their original captions.
            objCollectionTable.Columns["Height"].Caption = ResWinComponents.cnHeight;
            objCollectionTable.Columns["Flowrate"].Caption = ResWinComponents.cnFlowRate;

            return objCollectionTable;
        }

        /// <summary>
        /// Extract the light table.
        /// </summary>
        /// <param name="ICurProfile">The interface to the geometry for reading needed parameters.</param>
        private DataTable GetInshoreTuple(IStdProfiles ICurProfile)
        {
            // The inshore graph takes the place of the geometry drawing, so the title and picture
            // are hidden and their heights set to 0.
            this.xrla_GeometryTitel.Visible = false;
            this.xrla_GeometryTitel.HeightF = 0;
            this.xrpb_GeometryDrawing.Visible = false;
            this.xrpb_GeometryDrawing.HeightF = 0;
            this.xrla_FreeProfileGraph.Visible = true;
            this.xrla_FreeProfileTable.Visible = true;

            // Called only when GeometryType is Inshore_NF, so the cast is expected to succeed; the
            // result is used without a null check.
            G_InshoreWaters_NF objProfile = ICurProfile as G_InshoreWaters_NF;

            // The collection table shall be regenerated, because "Index" and "Weight" columns shall not be visible - also the Column Captions shall be translated
            DataTable objCollectionTable = objProfile.GetCollectionTable();
            // Columns shift after each removal. For columns A B C D E, RemoveAt(0) leaves B C D E,
            // and then RemoveAt(2) removes D, which was index 3 at first.
            objCollectionTable.Columns.RemoveAt(0);
            // After these removals the table has only the columns passed to the inshore graph
            // below.
            objCollectionTable.Columns.RemoveAt(2);
            objCollectionTable.Columns["HDistance"].Caption = ResWinComponents.cnHDistance;
            objCollectionTable.Columns["Depth"].Caption = ResWinComponents.cnDepth;

            // Create graph
            UC_InshoreWatersGraph objProfileGraph = new UC_InshoreWatersGraph(null, objCollectionTable, objProfile.IsReferenceLeft);
            // The graph is built from the trimmed table and the IsReferenceLeft setting of the
            // profile.
            objProfileGraph.XYGraph.MasterPane.Border.IsVisible = false;
            objProfileGraph.XYGraph.GraphPane.Border.IsVisible = false;
            this.xraFreeProfile.HeightF = 400;
            this.xraFreeProfile.Sizing = DevExpress.XtraPrinting.ImageSizeMode.CenterImage;
            // As in GetFreeProfileTuple, height 400 is set first so the render size matches the
            // picture box.
            Image objProfileImage = objProfileGraph.XYGraph.MasterPane.GetImage(this.xraFreeProfile.Width, this.xraFreeProfile.Height, Convert.ToSingle(100d));
            this.xraFreeProfile.Image = objProfileImage;

            // Generate an new easy one - because of removing the weight and index columns
            DataTable objCollectionTable2 = objProfile.GetCollectionTable();
            // The returned table is fetched again from the profile, so the removals above apply
            // only to the graphed table; only the two captions are set here.
            objCollectionTable2.Columns["HDistance"].Caption = ResWinComponents.cnHDistance;
            objCollectionTable2.Columns["Depth"].Caption = ResWinComponents.cnDepth;
            return objCollectionTable2;
        }

        #endregion

        #region Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is released only on an explicit Dispose call; the base
            // class then disposes the report's own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Called in every case, so the base report cleans up even when no container exists.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PelraToSmallReport));
            this.pd_Title = new DevExpress.XtraReports.UI.DetailBand();
            this.xrp_TitlePanel = new DevExpress.XtraReports.UI.XRPanel();
            this.xrlaCityLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlaStreetLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlaNameLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlaDateLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlaMPLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlaConstructionLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.xrla_Signature = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlaSignatureLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlaEditorLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.xrla_Date = new DevExpress.XtraReports.UI.XRLabel();
            this.xrla_Project = new DevExpress.XtraReports.UI.XRLabel();
            this.xrla_Construction = new DevExpress.XtraReports.UI.XRLabel();
            this.xrla_MeasurementPoint = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlaAddressLabel = new DevExpress.XtraReports.UI.XRLabel();
            this.xrla_Name = new DevExpress.XtraReports.UI.XRLabel();
            this.xrla_Street = new DevExpress.XtraReports.UI.XRLabel();
            this.xrla_City = new DevExpress.XtraReports.UI.XRLabel();
            this.xrla_Editor = new DevExpress.XtraReports.UI.XRLabel();
            this.xrva_Graph2 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrla_GraphTitle2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrSubreport4 = new DevExpress.XtraReports.UI.XRSubreport();
            this.xrla_TitleGrid2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrla_FreeProfileTable = new DevExpress.XtraReports.UI.XRLabel();
            this.xrla_FreeProfileGraph = new DevExpress.XtraReports.UI.XRLabel();
            this.xraFreeProfile = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrSubreport3 = new DevExpress.XtraReports.UI.XRSubreport();
            this.xrla_GraphTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.xrva_Graph = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrla_TitleGrid1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrla_Parameters = new DevExpress.XtraReports.UI.XRLabel();
            this.xrla_GeometryTitel = new DevExpress.XtraReports.UI.XRLabel();
            this.xrSubreport2 = new DevExpress.XtraReports.UI.XRSubreport();
            this.xrpb_GeometryDrawing = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrSubreport1 = new DevExpress.XtraReports.UI.XRSubreport();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.GridGroupHeader = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.GroupFooter1 = new DevExpress.XtraReports.UI.GroupFooterBand();
            this.formattingRule1 = new DevExpress.XtraReports.UI.FormattingRule();
            this.dr_Graph2 = new DevExpress.XtraReports.UI.DetailReportBand();
            this.pd_Graph2 = new DevExpress.XtraReports.UI.DetailBand();
            this.xrpb_Graph2 = new DevExpress.XtraReports.UI.XRPageBreak();
            this.dr_Grid = new DevExpress.XtraReports.UI.DetailReportBand();
            this.pd_Grid = new DevExpress.XtraReports.UI.DetailBand();
            this.dr_Graph = new DevExpress.XtraReports.UI.DetailReportBand();
            this.pd_Graph = new DevExpress.XtraReports.UI.DetailBand();
            this.dr_FreeProfile = new DevExpress.XtraReports.UI.DetailReportBand();
            this.pd_FreeProfile = new DevExpress.XtraReports.UI.DetailBand();
            this.dr_Geometry = new DevExpress.XtraReports.UI.DetailReportBand();
            this.pd_Geometry = new DevExpress.XtraReports.UI.DetailBand();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            //
            // pd_Title
            //
            this.pd_Title.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrp_TitlePanel});
            this.pd_Title.HeightF = 980F;
            this.pd_Title.MultiColumn.Mode = DevExpress.XtraReports.UI.MultiColumnMode.UseColumnCount;
            this.pd_Title.Name = "pd_Title";
            //
            // xrp_TitlePanel
            //
            this.xrp_TitlePanel.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrp_TitlePanel.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrlaCityLabel,
            this.xrlaStreetLabel,
            this.xrlaNameLabel,
            this.xrlaDateLabel,
            this.xrlaMPLabel,
            this.xrlaConstructionLabel,
            this.xrla_Signature,
            this.xrlaSignatureLabel,
            this.xrlaEditorLabel,
            this.xrla_Date,
            this.xrla_Project,
            this.xrla_Construction,
            this.xrla_MeasurementPoint,
            this.xrlaAddressLabel,
            this.xrla_Name,
            this.xrla_Street,
            this.xrla_City,
            this.xrla_Editor});
            resources.ApplyResources(this.xrp_TitlePanel, "xrp_TitlePanel");
            this.xrp_TitlePanel.Name = "xrp_TitlePanel";
            this.xrp_TitlePanel.StylePriority.UseBorders = false;
            //
            // xrlaCityLabel
            //
            this.xrlaCityLabel.Borders = DevExpress.XtraPrinting.BorderSide.None;
            resources.ApplyResources(this.xrlaCityLabel, "xrlaCityLabel");
            this.xrlaCityLabel.Name = "xrlaCityLabel";
            this.xrlaCityLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlaCityLabel.StylePriority.UseBorders = false;
            this.xrlaCityLabel.StylePriority.UseFont = false;
            this.xrlaCityLabel.StylePriority.UseTextAlignment = false;
            //
            // xrlaStreetLabel
            //
            this.xrlaStreetLabel.Borders = DevExpress.XtraPrinting.BorderSide.None;
            resources.ApplyResources(this.xrlaStreetLabel, "xrlaStreetLabel");
            this.xrlaStreetLabel.Name = "xrlaStreetLabel";
            this.xrlaStreetLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlaStreetLabel.StylePriority.UseBorders = false;
            this.xrlaStreetLabel.StylePriority.UseFont = false;
            this.xrlaStreetLabel.StylePriority.UseTextAlignment = false;
            //
            // xrlaNameLabel
            //
            this.xrlaNameLabel.Borders = DevExpress.XtraPrinting.BorderSide.None;
            resources.ApplyResources(this.xrlaNameLabel, "xrlaNameLabel");
            this.xrlaNameLabel.Name = "xrlaNameLabel";
            this.xrlaNameLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlaNameLabel.StylePriority.UseBorders = false;
            this.xrlaNameLabel.StylePriority.UseFont = false;
            this.xrlaNameLabel.StylePriority.UseTextAlignment = false;
            //
            // xrlaDateLabel
            //
            this.xrlaDateLabel.Borders = DevExpress.XtraPrinting.BorderSide.None;
            resources.ApplyResources(this.xrlaDateLabel, "xrlaDateLabel");
            this.xrlaDateLabel.Name = "xrlaDateLabel";
            this.xrlaDateLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlaDateLabel.StylePriority.UseBorders = false;
            this.xrlaDateLabel.StylePriority.UseTextAlignment = false;
            //
            // xrlaMPLabel
            //
            this.xrlaMPLabel.Borders = DevExpress.XtraPrinting.BorderSide.None;
            resources.ApplyResources(this.xrlaMPLabel, "xrlaMPLabel");
            this.xrlaMPLabel.Name = "xrlaMPLabel";
            this.xrlaMPLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlaMPLabel.StylePriority.UseBorders = false;
            this.xrlaMPLabel.StylePriority.UseTextAlignment = false;
            //
            // xrlaConstructionLabel
            //
            this.xrlaConstructionLabel.Borders = DevExpress.XtraPrinting.BorderSide.None;
            resources.ApplyResources(this.xrlaConstructionLabel, "xrlaConstructionLabel");
            this.xrlaConstructionLabel.Name = "xrlaConstructionLabel";
            this.xrlaConstructionLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlaConstructionLabel.StylePriority.UseBorders = false;
            this.xrlaConstructionLabel.StylePriority.UseTextAlignment = false;
            //
            // xrla_Signature
            //
            this.xrla_Signature.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.xrla_Signature, "xrla_Signature");
            this.xrla_Signature.Name = "xrla_Signature";
            this.xrla_Signature.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrla_Signature.StylePriority.UseBorders = false;
            this.xrla_Signature.StylePriority.UseFont = false;
            this.xrla_Signature.StylePriority.UseTextAlignment = false;
            //
            // xrlaSignatureLabel
            //
            this.xrlaSignatureLabel.Borders = DevExpress.XtraPrinting.BorderSide.None;
            resources.ApplyResources(this.xrlaSignatureLabel, "xrlaSignatureLabel");
            this.xrlaSignatureLabel.Name = "xrlaSignatureLabel";
            this.xrlaSignatureLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlaSignatureLabel.StylePriority.UseBorders = false;
            this.xrlaSignatureLabel.StylePriority.UseTextAlignment = false;
            //
            // xrlaEditorLabel
            //
            this.xrlaEditorLabel.Borders = DevExpress.XtraPrinting.BorderSide.None;
            resources.ApplyResources(this.xrlaEditorLabel, "xrlaEditorLabel");
            this.xrlaEditorLabel.Name = "xrlaEditorLabel";
            this.xrlaEditorLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlaEditorLabel.StylePriority.UseBorders = false;
            this.xrlaEditorLabel.StylePriority.UseTextAlignment = false;
            //
            // xrla_Date
            //
            this.xrla_Date.Borders = DevExpress.XtraPrinting.BorderSide.None;
            resources.ApplyResources(this.xrla_Date, "xrla_Date");
            this.xrla_Date.Name = "xrla_Date";
            this.xrla_Date.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrla_Date.StylePriority.UseBorders = false;
            this.xrla_Date.StylePriority.UseFont = false;
            this.xrla_Date.StylePriority.UseTextAlignment = false;
            //
            // xrla_Project
            //
            this.xrla_Project.Borders = DevExpress.XtraPrinting.BorderSide.None;
            resources.ApplyResources(this.xrla_Project, "xrla_Project");
            this.xrla_Project.Name = "xrla_Project";
            this.xrla_Project.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrla_Project.StylePriority.UseBorders = false;
            this.xrla_Project.StylePriority.UseFont = false;
            this.xrla_Project.StylePriority.UseTextAlignment = false;
            //
            // xrla_Construction
            //
            this.xrla_Construction.Borders = DevExpress.XtraPrinting.BorderSide.None;
            resources.ApplyResources(this.xrla_Construction, "xrla_Construction");
            this.xrla_Construction.Name = "xrla_Construction";
            this.xrla_Construction.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrla_Construction.StylePriority.UseBorders = false;
            this.xrla_Construction.StylePriority.UseFont = false;
            this.xrla_Construction.StylePriority.UseTextAlignment = false;
            //
            // xrla_MeasurementPoint
            //
            this.xrla_MeasurementPoint.Borders = DevExpress.XtraPrinting.BorderSide.None;
            resources.ApplyResources(this.xrla_MeasurementPoint, "xrla_MeasurementPoint");
            this.xrla_MeasurementPoint.Name = "xrla_MeasurementPoint";
            this.xrla_MeasurementPoint.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrla_MeasurementPoint.StylePriority.UseBorders = false;
            this.xrla_MeasurementPoint.StylePriority.UseFont = false;
            this.xrla_MeasurementPoint.StylePriority.UseTextAlignment = false;
            //
            // xrlaAddressLabel
            //
            this.xrlaAddressLabel.Borders = DevExpress.XtraPrinting.BorderSide.None;
            resources.ApplyResources(this.xrlaAddressLabel, "xrlaAddressLabel");
            this.xrlaAddressLabel.Name = "xrlaAddressLabel";
            this.xrlaAddressLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlaAddressLabel.StylePriority.UseBorders = false;
            this.xrlaAddressLabel.StylePriority.UseFont = false;
            this.xrlaAddressLabel.StylePriority.UseTextAlignment = false;
            //
            // xrla_Name
            //
            this.xrla_Name.Borders = DevExpress.XtraPrinting.BorderSide.None;
            resources.ApplyResources(this.xrla_Name, "xrla_Name");
            this.xrla_Name.Name = "xrla_Name";
            this.xrla_Name.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrla_Name.StylePriority.UseBorders = false;
            this.xrla_Name.StylePriority.UseFont = false;
            this.xrla_Name.StylePriority.UseTextAlignment = false;
            //
            // xrla_Street
            //
            this.xrla_Street.Borders = DevExpress.XtraPrinting.BorderSide.None;
            resources.ApplyResources(this.xrla_Street, "xrla_Street");
            this.xrla_Street.Name = "xrla_Street";
            this.xrla_Street.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrla_Street.StylePriority.UseBorders = false;
            this.xrla_Street.StylePriority.UseFont = false;
            this.xrla_Street.StylePriority.UseTextAlignment = false;
            //
            // xrla_City
            //
            this.xrla_City.Borders = DevExpress.XtraPrinting.BorderSide.None;
            resources.ApplyResources(this.xrla_City, "xrla_City");
            this.xrla_City.Name = "xrla_City";
            this.xrla_City.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrla_City.StylePriority.UseBorders = false;
            this.xrla_City.StylePriority.UseFont = false;
            this.xrla_City.StylePriority.UseTextAlignment = false;
            //
            // xrla_Editor
            //
            this.xrla_Editor.Borders = DevExpress.XtraPrinting.BorderSide.None;
            resources.ApplyResources(this.xrla_Editor, "xrla_Editor");
            this.xrla_Editor.Name = "xrla_Editor";
            this.xrla_Editor.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrla_Editor.StylePriority.UseBorders = false;
            this.xrla_Editor.StylePriority.UseFont = false;
            this.xrla_Editor.StylePriority.UseTextAlignment = false;
            //
            // xrva_Graph2
            //
            resources.ApplyResources(this.xrva_Graph2, "xrva_Graph2");
            this.xrva_Graph2.Name = "xrva_Graph2";
            this.xrva_Graph2.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            //
            // xrla_GraphTitle2
            //
            resources.ApplyResources(this.xrla_GraphTitle2, "xrla_GraphTitle2");
            this.xrla_GraphTitle2.Name = "xrla_GraphTitle2";
            this.xrla_GraphTitle2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 10, 100F);
            this.xrla_GraphTitle2.StylePriority.UseFont = false;
            this.xrla_GraphTitle2.StylePriority.UsePadding = false;
            this.xrla_GraphTitle2.StylePriority.UseTextAlignment = false;
            //
            // xrSubreport4
            //
            resources.ApplyResources(this.xrSubreport4, "xrSubreport4");
            this.xrSubreport4.Name = "xrSubreport4";
            //
            // xrla_TitleGrid2
            //
            resources.ApplyResources(this.xrla_TitleGrid2, "xrla_TitleGrid2");
            this.xrla_TitleGrid2.Name = "xrla_TitleGrid2";
            this.xrla_TitleGrid2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 10, 100F);
            this.xrla_TitleGrid2.StylePriority.UseFont = false;
            this.xrla_TitleGrid2.StylePriority.UsePadding = false;
            this.xrla_TitleGrid2.StylePriority.UseTextAlignment = false;
            //
            // xrla_FreeProfileTable
            //
            resources.ApplyResources(this.xrla_FreeProfileTable, "xrla_FreeProfileTable");
            this.xrla_FreeProfileTable.Name = "xrla_FreeProfileTable";
            this.xrla_FreeProfileTable.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 10, 100F);
            this.xrla_FreeProfileTable.StylePriority.UseFont = false;
            this.xrla_FreeProfileTable.StylePriority.UsePadding = false;
            this.xrla_FreeProfileTable.StylePriority.UseTextAlignment = false;
            //
            // xrla_FreeProfileGraph
            //
            resources.ApplyResources(this.xrla_FreeProfileGraph, "xrla_FreeProfileGraph");
            this.xrla_FreeProfileGraph.Name = "xrla_FreeProfileGraph";
            this.xrla_FreeProfileGraph.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 10, 100F);
            this.xrla_FreeProfileGraph.StylePriority.UseFont = false;
            this.xrla_FreeProfileGraph.StylePriority.UsePadding = false;
            this.xrla_FreeProfileGraph.StylePriority.UseTextAlignment = false;
            //
            // xraFreeProfile
            //
            resources.ApplyResources(this.xraFreeProfile, "xraFreeProfile");
            this.xraFreeProfile.Name = "xraFreeProfile";
            //
            // xrSubreport3
            //
            resources.ApplyResources(this.xrSubreport3, "xrSubreport3");
            this.xrSubreport3.Name = "xrSubreport3";
            //
            // xrla_GraphTitle
            //
            resources.ApplyResources(this.xrla_GraphTitle, "xrla_GraphTitle");
            this.xrla_GraphTitle.Name = "xrla_GraphTitle";
            this.xrla_GraphTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 10, 100F);
            this.xrla_GraphTitle.StylePriority.UseFont = false;
            this.xrla_GraphTitle.StylePriority.UsePadding = false;
            this.xrla_GraphTitle.StylePriority.UseTextAlignment = false;
            //
            // xrva_Graph
            //
            resources.ApplyResources(this.xrva_Graph, "xrva_Graph");
            this.xrva_Graph.Name = "xrva_Graph";
            this.xrva_Graph.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            //
            // xrla_TitleGrid1
            //
            resources.ApplyResources(this.xrla_TitleGrid1, "xrla_TitleGrid1");
            this.xrla_TitleGrid1.Name = "xrla_TitleGrid1";
            this.xrla_TitleGrid1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 10, 100F);
            this.xrla_TitleGrid1.StylePriority.UseFont = false;
            this.xrla_TitleGrid1.StylePriority.UsePadding = false;
            this.xrla_TitleGrid1.StylePriority.UseTextAlignment = false;
            //
            // xrla_Parameters
            //
            resources.ApplyResources(this.xrla_Parameters, "xrla_Parameters");
            this.xrla_Parameters.Name = "xrla_Parameters";
            this.xrla_Parameters.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 10, 10, 100F);
            this.xrla_Parameters.StylePriority.UseFont = false;
            this.xrla_Parameters.StylePriority.UsePadding = false;
            this.xrla_Parameters.StylePriority.UseTextAlignment = false;
            //
            // xrla_GeometryTitel
            //
            resources.ApplyResources(this.xrla_GeometryTitel, "xrla_GeometryTitel");
            this.xrla_GeometryTitel.Name = "xrla_GeometryTitel";
            this.xrla_GeometryTitel.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 10, 100F);
            this.xrla_GeometryTitel.StylePriority.UseFont = false;
            this.xrla_GeometryTitel.StylePriority.UsePadding = false;
            this.xrla_GeometryTitel.StylePriority.UseTextAlignment = false;
            //
            // xrSubreport2
            //
            resources.ApplyResources(this.xrSubreport2, "xrSubreport2");
            this.xrSubreport2.Name = "xrSubreport2";
            //
            // xrpb_GeometryDrawing
            //
            resources.ApplyResources(this.xrpb_GeometryDrawing, "xrpb_GeometryDrawing");
            this.xrpb_GeometryDrawing.Name = "xrpb_GeometryDrawing";
            this.xrpb_GeometryDrawing.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            //
            // xrSubreport1
            //
            resources.ApplyResources(this.xrSubreport1, "xrSubreport1");
            this.xrSubreport1.Name = "xrSubreport1";
            //
            // TopMargin
            //
            this.TopMargin.HeightF = 20F;
            this.TopMargin.Name = "TopMargin";
            //
            // BottomMargin
            //
            this.BottomMargin.HeightF = 20F;
            this.BottomMargin.Name = "BottomMargin";
            //
            // GridGroupHeader
            //
            this.GridGroupHeader.HeightF = 40F;
            this.GridGroupHeader.Name = "GridGroupHeader";
            this.GridGroupHeader.RepeatEveryPage = true;
            //
            // GroupFooter1
            //
            this.GroupFooter1.HeightF = 100F;
            this.GroupFooter1.Name = "GroupFooter1";
            //
            // formattingRule1
            //
            this.formattingRule1.Formatting.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.formattingRule1.Name = "formattingRule1";
            //
            // dr_Graph2
            //
            this.dr_Graph2.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.pd_Graph2});
            this.dr_Graph2.Level = 4;
            this.dr_Graph2.Name = "dr_Graph2";
            //
            // pd_Graph2
            //
            this.pd_Graph2.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrpb_Graph2,
            this.xrSubreport4,
            this.xrla_TitleGrid2,
            this.xrva_Graph2,
            this.xrla_GraphTitle2});
            this.pd_Graph2.HeightF = 649F;
            this.pd_Graph2.Name = "pd_Graph2";
            //
            // xrpb_Graph2
            //
            resources.ApplyResources(this.xrpb_Graph2, "xrpb_Graph2");
            this.xrpb_Graph2.Name = "xrpb_Graph2";
            //
            // dr_Grid
            //
            this.dr_Grid.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.pd_Grid});
            this.dr_Grid.Level = 3;
            this.dr_Grid.Name = "dr_Grid";
            //
            // pd_Grid
            //
            this.pd_Grid.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrSubreport1,
            this.xrla_TitleGrid1});
            this.pd_Grid.HeightF = 100.7083F;
            this.pd_Grid.Name = "pd_Grid";
            //
            // dr_Graph
            //
            this.dr_Graph.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.pd_Graph});
            this.dr_Graph.Level = 2;
            this.dr_Graph.Name = "dr_Graph";
            //
            // pd_Graph
            //
            this.pd_Graph.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrla_GraphTitle,
            this.xrva_Graph});
            this.pd_Graph.HeightF = 81F;
            this.pd_Graph.Name = "pd_Graph";
            //
            // dr_FreeProfile
            //
            this.dr_FreeProfile.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.pd_FreeProfile});
            this.dr_FreeProfile.Level = 1;
            this.dr_FreeProfile.Name = "dr_FreeProfile";
            //
            // pd_FreeProfile
            //
            this.pd_FreeProfile.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xraFreeProfile,
            this.xrla_FreeProfileGraph,
            this.xrSubreport3,
            this.xrla_FreeProfileTable});
            this.pd_FreeProfile.HeightF = 148F;
            this.pd_FreeProfile.Name = "pd_FreeProfile";
            //
            // dr_Geometry
            //
            this.dr_Geometry.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.pd_Geometry});
            this.dr_Geometry.Level = 0;
            this.dr_Geometry.Name = "dr_Geometry";
            //
            // pd_Geometry
            //
            this.pd_Geometry.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrpb_GeometryDrawing,
            this.xrla_GeometryTitel,
            this.xrSubreport2,
            this.xrla_Parameters});
            this.pd_Geometry.HeightF = 183F;
            this.pd_Geometry.Name = "pd_Geometry";
            //
            // PelraToSmallReport
            //
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.pd_Title,
            this.TopMargin,
            this.BottomMargin,
            this.GridGroupHeader,
            this.GroupFooter1,
            this.PageFooter,
            this.PageHeader,
            this.dr_Graph2,
            this.dr_Grid,
            this.dr_Graph,
            this.dr_FreeProfile,
            this.dr_Geometry});
            this.FormattingRuleSheet.AddRange(new DevExpress.XtraReports.UI.FormattingRule[] {
            this.formattingRule1});
            this.Margins = new System.Drawing.Printing.Margins(50, 50, 20, 20);
            this.Version = "9.3";
            this.Controls.SetChildIndex(this.dr_Geometry, 0);
            this.Controls.SetChildIndex(this.dr_FreeProfile, 0);
            this.Controls.SetChildIndex(this.dr_Graph, 0);
            this.Controls.SetChildIndex(this.dr_Grid, 0);
            this.Controls.SetChildIndex(this.dr_Graph2, 0);
            this.Controls.SetChildIndex(this.PageHeader, 0);
            this.Controls.SetChildIndex(this.PageFooter, 0);
            this.Controls.SetChildIndex(this.GroupFooter1, 0);
            this.Controls.SetChildIndex(this.GridGroupHeader, 0);
            this.Controls.SetChildIndex(this.BottomMargin, 0);
            this.Controls.SetChildIndex(this.TopMargin, 0);
            this.Controls.SetChildIndex(this.pd_Title, 0);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion
    }
}
