/*
 * Exports measurement series to a delimited text file as a BackgroundWorker job. The constructor
 * takes the target file, the series and the format, BeginExport and EndExport bound the time span,
 * and DoExport runs on the worker thread. DoExport first gathers each series' values into rows
 * keyed by time stamp. It then writes the header and the rows using the format's separator, date,
 * time and number settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using ValdeFen.ApplStructure;
using ValdeFen.Common;

namespace ValdeFen.Utilities
{
    /// <summary>
    /// Datenexport der Messreihen in eine ASCII-Datei nach einem Exportprofil (ExportFormat)
    /// </summary>
    public class ExportData
    {
        /// <summary>
        /// Both bounds stay DateTime.MinValue until BeginExport and EndExport are set, and they are
        /// passed as they are to GetDataNoLoad.
        /// </summary>
        private DateTime m_objStart;
        private DateTime m_objStop;
        private List<MeasurementSeries> m_cobjExportMS;
        private FileInfo m_objDestFile;
        private ExportFormat m_objFormat;

        public ExportData(FileInfo objDestFile, List<MeasurementSeries> cobjExportMS, ExportFormat objFormat)
        {
            m_objDestFile = objDestFile;
            m_cobjExportMS = cobjExportMS;
            m_objFormat = objFormat;
        }

        public DateTime BeginExport
        {
            get { return m_objStart; }
            set { m_objStart = value; }
        }

        public DateTime EndExport
        {
            get { return m_objStop; }
            set { m_objStop = value; }
        }

        /// <summary>
        /// Writes one line per time stamp: the date and time (one column or two), then the value of each series.
        /// </summary>
        public void DoExport(object sender, DoWorkEventArgs e)
        {
            // Rows are sorted by time stamp, so the file comes out in time order however the
            // series interleave; each array has one slot per series, in the order of
            // m_cobjExportMS.
            SortedDictionary<DateTime, string[]> cRows = new SortedDictionary<DateTime, string[]>();
            List<string> cszHeader = m_objFormat.SingleDateTimeColumn ? new List<string> { ResPropLabels.laDateTime } : new List<string> { ResPropLabels.laDate, ResPropLabels.laTime };
            for (int i = 0; i < m_cobjExportMS.Count; i++)
            {
                // Cancellation is checked once per series, before its data is read; a run
                // cancelled here returns before the StreamWriter is opened, so no file is written,
                // and the writing phase below is not checked.
                if ((sender as BackgroundWorker).CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                MeasurementSeries objMS = m_cobjExportMS[i];
                NUnit objUnit = m_objFormat.UnitType == Config.UnitType.BestFit ? ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetBaseUnit(new NUnitCategory(objMS.Unit.Category)) : objMS.Unit;
                cszHeader.Add(string.Format("{0} [{1}]", objMS.Name, objUnit.DisplayUnit));
                foreach (DataRow objRow in objMS.GetDataNoLoad(Guid.Empty, m_objStart, m_objStop).Rows)
                {
                    DateTime objTime = (DateTime)objRow["Time"];
                    if (!cRows.ContainsKey(objTime))
                        cRows.Add(objTime, new string[m_cobjExportMS.Count]);
                    double fValue = (double)objRow["Data"];
                    // With the series' own unit the value goes through GetVisualValue; with the
                    // best-fit base unit the value is written as read.
                    cRows[objTime][i] = m_objFormat.BuildDisplayValue(objUnit == objMS.Unit ? objMS.Unit.GetVisualValue(fValue) : fValue);
                }
            }

            using (StreamWriter objFile = new StreamWriter(m_objDestFile.FullName, false, Encoding.Default))
            {
                if (!m_objFormat.HideColHeader)
                    objFile.WriteLine(string.Join(m_objFormat.Separator, cszHeader));
                foreach (KeyValuePair<DateTime, string[]> objRow in cRows)
                {
                    string szDateTime = m_objFormat.SingleDateTimeColumn ? objRow.Key.ToString(m_objFormat.DateString + " " + m_objFormat.TimeString)
                        : objRow.Key.ToString(m_objFormat.DateString) + m_objFormat.Separator + objRow.Key.ToString(m_objFormat.TimeString);
                    objFile.WriteLine(szDateTime + m_objFormat.Separator + string.Join(m_objFormat.Separator, objRow.Value));
                }
            }
        }
    }
}
