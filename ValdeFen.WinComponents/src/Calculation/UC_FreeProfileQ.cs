/*
 * A client control for editing a free profile made of height and flow-rate pairs. The pairs are
 * owned by a G_FreeProfileQ_NF geometry, on which a Q_FreeProfileQ_NF calculation is initialized;
 * both are exposed through IClientControl. Every change goes through the same path: first the
 * geometry is changed (add, remove, clear plus bulk import), then m_objTupleCollection is reloaded
 * from GetCollectionTable, and then UpdateTupleView rebinds the grid. The grid therefore shows a
 * snapshot and is never edited directly. Add and Change open a modal dialog holding a
 * FreeProfileQTuple control with this control as its host. Export copies the grid's bound table
 * into a new table, and the plot is built from the snapshot. In hydraulic-calculation mode (bIsHC)
 * the editing buttons are disabled, while export and plot stay available.
 */
#region Using directives

using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using ZedGraph;
using DevExpress.XtraEditors;

using LumenWorks;
using LumenWorks.Framework.IO.Csv;

using ValdeFen.Common;
using ValdeFen.Utilities.StandardCalculations;

using ValdeFen.WinComponents.Graphic;
using ValdeFen.WinComponents.BaseMenu;
using System.ComponentModel;

#endregion

namespace ValdeFen.WinComponents.Calculation
{
    /// <summary>
    /// m_objHost and m_IStdCalculations are assigned here but are not declared in this class, so
    /// they come from NF_ClientUC.
    /// </summary>
    public class UC_FreeProfileQ_NF : NF_ClientUC, IClientControl, IHostControl
    {
        #region Internal Class Member

        /// <summary>
        /// Set to false as the last step of the constructor's initialization.
        /// </summary>
        private bool m_bIsStartUp = true;
        private Q_FreeProfileQ_NF m_QMethod;
        private G_FreeProfileQ_NF m_objGeometry;
        /// <summary>
        /// Snapshot of the geometry's pairs that is bound to the grid. It is replaced with a new
        /// table after each geometry change, never edited in place.
        /// </summary>
        private DataTable m_objTupleCollection = null;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton btnPlotGraph;
        private DevExpress.XtraGrid.Columns.GridColumn Flowrate;
        private System.Windows.Forms.PictureBox picProfile;
        private DevExpress.XtraEditors.SimpleButton btnImportFreeProfileQTuple;
        private DevExpress.XtraEditors.SimpleButton btnExportFreeProfileQTuple;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private DevExpress.XtraEditors.SimpleButton btnChangeFreeProfileQTuple;
        private DevExpress.XtraEditors.SimpleButton btnRemoveFreeProfileQTuple;
        private DevExpress.XtraEditors.SimpleButton btnAddFreeProfileQTuple;
        /// <summary>
        /// This field's name hides Control.Height inside this class, which is why the
        /// IClientControl.Height property reads base.Height.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn Height;
        private DevExpress.XtraGrid.GridControl gcFreeProfileQ;
        private DevExpress.XtraGrid.Views.Grid.GridView gvFreeProfileQ;

        #endregion

        #region Interface Implementation

        /// <summary>
        /// The interface's Dispose calls m_Dispose. It is separate from the designer's
        /// Dispose(bool) override further down, which releases the components container.
        /// </summary>
        void IClientControl.Dispose()
        {
            this.m_Dispose();
        }
        /// <summary>
        /// Reloads the snapshot from the geometry and rebinds the grid, so changes made to the
        /// geometry from outside this control become visible.
        /// </summary>
        void IClientControl.RefreshParameters()
        {
    	    this.m_objTupleCollection = this.m_objGeometry.GetCollectionTable();
            this.UpdateTupleView();
        }

        /// <summary>
        /// Returns the Q_FreeProfileQ_NF instance that the constructor stored in the base-class
        /// field.
        /// </summary>
        IStdCalculations IClientControl.Calculation
        {
            get { return this.m_IStdCalculations; }
        }
        IStdProfiles IClientControl.Geometry
        {
            get { return this.m_objGeometry; }
        }


