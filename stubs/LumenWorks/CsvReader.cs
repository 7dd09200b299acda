// Stand-in for LumenWorks.Framework.IO.Csv.CsvReader (the LumenWorks CSV reader), written for ValdeFen from its callers:
// it hands the parsing on to Microsoft.VisualBasic.FileIO.TextFieldParser.
using System;
using System.IO;
using Microsoft.VisualBasic.FileIO;

namespace LumenWorks.Framework.IO.Csv
{
	/// <summary>Reads a delimited text record by record; the first record is the header when hasHeaders is set.</summary>
	public class CsvReader : IDisposable
	{
		private readonly TextFieldParser m_objParser;
		private readonly bool m_bHasHeaders;
		private string[] m_aszHeaders;
		private string[] m_aszRecord;
		private bool m_bFirstPending;

		public CsvReader(TextReader objReader, bool bHasHeaders, char cDelimiter)
		{
			m_objParser = new TextFieldParser(objReader) { TextFieldType = FieldType.Delimited, HasFieldsEnclosedInQuotes = true };
			m_objParser.SetDelimiters(cDelimiter.ToString());
			m_bHasHeaders = bHasHeaders;
		}

		/// <summary>Number of fields of a record (read from the header or the first record).</summary>
		public int FieldCount
		{
			get
			{
				if (m_aszHeaders == null)
				{
					m_aszHeaders = m_objParser.ReadFields() ?? new string[0];
					m_bFirstPending = !m_bHasHeaders && m_aszHeaders.Length > 0;
				}
				return m_aszHeaders.Length;
			}
		}

		/// <summary>Moves to the next record; false at the end of the text.</summary>
		public bool ReadNextRecord()
		{
			int nCount = FieldCount;
			m_aszRecord = m_bFirstPending ? m_aszHeaders : m_objParser.ReadFields();
			m_bFirstPending = false;
			return m_aszRecord != null;
		}

		/// <summary>Field i of the current record.</summary>
		public string this[int i]
		{
			get { return m_aszRecord[i]; }
		}

		public void Dispose()
		{
			m_objParser.Dispose();
		}
	}
}
