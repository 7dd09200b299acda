using System;
using System.Collections.Generic;

using System.ComponentModel;
using System.Drawing;
using System.Xml.Linq;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using ValdeFen.Common;
using static ValdeFen.Common.Config;
using ValdeFen.Utilities;
using ExportFormat = ValdeFen.Common.Config.ExportFormat;
using ValdeFen.Utils.UndoAction;
using ValdeFen.Utils.BGWorker;
using ValdeFen.ApplStructure;
using ValdeFen.WinComponents.BaseMenu;
using ValdeFen.WinComponents.Graphic;

using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraEditors;

using ZedGraph;



namespace ValdeFen.WinComponents.Table
{
	public partial class TableView : BaseWorkingComponent, IWorkingComponent
	{
        #region --- Component Designer Code ---

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#endregion


		#region --- Membervariable ---

        private bool m_IsDisposed = true;

		private Guid m_nComponentID;
		private DevExpress.XtraEditors.XtraForm m_objHost;

		private MSDataSet m_objMSDataSet;

		private Guid m_nContainerID;

        private Guid m_objFindReplacePanel = Guid.Empty;

        private DataTable m_objTempTable;
        private BGWorkerClass m_objBuildTable;

        private CurveItem m_objCurrentCurve;
        private MSDataSetComponents m_objType;

        #endregion


        #region --- Constructors ---

        public TableView(object host, object objMSDataSet, Guid nContainerID, Guid nCompID)
		{
            // Wenn Workspace reloaded wird, kann die MWSC-ID übernommen werden
            if (objMSDataSet != null && ((MSDataSet)objMSDataSet).WorkSpace.IsReload && nCompID != Guid.Empty)
                m_nComponentID = nCompID;
            else                
                m_nComponentID = Guid.NewGuid();

            WCContainer objContainer = null;
            m_objType = MSDataSetComponents.TableView; // damit das BaseExportToExcel den richtigen Typ des Fensters weiß
            m_objHost = host as XtraForm;
            // 
			// Initialize Controlls
			// 
			InitializeComponent();
            Dock = System.Windows.Forms.DockStyle.Fill;
			// 
			// Initialize MSDataSet
			// 
			if (objMSDataSet == null)
			{
				// no MSDataSet was provided by host
				m_objMSDataSet = new MSDataSet();
				objContainer = m_objMSDataSet.WorkSpace.AddNewLinkContainer();
				m_nContainerID = objContainer.ID;
				nContainerID = m_objMSDataSet.AddComponentToContainer(this, null, m_nContainerID, string.Empty);
			}
			else
			{
				// we got a MSDataSet
				m_objMSDataSet = objMSDataSet as MSDataSet;
				WCContainer objOrgContainer = m_objMSDataSet.GetWCContainer(nContainerID);
				if (nContainerID == Guid.Empty || objOrgContainer == null)
				{
					// no ContainerID passed
					objContainer = m_objMSDataSet.WorkSpace.AddNewLinkContainer();
					m_nContainerID = objContainer.ID;
				}
				else
				{
					m_nContainerID = nContainerID;
				    m_IsDisposed = false;
                    GlobalAPI_Event_DataSetPropertiesAxisUpdate(this, m_objMSDataSet.DisplayStart, m_objMSDataSet.DisplayStop);
				}
				if (!m_objMSDataSet.WorkSpace.IsReload)
                    nContainerID = m_objMSDataSet.AddComponentToContainer(this, m_objMSDataSet.RootMP, m_nContainerID, m_objHost != null ? m_objHost.Text : string.Empty);
				else
				{
					WorkspaceComponent objFound;
                    Guid objContainerID;
					if (m_objMSDataSet.WorkSpace.IsReload && m_objMSDataSet.GetWorkingComponentByID(m_nComponentID,out objContainerID, out objFound))
					{
						m_objMSDataSet.ActiveComponent = this;
						objFound.IWorkComp = this;
					}
				}
			}

			// 
			// Connect to events
			// 
			m_objMSDataSet.Event_MSItemsChanged += new Delegate_MSItemsChanged(m_Handle_MSItemsChanged);
		    m_objMSDataSet.Event_MSDataValueChanged += m_objMSDataSet_Event_MSDataValueChanged;

			ValdeFenAPI.GlobalAPI.Event_DataSetPropertiesAxisUpdate += new Delegate_DataSetPropertiesAxisUpdate(GlobalAPI_Event_DataSetPropertiesAxisUpdate);
			ValdeFenAPI.GlobalAPI.Event_FindNext += new Delegate_FindNext(GlobalAPI_Event_FindNext);
			ValdeFenAPI.GlobalAPI.Event_ReplaceCurrent += new Delegate_ReplaceCurrent(GlobalAPI_Event_ReplaceCurrent);
			ValdeFenAPI.GlobalAPI.Event_ReplaceAll += new Delegate_ReplaceAll(GlobalAPI_Event_ReplaceAll);
			ValdeFenAPI.GlobalAPI.Event_ReplaceAllInColumn += new Delegate_ReplaceAllInColumn(GlobalAPI_Event_ReplaceAllInColumn);
            ValdeFenAPI.GlobalAPI.Event_CloseDockPanel += new Delegate_CloseDockPanel(GlobalAPI_Event_CloseDockPanel);
            ValdeFenAPI.GlobalAPI.Event_UICultureChanged += new Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);
            ValdeFenAPI.GlobalAPI.Event_DoUndo += new Delegate_DoUndo(GlobalAPI_Event_DoUndo);
            ValdeFenAPI.GlobalAPI.Event_DoRedo += new Delegate_DoRedo(GlobalAPI_Event_DoRedo);

            m_IsDisposed = false;
		}
		#endregion

		#region --- TableView Event Handling ---