        int IClientControl.Width
        {
            get
            {
                return this.Width;
            }
        }


        /// <summary>
        /// base.Height is needed here because this.Height would resolve to the grid column field
        /// named Height, not to the control's pixel height.
        /// </summary>
        int IClientControl.Height
        {
            get { return base.Height; }
        }



        #endregion

        #region Constructor and Dispose

        /// <summary>
        /// InitializeComponent must run first, because the later steps bind and caption the grid it
        /// creates. The table assigned just below is replaced once the geometry has been cleared
        /// and read back.
        /// </summary>
        public UC_FreeProfileQ_NF(Object objHost, bool bIsHC)
            : base()
        {
            m_objHost = objHost;
            InitializeComponent();

            // store geometry
            m_objTupleCollection = G_FreeProfileQ_NF.CreateDefaultQTupleCollection();
            this.m_objGeometry = new G_FreeProfileQ_NF();
            this.m_QMethod = new Q_FreeProfileQ_NF();
            // The calculation is initialized with the same geometry instance that this control
            // edits and returns from IClientControl.Geometry.
            this.m_QMethod.Initialize(this.m_objGeometry);
            this.m_IStdCalculations = this.m_QMethod;
            // Starts from an empty profile, so the first snapshot loaded below has no pairs from
            // an earlier state.
            this.m_objGeometry.ClearProfile();
            this.m_objTupleCollection = this.m_objGeometry.GetCollectionTable();
            this.UpdateTupleView();
            
            // Looks up the two designer columns whose names and field names are Height and
            // Flowrate, and replaces their captions with resource texts.
            this.gvFreeProfileQ.Columns["Height"].Caption = ResWinComponents.cnHeight;
            this.gvFreeProfileQ.Columns["Flowrate"].Caption = ResWinComponents.cnQ;

            this.m_bIsStartUp = false;
            // The chained assignment gives all four editing buttons the same value, !bIsHC. In
            // hydraulic-calculation mode only plot and export stay enabled.
            this.btnAddFreeProfileQTuple.Enabled = this.btnChangeFreeProfileQTuple.Enabled =
                this.btnImportFreeProfileQTuple.Enabled = this.btnRemoveFreeProfileQTuple.Enabled = !bIsHC;
        }

        private void m_Dispose()
        {
           
        }
        #endregion
    
        #region Misc. Methods
        /// <summary>
        /// Adds one pair through the geometry's AddQ2Profile, then reloads the snapshot and rebinds
        /// the grid, in the same order as the other edit paths.
        /// </summary>
        public void AddDataTuple(double fHeight, double fQ)
        {
            this.m_objGeometry.AddQ2Profile(fHeight, fQ);
            this.m_objTupleCollection = this.m_objGeometry.GetCollectionTable();
            this.UpdateTupleView();
        }

        /// <summary>
        /// The method that handles the click event for the add button.
        /// </summary>
        /// <param name="sender">The invoking control.</param>
        /// <param name="e">A <see cref="EventArgs"/> instance.</param>
        private void btnAddFreeProfileQTuple_Click(object sender, System.EventArgs e)
        {
            DevExpress.XtraEditors.XtraForm dpTeq = new DevExpress.XtraEditors.XtraForm();
            dpTeq.Text = ResWinComponents.dpNewFreeProfileTuple;

            FreeProfileQTuple objFreeProfileQTuple = null;
            // NaN for both values is passed for a new pair, while the Change handler passes the
            // focused row's current height and flow rate.
            objFreeProfileQTuple = new FreeProfileQTuple(this, Config.Geometries.GT_Q_free_profile_table, double.NaN, double.NaN);

            dpTeq.Icon = BaseComp.Menu.GetApplicationIcon();
            dpTeq.ClientSize = new Size(objFreeProfileQTuple.Size.Width, objFreeProfileQTuple.Size.Height);
            dpTeq.Controls.Add(objFreeProfileQTuple);
            dpTeq.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            // ShowDialog blocks until the dialog closes. The form is disposed right after, so the
            // tuple control is disposed with it.
            dpTeq.ShowDialog();
            dpTeq.Dispose();
        }

