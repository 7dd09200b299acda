/*
 * Loads an interval statistic saved as XML under the measurement point's folder into a DataTable
 * and shows it in a read-only grid. The constructor first builds the grid, then picks the period
 * subfolder and reads the column names, then each row. ExportData passes the same table to the
 * Excel or CSV export, titled with DefaultName.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using ValdeFen.ApplStructure;
using ValdeFen.Common;

namespace ValdeFen.WinComponents.WorkCompStatistic
{
    /// <summary>
    /// Shows an interval statistic that the statistic view saved at a measurement point (project tree, IntervalStatistic)
    /// </summary>
    public class IntervalStatisticView : BaseWorkingComponent
    {
        #region members

        private IntervalStatistic m_objStatistic;
        private MeasurementPoint m_objMP;
        private DataTable m_objTable;

        private DevExpress.XtraGrid.GridControl gcIntervalStatistic;
        private DevExpress.XtraGrid.Views.Grid.GridView gvIntervalStatistic;

        #endregion

        #region construction

        /// <summary>
        /// Reads the saved table (columns, then one row per interval) from the folder of its period
        /// </summary>
        public IntervalStatisticView(object host, Guid nCompID, IntervalStatistic objStatistic, MeasurementPoint objMP)
        {
            m_objStatistic = objStatistic;
            m_objMP = objMP;

            // The grid is created here, so this must run before the DataSource is set at the end
            // of the constructor.
            InitializeComponent();

            // Any period other than Hour or Day is read from the "Month" folder.
            string szPeriod = objStatistic.Period == Config.StatisticPeriods.Hour ? "Hour" : objStatistic.Period == Config.StatisticPeriods.Day ? "Day" : "Month";
            XElement xData = XElement.Load(Path.Combine(objMP.ISFolder, szPeriod, objStatistic.FileName));

            m_objTable = new DataTable();
            foreach (XElement xName in xData.Element("ColumnNames").Elements("Value"))
                m_objTable.Columns.Add(xName.Value);
            foreach (XElement xRow in xData.Element("Values").Elements("Value"))
            {
                DataRow objRow = m_objTable.NewRow();
                foreach (XAttribute xValue in xRow.Attributes())
                    objRow[int.Parse(xValue.Name.LocalName.Substring("Value".Length))] = xValue.Value;
                m_objTable.Rows.Add(objRow);
            }
            gcIntervalStatistic.DataSource = m_objTable;
        }

        #endregion

        #region public

        public override string DefaultName
        {
            get { return string.Format("{0}-({1})({2})", m_objMP.Name, m_objStatistic.FileName, ResWinComponents.laIntervalStatistic); }
        }

        /// <summary>
        /// Exports the table to Excel or CSV
        /// </summary>
        public override void ExportData(Config.ExportFormat nFormat, DateTime start, DateTime stop)
        {
            // Any other format exports nothing.
            if (nFormat == Config.ExportFormat.clExportToExcel)
                ClientControlBase.vExportToExcel(this, m_objTable, DefaultName, null);
            else if (nFormat == Config.ExportFormat.clExportToCSV)
                ClientControlBase.vExportToCsv(this, m_objTable, DefaultName);
        }

        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.gcIntervalStatistic = new DevExpress.XtraGrid.GridControl();
            this.gvIntervalStatistic = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.SuspendLayout();
            // 
            // gcIntervalStatistic
            // 
            this.gcIntervalStatistic.Dock = DockStyle.Fill;
            this.gcIntervalStatistic.MainView = this.gvIntervalStatistic;
            this.gvIntervalStatistic.GridControl = this.gcIntervalStatistic;
            this.gvIntervalStatistic.OptionsBehavior.Editable = false;
            // 
            // IntervalStatisticView
            // 
            this.Controls.Add(this.gcIntervalStatistic);
            this.Name = "IntervalStatisticView";
            this.Size = new System.Drawing.Size(600, 300);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