        // ------------------------------------------------------------------------------
        //! Notification from global UserAPI
        /*! New properties of the ServerAPI were set. These are:
         *    - new measurement values for the bars were read out
         *    - user settings have changed and the new value is stored in UserAPI.UserSettings
        */
        // ------------------------------------------------------------------------------
        private void GlobalAPI_Event_DataSetPropertiesAxisUpdate(object sender, DateTime objStart, DateTime objStop)
        {
            try
            {
            if (sender == null || m_IsDisposed) return;

            // if this Event is fired during the generation of a report, we don't have to do this updating.
            // If not: Timer Problem: The following line causes an Exception.
            if (sender.GetType().GetInterface("IWorkingComponent") != null) 
                if (((IWorkingComponent)sender).WorkspaceDataSet.IsReportGeneration) return;

            // Exceptioncheck: wir haben zwar vneteiligt ein DataSetPropertiesAxisUpdate-Event zugewisen, jedoch dann z.B. gvTable hinzugefügt

            IWorkingComponent objSender = sender as IWorkingComponent;
            if (objSender == null) return;

            try
            {
                // der Request kommt von der TableView selbst?
                if (sender == this && !m_objMSDataSet.WorkSpace.IsReload) return;

                // betrifft der Request uns?
                if (((IWorkingComponent)sender).WorkspaceDataSet != m_objMSDataSet) return;


                if (gcMSData.DataSource != null) gcMSData.DataSource = null;

                // Die Tabelle neu aufbauen. Die Unit machen wir in die GridColumn rein, sonst wird es bei 
                // wechselnden Datentypen in der Tabelle evntl. kompliziert.
                DataTable objCurrentTable = m_objMSDataSet.GetDataSetTable(m_objMSDataSet.DisplayStart, m_objMSDataSet.DisplayStop, "test", m_nContainerID);

                gcMSData.DataSource = objCurrentTable;
                gcMSData.BindingContext = new System.Windows.Forms.BindingContext();
                gcMSData.ForceInitialize();
                
                
                    gvMSData.PopulateColumns();

                // Die Spaltenüberschriften einlesen
                for (int nCols = 0; nCols < gvMSData.Columns.Count; nCols++)
                {
                    if (nCols == 0)
                    {
                        // Die erste Spalte ist eine DateTime-Spalte
                        GridColumn objCol = gvMSData.Columns[nCols];
                        objCol.OptionsColumn.ReadOnly = true; // die erste Spalte ist READ ONLY
                        gvMSData.Columns[nCols].DisplayFormat.FormatType = FormatType.DateTime;
                        gvMSData.Columns[nCols].DisplayFormat.FormatString = "G";
                    }
                    else
                    {
                        gvMSData.Columns[nCols].ColumnEdit = repositoryItemTextEdit1;
                        gvMSData.Columns[nCols].DisplayFormat.FormatType = FormatType.Numeric;
                        gvMSData.Columns[nCols].Caption = objCurrentTable.Columns[nCols].Caption;
                    }
                }
                ValdeFenAPI.GlobalAPI.Notify_DataSetPropertiesUpdate(this);
            }
            catch (ErrorException ex)
            {
                ValdeFenAPI.GlobalAPI.Notify_Message(this, ex.SysMessage);
            }
            catch (Exception ex)
            {
                ValdeFenAPI.GlobalAPI.Notify_Message(this, new SysMessage(MsgLevel.Error, MsgCategory.General, MsgAccess.Customer, ResMessages.erUpdateTableView, ex));
            }
            }
            catch
            { }
        }

        private void gcMSData_DragEnter(Object sender, System.Windows.Forms.DragEventArgs e)
        {
            e.Effect = System.Windows.Forms.DragDropEffects.Copy;
            if (m_objMSDataSet.ActiveComponent.ComponentID != m_nComponentID)
                this.Parent.Focus();
        }