        /// <summary>
        /// The method that handles the click event for the Change button.
        /// </summary>
        /// <param name="sender">The invoking control.</param>
        /// <param name="e">A <see cref="EventArgs"/> instance.</param>
        private void btnChangeFreeProfileQTuple_Click(object sender, System.EventArgs e)
        {
            // A negative handle means no data row is focused, and then nothing happens.
            if (this.gvFreeProfileQ.FocusedRowHandle >= 0)
            {
                // The unboxing casts need double values in both cells. A DBNull in either cell
                // throws InvalidCastException.
                double fHeight = (double)gvFreeProfileQ.GetDataRow(gvFreeProfileQ.FocusedRowHandle)["Height"];
                double fQ = (double)gvFreeProfileQ.GetDataRow(gvFreeProfileQ.FocusedRowHandle)["Flowrate"];
                DevExpress.XtraEditors.XtraForm dpTeq = new DevExpress.XtraEditors.XtraForm();
                dpTeq.Text = ResWinComponents.dpNewFreeProfileTuple;

                FreeProfileQTuple objFreeProfileQTuple = null;
                objFreeProfileQTuple = new FreeProfileQTuple(this, Config.Geometries.GT_Q_free_profile_table, fHeight, fQ);

                dpTeq.Icon = BaseComp.Menu.GetApplicationIcon();
                dpTeq.ClientSize = new Size(objFreeProfileQTuple.Size.Width, objFreeProfileQTuple.Size.Height);
                dpTeq.Controls.Add(objFreeProfileQTuple);
                dpTeq.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                dpTeq.ShowDialog();
                dpTeq.Dispose();
            }
        }

        /// <summary>
        /// The method that handles the click event for the remove button.
        /// </summary>
        /// <param name="sender">The invoking control.</param>
        /// <param name="e">A <see cref="EventArgs"/> instance.</param>
        private void btnRemoveFreeProfileQTuple_Click(object sender, System.EventArgs e)
        {
            if (this.gvFreeProfileQ.FocusedRowHandle >= 0)
            {
                double fHeight = (Double)gvFreeProfileQ.GetDataRow(gvFreeProfileQ.FocusedRowHandle)["Height"];
                // Rows with a height of zero or below are never removed. For example, a row at
                // height 0.0 stays in the profile whichever row is focused.
                if (fHeight <= 0)
                    return;

                // Removal is by height value, so the geometry decides which pair matches that
                // height.
                this.m_objGeometry.RemoveHeight(fHeight);
				this.m_objTupleCollection = this.m_objGeometry.GetCollectionTable();
     			this.UpdateTupleView();
            }
        }

        /// <summary>
        /// The method that handles the click event for the btnPlotGraph button.
        /// </summary>
        /// <param name="sender">The invoking control.</param>
        /// <param name="e">A <see cref="EventArgs"/> instance.</param>
        private void btnPlotGraph_Click(object sender, System.EventArgs e)
        {
            // Builds a modal, fixed-size window without minimize or maximize boxes, holding one
            // tab with the profile plot.
            XtraForm dpForm = new XtraForm();
            dpForm.Text = ResWinComponents.dpXYPlot;
            dpForm.FormBorderStyle = FormBorderStyle.FixedDialog;
            dpForm.MaximizeBox = false;
            dpForm.MinimizeBox = false;

            UC_MultiTabGraphs objMultiTabControl = new UC_MultiTabGraphs();

            DevExpress.XtraTab.XtraTabPage objTabPage = default(DevExpress.XtraTab.XtraTabPage);
            objTabPage = new DevExpress.XtraTab.XtraTabPage();
            objTabPage.Text = ResWinComponents.laProfilLabel;

            // The window's client area takes its size from the multi-tab control before that
            // control is added.
            dpForm.ClientSize = new System.Drawing.Size(objMultiTabControl.Width, objMultiTabControl.Size.Height);
            dpForm.Icon = BaseComp.Menu.GetApplicationIcon();

            // The plot is built from the current snapshot table, not read from the geometry again.
            objTabPage.Controls.Add(this.CreateProfilePlot());

            objMultiTabControl.AddTabPage(objTabPage);
            dpForm.Controls.Add(objMultiTabControl);

            dpForm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            // Replaces the title set when the form was created, so this text is the one shown.
            dpForm.Text = ResWinComponents.laFreeProfileVisualization;
            dpForm.ShowDialog();
            dpForm.Dispose();
        }

