/*
 * Replays a recorded undo or redo step on the charting component. HandleUndoRedo takes the
 * action's before-change snapshot for undo or its after-change snapshot for redo, finds the
 * workspace's data set and makes it current. It then switches on the action type to push the
 * stored values back into ribbon editors, series data or the displayed time range, and raises
 * data-set notifications so views update. The global undo-registration flag is off while a replay
 * runs. The helpers below find a data set by workspace Guid, focus the MDI window that holds a
 * workspace component, join a date with a time of day, and record each curve's changed status into
 * a change-log table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using System.Web;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using ValdeFen.Common;
using ValdeFen.Utilities;
using ValdeFen.ApplStructure;
using static ValdeFen.ApplStructure.ValdeFenAPI;
using ValdeFen.Utils;
using ValdeFen.Utils.UndoAction;
using System.Xml.Linq;


namespace ValdeFen.WinComponents.BaseMenu
{
    public partial class BaseComp
    {
        /// <summary>
        /// Applies one recorded action in the given direction. Only the exact strings "Undo" and
        /// "Redo" do anything; any other value returns before any state is touched. Both directions
        /// share the same per-type code. The direction only decides which snapshot is read, plus
        /// the save-button handling in the two point-editing cases. Any exception inside is
        /// swallowed, so a malformed snapshot stops the replay part-way with no message.
        /// </summary>
        private void HandleUndoRedo(UndoAction objUndoAction, string szDirection)
        {
            try
            {
                
                #region initialization
                
                // Undo reads LastConfig and redo reads CurrentConfig, so each case below restores
                // whatever its chosen snapshot holds without branching on the direction itself.
                XElement objXElement = null;
                if (szDirection == "Undo")                  
                    objXElement = objUndoAction.LastConfig;
                else if (szDirection == "Redo")
                    objXElement = objUndoAction.CurrentConfig;
                else
                    return;
                    
                MSDataSet objMSDataSet = null;
                // The data set is looked up by the workspace Guid stored with the action. If that
                // workspace is no longer in the list, nothing is replayed and the current data set
                // stays as it was.
                objMSDataSet = GetMSDataSetByID(objUndoAction.IDContainer.WorkspaceID);
                if (objMSDataSet == null)
                    return;

                // Every case below works against this data set, and it stays current even when a
                // case later returns early.
                this.m_objCurDataSet = objMSDataSet;
               
                
                MSItemsChanged_EventArgs mieaRefresh = null;
                CurveSettings objCSetting = null;
                
                #endregion
                
                // Registration stays off while the cases set edit values and call click handlers
                // directly. The finally block turns it back on, which also covers the early
                // returns inside the cases that skip the reset after the switch.
                GlobalAPI.IsAllowUndoRegistration = false;                 
                switch (objUndoAction.Type)
                {
                    case UndoType.Change_Line_Color:
                        
                        #region Change_Line_Color
                        
                        // The colour is rebuilt from its stored name, and the MSID element picks
                        // the curve within the action's own container.
                        Color objLineColor = Color.FromName(objXElement.Element("LineColor").Value);
                        objCSetting = m_objCurDataSet.GetCurveSettingsByID(Convert.ToInt16(objXElement.Element("MSID").Value)
                            , objUndoAction.IDContainer.ContainerID);
                        // A curve missing from the container ends the replay here; the finally
                        // block still re-enables undo registration.
                        if (objCSetting == null)
                            return;                            

                        #region refresh UI..
                        
                        // Every per-curve case sets the active-series editor before the value
                        // editor. Keep that order when adding a case, so the value is written
                        // while that curve is selected.
                        rbbeActiveMS.EditValue = objCSetting.Name;
                        ddColor.EditValue = objLineColor;

                        #endregion

                        #endregion

                        break;
                    case UndoType.Change_Line_Width:
                        
                        #region Change_Line_Width
                        
                        // The width goes to its editor as the raw text from the snapshot, with no
                        // numeric parsing.
                        string szLineWidth = objXElement.Element("LineWidth").Value;
                        objCSetting = m_objCurDataSet.GetCurveSettingsByID
                            (Convert.ToInt16(objXElement.Element("MSID").Value), objUndoAction.IDContainer.ContainerID);
                        if (objCSetting == null)
                            return;                        
                        
                        #region refresh UI..
                        
                        rbbeActiveMS.EditValue = objCSetting.Name;
                        rbbeLineWidth.EditValue = szLineWidth;
                        
                        #endregion
                        
                        #endregion
                        
                        break;
                    case UndoType.Change_Marker_Type:

                        #region Change_Marker_Type
                        
                        // The marker type is likewise handed to its editor as stored text.
                        string szMakerType = objXElement.Element("MarkerType").Value;
                        objCSetting = m_objCurDataSet.GetCurveSettingsByID
                            (Convert.ToInt16(objXElement.Element("MSID").Value), objUndoAction.IDContainer.ContainerID);
                        if (objCSetting == null)
                            return;
                        
                        #region refresh UI..
                        
                        rbbeActiveMS.EditValue = objCSetting.Name;
                        rbbeMarker.EditValue = szMakerType;
                        
                        #endregion
                        
                        #endregion
                        
                        break;
                    case UndoType.Label_Grid:
                        
                        #region Label_Grid
                        
                        // Convert.ToBoolean on a string accepts only "True" or "False", ignoring
                        // case. Any other text throws and silently ends the replay.
                        if (Convert.ToBoolean(objXElement.Element("GridStatus").Value))
                            WorkOnGridStatus(true);
                        else
                            WorkOnGridStatus(false);
                        
                        #endregion
                        
                        break;
                    case UndoType.Change_Show_Title:
                        
                        #region Change_Show_Title
                        
                        objCSetting = m_objCurDataSet.GetCurveSettingsByID(Convert.ToInt16(objXElement.Element("MSID").Value)
                            , objUndoAction.IDContainer.ContainerID);
                        
                        if (objCSetting == null)
                            return;

                        #region refresh UI..
                        
                        rbbeActiveMS.EditValue = objCSetting.Name;
                        // The element name must match the snapshot exactly. XElement lookups are
                        // spelling- and case-sensitive, and reading Value on a missing element
                        // throws.
                        this.cbShowTitle.Checked = Convert.ToBoolean(objXElement.Element("ShowTitel").Value);
                        
                        #endregion
                        
                        #endregion

                        break;
                    case UndoType.Change_Show_Axis:
                        
                        #region Change_Show_Axis
                        
                        objCSetting = m_objCurDataSet.GetCurveSettingsByID(Convert.ToInt16(objXElement.Element("MSID").Value), 
                            objUndoAction.IDContainer.ContainerID);
                        if (objCSetting == null)
                            return;
                        
                        #region refresh UI..
                        
                        rbbeActiveMS.EditValue = objCSetting.Name;
                        cbShowAxis.Checked = Convert.ToBoolean(objXElement.Element("ShowAxis").Value);
                        
                        #endregion
                        
                        #endregion
                        
                        break;
                    case UndoType.Switch_Axis_Position:
                        
                        #region Switch_Axis_Position
                        
                        objCSetting = m_objCurDataSet.GetCurveSettingsByID(Convert.ToInt16(objXElement.Element("MSID").Value), 
                            objUndoAction.IDContainer.ContainerID);
                        if (objCSetting == null)
                            return;
                        
                        #region refresh UI..
                        
                        rbbeActiveMS.EditValue = objCSetting.Name;
                        // Flipping the axis is a toggle, so no stored value is read: the same call
                        // serves both undo and redo.
                        this.FlipCurrentAxis();
                        
                        #endregion
                        
                        #endregion
                        
                        break;
                    case UndoType.Move_Curve_No_2_Position:
                        #region Move_Curve_No_2_Position
                        // The stored AxisIndex is passed straight to MoveCurve2Position. As a
                        // result, this case and the backward one below run identical code and
                        // differ only in the UndoType that recorded them.
                        int nMoveCurveForward = Convert.ToInt32(objXElement.Element("AxisIndex").Value);
                        objCSetting = m_objCurDataSet.GetCurveSettingsByID(Convert.ToInt16(objXElement.Element("MSID").Value), 
                            objUndoAction.IDContainer.ContainerID);
                        if (objCSetting == null)
                            return;
                        
                        #region refresh UI..
                        
                        rbbeActiveMS.EditValue = objCSetting.Name;
                        this.MoveCurve2Position(nMoveCurveForward);
                        
                        #endregion
                        #endregion
                        break;
                    case UndoType.Move_Curve_Down_2_Position:
                        #region Move_Curve_Down_2_Position
                        int nMoveCurveBackward = Convert.ToInt32(objXElement.Element("AxisIndex").Value);
                        objCSetting = m_objCurDataSet.GetCurveSettingsByID(Convert.ToInt16(objXElement.Element("MSID").Value), 
                            objUndoAction.IDContainer.ContainerID);
                        if (objCSetting == null)
                            return;
                        
                        #region refresh UI..
                        
                        rbbeActiveMS.EditValue = objCSetting.Name;
                        this.MoveCurve2Position(nMoveCurveBackward);
                        
                        #endregion
                        #endregion
                        break;
                    case UndoType.Change_Fix_Y_AxisStatus:
                        
                        #region Change_Fix_Y_AxisStatus
                        
                        // Only the checkbox is set. Unlike the per-curve cases there is no MSID
                        // lookup, so this status is not tied to any curve.
                        bool bFixAxisStatus = Convert.ToBoolean(objXElement.Element("FixAxisStatus").Value);
                        #region refresh UI..
                        
                        this.cbFixYAxis.Checked = bFixAxisStatus;
                        
                        #endregion
                        
                        #endregion
                        
                        break;
                    case UndoType.Shift_Time_Range:
                        
                        #region Shift_Time_Range
                        
                        // The recorded direction is mapped to a handler: "Next" calls
                        // btnPrevTimeRange_ItemClick and "Previous" calls
                        // barButtonItem2_ItemClick, each with null sender and arguments. Any other
                        // text does nothing. The element is read from whichever snapshot was
                        // chosen.
                        if (objXElement.Element("Direction").Value == "Next")
                            this.btnPrevTimeRange_ItemClick(null, null);
                        else if (objXElement.Element("Direction").Value == "Previous")
                            this.barButtonItem2_ItemClick(null, null);
                        
                        #endregion
                        
                        break;
                    case UndoType.Change_Time_Range_Start:
                        
                        #region Change_Time_Range_Start
                        
                        // Dates are parsed with Config.DateTimeFormatInfo, so snapshot text must
                        // be in that format; anything else throws and ends the replay.
                        DateTime dtStart = DateTime.Parse(objXElement.Element("Start").Value, Config.DateTimeFormatInfo);
                        #region refresh UI..

                        // The date and time editors are fed separately: the Date part, at
                        // midnight, and the TimeOfDay span.
                        this.rbbeStartDate.EditValue = dtStart.Date;
                        this.rbbeStartTime.EditValue = dtStart.TimeOfDay;
                        
                        // After DisplayStart is set, an "UpdateTimeRange" notification scoped to
                        // the active container is raised with this component as sender.
                        m_objCurDataSet.DisplayStart = dtStart;
                        mieaRefresh = new MSItemsChanged_EventArgs(null, "UpdateTimeRange");
                        mieaRefresh.ContainerID = m_objCurDataSet.ActiveContainer;                        
                        m_objCurDataSet.Notify_MSItemsChanged(this, mieaRefresh);
                        
                        #endregion
                        
                        #endregion
                        
                        break;
                    case UndoType.Change_Time_Range_Stop:
                        
                        #region Change_Time_Range_Stop
                                          
                        DateTime dtStop = DateTime.Parse(objXElement.Element("Stop").Value, Config.DateTimeFormatInfo);
                        #region refresh UI..
                        
                        this.rbbeStopDate.EditValue = dtStop.Date;
                        this.rbbeStopTime.EditValue = dtStop.TimeOfDay;
                        
                        // Same sequence as the start case, applied to the stop side of the range.
                        m_objCurDataSet.DisplayStop = dtStop;
                        mieaRefresh = new MSItemsChanged_EventArgs(null, "UpdateTimeRange");
                        mieaRefresh.ContainerID = m_objCurDataSet.ActiveContainer;
                        m_objCurDataSet.Notify_MSItemsChanged(this, mieaRefresh);
                        
                        #endregion
                        
                        #endregion
                        
                        break;
                    case UndoType.Change_Time_Duration:
                        
                        #region Change_Time_Duration
                        
                        // Walks the duration drop-down items. Entries that are not
                        // WinComponentsDropDownItem are skipped entirely and trigger no time
                        // update.
                        for (int nNewIndex = 0; nNewIndex < ddDuration.Items.Count; nNewIndex++)
                        {
                            WinComponentsDropDownItem wcddItem = ddDuration.Items[nNewIndex]
                                as WinComponentsDropDownItem;
                            if (wcddItem != null)
                            {
                                #region set new values..
                                
                                // An empty Start or Stop in the snapshot leaves that end
                                // unchanged, so one side can be restored on its own.
                                if (objXElement.Element("Start").Value != string.Empty)
                                {
                                    DateTime dtDurationStart =
                                        DateTime.Parse(objXElement.Element("Start").Value, Config.DateTimeFormatInfo);
                                    m_objCurDataSet.DisplayStart = dtDurationStart;
                                    this.rbbeStartDate.EditValue = dtDurationStart.Date;
                                    this.rbbeStartTime.EditValue = dtDurationStart.TimeOfDay;
                                    // The navigation range is captured here, after the new start
                                    // is applied but before the stop below. m_objNavigationStop
                                    // therefore keeps the stop that was in effect before this
                                    // step.
                                    m_objNavigationStart = m_objCurDataSet.DisplayStart;
                                    m_objNavigationStop = m_objCurDataSet.DisplayStop;
                                }
                                if (objXElement.Element("Stop").Value != string.Empty)
                                {
                                    DateTime dtDurationStop =
                                        DateTime.Parse(objXElement.Element("Stop").Value, Config.DateTimeFormatInfo);
                                    m_objCurDataSet.DisplayStop = dtDurationStop;
                                    this.rbbeStopDate.EditValue = dtDurationStop.Date;
                                    this.rbbeStopTime.EditValue = dtDurationStop.TimeOfDay;
                                    
                                }
                                // The time update and this notification run for every visited
                                // item, not once. With items A, B, C and a SelectedItem matching
                                // B's key, the range is applied and "UpdateTimeRange" raised twice
                                // before the loop breaks; with no match, once per item. The sender
                                // here is the active component rather than this.
                                mieaRefresh = new MSItemsChanged_EventArgs(null, "UpdateTimeRange");
                                mieaRefresh.ContainerID = m_objCurDataSet.ActiveContainer;
                                m_objCurDataSet.Notify_MSItemsChanged(m_objCurDataSet.ActiveComponent, mieaRefresh);
                                
                                #endregion
                                
                                #region refresh UI..
                                
                                // Keys are compared as strings with the SelectedItem element. The
                                // matching item becomes the duration editor's value and ends the
                                // loop.
                                if (wcddItem.Key.ToString() == objXElement.Element("SelectedItem").Value)
                                {
                                    this.rbbeDuration.EditValue = wcddItem;
                                    break;
                                }
                                    
                                    #endregion
                                
                            }
                            
                        }
                        
                        #endregion
                      
                        break;
                    case UndoType.Change_Connect_Points:
                        
                        #region Change_Connect_Points
                        
                        // bool.Parse accepts only "True" or "False", ignoring case and surrounding
                        // whitespace; other text throws.
                        bool bConnectPoints = bool.Parse(objXElement.Element("ConnectPoints").Value);
                        objCSetting = m_objCurDataSet.GetCurveSettingsByID(Convert.ToInt16(objXElement.Element("MSID").Value)
                            , objUndoAction.IDContainer.ContainerID);
                        if (objCSetting == null)
                            return;
                        
                        #region refresh UI..
                        
                        rbbeActiveMS.EditValue = objCSetting.Name;
                        cbConnectPoints.Checked = bConnectPoints;
                        
                        #endregion
                        
                        #endregion
                        
                        break;
                    case UndoType.Switch_StatisticUI_Seperated:
                        
                        #region Switch_StatisticUI_Seperated
                        
                        // The statistic view switch is a toggle, so one click serves both
                        // directions and nothing is read from the snapshot.
                        btnSwitchStatisticView_ItemClick(null, null);
                        
                        #endregion
                        
                        break;
                    case UndoType.Change_MSSeries_Dependency:
                        
                        #region Change_MSSeries_Dependency
                                    
                        // Without an MSSeriesLinks element nothing happens and no notification is
                        // raised.
                        if (objXElement.Element("MSSeriesLinks") != null)
                        {
                            // Each link names a series and a DataLink key. The table that
                            // UndoAction.GetTableFromTempObject returns for that key is handed to
                            // the series' SetData for this workspace. Series no longer in the data
                            // set are skipped.
                            foreach (XElement xeMSSeriesLink in objXElement.Element("MSSeriesLinks").Elements())
                            {
                                Int16 nMSID = Int16.Parse(xeMSSeriesLink.Attribute("MSID").Value);
                                DateTime dtMSImportStart = DateTime.Parse(xeMSSeriesLink.Attribute("Start").Value, Config.DateTimeFormatInfo);
                                DateTime dtMSImportStop = DateTime.Parse(xeMSSeriesLink.Attribute("Stop").Value, Config.DateTimeFormatInfo);
                                string szDataLink = xeMSSeriesLink.Attribute("DataLink").Value;
                                
                                MeasurementSeries objMS = m_objCurDataSet.GetMSByMSID(nMSID);
                                if (objMS != null)
                                {
                                    objMS.SetData(m_objCurDataSet.WorkSpace.ID, UndoAction.GetTableFromTempObject(szDataLink), true);
                                }
                            }
                            // One notification is raised after all links are processed, scoped to
                            // the action's own container rather than the data set's active one.
                            mieaRefresh = new MSItemsChanged_EventArgs(null, "UpdateTimeRange");
                            mieaRefresh.ContainerID = objUndoAction.IDContainer.ContainerID;
                            m_objCurDataSet.Notify_MSItemsChanged(this, mieaRefresh);
                        }
                        
                        #endregion
                        break;
                    case UndoType.Change_Active_MS:
                    {
                        // A non-empty DataLink restores the series: it is fetched from the active
                        // project, given the stored table, added to the active container and
                        // announced with "add". An empty DataLink instead selects the series by
                        // its curve name and runs the delete button's handler on it.
                        short msID = short.Parse(objXElement.Element("MSID").Value);
                        if (objXElement.Element("DataLink").Value != string.Empty)
                        {
                            // The series is looked up in the active project by name rather than in
                            // the current data set, so it is found even when the data set no
                            // longer holds it.
                            MeasurementSeries objMS = GlobalAPI.GetMSByID
                                (msID, GlobalAPI.activeProject.ProjectName) as MeasurementSeries;
                            if (objMS != null)
                            {
                                objMS.SetData(m_objCurDataSet.ActiveContainer, 
                                    UndoAction.GetTableFromTempObject(objXElement.Element("DataLink").Value), true);
                                m_objCurDataSet.AddSeries(objMS, false, m_objCurDataSet.ActiveContainer);
                                MSItemsChanged_EventArgs mieaAddMS = new MSItemsChanged_EventArgs(m_objCurDataSet.GetCurveSettingsByID(msID,
                                m_objCurDataSet.ActiveContainer), "add");
                                m_objCurDataSet.Notify_MSItemsChanged(this, mieaAddMS);
                            }
                        }
                        else
                        {
                            // If the active container has no curve for this ID, the Name access
                            // throws and the replay ends silently.
                            string szMSName = m_objCurDataSet.GetCurveSettingsByID(msID,
                                m_objCurDataSet.ActiveContainer).Name;
                            rbbeActiveMS.EditValue = szMSName;

                            this.btnDeleteActiveMS_ItemClick(null, null);

                        }

                        break;
                    }
                    case UndoType.If_Multiple_Data_Changed:
                    {
                        // msID starts at the smallest Int16 and is overwritten by each ChangeValue
                        // element's MSID.
                        short msID = -32768;
                        if (objXElement.Element("ChangedValues") != null)
                        {
                            foreach (XElement objChangeValue in objXElement.Element("ChangedValues").Elements("ChangeValue"))
                            {
                                msID = Convert.ToInt16(objChangeValue.Attribute("MSID").Value);
                                // Values go into the series' temporary copy for this workspace. A
                                // series absent from the data set, or without such a copy, is
                                // skipped.
                                MeasurementSeries objMS = m_objCurDataSet.GetMSByMSID(msID);
                                objMS = objMS?.GetTempByID(m_objCurDataSet.WorkSpace.ID);
                                if (objMS != null)
                                {
                                    DateTime dtTime 
                                        = Convert.ToDateTime(objChangeValue.Attribute("Time").Value, Config.DateTimeFormatInfo);
                                    // Each value is converted with Config.ToMeasurementValue and
                                    // written at its timestamp in the active container.
                                    double dValue = Config.ToMeasurementValue(objChangeValue.Attribute("Value").Value, "");
                                    objMS.UpdateValueByDateTimeStamp(dtTime, m_objCurDataSet.ActiveContainer, dValue);
                                }
                            }
                            
                            // IsReload is set just before the single "Reload" notification for the
                            // whole batch and cleared right after it. This only happens when a
                            // ChangedValues element exists.
                            m_objCurDataSet.WorkSpace.IsReload = true;
                            MSItemsChanged_EventArgs mieaHandleData =
                            new MSItemsChanged_EventArgs(null, "Reload");
                            m_objCurDataSet.Notify_MSItemsChanged(this, mieaHandleData);                            
                            m_objCurDataSet.WorkSpace.IsReload = false;
                        }

                        break;
                    }
                    case UndoType.Ste_Data_4_MS:
                    {
                        // When Formular and DataLink are both empty, the series is removed,
                        // provided both it and its curve setting exist. Otherwise the stored table
                        // is merged in, and the series is created first if it is missing.
                        short msID = Convert.ToInt16(objXElement.Element("MSID").Value);
                        if (objXElement.Element("Formular").Value == string.Empty
                            && objXElement.Element("DataLink").Value == string.Empty)
                        {
                            MeasurementSeries objMS = m_objCurDataSet.GetMSByMSID(msID);
                            CurveSettings objCSettings = this.m_objCurDataSet.GetCurveSettingsByID(msID, m_objCurDataSet.ActiveContainer);
                            if (objMS != null && objCSettings != null)
                            {
                                m_objCurDataSet.RemoveSeries(objMS, objCSettings.Name, false, false);
                                MSItemsChanged_EventArgs mieaRemove = new MSItemsChanged_EventArgs(objCSettings, "Remove");
                                m_objCurDataSet.Notify_MSItemsChanged(this, mieaRemove);
                                // For a series with a negative ID, removal moves TempMSID from,
                                // say, -5 to -4, and re-adding it further down moves it back to
                                // -5. An undo/redo pair therefore leaves the counter where it
                                // started.
                                m_objCurDataSet.TempMSID += 1;
                            }
                        }
                        else
                        {
                            bool bIsNew = false;
                            MeasurementSeries objMS = m_objCurDataSet.GetMSByMSID(msID);
                            DataTable dtMSTable = UndoAction.GetTableFromTempObject(objXElement.Element("DataLink").Value);
                            // A missing or empty table leaves the switch at once. This also skips
                            // the LastChangedStatus handling and the save-button update below.
                            if (dtMSTable == null || dtMSTable.Rows.Count == 0)
                                break;
                            // The merge range is taken from column 0 of the first and last rows;
                            // for rows ordered by time it spans the whole table. A first column
                            // that does not hold DateTime throws on the cast.
                            TimeRange trRange = new TimeRange((DateTime)dtMSTable.Rows[0][0],
                                (DateTime)dtMSTable.Rows[dtMSTable.Rows.Count - 1][0]);
                            
                            if (objMS == null)
                            {
                                bIsNew = true;
                                // A rebuilt series takes its name, ID and measurement point from
                                // the snapshot. Its start, stop and selected range come from the
                                // data set's current selection.
                                objMS = new MeasurementSeries();
                                objMS.Name = objXElement.Element("Name").Value;
                                objMS.ID = msID;
                                objMS.Parent = GlobalAPI.activeProject.GetMeasurementPointByName(objXElement.Element("MPName").Value);
                                objMS.Start = objMS.SelectedStart = m_objCurDataSet.SelectedStart;
                                objMS.Stop = objMS.SelectedStop = m_objCurDataSet.SelectedStop;
                                // When the snapshot has no DisplayUnit element, the unit is looked
                                // up under the display name "ND".
                                string szUnit = objXElement.Element("DisplayUnit") == null ? "ND" : objXElement.Element("DisplayUnit").Value;
                                objMS.Unit = new NUnit
                                    (GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName(szUnit).CurrentConfigurationAsXML());
                            }
                            objMS.MergeData(m_objCurDataSet.WorkSpace.ID, trRange, dtMSTable);
                            if (bIsNew)
                            {
                                // A new series is added and announced with "Add", with its curve
                                // setting as sender. An existing series only gets its data merged,
                                // followed by a bracketed "Reload" notification.
                                m_objCurDataSet.AddSeries(objMS, true, m_objCurDataSet.ActiveContainer);
                                if (objMS.ID < 0)
                                    m_objCurDataSet.TempMSID -= 1;
                                CurveSettings objCSettings = m_objCurDataSet.GetCurveSettingsByID(objMS.ID, m_objCurDataSet.ActiveContainer);
                                MSItemsChanged_EventArgs mieaAdd = new MSItemsChanged_EventArgs(objCSettings, "Add");
                                m_objCurDataSet.Notify_MSItemsChanged(objCSettings, mieaAdd);

                            }
                            else
                            {
                                m_objCurDataSet.WorkSpace.IsReload = true;
                                MSItemsChanged_EventArgs mieaHandleData =
                                    new MSItemsChanged_EventArgs(null, "Reload");
                                m_objCurDataSet.Notify_MSItemsChanged(this, mieaHandleData);
                                m_objCurDataSet.WorkSpace.IsReload = false;
                            }
                        }

                        // Restores this series' entry in ChangedValues. When the stored status is
                        // false and the list has entries, every entry with this MSID is removed,
                        // iterating from the end so RemoveAt never shifts entries still to be
                        // visited. In the other cases, including false with an empty list, a new
                        // ChangedDataValues for the project's series is added.
                        if (objXElement.Element("LastChangedStatus") != null)
                        {
                            bool bPrevChangedStatus = bool.Parse(objXElement.Element("LastChangedStatus").Value);
                            if (!bPrevChangedStatus && m_objCurDataSet.ChangedValues != null 
                                && m_objCurDataSet.ChangedValues.Count > 0)
                            {
                                for (int nChanged = m_objCurDataSet.ChangedValues.Count - 1; nChanged >= 0; nChanged--)
                                {
                                    if (m_objCurDataSet.ChangedValues[nChanged].MSID == msID)
                                        m_objCurDataSet.ChangedValues.RemoveAt(nChanged);
                                }
                            }
                            else
                            {
                                m_objCurDataSet.ChangedValues.Add(new ChangedDataValues
                                    (GlobalAPI.GetMSByID(msID, GlobalAPI.activeProject.ProjectName)));
                            }
                        }

                        // The save button follows the data set's overall changed flag once the
                        // bookkeeping above is done.
                        btnSave.Enabled = m_objCurDataSet.IsAnyDataChanged;
                    }
                        break;
                    case UndoType.If_Points_Input:
                        #region If_Points_Input
                        // Nothing happens unless the chosen snapshot has a DataPoints element. If
                        // it lists points, they are re-entered through value-changed
                        // notifications. If it is empty, the points listed in CurrentConfig are
                        // removed instead. So an undo whose LastConfig lists no points removes the
                        // recorded input, and a redo re-enters CurrentConfig's points.
                        if (objXElement.Element("DataPoints") != null)
                        {                            
                            // The count covers DataPoint children of every DataPoints element,
                            // while the loop below reads only the first DataPoints element.
                            if (objXElement.Elements("DataPoints").Elements("DataPoint").Count() > 0)
                            {                             
                                foreach (XElement objDataPoint in objXElement.Element("DataPoints").Elements("DataPoint"))
                                {
                                    MeasurementSeries objMS = m_objCurDataSet.GetMSByMSID
                                                                (Convert.ToInt16(objDataPoint.Attribute("MSID").Value));
                                    // The flag starts true and is cleared when the action's
                                    // ChangeLog has any row for this series with HasTemp set. Only
                                    // then is the point re-entered; series without such a row are
                                    // skipped.
                                    bool bIsMSAlreadyPresentInTemp = true;
                                    
                                    if (objMS != null)
                                    {

                                        #region Find Changed Status in ChangeLog
                                        
                                        if (objUndoAction.ChangeLog != null && objUndoAction.ChangeLog.Rows.Count > 0)
                                        {
                                            foreach (DataRow objDr in objUndoAction.ChangeLog.Rows)
                                            {         
                                                // The casts require MSID to be stored as Int16 and
                                                // HasTemp as Boolean; a DBNull or another type
                                                // throws.
                                                if (((Int16)objDr["MSID"] == objMS.ID)
                                                    && ((Boolean)objDr["HasTemp"] == true))                                                                                                                   
                                                {
                                                    bIsMSAlreadyPresentInTemp = false;
                                                }                                                
                                            }
                                        }
                                        
                                        #endregion

                                        if (bIsMSAlreadyPresentInTemp == false)
                                        {
                                            DateTime dtTime 
                                                = Convert.ToDateTime(objDataPoint.Attribute("Date").Value
                                                    , Config.DateTimeFormatInfo);
                                            double dValue = Config.ToMeasurementValue(objDataPoint.Attribute("Value").Value, "");                                            
                                            // The point is not written directly. A
                                            // ChangedDataValues with LastValue 0 and the stored
                                            // value is sent through Notify_MSDataValueChanged from
                                            // the active component, leaving the write to the
                                            // handlers of that event.
                                            ChangedDataValues cdv = new ChangedDataValues(objMS);
                                            cdv.DateTimeStamp = dtTime;
                                            cdv.LastValue = 0;
                                            cdv.NewValue = dValue;
                                            m_objCurDataSet.Notify_MSDataValueChanged(m_objCurDataSet.ActiveComponent, cdv);               
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Removal always reads CurrentConfig, whatever the direction, and
                                // deletes each point by timestamp from the series' data for this
                                // workspace.
                                foreach (XElement objDataPoint in objUndoAction.CurrentConfig.Element("DataPoints").Elements("DataPoint"))
                                {                                
                                    MeasurementSeries objMS 
                                        = m_objCurDataSet.GetMSByMSID(Convert.ToInt16(objDataPoint.Attribute("MSID").Value));
                                    if (objMS != null)
                                    {
                                        DateTime dtTime
                                            = Convert.ToDateTime(objDataPoint.Attribute("Date").Value, Config.DateTimeFormatInfo);
                                        objMS.RemoveValueByDateTimeStamp(dtTime, m_objCurDataSet.WorkSpace.ID);
                                        btnSave.Enabled = m_objCurDataSet.IsAnyDataChanged;
                                    }
                                }  
                            }
                            #region Status of save button changed...
                            
                            // On undo, the menu derives the save-button state from the action
                            // itself; on redo, it just mirrors IsAnyDataChanged.
                            if (szDirection == "Undo")                                                        
                                Menu.SetStatusSaveButton4Undo(objUndoAction);
                            
                            else if (szDirection == "Redo")                            
                                Menu.btnSave.Enabled = m_objCurDataSet.IsAnyDataChanged;
                            
                            #endregion                            
                            // A single "Reload" for the active container follows once every point
                            // is handled.
                            mieaRefresh = new MSItemsChanged_EventArgs(null, "Reload");
                            mieaRefresh.ContainerID = m_objCurDataSet.ActiveContainer;
                            m_objCurDataSet.Notify_MSItemsChanged(this, mieaRefresh);
                        }
                        #endregion
                        break;

                    case UndoType.If_Points_Deleted:
                        #region If_Points_Deleted
                        // Mirror image of point input. A snapshot that lists points re-enters
                        // them, and an empty DataPoints removes the points listed in LastConfig.
                        // An undo reading a LastConfig with the deleted points restores them; a
                        // redo reading an empty CurrentConfig deletes them again.
                        if (objXElement.Element("DataPoints") != null)
                        {                            
                            if (objXElement.Elements("DataPoints").Elements("DataPoint").Count() > 0)
                            {                                
                                foreach (XElement objDataPoint in objXElement.Element("DataPoints").Elements("DataPoint"))
                                {
                                    MeasurementSeries objMS = m_objCurDataSet.GetMSByMSID
                                                                (Convert.ToInt16(objDataPoint.Attribute("MSID").Value));
                                    if (objMS != null)
                                    {
                                        DateTime dtTime
                                            = Convert.ToDateTime(objDataPoint.Attribute("Date").Value, Config.DateTimeFormatInfo);
                                        double dValue = Config.ToMeasurementValue(objDataPoint.Attribute("Value").Value, "");
                                        // Unlike the input case there is no ChangeLog check: every
                                        // point whose series is present is sent.
                                        ChangedDataValues cdv = new ChangedDataValues(objMS);
                                        cdv.DateTimeStamp = dtTime;
                                        cdv.LastValue = 0;
                                        cdv.NewValue = dValue;
                                        m_objCurDataSet.Notify_MSDataValueChanged(m_objCurDataSet.ActiveComponent, cdv);                                        
                                    }
                                }
                            }
                            else
                            {
                                foreach (XElement objDataPoint in objUndoAction.LastConfig.Element("DataPoints").Elements("DataPoint"))
                                {                                    
                                    MeasurementSeries objMS
                                        = m_objCurDataSet.GetMSByMSID(Convert.ToInt16(objDataPoint.Attribute("MSID").Value));
                                    if (objMS != null)
                                    {
                                        DateTime dtTime
                                            = Convert.ToDateTime(objDataPoint.Attribute("Date").Value, Config.DateTimeFormatInfo);
                                        objMS.RemoveValueByDateTimeStamp(dtTime, m_objCurDataSet.WorkSpace.ID);

                                    }
                                }
                            }
                            
                            #region Status of save button changed...

                            if (szDirection == "Undo")
                                Menu.SetStatusSaveButton4Undo(objUndoAction);
                            else if (szDirection == "Redo")
                                Menu.btnSave.Enabled = m_objCurDataSet.IsAnyDataChanged;
                            
                            #endregion

                            mieaRefresh = new MSItemsChanged_EventArgs(null, "Reload");
                            mieaRefresh.ContainerID = m_objCurDataSet.ActiveContainer;
                            m_objCurDataSet.Notify_MSItemsChanged(this, mieaRefresh);
                        }
                        #endregion
                        break;
                    default:
                        break;
                }
                GlobalAPI.IsAllowUndoRegistration = true;                
            }
            catch
            {
                //Do nothing...
            }
            finally
            {
                GlobalAPI.IsAllowUndoRegistration = true;
            }
        }

        #region common functionalities...

        /// <summary>
        /// Focuses the window of the action's workspace component and makes its data set current.
        /// It resolves workspace, container and component IDs in turn and returns silently at the
        /// first one not found, so nothing changes unless the whole path resolves.
        /// </summary>
        private void DecodeWSCFromUndoAction(UndoAction objUndoAction)
        {
            try
            {
                if (m_cobjMSDataSetList == null || m_cobjMSDataSetList.Count <= 0)
                    return;
                
                MSDataSet objMSDataSet = this.GetMSDataSetByID
                    (objUndoAction.IDContainer.WorkspaceID);
                if (objMSDataSet == null)
                    return;
                
                WCContainer objWCContainer = objMSDataSet.GetWCContainer(objUndoAction.IDContainer.ContainerID);
                if (objWCContainer == null)
                    return;
                
                WorkspaceComponent objWSC = objWCContainer.GetCompByID(objUndoAction.IDContainer.WSCID);
                if (objWSC == null)
                    return;
                
                // The window is focused first. The global "active data set changed" notification
                // is raised only when the data set actually differs, so a step in the
                // already-current workspace does not announce it again.
                this.ActivateWindowByWSC(objWSC);
                if (m_objCurDataSet != objMSDataSet)
                {
                    m_objCurDataSet = objMSDataSet;
                    GlobalAPI.Notify_ActiveMSDataSetChanged(this, objMSDataSet);
                }
                
            }
            catch 
            {
                //Do nothing...
            }
        }                

        /// <summary>
        /// Linear scan that returns the first data set whose workspace ID equals the Guid. Returns
        /// null for an empty list, for no match, or if the scan throws.
        /// </summary>
        public MSDataSet GetMSDataSetByID(Guid nID)
        {
            try
            {
                if (m_cobjMSDataSetList == null || m_cobjMSDataSetList.Count <= 0)
                    return null;
                
                for (int nIndex = 0; nIndex < m_cobjMSDataSetList.Count; nIndex++)
                {
                    if (m_cobjMSDataSetList[nIndex].WorkSpace.ID == nID)
                        return m_cobjMSDataSetList[nIndex];
                }
            }
            catch
            {
                //Do nothing...
            }
            return null;
        }

        /// <summary>
        /// Scans every MdiClient among the host form's controls and focuses each child whose Tag is
        /// the given component. A child that is not an XtraForm leaves childForm null, and a Tag
        /// that is not a WorkspaceComponent fails the cast. Either case throws, and the catch stops
        /// the scan of that client's remaining children.
        /// </summary>
        public void ActivateWindowByWSC(WorkspaceComponent objWSC)
        {
            foreach (object objMDIClient in this.m_objHostForm.Controls)
            {
                MdiClient client = objMDIClient as MdiClient;
                XtraForm childForm = null;
                if (client != null)
                {
                    try
                    {
                        for (int childIndex = 0; childIndex < client.Controls.Count; childIndex++)
                        {
                            childForm = client.Controls[childIndex] as XtraForm;
                            if ((WorkspaceComponent)childForm.Tag == objWSC)
                                childForm.Focus();
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Returns the calendar day of objSource with the time of day of objBase, to the second;
        /// milliseconds are dropped and the Kind is Unspecified. A base at 08:15:30 and a source at
        /// 17:00 on another day give the source's day at 08:15:30.
        /// </summary>
        private DateTime CopyNewDate(DateTime objBase, DateTime objSource)
        {
            
            return new DateTime(objSource.Year, objSource.Month, objSource.Day
                                                , objBase.Hour, objBase.Minute, objBase.Second);
        }
        /// <summary>
        /// The reverse of CopyNewDate: the day of objBase with the hours, minutes and seconds of
        /// objSource, again without milliseconds.
        /// </summary>
        private DateTime CopyNewTime(DateTime objBase, DateTime objSource)
        {
            return new DateTime(objBase.Year, objBase.Month, objBase.Day
                , objSource.Hour, objSource.Minute, objSource.Second);
        }

        /// <summary>
        /// For each curve in the active container, passes the linked series' ID, DataChanged flag,
        /// whether it has a temporary copy for this workspace, and ConfigChanged flag to
        /// UndoAction.AddNewChangeLog, keeping the table it returns. Returns null when the active
        /// container is missing. If an exception occurs part-way, the table built so far is
        /// returned.
        /// </summary>
        public DataTable SaveMSDataChangedStatus()
        {

            DataTable dtChangeLog = UndoAction.CreateChangeLogTable();
            try
            {                
                WCContainer objWCContainer = this.m_objCurDataSet.GetWCContainer(this.m_objCurDataSet.ActiveContainer);

                if (objWCContainer == null)
                    return null;
                
                foreach (CurveSettings CSetting in objWCContainer.Curves)
                {
                    dtChangeLog =
                        UndoAction.AddNewChangeLog(dtChangeLog, CSetting.LinkedMS.ID, CSetting.LinkedMS.DataChanged
                        , CSetting.LinkedMS.HasTemp4MSDataSet(this.m_objCurDataSet.WorkSpace.ID), CSetting.LinkedMS.ConfigChanged); 
                }
            }                        
            catch
            {
                //Do nothing...
            }            
            return dtChangeLog;            
        }

        #endregion
    }
}
