/*
 * Writes measurement series into one text file in REXCHANGE form: one header line per series, then
 * tab-separated timestamp and value lines. The caller passes the file and series to the
 * constructor, sets the time range, project and measuring point name, then runs DoExport, whose
 * signature fits a background worker's DoWork event.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using ValdeFen.ApplStructure;
using System.Data;

namespace ValdeFen.Utilities
{
    /// <summary>
    /// Datenexport nach REXCHANGE
    /// </summary>
    public class ExportDataZrx
    {
        private DateTime m_objStart;
        private DateTime m_objStop;
        private List<MeasurementSeries> m_cobjExportMS;
        private FileInfo m_objDestFile;
        private string m_szProjectName;
        private string m_szMPName;

        public ExportDataZrx(System.IO.FileInfo objDestFile, List<MeasurementSeries> cobjExportMS)
        {
            m_objDestFile = objDestFile;
            m_cobjExportMS = cobjExportMS;
        }

        /// <summary>
        /// Clears the list passed to the constructor, so the caller's own list is emptied too, and
        /// a later DoExport returns without writing.
        /// </summary>
        public void Dispose()
        {
            if (m_cobjExportMS != null)
            {
                m_cobjExportMS.Clear();
                m_cobjExportMS = null;
            }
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

        public string ProjectName
        {
            get { return m_szProjectName; }
            set { m_szProjectName = value; }
        }

        public string MPName
        {
            get { return m_szMPName; }
            set { m_szMPName = value; }
        }

        public void DoExport(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // No series, no file, or a start after the stop ends the export silently, leaving any
            // existing file untouched.
            if ((m_cobjExportMS == null) || (m_cobjExportMS.Count == 0) || (m_objDestFile == null) || (m_objStart > m_objStop))
                return;

            // false overwrites an existing file, and the text uses the system default code page.
            using (StreamWriter objFile = new StreamWriter(m_objDestFile.FullName, false, Encoding.Default))
            {
                DataTable objTable;
                foreach (MeasurementSeries objMS in m_cobjExportMS)
                {
                    objTable = objMS.GetData(Guid.Empty, m_objStart, m_objStop, false);
                    // Series without a table are skipped and get no header line.
                    if (objTable != null)
                    {
                        objFile.WriteLine(string.Format("#REXCHANGE+{0}+{1}+{2}|*|\t", m_szProjectName.Replace(" ", "_"), m_szMPName.Replace(" ", "_"), objMS.Name).Replace(" ", "_"));

                        // Column 0 must hold a DateTime and column 1 a double, and 3.5 is written
                        // as 3.5 under any culture.
                        foreach (DataRow objRow in objTable.Rows)
                            objFile.WriteLine("{0}\t{1}", ((DateTime)objRow[0]).ToString("yyyyMMddHHmmss"), ((double)objRow[1]).ToString(System.Globalization.CultureInfo.InvariantCulture));
                    }
                }
            }
        }        
    }
}