        /// <summary>
        /// The method that handles the click event for the btnImportFreeProfileQTuple button.
        /// </summary>
        /// <param name="sender">The invoking control.</param>
        /// <param name="e">A <see cref="EventArgs"/> instance.</param>
        private void btnImportFreeProfileQTuple_Click(object sender, System.EventArgs e)
		{
            try
            {
                string sFile = string.Empty;

                // If the data folder does not exist, SetAppDataPath is called and the path is read
                // again before it is used as the dialog's start directory.
                DirectoryInfo objDir = new DirectoryInfo(ApplStructure.ValdeFenAPI.GlobalAPI.AppSetting.AppDataPath);
                if (!objDir.Exists)
                {
                    BaseComp.SetAppDataPath();
                    objDir = new DirectoryInfo(ApplStructure.ValdeFenAPI.GlobalAPI.AppSetting.AppDataPath);
                }
                openFileDialog1.InitialDirectory = objDir.FullName;
                openFileDialog1.FileName = string.Empty;
                openFileDialog1.Filter = Config.ProfileFilter;

                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    sFile = openFileDialog1.FileName;
                }

                // Reset restores the dialog's default settings, so the next use starts without the
                // old file name or filter.
                openFileDialog1.Reset();

                // sFile stays empty when the dialog was cancelled, and then nothing is imported.
                if (sFile != string.Empty)
                {
                    // The first row is read as a header row, and fields are separated by
                    // semicolons.
                    using (CsvReader objCsv = new CsvReader(new StreamReader(sFile), true, ';'))
                    {
                        int nFieldCount = objCsv.FieldCount;

                        // Exactly two columns are required. Any other count throws ErrorException,
                        // which the first catch below reports, and the profile is left as it was.
                        if (nFieldCount != 2)
                        {
                            SysMessage objMessage = new SysMessage(MsgLevel.Warn, MsgCategory.ASCII_Data, MsgAccess.User, ResMessages.erWrongCSVFormat);
                            throw new ErrorException(objMessage);
                        }

                        // read new tuples
                        List<double[]> objTuples = new List<double[]>();
                        // All records are read into memory first. An exception while reading
                        // therefore leaves the geometry untouched, because it is cleared only
                        // after the whole file has been read.
                        while (objCsv.ReadNextRecord())
						{
                            List<double> val = new List<double>();
                            // Each record becomes a two-value array. Index 0 is passed as the
                            // height and index 1 as the flow rate to AddTuple2Profile.
                            for (int c = 0; c < nFieldCount; c++)
                                val.Add(Config.ToDouble(objCsv[c]));

                            objTuples.Add(val.ToArray());
                         }

                        // clear the profile
                        this.m_objGeometry.ClearProfile();

                        // add new tuples
                        foreach (double[] objTuple in objTuples)
                            this.m_objGeometry.AddTuple2Profile(objTuple[0], objTuple[1]);
                    
                        // update the view
                        this.m_objTupleCollection = this.m_objGeometry.GetCollectionTable();
                        // The snapshot is reloaded only after the bulk add, so the grid shows the
                        // imported pairs in one rebind.
                        this.UpdateTupleView();
                    }
                }

            }
            catch (ErrorException er)
            {
                // ErrorException already carries a prepared SysMessage, which is passed on
                // unchanged.
                ApplStructure.ValdeFenAPI.GlobalAPI.Notify_Message(this, er.SysMessage);
            }
            catch (Exception er)
            {
                // Any other exception is wrapped in a user-level warning that keeps the original
                // exception attached.
                ApplStructure.ValdeFenAPI.GlobalAPI.Notify_Message(this, new SysMessage(MsgLevel.Warn, MsgCategory.ASCII_Data, MsgAccess.User, er.Message, er));
            }
        }

