using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;

namespace ValdeFen.WinComponents
{
    /// <summary>
    /// Writes a table as a CSV file (the sibling of ExcelConvertor): a header line of the column captions, then one line a row;
    /// fields are separated by ';' when the decimal separator is a comma, else by ','
    /// </summary>
    public class CSVConvertor
    {
        /// <summary>
        /// Read once from the current culture when the convertor is made. The setter can change it
        /// before Convert, and Convert picks the separator anew on each call.
        /// </summary>
        private char m_chNumberDecimalSeperator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];

        public string Convert(DataTable oDataTable, string fileName)
        {
            // A comma decimal mark would clash with a comma separator, so fields are then split by
            // ';'.
            string szSeperator = m_chNumberDecimalSeperator == ',' ? ";" : ",";

            using (StreamWriter sw = new StreamWriter(fileName, false, System.Text.Encoding.Default))
            {
                sw.WriteLine(string.Join(szSeperator, oDataTable.Columns.Cast<DataColumn>().Select(col => Field(col.Caption, szSeperator))));

                foreach (DataRow row in oDataTable.Rows)
                {
                    sw.WriteLine(string.Join(szSeperator, row.ItemArray.Select(val =>
                    {
                        // numbers, also those the grid shows as text, with the chosen decimal mark (as ExcelConvertor does)
                        double dValue = val is double ? (double)val : val is string ? ValdeFen.Common.Config.ToDouble((string)val) : double.MaxValue;
                        // Numbers go out unquoted, in invariant form with '.' swapped for the
                        // chosen mark: 1234.5 with ',' gives "1234,5". A value that ends up as
                        // double.MaxValue is written as text through Field instead.
                        return dValue != double.MaxValue ? dValue.ToString(CultureInfo.InvariantCulture).Replace('.', m_chNumberDecimalSeperator)
                            : Field(System.Convert.ToString(val), szSeperator);
                    })));
                }
            }
            return fileName;
        }

        /// <summary>
        /// Writes the data of a D2W device (first column the time, then one column a series) as a text file: szHeader when given,
        /// the measurement point's name, the column captions, their units (from the device's properties), then one line a row
        /// </summary>
        public static string GenerateSYTEVEXScsv(DataTable data, DataTable properties, string szHeader, string fileName, string separator, string mpName)
        {
            using (StreamWriter sw = new StreamWriter(fileName, false, System.Text.Encoding.Default))
            {
                // A null header is not string.Empty, so it comes out as an empty line.
                if (szHeader != string.Empty) sw.WriteLine(szHeader);
                sw.WriteLine(mpName);
                sw.WriteLine(string.Join(separator, data.Columns.Cast<DataColumn>().Select(col => Field(col.Caption, separator))));
                // Units come from the first row of properties, which must exist. A column that
                // properties lacks gets an empty unit field.
                sw.WriteLine(string.Join(separator, data.Columns.Cast<DataColumn>().Select(col => properties.Columns.Contains(col.ColumnName) ? System.Convert.ToString(properties.Rows[0][col.ColumnName]) : string.Empty)));

                foreach (DataRow row in data.Rows)
                    sw.WriteLine(string.Join(separator, row.ItemArray.Select(val => Field(System.Convert.ToString(val, CultureInfo.InvariantCulture), separator))));
            }
            return fileName;
        }

        /// <summary>
        /// The text in quotes when it holds the separator, a quote or a line break
        /// </summary>
        private static string Field(string szText, string szSeperator)
        {
            // Only '\n' counts as a line break here. Inner quotes are doubled, so a"b becomes
            // "a""b".
            if (szText.Contains(szSeperator) || szText.Contains("\"") || szText.Contains("\n"))
                return string.Format("\"{0}\"", szText.Replace("\"", "\"\""));
            return szText;
        }

        public char NumberDecimalSeperator
        {
            get { return m_chNumberDecimalSeperator; }
            set { m_chNumberDecimalSeperator = value; }
        }
    }
}
