/*
 * Keeps the ribbon's time-navigation controls and its component-specific pages in step with the
 * active measurement data set. UpdateGraphicBar copies the data set's display window into the
 * start and stop date and time editors and into m_objNavigationStart and m_objNavigationStop, and
 * shows the ribbon page that matches the active component's type. The editor handlers, the
 * duration drop-down and the previous and next buttons build a new window from those editors and
 * fields. When they apply it, they write it to DisplayStart and DisplayStop of m_objCurDataSet and
 * raise Notify_MSItemsChanged with "UpdateTimeRange" for the active container. CalculateNewStop
 * turns the selected duration into a step forward or back, and the active-series drop-down lists
 * the container's series curves and deletes the selected one.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;
using DevExpress.XtraBars;
using ValdeFen.Common;
using static ValdeFen.Common.Config;
using ValdeFen.Utilities;
using ValdeFen.WinComponents;
using ValdeFen.ApplStructure;
using static ValdeFen.ApplStructure.ValdeFenAPI;
using ZedGraph;
using System.Resources;
using ValdeFen.WinComponents.Table;
using ValdeFen.WinComponents.Graphic;

namespace ValdeFen.WinComponents.BaseMenu
{
    public partial class BaseComp : BaseWorkingComponent, IWorkingComponent
    {
        #region UpdateGraphicBar
        /// <summary>
        /// Rebuilds the ribbon for the given data set. With at least one curve in the active
        /// container, it fills the time editors and picks buttons and one page of
        /// ribbonPageCategory1 by component type. Otherwise it clears the editors and hides all
        /// dataset-related controls. Any exception ends the method without a message.
        /// </summary>
        private void UpdateGraphicBar(ValdeFen.Utilities.MSDataSet objDataSet)
        {
            try
            {
                // The page text shown on entry is kept so that a page is switched only when hiding
                // pages has moved the selection away from it.
                string szRibbonPage = rbBaseMenu.SelectedPage.Text;
                // Every test must pass in this order: a null, disposed or empty data set, or an
                // active container without curves, takes the reset branch below.
                if (objDataSet != null && 
                    !objDataSet.IsDisposed &&
                    objDataSet.MSCollection != null &&
                    objDataSet.MSCollection.Count > 0 &&
                    objDataSet.GetWCContainer(objDataSet.ActiveContainer).Curves.Count > 0)
                {
                    // The series drop-down is refilled first so that the active series shown
                    // matches the data set before any type-specific buttons appear.
                    this.AddMS2DropDown(objDataSet, true);
                    // Date and time go to separate editors. StartFromWorksaceBar and
                    // StopFromWorksaceBar later join them back into one DateTime.
                    rbbeStartDate.EditValue = objDataSet.DisplayStart.Date;
                    rbbeStartTime.EditValue = objDataSet.DisplayStart.TimeOfDay;
                    rbbeStopDate.EditValue = objDataSet.DisplayStop.Date;
                    rbbeStopTime.EditValue = objDataSet.DisplayStop.TimeOfDay;

                    // These fields are the base that the date and time edit handlers change one
                    // part of, so they must match the editors set just above.
                    this.m_objNavigationStart = objDataSet.DisplayStart;
                    this.m_objNavigationStop = objDataSet.DisplayStop;

                    this.vShowNavigationButtons(true);

                    this.vShowDataSetButtons(true);
                    // Page index 0 belongs to graphics, 1 to tables, 2 to scatter and 3 to
                    // statistics. Templates show none of them.
                    if (objDataSet.ActiveComponent.Type == MSDataSetComponents.Graphic)
                    {
                        // Every active curve of the component's container is announced to the
                        // tree, not just the first one found.
                        foreach (CurveSettings objLoop in
                            objDataSet.GetWCContainer(objDataSet.ActiveComponent.ContainerID).Curves)
                        {
                            if (objLoop.IsActive)
                            {
                                ValdeFenAPI.GlobalAPI.Notify_SelectedTreeItemChanged(objLoop.LinkedMS, "");
                            }
                        }

                        this.vShowCurveButtons(true);
                        this.vShowAreaButtons(true);
                        this.vShowLabelButtons(true);
                        this.vShowStatistic(false);
                        // With a fixed Y axis the four axis-range editors are disabled. This
                        // branch does not enable them again when the axis is not fixed.
                        if (objDataSet.WorkSpace.IsFixedYAxis)
                        {
                            this.rbbeYMax.Enabled = false;
                            this.rbbeYMin.Enabled = false;
                            this.rbbeXMin.Enabled = false;
                            this.rbbeXMax.Enabled = false;
                        }
                        this.ribbonPageCategory1.Pages[0].Visible = true;
                        this.ribbonPageCategory1.Pages[1].Visible = false;
                        this.ribbonPageCategory1.Pages[2].Visible = false;
                        this.ribbonPageCategory1.Pages[3].Visible = false;
                        // If the page shown on entry is still selected it stays selected. If
                        // hiding pages changed the selection, the graphic page is chosen.
                        if (rbBaseMenu.SelectedPage.Text != szRibbonPage)
                        {
                            rbBaseMenu.SelectedPage = this.ribbonPageCategory1.Pages[0];
                        }
                    }
                    else if (objDataSet.ActiveComponent.Type == MSDataSetComponents.Table)
                    {
                        // Tables get find/replace, data point editing and the window and sync
                        // menus, while the statistic view switch is hidden.
                        this.vShowCurveButtons(false);
                        this.vShowAreaButtons(false);
                        this.vShowLabelButtons(false);
                        this.vShowStatistic(false);
                        this.ribbonPageCategory1.Pages[0].Visible = false;
                        this.ribbonPageCategory1.Pages[1].Visible = true;
                        this.ribbonPageCategory1.Pages[2].Visible = false;
                        this.ribbonPageCategory1.Pages[3].Visible = false;
                        if (rbBaseMenu.SelectedPage.Text != szRibbonPage)
                        {
                            rbBaseMenu.SelectedPage = this.ribbonPageCategory1.Pages[1];
                        }

                        this.btnFindReplace.Visibility = BarItemVisibility.Always;
                        this.btnSwitchStatisticView.Visibility = BarItemVisibility.Never;

                        btnAddDataPoint.Visibility = BarItemVisibility.Always;
                        btnRemoveDataPoint.Visibility = BarItemVisibility.Always;
                        rbmWindow.Visibility = BarItemVisibility.Always;
                        rbmSyncComponents.Visibility = BarItemVisibility.Always;
                        rbmEmptyComponents.Visibility = BarItemVisibility.Always;

                        // Find/replace is enabled from m_objCurDataSet, not from the objDataSet
                        // argument, so it reflects whatever data set the field holds at this
                        // point.
                        if (m_objCurDataSet != null && m_objCurDataSet.MSCollection.Count > 0)
                        {
                            Menu.btnFindReplace.Enabled = true;
                        }
                        else
                        {
                            Menu.btnFindReplace.Enabled = false;
                        }
                    }
                    else if (objDataSet.ActiveComponent.Type == MSDataSetComponents.Scatter)
                    {
                        // Only the first scatter curve is announced. Its CurveItem.Tag must hold
                        // the CurveSettings, or the cast yields null and the exception is
                        // swallowed by the outer catch.
                        if (objDataSet.ActiveComponent.ZedGraph != null && 
                            objDataSet.ActiveComponent.ZedGraph.GraphPane.CurveList.Count > 0)
                        {
                            ValdeFenAPI.GlobalAPI.Notify_SelectedTreeItemChanged(
                                ((objDataSet.ActiveComponent.ZedGraph.GraphPane.CurveList[0] as CurveItem).Tag as CurveSettings).LinkedMS, "");
                        }
                        this.vShowCurveButtons(false);
                        this.vShowScatterCurveButtons(true);
                        this.vShowAreaButtons(false);
                        this.vShowLabelButtons(true);
                        this.vShowStatistic(false);
                        this.ribbonPageCategory1.Pages[0].Visible = false;
                        this.ribbonPageCategory1.Pages[1].Visible = false;
                        this.ribbonPageCategory1.Pages[2].Visible = true;
                        this.ribbonPageCategory1.Pages[3].Visible = false;
                        if (rbBaseMenu.SelectedPage.Text != szRibbonPage)
                        {
                            rbBaseMenu.SelectedPage = this.ribbonPageCategory1.Pages[2];
                        }
                    }
                    else if (objDataSet.ActiveComponent.Type == MSDataSetComponents.Template)
                    {
                        // Templates hide every curve, area, label and statistic control and all
                        // four category pages, and no page is selected.
                        this.vShowCurveButtons(false);
                        this.vShowScatterCurveButtons(false);
                        this.vShowAreaButtons(false);
                        this.vShowLabelButtons(false);
                        this.vShowStatistic(false);
                        this.ribbonPageCategory1.Pages[0].Visible = false;
                        this.ribbonPageCategory1.Pages[1].Visible = false;
                        this.ribbonPageCategory1.Pages[2].Visible = false;
                        this.ribbonPageCategory1.Pages[3].Visible = false;
                    }
                    else if (objDataSet.ActiveComponent.Type == MSDataSetComponents.Statistic)
                    {
                        // Statistics show page 3 and the statistic view switch. Find/replace and
                        // data point editing are hidden.
                        this.vShowStatistic(true);
                        this.vShowCurveButtons(false);
                        this.vShowScatterCurveButtons(false);
                        this.vShowAreaButtons(false);
                        this.vShowLabelButtons(false);
                        this.ribbonPageCategory1.Pages[0].Visible = false;
                        this.ribbonPageCategory1.Pages[1].Visible = false;
                        this.ribbonPageCategory1.Pages[2].Visible = false;
                        this.ribbonPageCategory1.Pages[3].Visible = true;
                        if (rbBaseMenu.SelectedPage.Text != szRibbonPage)
                        {
                            rbBaseMenu.SelectedPage = this.ribbonPageCategory1.Pages[3];
                        }

                        this.btnFindReplace.Visibility = BarItemVisibility.Never;
                        this.btnSwitchStatisticView.Visibility = BarItemVisibility.Always;
                        rbmWindow.Visibility = BarItemVisibility.Always;
                        rbmSyncComponents.Visibility = BarItemVisibility.Always;
                        rbmEmptyComponents.Visibility = BarItemVisibility.Always;

                        this.btnAddDataPoint.Visibility = BarItemVisibility.Never;
                        this.btnRemoveDataPoint.Visibility = BarItemVisibility.Never;
                    }
                }
                else
                {
                    // With no usable data set, the editors hold DateTime.MinValue and a zero time,
                    // which the date handlers also use as their empty state.
                    this.rbbeStartDate.EditValue = DateTime.MinValue;
                    this.rbbeStartTime.EditValue = TimeSpan.Zero;
                    this.rbbeStopDate.EditValue = DateTime.MinValue;
                    this.rbbeStopTime.EditValue = TimeSpan.Zero;
                    this.vShowNavigationButtons(false);
                    this.vShowDataSetButtons(false);
                    this.vShowCurveButtons(false);
                    this.vShowAreaButtons(false);
                    this.vShowLabelButtons(false);
                    this.vShowStatistic(false);
                    // objDataSet may be null here. AddMS2DropDown then returns without touching
                    // the drop-down.
                    this.AddMS2DropDown(objDataSet, true);
                    this.ribbonPageCategory1.Pages[0].Visible = false;
                    this.ribbonPageCategory1.Pages[1].Visible = false;
                    this.ribbonPageCategory1.Pages[2].Visible = false;
                    this.ribbonPageCategory1.Pages[3].Visible = false;
                }

                AdaptStatusMouseActionButtons();

                // Runs after every branch, so the application components are initialised for
                // whichever page ended up selected.
                InitApplicationComponents(rbBaseMenu.SelectedPage.Name);
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region EditValueChanged (Start Date, Stop Date, Start Time, Stop Time)
        /// <summary>
        /// Joins the newly chosen start day with the time of day already held in
        /// m_objNavigationStart. It then reads the stop from the ribbon and applies the window
        /// through UpdateTimeNavigation.
        /// </summary>
        private void ddStartDate_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                DateEdit objSender = sender as DateEdit;
                if (m_objCurDataSet != null)
                {
                    // The date and time are formatted and parsed back through the current culture.
                    // For example, a new day D and an old start of 08:30:00 give D at 08:30:00.
                    m_objNavigationStart = DateTime.Parse(string.Format("{0} {1}", objSender.DateTime.ToShortDateString(), m_objNavigationStart.ToString("HH:mm:ss")));
                    // The stop is read from the editors rather than the field, so an edit to the
                    // stop editors that has not been applied yet is picked up here.
                    m_objNavigationStop = StopFromWorksaceBar();
                    UpdateTimeNavigation();

                    // UpdateTimeNavigation may have replaced the start with the data set minimum.
                    // In that case the editor is set back to the start that was actually applied.
                    if (objSender.DateTime.Date != m_objNavigationStart.Date)
                    {
                        objSender.DateTime = m_objNavigationStart;
                    }
                }
                else
                {
                    // Without a current data set the edit is not kept and the editor is reset to
                    // its empty value.
                    objSender.DateTime = DateTime.MinValue;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Mirror of the start date handler: the new stop day keeps the stop's time of day, and the
        /// start is read from the editors.
        /// </summary>
        private void ddStopDate_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                DateEdit objSender = sender as DateEdit;
                if (m_objCurDataSet != null)
                {
                    m_objNavigationStop = DateTime.Parse(string.Format("{0} {1}", objSender.DateTime.ToShortDateString(), m_objNavigationStop.ToString("HH:mm:ss")));
                    // If the new stop is at or before the start, UpdateTimeNavigation falls back
                    // to the full data set range, and the check below puts that stop day into the
                    // editor.
                    m_objNavigationStart = StartFromWorksaceBar();
                    UpdateTimeNavigation();

                    if (objSender.DateTime.Date != m_objNavigationStop.Date)
                    {
                        objSender.DateTime = m_objNavigationStop;
                    }
                }
                else
                {
                    objSender.DateTime = DateTime.MinValue;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Keeps the day of m_objNavigationStart and takes only the time of day from the TimeEdit.
        /// For example, a start on day D at 08:00 edited to 09:15 becomes D at 09:15.
        /// </summary>
        private void ddStartTime_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                TimeEdit objSender = sender as TimeEdit;
                if (m_objCurDataSet != null)
                {
                    m_objNavigationStart = DateTime.Parse(string.Format("{0} {1}", m_objNavigationStart.ToShortDateString(), objSender.Time.ToString("HH:mm:ss")));
                    m_objNavigationStop = StopFromWorksaceBar();
                    UpdateTimeNavigation();

                    // Only the time of day is compared, so a reset to the data set minimum on
                    // another day still corrects this editor when its clock time differs.
                    if (objSender.Time.TimeOfDay != m_objNavigationStart.TimeOfDay)
                    {
                        objSender.Time = m_objNavigationStart;
                    }
                }
                else
                {
                    objSender.Time = DateTime.MinValue;
                }
            }
            catch
            { }
        }
        /// <summary>
        /// Mirror of the start time handler for the stop: it keeps the stop's day, re-reads the
        /// start from the editors and writes back the applied stop time.
        /// </summary>
        private void ddStopTime_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                TimeEdit objSender = sender as TimeEdit;
                if (m_objCurDataSet != null)
                {
                    m_objNavigationStop = DateTime.Parse(string.Format("{0} {1}", m_objNavigationStop.ToShortDateString(), objSender.Time.ToString("HH:mm:ss")));
                    m_objNavigationStart = StartFromWorksaceBar();
                    UpdateTimeNavigation();

                    if (objSender.Time.TimeOfDay != m_objNavigationStop.TimeOfDay)
                    {
                        objSender.Time = m_objNavigationStop;
                    }
                }
                else
                {
                    objSender.Time = DateTime.MinValue;
                }
            }
            catch
            { }
        }
        /// <summary>
        /// Applies m_objNavigationStart and m_objNavigationStop to the current data set. It sets
        /// the previous and next buttons by comparing the window with the data set's bounds and
        /// notifies listeners for the active container.
        /// </summary>
        private void UpdateTimeNavigation()
        {
            try
            {
                // A window whose start is at or after its stop is not kept. Both ends are replaced
                // with the full range from GetMinDataSetDate to GetMaxDataSetDate.
                if (m_objNavigationStart >= m_objNavigationStop)
                {
                    m_objNavigationStart = m_objCurDataSet.GetMinDataSetDate();
                    m_objNavigationStop = m_objCurDataSet.GetMaxDataSetDate();
                }

                // Next is enabled only while data lies after the stop, and previous only while
                // data lies before the start. A window that covers the full range disables both.
                this.btnNextTimeRange.Enabled = 
                        (m_objNavigationStop < m_objCurDataSet.GetMaxDataSetDate()) ? true : false;
                this.btnPrevTimeRange.Enabled =
                        (m_objNavigationStart > m_objCurDataSet.GetMinDataSetDate()) ? true : false;

                // Only the date editors are written here. The calling handler corrects the time
                // editor that raised the change.
                rbbeStopDate.EditValue = m_objNavigationStop.Date;
                rbbeStartDate.EditValue = m_objNavigationStart.Date;
                m_objCurDataSet.DisplayStart = m_objNavigationStart;
                m_objCurDataSet.DisplayStop = m_objNavigationStop;
                // No series item is passed. The "UpdateTimeRange" key and the container ID tell
                // listeners that only the displayed range of that container changed.
                MSItemsChanged_EventArgs objArgs = new MSItemsChanged_EventArgs(null, "UpdateTimeRange");
                objArgs.ContainerID = m_objCurDataSet.ActiveContainer;
                m_objCurDataSet.Notify_MSItemsChanged(this, objArgs);
            }
            catch
            { }
        }


        #endregion

        #region ItemClick

        /// <summary>
        /// Moves the window forward by one duration from the current start. It registers an undo
        /// step when allowed, writes the new window to the data set, editors and fields, and
        /// notifies listeners.
        /// </summary>
        private void barButtonItem2_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                this.Cursor = Cursors.Cross;
                // With the full-range duration there is nothing to step through, so the click
                // changes nothing but the cursor.
                if (((WinComponentsDropDownItem)rbbeDuration.EditValue).Key is not
                    TNDurations.FullRange)
                {
                    // The new start is the old start plus one duration, and the new stop is one
                    // more duration on top. For one hour, 08:00 becomes 09:00 to 10:00. For a
                    // custom 08:00 to 10:30 window, it becomes 10:30 to 13:00.
                    DateTime objStartTemp = this.CalculateNewStop(this.GetCurrentStart(), "INC");
                    DateTime objStopTemp = this.CalculateNewStop(objStartTemp, "INC");

                    // These handlers do not compare the result with GetMinDataSetDate or
                    // GetMaxDataSetDate, so both buttons stay enabled after a step.
                    btnPrevTimeRange.Enabled = true;
                    if (ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration)
                    {
                        RegisterTNButtonStatus2Undo("Next");
                    }
                    btnNextTimeRange.Enabled = true;

                    // The data set is updated first, and the editors and navigation fields are
                    // then copied from it so that all three hold the same window.
                    m_objCurDataSet.DisplayStart = objStartTemp;
                    m_objCurDataSet.DisplayStop = objStopTemp;

                    rbbeStartDate.EditValue = m_objCurDataSet.DisplayStart.Date;
                    rbbeStartTime.EditValue = m_objCurDataSet.DisplayStart.TimeOfDay;
                    rbbeStopDate.EditValue = m_objCurDataSet.DisplayStop.Date;
                    rbbeStopTime.EditValue = m_objCurDataSet.DisplayStop.TimeOfDay;

                    this.m_objNavigationStart = m_objCurDataSet.DisplayStart;
                    this.m_objNavigationStop = m_objCurDataSet.DisplayStop;
                    MSItemsChanged_EventArgs objArgs = new MSItemsChanged_EventArgs(null, "UpdateTimeRange");
                    objArgs.ContainerID = m_objCurDataSet.ActiveContainer;
                    m_objCurDataSet.Notify_MSItemsChanged(this, objArgs);
                }
                this.Cursor = Cursors.Arrow;
            }
            catch
            { }
        }

        /// <summary>
        /// Moves the window back by one duration in the same way as the forward button. It
        /// registers an undo step when allowed.
        /// </summary>
        private void btnPrevTimeRange_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if (((WinComponentsDropDownItem)rbbeDuration.EditValue).Key is not
                    TNDurations.FullRange)
                {
                    // Only the start is stepped backwards. The stop is then rebuilt forward from
                    // it, so a custom 08:00 to 10:30 window becomes 05:30 to 08:00.
                    DateTime objStartTemp = this.CalculateNewStop(this.GetCurrentStart(), "DEC");
                    DateTime objStopTemp = this.CalculateNewStop(objStartTemp, "INC");

                    if (ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration)
                    {
                        RegisterTNButtonStatus2Undo("Previous");
                    }
                    btnNextTimeRange.Enabled = true;
                    btnPrevTimeRange.Enabled = true;

                    m_objCurDataSet.DisplayStart = objStartTemp;
                    m_objCurDataSet.DisplayStop = objStopTemp;

                    rbbeStartDate.EditValue = m_objCurDataSet.DisplayStart.Date;
                    rbbeStartTime.EditValue = m_objCurDataSet.DisplayStart.TimeOfDay;
                    rbbeStopDate.EditValue = m_objCurDataSet.DisplayStop.Date;
                    rbbeStopTime.EditValue = m_objCurDataSet.DisplayStop.TimeOfDay;


                    this.m_objNavigationStart = m_objCurDataSet.DisplayStart;
                    this.m_objNavigationStop = m_objCurDataSet.DisplayStop;
                    MSItemsChanged_EventArgs objArgs = new MSItemsChanged_EventArgs(null, "UpdateTimeRange");
                    objArgs.ContainerID = m_objCurDataSet.ActiveContainer;
                    m_objCurDataSet.Notify_MSItemsChanged(this, objArgs);
                }
                this.Cursor = Cursors.Arrow;
            }
            catch
            { }
        }
        #endregion

        #region Sonstiges

        /// <summary>
        /// Refills the duration list in a fixed order. Each item pairs a TNDurations key, which
        /// CalculateNewStop switches on, with a resource text name.
        /// </summary>
        private void AddDurationTimes()
        {
            ddDuration.Items.Clear();
            ddDuration.Items.Add(new WinComponentsDropDownItem(TNDurations.Custom, "ddCustom"));
            ddDuration.Items.Add(new WinComponentsDropDownItem(TNDurations.OneHour, "dd1hour"));
            ddDuration.Items.Add(new WinComponentsDropDownItem(TNDurations.TwoHours, "dd2hour"));
            ddDuration.Items.Add(new WinComponentsDropDownItem(TNDurations.FiveHours, "dd5hour"));
            ddDuration.Items.Add(new WinComponentsDropDownItem(TNDurations.TenHours, "dd10hour"));
            ddDuration.Items.Add(new WinComponentsDropDownItem(TNDurations.OneDay, "dd1day"));
            ddDuration.Items.Add(new WinComponentsDropDownItem(TNDurations.OneWeek, "dd1week"));
            ddDuration.Items.Add(new WinComponentsDropDownItem(TNDurations.OneMonth, "dd1month"));
            ddDuration.Items.Add(new WinComponentsDropDownItem(TNDurations.HalfAyear, "dd6month"));
            ddDuration.Items.Add(new WinComponentsDropDownItem(TNDurations.FullRange, "ddFullRange"));
            // Custom, the first item, is the initial selection, so the stop editors start out
            // editable.
            rbbeDuration.EditValue = ddDuration.Items[0];
        }

        /// <summary>
        /// Applies a newly chosen duration, but only while m_bForceUpdate is set. Custom leaves the
        /// stop to the user. Full range shows the data set's selected range. Any fixed duration
        /// derives the stop from the start shown in the editors.
        /// </summary>
        private void rbbeDuration_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Both buttons are enabled first. Only the full-range branch disables them again.
                if (m_bForceUpdate)
                {
                    btnNextTimeRange.Enabled = true;
                    btnPrevTimeRange.Enabled = true;

                    if (rbbeStartDate.EditValue != null && rbbeStartTime.EditValue != null)
                    {
                        // A start that reads as DateTime.MinValue, the empty editor state, is not
                        // written to the data set.
                        DateTime objStart = this.StartFromWorksaceBar();
                        if (m_objCurDataSet.DisplayStart != objStart && objStart != DateTime.MinValue)
                        {
                            m_objCurDataSet.DisplayStart = objStart;
                        }
                        // For fixed durations the stop is derived, so its editors are locked and
                        // m_bDurationActive is set. The Custom and full-range branches undo both.
                        rbbeStopDate.Enabled = false;
                        rbbeStopTime.Enabled = false;
                        m_bDurationActive = true;
                        if (((WinComponentsDropDownItem)rbbeDuration.EditValue).Key is TNDurations.Custom)
                        {
                            rbbeStopDate.Enabled = true;
                            rbbeStopTime.Enabled = true;
                            m_bDurationActive = false;
                        }
                        else if (((WinComponentsDropDownItem)rbbeDuration.EditValue).Key is TNDurations.FullRange)
                        {
                            rbbeStopDate.Enabled = true;
                            rbbeStopTime.Enabled = true;
                            btnPrevTimeRange.Enabled = false;
                            btnNextTimeRange.Enabled = false;
                            m_bDurationActive = false;
                            // Full range shows SelectedStart to SelectedStop, not the data set
                            // minimum and maximum used by UpdateTimeNavigation.
                            m_objCurDataSet.DisplayStart = m_objCurDataSet.SelectedStart;
                            m_objCurDataSet.DisplayStop = m_objCurDataSet.SelectedStop;

                            rbbeStartDate.EditValue = m_objCurDataSet.DisplayStart.Date;
                            rbbeStartTime.EditValue = m_objCurDataSet.DisplayStart.TimeOfDay;
                            rbbeStopDate.EditValue = m_objCurDataSet.DisplayStop.Date;
                            rbbeStopTime.EditValue = m_objCurDataSet.DisplayStop.TimeOfDay;

                            this.m_objNavigationStart = m_objCurDataSet.DisplayStart;
                            this.m_objNavigationStop = m_objCurDataSet.DisplayStop;
                            MSItemsChanged_EventArgs objArgs = new MSItemsChanged_EventArgs(null, "UpdateTimeRange");
                            objArgs.ContainerID = m_objCurDataSet.ActiveContainer;
                            m_objCurDataSet.Notify_MSItemsChanged(this, objArgs);
                        }
                        else
                        {
                            // The stop is one duration after the start but never beyond the last
                            // data point. For example, a one-week duration starting three days
                            // before the end of the data is cut to that end.
                            DateTime objStop = CalculateNewStop(objStart, "INC");
                            if (objStop > m_objCurDataSet.GetMaxDataSetDate())
                            {
                                objStop = m_objCurDataSet.GetMaxDataSetDate();
                            }
                            rbbeStopDate.EditValue = objStop.Date;
                            rbbeStopTime.EditValue = objStop.TimeOfDay;
                            // DisplayStart and DisplayStop are read back from the editors, so the
                            // data set gets the clamped stop written just above.
                            m_objCurDataSet.DisplayStart = StartFromWorksaceBar();
                            m_objCurDataSet.DisplayStop = StopFromWorksaceBar();
                            MSItemsChanged_EventArgs objArgs = new MSItemsChanged_EventArgs(null, "UpdateTimeRange");
                            objArgs.ContainerID = m_objCurDataSet.ActiveContainer;
                            m_objCurDataSet.Notify_MSItemsChanged(this, objArgs);
                        }
                    }
                }
            }
            catch
            { }
        }

        #endregion

        #region DateTime - Calculations
        /// <summary>
        /// Returns objStart moved one duration forward for "INC" or back for "DEC". It returns
        /// DateTime.Now when no duration item is selected. It returns DateTime.MinValue for full
        /// range, for any other direction string or on error.
        /// </summary>
        private DateTime CalculateNewStop(DateTime objStart, string szDirection)
        {
            DateTime objReturn = DateTime.MinValue;
            try
            {
                WinComponentsDropDownItem objItem = rbbeDuration.EditValue as WinComponentsDropDownItem;
                if (objItem == null)
                {
                    return DateTime.Now;
                }
                switch (objItem.Key)
                {
                    // Custom steps by the span currently shown in the stop and start editors. For
                    // example, 08:00 to 10:30 is 9000 seconds, so "INC" from 10:30 gives 13:00.
                    case TNDurations.Custom:
                        DateTime objCurStart = this.StartFromWorksaceBar();
                        DateTime objCurStop = this.StopFromWorksaceBar();
                        TimeSpan objSpan = objCurStop.Subtract(objCurStart);
                        if (szDirection == "INC")
                        {
                            objReturn = objStart.AddSeconds(objSpan.TotalSeconds);
                        }
                        else if (szDirection == "DEC")
                        {
                            objReturn = objStart.AddSeconds(-objSpan.TotalSeconds);
                        }
                        break;
                    case TNDurations.OneHour:
                        if (szDirection == "INC")
                        {
                            objReturn = objStart.AddHours(1);
                        }
                        else if (szDirection == "DEC")
                        {
                            objReturn = objStart.AddHours(-1);
                        }
                        break;
                    case TNDurations.TwoHours:
                        if (szDirection == "INC")
                        {
                            objReturn = objStart.AddHours(2);
                        }
                        else if (szDirection == "DEC")
                        {
                            objReturn = objStart.AddHours(-2);
                        }
                        break;
                    case TNDurations.FiveHours:
                        if (szDirection == "INC")
                        {
                            objReturn = objStart.AddHours(5);
                        }
                        else if (szDirection == "DEC")
                        {
                            objReturn = objStart.AddHours(-5);
                        }
                        break;
                    case TNDurations.TenHours:
                        if (szDirection == "INC")
                        {
                            objReturn = objStart.AddHours(10);
                        }
                        else if (szDirection == "DEC")
                        {
                            objReturn = objStart.AddHours(-10);
                        }
                        break;
                    case TNDurations.OneDay:
                        if (szDirection == "INC")
                        {
                            objReturn = objStart.AddDays(1);
                        }
                        else if (szDirection == "DEC")
                        {
                            objReturn = objStart.AddDays(-1);
                        }
                        break;
                    case TNDurations.OneWeek:
                        if (szDirection == "INC")
                        {
                            objReturn = objStart.AddDays(7);
                        }
                        else if (szDirection == "DEC")
                        {
                            objReturn = objStart.AddDays(-7);
                        }
                        break;
                    // Month steps follow DateTime.AddMonths. A day that does not exist in the
                    // target month is clamped to that month's last day, so the 31st plus one month
                    // can become the 30th.
                    case TNDurations.OneMonth:
                        if (szDirection == "INC")
                        {
                            objReturn = objStart.AddMonths(1);
                        }
                        else if (szDirection == "DEC")
                        {
                            objReturn = objStart.AddMonths(-1);
                        }
                        break;
                    case TNDurations.HalfAyear:
                        if (szDirection == "INC")
                        {
                            objReturn = objStart.AddMonths(6);
                        }
                        else if (szDirection == "DEC")
                        {
                            objReturn = objStart.AddMonths(-6);
                        }
                        break;
                }
            }
            catch
            { }
            // Full range has no case above and falls through to the initial DateTime.MinValue.
            return objReturn;
        }

        /// <summary>
        /// Joins the start date and start time editors into one DateTime. The time editor can hold
        /// a TimeSpan or a full DateTime, so both are accepted.
        /// </summary>
        public DateTime StartFromWorksaceBar()
        {
            DateTime objReturn;
            TimeSpan objTime;
            try
            {
                // UpdateGraphicBar and the buttons store a TimeSpan here. If the editor holds a
                // DateTime instead, the cast throws and the catch takes its time of day.
                objTime = (TimeSpan)rbbeStartTime.EditValue;
            }
            catch (Exception)
            {
                DateTime objTemp = (DateTime)rbbeStartTime.EditValue;
                objTime = objTemp.TimeOfDay;
            }
            // The date is formatted with ToShortDateString and parsed back through the current
            // culture. A null date editor value makes the unboxing throw to the caller.
            objReturn = DateTime.Parse(string.Format("{0} {1}", ((DateTime)rbbeStartDate.EditValue).ToShortDateString(), objTime));
            return objReturn;
        }

        /// <summary>
        /// Stop counterpart of StartFromWorksaceBar, built from the stop date and stop time editors
        /// in the same way.
        /// </summary>
        public DateTime StopFromWorksaceBar()
        {
            DateTime objReturn;
            TimeSpan objTime;
            try
            {
                objTime = (TimeSpan)rbbeStopTime.EditValue;
            }
            catch (Exception)
            {
                DateTime objTemp = (DateTime)rbbeStopTime.EditValue;
                objTime = objTemp.TimeOfDay;
            }
            objReturn = DateTime.Parse(string.Format("{0} {1}", ((DateTime)rbbeStopDate.EditValue).ToShortDateString(), objTime));
            return objReturn;
        }

        /// <summary>
        /// Builds the same start value as StartFromWorksaceBar. The buttons use it as the base they
        /// step from.
        /// </summary>
        private DateTime GetCurrentStart()
        {
            TimeSpan objTime;
            try
            {
                objTime = (TimeSpan)rbbeStartTime.EditValue;
            }
            catch (Exception)
            {
                DateTime objTemp = (DateTime)rbbeStartTime.EditValue;
                objTime = objTemp.TimeOfDay;
            }
            return DateTime.Parse(((DateTime)rbbeStartDate.EditValue).ToShortDateString() + " " + objTime.ToString());
        }
        #endregion

        #region Active-MS
        /// <summary>
        /// Refills the active-series drop-down from the curves of the active container. When
        /// bSetFocus is true it also selects the active series. Nothing happens for a null data set
        /// or a null MSCollection.
        /// </summary>
        private void AddMS2DropDown(ValdeFen.Utilities.MSDataSet objDataSet, bool bSetFocus)
        {
            try
            {
                if (objDataSet != null && objDataSet.MSCollection != null)
                {
                    ddActiveMS.Items.Clear();
                    string szActiveMeasurementSeries = string.Empty;
                    // If the active container is missing, the list stays cleared and the current
                    // selection is left unchanged.
                    WCContainer objContainer = objDataSet.GetWCContainer(objDataSet.ActiveContainer);
                    if (objContainer != null)
                    {
                        foreach (CurveSettings objLoop in objDataSet.GetWCContainer(objDataSet.ActiveContainer).Curves)
                        {
                            // Only curves marked as series are listed. The active name is taken
                            // from any active curve, whether or not it is a series.
                            if (objLoop.IsSeries)
                            {
                                ddActiveMS.Items.Add(objLoop.Name);
                            }
                            // When several curves are active, the last one in the loop decides the
                            // selected name.
                            if (objLoop.IsActive)
                            {
                                szActiveMeasurementSeries = objLoop.Name;
                            }
                        }

                        // No series gives an empty selection, no active curve selects the first
                        // listed series, and otherwise the active curve's name is selected.
                        if (bSetFocus)
                        {
                            if (ddActiveMS.Items.Count == 0)
                            {
                                this.rbbeActiveMS.EditValue = string.Empty;
                            }
                            else if (szActiveMeasurementSeries == string.Empty)
                            {
                                this.rbbeActiveMS.EditValue = ddActiveMS.Items[0];
                            }
                            else
                            {
                                this.rbbeActiveMS.EditValue = szActiveMeasurementSeries;
                            }
                        }
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Removes the series named in the active-series editor from the current data set,
        /// refreshes the ribbon and selects the container's first remaining curve. Only
        /// ErrorException is caught, and its message is passed to Notify_Message.
        /// </summary>
        private void btnDeleteActiveMS_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The name is read before the try, so an empty editor throws here instead of being
            // reported as a message.
            string szDeletedMSItem = rbbeActiveMS.EditValue.ToString();
            try
            {
                if (ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration)
                {
                    // The series ID and all its data in the active container, from
                    // DateTime.MinValue to DateTime.MaxValue, are captured for undo before
                    // RemoveSeries, while the series can still be looked up by name.
                    RegisterRemoveMS4Undo(m_objCurDataSet.GetMeasurementSeriesByColumnName(szDeletedMSItem).ID, m_objCurDataSet.GetMeasurementSeriesByColumnName(szDeletedMSItem).GetData(m_objCurDataSet.ActiveContainer, DateTime.MinValue, DateTime.MaxValue, true));
                }
                m_objCurDataSet.RemoveSeries(null, szDeletedMSItem, false, true);

                // For every MDI child whose active control is a TableView or GraphicView, the
                // ribbon is rebuilt from m_objCurDataSet. Every match makes the same call.
                foreach (Control ctr in m_objHostForm.Controls)
                {
                    MdiClient objClient = ctr as MdiClient;
                    if(objClient != null)
                        foreach (Form _frm in objClient.MdiChildren)
                        {                            
                            if (_frm.ActiveControl != null)
                            {
                                if (_frm.ActiveControl.GetType().FullName == "ValdeFen.WinComponents.Table.TableView")
                                {
                                    UpdateGraphicBar(m_objCurDataSet);
                                }
                                else if (_frm.ActiveControl.GetType().FullName == "ValdeFen.WinComponents.Graphic.GraphicView")
                                {
                                    UpdateGraphicBar(m_objCurDataSet);
                                }
                            }
                        }
                }


                // This rebuild runs whether or not any MDI child matched, so the ribbon always
                // reflects the data set after the removal.
                UpdateGraphicBar(m_objCurDataSet);
                if (m_objCurDataSet.MSCollection.Count > 0)
                {
                    WCContainer objContainer = m_objCurDataSet.GetWCContainer(m_objCurDataSet.ActiveContainer);
                    if (objContainer != null)
                    {
                        // The loop stops after its first curve, so only the first curve of the
                        // active container is announced as the selected curve and tree item.
                        foreach (CurveSettings objLoop in objContainer.Curves)
                        {
                            ValdeFenAPI.GlobalAPI.Notify_SelectedCurveChanged(this, objLoop);
                            ValdeFenAPI.GlobalAPI.Notify_SelectedTreeItemChanged(objLoop.LinkedMS, "");
                            break;
                        }
                    }
                }
                else
                {
                    // With no series left, the drop-down is refilled so that the deleted name no
                    // longer appears in it.
                    this.AddMS2DropDown(m_objCurDataSet, true);
                }
            }
            catch (ErrorException objEx)
            {
                ValdeFenAPI.GlobalAPI.Notify_Message(this, objEx.SysMessage);
            }
        }
        #endregion
    }
}
