using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using ValdeFen.ApplStructure;
using ValdeFen.Common;
using static ValdeFen.Common.Config;
using ValdeFen.Utilities;

namespace ValdeFen.WinComponents.Calculation
{
    /// <summary>
    /// The calculator of a workspace: a formula over the series of its container ("Name = Level * 2 + Flow", the series
    /// named as in the list of variables) gives a calculated series, which joins the container
    /// </summary>
    public class CalcView : BaseWorkingComponent, IWorkingComponent
    {
        #region members

        private Guid m_nComponentID;
        private XtraForm m_objHost;
        private MSDataSet m_objMSDataSet;
        private Guid m_nContainerID;
        private List<MeasurementSeries> m_cobjResults = new List<MeasurementSeries>();

        private LabelControl laVariables;
        private TextEdit edtFormula;
        private SimpleButton btnCalculate;
        private DevExpress.XtraGrid.GridControl gcResult;
        private DevExpress.XtraGrid.Views.Grid.GridView gvResult;

        #endregion

        #region construction

        /// <summary>
        /// The calculator of the given data set and container; without a data set a new one, without a container a new one
        /// </summary>
        public CalcView(object host, object objMSDataSet, Guid nContainerID, Guid nCompID)
        {
            m_objHost = host as XtraForm;
            m_objMSDataSet = objMSDataSet as MSDataSet ?? new MSDataSet();
            // A reloaded workspace keeps the id it was saved with. Any other case, including a
            // missing data set or an empty id, gets a new id.
            m_nComponentID = objMSDataSet != null && m_objMSDataSet.WorkSpace.IsReload && nCompID != Guid.Empty ? nCompID : Guid.NewGuid();

            InitializeComponent();

            // An unknown container id, Guid.Empty among them, makes a new link container for the
            // calculator.
            m_nContainerID = m_objMSDataSet.GetWCContainer(nContainerID) != null ? nContainerID : m_objMSDataSet.WorkSpace.AddNewLinkContainer().ID;
            m_objMSDataSet.AddComponentToContainer(this, m_objMSDataSet.RootMP, m_nContainerID, m_objHost != null ? m_objHost.Text : string.Empty);
            m_objMSDataSet.Event_MSItemsChanged += new Delegate_MSItemsChanged(m_Handle_MSItemsChanged);
            ValdeFenAPI.GlobalAPI.Event_ProjectClosing += new Delegate_SelectedProject(m_Handle_ProjectClosing);
            // Fills the variable list once. With no event args, no result is removed, so this
            // needs InitializeComponent to have run first.
            m_Handle_MSItemsChanged(this, null);
        }

        #endregion

        #region private

        /// <summary>
        /// Lists the series of the container as variables of the formula. A result saved under another name, while its values
        /// were only the calculator's, gives way to the copy that joins the container: it leaves the container and its point,
        /// and the copy, which the save stores, counts as unchanged
        /// </summary>
        private void m_Handle_MSItemsChanged(object sender, MSItemsChanged_EventArgs e)
        {
            MeasurementSeries objAdded = e != null && e.ChangedCurveItems != null ? e.ChangedCurveItems.LinkedMS : null;
            foreach (MeasurementSeries objResult in m_cobjResults)
                if (objAdded != null && objAdded.LinkName == objResult.LinkInfo
                    && objResult.DataChanged && !objResult.HasTemp4MSDataSet(m_objMSDataSet.WorkSpace.ID))
                {
                    // The break right after this is required. The list is being enumerated, and
                    // going on after Remove would throw.
                    m_cobjResults.Remove(objResult);
                    m_vRemoveResult(objResult);
                    objAdded.vChangeProperties();
                    break;
                }
            laVariables.Text = string.Empty;
            // Variables are the short names of the container's curves, separated by two spaces.
            // They are the column names the formula uses.
            foreach (CurveSettings objCS in m_objMSDataSet.GetWCContainer(m_nContainerID).Curves)
                laVariables.Text += objCS.ShortName + "  ";
        }