        private void gcMSData_DragDrop(Object sender, DragEventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                TreeListNode objNode = (TreeListNode)e.Data.GetData(typeof(TreeListNode));
                if (objNode != null)
                {
                    object objReference;
                    NodeType objType = MSUtilities.DecodeNode(objNode, out objReference);
                    if (objType == NodeType.MeasurementSeries)
                    {
                        // Eine Messreihe wurde darübergezogen.
                        MeasurementSeries objMS = objReference as MeasurementSeries;
                        MeasurementSeries objDSMS = BaseMenu.MS2Working.CheckRootProject(objMS, m_objMSDataSet.RootProject, m_objMSDataSet.RootMP);
                        if (objDSMS != null)
                        {
                            objMS = objDSMS;
                            ValdeFenAPI.GlobalAPI.Notify_ProjectStructureChanged(this, "");   
                        }

                        objDSMS = BaseMenu.MS2Working.CheckRootMP(objMS, m_objMSDataSet.RootProject, m_objMSDataSet.RootMP);
                        if (objDSMS != null)
                        {
                            objMS = objDSMS;
                            ValdeFenAPI.GlobalAPI.Notify_ProjectStructureChanged(this, "");
                        }

                        m_objMSDataSet.AddComponentToList(m_objType, this, (MeasurementPoint)objMS.Parent, m_objHost != null ? m_objHost.Text : string.Empty);
                        m_objMSDataSet.AddSeries(objMS, true,m_nContainerID); // Messreihe nur der aktuellen Tabelle hinzufügen.
                        ((WorkspaceComponent)m_objHost.Tag).HostMP = m_objMSDataSet.RootMP;

                        ValdeFenAPI.GlobalAPI.Notify_DataSetPropertiesAxisUpdate(this, m_objMSDataSet.DisplayStart, m_objMSDataSet.DisplayStop);
                    }
                    else if (objType == NodeType.GroupTimeseries || objType == NodeType.GroupPressure || objType == NodeType.GroupForce)
                    {
                        NodeItem objGroup = objReference as NodeItem;

                        // bevor wir eine neue Gruppe hinzufügen, muss geprüft werden, ob diese aus demselben MP stammt
                        if (m_objMSDataSet.RootMP != null && ((MeasurementPoint)objGroup.Parent).ID != m_objMSDataSet.RootMP.ID)
                        {
                            SysMessage objContMessage = new SysMessage(MsgLevel.Restriction, MsgCategory.Restriction, MsgAccess.Customer, ResMessages.faContainer2MSDataSet);
                            throw new ErrorException(objContMessage);
                        }
                        m_objMSDataSet.AddComponentToList(m_objType, this, (MeasurementPoint)objGroup.Parent, m_objHost != null ? m_objHost.Text : string.Empty);
                        foreach (MeasurementSeries objMS in ((MeasurementPoint)objGroup.Parent).MS_List)
                            if ((objMS.Type == MeasurmentSeriesContainer.Timeserie && objType == NodeType.GroupTimeseries) ||
                                (objMS.Type == MeasurmentSeriesContainer.Pressure && objType == NodeType.GroupPressure) ||
                                (objMS.Type == MeasurmentSeriesContainer.Force && objType == NodeType.GroupForce))
                                m_objMSDataSet.AddSeries(objMS, true, m_nContainerID);

                        ((Form)m_objHost).Tag = m_objMSDataSet.ActiveWorkspaceComponent;
                        m_objMSDataSet.ActiveWorkspaceComponent.HostMP = m_objMSDataSet.RootMP;
                        ValdeFenAPI.GlobalAPI.Notify_DataSetPropertiesAxisUpdate(this, m_objMSDataSet.DisplayStart, m_objMSDataSet.DisplayStop);
                    }
                    else
                        throw new Exception("");
                }
                e.Effect = DragDropEffects.None;
            }
            catch (ErrorException ex)
            {
                ValdeFenAPI.GlobalAPI.Notify_Message(this, ex.SysMessage);
                e.Effect = DragDropEffects.None;
            }
            catch (Exception ex)
            {
                ValdeFenAPI.GlobalAPI.Notify_Message(this, new SysMessage(MsgLevel.Restriction, MsgCategory.Undefined, MsgAccess.Developer, ResMessages.Undefined, ex));
                e.Effect = DragDropEffects.None;
            }
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }



        #endregion



        // ------------------------------------------------------------------------------
        //! m_Handle_MSItemsChanged: Referenzierung von Messungen hat sich geändert - alte Tabelle soll noch bestehen!
        /*! 
         *
        \ingroup DataTable
        \param  e : All items of the measurement series have changed
         *
        */
        // ------------------------------------------------------------------------------
        private void m_Handle_MSItemsChanged(object sender, MSItemsChanged_EventArgs e)
        {
            try
            {
                if (m_IsDisposed) return;

                try
                {
                    // betrifft das uns?
                    if (m_nContainerID == e.ContainerID)
                    {
                        if (gcMSData.DataSource != null) { gcMSData.DataSource = null; gvMSData.PopulateColumns(); }
                        
                        // der Rest muß per BGWorker machen wegen Ladezeit durch GetDataSetTable()
                        m_objBuildTable = new BGWorkerClass(true, BGWorkerClass.TypeProgerssReport.SmallContinous);
                        m_objBuildTable.WorkerProcess.DoWork += new DoWorkEventHandler(WorkerProcess_BuildTable);
                        m_objBuildTable.WorkerProcess.WorkerSupportsCancellation = true;
                        m_objBuildTable.ShowDialog(ResMessages.laAddData2Table, false);

                        // Tabelle zeichnen
                        gcMSData.DataSource = m_objTempTable;
                        gcMSData.BindingContext = new System.Windows.Forms.BindingContext();
                        gcMSData.ForceInitialize();
                        gvMSData.PopulateColumns();

                        // Die Spaltenüberschriften einlesen
                        for (int nCols = 0; nCols < gvMSData.Columns.Count; nCols++)
                            if (nCols == 0)
                            {
                                // Die erste Spalte ist eine DateTime-Spalte
                                GridColumn objCol = gvMSData.Columns[nCols];
                                objCol.OptionsColumn.ReadOnly = true; // die erste Spalte ist READ ONLY
                                objCol.OptionsColumn.AllowEdit = false;
                                gvMSData.Columns[nCols].DisplayFormat.FormatType = FormatType.DateTime;
                                gvMSData.Columns[nCols].DisplayFormat.FormatString = "G";

                                gvMSData.Columns[nCols].Caption = ResWinComponents.cmTime;
                                m_objTempTable.Columns[nCols].Caption = ResWinComponents.cmTime;
                            }
                            else
                            {
                                gvMSData.Columns[nCols].ColumnEdit = repositoryItemTextEdit1;
                                gvMSData.Columns[nCols].DisplayFormat.FormatType = FormatType.Numeric;
                                gvMSData.Columns[nCols].Caption = m_objTempTable.Columns[nCols].Caption;
                                m_objTempTable.Columns[nCols].Caption = m_objTempTable.Columns[nCols].Caption;
                            }

                        if (e != null && e.Operation != "UpdateTimeRange") ValdeFenAPI.GlobalAPI.Notify_DataSetPropertiesUpdate(this);

                        if (m_objMSDataSet.MSCollection.Count > 0)
                            ValdeFenAPI.GlobalAPI.Notify_SelectedColumnChanged(this);
                    }


                    if (e != null && e.Operation == "UpdateTimeRange")
                        ValdeFenAPI.GlobalAPI.Notify_DataSetPropertiesAxisUpdate(this, m_objMSDataSet.DisplayStart, m_objMSDataSet.DisplayStop);
                    else if (e != null && e.Operation == "Reload") // wird nur beim 'Delete Data Point' aus dem Graph aufgerufen.
                    {
                            DataTable objMSDataTable = m_objMSDataSet.GetDataSetTable(m_objMSDataSet.SelectedStart, m_objMSDataSet.SelectedStop, "", m_nContainerID);
                            gcMSData.DataSource = objMSDataTable;
                            gcMSData.BindingContext = new System.Windows.Forms.BindingContext();
                            gcMSData.ForceInitialize();
                            gvMSData.PopulateColumns();

                            // Die Spaltenüberschriften einlesen
                            for (int nCols = 0; nCols < gvMSData.Columns.Count; nCols++)
                                if (nCols == 0)
                                {
                                    // Die erste Spalte ist eine DateTime-Spalte
                                    GridColumn objCol = gvMSData.Columns[nCols];
                                    objCol.OptionsColumn.ReadOnly = true; // die erste Spalte ist READ ONLY
                                    objCol.OptionsColumn.AllowEdit = false;
                                    gvMSData.Columns[nCols].DisplayFormat.FormatType = FormatType.DateTime;
                                    gvMSData.Columns[nCols].DisplayFormat.FormatString = "G";

                                    gvMSData.Columns[nCols].Caption = ResWinComponents.cmTime;
                                    objMSDataTable.Columns[nCols].Caption = ResWinComponents.cmTime;
                                }
                                else
                                {
                                    gvMSData.Columns[nCols].ColumnEdit = repositoryItemTextEdit1;
                                    gvMSData.Columns[nCols].DisplayFormat.FormatType = FormatType.Numeric;
                                    gvMSData.Columns[nCols].Caption = objMSDataTable.Columns[nCols].Caption;
                                    objMSDataTable.Columns[nCols].Caption = objMSDataTable.Columns[nCols].Caption;
                                }
                        }
                    }
                catch (Exception)
                {
                    // nichts tun
                }
            }
            catch
            {
                // fehler in .Net 3.5
            }
        }


        private void WorkerProcess_BuildTable(object sender, DoWorkEventArgs e)
        {
            m_objTempTable = m_objMSDataSet.GetDataSetTable(m_objMSDataSet.DisplayStart, m_objMSDataSet.DisplayStop, "", m_nContainerID);
        }


        private void gvMSData_ShowingEditor(object sender, CancelEventArgs e)
        {
            if (gvMSData.FocusedColumn.Name == "colTime")
                e.Cancel = true;
        }


        private void gvMSData_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            try
            {
                MeasurementSeries objMS = m_objMSDataSet.GetMeasurementSeriesByColumnName(e.Column.FieldName);
                if (objMS != null)
                {
                    DataTable objPrevMSDataSetStatus = BaseComp.Menu.SaveMSDataChangedStatus();

                    ChangedDataValues objChangedDataValue = new ChangedDataValues(objMS);
                    objChangedDataValue.DateTimeStamp = (DateTime)gvMSData.GetDataRow(e.RowHandle)[0];
                    try
                    {
                        objChangedDataValue.NewValue = objMS.Unit.GetBaseValue(Convert.ToDouble(e.Value.ToString()));
                        gvMSData.GetDataRow(e.RowHandle)[e.Column.FieldName] = objMS.Unit.GetVisualValueString(objChangedDataValue.NewValue);
                        objChangedDataValue.IsSaved = false;

                        double fValue;
                        if (objMS != null && objMS.GetValueByDateTimeStamp(objChangedDataValue.DateTimeStamp, m_objMSDataSet.WorkSpace.ID, out fValue))
                            objChangedDataValue.LastValue = fValue;

                        // Notify...
                        m_objMSDataSet.Notify_MSDataValueChanged(this, objChangedDataValue);
                        // inform the GlobalUserAPI that a new Action was taken that can be undone --->
                        if (ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration)
                            BaseComp.Menu.RegisterChangePointValue4Undo(objChangedDataValue, objMS.ID, m_nComponentID, objPrevMSDataSetStatus);
                    }
                    catch (Exception)
                    {
                        objMS = m_objMSDataSet.GetMSByMSID((short)objChangedDataValue.MSID);
                        if (objMS != null)
                        {
                            double fLastValue;
                            if (objMS.GetValueByDateTimeStamp(objChangedDataValue.DateTimeStamp, m_objMSDataSet.WorkSpace.ID, out fLastValue))
                                gvMSData.GetDataRow(e.RowHandle)[e.Column.FieldName] = objMS.Unit.GetVisualValueString(fLastValue);
                            else
                                gvMSData.GetDataRow(e.RowHandle)[e.Column.FieldName] = string.Empty;
                        }
                        ValdeFenAPI.GlobalAPI.Notify_Message(this, new SysMessage(MsgLevel.Restriction, MsgCategory.General, MsgAccess.Customer, ResMessages.faTableValue));
                    }
                }
            }
            catch { }
        }


        private void m_objMSDataSet_Event_MSDataValueChanged(object sender, ChangedDataValues objChangedValue)
        {
            int nMSCol;
            MeasurementSeries objMS;

            try
            {
                if (sender == null) return;

                if (((IWorkingComponent)sender).ContainerID == m_nContainerID || 
                    ((IWorkingComponent)sender).WorkspaceDataSet.WorkSpace.ID == m_objMSDataSet.WorkSpace.ID)
                {
                    nMSCol = -1;

                    // get the table index of the column from which the change comes from
                    // leave nMSCol at -1 if the column doesn't exist any more (i.e. the series has been removed or is only in another table)
                    nMSCol = m_objMSDataSet.GetTableIndexByMSId(objChangedValue.MSID);

                    // get the corresponding MSDataObject
                    objMS = m_objMSDataSet.GetMSByMSID((short)objChangedValue.MSID);

                    DataTable objCurrentTable = gcMSData.DataSource as DataTable;

                    var foundRows =
                        from query in objCurrentTable.AsEnumerable()
                        where query.Field<DateTime>(0) == objChangedValue.DateTimeStamp select query;

                    // update all the table rows in the corresponding column
                    // do the edit in the datatable which is bound to the main grid.
                    foreach (object objRow in foundRows)
                        ((DataRow)objRow)[nMSCol + 1] = objMS.Unit.GetVisualValueString(objChangedValue.NewValue);

                    gvMSData.Invalidate();
                }
            }
            catch { }
        }

        private double ConvertNoData(double fValue)
        {
            if (fValue == double.MaxValue)
                return ValdeFenAPI.GlobalAPI.UserSettings.NoDataTableValue;

            return fValue;
        }

        void gvMSData_ShowGridMenu(object sender, GridMenuEventArgs e)
        {
            if (e.MenuType == GridMenuType.Column)
            {
                ConfigFlags applComponents = ValdeFenAPI.GlobalAPI.AppSetting.ApplComponents;
                GridViewColumnMenu menu = e.Menu as GridViewColumnMenu;
                BaseComp.Menu.vRemoveMenuUnusedGridControlMenuItems(menu);

                if (menu.Column != null)
                {
                    DXMenuCheckItem objItem = new DXMenuCheckItem(ResWinComponents.laExportToExcel, true, BaseComp.Menu.Dorraren16x16.Images[200], new EventHandler(OnExportToExcel_ItemClick));
                    objItem.Enabled = applComponents.GetBitValue(((int)ApplComponents.ExcelInterface).ToString());
                    menu.Items.Add(objItem);

                    objItem = new DXMenuCheckItem(ResWinComponents.laFindAndReplace, true, BaseComp.Menu.Dorraren16x16.Images[203], new EventHandler(OnFindReplace));
                    menu.Items.Add(objItem);

                    objItem = new DXMenuCheckItem(ResWinComponents.cmSyncGraph, true, BaseComp.Menu.Dorraren16x16.Images[203], new EventHandler(OnOpenSyncComponent));
                    menu.Items.Add(objItem);

                    objItem = new DXMenuCheckItem(ResWinComponents.cmSyncScatter, true, BaseComp.Menu.Dorraren16x16.Images[203], new EventHandler(OnOpenSyncComponent));
                    menu.Items.Add(objItem);

                    objItem = new DXMenuCheckItem(ResWinComponents.cmSyncStatistic, true, BaseComp.Menu.Dorraren16x16.Images[203], new EventHandler(OnOpenSyncComponent));
                    menu.Items.Add(objItem);

                    objItem = new DXMenuCheckItem(ResWinComponents.cmSyncCalc, true, BaseComp.Menu.Dorraren16x16.Images[203], new EventHandler(OnOpenSyncComponent));
                    menu.Items.Add(objItem);
                }
            }
        }


        private void OnExportToExcel_ItemClick(object sender, EventArgs e)
        {
            ClientControlBase.vExportToExcel(this, (DataTable)gcMSData.DataSource, null);
        }

        private void OnExportToCSV_ItemClick(object sender, EventArgs e)
        {
            ClientControlBase.vExportToCsv(this, (DataTable)gcMSData.DataSource);
        }


		void OnOpenSyncComponent(object sender, EventArgs e)
		{
		}



        void OnFindReplace(object sender, EventArgs e)
        {
            if (m_objFindReplacePanel == Guid.Empty)
            {
                DockPanel objParent = BaseComp.Menu.DockingManager.AddPanel(DockingStyle.Float);
                objParent.ClosedPanel += new DockPanelEventHandler(BaseComp.Menu.DockPanel_ClosedPanel);

                string szColumn = string.Empty;
                if (gvMSData.FocusedColumn.Caption != string.Empty) szColumn = gvMSData.FocusedColumn.Caption;
                else szColumn = gvMSData.FocusedColumn.FieldName;

                FindAndReplace ctrlFind = new FindAndReplace(objParent, GetColumnList(), szColumn, gvMSData.FocusedRowHandle,m_objMSDataSet);
                objParent.FloatSize = new Size(ctrlFind.Size.Width, ctrlFind.Size.Height + 15);
                objParent.Text = string.Format("{0} / {1}", ResWinComponents.dpFindReplace, m_objMSDataSet.WorkSpace.Name);
                objParent.FloatLocation = new Point(Screen.PrimaryScreen.WorkingArea.Width / 2 - ctrlFind.Width / 2, Screen.PrimaryScreen.WorkingArea.Height / 2 - ctrlFind.Height / 2);
                ctrlFind.InitHostPanel(objParent);

                objParent.Controls.Add(ctrlFind);
                m_objFindReplacePanel = objParent.ID;
            }
        }

        // ------------------------------------------------------------------------------
        //! Handle mouse clicks for the grid control
        // ------------------------------------------------------------------------------
        void cvTable_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (BaseComp.Menu.CurMSDataSet != m_objMSDataSet || 
                BaseComp.Menu.CurMSDataSet.ActiveComponent != this)
                m_objHost.Activate();

            PopupMenu objPopupMenuGrid = BaseComp.Menu.pmGridControls;

            if (e.Button == System.Windows.Forms.MouseButtons.Right && ModifierKeys == 0 &&
                m_objMSDataSet != null && m_objMSDataSet.GetListOfMsSeries().Count > 0)
            {
                BaseComp.Menu.InitApplicationComponents("pmGridControls");
                BaseComp.Menu.btnFindReplace.Visibility = BarItemVisibility.Always;
                BaseComp.Menu.btnSwitchStatisticView.Visibility = BarItemVisibility.Never;
                BaseComp.Menu.btnAddDataPoint.Visibility = BarItemVisibility.Always;
                BaseComp.Menu.btnRemoveDataPoint.Visibility = BarItemVisibility.Always;

                BaseComp.Menu.rbmWindow.Visibility = BarItemVisibility.Always;
                BaseComp.Menu.rbmSyncComponents.Visibility = BarItemVisibility.Always;
                BaseComp.Menu.rbmEmptyComponents.Visibility = BarItemVisibility.Always;

                if (m_objMSDataSet != null && m_objMSDataSet.MSCollection.Count > 0)
                    BaseComp.Menu.btnFindReplace.Enabled = true;
                else
                    BaseComp.Menu.btnFindReplace.Enabled = false;

                System.Drawing.Point objShow = new System.Drawing.Point(e.X, e.Y);
                objShow = gcMSData.PointToScreen(objShow);
                objPopupMenuGrid.ShowPopup(objShow);
            }
        }

        private void GlobalAPI_Event_ReplaceAll(object sender, string szFindWhat, string szReplaceWith, Guid nWSID)
        {
            if (m_objMSDataSet.WorkSpace.ID != nWSID) return;

            UndoAction objNewAction = null;
            for (int nCol = 0; nCol < gvMSData.Columns.Count; nCol++)
            {
                GridColumn objColumn = gvMSData.Columns[nCol];

                string szColumn = string.Empty;
                if (objColumn.Caption != string.Empty) szColumn = objColumn.Caption;
                else szColumn = objColumn.FieldName;

                gvMSData.FocusedColumn = objColumn;
                for (int nRow = 0; nRow < gvMSData.RowCount; nRow++)
                {
                    string szCurrentCell = string.Empty;

                    if (objColumn.ColumnType.FullName == "System.String")
                    {
                        string szDP = Config.IDP(m_objMSDataSet.GetMeasurementSeriesByColumnName(szColumn).Unit.DecimalPlaces);
                        DataView objDataView = ((DataView)(gvMSData.DataSource));

                        if (gvMSData.GetDataRow(nRow).ItemArray[nCol] != DBNull.Value)
                        {
                        double fValue = Convert.ToDouble(gvMSData.GetDataRow(nRow).ItemArray[nCol]);
                        szCurrentCell = fValue.ToString(szDP);

                        if (szCurrentCell.StartsWith(szFindWhat))
                        {
                            double fNewValue, fLastValue;
                            try
                            {
                                fNewValue = m_objMSDataSet.GetMeasurementSeriesByColumnName(szColumn).Unit.GetBaseValue(Double.Parse(szReplaceWith));
                            }
                            catch (Exception)
                            {
                                return;
                            }
                            fLastValue = m_objMSDataSet.GetMeasurementSeriesByColumnName(szColumn).Unit.GetBaseValue(Double.Parse(gvMSData.GetRowCellValue(nRow, gvMSData.FocusedColumn).ToString()));

                            bool bAllowUndo = ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration;
                            ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration = false;
                            gvMSData.SetRowCellValue(nRow, gvMSData.FocusedColumn, m_objMSDataSet.GetMeasurementSeriesByColumnName(szColumn).Unit.GetVisualValueString(fNewValue));
                            ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration = bAllowUndo;

                            if (ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration)
                            {
                                if (objNewAction == null) 
                                    objNewAction = RegisterReplaceValue4Undo();
                                AddChangeValue2Undo(objNewAction, m_objMSDataSet.GetMSIDByColumnName(szColumn), (DateTime)gvMSData.GetDataRow(nRow)["Time"],fLastValue, fNewValue);
                            }
                        }
                        }
                    }
                }
            }

            // register Undo
            if (ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration && objNewAction != null)
                ValdeFenAPI.GlobalAPI.Notify_AddUndoAction(this, objNewAction);
        }

        private void GlobalAPI_Event_ReplaceCurrent(object sender, string szFindWhat, string szReplaceWith, string szDesiredColumnName, Guid nWSID)
        {
            if (m_objMSDataSet.WorkSpace.ID != nWSID) return;

            UndoAction objNewAction = null;
            for (int nCol = 0; nCol < gvMSData.Columns.Count; nCol++)
            {
                GridColumn objColumn = gvMSData.Columns[nCol];

                string szColumn = string.Empty;
                if (objColumn.Caption != string.Empty) szColumn = objColumn.Caption;
                else szColumn = objColumn.FieldName;

                if (szColumn == szDesiredColumnName)
                {
                    gvMSData.FocusedColumn = objColumn;
                    string szCurrentCell = gvMSData.GetRowCellDisplayText(gvMSData.FocusedRowHandle, gvMSData.FocusedColumn);
                    if (!szCurrentCell.StartsWith(szFindWhat)) return;

                    if (objColumn.ColumnType.FullName == "System.String")
                    {
                        double fNewValue;
                        try
                        {
                            fNewValue = m_objMSDataSet.GetMeasurementSeriesByColumnName(szColumn).Unit.GetBaseValue(Double.Parse(szReplaceWith));
                        }
                        catch (Exception)
                        {
                            return;
                        }
                        double fLastValue = m_objMSDataSet.GetMeasurementSeriesByColumnName(szColumn).Unit.GetBaseValue(Double.Parse(gvMSData.GetRowCellValue(gvMSData.FocusedRowHandle, gvMSData.FocusedColumn).ToString()));

                        bool bAllowUndo = ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration;
                        ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration = false;
                        gvMSData.SetRowCellValue(gvMSData.FocusedRowHandle, gvMSData.FocusedColumn, m_objMSDataSet.GetMeasurementSeriesByColumnName(szColumn).Unit.GetVisualValueString(fNewValue));
                        ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration = bAllowUndo;

                        if (ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration)
                        {
                            if (objNewAction == null) 
                                objNewAction = RegisterReplaceValue4Undo();
                            AddChangeValue2Undo(objNewAction, m_objMSDataSet.GetMSIDByColumnName(szColumn), (DateTime)((DataTable)gcMSData.DataSource).Rows[gvMSData.FocusedRowHandle]["Time"],fLastValue, fNewValue);
                        }
                    }
                }
            }
            // register Undo
            if (ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration && objNewAction != null)
                ValdeFenAPI.GlobalAPI.Notify_AddUndoAction(this, objNewAction);
        }

        private void GlobalAPI_Event_FindNext(object sender, string szFindWhat, string szDesiredColumn, Guid nWSID)
        {
            if (m_objMSDataSet.WorkSpace.ID != nWSID) return;

            FindNextValueInColumn(szFindWhat, szDesiredColumn);
        }

        private void GlobalAPI_Event_ReplaceAllInColumn(object sender, string szFindWhat, string szReplaceWith, string szDesiredColumn, Guid nWSID)
        {
            if (m_objMSDataSet.WorkSpace.ID != nWSID) return;

            UndoAction objNewAction = null;
            for (int nCol = 0; nCol < gvMSData.Columns.Count; nCol++)
            {
                GridColumn objColumn = gvMSData.Columns[nCol];

                string szColumn = string.Empty;
                if (objColumn.Caption != string.Empty) szColumn = objColumn.Caption;
                else szColumn = objColumn.FieldName;

                if (szColumn == szDesiredColumn)
                {
                    gvMSData.FocusedColumn = objColumn;
                    for (int nRow = 0; nRow < gvMSData.RowCount; nRow++)
                    {
                        string szCurrentCell = string.Empty;

                        if (objColumn.ColumnType.FullName == "System.String")
                        {
                            string szDP = Config.IDP(m_objMSDataSet.GetMeasurementSeriesByColumnName(szColumn).Unit.DecimalPlaces);
                            DataView objDataView = ((DataView)(gvMSData.DataSource));

                            MeasurementSeries objMS = m_objMSDataSet.GetMeasurementSeriesByColumnName(szColumn);

                            if (objDataView.Table.Rows[nRow].ItemArray[nCol] != DBNull.Value)
                            {
                            double fValue = Convert.ToDouble(((DataView)(gvMSData.DataSource)).Table.Rows[nRow].ItemArray[nCol]);
                            szCurrentCell = fValue.ToString(szDP);

                            if (szCurrentCell.StartsWith(szFindWhat))
                            {
                                double fNewValue, fLastValue;
                                try
                                {
                                    fNewValue = objMS.Unit.GetBaseValue(Double.Parse(szReplaceWith));
                                }
                                catch (Exception)
                                {
                                    return;                    
                                }
                                fLastValue = objMS.Unit.GetBaseValue(Double.Parse(gvMSData.GetRowCellValue(nRow, gvMSData.FocusedColumn).ToString()));

                                ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration = false;
                                gvMSData.SetRowCellValue(nRow, gvMSData.FocusedColumn, objMS.Unit.GetVisualValueString(fNewValue));
                                ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration = true;

                                if (ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration)
                                {
                                    if (objNewAction == null) 
                                        objNewAction = RegisterReplaceValue4Undo();
                                    AddChangeValue2Undo(objNewAction, m_objMSDataSet.GetMSIDByColumnName(szColumn), (DateTime)((DataTable)gcMSData.DataSource).Rows[nRow]["Time"], fLastValue, fNewValue);
                                }
                            }
                            }
                        }
                        else if (objColumn.ColumnType.FullName == "System.DateTime")
                        {
                            szCurrentCell = ((DataView)(gvMSData.DataSource)).Table.Rows[nRow].ItemArray[nCol].ToString();
                        }
                    }
                }
            }
            // register Undo
            if (ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration && objNewAction != null)
                ValdeFenAPI.GlobalAPI.Notify_AddUndoAction(this, objNewAction);
        }



        private void FindNextValueInColumn(string szFindWhat, string szDesiredColumnName)
        {
            for (int nCol = 0; nCol < gvMSData.Columns.Count; nCol++)
            {
                GridColumn objColumn = gvMSData.Columns[nCol];

                string szColumn = string.Empty;
                if (objColumn.Caption != string.Empty) szColumn = objColumn.Caption;
                else szColumn = objColumn.FieldName;

                int nFirstRowHandle = gvMSData.FocusedRowHandle;
                int nRow = gvMSData.FocusedRowHandle + 1;
                if (nRow >= gvMSData.RowCount) nRow = 0;
                if (szColumn == szDesiredColumnName)
                {
                    bool finish = false;
                    while (!finish)
                    {
                        string szCurrentCell = string.Empty;

                        if (objColumn.ColumnType.FullName == "System.String")
                        {
                            string szDP = Config.IDP(m_objMSDataSet.GetMeasurementSeriesByColumnName(szColumn).Unit.DecimalPlaces);
                            DataView objDataView = ((DataView)(gvMSData.DataSource));

                            if (objDataView.Table.Rows[nRow].ItemArray[nCol] != DBNull.Value)
                            {
                            szCurrentCell = Convert.ToDouble(objDataView.Table.Rows[nRow].ItemArray[nCol]).ToString(szDP);
                            }
                        }
                        else if (objColumn.ColumnType.FullName == "System.DateTime")
                            szCurrentCell = ((DataView)(gvMSData.DataSource)).Table.Rows[nRow].ItemArray[nCol].ToString();

                        if (szCurrentCell.StartsWith(szFindWhat))
                        {
                            gvMSData.FocusedRowHandle = nRow;
                            gvMSData.FocusedColumn = objColumn;
                            gvMSData.ShowEditor();
                            finish = true;
                        }

                        nRow = (nRow + 1) % gvMSData.RowCount;
                        if (nRow == nFirstRowHandle)
                            finish = true;
                    }
                }
            }
        }


        private List<string> GetColumnList()
        {
            List<string> objColumns = new List<string>();
            foreach (GridColumn objColumn in gvMSData.Columns)
            {
                if (objColumn.Caption != string.Empty) objColumns.Add(objColumn.Caption);
                else objColumns.Add(objColumn.FieldName);          
            }
            return objColumns;
        }



        private void GlobalAPI_Event_CloseDockPanel(Guid nPanelID)
        {
            m_objFindReplacePanel = Guid.Empty;
        }

        private void GlobalAPI_Event_UICultureChanged(object cultureInfo, string szCulture)
        {
            m_Handle_MSItemsChanged(null, null);
        }

        # region ---------- IClientControlBase ----------

        // ------------------------------------------------------------------------------
        //! Remove multiple view point from measurement series manager
        /*! 
        \ingroup Remove
        The mv stands for multiple view.
        
        \returns void
        */
        // ------------------------------------------------------------------------------
        public void RemoveMVfromMS()
        {
            try
            {
                MeasurementSeries objSeries = m_objMSDataSet.GetMeasurementSeriesByColumnName(gvMSData.FocusedColumn.Caption);
                DateTime time = (DateTime)((DataTable)gcMSData.DataSource).Rows[gvMSData.FocusedRowHandle]["Time"];

                if (objSeries != null)
                {
                    if ( objSeries.TotalData != null && objSeries.TotalData.Rows.Count > gvMSData.FocusedRowHandle)
                {
                    objSeries.RemoveValueByDateTimeStamp(time, m_objMSDataSet.WorkSpace.ID);
                        objSeries.DataChanged = true;
                }

                m_objMSDataSet.WorkSpace.IsReload = true;
                    GlobalAPI_Event_DataSetPropertiesAxisUpdate(this, m_objMSDataSet.DisplayStart, m_objMSDataSet.DisplayStop);
                m_objMSDataSet.WorkSpace.IsReload = false;
            }
            }
            catch { }
        }


        public XElement RemoveMVfromMSDataSet()
        {
            XElement ConfigRemoveVP = new XElement("DataPoints");
            DateTime time = (DateTime)((DataTable)gcMSData.DataSource).Rows[gvMSData.FocusedRowHandle]["Time"];

            WCContainer objContainer = m_objMSDataSet.GetWCContainer(m_objMSDataSet.ActiveContainer);
            if (objContainer != null)
            {
                foreach (CurveSettings curveSettings in objContainer.Curves)
                    if (curveSettings.LinkedMS != null)
                    {
                        double fValue;

                        curveSettings.LinkedMS.GetValueByDateTimeStamp(time, m_objMSDataSet.WorkSpace.ID, out fValue);

                        curveSettings.LinkedMS.RemoveValueByDateTimeStamp(time, m_objMSDataSet.WorkSpace.ID);
                        ConfigRemoveVP.Add(UndoAction.NewDataPointEntry(time, fValue, curveSettings.LinkedMS.ID));
                    }

                MSItemsChanged_EventArgs e = new MSItemsChanged_EventArgs(null, "Reload");
                e.ContainerID = m_objMSDataSet.ActiveContainer;
                m_objMSDataSet.Notify_MSItemsChanged(this,e);
            }
            return ConfigRemoveVP;
        }

        public string GetFocusedColumnName()
        {
            string szColumn = string.Empty;

            if (gvMSData != null && gvMSData.FocusedColumn != null)
                szColumn = gvMSData.FocusedColumn.Caption;

            return szColumn;
        }

        public DateTime GetFocusedTime()
        {
            DateTime objDateTime = DateTime.Now;
            if (gvMSData != null && gvMSData.FocusedRowHandle >= 0 && gvMSData.FocusedRowHandle < ((DataTable)gcMSData.DataSource).Rows.Count)
            {
                DataRow objRow = ((DataTable)gcMSData.DataSource).Rows[gvMSData.FocusedRowHandle];

                if (objRow != null && objRow["Time"] != null)
                    objDateTime = (DateTime)objRow["Time"];
            }
            return objDateTime;
        }






        public XElement GetEmptyXMLConfig()
        {
            XElement objComponent = new XElement("WorkingComponent");
            objComponent.Add(new XAttribute("Type", string.Empty));
            objComponent.Add(new XAttribute("Name", string.Empty));

            return objComponent;
        }

        public XElement GetCurrentXMLConfig()
        {
            XElement objComponent = GetEmptyXMLConfig();

            objComponent.Attribute("Type").Value = MSDataSetComponents.TableView.ToString(); // brauchen wir die ID wenn wir den Namen als String ablegen?
            objComponent.Attribute("Name").Value = Name;

            return objComponent;
        }
        #endregion

        #region ---------- Undo / Redo ----------

        private UndoAction NewUndoAction(UndoType nUndoType)
        {
            // init action
            UndoAction objNewAction = new UndoAction(nUndoType);

            objNewAction.IDContainer.WorkspaceID = m_objMSDataSet.WorkSpace.ID;
            objNewAction.IDContainer.ContainerID = m_objMSDataSet.ActiveComponent.ContainerID;
            objNewAction.IDContainer.WSCID = m_objMSDataSet.ActiveComponent.ComponentID;

            return objNewAction;
        }

        public UndoAction RegisterReplaceValue4Undo()
        {
            // init action
            UndoAction objNewAction = NewUndoAction(UndoType.TableReplaceValues);

            // take the snapshots -----
            objNewAction.ToXMLConfig();
            
            return objNewAction;
        }

        // ------------------------------------------------------------------------------
        //! Add change value to undo action
        /*! 
        
        
        \returns void
        */
        // ------------------------------------------------------------------------------
        private void AddChangeValue2Undo(UndoAction objNewAction, short nMSID, DateTime objTime, double fLastValue, double fNewValue)
        {
            // Add new value
            objNewAction.LastConfig.Element("ChangedValues").Add(UndoAction.GetChangeValueContainer(nMSID, objTime, fLastValue));
            objNewAction.CurrentConfig.Element("ChangedValues").Add(UndoAction.GetChangeValueContainer(nMSID, objTime, fNewValue));
        }


        private void GlobalAPI_Event_DoUndo(UndoAction objUndoAction)
        {
            if (objUndoAction == null) return;

            try
            {
                // get the right MSDataSet and Component
                DecodeWSCFromUndoAction(objUndoAction);

                if (m_objMSDataSet.ActiveComponent.Type == MSDataSetComponents.GraphicPlot && objUndoAction.IDContainer.PaneID != Guid.Empty)
                    ((GraphicPlot)m_objMSDataSet.ActiveComponent).PaneID = objUndoAction.IDContainer.PaneID;

                HandleUndoRedo(objUndoAction, "Undo");
            }
            catch (Exception)
            {
            }
        }

        private void GlobalAPI_Event_DoRedo(UndoAction objUndoAction)
        {
            if (objUndoAction == null) return;

            try
            {
                // get the right MSDataSet and Component
                DecodeWSCFromUndoAction(objUndoAction);

                if (m_objMSDataSet.ActiveComponent.Type == MSDataSetComponents.GraphicPlot && objUndoAction.IDContainer.PaneID != Guid.Empty)
                    ((GraphicPlot)m_objMSDataSet.ActiveComponent).PaneID = objUndoAction.IDContainer.PaneID;

                HandleUndoRedo(objUndoAction, "Redo");
            }
            catch (Exception)
            {
            }
        }

        private void HandleUndoRedo(UndoAction objUndoAction, string szDirection)
        {
            if (objUndoAction.IDContainer.WSCID != m_nComponentID) return;
            if (objUndoAction.IDContainer.WorkspaceID != m_objMSDataSet.WorkSpace.ID) return;

            XElement objConfiguration;
            if (szDirection == "Undo") objConfiguration = objUndoAction.LastConfig;
            else if (szDirection == "Redo") objConfiguration = objUndoAction.CurrentConfig;
            else return;

            if (objUndoAction.IDContainer.WSCID != m_nComponentID) return;
            if (objUndoAction.IDContainer.WorkspaceID != m_objMSDataSet.WorkSpace.ID) return;

            if (objUndoAction.IDContainer.ContainerID != m_objMSDataSet.ActiveContainer)
                m_objMSDataSet.ActiveContainer = objUndoAction.IDContainer.ContainerID;
            
            // handle undos...
            CurveSettings objCurSettings = null;
            ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration = false;
            switch (objUndoAction.Type)
            {
                // DELETE DATA POINT
                case UndoType.DeleteVP:
                    {
                        int oldIndex =  gvMSData.FocusedRowHandle;
                        gvMSData.FocusedRowHandle = -1;

                        objCurSettings = m_objMSDataSet.GetCurveSettingsByID(
                            Int16.Parse(objConfiguration.Element("MSID").Value), objUndoAction.IDContainer.ContainerID);
                        if (objCurSettings == null)
                        {
                            ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration = true;
                            return;
                        }
                        
                        BaseComp.Menu.rbbeActiveMS.EditValue = objCurSettings.Name;

                        DateTime objTime = DateTime.Parse(objConfiguration.Element("TimePoint").Value, Config.DateTimeFormatInfo);
                        double fValue = Config.ToMeasurementValue(objConfiguration.Element("Value").Value, "Value");

                        double fLastValue;
                        objCurSettings.LinkedMS.GetValueByDateTimeStamp(objTime, m_objMSDataSet.WorkSpace.ID, out fLastValue);                        

                        ChangedDataValues objChangedDataValue = new ChangedDataValues(objCurSettings.LinkedMS);
                        objChangedDataValue.DateTimeStamp = objTime;
                        objChangedDataValue.LastValue = fLastValue;
                        objChangedDataValue.NewValue = fValue;

                        m_objMSDataSet.Notify_MSDataValueChanged(this, objChangedDataValue);

                        // ----------- RedoUndoLogikhandling: ----------
                        // handle the status of the saveButton
                        if (szDirection == "Undo")
                            BaseComp.Menu.SetStatusSaveButton4Undo(objUndoAction);

                        gvMSData.FocusedRowHandle = oldIndex;
                    }
                    break;
                default:
                    // not my business!
                    break;
            }
            ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration = true;
        }

        /// <summary>
        /// Decodes the WSC from undo action and activates it
        /// </summary>
        /// <param name="objUndoAction">The obj undo action.</param>
        private void DecodeWSCFromUndoAction(UndoAction objUndoAction)
        {
            if (m_objMSDataSet == null) return;
            
            MSDataSet objMSDataSet = BaseComp.Menu.GetMSDataSetByID(objUndoAction.IDContainer.WorkspaceID);
            if (objMSDataSet == null) return;

            WCContainer objContainer = objMSDataSet.GetWCContainer(objUndoAction.IDContainer.ContainerID);
            if (objContainer == null) return;

            WorkspaceComponent objWSC = objContainer.GetCompByID(objUndoAction.IDContainer.WSCID);
            if (objWSC == null) return;

            BaseComp.Menu.ActivateWindowByWSC(objWSC);
        }

        #endregion

        #region ---------- IWorkingComponent ----------
        public MSDataSet MSDataSet
        {
            get
            {
                return m_objMSDataSet;
            }
        }

        /// <summary>
        /// Gets the axis by name.
        /// This version is used, if no graph component is visible. 
        /// So there is no curve created at the moment and nothing is to do here.
        /// </summary>
        /// <param name="szCurve">The Curvename.</param>
        /// <param name="bIsY2Member">if set to <c>true</c> [b is the second axis].</param>
        /// <param name="nYIndex">Index of the YAxis.</param>
        public void GetAxisByName(string szCurve, out bool bIsY2Member, out int nYIndex)
        {
            bIsY2Member = false;
            nYIndex = Int32.MinValue;
        }

        void IWorkingComponent.Dispose()
        {
            ValdeFenAPI objUserAPI = ValdeFenAPI.GlobalAPI;

            m_objMSDataSet.Event_MSItemsChanged -= new Delegate_MSItemsChanged(m_Handle_MSItemsChanged);
            m_objMSDataSet.Event_MSDataValueChanged -= m_objMSDataSet_Event_MSDataValueChanged;

            objUserAPI.Event_DataSetPropertiesAxisUpdate -= new Delegate_DataSetPropertiesAxisUpdate(GlobalAPI_Event_DataSetPropertiesAxisUpdate);
            objUserAPI.Event_FindNext -= new Delegate_FindNext(GlobalAPI_Event_FindNext);
            objUserAPI.Event_ReplaceCurrent -= new Delegate_ReplaceCurrent(GlobalAPI_Event_ReplaceCurrent);
            objUserAPI.Event_ReplaceAll -= new Delegate_ReplaceAll(GlobalAPI_Event_ReplaceAll);
            objUserAPI.Event_ReplaceAllInColumn -= new Delegate_ReplaceAllInColumn(GlobalAPI_Event_ReplaceAllInColumn);
            objUserAPI.Event_CloseDockPanel -= new Delegate_CloseDockPanel(GlobalAPI_Event_CloseDockPanel);
            objUserAPI.Event_UICultureChanged -= new Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);

            gcMSData.DataSource = null;
            gvMSData.Dispose();
            gcMSData.Dispose();

            gvMSData = null;
            gcMSData = null;

            GC.Collect();
            // close open floating panel, if any...
            if (m_objFindReplacePanel != Guid.Empty)
                ValdeFenAPI.GlobalAPI.Notify_CloseDockPanel(m_objFindReplacePanel);

            UndoIDContainer objTmp = new UndoIDContainer();
            objTmp.WSCID = m_nComponentID;
            ValdeFenAPI.GlobalAPI.ValdeFenUndoThread.Notify_RemoveUndoItems(this, UndoClearTyp.TypeOfComponent, objTmp);

            objUserAPI.Event_DoUndo -= new Delegate_DoUndo(GlobalAPI_Event_DoUndo);
            objUserAPI.Event_DoRedo -= new Delegate_DoRedo(GlobalAPI_Event_DoRedo);

            m_IsDisposed = true;

            Dispose();
        }

        void IWorkingComponent.ExportData(ExportFormat nFormat, DateTime start, DateTime stop)
        {
            if (nFormat == (ExportFormat.Excel))
                ClientControlBase.vExportToExcel(this, (DataTable)gcMSData.DataSource, null);
            else if (nFormat == (ExportFormat.Csv))
                ClientControlBase.vExportToCsv((object)this, (DataTable)gcMSData.DataSource, null);
        }

        void IWorkingComponent.FindReplace()
        {
            OnFindReplace(null, null);
        }

        void IWorkingComponent.SetTag(Object tag)
        {
            ((XtraForm)this.m_objHost).Tag = tag;
        }

        XElement IWorkingComponent.GetEmptyXMLConfig()
        {
            return GetEmptyXMLConfig();
        }

        XElement IWorkingComponent.GetCurrentXMLConfig()
        {
            return GetCurrentXMLConfig();
        }

        MSDataSet IWorkingComponent.WorkspaceDataSet
        {
            get
            {
                return m_objMSDataSet;
            }
        }

        CurveItem IWorkingComponent.CurrentCurve
        {
            get
            {
                return m_objCurrentCurve;
            }
            set
            {
                m_objCurrentCurve = value;
            }
        }

        MSDataSetComponents IWorkingComponent.Type
        {
            get
            {
                return m_objType;
            }
        }

        string IWorkingComponent.ParentText
        {
            get
            {
                return this.Parent.Text;
            }
        }

        public override string DefaultName
        {
            get
            {
                return string.Format("{0}-({1})({2})", m_objMSDataSet.WorkSpace.Name, m_objMSDataSet.GetWCContainer(m_nContainerID).Name, ResWinComponents.laGridName);
            }
        }

        Guid IWorkingComponent.ComponentID
        {
            get { return m_nComponentID; }
        }

        Guid IWorkingComponent.ContainerID
        {
            get { return m_nContainerID; }
        }
        #endregion
    }
}
