/*
 * Keeps the measured tuples of an examination certificate in two tables, one before and one after
 * the calibration, in base units. The grid shows only the table chosen by CurTableType. UpdateView
 * rebuilds it as a converted text copy with the deviation in percent, so every change made here is
 * followed by UpdateView. Add and Change open a modal UC_ECAddTuple dialog that gets this control
 * with the tuple and its row index, and Delete removes the focused row. The XML methods write the
 * two tables out and read them back.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraEditors;
using ValdeFen.ApplStructure;
using ValdeFen.Common;

namespace ValdeFen.WinComponents.Calculation
{
	/// <summary>
	/// Data entry of an examination certificate: the measured tuples (level, target flow rate, actual flow rate)
	/// before and after the calibration
	/// </summary>
	public class UC_ECDataEntry : XtraUserControl
	{
		public enum TableType { BeforeCal, AfterCal }

		private TableType m_nTableType = TableType.BeforeCal;
		/// <summary>
		/// Both tables share the column order Level, Qtarget, Qactual, which the code reads by
		/// index 0, 1 and 2.
		/// </summary>
		private DataTable m_dtBefore = NewTable(), m_dtAfter = NewTable();
		private DevExpress.XtraGrid.GridControl gcData;
		private DevExpress.XtraGrid.Views.Grid.GridView gvData;
		private SimpleButton btnAdd, btnChange, btnDelete;

		public UC_ECDataEntry()
		{
			gcData = new DevExpress.XtraGrid.GridControl { Location = new Point(3, 3), Size = new Size(420, 200), Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom };
			gvData = new DevExpress.XtraGrid.Views.Grid.GridView { GridControl = gcData };
			// The grid cannot be edited; tuples change only through the dialog or AddDataTuple.
			gvData.OptionsBehavior.Editable = false;
			gcData.MainView = gvData;
			btnAdd = new SimpleButton { Location = new Point(430, 3), Size = new Size(90, 23), Text = ResWinComponents.btnAdd, Anchor = AnchorStyles.Top | AnchorStyles.Right };
			btnChange = new SimpleButton { Location = new Point(430, 32), Size = new Size(90, 23), Text = ResWinComponents.btnOverWrite, Anchor = AnchorStyles.Top | AnchorStyles.Right };
			btnDelete = new SimpleButton { Location = new Point(430, 61), Size = new Size(90, 23), Text = ResWinComponents.btnDelete, Anchor = AnchorStyles.Top | AnchorStyles.Right };
			// NaN values and row -1 ask the dialog for a new tuple.
			btnAdd.Click += (s, e) => ShowTupleDialog(double.NaN, double.NaN, double.NaN, -1);
			btnChange.Click += btnChange_Click;
			btnDelete.Click += btnDelete_Click;
			Size = new Size(525, 210);
			Controls.AddRange(new Control[] { gcData, btnAdd, btnChange, btnDelete });
			Dock = DockStyle.Fill;
			// The unit names are set before the first UpdateView, which looks them up by display
			// name.
			FlowrateUnit = "l/s";
			LevelUnit = "m";
			UpdateView();
		}

		#region Properties
		public TableType CurTableType
		{
			get { return m_nTableType; }
			set { m_nTableType = value; UpdateView(); }
		}

		/// <summary>
		/// The raw tables are handed out as they are; a change made through them shows in the grid
		/// only after the next UpdateView.
		/// </summary>
		public DataTable BeforeCalTable { get { return m_dtBefore; } }
		public DataTable AfterCalTable { get { return m_dtAfter; } }
		public DataTable BeforeCalVisualTable { get { return VisualTable(m_dtBefore); } }
		public DataTable AfterCalVisualTable { get { return VisualTable(m_dtAfter); } }

		/// <summary>Display units (unit names) of the flow rates and the levels</summary>
		public string FlowrateUnit { get; set; }
		public string LevelUnit { get; set; }
		#endregion

		#region Tuples
		/// <summary>
		/// Adds a tuple (base units) to the active table, or replaces the tuple nRowID
		/// </summary>
		public void AddDataTuple(double fLevel, double fQtarget, double fQactual, int nRowID)
		{
			DataTable dtActive = m_nTableType == TableType.AfterCal ? m_dtAfter : m_dtBefore;
			// An index inside the table replaces that row and anything else appends: with three
			// rows, 1 overwrites the second row, while -1 or 3 adds a fourth.
			if (nRowID >= 0 && nRowID < dtActive.Rows.Count)
				dtActive.Rows[nRowID].ItemArray = new object[] { fLevel, fQtarget, fQactual };
			else
				dtActive.Rows.Add(fLevel, fQtarget, fQactual);
			UpdateView();
		}

		private void ShowTupleDialog(double fLevel, double fQtarget, double fQactual, int nRowID)
		{
			XtraForm frmTuple = new XtraForm { Text = ResWinComponents.dpAddNewValue, StartPosition = FormStartPosition.CenterScreen };
			UC_ECAddTuple objTuple = new UC_ECAddTuple(this, fLevel, fQtarget, fQactual, nRowID, Unit(FlowrateUnit), Unit(LevelUnit));
			frmTuple.ClientSize = objTuple.Size;
			frmTuple.Controls.Add(objTuple);
			frmTuple.ShowDialog();
			frmTuple.Dispose();
		}

		private void btnChange_Click(object sender, EventArgs e)
		{
			DataTable dtActive = m_nTableType == TableType.AfterCal ? m_dtAfter : m_dtBefore;
			// The visual table has one row per raw row in the same order, so the data source index
			// of the focused grid row is also the raw row index; with no focused row it is
			// negative and nothing happens.
			int nRow = gvData.GetDataSourceRowIndex(gvData.FocusedRowHandle);
			if (nRow >= 0 && nRow < dtActive.Rows.Count)
				ShowTupleDialog((double)dtActive.Rows[nRow][0], (double)dtActive.Rows[nRow][1], (double)dtActive.Rows[nRow][2], nRow);
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			DataTable dtActive = m_nTableType == TableType.AfterCal ? m_dtAfter : m_dtBefore;
			int nRow = gvData.GetDataSourceRowIndex(gvData.FocusedRowHandle);
			if (nRow >= 0 && nRow < dtActive.Rows.Count)
				dtActive.Rows.RemoveAt(nRow);
			UpdateView();
		}

		private void UpdateView()
		{
			// A new table is built on each call; the grid never holds the raw table.
			gcData.DataSource = VisualTable(m_nTableType == TableType.AfterCal ? m_dtAfter : m_dtBefore);
		}

		private static DataTable NewTable()
		{
			DataTable dtTable = new DataTable();
			dtTable.Columns.Add("Level", typeof(double));
			dtTable.Columns.Add("Qtarget", typeof(double));
			dtTable.Columns.Add("Qactual", typeof(double));
			return dtTable;
		}

		private static NUnit Unit(string szName)
		{
			return new NUnit(ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName(szName).CurrentConfigurationAsXML());
		}

		/// <summary>
		/// The tuples in the display units with the deviation of the actual flow rate from the target [%]
		/// </summary>
		private DataTable VisualTable(DataTable dtValues)
		{
			// One NUnit per unit is reused, with its BaseValue set for each value to read the
			// DisplayValue.
			NUnit objLevel = Unit(LevelUnit), objQ = Unit(FlowrateUnit);
			DataTable dtVisual = new DataTable();
			dtVisual.Columns.Add(string.Format("{0} [{1}]", ResWinComponents.cnLevel, objLevel.DisplayUnit));
			dtVisual.Columns.Add(string.Format("{0} [{1}]", ResWinComponents.cnQtarget, objQ.DisplayUnit));
			dtVisual.Columns.Add(string.Format("{0} [{1}]", ResWinComponents.cnQactual, objQ.DisplayUnit));
			dtVisual.Columns.Add("Δ [%]");
			foreach (DataRow objRow in dtValues.Rows)
			{
				objLevel.BaseValue = (double)objRow[0];
				string szLevel = objLevel.DisplayValue.ToString(Config.IDP(3));
				objQ.BaseValue = (double)objRow[1];
				string szTarget = objQ.DisplayValue.ToString(Config.IDP(3));
				objQ.BaseValue = (double)objRow[2];
				// The deviation uses the base values: target 10 and actual 10.5 give (10.5 - 10) /
				// 10 * 100 = 5, and a target of 0 gives 0 instead of a division by zero.
				dtVisual.Rows.Add(szLevel, szTarget, objQ.DisplayValue.ToString(Config.IDP(3)),
					((double)objRow[1] == 0 ? 0 : ((double)objRow[2] - (double)objRow[1]) / (double)objRow[1] * 100).ToString(Config.IDP(2)));
			}
			return dtVisual;
		}
		#endregion

		#region XML
		public XElement GetDataBefore() { return ToXML("BeforeCalTable", m_dtBefore); }
		public XElement GetDataAfter() { return ToXML("AfterCalTable", m_dtAfter); }
		public void SetDataBefore(XElement xTable) { FromXML(xTable, m_dtBefore); }
		public void SetDataAfter(XElement xTable) { FromXML(xTable, m_dtAfter); }

		/// <summary>
		/// Writes one Row element per tuple, each value as an attribute through
		/// Config.ToMeasurementValueString.
		/// </summary>
		private static XElement ToXML(string szName, DataTable dtValues)
		{
			return new XElement(szName, dtValues.Rows.Cast<DataRow>().Select(r => new XElement("Row",
				new XAttribute("Level", Config.ToMeasurementValueString((double)r[0])),
				new XAttribute("Qtarget", Config.ToMeasurementValueString((double)r[1])),
				new XAttribute("Qactual", Config.ToMeasurementValueString((double)r[2])))));
		}

		private void FromXML(XElement xTable, DataTable dtValues)
		{
			// The table is cleared first, so loading replaces the tuples rather than adding to
			// them.
			dtValues.Rows.Clear();
			foreach (XElement xRow in xTable.Elements("Row"))
				dtValues.Rows.Add(Config.GetDoubleXMLProperty(xRow, "Level"), Config.GetDoubleXMLProperty(xRow, "Qtarget"), Config.GetDoubleXMLProperty(xRow, "Qactual"));
			UpdateView();
		}
		#endregion
	}
}
