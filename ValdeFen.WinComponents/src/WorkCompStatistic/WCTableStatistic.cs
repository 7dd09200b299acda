using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using System.Resources;

using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using ValdeFen.ApplStructure;
using ValdeFen.Utilities;
using ExportFormat = ValdeFen.Common.Config.ExportFormat;
using ValdeFen.Common;
using static ValdeFen.Common.Config;
using ValdeFen.WinComponents.Message;
using ValdeFen.WinComponents.BaseMenu;
using ValdeFen.Utils.UndoAction;
using System.Xml.Linq;
using BGWorker = ValdeFen.Utils.BGWorker;

namespace ValdeFen.WinComponents.WorkCompStatistic
{
    public partial class StatisticView : BaseWorkingComponent, IWorkingComponent
    {
        #region private objects

        /// <summary>
        /// Holds the id of this component instance
        /// </summary>
        private Guid m_nComponentID;
        /// <summary>
        /// the host control of this form
        /// </summary>
        private XtraForm m_objHost;

        /// <summary>
        /// the instance of the <see cref="MSDataSet"/> work on by this instance
        /// </summary>
        private MSDataSet m_objMSDataSet;
        /// <summary>
        /// a collection of statistics read from the curves
        /// in the wc container
        /// </summary>
        private List<Statistic> m_cMSStatistic;
        /// <summary>
        /// hold the table with statistic values
        /// </summary>
        private DataTable m_objResultTable;

        /// <summary>
        /// the first from date for updating the statistics
        /// </summary>
        private DateTime m_objUpdateStart;
        /// <summary>
        /// the first to date for updating the statistics
        /// </summary>
        private DateTime m_objUpdateStop;

        /// <summary>
        /// block updating statistic values
        /// </summary>
        private bool m_bBlockUpdate;
        /// <summary>
        /// the id to reference the container in the
        /// workspace
        /// </summary>
        private Guid m_nContainerID;

        /// <summary>
        /// holding the result table for time interval statistics
        /// </summary>
        private DataTable m_objIntervalTable;
        /// <summary>
        /// provides a worker class
        /// </summary>
        private BGWorker.BGWorkerClass m_objWorker;
        /// <summary>
        /// provides a temporary interval table for calculation
        /// </summary>
        private DataTable m_objTempIntervalTable;
        /// <summary>
        /// block updating the interval parameter values
        /// </summary>
        private bool m_bIsBlockUpdate;
        /// <summary>
        /// provides the background worker to fill the bag with the statistic-data
        /// </summary>
        private BGWorker.BGWorkerClass m_objBuildStatistic;
        /// <summary>
        /// provides storage for the changed data
        /// </summary>
        private MSItemsChanged_EventArgs m_objTempEventArgs;
        /// <summary>
        /// provides storage of the belonging curve for this view
        /// </summary>
        private ZedGraph.CurveItem m_objCurrentCurve;

        /// <summary>
        /// Starts as true and is cleared only on the constructor's last line, so m_Dispose does
        /// nothing for an instance whose construction did not finish, and any call after the first
        /// one returns at once.
        /// </summary>
        private bool m_isDisposed = true;
        /// <summary>
        /// Set to the statistic component type in the constructor and returned unchanged by
        /// IWorkingComponent.Type.
        /// </summary>
        private MSDataSetComponents m_objType;

        #endregion

        #region construction

        /// <summary>
        /// Instanciates a new object with default properties.
        /// </summary>
        /// <param name="host">the form that host the control.</param>
        /// <param name="objMSDataSet"></param>
        /// <param name="nContainerID"></param>
        /// <param name="nCompID"></param>
        public StatisticView(Object host, Object objMSDataSet, Guid nContainerID, Guid nCompID)
        {
            // On a workspace reload with a non-empty id, the stored component id is kept so the
            // saved WorkspaceComponent entry can be found again further down. Every other case,
            // including a null data set, gets a fresh Guid.
            if (objMSDataSet != null)
            {
                MSDataSet dataSet = objMSDataSet as MSDataSet;
                if (dataSet.WorkSpace.IsReload && nCompID != Guid.Empty)
                    m_nComponentID = nCompID;
                else
                    m_nComponentID = Guid.NewGuid();
            }
            else
                m_nComponentID = Guid.NewGuid();

            // One worker and its DoWork handler are created per view and reused by every interval
            // calculation; StartIntervalStatCalc runs it through ShowDialog and m_Dispose releases
            // it.
            m_objWorker = new BGWorker.BGWorkerClass(true, BGWorker.BGWorkerClass.TypeProgerssReport.Simple);
            m_objWorker.WorkerProcess.DoWork += new DoWorkEventHandler(this.WorkerProcess_DoWorkIntervalStatistic);

            WCContainer objContainer = null;
            m_objType = MSDataSetComponents.clStatistic;
            m_objHost = host as XtraForm;
            // InitializeComponent must run before ConfigureInterval, because ConfigureInterval
            // fills the interval drop-down that the designer code creates.
            InitializeComponent();
            ConfigureInterval();
            this.Dock = DockStyle.Fill;


            // Without a data set the view creates its own MSDataSet and a new link container, and
            // registers itself in that container with no measurement point and an empty name.
            if (objMSDataSet == null)
            {
                m_objMSDataSet = new MSDataSet();
                objContainer = m_objMSDataSet.WorkSpace.AddNewLinkContainer();
                m_nContainerID = objContainer.ID;
                nContainerID = m_objMSDataSet.AddComponentToContainer(this, null, m_nContainerID, String.Empty);
            }
            else
            {
                m_objMSDataSet = objMSDataSet as MSDataSet;
                // An empty id, or an id with no matching container, leads to a new link container
                // and no statistics. Otherwise the given container is used, and one Statistic per
                // measure-line curve is built over the data set's display range. The result table
                // is built only if at least one such curve exists.
                WCContainer containerObject = m_objMSDataSet.GetWCContainer(nContainerID);
                // create a new empty container
                if (nContainerID == Guid.Empty || containerObject == null)
                {
                    objContainer = m_objMSDataSet.WorkSpace.AddNewLinkContainer();
                    m_nContainerID = objContainer.ID;
                }
                else
                {
                    // use the container id                
                    m_nContainerID = nContainerID;

                    // create local statistics
                    m_cMSStatistic = new List<Statistic>();
                    foreach (CurveSettings curSettings in m_objMSDataSet.GetWCContainer(m_nContainerID).Curves)
                        if (curSettings.Type == WSCurveType.clMeasureLine)
                        {
                            Guid workspaceParent = Guid.Empty;
                            if (m_objMSDataSet != null)
                                workspaceParent = m_objMSDataSet.WorkSpace.ID;
                            // The curve name is copied onto the statistic because
                            // WorkerProcess_DoWork later finds and replaces statistics by this
                            // name.
                            Statistic itemData = new Statistic(false, m_objMSDataSet.DisplayStart, m_objMSDataSet.DisplayStop, curSettings.LinkedMS, workspaceParent, false);
                            itemData.Name = curSettings.Name;
                            m_cMSStatistic.Add(itemData);
                        }

                    if (m_cMSStatistic.Count > 0)
                        vCreateCardViewTable();
                }
            }

            // add component to the active container
            WorkspaceComponent objReloadComp;
            // On a normal start the view is registered in its container under the host form's
            // text. On reload the stored WorkspaceComponent with the kept id is looked up, this
            // view is made the data set's active component, and the entry is pointed at this new
            // instance.
            if (!m_objMSDataSet.WorkSpace.IsReload)
                nContainerID = m_objMSDataSet.AddComponentToContainer(this, m_objMSDataSet.RootMP, m_nContainerID, (m_objHost != null) ? m_objHost.Text : String.Empty);
            else if (m_objMSDataSet.WorkSpace.IsReload && m_objMSDataSet.GetWorkingComponentByID(m_nComponentID, out nContainerID, out objReloadComp))
            {
                m_objMSDataSet.ActiveComponent = this;
                objReloadComp.IWorkComp = this;
            }
            // avoid recalculation
            m_bIsBlockUpdate = true;

            // m_bIsBlockUpdate is true at this point, so setting the checkboxes from stored flags
            // skips the CheckedChanged handlers' flag writes, grid update and undo registration. A
            // component without flags first gets the preset coded value from
            // Config.PreExStatConfig and an hourly interval.
            WorkspaceComponent objCompEx;
            if (m_objMSDataSet.GetWorkingComponentByID(m_nComponentID, out nContainerID, out objCompEx))
            {
                if (objCompEx.ExStatConfigFlags == null)
                {
                    //create and set flags
                    objCompEx.ExStatConfigFlags = new ConfigFlags(Enum.GetValues(typeof(ExtStatisticParameters)));
                    objCompEx.ExStatConfigFlags.SetCodedValue(Config.PreExStatConfig);
                    SetExStatConfigFlags(objCompEx);
                    objCompEx.ExStatInterval = TNDurations.clHour.ToString();
                }
                else
                    SetExStatConfigFlags(objCompEx);
            }

            // From here on, checkbox changes made by the user are written back. Every handler
            // subscribed below is removed again in m_Dispose.
            m_bIsBlockUpdate = false;
            m_objMSDataSet.Event_MSItemsChanged += new Delegate_MSItemsChanged(this.m_Handle_MSItemsChanged);
            ValdeFen.ApplStructure.ValdeFenAPI.GlobalAPI.Event_DataSetPropertiesAxisUpdate += new Delegate_DataSetPropertiesAxisUpdate(this.GlobalAPI_Event_DataSetPropertiesAxisUpdate);
            m_objMSDataSet.Event_MSDataValueChanged += new Delegate_MSDataValueChanged(m_objMSDataSet_Event_MSDataValueChanged);
            cvStatistic.OptionsView.ShowQuickCustomizeButton = false;
            ValdeFenAPI.GlobalAPI.Event_UpdateStatistic += new Delegate_UpdateStatistic(GlobalAPI_Event_UpdateStatistic);
            ValdeFenAPI.GlobalAPI.Event_UICultureChanged += new Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);
            ValdeFenAPI.GlobalAPI.Event_SaveIntervalStatistic += new Delegate_SaveIntervalStatistic(GlobalAPI_Event_SaveIntervalStatistic);
            ValdeFenAPI.GlobalAPI.Event_DoUndo += new Delegate_DoUndo(GlobalAPI_Event_DoUndo);
            ValdeFenAPI.GlobalAPI.Event_DoRedo += new Delegate_DoRedo(GlobalAPI_Event_DoRedo);

            // Marks construction as complete, so m_Dispose will now release this view.
            m_isDisposed = false;
        }

        /// <summary>
        /// clear all resources
        /// </summary>
        private void m_Dispose()
        {
            // Releases things in this order: the statistics, the event subscriptions, the shared
            // update button, the result table, this component's undo entries and the worker. It
            // then sets the flag and calls the base Dispose.
            if (m_isDisposed)
                return;

            if (m_cMSStatistic != null)
            {
                foreach (Statistic item in m_cMSStatistic)
                    item.Dispose();
                m_cMSStatistic.Clear();
            }
            m_objMSDataSet.Event_MSItemsChanged -= new Delegate_MSItemsChanged(this.m_Handle_MSItemsChanged);
            m_objMSDataSet.Event_MSDataValueChanged -= new Delegate_MSDataValueChanged(m_objMSDataSet_Event_MSDataValueChanged);
            ValdeFen.ApplStructure.ValdeFenAPI.GlobalAPI.Event_UpdateStatistic -= new Delegate_UpdateStatistic(this.GlobalAPI_Event_UpdateStatistic);
            ValdeFen.ApplStructure.ValdeFenAPI.GlobalAPI.Event_DataSetPropertiesAxisUpdate -= new Delegate_DataSetPropertiesAxisUpdate(this.GlobalAPI_Event_DataSetPropertiesAxisUpdate);
            ValdeFenAPI.GlobalAPI.Event_UICultureChanged -= new Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);
            ValdeFenAPI.GlobalAPI.Event_SaveIntervalStatistic -= new Delegate_SaveIntervalStatistic(GlobalAPI_Event_SaveIntervalStatistic);
            ValdeFenAPI.GlobalAPI.Event_DoUndo -= new Delegate_DoUndo(GlobalAPI_Event_DoUndo);
            ValdeFenAPI.GlobalAPI.Event_DoRedo -= new Delegate_DoRedo(GlobalAPI_Event_DoRedo);

            // The update button belongs to the shared menu, so it is switched off here and not
            // left enabled for a closed view.
            if (BaseComp.Menu.btnUpdateStatistic.Enabled)
                BaseComp.Menu.btnUpdateStatistic.Enabled = false;
            if (m_objResultTable != null)
            {
                m_objResultTable.Clear();
                m_objResultTable.Dispose();
            }

            // remove the undo-actions
            UndoIDContainer nPattern = new UndoIDContainer();
            // Undo items are matched on this component id alone, so every undo entry recorded for
            // this view is removed when the view closes.
            nPattern.WSCID = m_nComponentID;
            ValdeFenAPI.GlobalAPI.ValdeFenUndoThread.Notify_RemoveUndoItems(this, UndoClearTyp.Component, nPattern);
            m_objWorker.Dispose();
            m_objWorker = null;
            m_isDisposed = true;

