/*
 * Writes a DataTable to a file as an HTML table. An optional block of extra rows from cAddInfo
 * comes first, then a header row of column captions and one row per data row. Numeric cells are
 * right-aligned with '.' swapped for the configured decimal separator. String cells that parse as
 * numbers are reformatted the same way, and other strings get a leading apostrophe. The path
 * overload only joins the directory and file name before calling the main overload.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Globalization;

namespace ValdeFen.Utilities
{
    public class ExcelConvertor
    {
        private bool m_ExcelHeaderBold = true;
        private bool m_ShowExcelTableBorder = true;
        /// <summary>
        /// Defaults to the first character of the current culture's decimal separator and can be
        /// changed through NumberDecimalSeperator.
        /// </summary>
        private char m_chNumberDecimalSeperator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.ToCharArray()[0];

        public string Convert(DataTable oDataTable, string directoryPath, string fileName, string[][] cAddInfo)
        {
            string strConnect = "";

            // directoryPath must be non-empty, because Substring on an empty string throws; a
            // backslash is added only if the path does not already end in a slash or backslash.
            if (directoryPath.Substring(directoryPath.Length - 1, 1) == "\\" || directoryPath.Substring(directoryPath.Length - 1, 1) == "/")
            {
                strConnect = directoryPath + fileName;
            }
            else
            {
                strConnect = directoryPath + "\\" + fileName;
            }

            return Convert(oDataTable,strConnect, cAddInfo);
        }

        public string Convert(DataTable oDataTable, string fileName, string[][] cAddInfo)
        {
            // The file is overwritten rather than appended and is written in the system default
            // encoding; the method returns the same path.
            StreamWriter sw = new StreamWriter(fileName,false, System.Text.Encoding.Default);
            StringBuilder sbHtml = new StringBuilder();
            int nBorder = 0;

            if (m_ShowExcelTableBorder) nBorder = 1;

            //build header
            string bold_b = "";
            string bold_e = "";

            if (m_ExcelHeaderBold)
            {
                bold_b = "<B>";
                bold_e = "</B>";
            }

            sbHtml.Append("<Table border=" + nBorder + ">");

            //build row-headers
            sbHtml.Append("<TR>");

            // Each non-empty cAddInfo entry becomes one row of cells, followed by two more row
            // tags before the column headers; null or empty entries are skipped.
            if (cAddInfo != null && cAddInfo.Length > 0)
                {
                    for (int i = 0; i < cAddInfo.Length; i++)
                    {
                        if (cAddInfo[i] != null && cAddInfo[i].Length > 0)
                        {
                            for (int n = 0; n < cAddInfo[i].Length; n++)

                                sbHtml.Append("<TD>"+ cAddInfo[i][n]);
                            sbHtml.Append("<TR>");
                        }
                    }

                    sbHtml.Append("<TR>");
                    sbHtml.Append("<TR>");
                }

            foreach (DataColumn col in oDataTable.Columns)
                sbHtml.Append("<TD>" + bold_b + col.Caption + bold_e + "</TD>");

            sbHtml.Append("</TR>");

            //build tabel rows
            foreach (DataRow row in oDataTable.Rows)
            {
                sbHtml.Append("<TR>");
                foreach (DataColumn col in oDataTable.Columns)
                {
                    // The cell type selects the formatting: long and double values are
                    // right-aligned, strings are tested for a numeric value, and anything else is
                    // written as its ToString text.
                    if (row[col.ColumnName] is long)
                        sbHtml.Append("<TD align=right>" + row[col.ColumnName] + "</TD>");
                    else if (row[col.ColumnName] is double)
                    {
                        string x = row[col.ColumnName].ToString().Replace('.', m_chNumberDecimalSeperator);
                        sbHtml.Append("<TD align=right>" + x + "</TD>");
                    }
                    else if (row[col.ColumnName] is string)
                    {
                        double dValue = Common.Config.ToDouble(row[col.ColumnName].ToString());

                        if (dValue != double.MaxValue)
                        {
                            string x = Common.Config.ToMeasurementValueString(dValue).Replace('.', m_chNumberDecimalSeperator);
                            sbHtml.Append("<TD align=right>" + x + "</TD>");
                        }
                        else
                        {
                            sbHtml.Append("<TD>" + string.Format("'{0}", row[col.ColumnName]) + "</TD>");
                        }
                    }
                    else
                        sbHtml.Append("<TD>" + row[col.ColumnName] + "</TD>");
                }

                sbHtml.Append("</TR>");
            }

            sbHtml.Append("</Table>");

            // The whole table is built in memory and written in one call before the stream is
            // closed.
            sw.WriteLine(sbHtml.ToString());
            sw.Close();

            return fileName;
        }

        public bool ShowExcelTableBorder
        {
            get { return m_ShowExcelTableBorder; }
            set { m_ShowExcelTableBorder = value; }
        }

        public bool ExcelHeaderBold
        {
            get { return m_ExcelHeaderBold; }
            set { m_ExcelHeaderBold = value; }
        }

        public char NumberDecimalSeperator
        {
            get { return m_chNumberDecimalSeperator; }
            set { m_chNumberDecimalSeperator = value; }
        }
    }
}
