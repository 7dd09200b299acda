/*
 * Records undo entries for chart and workspace edits made in the active template form. Each
 * recorder gets an action of one UndoType from NewUndoAction and sets its IDContainer, usually to
 * the pane of the active curve and often to the series ID resolved from the rbbeActiveMS editor.
 * It then writes the prior state under LastConfig and the new state under CurrentConfig of the
 * XElement from ToXMLConfig, and passes the action to GlobalAPI.Notify_AddUndoAction.
 * EditValueChanging handlers read both states from the event args, while Register methods take the
 * new state from their callers. Every method catches and discards all exceptions, so a failure
 * leaves no undo entry and reports nothing.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors.Controls;

using ValdeFen.Utils.UndoAction;

namespace ValdeFen.WinComponents.BaseMenu
{
    public partial class BaseComp
    {
        /// <summary>
        /// Runs when a template form becomes active. It makes that form's add-in the working
        /// component, refreshes the graphic bar and tells the API which data set's properties to
        /// show. The form's Name must parse as a Guid, because that Guid is the key into
        /// m_cobjAddIns. A name that is not a Guid makes new Guid throw, and the empty catch then
        /// ends the handler with nothing changed after m_objCurrentForm.
        /// </summary>
        private void Template_Activated(object sender, EventArgs e)
        {
            try
            {
                DevExpress.XtraEditors.XtraForm objTemplate = sender as DevExpress.XtraEditors.XtraForm;
                // m_objCurrentForm is set before any lookup, so it points at the activated form
                // even if the add-in lookup returns early.
                m_objCurrentForm = sender;

                ValdeFen.Templates.TemplateHost objAddin = (ValdeFen.Templates.TemplateHost)m_cobjAddIns[new Guid(objTemplate.Name)];

                // Forms with no registered add-in, or whose add-in has no MSDataSet yet, stop
                // here, and the working component stays unchanged.
                if (objAddin == null || objAddin.MSDataSet == null) return;

                ChangeActiveWorkingComponent(objAddin);

                // This runs after ChangeActiveWorkingComponent, so m_objCurrentForm holds sender
                // afterwards whatever that call did to it.
                m_objCurrentForm = sender;
                // m_objCurDataSet is read after the component switch. The graphic bar is refreshed
                // only when the data set holds at least one series, and with zero series it keeps
                // its previous content.
                if (m_objCurDataSet.MSCollection.Count > 0)
                {
                    UpdateGraphicBar(m_objCurDataSet);
                }
                // With a selected tabbed-MDI page, the add-in's data set properties are published.
                // With no page selected, null is sent so listeners can clear their display.
                if(xtraTabbedMdiManager1.SelectedPage != null)
                {
                    ApplStructure.ValdeFenAPI.GlobalAPI.Notify_DataSetPropertiesUpdate(objAddin);
                }
                else
                {
                    ApplStructure.ValdeFenAPI.GlobalAPI.Notify_DataSetPropertiesUpdate(null);
                }
            }
            catch { }
        }
        /// <summary>
        /// Records a line-colour change of the active series before the colour editor commits it.
        /// EditValueChanging supplies e.OldValue and e.NewValue together, so both states are known
        /// without keeping a copy of the old colour. The casts to Color throw if either value is
        /// not a Color, for example null, and then no entry is recorded.
        /// </summary>
        private void repositoryItemColorEdit2_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            try
            {
                ValdeFen.Utils.UndoAction.UndoAction objUndoAction = NewUndoAction(ValdeFen.Utils.UndoAction.UndoType.LineColor);
                
                objUndoAction.IDContainer.PaneID = this.GetPaneID4ActiveCurve();
                // The series is identified by the column name shown in rbbeActiveMS. A null
                // EditValue throws on ToString, and no entry is recorded.
                objUndoAction.IDContainer.MSID = m_objCurDataSet.GetMSIDByColumnName(rbbeActiveMS.EditValue.ToString());

                System.Xml.Linq.XElement objXMLConfigFile = objUndoAction.ToXMLConfig();
                // Color.Name is the known colour name for named colours (Color.Red gives "Red")
                // and the hexadecimal ARGB text for others (alpha 255, red 1, green 2, blue 3
                // gives "ff010203").
                objXMLConfigFile.Element("LastConfig").Element("LineColor").Value = ((Color)(e.OldValue)).Name;
                objXMLConfigFile.Element("CurrentConfig").Element("LineColor").Value = ((Color)(e.NewValue)).Name;

                // The same MSID goes into both halves, because a colour change keeps the series
                // and only alters its appearance.
                objXMLConfigFile.Element("LastConfig").Element("MSID").Value = m_objCurDataSet.GetMSIDByColumnName(rbbeActiveMS.EditValue.ToString()).ToString();
                objXMLConfigFile.Element("CurrentConfig").Element("MSID").Value = m_objCurDataSet.GetMSIDByColumnName(rbbeActiveMS.EditValue.ToString()).ToString();

                ApplStructure.ValdeFenAPI.GlobalAPI.Notify_AddUndoAction(this, objUndoAction);
            }
            catch
            { 
            }
        }
        /// <summary>
        /// Records a line-width change of the active series, built the same way as the colour
        /// recorder. The width values are stored as their ToString text. A null old or new value
        /// throws there, and no entry is recorded.
        /// </summary>
        private void ddLineWidth_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            try
            {
                ValdeFen.Utils.UndoAction.UndoAction objUndoAction = NewUndoAction(ValdeFen.Utils.UndoAction.UndoType.LineWidth);

                objUndoAction.IDContainer.PaneID = this.GetPaneID4ActiveCurve();
                objUndoAction.IDContainer.MSID = m_objCurDataSet.GetMSIDByColumnName(rbbeActiveMS.EditValue.ToString());

                System.Xml.Linq.XElement objXMLConfigFile = objUndoAction.ToXMLConfig();
                objXMLConfigFile.Element("LastConfig").Element("LineWidth").Value = (((object)(e.OldValue)).ToString());
                objXMLConfigFile.Element("CurrentConfig").Element("LineWidth").Value = (((object)(e.NewValue)).ToString());

                objXMLConfigFile.Element("LastConfig").Element("MSID").Value = m_objCurDataSet.GetMSIDByColumnName(rbbeActiveMS.EditValue.ToString()).ToString();
                objXMLConfigFile.Element("CurrentConfig").Element("MSID").Value = m_objCurDataSet.GetMSIDByColumnName(rbbeActiveMS.EditValue.ToString()).ToString();

                ApplStructure.ValdeFenAPI.GlobalAPI.Notify_AddUndoAction(this, objUndoAction);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Records a marker-type change of the active series. Old and new values are stored as text
        /// produced by ToString, so whatever restores them must parse that same text form.
        /// </summary>
        private void ddMarker_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            try
            {
                ValdeFen.Utils.UndoAction.UndoAction objUndoAction = NewUndoAction(ValdeFen.Utils.UndoAction.UndoType.MarkerType);
                objUndoAction.IDContainer.PaneID = this.GetPaneID4ActiveCurve();
                objUndoAction.IDContainer.MSID = m_objCurDataSet.GetMSIDByColumnName(rbbeActiveMS.EditValue.ToString());

                System.Xml.Linq.XElement objXMLConfigFile = objUndoAction.ToXMLConfig();
                objXMLConfigFile.Element("LastConfig").Element("MarkerType").Value = (((object)(e.OldValue)).ToString());
                objXMLConfigFile.Element("CurrentConfig").Element("MarkerType").Value = (((object)(e.NewValue)).ToString());

                objXMLConfigFile.Element("LastConfig").Element("MSID").Value = m_objCurDataSet.GetMSIDByColumnName(rbbeActiveMS.EditValue.ToString()).ToString();
                objXMLConfigFile.Element("CurrentConfig").Element("MSID").Value = m_objCurDataSet.GetMSIDByColumnName(rbbeActiveMS.EditValue.ToString()).ToString();

                ApplStructure.ValdeFenAPI.GlobalAPI.Notify_AddUndoAction(this, objUndoAction);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Records a grid show/hide toggle for the pane of the active curve. Only the new status is
        /// passed in, and the previous one is taken as its negation, so this is valid only for a
        /// real flip. For example, nCurStatus true stores "False" as LastConfig and "True" as
        /// CurrentConfig. No series ID is set, so the entry applies to the pane as a whole.
        /// </summary>
        private void RegisterGridStatus4Undo(bool nCurStatus)
        {
            try
            {
                ValdeFen.Utils.UndoAction.UndoAction objUndoAction = NewUndoAction(ValdeFen.Utils.UndoAction.UndoType.GridStatus);
                objUndoAction.IDContainer.PaneID = this.GetPaneID4ActiveCurve();

                System.Xml.Linq.XElement objXMLConfigFile = objUndoAction.ToXMLConfig();
                objXMLConfigFile.Element("LastConfig").Element("GridStatus").Value = (!nCurStatus).ToString();
                objXMLConfigFile.Element("CurrentConfig").Element("GridStatus").Value = (nCurStatus).ToString();


                ApplStructure.ValdeFenAPI.GlobalAPI.Notify_AddUndoAction(this, objUndoAction);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Records a toggle of point connection under UndoType.DrawLine. As with the grid, the
        /// previous state is the negation of nCurStatus. The series ID appears only in the XML here
        /// and is not set on IDContainer.
        /// </summary>
        private void RegisterConnectPointsStatus4Undo(bool nCurStatus)
        {
            try
            {
                ValdeFen.Utils.UndoAction.UndoAction objUndoAction = NewUndoAction(ValdeFen.Utils.UndoAction.UndoType.DrawLine);
                objUndoAction.IDContainer.PaneID = this.GetPaneID4ActiveCurve();
                
                System.Xml.Linq.XElement objXMLConfigFile = objUndoAction.ToXMLConfig();

                objXMLConfigFile.Element("LastConfig").Element("ConnectPoints").Value = (!nCurStatus).ToString();
                objXMLConfigFile.Element("CurrentConfig").Element("ConnectPoints").Value = (nCurStatus).ToString();

                objXMLConfigFile.Element("LastConfig").Element("MSID").Value = m_objCurDataSet.GetMSIDByColumnName(rbbeActiveMS.EditValue.ToString()).ToString();
                objXMLConfigFile.Element("CurrentConfig").Element("MSID").Value = m_objCurDataSet.GetMSIDByColumnName(rbbeActiveMS.EditValue.ToString()).ToString();

                ApplStructure.ValdeFenAPI.GlobalAPI.Notify_AddUndoAction(this, objUndoAction);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Records showing or hiding the active series' axis. The series ID is set both on
        /// IDContainer and in each XML half, and the previous visibility is taken as !nCurStatus.
        /// </summary>
        private void RegisterAxisVisibilityStatus4Undo(bool nCurStatus)
        {
            try
            {
                ValdeFen.Utils.UndoAction.UndoAction objUndoAction = NewUndoAction(ValdeFen.Utils.UndoAction.UndoType.ShowAxisHideAxis);
                objUndoAction.IDContainer.PaneID = this.GetPaneID4ActiveCurve();
                objUndoAction.IDContainer.MSID = m_objCurDataSet.GetMSIDByColumnName(rbbeActiveMS.EditValue.ToString());

                System.Xml.Linq.XElement objXMLConfigFile = objUndoAction.ToXMLConfig();

                objXMLConfigFile.Element("LastConfig").Element("ShowAxis").Value = (!nCurStatus).ToString();
                objXMLConfigFile.Element("CurrentConfig").Element("ShowAxis").Value = (nCurStatus).ToString();

                objXMLConfigFile.Element("LastConfig").Element("MSID").Value = m_objCurDataSet.GetMSIDByColumnName(rbbeActiveMS.EditValue.ToString()).ToString();
                objXMLConfigFile.Element("CurrentConfig").Element("MSID").Value = m_objCurDataSet.GetMSIDByColumnName(rbbeActiveMS.EditValue.ToString()).ToString();

                ApplStructure.ValdeFenAPI.GlobalAPI.Notify_AddUndoAction(this, objUndoAction);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Records showing or hiding the active series' axis title. It works like the
        /// axis-visibility recorder, except that the flag is written to ShowTitel.
        /// </summary>
        private void RegisterAxisTitelVisibilityStatus4Undo(bool nCurStatus)
        {
            try
            {
                ValdeFen.Utils.UndoAction.UndoAction objUndoAction = NewUndoAction(ValdeFen.Utils.UndoAction.UndoType.ShowAxisTitelHideAxisTitel);
                objUndoAction.IDContainer.PaneID = this.GetPaneID4ActiveCurve();
                objUndoAction.IDContainer.MSID = m_objCurDataSet.GetMSIDByColumnName(rbbeActiveMS.EditValue.ToString());

                System.Xml.Linq.XElement objXMLConfigFile = objUndoAction.ToXMLConfig();

                objXMLConfigFile.Element("LastConfig").Element("ShowTitel").Value = (!nCurStatus).ToString();
                objXMLConfigFile.Element("CurrentConfig").Element("ShowTitel").Value = (nCurStatus).ToString();

                objXMLConfigFile.Element("LastConfig").Element("MSID").Value = m_objCurDataSet.GetMSIDByColumnName(rbbeActiveMS.EditValue.ToString()).ToString();
                objXMLConfigFile.Element("CurrentConfig").Element("MSID").Value = m_objCurDataSet.GetMSIDByColumnName(rbbeActiveMS.EditValue.ToString()).ToString();

                ApplStructure.ValdeFenAPI.GlobalAPI.Notify_AddUndoAction(this, objUndoAction);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Records an edit of one measured value and can be called from outside this class. The
        /// caller passes the changed point, an optional series ID, the component ID and a
        /// change-status table. That table becomes the action's ChangeLog. The time stamp is the
        /// same in both halves, because only the value at that instant changes.
        /// </summary>
        public void RegisterChangePointValue4Undo(ValdeFen.Utilities.ChangedDataValues objChangedValue, short nMSID, Guid nComponentID, DataTable objDataChangeStatus)
        {
            try
            {
                ValdeFen.Utils.UndoAction.UndoAction objUndoAction = NewUndoAction(ValdeFen.Utils.UndoAction.UndoType.ChagePointValue);

                objUndoAction.IDContainer.PaneID = this.GetPaneID4ActiveCurve();
                objUndoAction.IDContainer.WSCID = nComponentID;
                objUndoAction.ChangeLog = objDataChangeStatus;

                // short.MinValue means no series ID was given, and IDContainer.MSID is then left
                // at whatever NewUndoAction set.
                if (nMSID != short.MinValue)
                {
                    objUndoAction.IDContainer.MSID = nMSID;
                }
                
                System.Xml.Linq.XElement objXMLConfigFile = objUndoAction.ToXMLConfig();

                // Both time stamps use the shared DateTimeFormatInfo. This keeps the text
                // consistent with the other date fields written by these recorders.
                objXMLConfigFile.Element("LastConfig").Element("TimePoint").Value = objChangedValue.DateTimeStamp.ToString(ValdeFen.Common.Config.DateTimeFormatInfo);
                objXMLConfigFile.Element("CurrentConfig").Element("TimePoint").Value = objChangedValue.DateTimeStamp.ToString(ValdeFen.Common.Config.DateTimeFormatInfo);

                // Values go through ToMeasurementValueString, so old and new values get the same
                // measurement formatting.
                objXMLConfigFile.Element("LastConfig").Element("Value").Value = ValdeFen.Common.Config.ToMeasurementValueString( objChangedValue.LastValue);
                objXMLConfigFile.Element("CurrentConfig").Element("Value").Value = ValdeFen.Common.Config.ToMeasurementValueString(objChangedValue.NewValue);

                // The XML series ID comes from objChangedValue.MSID rather than nMSID. It is
                // therefore filled even when nMSID is the short.MinValue sentinel.
                objXMLConfigFile.Element("LastConfig").Element("MSID").Value = objChangedValue.MSID.ToString();
                objXMLConfigFile.Element("CurrentConfig").Element("MSID").Value = objChangedValue.MSID.ToString();

                ApplStructure.ValdeFenAPI.GlobalAPI.Notify_AddUndoAction(this, objUndoAction);
            }
            catch
            {
            }

        }
        /// <summary>
        /// Records a flip of the active series' axis. No before or after value is written, only the
        /// pane and the series ID, so the entry holds just what was flipped and where.
        /// </summary>
        private void RegisterFlipAxisStatus4Undo()
        {
            try
            {
                ValdeFen.Utils.UndoAction.UndoAction objUndoAction = NewUndoAction(ValdeFen.Utils.UndoAction.UndoType.FlipAxisStatus);
                objUndoAction.IDContainer.PaneID = this.GetPaneID4ActiveCurve();
                objUndoAction.IDContainer.MSID = m_objCurDataSet.GetMSIDByColumnName(rbbeActiveMS.EditValue.ToString());

                System.Xml.Linq.XElement objXMLConfigFile = objUndoAction.ToXMLConfig();

                objXMLConfigFile.Element("LastConfig").Element("MSID").Value = m_objCurDataSet.GetMSIDByColumnName(rbbeActiveMS.EditValue.ToString()).ToString();
                objXMLConfigFile.Element("CurrentConfig").Element("MSID").Value = m_objCurDataSet.GetMSIDByColumnName(rbbeActiveMS.EditValue.ToString()).ToString();

                ApplStructure.ValdeFenAPI.GlobalAPI.Notify_AddUndoAction(this, objUndoAction);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Records moving the active series' axis to the front. The caller's previous and new axis
        /// positions are stored as integer text. For example, moving from position 2 to 0 stores
        /// AxisIndex "2" in LastConfig and "0" in CurrentConfig.
        /// </summary>
        private void RegisterMove2Front4Undo(int nLastIndex, int nCurIndex)
        {
            try
            {
                ValdeFen.Utils.UndoAction.UndoAction objUndoAction = NewUndoAction(ValdeFen.Utils.UndoAction.UndoType.MoveAxis2Font);
                objUndoAction.IDContainer.PaneID = this.GetPaneID4ActiveCurve();
                objUndoAction.IDContainer.MSID = m_objCurDataSet.GetMSIDByColumnName(rbbeActiveMS.EditValue.ToString());

                System.Xml.Linq.XElement objXMLConfigFile = objUndoAction.ToXMLConfig();

                objXMLConfigFile.Element("LastConfig").Element("MSID").Value = m_objCurDataSet.GetMSIDByColumnName(rbbeActiveMS.EditValue.ToString()).ToString();
                objXMLConfigFile.Element("LastConfig").Element("AxisIndex").Value = nLastIndex.ToString();

                objXMLConfigFile.Element("CurrentConfig").Element("MSID").Value = m_objCurDataSet.GetMSIDByColumnName(rbbeActiveMS.EditValue.ToString()).ToString();
                objXMLConfigFile.Element("CurrentConfig").Element("AxisIndex").Value = nCurIndex.ToString();

                ApplStructure.ValdeFenAPI.GlobalAPI.Notify_AddUndoAction(this, objUndoAction);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Records moving the active series' axis to the back, with the same layout as the
        /// move-to-front recorder but its own UndoType.
        /// </summary>
        private void RegisterMove2Back4Undo(int nLastIndex, int nCurIndex)
        {
            try
            {
                ValdeFen.Utils.UndoAction.UndoAction objUndoAction = NewUndoAction(ValdeFen.Utils.UndoAction.UndoType.MoveAxis2Back);
                objUndoAction.IDContainer.PaneID = this.GetPaneID4ActiveCurve();
                objUndoAction.IDContainer.MSID = m_objCurDataSet.GetMSIDByColumnName(rbbeActiveMS.EditValue.ToString());

                System.Xml.Linq.XElement objXMLConfigFile = objUndoAction.ToXMLConfig();

                objXMLConfigFile.Element("LastConfig").Element("MSID").Value = m_objCurDataSet.GetMSIDByColumnName(rbbeActiveMS.EditValue.ToString()).ToString();
                objXMLConfigFile.Element("LastConfig").Element("AxisIndex").Value = nLastIndex.ToString();

                objXMLConfigFile.Element("CurrentConfig").Element("MSID").Value = m_objCurDataSet.GetMSIDByColumnName(rbbeActiveMS.EditValue.ToString()).ToString();
                objXMLConfigFile.Element("CurrentConfig").Element("AxisIndex").Value = nCurIndex.ToString();

                ApplStructure.ValdeFenAPI.GlobalAPI.Notify_AddUndoAction(this, objUndoAction);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Records the fix-axis toggle at pane level, without a series ID. The previous state is
        /// again the negation of nCurStatus.
        /// </summary>
        private void RegisterFixAxisStatus4Undo(bool nCurStatus)
        {
            try
            {
                ValdeFen.Utils.UndoAction.UndoAction objUndoAction = NewUndoAction(ValdeFen.Utils.UndoAction.UndoType.FixAxisStatus);
                objUndoAction.IDContainer.PaneID = this.GetPaneID4ActiveCurve();

                System.Xml.Linq.XElement objXMLConfigFile = objUndoAction.ToXMLConfig();

                objXMLConfigFile.Element("LastConfig").Element("FixAxisStatus").Value = (!nCurStatus).ToString();
                objXMLConfigFile.Element("CurrentConfig").Element("FixAxisStatus").Value = (nCurStatus).ToString();

                ApplStructure.ValdeFenAPI.GlobalAPI.Notify_AddUndoAction(this, objUndoAction);

            }
            catch
            {
            }
        }
        /// <summary>
        /// Records a press of the direction button. The opposite direction is derived here: "Next"
        /// gives CurrentConfig "Previous", and any other text, "Previous" included, gives "Next".
        /// szDirection itself is stored unchanged as LastConfig.
        /// </summary>
        private void RegisterTNButtonStatus2Undo(string szDirection)
        {
            try
            {
                ValdeFen.Utils.UndoAction.UndoAction objUndoAction = NewUndoAction(ValdeFen.Utils.UndoAction.UndoType.WST_TN);

                objUndoAction.IDContainer.PaneID = this.GetPaneID4ActiveCurve();

                string szCur = "Next";
                if (szDirection == "Next") szCur = "Previous";

                System.Xml.Linq.XElement objXMLConfigFile = objUndoAction.ToXMLConfig();

                objXMLConfigFile.Element("LastConfig").Element("Direction").Value = (szDirection);
                objXMLConfigFile.Element("CurrentConfig").Element("Direction").Value = szCur;

                ApplStructure.ValdeFenAPI.GlobalAPI.Notify_AddUndoAction(this, objUndoAction);

            }
            catch
            {
            }
        }
        /// <summary>
        /// Records a change to the stop date before the editor commits it. The new stop value is
        /// the stop currently on the workspace bar, passed through CopyNewDate with the editor's
        /// new value. e.NewValue must unbox to DateTime, or the handler exits without an entry.
        /// </summary>
        private void ddStopDate_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            try
            {
                DateTime nStart = StopFromWorksaceBar();
                nStart = CopyNewDate(nStart, (DateTime)(e.NewValue));

              ValdeFen.Utils.UndoAction.UndoAction objUndoAction = NewUndoAction(ValdeFen.Utils.UndoAction.UndoType.WST_STOP);

                objUndoAction.IDContainer.PaneID = this.GetPaneID4ActiveCurve();
                
                System.Xml.Linq.XElement objXMLConfigFile = objUndoAction.ToXMLConfig();

                // StopFromWorksaceBar is read again here, while the bar still shows the old stop,
                // so this is the previous state. The local nStart holds the new stop value despite
                // its name.
                objXMLConfigFile.Element("LastConfig").Element("Stop").Value = StopFromWorksaceBar().ToString(ValdeFen.Common.Config.DateTimeFormatInfo);
                objXMLConfigFile.Element("CurrentConfig").Element("Stop").Value = nStart.ToString(ValdeFen.Common.Config.DateTimeFormatInfo);

                ApplStructure.ValdeFenAPI.GlobalAPI.Notify_AddUndoAction(this, objUndoAction);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Records a change to the start time. The bar's current start is passed through
        /// CopyNewTime with the editor's new value to build the new start.
        /// </summary>
        private void ddStartTime_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            try
            {
                DateTime nStart = StartFromWorksaceBar();
                nStart = CopyNewTime(nStart, (DateTime)(e.NewValue));

                ValdeFen.Utils.UndoAction.UndoAction objUndoAction = NewUndoAction(ValdeFen.Utils.UndoAction.UndoType.WST_START);

                objUndoAction.IDContainer.PaneID = this.GetPaneID4ActiveCurve();
                
                System.Xml.Linq.XElement objXMLConfigFile = objUndoAction.ToXMLConfig();

                objXMLConfigFile.Element("LastConfig").Element("Start").Value = StartFromWorksaceBar().ToString(ValdeFen.Common.Config.DateTimeFormatInfo);
                objXMLConfigFile.Element("CurrentConfig").Element("Start").Value = nStart.ToString(ValdeFen.Common.Config.DateTimeFormatInfo);

                ApplStructure.ValdeFenAPI.GlobalAPI.Notify_AddUndoAction(this, objUndoAction);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Records a change to the start date. It mirrors the start-time handler but combines the
        /// new value through CopyNewDate.
        /// </summary>
        private void ddStartDate_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            try
            {
                DateTime nStart = StartFromWorksaceBar();
                nStart = CopyNewDate(nStart, (DateTime)(e.NewValue));

                ValdeFen.Utils.UndoAction.UndoAction objUndoAction = NewUndoAction(ValdeFen.Utils.UndoAction.UndoType.WST_START);

                objUndoAction.IDContainer.PaneID = this.GetPaneID4ActiveCurve();
                
                System.Xml.Linq.XElement objXMLConfigFile = objUndoAction.ToXMLConfig();

                objXMLConfigFile.Element("LastConfig").Element("Start").Value = StartFromWorksaceBar().ToString(ValdeFen.Common.Config.DateTimeFormatInfo);
                objXMLConfigFile.Element("CurrentConfig").Element("Start").Value = nStart.ToString(ValdeFen.Common.Config.DateTimeFormatInfo);

                ApplStructure.ValdeFenAPI.GlobalAPI.Notify_AddUndoAction(this, objUndoAction);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Records a change to the stop time. The bar's stop is passed through CopyNewTime with the
        /// new value, and the bar's current stop is stored as LastConfig.
        /// </summary>
        private void ddStopTime_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            try
            {
                DateTime nStart = StopFromWorksaceBar();
                nStart = CopyNewTime(nStart, (DateTime)(e.NewValue));

                ValdeFen.Utils.UndoAction.UndoAction objUndoAction = NewUndoAction(ValdeFen.Utils.UndoAction.UndoType.WST_STOP);

                objUndoAction.IDContainer.PaneID = this.GetPaneID4ActiveCurve();

                System.Xml.Linq.XElement objXMLConfigFile = objUndoAction.ToXMLConfig();

                objXMLConfigFile.Element("LastConfig").Element("Stop").Value = StopFromWorksaceBar().ToString(ValdeFen.Common.Config.DateTimeFormatInfo);
                objXMLConfigFile.Element("CurrentConfig").Element("Stop").Value = nStart.ToString(ValdeFen.Common.Config.DateTimeFormatInfo);

                ApplStructure.ValdeFenAPI.GlobalAPI.Notify_AddUndoAction(this, objUndoAction);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Records a change of the duration drop-down. Both event values must be
        /// WinComponentsDropDownItem instances, and only their Key is stored. LastConfig also
        /// snapshots the bar's current start and stop, while CurrentConfig gets only the new key.
        /// No pane ID is set on this action.
        /// </summary>
        private void ddDuration_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            try
            {
                ValdeFen.Utils.UndoAction.UndoAction objUndoAction = NewUndoAction(ValdeFen.Utils.UndoAction.UndoType.WST_DURATION);

                System.Xml.Linq.XElement objXMLConfigFile = objUndoAction.ToXMLConfig();

                objXMLConfigFile.Element("LastConfig").Element("SelectedItem").Value = ((WinComponentsDropDownItem)(e.OldValue)).Key.ToString();
                objXMLConfigFile.Element("LastConfig").Element("Start").Value = StartFromWorksaceBar().ToString(ValdeFen.Common.Config.DateTimeFormatInfo);
                objXMLConfigFile.Element("LastConfig").Element("Stop").Value = StopFromWorksaceBar().ToString(ValdeFen.Common.Config.DateTimeFormatInfo);

                objXMLConfigFile.Element("CurrentConfig").Element("SelectedItem").Value = ((WinComponentsDropDownItem)(e.NewValue)).Key.ToString();

                ApplStructure.ValdeFenAPI.GlobalAPI.Notify_AddUndoAction(this, objUndoAction);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Records the statistic view state using the caption of btnSwitchStatisticView. The
        /// caption is read once at call time, so both halves hold the same text, whichever moment
        /// the caller chooses.
        /// </summary>
        private void RegisterStatisticViewStatus4Undo()
        {
            try
            {
                ValdeFen.Utils.UndoAction.UndoAction objUndoAction = NewUndoAction(ValdeFen.Utils.UndoAction.UndoType.StatisticView);

                System.Xml.Linq.XElement objXMLConfigFile = objUndoAction.ToXMLConfig();

                objXMLConfigFile.Element("LastConfig").Element("ViewStatus").Value = btnSwitchStatisticView.Caption;
                objXMLConfigFile.Element("CurrentConfig").Element("ViewStatus").Value = btnSwitchStatisticView.Caption;

                ApplStructure.ValdeFenAPI.GlobalAPI.Notify_AddUndoAction(this, objUndoAction);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Records removal of a series and can be called from outside this class. Before the entry
        /// is queued, the series' full data is saved to a temporary XML file. The data is read from
        /// the active container over DateTime.MinValue to DateTime.MaxValue. The series must still
        /// be in m_objCurDataSet when this runs, because both the snapshot and the LastConfig
        /// series ID are read from it.
        /// </summary>
        public void RegisterRemoveMS4Undo(short nMSID, DataTable objData)
        {
            try
            {
                ValdeFen.Utils.UndoAction.UndoAction objUndoAction = NewUndoAction(ValdeFen.Utils.UndoAction.UndoType.RemoveMS);

                objUndoAction.IDContainer.MSID = nMSID;
                System.Xml.Linq.XElement objXMLConfigFile = objUndoAction.ToXMLConfig();

                // The LastConfig series ID comes from the active-series editor, while
                // CurrentConfig uses nMSID.
                objXMLConfigFile.Element("LastConfig").Element("MSID").Value = m_objCurDataSet.GetMSIDByColumnName(rbbeActiveMS.EditValue.ToString()).ToString();
                // The file name combines the temp directory, the undo action's ID and the series
                // ID. Removing the same series in two different actions therefore gives two
                // different files.
                string szTempXMLFile =
                    string.Format(" {0}\\{1}_{2}.xml", ApplStructure.ValdeFenAPI.GlobalAPI.AppSetting.TempDirectory, objUndoAction.ID.ToString(), nMSID.ToString());

                ValdeFen.Utils.UndoAction.UndoAction.CreateTempDataObject(m_objCurDataSet.GetMSByMSID(nMSID).GetData(m_objCurDataSet.ActiveContainer,
                    DateTime.MinValue, DateTime.MaxValue, true), szTempXMLFile, nMSID);

                objXMLConfigFile.Element("LastConfig").Element("DataLink").Value = szTempXMLFile;

                objXMLConfigFile.Element("CurrentConfig").Element("MSID").Value = nMSID.ToString();
                // CurrentConfig's DataLink is empty, because the state after removal has no data
                // file.
                objXMLConfigFile.Element("CurrentConfig").Element("DataLink").Value = string.Empty;

                ApplStructure.ValdeFenAPI.GlobalAPI.Notify_AddUndoAction(this, objUndoAction);
            }
            catch
            {
            }

        }
        /// <summary>
        /// Records adding or redefining a calculated series and can be called from outside this
        /// class. The old and new data tables are each saved to their own temp file, and their
        /// formulas are stored alongside them. LastChangedStatus stores whether the series was
        /// already marked as changed before this edit. Either table may be null, and that half then
        /// gets no DataLink or Formular.
        /// </summary>
        public void RegisterCalculator4Undo(Guid nCompID, short nMSID, string szName, string szMPName, 
            DataTable objOldData, DataTable objNewData, string szOldFormular, string szNewFormular, string szDisplayUnit)
        {
            try
            { 
                bool bLastChangedStatus = true;
                // If the changed-series list is null or lacks nMSID, the series is added to
                // ChangedValues here. The action then stores false as the previous changed state.
                // Because of this step, IsAnyDataChanged turns true when the save button is
                // updated at the end.
                if (m_objCurDataSet.GetListOfChangedMS() == null || !m_objCurDataSet.GetListOfChangedMS().Contains(nMSID))
                {
                    bLastChangedStatus = false;
                    m_objCurDataSet.ChangedValues.Add(new ValdeFen.Utilities.ChangedDataValues(ApplStructure.ValdeFenAPI.GlobalAPI.GetMSByID(nMSID,
                        ApplStructure.ValdeFenAPI.GlobalAPI.activeProject.ProjectName)));
                }
                

                ValdeFen.Utils.UndoAction.UndoAction objUndoAction = NewUndoAction(ValdeFen.Utils.UndoAction.UndoType.AddCalculator);

                objUndoAction.IDContainer.MSID = nMSID;
                // Guid.Empty means no component was given, and WSCID is then left as NewUndoAction
                // set it.
                if (nCompID != Guid.Empty)
                    objUndoAction.IDContainer.WSCID = nCompID;

                System.Xml.Linq.XElement objXMLConfigFile = objUndoAction.ToXMLConfig();
                string szLink = string.Empty;

                objXMLConfigFile.Element("LastConfig").Element("MSID").Value = nMSID.ToString();
                objXMLConfigFile.Element("LastConfig").Element("Name").Value = szName;
                objXMLConfigFile.Element("LastConfig").Element("MPName").Value = szMPName;
                objXMLConfigFile.Element("LastConfig").Element("LastChangedStatus").Value = bLastChangedStatus.ToString();
                objXMLConfigFile.Element("LastConfig").Element("DisplayUnit").Value = szDisplayUnit;

                if (objOldData != null)
                {
                    // The old data goes to a file whose name ends in _Redo.xml. It is keyed by the
                    // action ID and series ID, so it differs from the new-data file written below.
                    szLink = string.Format(" {0}\\{1}_{2}_Redo.xml", ApplStructure.ValdeFenAPI.GlobalAPI.AppSetting.TempDirectory, objUndoAction.ID.ToString(), nMSID.ToString());

                    ValdeFen.Utils.UndoAction.UndoAction.CreateTempDataObject(objOldData, szLink, nMSID);

                    objXMLConfigFile.Element("LastConfig").Element("DataLink").Value = szLink;
                    // A null formula is stored as an empty string, so Formular always receives a
                    // string.
                    objXMLConfigFile.Element("LastConfig").Element("Formular").Value = szOldFormular == null ? string.Empty : szOldFormular;
                }

                objXMLConfigFile.Element("CurrentConfig").Element("MSID").Value = nMSID.ToString();
                objXMLConfigFile.Element("CurrentConfig").Element("Name").Value = szName;
                objXMLConfigFile.Element("CurrentConfig").Element("MPName").Value = szMPName;
                // CurrentConfig always marks the series as changed, since this edit itself is a
                // change.
                objXMLConfigFile.Element("CurrentConfig").Element("LastChangedStatus").Value = true.ToString();
                objXMLConfigFile.Element("CurrentConfig").Element("DisplayUnit").Value = szDisplayUnit;

                // szLink is cleared so that the old data's path cannot carry into CurrentConfig.
                // When objNewData is null, no DataLink is written there at all.
                szLink = string.Empty;
                if (objNewData != null)
                {
                    szLink = string.Format(" {0}\\{1}_{2}_Undo.xml", ApplStructure.ValdeFenAPI.GlobalAPI.AppSetting.TempDirectory, objUndoAction.ID.ToString(), nMSID.ToString());

                    ValdeFen.Utils.UndoAction.UndoAction.CreateTempDataObject(objNewData, szLink, nMSID);

                    objXMLConfigFile.Element("CurrentConfig").Element("DataLink").Value = szLink;
                    objXMLConfigFile.Element("CurrentConfig").Element("Formular").Value = szNewFormular == null ? string.Empty : szNewFormular;
                }

                ApplStructure.ValdeFenAPI.GlobalAPI.Notify_AddUndoAction(this, objUndoAction);

                // The save button is updated only after the action is queued. If any earlier step
                // throws, the catch skips this line and the button keeps its previous state.
                btnSave.Enabled = m_objCurDataSet.IsAnyDataChanged;
            }
            catch
            {
            }

        }
    }
}