            base.Dispose();
        }

        #endregion

        #region 4 the public

        /// <summary>
        /// set menu items visible according to the tab-page selection
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StatisticView_Enter(object sender, EventArgs e)
        {
            // Tab index 0 is the total statistic, 1 the configuration and 2 the interval
            // statistic. On entering the view the shared ribbon groups for that tab are shown, and
            // the save group is shown only when the interval grid has at least one row.
            if (tcStatisticViews.SelectedTabPageIndex == 0)
            {
                BaseComp.Menu.rpgStatisticExport.Visible = true;
                BaseComp.Menu.rpgView.Visible = true;
                BaseComp.Menu.btnSwitchStatisticView.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                BaseComp.Menu.rpgSave.Visible = false;
            }
            else if (tcStatisticViews.SelectedTabPageIndex == 2)
            {
                BaseComp.Menu.rpgStatisticExport.Visible = true;
                BaseComp.Menu.rpgView.Visible = false;
                BaseComp.Menu.btnSwitchStatisticView.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;

                if (gcStaInterval.DataSource != null && ((DataTable)gcStaInterval.DataSource).Rows.Count > 0)
                    BaseComp.Menu.rpgSave.Visible = true;
                else
                    BaseComp.Menu.rpgSave.Visible = false;
            }
            else if (tcStatisticViews.SelectedTabPageIndex == 1)
            {
                BaseComp.Menu.rpgStatisticExport.Visible = false;
                BaseComp.Menu.rpgView.Visible = false;
                BaseComp.Menu.btnSwitchStatisticView.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                BaseComp.Menu.rpgSave.Visible = false;
            }
        }
        /// <summary>
        /// set menu items visible according to the tab-page selection
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tcStatisticViews_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // Uses the same tab-to-menu mapping as StatisticView_Enter, applied when the selected
            // tab changes.
            if (tcStatisticViews.SelectedTabPageIndex == 0)
            {
                BaseComp.Menu.rpgStatisticExport.Visible = true;
                BaseComp.Menu.rpgView.Visible = true;
                BaseComp.Menu.btnSwitchStatisticView.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                BaseComp.Menu.rpgSave.Visible = false;
            }
            else if (tcStatisticViews.SelectedTabPageIndex == 2)
            {
                BaseComp.Menu.rpgStatisticExport.Visible = true;
                BaseComp.Menu.rpgView.Visible = false;
                BaseComp.Menu.btnSwitchStatisticView.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;

                if (gcStaInterval.DataSource != null && ((DataTable)gcStaInterval.DataSource).Rows.Count > 0)
                    BaseComp.Menu.rpgSave.Visible = true;
                else
                    BaseComp.Menu.rpgSave.Visible = false;
            }
            else if (tcStatisticViews.SelectedTabPageIndex == 1)
            {
                BaseComp.Menu.rpgStatisticExport.Visible = false;
                BaseComp.Menu.rpgView.Visible = false;
                BaseComp.Menu.btnSwitchStatisticView.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                BaseComp.Menu.rpgSave.Visible = false;
            }
        }

        /// <summary>
        /// Update the view according to the given date range
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="objStart"></param>
        /// <param name="objStop"></param>
        private void GlobalAPI_Event_DataSetPropertiesAxisUpdate(object sender, DateTime objStart, DateTime objStop)
        {
            // avoid handling during report generation
            if (sender!=null && ((IWorkingComponent)sender).WorkspaceDataSet.IsReportGeneration) 
                return;

            // Senders that are not working components are ignored. The report-generation check
            // above casts the sender before this test, so it assumes a working component whenever
            // the sender is not null.
            IWorkingComponent iwsc = sender as IWorkingComponent;
            if (iwsc == null)
                return;

            try
            {
                // The view's own notification is ignored unless the workspace is reloading;
                // StatisticView_DragDrop raises IsReload around its own notification to pass this
                // check. Notifications about other data sets are ignored as well.
                if (sender == this && !m_objMSDataSet.WorkSpace.IsReload)
                    return;
                if (((IWorkingComponent)sender).WorkspaceDataSet != m_objMSDataSet)
                    return;

                // During a reload the range is always taken over. Otherwise it is taken over only
                // when the first statistic's range differs from the display range. Example:
                // statistics over 08:00 to 12:00 with a display range of 08:00 to 14:00 trigger an
                // update, while equal ranges do not.
                if (m_objMSDataSet.WorkSpace.IsReload ||
                    m_cMSStatistic.Count > 0 &&
                    (m_cMSStatistic[0].FromDate != m_objMSDataSet.DisplayStart || m_cMSStatistic[0].ToDate != m_objMSDataSet.DisplayStop))   // update time range               
                {
                    // m_objUpdateStart and m_objUpdateStop carry the range to
                    // m_objMSDataSet_Event_StatisticUpdate, which may run now or only later, when
                    // the user asks for the update.
                    m_objUpdateStart = m_objMSDataSet.DisplayStart;
                    m_objUpdateStop = m_objMSDataSet.DisplayStop;

                    // With the lazy-statistic component switch on and automatic recalculation
                    // disabled, only the update button is enabled, and recalculation is left to
                    // the data set's Event_StatisticUpdate. The handler is added only while
                    // StatisticOutOfDate is false, so it is not added twice before it runs. In
                    // every other case the statistics are rebuilt at once.
                    ConfigFlags configFlags = ValdeFenAPI.GlobalAPI.AppSetting.ApplComponents;
                    if (configFlags.GetBitValue(ApplComponents.msComponentLazyStatistiQuality.ToString()) && !ValdeFenAPI.GlobalAPI.UserSettings.AllowAutoReCalcOfStatistic)
                    {
                        BaseComp.Menu.btnUpdateStatistic.Enabled = true;

                        // switch on lazy quality recalculation, if not done before
                        if (!m_objMSDataSet.StatisticOutOfDate)
                            m_objMSDataSet.Event_StatisticUpdate += new Delegate_StatisticUpdate(m_objMSDataSet_Event_StatisticUpdate);
                        m_objMSDataSet.StatisticOutOfDate = true;
                    }
                    else
                        m_objMSDataSet_Event_StatisticUpdate(null);
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Handles the event to update the card view.
        /// </summary>
        /// <param name="sender"></param>
        private void GlobalAPI_Event_UpdateStatistic(object sender)
        {
            try
            {
                // Reuses the items-changed path with an UpdateTimeRange operation. That path
                // recalculates only when the statistics' range no longer matches, but it rebuilds
                // the result table disposed just below whenever statistics exist.
                MSItemsChanged_EventArgs e = new MSItemsChanged_EventArgs(null, "UpdateTimeRange");
                
                m_objResultTable.Clear();
                m_objResultTable.Dispose();
                m_objResultTable = null;
                m_Handle_MSItemsChanged(null, e);

                cvStatistic.PopulateColumns();
                gvStatistic.PopulateColumns();
            }
            catch { }
        }

        /// <summary>
        /// handle the drop event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StatisticView_DragEnter(object sender, DragEventArgs e)
        {
            // Every drag is accepted as a copy. If another component of the data set is active,
            // focus is moved to the parent control.
            e.Effect = DragDropEffects.Copy;
            if (m_objMSDataSet.ActiveComponent.ComponentID != m_nComponentID)
                Parent.Focus();
        }
        /// <summary>
        /// handle the drop event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StatisticView_DragDrop(object sender, DragEventArgs e)
        {
            // Only tree-list nodes are handled. A measurement-series node adds that one series,
            // and a LN, in-situ or batch node adds every series of that container type from the
            // node's measurement point. Any other node type raises a generic exception, which is
            // reported as an undefined error. The wait cursor is reset after both success and
            // errors.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode objNode = e.Data.GetData(typeof(DevExpress.XtraTreeList.Nodes.TreeListNode)) as DevExpress.XtraTreeList.Nodes.TreeListNode;
                if (objNode != null)
                {
                    Object objValue;
                    NodeType nValueType = MSUtilities.DecodeNode(objNode, out objValue);
                    if (nValueType == NodeType.clMSNode)
                    {
                        // convert MS
                        MeasurementSeries objMSTemp = objValue as MeasurementSeries;
                        MeasurementSeries objMS;
                        // A non-null result from CheckRootProject or CheckRootMP replaces the
                        // dropped series and is announced as a project structure change. A null
                        // result keeps the series as it was.
                        objMS = MS2Working.CheckRootProject(objMSTemp, m_objMSDataSet.RootProject, m_objMSDataSet.RootMP);
                        if (objMS != null)
                        {
                            objMSTemp = objMS;

                            // raise the ProjectStructureChanged-Event
                            ValdeFenAPI.GlobalAPI.Notify_ProjectStructureChanged(this, string.Empty);
                        }
                        objMS = MS2Working.CheckRootMP(objMSTemp, m_objMSDataSet.RootProject, m_objMSDataSet.RootMP);
                        if (objMS != null)
                        {
                            objMSTemp = objMS;

                            // raise the ProjectStructureChanged-Event
                            ValdeFenAPI.GlobalAPI.Notify_ProjectStructureChanged(this, string.Empty);
                        }
                            
                        WorkspaceComponent objCompEx;
                        Guid nCompContainerID;
                        // On the first drop, preset flags are applied to a component that has
                        // none. m_bBlockUpdate only stops the checkbox handlers from writing the
                        // workspace configuration; with m_bIsBlockUpdate false, they still update
                        // the grid and may record undo actions.
                        if (m_objMSDataSet.GetWorkingComponentByID(m_nComponentID, out nCompContainerID, out objCompEx))
                            if (objCompEx.ExStatConfigFlags == null)
                            {
                                //create and set initial flags
                                objCompEx.ExStatConfigFlags = new ConfigFlags(Enum.GetValues(typeof(ExtStatisticParameters)));
                                objCompEx.ExStatConfigFlags.SetCodedValue(Config.PreExStatConfig);
                                m_bBlockUpdate = true;
                                SetExStatConfigFlags(objCompEx);
                                m_bBlockUpdate = false;
                            }
                        
                        // The component is listed under the series' parent measurement point
                        // before the series is added to this view's container. The host form's Tag
                        // must hold its WorkspaceComponent, whose HostMP is then set to the data
                        // set's root point.
                        m_objMSDataSet.AddComponentToList(MSDataSetComponents.clStatistic, this, objMSTemp.Parent as MeasurementPoint, (m_objHost != null) ? m_objHost.Text : String.Empty);
                        m_objMSDataSet.AddSeries(objMSTemp, true, m_nContainerID);
                        ((WorkspaceComponent)m_objHost.Tag).HostMP = m_objMSDataSet.RootMP;

                        // IsReload is raised only around this notification. This lets the view's
                        // own axis-update handler pass its sender == this check and recalculate
                        // without comparing ranges.
                        m_objMSDataSet.WorkSpace.IsReload = true;
                        ValdeFen.ApplStructure.ValdeFenAPI.GlobalAPI.Notify_DataSetPropertiesAxisUpdate(this, m_objMSDataSet.DisplayStart, m_objMSDataSet.DisplayStop);
                        m_objMSDataSet.WorkSpace.IsReload = false;
                    }

                    else if (nValueType == NodeType.clLNNode || nValueType == NodeType.clInSituNode
                        || nValueType == NodeType.clBatchNode)
                    {
                        NodeItem objNodeItem = objValue as NodeItem;

                        // A container node from a measurement point other than the data set's root
                        // point is refused with a not-feasible error. While no root point exists,
                        // any point is accepted.
                        if (m_objMSDataSet.RootMP != null && ((MeasurementPoint)objNodeItem.Parent).ID != m_objMSDataSet.RootMP.ID)
                        {
                            SysMessage objMessage = new SysMessage(MsgLevel.clHighError, MsgCategory.clDataHandling, MsgAccess.clNotFeasible, ResMessages.faContainer2MSDataSet);
                            throw new ErrorException(objMessage);
                        }

                        WCContainer containerObject = m_objMSDataSet.GetWCContainer(m_nContainerID);

                        WorkspaceComponent objCompEx;
                        Guid nCompContainerID;
                        // Preset flags are applied here only when the data set already holds
                        // elements, unlike the single-series branch, which applies them on every
                        // first drop.
                        if (m_objMSDataSet.GetWorkingComponentByID(m_nComponentID, out nCompContainerID, out objCompEx) &&
                            m_objMSDataSet.NumElements != 0 && objCompEx.ExStatConfigFlags == null)
                        {
                            //create and set initial flags
                            objCompEx.ExStatConfigFlags = new ConfigFlags(Enum.GetValues(typeof(ExtStatisticParameters)));
                            objCompEx.ExStatConfigFlags.SetCodedValue(Config.PreExStatConfig);
                            m_bBlockUpdate = true;
                            SetExStatConfigFlags(objCompEx);
                            m_bBlockUpdate = false;
                        }

                        m_objMSDataSet.AddComponentToList(MSDataSetComponents.clStatistic, this, objNodeItem.Parent as MeasurementPoint, (m_objHost != null) ? m_objHost.Text : String.Empty);
                        // Adds every series of the point whose container type matches the dropped
                        // node type. For example, an in-situ node adds all in-situ series and
                        // skips the LN and batch series.
                        foreach (MeasurementSeries ms in (objNodeItem.Parent as MeasurementPoint).MS_List)
                            if ((ms.Type == MeasurmentSeriesContainer.clLNContainer && nValueType == NodeType.clLNNode) ||
                                (ms.Type == MeasurmentSeriesContainer.clInSituContainer && nValueType == NodeType.clInSituNode) ||
                                (ms.Type == MeasurmentSeriesContainer.clBatchContainer && nValueType == NodeType.clBatchNode))
                                m_objMSDataSet.AddSeries(ms, true, m_nContainerID);

                        ((WorkspaceComponent)m_objHost.Tag).HostMP = m_objMSDataSet.RootMP;
                        // IsReload is not raised here, so this view's own axis-update handler
                        // returns early for this notification.
                        ValdeFen.ApplStructure.ValdeFenAPI.GlobalAPI.Notify_DataSetPropertiesAxisUpdate(this, m_objMSDataSet.DisplayStart, m_objMSDataSet.DisplayStop);
                    }
                    else
                        throw new Exception("");
                }

                // Effect is set to None after a handled drop, just as after errors.
                e.Effect = DragDropEffects.None;
            }
            catch (ErrorException objError)
            {
                ValdeFenAPI.GlobalAPI.Notify_Message(this, objError.SysMessage);
                e.Effect = DragDropEffects.None;
            }
            catch (Exception objException)
            {
                SysMessage objMessage = new SysMessage(MsgLevel.clHighError, MsgCategory.clUnKnownAssembly, MsgAccess.clMinorAccess, ResMessages.Undefined, objException);
                ValdeFenAPI.GlobalAPI.Notify_Message(this, objMessage);

                e.Effect = DragDropEffects.None;
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// The MeasurementSeries have changed their membership. Take these changes and update the view.
        /// </summary>
        /// <param name="sender">the object that invoked this event.</param>
        /// <param name="e">the arguments containing the changed data.</param>
        private void m_Handle_MSItemsChanged(object sender, MSItemsChanged_EventArgs e)
        {
            // The arguments are kept in m_objTempEventArgs because WorkerProcess_DoWork, started
            // below through the progress dialog, reads the changed curve from there. The grid is
            // unbound first and bound again by vCreateCardViewTable at the end.
            m_objTempEventArgs = e;
            try
            {
                if (m_cMSStatistic == null)
                    m_cMSStatistic = new List<Statistic>();

                gcStatistic.DataSource = null;
                if (m_objMSDataSet != null && m_objMSDataSet.GetListOfMsSeries().Count > 0)
                {

                    // Operation strings are compared exactly. UpdateTimeRange and remove follow
                    // the lazy-recalculation rule. Any other operation rebuilds statistics through
                    // a background worker, and only when this view's container is the active
                    // container.
                    if (e.Operation == "UpdateTimeRange")  // update time range
                    {
                        if (m_cMSStatistic.Count > 0 && (m_cMSStatistic[0].FromDate != m_objMSDataSet.DisplayStart || m_cMSStatistic[0].ToDate != m_objMSDataSet.DisplayStart))
                        {
                            // Follows the same deferral rule as the axis-update handler.
                            // e.ContainerID is passed as the sender, which
                            // m_objMSDataSet_Event_StatisticUpdate does not read.
                            m_objUpdateStart = m_objMSDataSet.DisplayStart;
                            m_objUpdateStop = m_objMSDataSet.DisplayStop;

                            ConfigFlags configFlags=ValdeFenAPI.GlobalAPI.AppSetting.ApplComponents;
                            if (configFlags.GetBitValue(ApplComponents.msComponentLazyStatistiQuality.ToString()) &&
                                !ValdeFenAPI.GlobalAPI.UserSettings.AllowAutoReCalcOfStatistic)
                            {
                                BaseComp.Menu.btnUpdateStatistic.Enabled = true;

                                // switch on lazy quality recalculation, if not done before
                                if (!m_objMSDataSet.StatisticOutOfDate)
                                    m_objMSDataSet.Event_StatisticUpdate += new Delegate_StatisticUpdate(m_objMSDataSet_Event_StatisticUpdate);
                                m_objMSDataSet.StatisticOutOfDate = true;
                            }
                            else
                                m_objMSDataSet_Event_StatisticUpdate(e.ContainerID);
                        }
                    }
                    else if (e.Operation == "remove")  // remove packet                                       
                    {
                        // Removal always recalculates over the current display range, or marks the
                        // statistic out of date, without comparing ranges first.
                        m_objUpdateStart = m_objMSDataSet.DisplayStart;
                        m_objUpdateStop = m_objMSDataSet.DisplayStop;

                        ConfigFlags configFlags = ValdeFenAPI.GlobalAPI.AppSetting.ApplComponents;
                        if (configFlags.GetBitValue(ApplComponents.msComponentLazyStatistiQuality.ToString()) && !ValdeFenAPI.GlobalAPI.UserSettings.AllowAutoReCalcOfStatistic)
                        {
                            BaseComp.Menu.btnUpdateStatistic.Enabled = true;

                            // switch on lazy quality recalculation, if not done before
                            if (!m_objMSDataSet.StatisticOutOfDate)
                                m_objMSDataSet.Event_StatisticUpdate += new Delegate_StatisticUpdate(m_objMSDataSet_Event_StatisticUpdate);
                            m_objMSDataSet.StatisticOutOfDate = true;
                        }
                        else
                            m_objMSDataSet_Event_StatisticUpdate(e.ContainerID);                       
                    }
                    else if (m_nContainerID == m_objMSDataSet.ActiveContainer)
                    {
                        // show a progress dialog, in case of a lot of series 
                        m_objBuildStatistic = new BGWorker.BGWorkerClass(true, BGWorker.BGWorkerClass.TypeProgerssReport.Simple);
                        // A fresh worker is built for each change and shown with a progress
                        // message. After ShowDialog returns, the DoWork handler is detached and
                        // the worker process is disposed and cleared, so nothing from this run is
                        // reused.
                        m_objBuildStatistic.WorkerProcess.DoWork += new System.ComponentModel.DoWorkEventHandler(this.WorkerProcess_DoWork);
                        m_objBuildStatistic.WorkerProcess.WorkerSupportsCancellation = true;
                        m_objBuildStatistic.ShowDialog(ResMessages.laAddMS2Statistic, false);

                        if (m_objBuildStatistic.WorkerProcess != null)
                        {
                            m_objBuildStatistic.WorkerProcess.DoWork -= new System.ComponentModel.DoWorkEventHandler(this.WorkerProcess_DoWork);
                            m_objBuildStatistic.WorkerProcess.Dispose();
                            m_objBuildStatistic.WorkerProcess = null;
                        }
                    }
                }
                // With no series left in the data set, the statistics are dropped and an empty
                // reference table is bound. The next check then finds zero statistics and does not
                // rebuild again.
                if (m_objMSDataSet.GetListOfMsSeries().Count == 0)
                {
                    m_cMSStatistic.Clear();
                    vCreateCardViewTable();                    
                }

                if (m_cMSStatistic.Count > 0)
                    vCreateCardViewTable();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Runs as the worker's DoWork. If the stored arguments name no changed curve, every curve
        /// of the active container is recomputed; otherwise only the curve with the matching name.
        /// Old statistics with that name are first collected in lRem, because m_cMSStatistic can't
        /// change while it is enumerated, and then removed. A new Statistic over the selected range
        /// is then added. Curves of any type are handled here.
        /// </summary>
        private void WorkerProcess_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            foreach (CurveSettings curSettings in m_objMSDataSet.GetWCContainer(m_objMSDataSet.ActiveContainer).Curves)
                if (m_objTempEventArgs.ChangedCurveItems == null || curSettings.Name == m_objTempEventArgs.ChangedCurveItems.Name)
                {
                    List<Statistic> lRem = new List<Statistic>();
                    foreach (Statistic s in m_cMSStatistic)
                        if (m_objTempEventArgs.ChangedCurveItems == null || s.Name == m_objTempEventArgs.ChangedCurveItems.Name)
                            lRem.Add(s);
                    for (int i = 0; i < lRem.Count; i++)
                        m_cMSStatistic.Remove(lRem[i]);
                    Guid workspaceParent = Guid.Empty;
                    if (m_objMSDataSet != null)
                        workspaceParent = m_objMSDataSet.WorkSpace.ID;
                    Statistic itemData = new Statistic(true, m_objMSDataSet.SelectedStart, m_objMSDataSet.SelectedStop, curSettings.LinkedMS, workspaceParent, false);
                    itemData.Name = curSettings.Name;
                    m_cMSStatistic.Add(itemData);
                }
        }

        /// <summary>
        /// remove the statistics from outdated curves
        /// </summary>
        /// <param name="sender"></param>
        private void m_objMSDataSet_Event_StatisticUpdate(object sender)
        {
            // Rebuilds the whole list from the measure-line curves of this view's container over
            // m_objUpdateStart to m_objUpdateStop, using the series GetTempByID returns for this
            // workspace. Afterwards the handler detaches itself, clears StatisticOutOfDate and
            // disables the update button, which ends a deferred recalculation. The sender is not
            // read, so direct calls pass null or a container id.
            try
            {
                if (m_cMSStatistic == null)
                    m_cMSStatistic = new List<Statistic>();

                m_cMSStatistic.Clear();
                foreach (CurveSettings curSettings in m_objMSDataSet.GetWCContainer(m_nContainerID).Curves)
                {
                    if (curSettings.Type == WSCurveType.clMeasureLine)
                    {
                        Guid workspaceParent = Guid.Empty;
                        if (m_objMSDataSet != null)
                            workspaceParent = m_objMSDataSet.WorkSpace.ID;
                        Statistic itemData = new Statistic(false, m_objUpdateStart, m_objUpdateStop, curSettings.LinkedMS.GetTempByID(m_objMSDataSet.WorkSpace.ID), workspaceParent, false);
                        itemData.Name = curSettings.Name;
                        m_cMSStatistic.Add(itemData);
                    }
                }
                // The table is rebuilt only if at least one measure-line curve exists; otherwise
                // the result table is left as it was.
                if (m_cMSStatistic.Count > 0)
                    vCreateCardViewTable();

                m_objMSDataSet.Event_StatisticUpdate -= new Delegate_StatisticUpdate(m_objMSDataSet_Event_StatisticUpdate);
                m_objMSDataSet.StatisticOutOfDate = false;
                BaseComp.Menu.btnUpdateStatistic.Enabled = false;
            }
            catch { }
        }

        /// <summary>
        /// Assign the given table to the card view
        /// </summary>
        private void vCreateCardViewTable()
        {
            // The previous result table is cleared and disposed. A new reference table is then
            // filled with one row per statistic, in list order.
            if (m_objResultTable != null)
            {
                m_objResultTable.Clear();
                m_objResultTable.Dispose();
            }
            m_objResultTable = Statistic.CreateReferenceTable();
            foreach (Statistic item in m_cMSStatistic)
                item.AddStatisticRow2Table(m_objResultTable);

            // The switch button's Tag selects the card or the grid view, and the caption then
            // offers the other view: card view shows the card-to-table caption. A Tag that matches
            // neither value keeps the current main view.
            if ((string)BaseComp.Menu.btnSwitchStatisticView.Tag == StatisticViews.clStatisticCardView.ToString())
                gcStatistic.MainView = cvStatistic;
            if ((string)BaseComp.Menu.btnSwitchStatisticView.Tag == StatisticViews.clStatisticGridView.ToString())
                gcStatistic.MainView = gvStatistic;
            BaseComp.Menu.btnSwitchStatisticView.Caption = gcStatistic.MainView == cvStatistic ? ResWinComponents.laCard2Table : ResWinComponents.laTable2Card;

            // assign table to grid and initialize the view
            gcStatistic.DataSource = ReplaceStatisticLabels(m_objResultTable);
            gcStatistic.BindingContext = new BindingContext();
            gcStatistic.ForceInitialize();
            gvStatistic.PopulateColumns();
            cvStatistic.PopulateColumns();
            gcStatistic.Invalidate();
        }

        /// <summary>
        /// convert the tag names in the header to the header representation
        /// </summary>
        /// <param name="objStatistic"></param>
        /// <returns></returns>
        public static DataTable ReplaceStatisticLabels(DataTable objStatistic)
        {
            // Renames the known reference-table columns in place and returns the same table
            // instance. Any column name not listed keeps its name.
            foreach (DataColumn column in objStatistic.Columns)
                switch (column.ColumnName)
                {
                    case "Name":
                        column.ColumnName = ResPropLabels.laStatName;
                        break;
                    case "From":
                        column.ColumnName = ResPropLabels.laStatFrom;
                        break;
                    case "To":
                        column.ColumnName = ResPropLabels.laStatTo;
                        break;
                    case "SampleRate":
                        column.ColumnName = ResPropLabels.laStatSampleRate;
                        break;
                    case "Average":
                        column.ColumnName = ResPropLabels.laStatAverage;
                        break;
                    case "Sum":
                        column.ColumnName = ResPropLabels.laStatSum;
                        break;
                    case "Minimum":
                        column.ColumnName = ResPropLabels.laStatMinV;
                        break;
                    case "Maximum":
                        column.ColumnName = ResPropLabels.laStatMaxV;
                        break;
                    case "MinimumTime":
                        column.ColumnName = ResPropLabels.laStatMinT;
                        break;
                    case "MaximumTime":
                        column.ColumnName = ResPropLabels.laStatMaxT;
                        break;
                    case "NumberOfGaps":
                        column.ColumnName = ResPropLabels.laStatNumGaps;
                        break;
                    case "GapsDuration":
                        column.ColumnName = ResPropLabels.laStatDurGaps;
                        break;
                    case "ValuesInGaps":
                        column.ColumnName = ResPropLabels.laStatValuesInGaps;
                        break;
                    case "NumberMeasurementValues":
                        column.ColumnName = ResPropLabels.laStatNumMV;
                        break;
                    case "MeasurementDuration":
                        column.ColumnName = ResPropLabels.laStatDurMV;
                        break;
                }
            return objStatistic;
        }

        /// <summary>
        /// handle the culture changed event
        /// </summary>
        private void GlobalAPI_Event_UICultureChanged(object cultureInfo, string szCulture)
        {
            // Reloads the captions of the designer controls for the new culture from the view's
            // resource file, using the same keys as the designer entries. If the first argument is
            // not a CultureInfo, objCulture is null and ResourceManager.GetString uses the current
            // UI culture.
            ResourceManager objResManager = new ResourceManager("ValdeFen.WinComponents.WorkCompStatistic.StatisticView", typeof(StatisticView).Assembly);
            CultureInfo objCulture = cultureInfo as CultureInfo;

            btnCalculateInterval.Text = objResManager.GetString("btnCalculateInterval.Text", objCulture);
            cbIPAverage.Properties.Caption = objResManager.GetString("cbIPAverage.Properties.Caption", objCulture);
            cbIPMax.Properties.Caption = objResManager.GetString("cbIPMax.Properties.Caption", objCulture);
            cbIPMaxTime.Properties.Caption = objResManager.GetString("cbIPMaxTime.Properties.Caption", objCulture);
            cbIPMin.Properties.Caption = objResManager.GetString("cbIPMin.Properties.Caption", objCulture);
            cbIPMinTime.Properties.Caption = objResManager.GetString("cbIPMinTime.Properties.Caption", objCulture);
            cbIPSum.Properties.Caption = objResManager.GetString("cbIPSum.Properties.Caption", objCulture);
            gcIntervalConfig.Text = objResManager.GetString("gcIntervalConfig.Text", objCulture);
            gcIntervalParameter.Text = objResManager.GetString("gcIntervalParameter.Text", objCulture);
            laBegin.Text = objResManager.GetString("laBegin.Text", objCulture);
            labelControl1.Text = objResManager.GetString("labelControl1.Text", objCulture);
            tctpConfig.Text = objResManager.GetString("tctpConfig.Text", objCulture);
            tctpInterval.Text = objResManager.GetString("tctpInterval.Text", objCulture);
            tctpTotal.Text = objResManager.GetString("tctpTotal.Text", objCulture);

            objResManager.ReleaseAllResources();

            // The drop-down is refilled with its index kept. The total statistic table is then
            // rebuilt, so its column labels follow the new culture.
            ReConfigureInterval();

            vCreateCardViewTable();

            if (m_objIntervalTable != null)
            {
                // The bound interval table is replaced by a copy of the last result, and
                // SetIntervalStatView applies column visibility again.
                gcStaInterval.DataSource = m_objIntervalTable.Copy();
                ((DataTable)gcStaInterval.DataSource).Columns[ResWinComponents.cmTime].ColumnName = ResWinComponents.cmTime;
                gcStaInterval.Invalidate();

                gcStaInterval.BindingContext = new BindingContext();
                gcStaInterval.ForceInitialize();
                gvStatInterval.PopulateColumns();

                SetIntervalStatView();
            }
        }

        /// <summary>
        /// handle value changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="objChangedValue"></param>
        private void m_objMSDataSet_Event_MSDataValueChanged(object sender, ChangedDataValues objChangedValue)
        {
            // ignore ownself
            if (sender == this)
                return;

            // from another active containter or not containter, but workspace
            if (((IWorkingComponent)sender).ContainerID == m_nContainerID ||
                ((IWorkingComponent)sender).WorkspaceDataSet.WorkSpace.ID == m_objMSDataSet.WorkSpace.ID)
            {
                // Reached for changes from another component in the same container or in the same
                // workspace; the sender is cast to IWorkingComponent without a type check.
                // Recalculation follows the lazy rule of the axis-update handler over the current
                // display range.
                m_objUpdateStart = m_objMSDataSet.DisplayStart;
                m_objUpdateStop = m_objMSDataSet.DisplayStop;

                ConfigFlags configFlags = ValdeFenAPI.GlobalAPI.AppSetting.ApplComponents;
                if (configFlags.GetBitValue(ApplComponents.msComponentLazyStatistiQuality.ToString()) && !ValdeFenAPI.GlobalAPI.UserSettings.AllowAutoReCalcOfStatistic)
                {
                    BaseComp.Menu.btnUpdateStatistic.Enabled = true;

                    // switch on lazy quality recalculation, if not done before
                    if (!m_objMSDataSet.StatisticOutOfDate)
                        m_objMSDataSet.Event_StatisticUpdate += new Delegate_StatisticUpdate(m_objMSDataSet_Event_StatisticUpdate);
                    m_objMSDataSet.StatisticOutOfDate = true;
                }
                else
                    m_objMSDataSet_Event_StatisticUpdate(null);
            }          
        }

        /// <summary>
        /// modify the grid context menu (just add export)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView1_ShowGridMenu(object sender, DevExpress.XtraGrid.Views.Grid.GridMenuEventArgs e)
        {
            // check menu type
            if (e.MenuType == GridMenuType.Column)
            {
                // Only column-header menus are changed. Default items are removed, and when a
                // column was clicked, Excel and CSV export items are added, each enabled only if
                // the matching application component flag is set.
                DevExpress.XtraGrid.Menu.GridViewColumnMenu menu = e.Menu as DevExpress.XtraGrid.Menu.GridViewColumnMenu;

                // remove standard items
                BaseComp.Menu.vRemoveMenuUnusedGridControlMenuItems(menu);

                ConfigFlags configFlags = ValdeFenAPI.GlobalAPI.AppSetting.ApplComponents;
                // add component menu's
                if (menu.Column != null)
                {
                    DevExpress.Utils.Menu.DXMenuCheckItem item = new DevExpress.Utils.Menu.DXMenuCheckItem(ResWinComponents.laExportToExcel, true,
                        BaseComp.Menu.Dorraren16x16.Images[200],new EventHandler(OnExportToExcel_ItemClick));
                    item.Enabled = configFlags.GetBitValue(ApplComponents.msExportToExcel.ToString());
                    menu.Items.Add(item);

                    item = new DevExpress.Utils.Menu.DXMenuCheckItem(ResWinComponents.laExportToCSV, true,
                        BaseComp.Menu.Dorraren16x16.Images[74], new EventHandler(OnExportToCSV_ItemClick));
                    item.Enabled = configFlags.GetBitValue(ApplComponents.msExportToASCII.ToString());
                    menu.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Export all the data from this component to an excel file.
        /// </summary>
        /// <param name="sender">the object that invoked this event.</param>
        /// <param name="e">the arguments containing information.</param>
        private void OnExportToExcel_ItemClick(object sender, EventArgs e)
        {
            // Exports the bound total statistic table, whose column names are already the
            // localized labels.
            ClientControlBase.vExportToExcel(this, (DataTable)gcStatistic.DataSource, null);
        }
        /// <summary>
        /// Export all the data from this component to a CSV file.
        /// </summary>
        /// <param name="sender">the object that invoked this event.</param>
        /// <param name="e">the arguments containing information.</param>
        private void OnExportToCSV_ItemClick(object sender, EventArgs e)
        {
            ClientControlBase.vExportToCsv(this, (DataTable)gcStatistic.DataSource);
        }

        /// <summary>
        /// modify the grid context menu (just add export menu)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvStatInterval_ShowGridMenu(object sender, DevExpress.XtraGrid.Views.Grid.GridMenuEventArgs e)
        {
            // check menu type
            if (e.MenuType == GridMenuType.Column)
                if (m_objMSDataSet != null && m_objMSDataSet.GetListOfMsSeries().Count > 0)
                {
                    // Works like the total grid's menu, but only while the data set contains
                    // series. The items export the filtered table from CreateIntervalExportTable.
                    DevExpress.XtraGrid.Menu.GridViewColumnMenu menu = e.Menu as DevExpress.XtraGrid.Menu.GridViewColumnMenu;

                    // remove standard items
                    BaseComp.Menu.vRemoveMenuUnusedGridControlMenuItems(menu);

                    ConfigFlags configFlags = ValdeFenAPI.GlobalAPI.AppSetting.ApplComponents;
                    // add component menu's
                    if (menu.Column != null)
                    {
                        DevExpress.Utils.Menu.DXMenuCheckItem item = new DevExpress.Utils.Menu.DXMenuCheckItem(ResWinComponents.laExportToExcel, true , 
                            BaseComp.Menu.Dorraren16x16.Images[200] , new EventHandler(OnISExportToExcel_ItemClick));
                        item.Enabled = configFlags.GetBitValue(ApplComponents.msExportToExcel.ToString());
                        menu.Items.Add(item);

                        item = new DevExpress.Utils.Menu.DXMenuCheckItem(ResWinComponents.laExportToCSV, true,
                            BaseComp.Menu.Dorraren16x16.Images[74],new EventHandler(OnISExportToCSV_ItemClick));
                        item.Enabled = configFlags.GetBitValue(ApplComponents.msExportToASCII.ToString());
                        menu.Items.Add(item);
                    }
                }
        }
        /// <summary>
        /// Export all the data from this component to an excel file.
        /// </summary>
        /// <param name="sender">the object that invoked this event.</param>
        /// <param name="e">the arguments containing information.</param>
        private void OnISExportToExcel_ItemClick(object sender, EventArgs e)
        {
            ClientControlBase.vExportToExcel(this, CreateIntervalExportTable(),null);
        }
        /// <summary>
        /// Export all the data from this component to a CSV file.
        /// </summary>
        /// <param name="sender">the object that invoked this event.</param>
        /// <param name="e">the arguments containing information.</param>
        private void OnISExportToCSV_ItemClick(object sender, EventArgs e)
        {
            ClientControlBase.vExportToCsv(this, CreateIntervalExportTable());
        }

        /// <summary>
        /// Create a dataset based on the interval statistic table, allow only the configured statistic columns.
        /// </summary>
        /// <returns></returns>
        private DataTable CreateIntervalExportTable()
        {
            // Works on a copy, so the grid's own table keeps every column. For each of the six
            // parameters that is switched off in the view's flags, that parameter's columns are
            // removed from the copy.
            DataTable table = ((DataTable)gcStaInterval.DataSource).Copy();

            // allow only the configured statistics
            table = RemoveDesiredColumn(ExtStatisticParameters.clAverage, table);
            table = RemoveDesiredColumn(ExtStatisticParameters.clSum, table);
            table = RemoveDesiredColumn(ExtStatisticParameters.clMinValue, table);
            table = RemoveDesiredColumn(ExtStatisticParameters.clMinTime, table);
            table = RemoveDesiredColumn(ExtStatisticParameters.clMaxValue, table);
            table = RemoveDesiredColumn(ExtStatisticParameters.clMaxTime, table);

            return table;
        }
        /// <summary>
        /// removes the desired column if the the given parameter is switched off
        /// </summary>
        /// <param name="nColID"></param>
        /// <param name="objReturn"></param>
        /// <returns></returns>
        private DataTable RemoveDesiredColumn(ExtStatisticParameters nColID, DataTable objReturn)
        {
            // Columns are matched by an underscore plus the enum name inside the column name with
            // spaces removed; for clSum a column named Q1_clSum is removed. Names are collected
            // first and removed afterwards, because the column collection can't change while it is
            // enumerated. Without flags nothing is removed.
            if(((WorkspaceComponent)this.Parent.Tag).ExStatConfigFlags != null && 
                !((WorkspaceComponent)this.Parent.Tag).ExStatConfigFlags.GetBitValue(nColID.ToString()))
            {
                List<string> lColumns = new List<string>();
                foreach (DataColumn column in objReturn.Columns)
                    if (column.ColumnName.Replace(" ", "").Contains(string.Format("_{0}", nColID.ToString())))
                        lColumns.Add(column.ColumnName);
                foreach (string szCur in lColumns)
                    objReturn.Columns.Remove(szCur);
            }
            return objReturn;
        }

        /// <summary>
        /// handle mousedown event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cvStatistic_MouseUp(object sender, MouseEventArgs e)
        {
            // manage global ctx-menu changes
            if (BaseComp.Menu.CurMSDataSet != this.m_objMSDataSet ||
                    BaseComp.Menu.CurMSDataSet.ActiveComponent != this)
                m_objHost.Activate();

            // Just before this, the host form is activated when the shared menu points at another
            // data set or at another active component. A right click without modifier keys, with
            // series present, shows the shared grid popup at the mouse position converted to
            // screen coordinates. View switching and window items are shown; find-replace and data
            // point editing are hidden.
            DevExpress.XtraBars.PopupMenu popup = BaseComp.Menu.pmGridControls;

            // display a context menu
            if (e.Button == MouseButtons.Right && Control.ModifierKeys == 0 &&
                m_objMSDataSet != null && m_objMSDataSet.GetListOfMsSeries().Count > 0)
            {
                BaseComp.Menu.InitApplicationComponents("pmGridControls");

                BaseComp.Menu.btnFindReplace.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                BaseComp.Menu.btnSwitchStatisticView.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                BaseComp.Menu.rbmWindow.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                BaseComp.Menu.rbmSyncComponents.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                BaseComp.Menu.rbmEmptyComponents.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                BaseComp.Menu.btnAddDataPoint.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                BaseComp.Menu.btnRemoveDataPoint.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                Point pt = new Point(e.X, e.Y);
                pt = gcStatistic.PointToScreen(pt);
                
                BaseComp.Menu.btnFindReplace.Enabled = false;

                popup.ShowPopup(pt);
            }

        }
        /// <summary>
        /// handle mousedown event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gcStaInterval_MouseUp(object sender, MouseEventArgs e)
        {
            // manage global ctx-menu changes
            if (BaseComp.Menu.CurMSDataSet != this.m_objMSDataSet ||
                    BaseComp.Menu.CurMSDataSet.ActiveComponent != this)
                m_objHost.Activate();

            // Works like the total grid's popup, except that the view switch, window, sync and
            // empty-component items are hidden as well.
            DevExpress.XtraBars.PopupMenu popup = BaseComp.Menu.pmGridControls;

            // display a context menu
            if (e.Button == MouseButtons.Right && Control.ModifierKeys == 0 &&
                m_objMSDataSet != null && m_objMSDataSet.GetListOfMsSeries().Count > 0)
            {
                BaseComp.Menu.InitApplicationComponents("pmGridControls");

                BaseComp.Menu.btnFindReplace.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                BaseComp.Menu.btnSwitchStatisticView.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                BaseComp.Menu.rbmWindow.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                BaseComp.Menu.rbmSyncComponents.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                BaseComp.Menu.rbmEmptyComponents.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                BaseComp.Menu.btnAddDataPoint.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                BaseComp.Menu.btnRemoveDataPoint.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                Point pt = new Point(e.X, e.Y);
                pt = gcStatistic.PointToScreen(pt);
                
                BaseComp.Menu.btnFindReplace.Enabled = false;

                popup.ShowPopup(pt);
            }

        }
        #endregion


        #region 4 the interval calculations

        /// <summary>
        /// defines the used time interval
        /// </summary>
        private void ConfigureInterval()
        {
            // m_bBlockUpdate is held while the three items are added and the first one (hour) is
            // selected. This keeps ddInterval_SelectedIndexChanged and
            // ddInterval_EditValueChanging from writing to the workspace component or recording
            // undo. The parameter group stays disabled until btnCalculateInterval_Click enables
            // it.
            m_bBlockUpdate = true;

            // populate the combobox
            ddInterval.Properties.Items.Add(new WinComponentsDropDownItem(TNDurations.clHour, "dd1hour"));
            ddInterval.Properties.Items.Add(new WinComponentsDropDownItem(TNDurations.clDay, "dd1day"));
            ddInterval.Properties.Items.Add(new WinComponentsDropDownItem(TNDurations.clMonth, "dd1month"));
            ddInterval.SelectedIndex = 0;

            // block interval configuration
            gcIntervalParameter.Enabled = false;

            m_bBlockUpdate = false;
        }
        /// <summary>
        /// a map to re-configure the combobox depending on the given culture
        /// </summary>
        private void ReConfigureInterval()
        {
            // The previous block state is restored rather than cleared, so a call made while
            // blocked stays blocked. The old index is applied again to the rebuilt list of the
            // same three items.
            bool blockoldstate = m_bBlockUpdate;
            int curSelectedIndex = ddInterval.SelectedIndex;            

            m_bBlockUpdate = true;

            // clear first
            ddInterval.Properties.Items.Clear();
            ddInterval.Properties.Items.Add(new WinComponentsDropDownItem(TNDurations.clHour, "dd1hour"));
            ddInterval.Properties.Items.Add(new WinComponentsDropDownItem(TNDurations.clDay, "dd1day"));
            ddInterval.Properties.Items.Add(new WinComponentsDropDownItem(TNDurations.clMonth, "dd1month"));            
            ddInterval.SelectedIndex = curSelectedIndex;

            m_bBlockUpdate = blockoldstate;
        }

        /// <summary>
        /// call back that handles configured interval parameter
        /// </summary>
        private void SetExStatConfigFlags(WorkspaceComponent objWSC)
        {
            // Copies each parameter flag to its checkbox, then selects the drop-down entry for the
            // stored interval name: hour 0, day 1, month 2. A name Enum.Parse can't read,
            // including null, throws, and the catch leaves the selection as it was. A component
            // without flags changes nothing.
            if (objWSC.ExStatConfigFlags != null)
            {
                cbIPAverage.Checked = objWSC.ExStatConfigFlags.GetBitValue(ExtStatisticParameters.clAverage.ToString());
                cbIPSum.Checked = objWSC.ExStatConfigFlags.GetBitValue(ExtStatisticParameters.clSum.ToString());
                cbIPMin.Checked = objWSC.ExStatConfigFlags.GetBitValue(ExtStatisticParameters.clMinValue.ToString());
                cbIPMinTime.Checked = objWSC.ExStatConfigFlags.GetBitValue(ExtStatisticParameters.clMinTime.ToString());
                cbIPMax.Checked = objWSC.ExStatConfigFlags.GetBitValue(ExtStatisticParameters.clMaxValue.ToString());
                cbIPMaxTime.Checked = objWSC.ExStatConfigFlags.GetBitValue(ExtStatisticParameters.clMaxTime.ToString());

                try
                {
                    TNDurations nTime = TNDurations.clHour;
                    nTime = (TNDurations)Enum.Parse(typeof(TNDurations), objWSC.ExStatInterval);
                    switch (nTime)
                    {
                        case TNDurations.clHour:
                            ddInterval.SelectedIndex = 0;
                            break;
                        case TNDurations.clDay:
                            ddInterval.SelectedIndex = 1;
                            break;
                        case TNDurations.clMonth:
                            ddInterval.SelectedIndex = 2;
                            break;
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// (6) changed check states
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbIPAverage_CheckedChanged(object sender, EventArgs e)
        {
            // m_bIsBlockUpdate skips the whole handler, while m_bBlockUpdate skips only the write
            // of the workspace configuration. The new state goes into the view's flags, column
            // visibility is updated, and an undo entry is recorded when registration is allowed.
            if (!m_bIsBlockUpdate)
            {
                if (((WorkspaceComponent)this.Parent.Tag).ExStatConfigFlags != null)
                    ((WorkspaceComponent)this.Parent.Tag).ExStatConfigFlags.SetBitValue(ExtStatisticParameters.clAverage.ToString(), cbIPAverage.Checked);
                
                if(!m_bBlockUpdate)
                    m_objMSDataSet.WorkSpace.vWrite(m_objMSDataSet.WorkSpace.ConfigAsXML());
                UpdateIntervalView();

                if (ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration)
                {
                    // CodedIntervalParameters already reflects the new check state, so the
                    // previous code is rebuilt by reversing this checkbox's bit (1 for average).
                    // Example: average just checked with sum on gives 3 now and 2 before; the call
                    // passes 2 as the last value and 3 as the new one.
                    int nPre = CodedIntervalParameters();
                    int nCur = nPre;
                    if (cbIPAverage.Checked)
                        nCur--;
                    else
                        nCur++;
                    RegisterIntervalParameterStatus4Undo(nCur, nPre);
                }
            }
        }
        /// <summary>
        /// (7) changed check states
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbIPSum_CheckedChanged(object sender, EventArgs e)
        {
            // Same steps as the average handler, for the sum flag with bit value 2.
            if (!m_bIsBlockUpdate)
            {
                if (((WorkspaceComponent)this.Parent.Tag).ExStatConfigFlags != null)
                    ((WorkspaceComponent)this.Parent.Tag).ExStatConfigFlags.SetBitValue(ExtStatisticParameters.clSum.ToString(), cbIPSum.Checked);
                
                if(!m_bBlockUpdate)
                    m_objMSDataSet.WorkSpace.vWrite(m_objMSDataSet.WorkSpace.ConfigAsXML());
                UpdateIntervalView();

                if (ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration)
                {
                    // Example: sum just unchecked with only min value on gives code 4 now, so 6 is
                    // recorded as the last value and 4 as the new one.
                    int nPre = CodedIntervalParameters();
                    int nCur = nPre;
                    if (cbIPSum.Checked)
                        nCur -= 2;
                    else
                        nCur += 2;
                    RegisterIntervalParameterStatus4Undo(nCur, nPre);
                }
            }
        }
        /// <summary>
        /// (8) changed check states
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbIPMin_CheckedChanged(object sender, EventArgs e)
        {
            // Same steps for the minimum value flag, bit value 4. Example: min value checked alone
            // gives code 4 now and 0 before.
            if (!m_bIsBlockUpdate)
            {
                if (((WorkspaceComponent)this.Parent.Tag).ExStatConfigFlags != null)
                    ((WorkspaceComponent)this.Parent.Tag).ExStatConfigFlags.SetBitValue(ExtStatisticParameters.clMinValue.ToString(), cbIPMin.Checked);

                if(!m_bBlockUpdate)
                    m_objMSDataSet.WorkSpace.vWrite(m_objMSDataSet.WorkSpace.ConfigAsXML());
                UpdateIntervalView();

                if (ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration)
                {
                    int nPre = CodedIntervalParameters();
                    int nCur = nPre;
                    if (cbIPMin.Checked)
                        nCur -= 4;
                    else
                        nCur += 4;
                    RegisterIntervalParameterStatus4Undo(nCur, nPre);
                }
            }
        }
        /// <summary>
        /// (9) changed check states
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbIPMinTime_CheckedChanged(object sender, EventArgs e)
        {
            // Same steps for the minimum time flag, bit value 8. Example: min time unchecked with
            // average on gives 1 now and 9 before.
            if (!m_bIsBlockUpdate)
            {
                if (((WorkspaceComponent)this.Parent.Tag).ExStatConfigFlags != null)
                    ((WorkspaceComponent)this.Parent.Tag).ExStatConfigFlags.SetBitValue(ExtStatisticParameters.clMinTime.ToString(), cbIPMinTime.Checked);
                
                if(!m_bBlockUpdate)
                    m_objMSDataSet.WorkSpace.vWrite(m_objMSDataSet.WorkSpace.ConfigAsXML());
                UpdateIntervalView();

                if (ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration)
                {
                    int nPre = CodedIntervalParameters();
                    int nCur = nPre;
                    if (cbIPMinTime.Checked)
                        nCur -= 8;
                    else
                        nCur += 8;
                    RegisterIntervalParameterStatus4Undo(nCur, nPre);
                }
            }
        }
        /// <summary>
        /// (10) changed check states
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbIPMax_CheckedChanged(object sender, EventArgs e)
        {
            // Same steps for the maximum value flag, bit value 16. Example: max value checked with
            // sum on gives 18 now and 2 before.
            if (!m_bIsBlockUpdate)
            {
                if (((WorkspaceComponent)this.Parent.Tag).ExStatConfigFlags != null)
                    ((WorkspaceComponent)this.Parent.Tag).ExStatConfigFlags.SetBitValue(ExtStatisticParameters.clMaxValue.ToString(), cbIPMax.Checked);
                
                if(!m_bBlockUpdate)
                    m_objMSDataSet.WorkSpace.vWrite(m_objMSDataSet.WorkSpace.ConfigAsXML());
                UpdateIntervalView();

                if (ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration)
                {
                    int nPre = CodedIntervalParameters();
                    int nCur = nPre;
                    if (cbIPMax.Checked)
                        nCur -= 16;
                    else
                        nCur += 16;
                    RegisterIntervalParameterStatus4Undo(nCur, nPre);
                }
            }
        }
        /// <summary>
        /// (11) changed check states
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbIPMaxTime_CheckedChanged(object sender, EventArgs e)
        {
            // Same steps for the maximum time flag, bit value 32. Example: all six on and max time
            // just unchecked gives 31 now and 63 before.
            if (!m_bIsBlockUpdate)
            {
                if (((WorkspaceComponent)this.Parent.Tag).ExStatConfigFlags != null)
                    ((WorkspaceComponent)this.Parent.Tag).ExStatConfigFlags.SetBitValue(ExtStatisticParameters.clMaxTime.ToString(), cbIPMaxTime.Checked);
                
                if(!m_bBlockUpdate)
                    m_objMSDataSet.WorkSpace.vWrite(m_objMSDataSet.WorkSpace.ConfigAsXML());
                UpdateIntervalView();

                if (ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration)
                {
                    int nPre = CodedIntervalParameters();
                    int nCur = nPre;
                    if (cbIPMaxTime.Checked)
                        nCur -= 32;
                    else
                        nCur += 32;
                    RegisterIntervalParameterStatus4Undo(nCur, nPre);
                }
            }
        }

        private void btnCalculateInterval_Click(object sender, EventArgs e)
        {
            // Runs only when the data set has elements and an active workspace component. In that
            // case the parameter group is enabled, the chosen interval key and the start editor's
            // time of day are stored on that component, the extended statistic is switched on, and
            // the calculation starts. Otherwise the extended statistic is switched off and the
            // interval grid is cleared. Exceptions are swallowed, such as the cast that fails when
            // the start editor holds no DateTime.
            try
            {
                if (m_objMSDataSet != null && m_objMSDataSet.NumElements > 0 && m_objMSDataSet.ActiveWorkspaceComponent != null)
                {
                    // re-validate configuration control
                    if (m_objMSDataSet != null && m_objMSDataSet.ActiveWorkspaceComponent != null)
                        gcIntervalParameter.Enabled = true;

                    WorkspaceComponent curWSC = null;
                    if (m_objMSDataSet != null && (curWSC = m_objMSDataSet.ActiveWorkspaceComponent) != null)
                    {
                        // (13) set Interval
                        curWSC.ExStatInterval = ((WinComponentsDropDownItem)ddInterval.SelectedItem).Key.ToString();
                        // (14) set start
                        curWSC.DayInterval = ((DateTime)edtIntervalStart.EditValue).TimeOfDay;
                    }

                    if ((curWSC = m_objMSDataSet.ActiveWorkspaceComponent) != null)
                    {
                        curWSC.UseExStatistic = true;
                    }
                   
                    StartIntervalStatCalc();
                }
                else
                {
                    if (m_objMSDataSet.ActiveWorkspaceComponent != null)
                        m_objMSDataSet.ActiveWorkspaceComponent.UseExStatistic = false;

                    gcIntervalParameter.Enabled = false;
                    gcStaInterval.DataSource = null;
                    gcStaInterval.Update();
                }
            }
            catch { }
        }
        
        private void WorkerProcess_DoWorkIntervalStatistic(object sender, DoWorkEventArgs e)
        {
            // Adapter that lets the worker created in the constructor run CalIntervalStatistic.
            CalIntervalStatistic(sender, e);
        }
        /// <summary>
        /// start interval calculation process
        /// </summary>
        private void StartIntervalStatCalc()
        {
            // The cancel flag is reset before each run. With no elements the grid is only cleared.
            // Otherwise a fresh temporary table with CreateIntervalTable's layout is prepared, the
            // grid is unbound, and ShowDialog runs the worker.
            m_objWorker.CancelAction = false;

            if (m_objMSDataSet == null || m_objMSDataSet.NumElements == 0)
            {
                gcStaInterval.DataSource = null;
                gcStaInterval.Invalidate();
                return;
            }

            m_objTempIntervalTable = CreateIntervalTable();
            gcStaInterval.DataSource = null;
            gcStaInterval.Invalidate();
            gvStatInterval.PopulateColumns();
            m_objWorker.ShowDialog(ResWinComponents.bgwIntervalStatistic, true);

            // After the dialog returns, the copied result in m_objIntervalTable is bound and its
            // column visibility applied; a cancelled run instead sends an information message and
            // leaves the grid unbound.
            if (!m_objWorker.CancelAction)
            {
                gcStaInterval.DataSource = m_objIntervalTable;
                GC.Collect();

                gcStaInterval.Invalidate();

                SetIntervalStatView();

                gcStaInterval.Invalidate();
            }
            else
            {
                SysMessage sMessage = new SysMessage(MsgLevel.clInformation, MsgCategory.clIntervalStatistic, MsgAccess.clNotFeasible, ResMessages.inIntervalStatisticCanceled);
                ValdeFenAPI.GlobalAPI.Notify_Message(this, sMessage);
            }
        }
        /// <summary>
        /// handle the selection change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ddInterval_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Outside blocked updates, the chosen interval is stored on the active workspace
            // component. The start-time editor is enabled only for daily intervals, because
            // GetIntervalStart reads it only for days.
            if (!this.m_bBlockUpdate && m_objMSDataSet != null && m_objMSDataSet.ActiveWorkspaceComponent != null)
            {
                // (13) set Interval
                m_objMSDataSet.ActiveWorkspaceComponent.ExStatInterval = ((WinComponentsDropDownItem)ddInterval.SelectedItem).Key.ToString();
                if((TNDurations)((WinComponentsDropDownItem)ddInterval.SelectedItem).Key==TNDurations.clDay)
                    edtIntervalStart.Enabled=true;
                else
                    edtIntervalStart.Enabled=false;
            }
        }

        /// <summary>
        /// create the time interval statistic selected by interval and range
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CalIntervalStatistic(object sender, DoWorkEventArgs e)
        {
            try
            {
                // A non-empty worker argument is taken as a culture name and applied to the worker
                // thread, so the g, d, t, y, T and G formats below follow that culture.
                if (e.Argument != null && e.Argument.ToString() != String.Empty)
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(e.Argument.ToString());
                    Thread.CurrentThread.CurrentCulture = new CultureInfo(e.Argument.ToString());
                }

                // Buckets start at the interval that contains the selected start and move forward
                // one interval at a time while the bucket end is before GetIntervalStop of the
                // selected stop. Example, hourly from 09:30 to 12:10: the start is 09:00 and the
                // bound is 13:00, so rows are built for the buckets ending at 10:00, 11:00 and
                // 12:00, and the loop stops when the end reaches 13:00.
                DateTime nCurrentTime = GetIntervalStart(m_objMSDataSet.SelectedStart);
                DateTime nNextTime = IncrementDate(nCurrentTime);

                while (nNextTime < GetIntervalStop(m_objMSDataSet.SelectedStop))
                {
                    // cancel pressed
                    if ((sender as BackgroundWorker).CancellationPending)
                    {
                        e.Cancel = true;
                        break;
                    }

                    bool bAddRow = false;
                    DataRow objRow = m_objTempIntervalTable.NewRow();

                    // Hourly rows are labelled with the bucket end as general date with short
                    // time. Daily rows use the bucket start as short date plus short time, and
                    // monthly rows use the bucket start as year and month.
                    if ((TNDurations)((WinComponentsDropDownItem)ddInterval.SelectedItem).Key == TNDurations.clHour)
                        objRow["Date"] = nNextTime.ToString("g");
                    else if ((TNDurations)((WinComponentsDropDownItem)ddInterval.SelectedItem).Key == TNDurations.clDay)
                        objRow["Date"] = string.Format("{0} {1}", nCurrentTime.ToString("d"), nCurrentTime.ToString("t"));
                    else if ((TNDurations)((WinComponentsDropDownItem)ddInterval.SelectedItem).Key == TNDurations.clMonth)
                        objRow["Date"] = nCurrentTime.ToString("y");
   
                    foreach (CurveSettings curve in m_objMSDataSet.GetWCContainer(m_objMSDataSet.ActiveContainer).Curves)
                    {
                        string szCurveName = curve.ShortName;
                        // A curve whose series lies fully outside the bucket gets empty strings in
                        // all six of its cells. The row is added only if at least one curve
                        // overlaps the bucket, so a bucket where no series has data produces no
                        // row.
                        if (nCurrentTime > curve.LinkedMS.Stop ||
                            nNextTime < curve.LinkedMS.Start)
                        {
                            objRow[string.Format("{0}_{1}", szCurveName, ExtStatisticParameters.clAverage.ToString())] = string.Empty;
                            objRow[string.Format("{0}_{1}", szCurveName, ExtStatisticParameters.clSum.ToString())] = string.Empty;
                            objRow[string.Format("{0}_{1}", szCurveName, ExtStatisticParameters.clMinValue.ToString())] = string.Empty;
                            objRow[string.Format("{0}_{1}", szCurveName, ExtStatisticParameters.clMinTime.ToString())] = string.Empty;
                            objRow[string.Format("{0}_{1}", szCurveName, ExtStatisticParameters.clMaxValue.ToString())] = string.Empty;
                            objRow[string.Format("{0}_{1}", szCurveName, ExtStatisticParameters.clMaxTime.ToString())] = string.Empty;
                        }
                        else
                        {
                            bAddRow = true;

                            Guid workspaceParent = Guid.Empty;
                            if (m_objMSDataSet != null)
                                workspaceParent = m_objMSDataSet.WorkSpace.ID;
                            // Each overlapping curve gets its own Statistic from one second after
                            // the bucket start to the bucket end; for the hour ending 11:00 that
                            // is 10:00:01 to 11:00:00.
                            Statistic tempStatistic = new Statistic(false, nCurrentTime.AddSeconds(1.0), nNextTime,
                                curve.LinkedMS, workspaceParent, true);

                            // Values are formatted through the series unit. Minimum and maximum
                            // times use minutes:seconds for hours, long time for days and general
                            // long date/time for months, chosen by drop-down index 0, 1 and 2. The
                            // Statistic is disposed once its values have been read.
                            objRow[string.Format("{0}_{1}", szCurveName, ExtStatisticParameters.clAverage.ToString())] = curve.LinkedMS.Unit.GetVisualValueString(tempStatistic.Average);
                            objRow[string.Format("{0}_{1}", szCurveName, ExtStatisticParameters.clSum.ToString())] = curve.LinkedMS.Unit.GetVisualValueString(tempStatistic.Sum);
                            objRow[string.Format("{0}_{1}", szCurveName, ExtStatisticParameters.clMinValue.ToString())] = curve.LinkedMS.Unit.GetVisualValueString(tempStatistic.MinValue);
                            if (ddInterval.SelectedIndex == 0)
                                objRow[string.Format("{0}_{1}", szCurveName, ExtStatisticParameters.clMinTime.ToString())] = tempStatistic.MinTime.ToString("mm:ss");
                            else if (ddInterval.SelectedIndex == 1)
                                objRow[string.Format("{0}_{1}", szCurveName, ExtStatisticParameters.clMinTime.ToString())] = tempStatistic.MinTime.ToString("T");
                            else if (ddInterval.SelectedIndex == 2)
                                objRow[string.Format("{0}_{1}", szCurveName, ExtStatisticParameters.clMinTime.ToString())] = tempStatistic.MinTime.ToString("G");

                            objRow[string.Format("{0}_{1}", szCurveName, ExtStatisticParameters.clMaxValue.ToString())] = curve.LinkedMS.Unit.GetVisualValueString(tempStatistic.MaxValue);
                            if (ddInterval.SelectedIndex == 0)
                                objRow[string.Format("{0}_{1}", szCurveName, ExtStatisticParameters.clMaxTime.ToString())] = tempStatistic.MaxTime.ToString("mm:ss");
                            else if (ddInterval.SelectedIndex == 1)
                                objRow[string.Format("{0}_{1}", szCurveName, ExtStatisticParameters.clMaxTime.ToString())] = tempStatistic.MaxTime.ToString("T");
                            else if (ddInterval.SelectedIndex == 2)
                                objRow[string.Format("{0}_{1}", szCurveName, ExtStatisticParameters.clMaxTime.ToString())] = tempStatistic.MaxTime.ToString("G");

                            tempStatistic.Dispose();
                            tempStatistic = null;
                        }

                    }
                    if (bAddRow)
                        m_objTempIntervalTable.Rows.Add(objRow);

                    nCurrentTime = nNextTime;
                    nNextTime = IncrementDate(nCurrentTime);
                }

                // dispose old one
                if (m_objIntervalTable != null)
                {
                    // The previous result is released, the Date column is renamed to the localized
                    // time caption, and a copy of the temporary table becomes the new result. An
                    // exception before this point is swallowed and keeps the previous result.
                    m_objIntervalTable.Clear();
                    m_objIntervalTable.Dispose();
                    m_objIntervalTable = null;
                }
                m_objTempIntervalTable.Columns["Date"].ColumnName = ResWinComponents.cmTime;
                m_objIntervalTable = m_objTempIntervalTable.Copy();
            }
            catch { }
        }
        /// <summary>
        /// increment the date value depends on the  time interval
        /// </summary>
        /// <param name="objValue"></param>
        /// <returns></returns>
        private DateTime IncrementDate(DateTime objValue)
        {
            // Moves forward by one hour, one day or one calendar month, depending on the selected
            // key. Month buckets begin on the 1st, so AddMonths keeps them on the 1st.
            if ((TNDurations)((WinComponentsDropDownItem)ddInterval.SelectedItem).Key == TNDurations.clHour)
                return objValue.AddHours(1);
            else if ((TNDurations)((WinComponentsDropDownItem)ddInterval.SelectedItem).Key == TNDurations.clDay)
                return objValue.AddDays(1);
            else if ((TNDurations)((WinComponentsDropDownItem)ddInterval.SelectedItem).Key == TNDurations.clMonth)
                return objValue.AddMonths(1);
            else
                return objValue;
        }
        /// <summary>
        /// get the start of the interval that contains the given date
        /// </summary>
        /// <param name="objStart"></param>
        /// <returns></returns>
        private DateTime GetIntervalStart(DateTime objStart)
        {
            // Cuts the time back to the start of its hour, day or month by subtracting the smaller
            // parts. Example: 14:37:25.500 becomes 14:00:00 for hours and midnight for days; for
            // months the day is also set back, so day 17 becomes day 1. For days, the start
            // editor's hours and minutes are then added, so a start time of 06:30 moves the day
            // bucket to 06:30. If the editor holds no DateTime, the catch leaves midnight.
            DateTime stTime = objStart;
            if ((TNDurations)((WinComponentsDropDownItem)ddInterval.SelectedItem).Key == TNDurations.clHour)
            {
                stTime = stTime.AddMilliseconds(-objStart.Millisecond);
                stTime = stTime.AddSeconds(-objStart.Second);
                stTime = stTime.AddMinutes(-objStart.Minute);
            }
            else if ((TNDurations)((WinComponentsDropDownItem)ddInterval.SelectedItem).Key == TNDurations.clDay)
            {
                stTime = stTime.AddMilliseconds(-objStart.Millisecond);
                stTime = stTime.AddSeconds(-objStart.Second);
                stTime = stTime.AddMinutes(-objStart.Minute);
                stTime = stTime.AddHours(-objStart.Hour);
                try
                {
                    stTime = stTime.AddMinutes(((DateTime)edtIntervalStart.EditValue).TimeOfDay.Minutes);
                    stTime = stTime.AddHours(((DateTime)edtIntervalStart.EditValue).TimeOfDay.Hours);
                }
                catch { }
            }
            else if ((TNDurations)((WinComponentsDropDownItem)ddInterval.SelectedItem).Key == TNDurations.clMonth)
            {
                stTime = stTime.AddMilliseconds(-objStart.Millisecond);
                stTime = stTime.AddSeconds(-objStart.Second);
                stTime = stTime.AddMinutes(-objStart.Minute);
                stTime = stTime.AddHours(-objStart.Hour);
                stTime = stTime.AddDays((-objStart.Day) + 1);
            }
            return stTime;
        }
        /// <summary>
        /// get the end of the interval range for the given date
        /// </summary>
        /// <param name="objStop"></param>
        /// <returns></returns>
        private DateTime GetIntervalStop(DateTime objStop)
        {
            // Rounds up to the end of the interval that contains the stop: 16:20 gives 17:00 for
            // hours, the next midnight for days, and the 1st of the following month for months. A
            // stop already on a boundary still moves one interval on, so 17:00 gives 18:00 for
            // hours.
            DateTime stTime = objStop;
            if ((TNDurations)((WinComponentsDropDownItem)ddInterval.SelectedItem).Key == TNDurations.clHour)
            {
                stTime = stTime.AddMilliseconds(-objStop.Millisecond);
                stTime = stTime.AddSeconds(-objStop.Second);
                stTime = stTime.AddMinutes(-objStop.Minute);
                stTime = stTime.AddHours(1);
            }
            else if ((TNDurations)((WinComponentsDropDownItem)ddInterval.SelectedItem).Key == TNDurations.clDay)
            {
                stTime = stTime.AddMilliseconds(-objStop.Millisecond);
                stTime = stTime.AddSeconds(-objStop.Second);
                stTime = stTime.AddMinutes(-objStop.Minute);
                stTime = stTime.AddHours(-objStop.Hour);
                stTime = stTime.AddDays(1);
            }
            else if ((TNDurations)((WinComponentsDropDownItem)ddInterval.SelectedItem).Key == TNDurations.clMonth)
            {
                stTime = stTime.AddMilliseconds(-objStop.Millisecond);
                stTime = stTime.AddSeconds(-objStop.Second);
                stTime = stTime.AddMinutes(-objStop.Minute);
                stTime = stTime.AddHours(-objStop.Hour);
                stTime = stTime.AddDays((-objStop.Day) + 1);
                stTime = stTime.AddMonths(1);
            }

            return stTime;
        }
        /// <summary>
        /// determine the column id from the given column
        /// </summary>
        /// <param name="szColumnName"></param>
        /// <returns></returns>
        private string IdentifyColumn(string szColumnName)
        {
            // Returns the first ExtStatisticParameters name, in enum order, that appears after an
            // underscore in the column name with spaces removed, or an empty string when none
            // does.
            foreach (string szCur in Enum.GetNames(typeof(ExtStatisticParameters)))
                if (szColumnName.Replace(" ", "").Contains(string.Format("_{0}", szCur)))
                    return szCur;
            return string.Empty;
        }
        /// <summary>
        /// collect decimal places for enabled 
        /// extended statistics
        /// </summary>
        /// <returns></returns>
        private Hashtable DecimalResolution()
        {
            // Maps each numeric column key (short curve name, underscore, parameter name) to the
            // decimal places of the curve's unit, only for parameters switched on in the view's
            // flags. Hashtable.Add throws on a duplicate key, so two curves with the same short
            // name end the method with an exception.
            Hashtable idpList = new Hashtable();

            string szShort;
            foreach (CurveSettings curve in m_objMSDataSet.GetWCContainer(m_nContainerID).Curves)
            {
                szShort = curve.ShortName;
                if (((WorkspaceComponent)this.Parent.Tag).ExStatConfigFlags != null)
                {
                    // (1) clAverage
                    if (((WorkspaceComponent)this.Parent.Tag).ExStatConfigFlags.GetBitValue(ExtStatisticParameters.clAverage.ToString()))
                        idpList.Add(string.Format("{0}_{1}", szShort, ExtStatisticParameters.clAverage.ToString()), curve.LinkedMS.Unit.DecimalPlaces);
                    // (2) clSum
                    if (((WorkspaceComponent)this.Parent.Tag).ExStatConfigFlags.GetBitValue(ExtStatisticParameters.clSum.ToString()))
                        idpList.Add(string.Format("{0}_{1}", szShort, ExtStatisticParameters.clSum.ToString()), curve.LinkedMS.Unit.DecimalPlaces);
                    // (3) clMinValue
                    if (((WorkspaceComponent)this.Parent.Tag).ExStatConfigFlags.GetBitValue(ExtStatisticParameters.clMinValue.ToString()))
                        idpList.Add(string.Format("{0}_{1}", szShort, ExtStatisticParameters.clMinValue.ToString()), curve.LinkedMS.Unit.DecimalPlaces);
                    // (5) clMaxValue
                    if (((WorkspaceComponent)this.Parent.Tag).ExStatConfigFlags.GetBitValue(ExtStatisticParameters.clMaxValue.ToString()))
                        idpList.Add(string.Format("{0}_{1}", szShort, ExtStatisticParameters.clMaxValue.ToString()), curve.LinkedMS.Unit.DecimalPlaces);
                }
            }

            return idpList;
        }
        /// <summary>
        /// collect date time format for enabled 
        /// extended statistics
        /// </summary>
        /// <returns></returns>
        private Hashtable TimeResolution()
        {
            // Maps time-column keys to the general date/time format G: the clTime name, To, and,
            // for each curve with the flag enabled, a key made of the short name plus _MinT or
            // _MaxT.
            Hashtable idpList = new Hashtable();

            string szFormat = "G";

            // time column
            idpList.Add(ExtStatisticParameters.clTime.ToString(), szFormat);

            //to
            idpList.Add("To", szFormat);

            string szShort;
            foreach (CurveSettings curve in m_objMSDataSet.GetWCContainer(m_nContainerID).Curves)
            {
                szShort = curve.ShortName;

                // add names for visibility controller
                if (((WorkspaceComponent)this.Parent.Tag).ExStatConfigFlags != null)
                {
                    // (4) clMinTime
                    if (((WorkspaceComponent)this.Parent.Tag).ExStatConfigFlags.GetBitValue(ExtStatisticParameters.clMinTime.ToString()))
                        idpList.Add(string.Format("{0}_MinT", szShort), szFormat);

                    // (6) clMaxTime
                    if (((WorkspaceComponent)this.Parent.Tag).ExStatConfigFlags.GetBitValue(ExtStatisticParameters.clMaxTime.ToString()))
                        idpList.Add(string.Format("{0}_MaxT", szShort), szFormat);
                }
            }

            return idpList;
        }

        /// <summary>
        /// set view style acording to the _* of the column heading
        /// </summary>
        private void SetIntervalStatView()
        {
            try
            {
                // Runs UpdateIntervalView inside its own catch.
                UpdateIntervalView();
            }
            catch { }
        }

        /// <summary>
        /// updates the view with respect to the given column heading parameter
        /// </summary>
        /// <param name="szColumnParameter"></param>
        /// <param name="bViewState"></param>
        private void UpdateIntervalStatView(string szColumnParameter, bool bViewState)
        {
            try
            {
                // For every grid column whose field name contains the given text, keys found in
                // the time map get a date/time format and keys in the decimal map a numeric format
                // built by Config.IDP; visibility is then set to bViewState. Columns are
                // repopulated at the end, and both maps are emptied.
                Hashtable idpDecimals = DecimalResolution();
                Hashtable tdpDecimals = TimeResolution();

                if (gcStaInterval.DataSource != null)
                {
                    for (int idx = 0; idx < gvStatInterval.Columns.Count; idx++)
                    {
                        // change column state to not visible
                        if (gvStatInterval.Columns[idx].FieldName.Contains(szColumnParameter))
                        {
                            // configure time columns                            
                            if (tdpDecimals.ContainsKey(gvStatInterval.Columns[idx].FieldName))
                            {
                                // set data format
                                gvStatInterval.Columns[idx].DisplayFormat.FormatType = FormatType.DateTime;
                                gvStatInterval.Columns[idx].DisplayFormat.FormatString = (string)tdpDecimals[gvStatInterval.Columns[idx].FieldName];
                            }

                            // configure double columns
                            if (idpDecimals.ContainsKey(gvStatInterval.Columns[idx].FieldName))
                            {
                                // set decimal places
                                gvStatInterval.Columns[idx].DisplayFormat.FormatType = FormatType.Numeric;
                                gvStatInterval.Columns[idx].DisplayFormat.FormatString = Config.IDP((short)idpDecimals[gvStatInterval.Columns[idx].FieldName]);
                            }
                            gvStatInterval.Columns[idx].Visible = bViewState;
                        }
                    }
                }

                // populate the columns
                gvStatInterval.PopulateColumns();
                idpDecimals.Clear();
                idpDecimals = null;
                tdpDecimals.Clear();
                tdpDecimals = null;
            }
            catch { }
        }

        /// <summary>
        /// update visiblity state for all cols
        /// </summary>
        private void UpdateIntervalView()
        {
            // Columns are rebuilt from the bound table. Column 0, the time, is always shown; the
            // rest follow CreateIntervalTable's six-per-curve layout, where the position modulo 6
            // picks the checkbox: 1 sum, 2 average, 3 min value, 4 min time, 5 max value, 0 max
            // time. Example with two curves: 13 columns, where column 7 is the second curve's sum
            // and column 12 its max time. With nothing bound, Columns[0] throws and the catch ends
            // the method.
            try
            {
                // populate the columns
                gvStatInterval.PopulateColumns();
                gvStatInterval.Columns[0].Visible = true;
                for (int i = 1; i < gvStatInterval.Columns.Count; i++)
                {
                    // change column state to not visible
                    if (i % 6 == 1)
                        // (7) IP sum
                        gvStatInterval.Columns[i].Visible = cbIPSum.Checked ? true : false;
                    else if (i % 6 == 2)
                        // (6) IP average
                        gvStatInterval.Columns[i].Visible = cbIPAverage.Checked ? true : false;
                    else if (i % 6 == 3)
                        // (8) IP MinValue
                        gvStatInterval.Columns[i].Visible = cbIPMin.Checked ? true : false;
                    else if (i % 6 == 4)
                        // (9) IP MinTime
                        gvStatInterval.Columns[i].Visible = cbIPMinTime.Checked ? true : false;
                    else if (i % 6 == 5)
                        // (10) IP MaxValue
                        gvStatInterval.Columns[i].Visible = cbIPMax.Checked ? true : false;
                    else if (i % 6 == 0)
                        // (11) IP MaxTime
                        gvStatInterval.Columns[i].Visible = cbIPMaxTime.Checked ? true : false;
                }
                gvStatInterval.Invalidate();
            }
            catch { }
        }

        /// <summary>
        /// Creates an empty table for the interval statistic.
        /// </summary>
        /// <returns></returns>
        private DataTable CreateIntervalTable()
        {
            try
            {
                // Builds the empty result layout: a Date column, then for each curve of this
                // view's container six string columns named short name, underscore, parameter, in
                // the order sum, average, min value, min time, max value, max time.
                // UpdateIntervalView and GetReducedTable4Export depend on that order. Returns null
                // on any exception.
                DataTable returnList = new DataTable();
                returnList.Columns.Add("Date", typeof(string));

                // add curves. Design the table as 6 columns per curve
                string szCurveName;
                string szUnit;
                foreach (CurveSettings curve in m_objMSDataSet.GetWCContainer(m_nContainerID).Curves)
                {
                    szCurveName = curve.ShortName;
                    // quality...m/s
                    szUnit = curve.LinkedMS.Unit.DisplayUnit;
                    // quantity..m3/sec
                    if (curve.LinkedMS.Unit != null && curve.LinkedMS.Unit.AccuType == AccumulationType.clMeanValue && curve.LinkedMS.Unit.Numerator != null)
                        szUnit = curve.LinkedMS.Unit.Numerator.DisplayUnit;

                    // sum
                    returnList.Columns.Add(string.Format("{0}_{1}", szCurveName, ExtStatisticParameters.clSum.ToString()), typeof(string));
                    // The sum caption uses the numerator's unit for mean-value series that have a
                    // numerator, and the series' display unit otherwise. Average, minimum and
                    // maximum captions always use the display unit, and the two time captions
                    // carry no unit.
                    returnList.Columns[string.Format("{0}_{1}", szCurveName, ExtStatisticParameters.clSum.ToString())].Caption = string.Format("{0}_{1} [{2}]", szCurveName, ResPropLabels.baShortSum, szUnit);
                    // average
                    returnList.Columns.Add(string.Format("{0}_{1}", szCurveName, ExtStatisticParameters.clAverage.ToString()), typeof(string));
                    returnList.Columns[string.Format("{0}_{1}", szCurveName, ExtStatisticParameters.clAverage.ToString())].Caption = string.Format("{0}_{1} [{2}]", szCurveName, ResPropLabels.baShortAverage, curve.LinkedMS.Unit.DisplayUnit);
                    // minimum value
                    returnList.Columns.Add(string.Format("{0}_{1}", szCurveName, ExtStatisticParameters.clMinValue.ToString()), typeof(string));
                    returnList.Columns[string.Format("{0}_{1}", szCurveName, ExtStatisticParameters.clMinValue.ToString())].Caption = string.Format("{0}_{1} [{2}]", szCurveName, ResPropLabels.baShortMinVal, curve.LinkedMS.Unit.DisplayUnit);
                    // minimum time
                    returnList.Columns.Add(string.Format("{0}_{1}", szCurveName, ExtStatisticParameters.clMinTime.ToString()), typeof(string));
                    returnList.Columns[string.Format("{0}_{1}", szCurveName, ExtStatisticParameters.clMinTime.ToString())].Caption = string.Format("{0}_{1}", szCurveName, ResPropLabels.baShortMinT);
                    // maximum value
                    returnList.Columns.Add(string.Format("{0}_{1}", szCurveName, ExtStatisticParameters.clMaxValue.ToString()), typeof(string));
                    returnList.Columns[string.Format("{0}_{1}", szCurveName, ExtStatisticParameters.clMaxValue.ToString())].Caption = string.Format("{0}_{1} [{2}]", szCurveName, ResPropLabels.baShortMaxVal, curve.LinkedMS.Unit.DisplayUnit);
                    // maximum time
                    returnList.Columns.Add(string.Format("{0}_{1}", szCurveName, ExtStatisticParameters.clMaxTime.ToString()), typeof(string));
                    returnList.Columns[string.Format("{0}_{1}", szCurveName, ExtStatisticParameters.clMaxTime.ToString())].Caption = string.Format("{0}_{1}", szCurveName, ResPropLabels.baShortMaxT);
                }
                return returnList;
            }
            catch { return null; }
        }
        /// <summary>
        /// return a copy of the interval statistic table
        /// </summary>
        /// <param name="objTable"></param>
        /// <returns></returns>
        private DataTable GetReducedTable4Export(DataTable objTable)
        {
            try
            {
                // Builds an export table with the time column plus only the columns whose checkbox
                // is on, taking names and captions from the grid columns. Grid column i is treated
                // as table column i, and (i - 1) % 6 follows the same six-per-curve layout.
                // Returns null on any exception.
                DataTable objReduced = new DataTable();
                objReduced.Columns.Add(gvStatInterval.Columns[0].FieldName, typeof(string));
                objReduced.Columns[gvStatInterval.Columns[0].FieldName].Caption = gvStatInterval.Columns[0].ToString();

                // accumulate all visible columns
                for (int i = 1; i < m_objIntervalTable.Columns.Count; i++)
                {
                    // sum
                    if ((i - 1) % 6 == 0 && cbIPSum.Checked)
                    {
                        objReduced.Columns.Add(gvStatInterval.Columns[i].FieldName, typeof(string));
                        objReduced.Columns[gvStatInterval.Columns[i].FieldName].Caption = gvStatInterval.Columns[i].ToString();
                    }
                    //average
                    if ((i - 1) % 6 == 1 && cbIPAverage.Checked)
                    {
                        objReduced.Columns.Add(gvStatInterval.Columns[i].FieldName, typeof(string));
                        objReduced.Columns[gvStatInterval.Columns[i].FieldName].Caption = gvStatInterval.Columns[i].ToString();
                    }
                    // minimum value
                    if ((i - 1) % 6 == 2 && cbIPMin.Checked)
                    {
                        objReduced.Columns.Add(gvStatInterval.Columns[i].FieldName, typeof(string));
                        objReduced.Columns[gvStatInterval.Columns[i].FieldName].Caption = gvStatInterval.Columns[i].ToString();
                    }
                    // minimum time
                    if ((i - 1) % 6 == 3 && cbIPMinTime.Checked)
                    {
                        objReduced.Columns.Add(gvStatInterval.Columns[i].FieldName, typeof(string));
                        objReduced.Columns[gvStatInterval.Columns[i].FieldName].Caption = gvStatInterval.Columns[i].ToString();
                    }
                    // maximum value
                    if ((i - 1) % 6 == 4 && cbIPMax.Checked)
                    {
                        objReduced.Columns.Add(gvStatInterval.Columns[i].FieldName, typeof(string));
                        objReduced.Columns[gvStatInterval.Columns[i].FieldName].Caption = gvStatInterval.Columns[i].ToString();
                    }
                    // maximum time
                    if ((i - 1) % 6 == 5 && cbIPMaxTime.Checked)
                    {
                        objReduced.Columns.Add(gvStatInterval.Columns[i].FieldName, typeof(string));
                        objReduced.Columns[gvStatInterval.Columns[i].FieldName].Caption = gvStatInterval.Columns[i].ToString();
                    }
                }

                // accumulate all rows
                for (int i = 0; i < m_objIntervalTable.Rows.Count; i++)
                {
                    // Rows and values are read from m_objIntervalTable by position. The time cell
                    // and the two time-of-extreme cells are copied as strings; the value cells are
                    // copied as stored.
                    DataRow objRow = objReduced.NewRow();
                    objRow[m_objIntervalTable.Columns[0].ColumnName] = string.Format("{0}", m_objIntervalTable.Rows[i][m_objIntervalTable.Columns[0].ColumnName].ToString());
                    for (int j = 1; j < m_objIntervalTable.Columns.Count; j++)
                    {
                        // sum
                        if ((j - 1) % 6 == 0 && cbIPSum.Checked)
                            objRow[m_objIntervalTable.Columns[j].ColumnName] = m_objIntervalTable.Rows[i][m_objIntervalTable.Columns[j].ColumnName];
                        //average
                        if ((j - 1) % 6 == 1 && cbIPAverage.Checked)
                            objRow[m_objIntervalTable.Columns[j].ColumnName] = m_objIntervalTable.Rows[i][m_objIntervalTable.Columns[j].ColumnName];
                        // minimum value
                        if ((j - 1) % 6 == 2 && cbIPMin.Checked)
                            objRow[m_objIntervalTable.Columns[j].ColumnName] = m_objIntervalTable.Rows[i][m_objIntervalTable.Columns[j].ColumnName];
                        // minimum time
                        if ((j - 1) % 6 == 3 && cbIPMinTime.Checked)
                            objRow[m_objIntervalTable.Columns[j].ColumnName] = string.Format("{0}", m_objIntervalTable.Rows[i][m_objIntervalTable.Columns[j].ColumnName].ToString());
                        // maximum value
                        if ((j - 1) % 6 == 4 && cbIPMax.Checked)
                            objRow[m_objIntervalTable.Columns[j].ColumnName] = m_objIntervalTable.Rows[i][m_objIntervalTable.Columns[j].ColumnName];
                        // maximum time
                        if ((j - 1) % 6 == 5 && cbIPMaxTime.Checked)
                            objRow[m_objIntervalTable.Columns[j].ColumnName] = string.Format("{0}", m_objIntervalTable.Rows[i][m_objIntervalTable.Columns[j].ColumnName].ToString());
                    }

                    objReduced.Rows.Add(objRow);
                }

                return objReduced;
            }
            catch { return null; }
        }

        /// <summary>
        /// Generate a serializable object that contains interval table data.
        /// </summary>
        /// <returns></returns>
        public XElement GenerateISData()
        {
            try
            {
                // Returns null when there is no result table or it has no rows. Otherwise builds
                // StatIntervalTable with a ColumnNames list of the visible grid columns' captions,
                // named Value0, Value1 and so on, followed by a Values list.
                if (m_objIntervalTable == null || m_objIntervalTable.Rows.Count == 0)
                    return null;
                XElement returnObject = new XElement("StatIntervalTable");

                // store column names
                XElement valueList = new XElement("ColumnNames");
                int idx = 0;
                // Names count only visible columns: with columns 0, 2 and 5 visible, their
                // captions become Value0, Value1 and Value2, and each row below stores its visible
                // cells under the same running names.
                for (int i = 0; i < m_objIntervalTable.Columns.Count; i++)
                    if (gvStatInterval.Columns[i].Visible)
                    {
                        XElement addValue = new XElement("Value");
                        addValue.Add(new XAttribute("Name", string.Format("Value{0}", idx)));
                        addValue.Value = m_objIntervalTable.Columns[i].Caption;
                        valueList.Add(addValue);
                        idx++;
                    }

                if (valueList.HasElements)
                    returnObject.Add(valueList);
                returnObject.Add(new XElement("Values"));

                // store rows              
                DataTable curTable = gcStaInterval.DataSource as DataTable;
                if (curTable != null && curTable.Rows.Count > 0)
                    for (int i = 0; i < curTable.Rows.Count; i++)
                    {
                        XElement row = new XElement("Value");
                        idx = 0;
                        for (int j = 0; j < curTable.Columns.Count; j++)
                            if (gvStatInterval.Columns[j].Visible)
                            {
                                Config.AddXmlStringProperty(row, string.Format("Value{0}", idx), curTable.Rows[i][j].ToString());
                                idx++;
                            }

                        // A row is added only if AddXmlStringProperty put at least one attribute
                        // on it.
                        if (row != null && row.HasAttributes)
                            returnObject.Element("Values").Add(row);
                    }

                return returnObject;
            }
            catch { return null; }
        }

        /// <summary>
        /// handle the event to save the interval statistic
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="szFileName"></param>
        private void GlobalAPI_Event_SaveIntervalStatistic(object sender, string szFileName)
        {
            try
            {
                // The global save request is forwarded to the data set's active component as a
                // page-up menu action; for this view IWorkingComponent.MenuAction turns that into
                // SaveInterval2File. The file name argument is not read.
                if (m_objMSDataSet != null && m_objMSDataSet.ActiveComponent != null)
                    m_objMSDataSet.ActiveComponent.MenuAction(WCMenuAction.clPageUp);
            }
            catch { }
        }

        #endregion

        #region IWorkingComponent Member


        /// <summary>
        /// The <see cref="MSDataSet"/> that is handled with this user control.
        /// </summary>
        public MSDataSet MSDataSet
        {
            get { return m_objMSDataSet; }
        }


        /// <summary>
        /// Get the axis-type and the index of the y-axis for the belonging curve.
        /// </summary>
        /// <param name="szCurve">the name of the curve.</param>
        /// <param name="bIsY2Member">a flag signaling the type of the axis.</param>
        /// <param name="nYIndex">the index of the y-axis.</param>
        public void GetAxisByName(string szCurve, out bool bIsY2Member, out int nYIndex)
        {
            // This view has no axes: every curve is reported as not on the Y2 axis, with
            // int.MinValue as its index.
            bIsY2Member = false;
            nYIndex = int.MinValue;
            return;
        }

        /// <summary>
        /// Clear all resources.
        /// </summary>
        void IWorkingComponent.Dispose()
        {
            // All cleanup is done in m_Dispose, which also guards against repeated calls.
            m_Dispose();
        }
        /// <summary>
        /// needed to switch on export menu from different menu
        /// </summary>
        public void ChangeCardTableView(string szCurButton)
        {
            // The argument is compared with the switch button's captions. The card-to-table
            // caption selects the card view and the table-to-card caption the grid view, which
            // matches the caption vCreateCardViewTable sets for each view. Any other text only
            // rebinds the grid.
            if (szCurButton == ResWinComponents.laCard2Table)
                gcStatistic.MainView = cvStatistic;
            else if (szCurButton == ResWinComponents.laTable2Card)
                gcStatistic.MainView = gvStatistic;

            // assign table to grid and initialize the view            
            gcStatistic.BindingContext = new BindingContext();
            gcStatistic.ForceInitialize();
        }

        /// <summary>
        /// export the total statistic and the interval statistic
        /// </summary>
        /// <param name="nFormat"></param>
        /// <param name="start"></param>
        /// <param name="stop"></param>
        void IWorkingComponent.ExportData(ExportFormat nFormat, DateTime start, DateTime stop)
        {
            // Only tab 0 (total) and tab 2 (interval) export; the configuration tab does nothing.
            // Excel exports get header rows: the total table with GetIntervalStatLabels, and the
            // interval table, reduced to the checked columns by GetReducedTable4Export, with
            // GetStatLabels. CSV exports have no header rows. The start and stop arguments are not
            // read.
            if (nFormat == ExportFormat.clExportToExcel)
            {
                if (tcStatisticViews.SelectedTabPageIndex == 0)
                    ClientControlBase.vExportToExcel(this, (DataTable)gcStatistic.DataSource, GetIntervalStatLabels());
                else if (tcStatisticViews.SelectedTabPageIndex == 2)
                    ClientControlBase.vExportToExcel(this, GetReducedTable4Export((DataTable)gcStaInterval.DataSource), GetStatLabels());
            }
            else if (nFormat == ExportFormat.clExportToCSV)
            {
                if (tcStatisticViews.SelectedTabPageIndex == 0)
                    ClientControlBase.vExportToCsv(this, (DataTable)gcStatistic.DataSource);
                else if (tcStatisticViews.SelectedTabPageIndex == 2)
                    ClientControlBase.vExportToCsv(this, GetReducedTable4Export((DataTable)gcStaInterval.DataSource));
            }
        }

        /// <summary>
        /// set the XtraForm object
        /// </summary>
        /// <param name="tag"></param>
        void IWorkingComponent.SetTag(object tag)
        {
            // StatisticView_DragDrop reads this Tag back as a WorkspaceComponent, so the tag is
            // expected to be one. An XtraForm host is required here.
            XtraForm objForm = m_objHost as XtraForm;
            objForm.Tag = tag;
        }

        /// <summary>
        /// get a config stream that defines the empty workspace component
        /// </summary>       
        XElement IWorkingComponent.GetEmptyXMLConfig()
        {
            // This view produces no XML configuration; both configuration getters return null.
            return null;
        }
        /// <summary>
        /// get a config stream that defines the current workspace component
        /// </summary>       
        XElement IWorkingComponent.GetCurrentXMLConfig()
        {
            return null;
        }

        /// <summary>
        /// get the intervalstatistic labels 
        /// </summary>       
        private string[][] GetIntervalStatLabels()
        {
            // Three label/value pairs for an export header: the root point name, the start and the
            // stop. Both times go through GetIntervalStart, so with hourly intervals a display
            // range of 09:30 to 16:20 appears as 09:00 to 16:00.
            string[][] returnObject = new string[3][];
            // 1
            returnObject[0] = new string[2];
            returnObject[0][0] = ResWinComponents.laNewMPName;
            returnObject[0][1] = m_objMSDataSet.RootMP.Name;
            // 2
            returnObject[1] = new string[2];
            returnObject[1][0] = ResPropLabels.baStart;
            returnObject[1][1] = GetIntervalStart(m_objMSDataSet.DisplayStart).ToString();
            // 3
            returnObject[2] = new string[2];
            returnObject[2][0] = ResPropLabels.baStop;
            returnObject[2][1] = GetIntervalStart(m_objMSDataSet.DisplayStop).ToString();
            return returnObject;
        }
        /// <summary>
        /// get the statistic labels 
        /// </summary>       
        private string[][] GetStatLabels()
        {
            // The same three pairs as GetIntervalStatLabels, but with the display range unchanged.
            // Both need a root measurement point on the data set.
            string[][] returnObject = new string[3][];
            // 1
            returnObject[0] = new string[2];
            returnObject[0][0] = ResWinComponents.laNewMPName;
            returnObject[0][1] = m_objMSDataSet.RootMP.Name;
            // 2
            returnObject[1] = new string[2];
            returnObject[1][0] = ResPropLabels.baStart;
            returnObject[1][1] = m_objMSDataSet.DisplayStart.ToString();
            // 3
            returnObject[2] = new string[2];
            returnObject[2][0] = ResPropLabels.baStop;
            returnObject[2][1] = m_objMSDataSet.DisplayStop.ToString();
            return returnObject;
        }

        /// <summary>
        /// do a menu-action
        /// </summary>
        void IWorkingComponent.MenuAction(WCMenuAction nMenuAction)
        {
            // Only the page-up action is handled; it saves the interval statistic to file.
            if (nMenuAction == WCMenuAction.clPageUp)
                SaveInterval2File(null, null);
        }

        /// <summary>
        /// The MSDataSet that contains the measured values.
        /// </summary>
        MSDataSet IWorkingComponent.WorkspaceDataSet
        {
            get { return m_objMSDataSet; }
        }

        /// <summary>
        /// Get or set the current curve that has been selected for this view
        /// </summary>
        ZedGraph.CurveItem IWorkingComponent.CurrentCurve
        {
            get { return m_objCurrentCurve; }
            set { m_objCurrentCurve = value; }
        }

        /// <summary>
        /// (Not Implemented)
        /// </summary>
        ZedGraph.ZedGraphControl IWorkingComponent.ZedGraph
        {
            get { return null; }
        }

        /// <summary>
        /// informs the application about the type of this component.
        /// </summary>
        MSDataSetComponents IWorkingComponent.Type
        {
            get { return m_objType; }
        }

        /// <summary>
        /// the text of the container-object.
        /// </summary>
        string IWorkingComponent.ParentText
        {
            get { return Parent.Text; }
        }
        /// <summary>
        /// the default name of this component
        /// </summary>
        public override string DefaultName
        {
            // Built as the workspace name, then the container name and the statistic label in
            // parentheses; it needs this view's container to exist in the data set.
            get { return string.Format("{0}-({1})({2})", m_objMSDataSet.WorkSpace.Name, m_objMSDataSet.GetWCContainer(m_nContainerID).Name, ResWinComponents.laStatisticName); }
        }
        /// <summary>
        /// The ID of the WorkingComponent.
        /// </summary>
        Guid IWorkingComponent.ComponentID
        {
            get { return m_nComponentID; }
        }

        /// <summary>
        /// The ID of the Container where the WSC is located in.
        /// </summary>
        Guid IWorkingComponent.ContainerID
        {
            get { return m_nContainerID; }
        }
        #endregion


        #region methodes for undo manupilations


        /// <summary>
        /// create undo action object
        /// </summary>
        /// <param name="nUndoType"></param>
        /// <returns></returns>
        private UndoAction NewUndoAction(UndoType nUndoType)
        {
            // The workspace id comes from this view's data set, but the container and component
            // ids come from whichever component is active. An entry therefore matches this view in
            // HandleUndoRedo only if this view was the active component when it was recorded.
            UndoAction returnObject = new UndoAction(nUndoType);
            returnObject.IDContainer.WorkspaceID = m_objMSDataSet.WorkSpace.ID;

            returnObject.IDContainer.ContainerID = m_objMSDataSet.ActiveComponent.ContainerID;
            returnObject.IDContainer.WSCID = m_objMSDataSet.ActiveComponent.ComponentID;

            return returnObject;
        }

        /// <summary>
        /// register interval activation (status) for do/undo
        /// </summary>
        /// <param name="nCurStatus"></param>
        public void RegisterIntervalActivationStatus4Undo( bool nCurStatus)
        {
            // The last state is taken as the opposite of the current one. Both values are written
            // into the LastConfig and CurrentConfig children of the element from ToXMLConfig
            // before the action is passed on.
            UndoAction returnObject = NewUndoAction(UndoType.clSetIntervalStatus);
            
            XElement valueElement = returnObject.ToXMLConfig();
            valueElement.Element("LastConfig").Element("IntervalActivated").Value= (!nCurStatus).ToString();
            valueElement.Element("CurrentConfig").Element("IntervalActivated").Value = nCurStatus.ToString();

            ValdeFenAPI.GlobalAPI.Notify_AddUndoAction(this, returnObject);
        }
        /// <summary>
        /// register interval duration for do/undo
        /// </summary>
        /// <param name="nLast"></param>
        /// <param name="nNew"></param>
        public void RegisterIntervalDurationStatus4Undo(TNDurations nLast, TNDurations nNew)
        {
            // Stores the duration names, for example clHour as last and clDay as new, which
            // HandleUndoRedo turns back into values with Enum.Parse.
            UndoAction returnObject = NewUndoAction(UndoType.clSetIntervalIndex);
         
            XElement valueElement = returnObject.ToXMLConfig();
            valueElement.Element("LastConfig").Element("IntervalValue").Value = nLast.ToString();
            valueElement.Element("CurrentConfig").Element("IntervalValue").Value = nNew.ToString();

            ValdeFenAPI.GlobalAPI.Notify_AddUndoAction(this, returnObject);
        }
        /// <summary>
        /// register interval parameter state for do/undo
        /// </summary>
        /// <param name="nLast"></param>
        /// <param name="nNew"></param>
        public void RegisterIntervalParameterStatus4Undo(int nLast, int nNew)
        {
            // Stores the six-bit checkbox codes from CodedIntervalParameters as decimal text; for
            // example, 3 means average and sum.
            UndoAction returnObject = NewUndoAction(UndoType.clSetIntervalParameter);
            
            XElement valueElement = returnObject.ToXMLConfig();
            valueElement.Element("LastConfig").Element("IntervalParameter").Value = nLast.ToString();
            valueElement.Element("CurrentConfig").Element("IntervalParameter").Value = nNew.ToString();

            ValdeFenAPI.GlobalAPI.Notify_AddUndoAction(this, returnObject);
        }

        /// <summary>
        /// handle the REDO-event
        /// </summary>
        /// <param name="objUndoAction"></param>
        private void GlobalAPI_Event_DoRedo(UndoAction objUndoAction)
        {
            // Null actions are ignored. The owning window is activated first, and then
            // CurrentConfig is applied if the action belongs to this view; exceptions are
            // swallowed.
            if (objUndoAction == null)
                return;

            try
            {
                DecodeWSCFromUndoAction(objUndoAction);
                HandleUndoRedo(objUndoAction, "Redo");
            }
            catch (Exception) { }
        }
        /// <summary>
        /// handle the UNDO-event
        /// </summary>
        /// <param name="objUndoAction"></param>
        private void GlobalAPI_Event_DoUndo(UndoAction objUndoAction)
        {
            // Same as the redo handler, but LastConfig is applied.
            if (objUndoAction == null)
                return;

            try
            {
                DecodeWSCFromUndoAction(objUndoAction);
                HandleUndoRedo(objUndoAction, "Undo");
            }
            catch (Exception) { }
        }

        /// <summary>
        /// activate the wachted component
        /// </summary>
        /// <param name="objUndoAction"></param>
        private void DecodeWSCFromUndoAction(UndoAction objUndoAction)
        {
            // Resolves the workspace, container and component from the action's ids and stops at
            // the first one not found; the found component's window is then activated. If the
            // action's workspace differs from this view's, m_objMSDataSet is switched to it and
            // the change is announced, so HandleUndoRedo then compares against that data set.
            if (m_objMSDataSet == null)
                return;

            MSDataSet objMSDataSetT = BaseMenu.BaseComp.Menu.GetMSDataSetByID(objUndoAction.IDContainer.WorkspaceID);
            if (objMSDataSetT == null)
                return;

            WCContainer objContainer = objMSDataSetT.GetWCContainer(objUndoAction.IDContainer.ContainerID);
            if (objContainer == null)
                return;

            WorkspaceComponent objWSC = objContainer.GetCompByID(objUndoAction.IDContainer.WSCID);
            if (objWSC == null)
                return;

            BaseMenu.BaseComp.Menu.ActivateWindowByWSC(objWSC);

            // this is the synch-action
            if (m_objMSDataSet != objMSDataSetT)
            {
                m_objMSDataSet = objMSDataSetT;
                ValdeFenAPI.GlobalAPI.Notify_ActiveMSDataSetChanged(this, objMSDataSetT);
            }
        }

        /// <summary>
        /// handle the undoable status change
        /// </summary>
        /// <param name="objUndoAction"></param>
        /// <param name="szDirection"></param>
        private void HandleUndoRedo(UndoAction objUndoAction, string szDirection)
        {
            // check if this is the right container
            if (objUndoAction.IDContainer.WSCID != m_nComponentID ||
                objUndoAction.IDContainer.WorkspaceID != m_objMSDataSet.WorkSpace.ID)
                return;

            // Applies only to actions of this component in its current workspace. Undo reads
            // LastConfig and Redo reads CurrentConfig; any other direction string does nothing.
            XElement cfgSetting = null;
            // decode LastConfig from Undo-Action
            if (szDirection == "Undo")
                cfgSetting = objUndoAction.LastConfig;
            // or decode CurrentConfig from Redo-Action
            else if (szDirection == "Redo")
                cfgSetting = objUndoAction.CurrentConfig;
            else
                return;

            if (objUndoAction.IDContainer.WSCID != m_nComponentID)
                return;
            if (objUndoAction.IDContainer.WorkspaceID != m_objMSDataSet.WorkSpace.ID)
                return;

            // The action's container is made active if needed. Undo registration is switched off
            // while the settings are applied, so the drop-down and checkbox handlers fired below
            // record no new entries, and it is switched back on at the end.
            if (objUndoAction.IDContainer.ContainerID != m_objMSDataSet.ActiveContainer)
                m_objMSDataSet.ActiveContainer = objUndoAction.IDContainer.ContainerID;
            
            ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration = false;

            int nCodedParameters;
            switch (objUndoAction.Type)
            {
                case UndoType.clSetIntervalIndex:

                    // The stored duration name is looked up among the drop-down keys, and the
                    // index counts the items passed before the match. A name that matches no key
                    // leaves the index equal to the item count.
                    TNDurations nCurDuration = (TNDurations)Enum.Parse(typeof(TNDurations), cfgSetting.Element("IntervalValue").Value);
                    int nIdx=0;
                    for(int i = 0; i < ddInterval.Properties.Items.Count; i++)
                    {
                        if((TNDurations)((WinComponentsDropDownItem)ddInterval.Properties.Items[i]).Key==nCurDuration)
                            break;
                        nIdx++;
                    }
            
                    ddInterval.SelectedIndex=nIdx;
                    break;

                case UndoType.clSetIntervalParameter:

                    // The decimal code is split back into checkbox states by
                    // SetIntervalParameters. Each checkbox whose state changes fires its
                    // CheckedChanged handler, which updates the flags and the grid.
                    nCodedParameters = int.Parse(cfgSetting.Element("IntervalParameter").Value);
                    
                    SetIntervalParameters(nCodedParameters);                  
                    break;
               
            }

            ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration = true;
        }
        /// <summary>
        /// code the actuelle interval paramater settings
        /// </summary>
        /// <returns></returns>
        private int CodedIntervalParameters()
        {
            // Bit values are average 1, sum 2, min value 4, min time 8, max value 16 and max time
            // 32. For example, average with max value gives 17, and all six give 63.
            int nCode = 0;
            // (6) Average
            if (cbIPAverage.Checked)
                nCode++;
            // (7) Sum
            if (cbIPSum.Checked)
                nCode += 2;
            // (8) m_MinV
            if (cbIPMin.Checked)
                nCode += 4;
            // (9) m_MinT
            if (cbIPMinTime.Checked)
                nCode += 8;
            // (10) m_MaxV
            if (cbIPMax.Checked)
                nCode += 16;
            // (11) m_MaxT
            if (cbIPMaxTime.Checked)
                nCode += 32;

            return nCode;
        }
        /// <summary>
        /// set parameter activation checkboxes depending on the given code
        /// </summary>
        /// <param name="nCode"></param>
        private void SetIntervalParameters(int nCode)
        {
            // (6) Average
            if ((nCode & 1) == 1)
                cbIPAverage.Checked = true;
            else
                cbIPAverage.Checked = false;

            // (7) Sum
            if ((nCode & 2) == 2)
                cbIPSum.Checked = true;
            else
                cbIPSum.Checked = false;

            // (8) m_MinV
            if ((nCode & 4) == 4)
                cbIPMin.Checked = true;
            else
                cbIPMin.Checked = false;

            // (9) m_MinT
            if ((nCode & 8) == 8)
                cbIPMinTime.Checked = true;
            else
                cbIPMinTime.Checked = false;

            // (10) m_MaxV
            if ((nCode & 16) == 16)
                cbIPMax.Checked = true;
            else
                cbIPMax.Checked = false;

            // (11) m_MaxT
            if ((nCode & 32) == 32)
                cbIPMaxTime.Checked = true;
            else
                cbIPMaxTime.Checked = false;
        }
        /// <summary>
        /// register undo for manually changed interval settings
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ddInterval_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Records the old and new interval keys before the edit value changes, unless updates
            // are blocked or registration is off, as it is during HandleUndoRedo.
            if (!m_bBlockUpdate && ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration)
                RegisterIntervalDurationStatus4Undo((TNDurations)((WinComponentsDropDownItem)e.OldValue).Key, (TNDurations)((WinComponentsDropDownItem)e.NewValue).Key);
        }
        #endregion


        #region for export

        /// <summary>
        /// Export the current interval statistic grid table to a zipped file.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveInterval2File(object sender, EventArgs e)
        {

            try
            {
                // Asks for a destination, passing Statistic and the nis extension; only the
                // SAVEPROJECT instruction continues. The XML from GenerateISData is attached to
                // the root measurement point by AddIS2MP with the period matching the drop-down,
                // hour by default. Nothing is saved when GenerateISData returns null or no root
                // point exists, and every exception is swallowed.
                bool bZipEnabled = false;
                Instructions objInst;
                string szFileName = ExportSaveAs.m_szGetDestinationFile("Statistic",
                    "nis", out objInst, out bZipEnabled, ResWinComponents.laExportIS, false, false);
                                                
                if (objInst == Instructions.SAVEPROJECT)
                {                  
                    XElement objStatisticResultExport = GenerateISData();

                    if (objStatisticResultExport == null || objStatisticResultExport.Element("Values") == null || objStatisticResultExport.Element("Values").Elements("Value") == null)
                        return;

                    StatisticPeriods nPeriod = StatisticPeriods.clHour;
                    switch ((TNDurations)((WinComponentsDropDownItem)ddInterval.SelectedItem).Key)
                    {
                        case TNDurations.clHour:
                            nPeriod = StatisticPeriods.clHour;
                            break;
                        case TNDurations.clDay:
                            nPeriod = StatisticPeriods.clDay;
                            break;
                        case TNDurations.clMonth:
                            nPeriod = StatisticPeriods.clMonth;
                            break;
                    }

                    if (m_objMSDataSet != null && m_objMSDataSet.RootMP != null)
                        m_objMSDataSet.RootMP.AddIS2MP(szFileName, nPeriod, objStatisticResultExport);
                }
                else
                {
                    return;
                }                
            }
            catch 
            {
            }
        }

        #endregion
        
    }
}