        /// <summary>
        /// A series dragged over the calculator is taken as a copy
        /// </summary>
        private void CalcView_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
            if (m_objMSDataSet.ActiveComponent.ComponentID != m_nComponentID)
                this.Parent.Focus();
        }

        /// <summary>
        /// A series dropped from the project tree joins the container of the calculator, as in the table and the graph
        /// </summary>
        private void CalcView_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                object objReference;
                // GetData gives null when the drag holds no tree node, and the null check skips
                // such drops.
                TreeListNode objNode = (TreeListNode)e.Data.GetData(typeof(TreeListNode));
                if (objNode != null && MSUtilities.DecodeNode(objNode, out objReference) == NodeType.MeasurementSeries)
                {
                    MeasurementSeries objMS = objReference as MeasurementSeries;
                    // The root project is checked before the root point. Each check may swap in a
                    // copy of the series, and that swap changes the project tree.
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

                    // The series' parent must be a measurement point; any other parent throws and
                    // is reported below.
                    m_objMSDataSet.AddComponentToList(MSDataSetComponents.Calculator, this, (MeasurementPoint)objMS.Parent, m_objHost != null ? m_objHost.Text : string.Empty);
                    m_objMSDataSet.AddSeries(objMS, true, m_nContainerID);
                    ((WorkspaceComponent)m_objHost.Tag).HostMP = m_objMSDataSet.RootMP;
                }
            }
            catch (ErrorException ex)
            {
                ValdeFenAPI.GlobalAPI.Notify_Message(this, ex.SysMessage);
            }
            catch (Exception ex)
            {
                ValdeFenAPI.GlobalAPI.Notify_Message(this, new SysMessage(MsgLevel.Restriction, MsgCategory.Undefined, MsgAccess.Developer, ResMessages.Undefined, ex));
            }
            // The drop is handled here, so the effect is cleared afterwards.
            e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Evaluates the formula on the common time line of the series and adds the result as a new series of the point, as
        /// an import or a new series is made (an id of the project); its values are changed in the workspace until it is saved
        /// </summary>
        private void btnCalculate_Click(object sender, EventArgs e)
        {
            try
            {
                // "Name = Level * 2 + Flow" splits into the result name and the expression.
                // Without '=' the index below throws and is reported as a calculator error. Text
                // after a second '=' is ignored.
                string[] aszFormula = edtFormula.Text.Split('=');
                DataTable objTable = new DataTable();
                objTable.Columns.Add("Time", typeof(DateTime));
                // This gives one table per series, each with Time and Data. Every table must have
                // the rows of table 0 in the same order, and the tables must follow the curve
                // order of the active container.
                DataSet objSeries = m_objMSDataSet.GetDataSetOfAllMsSeries(true);
                foreach (CurveSettings objCS in m_objMSDataSet.GetWCContainer(m_objMSDataSet.ActiveContainer).Curves)
                    objTable.Columns.Add(objCS.ShortName, typeof(double));
                for (int nRow = 0; nRow < objSeries.Tables[0].Rows.Count; nRow++)
                {
                    DataRow objRow = objTable.Rows.Add(objSeries.Tables[0].Rows[nRow]["Time"]);
                    for (int nCol = 0; nCol < objSeries.Tables.Count; nCol++)
                        objRow[nCol + 1] = objSeries.Tables[nCol].Rows[nRow]["Data"];
                }
                // The expression is evaluated by DataColumn.Expression over the short-name
                // columns. A result name that equals an existing column throws.
                objTable.Columns.Add(aszFormula[0].Trim(), typeof(double), aszFormula[1]);

                DataTable objData = MSUtilities.GetEmptyTable();
                foreach (DataRow objRow in objTable.Rows)
                    objData.Rows.Add(objRow["Time"], objRow[aszFormula[0].Trim()], Config.TempChangedValue);

                MeasurementSeries objMS = new MeasurementSeries();
                objMS.Name = aszFormula[0].Trim();
                objMS.CreationDate = DateTime.Now;
                objMS.Type = MeasurmentSeriesContainer.Series;
                objMS.Start = objMS.SelectedStart = m_objMSDataSet.SelectedStart;
                objMS.Stop = objMS.SelectedStop = m_objMSDataSet.SelectedStop;
                objMS.Unit = ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName("ND");
                objMS.CalculationFormula = edtFormula.Text;
                // The repository is made before SetData, so the values land under the new series'
                // id.
                ValdeFenAPI.GlobalAPI.vCreateMSRepository(m_objMSDataSet.RootProject, m_objMSDataSet.RootMP, objMS);
                objMS.SetData(m_objMSDataSet.WorkSpace.ID, objData, false);
                // m_Handle_MSItemsChanged relies on this flag to tell a result that was only the
                // calculator's.
                objMS.DataChanged = true;
                m_objMSDataSet.AddSeries(objMS, true, m_nContainerID);
                // Tracked so that a result never saved is removed on project close or dispose.
                m_cobjResults.Add(objMS);
                ValdeFenAPI.GlobalAPI.Notify_ProjectStructureChanged(this, "");

                // The grid shows the inputs next to the result, with time in the general date/time
                // form "G".
                gcResult.DataSource = objTable;
                gvResult.PopulateColumns();
                gvResult.Columns["Time"].DisplayFormat.FormatType = FormatType.DateTime;
                gvResult.Columns["Time"].DisplayFormat.FormatString = "G";
            }
            catch (Exception ex)
            {
                ValdeFenAPI.GlobalAPI.Notify_Message(this, new SysMessage(MsgLevel.Restriction, MsgCategory.General, MsgAccess.Customer, ResMessages.erCalculatorUpdate, ex));
            }
        }

        /// <summary>
        /// A result leaves the container while its data set is open, the point's stored workspaces and the point. Its curves
        /// leave the stored workspaces first, one by one as RemoveSeries takes one out of an open workspace: vDeleteMS would
        /// rewrite each stored workspace that shows it without a config, which takes the whole workspace out of the point
        /// </summary>
        private void m_vRemoveResult(MeasurementSeries objResult)
        {
            // First taken out of the open data set.
            m_objMSDataSet.RemoveSeries(objResult, string.Empty, false, false);
            // ToArray is needed because vRemoveCurve changes the curve list being filtered.
            foreach (Workspace objWS in ValdeFenAPI.GlobalAPI.ReadWorkspaces(objResult.RootMP))
                foreach (WCContainer objWCC in objWS.LinkContainer)
                    foreach (CurveSettings objCS in objWCC.Curves.Where(c => c.LinkID == objResult.ID).ToArray())
                        objWS.vRemoveCurve(objCS, objWCC.ID);
            // Called last, after no stored workspace shows the series any more.
            ValdeFenAPI.GlobalAPI.vDeleteMS(objResult);
        }

        /// <summary>
        /// A result that was never saved (its save declined, or the calculator closed before one) leaves no series behind, as a
        /// result saved under another name gives way to its copy. A saved result has values stored, an unsaved one none
        /// </summary>
        private void m_vRemoveUnsavedResults()
        {
            // Iterates over a copy, so changes to the list during removal don't break the loop.
            foreach (MeasurementSeries objResult in m_cobjResults.ToArray())
            {
                // One failing result is reported without stopping the rest.
                try
                {
                    // Any stored "MV" element means the result was saved, and it stays.
                    if (ValdeFenAPI.GlobalAPI.ReadMSData(objResult.RootProject, objResult.ID).Elements("MV").Any())
                        continue;
                    m_vRemoveResult(objResult);
                    ValdeFenAPI.GlobalAPI.Notify_ProjectStructureChanged(this, "");
                }
                catch (ErrorException ex)
                {
                    ValdeFenAPI.GlobalAPI.Notify_Message(this, ex.SysMessage);
                }
                catch (Exception ex)
                {
                    ValdeFenAPI.GlobalAPI.Notify_Message(this, new SysMessage(MsgLevel.Restriction, MsgCategory.Undefined, MsgAccess.Developer, ResMessages.Undefined, ex));
                }
            }
            // Saved results are dropped from tracking too, so a later call (project close, then
            // dispose) does nothing.
            m_cobjResults.Clear();
        }

        /// <summary>
        /// The program's exit closes the project before its windows: the results that were never saved leave while it is open
        /// </summary>
        private void m_Handle_ProjectClosing(object objProject)
        {
            if (objProject == m_objMSDataSet.RootProject)
                m_vRemoveUnsavedResults();
        }

        /// <summary>
        /// The calculator closes: its results that were never saved leave
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Unsubscribed before the removal, so changes it makes don't come back to this
                // calculator.
                ValdeFenAPI.GlobalAPI.Event_ProjectClosing -= new Delegate_SelectedProject(m_Handle_ProjectClosing);
                m_objMSDataSet.Event_MSItemsChanged -= new Delegate_MSItemsChanged(m_Handle_MSItemsChanged);
                m_vRemoveUnsavedResults();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region IWorkingComponent

        public MSDataSet MSDataSet
        {
            get { return m_objMSDataSet; }
        }

        MSDataSet IWorkingComponent.WorkspaceDataSet
        {
            get { return m_objMSDataSet; }
        }

        public override Guid ComponentID
        {
            get { return m_nComponentID; }
        }

        public override Guid ContainerID
        {
            get { return m_nContainerID; }
        }

        public override MSDataSetComponents Type
        {
            get { return MSDataSetComponents.Calculator; }
        }

        public override string DefaultName
        {
            // Workspace "Main" with container "C1" gives "Main-(C1)(" followed by cmSyncCalc and
            // ")".
            get { return string.Format("{0}-({1})({2})", m_objMSDataSet.WorkSpace.Name, m_objMSDataSet.GetWCContainer(m_nContainerID).Name, ResWinComponents.cmSyncCalc); }
        }

        public override void SetTag(object tag)
        {
            // The host's tag holds the WorkspaceComponent that the drop handler updates.
            m_objHost.Tag = tag;
        }

        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.laVariables = new LabelControl();
            this.edtFormula = new TextEdit();
            this.btnCalculate = new SimpleButton();
            this.gcResult = new DevExpress.XtraGrid.GridControl();
            this.gvResult = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.SuspendLayout();
            // 
            // laVariables / edtFormula / btnCalculate
            // 
            this.laVariables.Location = new System.Drawing.Point(10, 10);
            this.laVariables.Size = new System.Drawing.Size(470, 18);
            this.edtFormula.Location = new System.Drawing.Point(10, 32);
            this.edtFormula.Size = new System.Drawing.Size(370, 20);
            this.btnCalculate.Location = new System.Drawing.Point(390, 30);
            this.btnCalculate.Size = new System.Drawing.Size(90, 25);
            this.btnCalculate.Text = ResWinComponents.btnCalcApply;
            this.btnCalculate.Click += new System.EventHandler(this.btnCalculate_Click);
            // 
            // gcResult
            // 
            this.gcResult.Location = new System.Drawing.Point(10, 62);
            this.gcResult.Size = new System.Drawing.Size(470, 228);
            this.gcResult.MainView = this.gvResult;
            this.gvResult.GridControl = this.gcResult;
            this.gvResult.OptionsBehavior.Editable = false;
            // 
            // CalcView
            // 
            this.AllowDrop = true;
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.laVariables, this.edtFormula, this.btnCalculate, this.gcResult });
            this.Name = "CalcView";
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.CalcView_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.CalcView_DragEnter);
            this.Size = new System.Drawing.Size(490, 300);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
