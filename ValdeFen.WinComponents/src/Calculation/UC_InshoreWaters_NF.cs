/*
 * Lets the user edit a cross-section as a list of points (horizontal distance, depth, weight) that
 * live inside the geometry object. Every edit follows the same path. The control fetches the
 * geometry's collection table and changes it. SetTuples then writes all rows back into the
 * geometry's XML configuration and reinitialises the geometry from it. Finally the grid is rebound
 * and the host is told a parameter changed. The grid is read-only: points come in through a tuple
 * dialog given this control, and leave through the remove button. In HC mode both buttons are
 * disabled.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraEditors;
using ValdeFen.Common;
using ValdeFen.Utilities.StandardCalculations;
using ValdeFen.WinComponents.Graphic;

namespace ValdeFen.WinComponents.Calculation
{
	/// <summary>
	/// Geometry control of inshore waters: the cross-section measured at points (horizontal distance, depth)
	/// </summary>
	public class UC_InshoreWaters_NF : NF_ClientUC, IClientControl, IHostControl
	{
		#region Member
		private Q_InshoreWaters_NF m_QMethod;
		private G_InshoreWaters_NF m_objGeometry;
		/// <summary>
		/// Table currently bound to the grid; the remove handler bounds-checks against it and the
		/// plot handler reads its rows.
		/// </summary>
		private DataTable m_objTupleCollection;

		private DevExpress.XtraGrid.GridControl gcInshoreWaters;
		private DevExpress.XtraGrid.Views.Grid.GridView gvInshoreWaters;
		private SimpleButton btnAddTuple;
		private SimpleButton btnRemoveTuple;
		private SimpleButton btnPlotGraph;
		#endregion

		public UC_InshoreWaters_NF(object objHost, bool bIsHC)
		{
			m_objHost = objHost;
			InitializeComponent();

			// The geometry must exist before the calculation is initialised with it, and the grid
			// columns must exist (InitializeComponent) before UpdateTupleView touches them.
			m_objGeometry = new G_InshoreWaters_NF();
			m_QMethod = new Q_InshoreWaters_NF();
			((IStdCalculations)m_QMethod).Initialize(m_objGeometry);
			m_IStdCalculations = m_QMethod;
			UpdateTupleView();

			btnAddTuple.Enabled = btnRemoveTuple.Enabled = !bIsHC;
		}

		#region Tuples
		/// <summary>
		/// Adds a point (horizontal distance, depth) to the cross-section; a point at the same distance is replaced (changed)
		/// </summary>
		public void AddDataTuple(double fDistance, double fDepth)
		{
			// Rows are matched on HDistance, so adding 2.5 where a point at 2.5 already exists
			// first deletes the old row. The filter is formatted with the invariant culture so the
			// number reads "2.5" in the select expression even under a comma-decimal culture.
			DataTable dtPoints = m_objGeometry.GetCollectionTable();
			foreach (DataRow objRow in dtPoints.Select(string.Format(System.Globalization.CultureInfo.InvariantCulture, "HDistance = {0}", fDistance)))
				dtPoints.Rows.Remove(objRow);
			// The index is the row count after the removal, and the weight is always 1.0. The four
			// values are placed by column position.
			dtPoints.Rows.Add(dtPoints.Rows.Count, fDistance, fDepth, 1.0);
			SetTuples(dtPoints);
		}

		/// <summary>
		/// Rebuilds the geometry's whole point list from the given table, so the table must hold
		/// every point, not just the changed one. The casts require the three columns to hold
		/// doubles.
		/// </summary>
		private void SetTuples(DataTable dtPoints)
		{
			XElement xConfig = ((IStdProfiles)m_objGeometry).GetCurrentXMLConfig();
			XElement xValues = xConfig.Element("Geometry").Element("Values");
			// XElement.RemoveAll drops both child elements and attributes of Values before the
			// rows are re-added as "Add" elements.
			xValues.RemoveAll();
			foreach (DataRow objRow in dtPoints.Rows)
				xValues.Add(new XElement("Add",
					new XAttribute("HDistance", Config.ToMeasurementValueString((double)objRow["HDistance"])),
					new XAttribute("Depth", Config.ToMeasurementValueString((double)objRow["Depth"])),
					new XAttribute("Weight", Config.ToMeasurementValueString((double)objRow["Weight"]))));
			((IStdProfiles)m_objGeometry).Initialize(xConfig);
			UpdateTupleView();
			if (m_objHost != null)
				((IHostControl)m_objHost).OnParameterChanged();
		}

		private void UpdateTupleView()
		{
			// Takes a fresh table from the geometry on each call, and relies on it having columns
			// named Index, Weight, HDistance and Depth.
			m_objTupleCollection = m_objGeometry.GetCollectionTable();
			gcInshoreWaters.DataSource = m_objTupleCollection;
			gvInshoreWaters.Columns["Index"].Visible = gvInshoreWaters.Columns["Weight"].Visible = false;
			gvInshoreWaters.Columns["HDistance"].Caption = ResWinComponents.cnHDistance;
			gvInshoreWaters.Columns["Depth"].Caption = ResWinComponents.cnDepth;
		}

		/// <summary>
		/// Opens the tuple dialog modally. It is disposed explicitly because a form shown with
		/// ShowDialog is not disposed when it closes.
		/// </summary>
		private void ShowTupleDialog(double fDistance, double fDepth)
		{
			XtraForm frmTuple = new XtraForm();
			frmTuple.Text = ResWinComponents.dpNewFreeProfileTuple;
			FreeProfileTuple objTuple = new FreeProfileTuple(this, Config.Geometries.InshoreWaters_NonForm, fDistance, fDepth);
			frmTuple.ClientSize = objTuple.Size;
			frmTuple.Controls.Add(objTuple);
			frmTuple.StartPosition = FormStartPosition.CenterScreen;
			frmTuple.ShowDialog();
			frmTuple.Dispose();
		}

		private void btnAddTuple_Click(object sender, EventArgs e)
		{
			// NaN for both values marks a new point with no preset distance or depth.
			ShowTupleDialog(double.NaN, double.NaN);
		}

		private void btnRemoveTuple_Click(object sender, EventArgs e)
		{
			// Converts the focused view row to a data-source row; the result is negative when no
			// row is focused, and nothing is removed then.
			int nRow = gvInshoreWaters.GetDataSourceRowIndex(gvInshoreWaters.FocusedRowHandle);
			if (nRow >= 0 && nRow < m_objTupleCollection.Rows.Count)
			{
				// The row index comes from the bound table but is removed from a freshly fetched
				// one, so both tables must list the points in the same order.
				DataTable dtPoints = m_objGeometry.GetCollectionTable();
				dtPoints.Rows.RemoveAt(nRow);
				SetTuples(dtPoints);
			}
		}

		private void btnPlotGraph_Click(object sender, EventArgs e)
		{
			// Copies only distance and depth into a table whose column names are the localised
			// captions; an empty point list opens no window.
			DataTable dtPlot = new DataTable();
			dtPlot.Columns.Add(ResWinComponents.cnHDistance, typeof(double));
			dtPlot.Columns.Add(ResWinComponents.cnDepth, typeof(double));
			foreach (DataRow objRow in m_objTupleCollection.Rows)
				dtPlot.Rows.Add(objRow["HDistance"], objRow["Depth"]);
			if (dtPlot.Rows.Count == 0)
				return;

			XtraForm frmPlot = new XtraForm();
			frmPlot.Text = ResWinComponents.dpXYPlot;
			// The graph receives the inverse of IsReferenceLeft.
			UC_InshoreWatersGraph objGraph = new UC_InshoreWatersGraph(this, dtPlot, !m_objGeometry.IsReferenceLeft);
			objGraph.Dock = DockStyle.Fill;
			frmPlot.ClientSize = new Size(600, 400);
			frmPlot.Controls.Add(objGraph);
			frmPlot.StartPosition = FormStartPosition.CenterScreen;
			frmPlot.ShowDialog();
			frmPlot.Dispose();
		}
		#endregion

		#region IClientControl
		void IClientControl.RefreshParameters()
		{
			// Rebinds the grid to the geometry's current points after the host changed the
			// geometry.
			UpdateTupleView();
		}

		IStdProfiles IClientControl.Geometry
		{
			get { return m_objGeometry; }
		}

		IStdCalculations IClientControl.Calculation
		{
			get { return m_IStdCalculations; }
		}
		#endregion

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.gcInshoreWaters = new DevExpress.XtraGrid.GridControl();
			this.gvInshoreWaters = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.btnAddTuple = new SimpleButton();
			this.btnRemoveTuple = new SimpleButton();
			this.btnPlotGraph = new SimpleButton();
			this.SuspendLayout();
			this.gcInshoreWaters.Location = new Point(3, 3);
			this.gcInshoreWaters.Size = new Size(250, 230);
			this.gcInshoreWaters.MainView = this.gvInshoreWaters;
			this.gvInshoreWaters.GridControl = this.gcInshoreWaters;
			this.gvInshoreWaters.OptionsBehavior.Editable = false;
			this.btnAddTuple.Location = new Point(260, 3);
			this.btnRemoveTuple.Location = new Point(260, 32);
			this.btnPlotGraph.Location = new Point(260, 61);
			this.btnAddTuple.Size = this.btnRemoveTuple.Size = this.btnPlotGraph.Size = new Size(90, 23);
			this.btnAddTuple.Text = ResWinComponents.btnAdd;
			this.btnRemoveTuple.Text = ResWinComponents.btnDelete;
			this.btnPlotGraph.Text = ResWinComponents.capGraph;
			this.btnAddTuple.Click += new EventHandler(this.btnAddTuple_Click);
			this.btnRemoveTuple.Click += new EventHandler(this.btnRemoveTuple_Click);
			this.btnPlotGraph.Click += new EventHandler(this.btnPlotGraph_Click);
			this.Controls.Add(this.gcInshoreWaters);
			this.Controls.Add(this.btnAddTuple);
			this.Controls.Add(this.btnRemoveTuple);
			this.Controls.Add(this.btnPlotGraph);
			this.Name = "UC_InshoreWaters_NF";
			this.Size = new Size(355, 236);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