        /// <summary>
        /// The method that handles the click event for the btnExportFreeProfileQTuple button.
        /// </summary>
        /// <param name="sender">The invoking control.</param>
        /// <param name="e">A <see cref="EventArgs"/> instance.</param>
        private void btnExportFreeProfileQTuple_Click(object sender, System.EventArgs e)
        {
            string sDefaultFileName = ResWinComponents.txFreeProfileHQFileName;

            // The export table is built from the grid's bound data, and the file name offered by
            // default comes from resources.
            ClientControlBase.vExportToCsv(this, GetExportTable(), sDefaultFileName);
        }
        #endregion

        #region Profile Plot Methods
        /// <summary>
        /// Returns the export table.
        /// </summary>
        private DataTable GetExportTable()
        {
            // Starts from the same default two-column table layout the constructor uses, and gives
            // it the localized captions.
            DataTable objExportTable = G_FreeProfileQ_NF.CreateDefaultQTupleCollection();
            objExportTable.Columns["Height"].Caption = string.Format("{0}", ResWinComponents.cnHeight);
            objExportTable.Columns["Flowrate"].Caption = string.Format("{0}", ResWinComponents.cnQ);

            // Reads from the grid's data source rather than from the geometry. When nothing is
            // bound, an empty table with both columns is returned.
            DataTable objTable = this.gcFreeProfileQ.DataSource as DataTable;
            if (objTable != null)
            {
                DataRow objRow = null;
                foreach (DataRow objControlRow in objTable.Rows)
                {
                    objRow = objExportTable.NewRow();
                    objRow["Height"] = objControlRow["Height"];
                    objRow["Flowrate"] = objControlRow["Flowrate"];

                    objExportTable.Rows.Add(objRow);
                }
            }
            return objExportTable;
        }

        /// <summary>
        /// Updates the tuple view.
        /// </summary>
        private void UpdateTupleView()
        {
            // Binding the new table object is what makes the grid show the reloaded pairs.
            // Invalidate repaints it.
            this.gcFreeProfileQ.DataSource = this.m_objTupleCollection;
            this.gcFreeProfileQ.Invalidate();
        }

        /// <summary>
        /// Creates the profile plot.
        /// </summary>
        private XYPlot CreateProfilePlot()
        {
            // The columns are named by the localized captions, with flow rate added first and
            // height second. XYPlot receives them in this order.
            DataTable objDt = new DataTable();
            objDt.Columns.Add(ResWinComponents.cnQ, typeof(double));
            objDt.Columns.Add(ResWinComponents.cnHeight, typeof(double));

            for (int i = 0; i < this.m_objTupleCollection.Rows.Count; i++)
            {
                DataRow objRow = objDt.NewRow();
                // Height is copied as stored, while flow rate is unboxed to double. A DBNull flow
                // rate throws InvalidCastException.
                objRow[ResWinComponents.cnHeight] = this.m_objTupleCollection.Rows[i]["Height"];
                objRow[ResWinComponents.cnQ] = (double)this.m_objTupleCollection.Rows[i]["Flowrate"];

                objDt.Rows.Add(objRow);
            }

            XYPlot objXYPlot = new XYPlot(null, objDt);
            this.CommonGraphSettings(objXYPlot.XYGraph);
            objXYPlot.Dock = DockStyle.Fill;

            return objXYPlot;
        }

