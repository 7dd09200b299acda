/*
 * Builds and reports a level-to-flow curve and solves the flow calculator's two calculation modes.
 * CreateXYValueTable steps the level from the start to the stop value, gets a flow rate for each
 * level from NewQValue and splits the points into blue and red CurveSegment runs. btnQTable_Click
 * and CreateFullTableFromSegments read those segments. DoCMCalculation (level/velocity/flow rate)
 * and DoMSCalculation (Manning-Strickler) use m_nCurState to know which values are fixed and
 * m_nChangedValue to know which value was edited, write the missing value back and call
 * UpdateResultTable. The checkbox and edit handlers feed m_nChangedValue and call
 * SelectStateMachine; m_bForceCalcUpdate stays false while a calculation writes its results.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Resources;
using DevExpress.XtraEditors;
using ValdeFen.ApplStructure;
using ValdeFen.Common;
using static ValdeFen.Common.Config;
using ValdeFen.Utilities;
using ValdeFen.Utilities.StandardCalculations;
using ValdeFen.Utils;
using ValdeFen.WinComponents.ReportGeneration;
using WinComponents;
using ResWinComponents=WinComponents.Resources.ResWinComponents;

namespace ValdeFen.WinComponents.Calculation
{
  /// <summary>
  /// Darstellung des Flusskalulationsmoduls
  /// </summary>
  public partial class PelraToCalcView : XtraUserControl, IHostControl
  {
    #region Kurven-Darstellung
    /// <summary>
    /// Erstellt eine Zuordnung anhand der x-y-Table in die Kurven-Klasse
    /// </summary>
    private void CreateXYValueTable(double fVelocity)
    {
      // Each call rebuilds the curve from scratch: the old segments are disposed and the list is
      // replaced, so no earlier curve is kept.
      if (m_cobjCurveSegments != null)
      {
        foreach (CurveSegment cobjCurveSegment in m_cobjCurveSegments)
        { cobjCurveSegment.Dispose(); }
        m_cobjCurveSegments.Clear();
        m_cobjCurveSegments = null;
      }
      m_cobjCurveSegments = new List<CurveSegment>();
      try
      {
        // Any exception in this block, including one from this cast or from reading the unit
        // controls, is swallowed by the outer catch. The segment list then keeps only the points
        // added so far, which may be none.
        IStdProfiles objGeo = ((IClientControl)m_cobjUCGeo[m_nActiveGeometry]).Geometry;
        double fStartLevel = this.UC_StartLevel.BaseValue;
        double fStopLevel = this.UC_StopLevel.BaseValue;
        double fIncrement = this.UC_Increment.BaseValue;
        // With a zero step the loop variable would never advance, so a fixed small positive step
        // is used instead.
        if (fIncrement == 0)
        {
          fIncrement = 0.009999999776482582;
        }
        bool bSuccess = true;
        bool bLastFailed = false;
        // Both NUnit objects are built from the unit settings of their controls. Each point
        // therefore goes in as a base value and comes out as a display value in the unit the user
        // selected. The level uses the unit of the increment control.
        NUnit objLevel = new NUnit(this.UC_Increment.Unit.CurrentConfigurationAsXML());
        NUnit objQuantity = new NUnit(this.UC_Quantity.Unit.CurrentConfigurationAsXML());
        // Axis captions have the form "caption [display unit]". The level caption reads overflow
        // height for weir geometries (see GetCorrectYLabel).
        this.m_szYLabel = String.Format("{0} [{1}]", this.GetCorrectYLabel(), objLevel.DisplayUnit);
        this.m_szXLabel = String.Format("{0} [{1}]", ResWinComponents.laQuantity, objQuantity.DisplayUnit);
        CurveSegment pobjActCurveSegment = null;
        // Rounding each step to 3 decimals stops floating-point drift from adding up. Example:
        // start 0.1, step 0.05, stop 0.3 gives 0.1, 0.15, 0.2, 0.25, 0.3. Without rounding, the
        // sum could end just above 0.3, and the last point would fail the <= test.
        for (double i = fStartLevel; i <= fStopLevel; i = (double)Math.Round(i + fIncrement, 3))
        {
          try
          {
            objLevel.BaseValue = i;
            #region Überfallhöhe in Qs einbeziehen
            if (objGeo != null)
            {
              // For weir geometries the flow rate is computed at the level plus the geometry's
              // overflow offset. The plotted level stays i, because objLevel was already set
              // above.
              switch (objGeo.GeometryType)
              {
                case Geometries.Makro_Weir:
                case Geometries.Makro_Weir_NF:
                  objQuantity.BaseValue = this.NewQValue(i + ((G_RectWeir_NF)objGeo).OverflowHeight, fVelocity);
                  break;
                case Geometries.Makro_TBrezWeir_NF:
                  objQuantity.BaseValue = this.NewQValue(i + ((G_TrapezWeir_NF)objGeo).StartOverlow, fVelocity);
                  break;
                case Geometries.Makro_VWeir:
                  objQuantity.BaseValue = this.NewQValue(i + ((G_VWeir_NF)objGeo).OverflowHeight, fVelocity);
                  break;
                default:
                  objQuantity.BaseValue = this.NewQValue(i, fVelocity);
                  break;
              }
            }
            else
            { objQuantity.BaseValue = this.NewQValue(i, fVelocity); }
            #endregion
            bSuccess = true;
          }
          catch (ErrorException eex)
          {
            // An ErrorException that carries a "Value" entry still gives a usable flow rate. That
            // point is plotted but marked as failed (red). Without "Value", the message is shown
            // and the level is skipped. bLastFailed is then not updated, so the next point
            // continues the current run.
            bSuccess = false;
            if (eex.Data.Contains("Value"))
            { objQuantity.BaseValue = (double)eex.Data["Value"]; }
            else
            {
              this.laMessage2.Text = eex.SysMessage.ErrorMessage;
              continue;
            }
          }
          #region Manage Line-Segments
          // bLastFailed holds the bSuccess of the previous plotted point, so a new segment starts
          // whenever the result flips between success and failure. Example: results ok, ok, error,
          // ok give three segments: [ok, ok] blue, [error] red, [ok] blue. A new segment is not
          // joined to the previous one.
          if ((bSuccess != bLastFailed) || (pobjActCurveSegment == null))
          {
            pobjActCurveSegment = new CurveSegment();
            // The segment's X axis is the level and its Y axis is the flow rate. This matches
            // AddDataPoint below, which takes the level first, so the two captions are assigned
            // crosswise on purpose.
            pobjActCurveSegment.YLabel = this.m_szXLabel;
            pobjActCurveSegment.XLabel = this.m_szYLabel;
            m_cobjCurveSegments.Add(pobjActCurveSegment);
          }
          if (bSuccess)
          { pobjActCurveSegment.LineColor = Color.Blue; }
          else
          { pobjActCurveSegment.LineColor = Color.Red; }
          // Display values are stored, so the curve, the flattened table and the report all show
          // the user's units rather than base units.
          pobjActCurveSegment.AddDataPoint(objLevel.DisplayValue, objQuantity.DisplayValue);
          bLastFailed = bSuccess;
          #endregion
        }
      }
      catch (Exception)
      { }
    }
    /// <summary>
    /// Ermittelt korrektes Y-Beschriftung
    /// </summary>
    private string GetCorrectYLabel()
    {
      // m_nActiveGeometry is compared directly with Geometries values. The four weir types get the
      // overflow-height caption and every other geometry gets the level caption.
      switch (this.m_nActiveGeometry)
      {
        case Geometries.Makro_Weir:
        case Geometries.Makro_Weir_NF:
        case Geometries.Makro_VWeir:
        case Geometries.Makro_TBrezWeir_NF:
          return ResPropLabels.laOverfallHeight;
      }
      return ResPropLabels.laLevel;
    }
    /// <summary>
    /// Flattens all curve segments, in list order, into one two-column table of level and flow
    /// rate, so the blue/red split is lost. Only the first two columns of each segment row are
    /// copied. With no segments the result has the columns but no rows.
    /// </summary>
    private DataTable CreateFullTableFromSegments()
    {
      DataTable pobjResultTable = null;
      pobjResultTable = new DataTable();
      pobjResultTable.Columns.Add("Height", typeof(double));
      pobjResultTable.Columns.Add("Quantity", typeof(double));
      if ((this.m_cobjCurveSegments != null) && (this.m_cobjCurveSegments.Count > 0))
      {
        foreach (CurveSegment objCur in this.m_cobjCurveSegments)
        {
          foreach (DataRow r in objCur.LineSegment.Rows)
          {
            DataRow objRow = pobjResultTable.NewRow();
            objRow["Height"] = r[0];
            objRow["Quantity"] = r[1];
            pobjResultTable.Rows.Add(objRow);
          }
        }
      }
      return pobjResultTable;
    }
    #endregion

    #region Berichting
    /// <summary>
    /// Berichterstellung
    /// </summary>
    private void btnQTable_Click(object sender, System.EventArgs e)
    {
      // Collects the header fields for the report from the editors. The date editor must hold a
      // DateTime for the cast to succeed.
      ReportInformation pobjReportInfo = new ReportInformation();
      pobjReportInfo.ReportDate = (DateTime)this.ddDate.EditValue;
      pobjReportInfo.Project = this.edtProject.EditValue.ToString();
      pobjReportInfo.Construction = this.edtConstruction.EditValue.ToString();
      pobjReportInfo.MeasurementPoint = this.edtMeasurementPoint.EditValue.ToString();
      pobjReportInfo.Firstname = this.edtFirstname.EditValue.ToString();
      pobjReportInfo.Lastname = this.edtLastname.EditValue.ToString();
      pobjReportInfo.Street = this.edtStreet.EditValue.ToString();
      pobjReportInfo.City = this.edtCity.EditValue.ToString();
      pobjReportInfo.Editor = this.edtEditor.EditValue.ToString();
      pobjReportInfo.ShowCurve = this.cbShowGraph.Checked;
      pobjReportInfo.ShowGrid = this.cbShowTable.Checked;
      pobjReportInfo.HideHeaderFooter = this.cbHideHF2.Checked;
      pobjReportInfo.ShowImage = true;
      pobjReportInfo.ShowInfoTable = true;
      // NaN tells FlowReport that no velocity applies when the velocity checkbox is off.
      double fVelocity = (cbUseVelocity.Checked) ? this.UC_Velocity.BaseValue : double.NaN;
      // The report gets the curve segments as they stand, so it shows whatever CreateXYValueTable
      // last produced for the active geometry.
      FlowReport objReport = new FlowReport(null, null, this.m_cobjCurveSegments,
        ((IClientControl)m_cobjUCGeo[m_nActiveGeometry]).Geometry, pobjReportInfo, 
        null, fVelocity);
      objReport.CreateDocument();
      new ReportPreview(objReport) { Icon = ResUtils.NivusIcon }.Show();
    }
    #endregion

    #region Berechnung

    #region --- Flusskalkulation ---
    /// <summary>
    /// Berechnung der Flussdaten mittels der Flusskalkulation
    /// </summary>
    private void DoCMCalculation()
    {
      // Solves Q = v·A for the single-fix states. The checked value stays fixed, the edited value
      // (m_nChangedValue) is the input, and the third value is computed through the active
      // geometry's area and height functions. A zero fixed value ends the method at once, without
      // touching the result table.
      bool bCustomCalc = false;
      // Cleared while results are written into the edit controls, so their edit handlers only
      // record the change and do not restart the state machine.
      m_bForceCalcUpdate = false;
      double fHeight = 0.0;
      double fVelocityValue = 0.0;
      double fQuantity = 0.0;
      double fDividor = 0.0;
      switch (m_nCurState)
      {
        #region hFix
        case CalcStates.hFix:
          fHeight = this.UC_CalcH.BaseValue;
          if (fHeight == 0) return;
          switch (this.m_nChangedValue)
          {
            case ChangedValue.v:
              fVelocityValue = this.UC_CalcV.BaseValue;
              if (fVelocityValue != 0)
              { this.UC_CalcFlowRate.BaseValue = ((IClientControl)m_cobjUCGeo[m_nActiveGeometry]).Calculation.Calculation(this.m_objCalcH.BaseValue, this.m_objCalcV.BaseValue); }
              else
              { this.UC_CalcFlowRate.BaseValue = 0.0; }
              break;
            case ChangedValue.Q:
              fQuantity = this.UC_CalcFlowRate.BaseValue;
              if (fQuantity != 0)
              {
                // Velocity is derived from the flow rate and the wetted area at the fixed height.
                fVelocityValue = ValdeFen.Utilities.StandardCalculation.GetVelocity(((IClientControl)m_cobjUCGeo[m_nActiveGeometry]).Geometry.GetArea(fHeight), fQuantity);
                this.UC_CalcV.BaseValue = fVelocityValue;
              }
              else
              { this.UC_CalcV.BaseValue = 0.0; }
              break;
          }
          break;
        #endregion
        #region vFix
        case CalcStates.vFix:
          fVelocityValue = this.UC_CalcV.BaseValue;
          if (fVelocityValue == 0) return;
          switch (this.m_nChangedValue)
          {
            case ChangedValue.h:
              fHeight = this.UC_CalcH.BaseValue;
              if (fHeight != 0)
              { this.UC_CalcFlowRate.BaseValue = ValdeFen.Utilities.StandardCalculation.GetFlowrate(fVelocityValue, ((IClientControl)m_cobjUCGeo[m_nActiveGeometry]).Geometry.GetArea(fHeight)); }
              else
              { this.UC_CalcFlowRate.BaseValue = 0.0; }
              break;
            case ChangedValue.Q:
              fQuantity = this.UC_CalcFlowRate.BaseValue;
              if (fQuantity != 0)
              {
                // The required area is Q/v. Example: Q = 0.5 and v = 2 need an area of 0.25, which
                // GetHeight turns back into a height.
                fDividor = (fQuantity / fVelocityValue);
                // Sonderfall Vollprofil
                if ((((IClientControl)m_cobjUCGeo[m_nActiveGeometry]).Geometry.GeometryType == Geometries.Makro_Pipe) &&
                  ((((IClientControl)m_cobjUCGeo[m_nActiveGeometry]).Geometry.GetArea(((IClientControl)m_cobjUCGeo[m_nActiveGeometry]).Geometry.HMax) < fDividor)))
                { 
                    this.laCalcError.Text = "Maximum Height of Pipe exceeded"; 
                    this.UC_CalcH.BaseValue = double.NaN;
                }
                else
                { this.UC_CalcH.BaseValue = ((IClientControl)m_cobjUCGeo[m_nActiveGeometry]).Geometry.GetHeight(fQuantity / fVelocityValue); }
              }
              else
              { this.UC_CalcH.BaseValue = 0; }
              break;
          }
          break;
        #endregion
        #region QFix
        case CalcStates.QFix:
          fQuantity = this.UC_CalcFlowRate.BaseValue;
          if (fQuantity == 0) return;
          switch (this.m_nChangedValue)
          {
            case ChangedValue.h:
              fHeight = this.UC_CalcH.BaseValue;
              if (fHeight != 0)
              {
                fVelocityValue = ValdeFen.Utilities.StandardCalculation.GetVelocity(((IClientControl)m_cobjUCGeo[m_nActiveGeometry]).Geometry.GetArea(fHeight), fQuantity);
                this.UC_CalcV.BaseValue = fVelocityValue;
              }
              else
              { this.UC_CalcV.BaseValue = 0.0; }
              break;
            case ChangedValue.v:
              fVelocityValue = this.UC_CalcV.BaseValue;
              if (fVelocityValue != 0)
              { this.UC_CalcH.BaseValue = ((IClientControl)m_cobjUCGeo[m_nActiveGeometry]).Geometry.GetHeight(fQuantity / fVelocityValue); }
              else
              { this.UC_CalcH.BaseValue = 0.0; }
              break;
          }
          break;
        #endregion
        #region default
        default:
          // All other states, including kFix, IFix and NothingSelected, skip the solve here and
          // are passed to UpdateResultTable as a custom calculation.
          bCustomCalc = true;
          break;
        #endregion
      }
      // Re-enabled only after all writes are done. m_nChangedValue is reset so the next edit event
      // sets it fresh.
      m_bForceCalcUpdate = true;
      this.m_nChangedValue = ChangedValue.none;
      UpdateResultTable(bCustomCalc);
    }
    #endregion

    #region Manning-Strickler-Rechnung
    /// <summary>
    /// Manning-Strickler mode uses two fixed values out of height, roughness, decline and flow
    /// rate. The edited value is the input and the remaining value is solved. All four inputs are
    /// read before any result is written. Each solve is guarded by a check that a needed input is
    /// positive; if it fails, the result is set to NaN.
    /// </summary>
    private void DoMSCalculation()
    {
      m_bForceCalcUpdate = false;
      double fDecline = this.UC_CalcDecline.BaseValue;
      double fRoughness = this.UC_CalcRougness.BaseValue;
      double fFlowRate = this.UC_CalcFlowRate.BaseValue;
      double fHeight = this.UC_CalcH.BaseValue;
      bool bCustomCalc = false;
      switch (this.m_nCurState)
      {
        case CalcStates.hkFix:
          switch (this.m_nChangedValue)
          {
            case ChangedValue.I:
              // The flow rate is computed from height, decline, roughness and the current geometry
              // only when roughness is positive.
              if (fRoughness<=0)
              { this.UC_CalcFlowRate.BaseValue = double.NaN; }
              else
              { this.UC_CalcFlowRate.BaseValue = ValdeFen.Utilities.StandardCalculation.GetFlowrate(fHeight,fDecline,fRoughness,this.GetCurGeometry()); }
              break;
            case ChangedValue.Q:
              // Solving for decline needs a positive height; otherwise the decline shows NaN.
              if (fHeight<=0)
              { this.UC_CalcDecline.BaseValue = double.NaN; }
              else
              { this.UC_CalcDecline.BaseValue = ValdeFen.Utilities.StandardCalculation.GetDeclineQ(fFlowRate, fRoughness, fHeight, this.GetCurGeometry()); }
              break;
          }
          break;
        case CalcStates.hQFix:
          switch (this.m_nChangedValue)
          {
            case ChangedValue.I:
              // Roughness is solved from the flow rate, so a non-positive flow rate leaves NaN.
              if (fFlowRate <= 0)
              { this.UC_CalcRougness.BaseValue = double.NaN; }
              else
              { this.UC_CalcRougness.BaseValue = ValdeFen.Utilities.StandardCalculation.GetRoughnessQ(fHeight, fDecline, fFlowRate, this.GetCurGeometry()); }
              break;
            case ChangedValue.k:
              if (fHeight<=0)
              { this.UC_CalcDecline.BaseValue = double.NaN; }
              else
              { this.UC_CalcDecline.BaseValue = ValdeFen.Utilities.StandardCalculation.GetDeclineQ(fFlowRate, fRoughness, fHeight, this.GetCurGeometry()); }
              break;
          }
          break;
        case CalcStates.hIFix:
          switch (this.m_nChangedValue)
          {
            case ChangedValue.k:
              if (fRoughness <= 0)
              { this.UC_CalcFlowRate.BaseValue = double.NaN; }
              else
              { this.UC_CalcFlowRate.BaseValue = ValdeFen.Utilities.StandardCalculation.GetFlowrate(fHeight, fDecline, fRoughness, this.GetCurGeometry()); }
              break;
            case ChangedValue.Q:
              if (fFlowRate <= 0)
              { this.UC_CalcRougness.BaseValue = double.NaN; }
              else
              { this.UC_CalcRougness.BaseValue = ValdeFen.Utilities.StandardCalculation.GetRoughnessQ(fHeight, fDecline, fFlowRate, this.GetCurGeometry()); }
              break;
          }
        break;
        case CalcStates.QkFix:
          switch (this.m_nChangedValue)
          {
            case ChangedValue.h:
              if (fHeight<=0)
              { this.UC_CalcDecline.BaseValue = double.NaN; }
              else
              { this.UC_CalcDecline.BaseValue = ValdeFen.Utilities.StandardCalculation.GetDeclineQ(fFlowRate, fRoughness, fHeight, this.GetCurGeometry()); }
              break;
            case ChangedValue.I:
              if (fRoughness<=0)
              { this.UC_CalcH.BaseValue = double.NaN; }
              else
              {
                // Cases whose unknown is the height are not solved. The message is shown and the
                // height is set to 0, unless the guard above already set NaN.
                this.laCalcError.Text = ResMessages.erHCalcNotImplemented;
                this.UC_CalcH.BaseValue = 0.0; 
              }
              break;
          }
          break;
        case CalcStates.QIFix:
          switch (this.m_nChangedValue)
          {
            case ChangedValue.h:
              if (fFlowRate<=0)
              { this.UC_CalcRougness.BaseValue = double.NaN; }
              else
              { this.UC_CalcRougness.BaseValue = ValdeFen.Utilities.StandardCalculation.GetRoughnessQ(fHeight, fDecline, fFlowRate, this.GetCurGeometry()); }
              break;
            case ChangedValue.k:
              if (fRoughness<=0)
              { this.UC_CalcH.BaseValue = double.NaN; }
              else
              {
                this.laCalcError.Text = ResMessages.erHCalcNotImplemented;
                this.UC_CalcH.BaseValue = 0.0; 
              }
              break;
          }
        break;
        case CalcStates.kIFix:
          switch (this.m_nChangedValue)
          {
            case ChangedValue.h:
              if (fRoughness <= 0)
              { this.UC_CalcFlowRate.BaseValue = double.NaN; }
              else
              { this.UC_CalcFlowRate.BaseValue = ValdeFen.Utilities.StandardCalculation.GetFlowrate(fHeight, fDecline, fRoughness, this.GetCurGeometry()); }
              break;
            case ChangedValue.Q:
              if (fRoughness <= 0)
              { this.UC_CalcH.BaseValue = double.NaN; }
              else
              {
                this.laCalcError.Text = ResMessages.erHCalcNotImplemented;
                this.UC_CalcH.BaseValue = 0.0; 
              }
              break;
          }
          break;

        default:
          // States outside the Manning-Strickler pairs fall through to the custom calculation in
          // UpdateResultTable.
          bCustomCalc = true;
          break;
      }
      // Same ending as DoCMCalculation: reset the edited marker, allow edit-driven recalculation
      // again, then refresh the table.
      this.m_nChangedValue = ChangedValue.none;
      m_bForceCalcUpdate = true;
      UpdateResultTable(bCustomCalc);
    }
    #endregion
    #region Ergebnistabelle
    /// <summary>
    /// Erzeugt die Ergebnistabelle
    /// </summary>
    private void DefaultCalcResultTable()
    {
      // The same DataTable instance is kept and only emptied, so anything that holds a reference
      // to m_objResultTable sees the rebuilt columns. Clearing the columns lets the schema below
      // be added again without duplicate-name errors.
      if (this.m_objResultTable == null)
      { this.m_objResultTable = new DataTable(); }
      else
      {
        this.m_objResultTable.Clear();
        this.m_objResultTable.Rows.Clear();
        this.m_objResultTable.Columns.Clear();
      }
      // Only ID and HasFixed are integers. Every value column holds text, next to separate caption
      // and unit columns for h, v, Q and k, plus an error-text column.
      this.m_objResultTable.Columns.Add(PelraToResultColNames.ID.ToString(), typeof(int));
      this.m_objResultTable.Columns.Add(PelraToResultColNames.H.ToString(), typeof(string));
      this.m_objResultTable.Columns.Add(PelraToResultColNames.V.ToString(), typeof(string));
      this.m_objResultTable.Columns.Add(PelraToResultColNames.Q.ToString(), typeof(string));
      this.m_objResultTable.Columns.Add(PelraToResultColNames.Area.ToString(), typeof(string));
      this.m_objResultTable.Columns.Add(PelraToResultColNames.Width.ToString(), typeof(string));
      this.m_objResultTable.Columns.Add(PelraToResultColNames.Perimeter.ToString(), typeof(string));
      this.m_objResultTable.Columns.Add(PelraToResultColNames.HydraulicR.ToString(), typeof(string));
      this.m_objResultTable.Columns.Add(PelraToResultColNames.Reynolds.ToString(), typeof(string));
      this.m_objResultTable.Columns.Add(PelraToResultColNames.Froude.ToString(), typeof(string));
      this.m_objResultTable.Columns.Add(PelraToResultColNames.HasFixed.ToString(), typeof(int));
      this.m_objResultTable.Columns.Add(PelraToResultColNames.CaptionH.ToString(), typeof(string));
      this.m_objResultTable.Columns.Add(PelraToResultColNames.UnitH.ToString(), typeof(string));
      this.m_objResultTable.Columns.Add(PelraToResultColNames.CaptionV.ToString(), typeof(string));
      this.m_objResultTable.Columns.Add(PelraToResultColNames.UnitV.ToString(), typeof(string));
      this.m_objResultTable.Columns.Add(PelraToResultColNames.CaptionQ.ToString(), typeof(string));
      this.m_objResultTable.Columns.Add(PelraToResultColNames.UnitQ.ToString(), typeof(string));
      this.m_objResultTable.Columns.Add(PelraToResultColNames.CaptionK.ToString(), typeof(string));
      this.m_objResultTable.Columns.Add(PelraToResultColNames.UnitK.ToString(), typeof(string));
      this.m_objResultTable.Columns.Add(PelraToResultColNames.ErrorText.ToString(), typeof(string));
    }
    #endregion
    #region Checkbox-Value Dependency
    /// <summary>
    /// Each checkbox handler validates its value through its Check…Value method and, if the check
    /// passes, reruns the state machine. A checked value is fixed, so its edit field is locked;
    /// unchecking unlocks it.
    /// </summary>
    private void cbH_CheckedChanged(object sender, System.EventArgs e)
    {
      if (CheckHValue()) { SelectStateMachine(); }
      this.UC_CalcH.IsEnableEditField = !cbH.Checked;
    }
    private void cbV_CheckedChanged(object sender, System.EventArgs e)
    {
      if (CheckVValue()) { SelectStateMachine(); }
      this.UC_CalcV.IsEnableEditField = !cbV.Checked;
    }
    private void cbK_CheckedChanged(object sender, System.EventArgs e)
    {
      if (CheckKValue()) { SelectStateMachine(); }
      this.UC_CalcRougness.IsEnableEditField = !cbK.Checked;
    }
    private void cbS_CheckedChanged(object sender, System.EventArgs e)
    {
      if (CheckIValue()) { SelectStateMachine(); }
      this.UC_CalcDecline.IsEnableEditField = !cbS.Checked;
    }
    private void cbQ_CheckedChanged(object sender, System.EventArgs e)
    {
      if (CheckQValue()) { SelectStateMachine(); }
      this.UC_CalcFlowRate.IsEnableEditField = !cbQ.Checked;
    }
    #endregion
    /// <summary>
    /// For the single-fix states this unchecks every other box, so only the fixed value stays
    /// checked. NothingSelected clears all five. Any other state leaves the boxes as they are.
    /// </summary>
    private void UncheckValues()
    {
      switch (this.m_nCurState)
      {
        case CalcStates.hFix:
          cbK.Checked = cbQ.Checked = cbS.Checked = cbV.Checked = false;
          break;
        case CalcStates.vFix:
          cbH.Checked = cbK.Checked = cbQ.Checked = cbS.Checked = false;
          break;
        case CalcStates.QFix:
          cbH.Checked = cbK.Checked = cbS.Checked = cbV.Checked = false;
          break;
        case CalcStates.kFix:
          cbH.Checked = cbQ.Checked = cbS.Checked = cbV.Checked = false;
          break;
        case CalcStates.IFix:
          cbH.Checked = cbK.Checked = cbQ.Checked = cbV.Checked = false;
          break;
        case CalcStates.NothingSelected:
          cbH.Checked = cbK.Checked = cbQ.Checked = cbS.Checked = cbV.Checked = false;
          break;
      }
    }
    /// <summary>
    /// Evaluiert den aktuellen Modulzustand aus den Checkzuständen
    /// </summary>
    private CalcStates GetCurrentState()
    {
      // Only a single checked box maps to a fixed state. No box checked, or any combination of two
      // or more, gives NothingSelected. Example: h and Q both checked returns NothingSelected. The
      // two-fix Manning-Strickler states are not produced here.
      if (!cbH.Checked && !cbK.Checked && !cbQ.Checked && !cbS.Checked && !cbV.Checked)
      { return CalcStates.NothingSelected; }
      if (this.cbH.Checked &&
        !cbK.Checked && !cbQ.Checked && !cbS.Checked && !cbV.Checked)
      { return CalcStates.hFix; }
      if (this.cbV.Checked &&
       !cbK.Checked && !cbQ.Checked && !cbS.Checked && !cbH.Checked)
      { return CalcStates.vFix; }
      if (this.cbQ.Checked &&
        !cbK.Checked && !cbH.Checked && !cbS.Checked && !cbV.Checked)
      { return CalcStates.QFix; }
      if (this.cbK.Checked &&
        !cbH.Checked && !cbQ.Checked && !cbS.Checked && !cbV.Checked)
      { return CalcStates.kFix; }
      if (this.cbS.Checked &&
        !cbK.Checked && !cbQ.Checked && !cbH.Checked && !cbV.Checked)
      { return CalcStates.IFix; }
      return CalcStates.NothingSelected;
    }

    #endregion

    #region Zusätzliche Ereignisbehandlung

    #region Unit-Event
    private void UC_Event_UnitChanged()
    {
      string sMessage = "";
      // The level is validated against the active geometry first. On errors the geometry's message
      // is shown and nothing is recalculated. Only a valid level reruns the state machine and
      // clears the message.
      List<ValidationErrors> lErrors = ((IClientControl)m_cobjUCGeo[m_nActiveGeometry]).Geometry.ValidateParameter(ValidationParameter.Level, this.UC_Level.BaseValue);
      if ((lErrors != null) && (lErrors.Count > 0))
      { sMessage = ((IClientControl)m_cobjUCGeo[m_nActiveGeometry]).GetParameterCheckMessage(lErrors, this.m_objLevel); }
      else
      {
        SelectStateMachine();
        sMessage = "";
      }
      this.laMessage.Text = sMessage;
    }
    #endregion

    #region Viscosity-Event
    /// <summary>
    /// Any viscosity change reruns the state machine.
    /// </summary>
    private void uC_Viscosity_EditValueChanged(object sender, System.EventArgs e)
    {
      SelectStateMachine();
    }
    #endregion

    #region Berechnungs-Level-Event
    private void UC_CalcH_Event_EditValueChanged(object sender, System.EventArgs e)
    {
      try
      {
        // Records which value the user edited, for the Do…Calculation methods. The state machine
        // runs only while m_bForceCalcUpdate is set. Exceptions from the recalculation are
        // swallowed, so a failed solve leaves the fields as they were when it failed.
        m_nChangedValue = ChangedValue.h;
        if (m_bForceCalcUpdate) { SelectStateMachine(); }
      }
      catch (Exception) { }
    }
    #endregion
    #region Berechnungs-Geschwindigkeit-Event
    private void UC_CalcVEvent_EditValueChanged(object sender, System.EventArgs e)
    {
      try
      {
        // Same pattern as the level handler, marking velocity as the edited value.
        m_nChangedValue = ChangedValue.v;
        if (m_bForceCalcUpdate) { SelectStateMachine(); }
      }
      catch (Exception) { }
    }
    #endregion
    #region Berechnungs-Rauigkeit-Event
    private void UC_CalcRougnessEvent_EditValueChanged(object sender, System.EventArgs e)
    {
      try
      {
        // Same pattern, marking roughness as the edited value.
        m_nChangedValue = ChangedValue.k;
        if (m_bForceCalcUpdate) { SelectStateMachine(); }
      }
      catch (Exception) { }
    }
    #endregion
    #region Berechnungs-Gefälle-Event
    private void UC_CalcDeclineEvent_EditValueChanged(object sender, System.EventArgs e)
    {
      try
      {
        // Same pattern, marking decline as the edited value.
        m_nChangedValue = ChangedValue.I;
        if (m_bForceCalcUpdate) { SelectStateMachine(); }
      }
      catch (Exception) { }
    }
    #endregion
    #region Berechnungs-Kalkulationssmenge-Event
    private void UC_CalcFlowRateEvent_EditValueChanged(object sender, System.EventArgs e)
    {
      try
      {
        // Same pattern, marking flow rate as the edited value.
        m_nChangedValue = ChangedValue.Q;
        if (m_bForceCalcUpdate) { SelectStateMachine(); }
      }
      catch (Exception) { }
    }
    #endregion
    #region Berechnungs-Increment-Event
    private void UC_CalcIncrement_Event_EditValueChanged(object sender, System.EventArgs e)
    {
      // Keeps the increment strictly between 0 and HMax. An out-of-range value becomes HMax/10.
      // Example: HMax 2 and increment 3 give 0.2.
      if (this.UC_CalcIncrement.BaseValue >= this.UC_CalcHMax.BaseValue ||
        this.UC_CalcIncrement.BaseValue <= 0)
      {
        this.UC_CalcIncrement.BaseValue = this.UC_CalcHMax.BaseValue / 10;
        // If HMax itself is not positive, HMax/10 is not positive either, so both are reset: a
        // fixed small increment and an HMax of 1.
        if (this.UC_CalcIncrement.BaseValue <= 0)
        {
          this.UC_CalcIncrement.BaseValue = 0.10000000149011612;
          this.UC_CalcHMax.BaseValue = 1;
        }
      }
      SelectStateMachine();
    }
    #endregion
    #region Berechnungs-HMAX-Event
    private void UC_CalcHMax_Event_EditValueChanged(object sender, System.EventArgs e)
    {
      // Nothing is adjusted or recalculated until a geometry exists. HMax is then raised to at
      // least the increment. Example: increment 0.5 and HMax 0.3 set HMax to 0.5.
      if (this.GetCurGeometry() == null) return;
      if (this.UC_CalcIncrement.BaseValue > this.UC_CalcHMax.BaseValue)
      { this.UC_CalcHMax.BaseValue = this.UC_CalcIncrement.BaseValue; }
      SelectStateMachine();

    }
    #endregion
    #endregion

  }
}