        /// <summary>
        /// Commons the graph settings.
        /// </summary>
        /// <param name="objGraphControl">The object graph control.</param>
        private void CommonGraphSettings(ZedGraph.ZedGraphControl objGraphControl)
        {
            try
            {
                // With no curve in the pane, this index throws before any setting is applied, and
                // the catch leaves the graph at its defaults.
                Color vClr = objGraphControl.GraphPane.CurveList[0].Color;

                objGraphControl.GraphPane.YAxis.Title.IsVisible = true;
                objGraphControl.GraphPane.XAxis.Title.IsVisible = true;
                objGraphControl.IsShowHScrollBar = false;
                objGraphControl.IsShowVScrollBar = false;


                objGraphControl.GraphPane.Legend.IsVisible = false;
                objGraphControl.GraphPane.YAxis.Title.FontSpec.Family = Config.GraphFontFamily;
                objGraphControl.GraphPane.XAxis.Title.FontSpec.Family = Config.GraphFontFamily;
                // Titles and scales use two points above Config.GraphFontSize. For example, a size
                // of 8 gives 10.
                objGraphControl.GraphPane.YAxis.Title.FontSpec.Size = Config.GraphFontSize + 2;
                objGraphControl.GraphPane.XAxis.Title.FontSpec.Size = Config.GraphFontSize + 2;
                objGraphControl.GraphPane.YAxis.Scale.FontSpec.Family = Config.GraphFontFamily;
                objGraphControl.GraphPane.XAxis.Scale.FontSpec.Family = Config.GraphFontFamily;
                objGraphControl.GraphPane.YAxis.Scale.FontSpec.Size = Config.GraphFontSize + 2;
                objGraphControl.GraphPane.XAxis.Scale.FontSpec.Size = Config.GraphFontSize + 2;
                // Scale labels stay black, while the axis titles below take the color of the first
                // curve.
                objGraphControl.GraphPane.YAxis.Scale.FontSpec.FontColor = Color.Black;
                objGraphControl.GraphPane.XAxis.Scale.FontSpec.FontColor = Color.Black;
                objGraphControl.GraphPane.YAxis.Title.FontSpec.FontColor = vClr;
                objGraphControl.GraphPane.XAxis.Title.FontSpec.FontColor = vClr;

            }
            catch
            {
                return;
            }
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases only the designer container. The interface's Dispose is a separate path.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_FreeProfileQ_NF));
            this.btnPlotGraph = new DevExpress.XtraEditors.SimpleButton();
            this.Flowrate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.picProfile = new System.Windows.Forms.PictureBox();
            this.btnImportFreeProfileQTuple = new DevExpress.XtraEditors.SimpleButton();
            this.btnExportFreeProfileQTuple = new DevExpress.XtraEditors.SimpleButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.btnChangeFreeProfileQTuple = new DevExpress.XtraEditors.SimpleButton();
            this.btnRemoveFreeProfileQTuple = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddFreeProfileQTuple = new DevExpress.XtraEditors.SimpleButton();
            this.Height = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcFreeProfileQ = new DevExpress.XtraGrid.GridControl();
            this.gvFreeProfileQ = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.picProfile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcFreeProfileQ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFreeProfileQ)).BeginInit();
            this.SuspendLayout();
            // 
            // btnPlotGraph
            // 
            resources.ApplyResources(this.btnPlotGraph, "btnPlotGraph");
            this.btnPlotGraph.Name = "btnPlotGraph";
            this.btnPlotGraph.Click += new System.EventHandler(this.btnPlotGraph_Click);
            // 
            // Flowrate
            // 
            resources.ApplyResources(this.Flowrate, "Flowrate");
            this.Flowrate.FieldName = "Flowrate";
            this.Flowrate.Name = "Flowrate";
            this.Flowrate.OptionsColumn.AllowEdit = false;
            // 
            // picProfile
            // 
            resources.ApplyResources(this.picProfile, "picProfile");
            this.picProfile.Name = "picProfile";
            this.picProfile.TabStop = false;
            // 
            // btnImportFreeProfileQTuple
            // 
            resources.ApplyResources(this.btnImportFreeProfileQTuple, "btnImportFreeProfileQTuple");
            this.btnImportFreeProfileQTuple.Name = "btnImportFreeProfileQTuple";
            this.btnImportFreeProfileQTuple.Click += new System.EventHandler(this.btnImportFreeProfileQTuple_Click);
            // 
            // btnExportFreeProfileQTuple
            // 
            resources.ApplyResources(this.btnExportFreeProfileQTuple, "btnExportFreeProfileQTuple");
            this.btnExportFreeProfileQTuple.Name = "btnExportFreeProfileQTuple";
            this.btnExportFreeProfileQTuple.Click += new System.EventHandler(this.btnExportFreeProfileQTuple_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // btnChangeFreeProfileQTuple
            // 
            resources.ApplyResources(this.btnChangeFreeProfileQTuple, "btnChangeFreeProfileQTuple");
            this.btnChangeFreeProfileQTuple.Name = "btnChangeFreeProfileQTuple";
            this.btnChangeFreeProfileQTuple.Click += new System.EventHandler(this.btnChangeFreeProfileQTuple_Click);
            // 
            // btnRemoveFreeProfileQTuple
            // 
            resources.ApplyResources(this.btnRemoveFreeProfileQTuple, "btnRemoveFreeProfileQTuple");
            this.btnRemoveFreeProfileQTuple.Name = "btnRemoveFreeProfileQTuple";
            this.btnRemoveFreeProfileQTuple.Click += new System.EventHandler(this.btnRemoveFreeProfileQTuple_Click);
            // 
            // btnAddFreeProfileQTuple
            // 
            resources.ApplyResources(this.btnAddFreeProfileQTuple, "btnAddFreeProfileQTuple");
            this.btnAddFreeProfileQTuple.Name = "btnAddFreeProfileQTuple";
            this.btnAddFreeProfileQTuple.Click += new System.EventHandler(this.btnAddFreeProfileQTuple_Click);
            // 
            // Height
            // 
            resources.ApplyResources(this.Height, "Height");
            this.Height.FieldName = "Height";
            this.Height.Name = "Height";
            this.Height.OptionsColumn.AllowEdit = false;
            // 
            // gcFreeProfileQ
            // 
            resources.ApplyResources(this.gcFreeProfileQ, "gcFreeProfileQ");
            this.gcFreeProfileQ.MainView = this.gvFreeProfileQ;
            this.gcFreeProfileQ.Name = "gcFreeProfileQ";
            this.gcFreeProfileQ.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvFreeProfileQ});
            // 
            // gvFreeProfileQ
            // 
            this.gvFreeProfileQ.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.Height,
            this.Flowrate});
            this.gvFreeProfileQ.GridControl = this.gcFreeProfileQ;
            this.gvFreeProfileQ.Name = "gvFreeProfileQ";
            this.gvFreeProfileQ.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvFreeProfileQ.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvFreeProfileQ.OptionsCustomization.AllowColumnMoving = false;
            this.gvFreeProfileQ.OptionsCustomization.AllowFilter = false;
            this.gvFreeProfileQ.OptionsCustomization.AllowGroup = false;
            this.gvFreeProfileQ.OptionsCustomization.AllowQuickHideColumns = false;
            this.gvFreeProfileQ.OptionsCustomization.AllowRowSizing = true;
            this.gvFreeProfileQ.OptionsDetail.ShowDetailTabs = false;
            this.gvFreeProfileQ.OptionsFilter.AllowFilterEditor = false;
            this.gvFreeProfileQ.OptionsMenu.EnableColumnMenu = false;
            this.gvFreeProfileQ.OptionsMenu.EnableFooterMenu = false;
            this.gvFreeProfileQ.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvFreeProfileQ.OptionsView.ShowGroupPanel = false;
            // 
            // UC_FreeProfileQ_NF
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnPlotGraph);
            this.Controls.Add(this.picProfile);
            this.Controls.Add(this.btnImportFreeProfileQTuple);
            this.Controls.Add(this.btnExportFreeProfileQTuple);
            this.Controls.Add(this.btnChangeFreeProfileQTuple);
            this.Controls.Add(this.btnRemoveFreeProfileQTuple);
            this.Controls.Add(this.btnAddFreeProfileQTuple);
            this.Controls.Add(this.gcFreeProfileQ);
            this.Name = "UC_FreeProfileQ_NF";
            ((System.ComponentModel.ISupportInitialize)(this.picProfile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcFreeProfileQ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFreeProfileQ)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
