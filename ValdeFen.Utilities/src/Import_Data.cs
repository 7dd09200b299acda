/*
 * Imports a delimited text file of measurements into measurement series under a given measurement
 * point, driven by an XML import configuration. ImportCommonData reads separators, date/time
 * formats and column positions from the configuration and keeps a ColumnConfig for each selected
 * column. It then runs the import through a background worker wrapper whose dialog the constructor
 * shows. The worker skips to the first data line, cleans each line of marker tokens, parses the
 * timestamp and values, and collects "MV" elements per column, in memory or in a temporary XML
 * file depending on file size. GenerateMSObjects turns each column's collection into a new series
 * (plus a running-sum series for rain data) or appends it to an existing series, then deletes the
 * temporary files.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.Xml.Linq;

using ValdeFen.Common;
using ValdeFen.Utils.BGWorker;
using ValdeFen.ApplStructure;
using static ValdeFen.ApplStructure.ValdeFenAPI;

using System.Windows.Forms;
using System.Xml;
using System.Text.RegularExpressions;
using System.IO;
using System.Threading;
using System.Globalization;
using System.ComponentModel;

namespace ValdeFen.Utilities
{
    public class ImportCommonData
    {
        #region Member

        /// <summary>
        /// Import configuration; its child elements (Separator, PositionData, Filename,
        /// ColumnConfigContainer and others) are read by InitializeParameter, GetColumnCollection,
        /// GetNumImportColumns and DoWork.
        /// </summary>
        private XElement m_xImportConfig = null;
        
        /// <summary>
        /// Background worker wrapper whose DoWork, ProgressChanged and RunWorkerCompleted events
        /// are wired to this class in the constructor; its CancelAction and Result are read after
        /// the dialog returns.
        /// </summary>
        private BGWorkerClass m_objThreadImport;

        /// <summary>
        /// Chosen by UseTempFile at the start of DoWork. True sends each column's values through
        /// ColumnConfig.TempWriteHandle to TempName; false collects them in
        /// ColumnConfig.TempContainer. DoWork and GenerateMSObjects both branch on it, so it must
        /// not change between them.
        /// </summary>
        private bool m_bUseTempFile;

        /// <summary>
        /// Selected ColumnConfig objects keyed by their integer ID, so enumerating Values runs in
        /// ascending column ID; unselected columns are never added.
        /// </summary>
        private SortedList m_cColumnCollection;

        /// <summary>
        /// Every character of this string acts as a separator for String.Split, so "; " would split
        /// on both semicolon and space.
        /// </summary>
        private string m_szColumnSeparator;
        /// <summary>
        /// Format strings for DateTime.ParseExact; DoWork joins them with one space into the
        /// timestamp format.
        /// </summary>
        private string m_szDateParseString;
        private string m_szTimeParseString;
        /// <summary>
        /// Replaced by "." before parsing, unless it equals the name of
        /// Config.DecimalSeperator.DOT.
        /// </summary>
        private string m_szDecimalSeparator;
        /// <summary>
        /// Removed from a value before parsing when it is not empty.
        /// </summary>
        private string m_szThousandSeparator;

        /// <summary>
        /// True when date and time share the column at m_nDateColumn; false means the fields at
        /// m_nDateColumn and m_nTimeColumn are joined with a space.
        /// </summary>
        private bool m_bSingleDateTimeColumn;
        private int m_nColumnCount;
        /// <summary>
        /// Zero-based indexes into the split fields of a line; both stay 0 when the configuration
        /// omits them.
        /// </summary>
        private int m_nDateColumn;
        private int m_nTimeColumn;
        /// <summary>
        /// Measurement point that receives new series; its RootProject is used when series are
        /// created, and its properties are refreshed after the import.
        /// </summary>
        private MeasurementPoint m_objRootMP;

        /// <summary>
        /// Set to true only in WorkerProcess_RunWorkerCompleted, when the worker was neither
        /// cancelled nor failed.
        /// </summary>
        private bool m_bFinishedCorrectly;

        /// <summary>
        /// Text substituted for marker tokens and for a field holding only "."; defaults to "0.0"
        /// when the configuration has no ReplaceValue.
        /// </summary>
        private string m_szReplaceValue;

        #endregion

        #region Constructors

        /// <summary>
        /// Initialisiert eine neue Instanz der
        /// ValdeFen.Utilities.ImportCommonData
        /// Klasse für den Import von Excel-Dateien.
        /// 
        /// Erste Überarbeitung: ??.2007
        /// Letzte Überarbeitung: 03.07.2008
        /// </summary>
        /// 
        ///<param name="xImportConfig">Konfiguration des Importvorgangs
        ///</param>
        ///<param name="objRootMP">MP in den importiert wird
        ///</param>
        public ImportCommonData(XElement xImportConfig, MeasurementPoint objRootMP)
        {
            m_xImportConfig = xImportConfig;
            m_objRootMP = objRootMP;
            m_bFinishedCorrectly = false;
            
            // Handlers are attached before any work starts, so DoWork, progress and completion
            // reach this instance.
            m_objThreadImport = new BGWorkerClass(true, BGWorkerClass.TypeProgerssReport.AbsoluteWithMessage);
            m_objThreadImport.WorkerProcess.DoWork += new DoWorkEventHandler(WorkerProcess_DoWork);
            m_objThreadImport.WorkerProcess.ProgressChanged += new ProgressChangedEventHandler(WorkerProcess_ProgressChanged);
            m_objThreadImport.WorkerProcess.RunWorkerCompleted += new RunWorkerCompletedEventHandler(WorkerProcess_RunWorkerCompleted);

            // InitializeParameter and GetColumnCollection fill the fields DoWork reads, so both
            // run before ShowDialog. GetColumnCollection dereferences m_xImportConfig without a
            // null check, so a null configuration throws here.
            InitializeParameter();

            this.GetColumnCollection();

            // After the dialog returns, a cancel is reported as an info message, and an Exception
            // left in Result is rethrown, so import failures reach the code that constructed this
            // object.
            m_objThreadImport.ShowDialog(ResMessages.msgImportWizardRunning, true);
            if (m_objThreadImport.CancelAction)
            {
                SysMessage msgImportStep1Cancel = new SysMessage(MsgLevel.Info, 
                    MsgCategory.Warning, MsgAccess.Both, ResMessages.inImportWizardCanceled);
                ValdeFen.ApplStructure.ValdeFenAPI.GlobalAPI.Notify_Message(this, msgImportStep1Cancel);
            }
            if (m_objThreadImport.Result is Exception)
                throw (Exception)m_objThreadImport.Result;
        }

        #endregion

        #region IMPLEMENTIERTER CODE
        #region Initialisieren

        /// <summary>
        /// Zustand der XML-Config-Datei auswerten
        /// 
        /// Erste Überarbeitung: ?
        /// Letzte Überarbeitung: 03.07.2008
        /// </summary>
        private void InitializeParameter()
        {
            // Every setting is optional: a missing element leaves its field at the default (null
            // strings, false, 0), except ReplaceValue, which falls back to "0.0". Separator
            // elements that are present must carry a Symbol attribute, because its Value is read
            // directly.
            if (m_xImportConfig == null)
                return;
            if (m_xImportConfig.Element("Separator") != null)
                m_szColumnSeparator = m_xImportConfig.Element("Separator").Attribute("Symbol").Value;
            if (m_xImportConfig.Element("DecimalSeparator") != null)
                m_szDecimalSeparator = m_xImportConfig.Element("DecimalSeparator").Attribute("Symbol").Value;
            if (m_xImportConfig.Element("ReplaceValue") != null)
                m_szReplaceValue = m_xImportConfig.Element("ReplaceValue").Value;
            else
                m_szReplaceValue = "0.0";

            if (m_xImportConfig.Element("ThousandsGroupMarker") != null)
                m_szThousandSeparator = m_xImportConfig.Element("ThousandsGroupMarker").Attribute("Symbol").Value;
            if (m_xImportConfig.Element("DateParseString") != null)
                m_szDateParseString = m_xImportConfig.Element("DateParseString").Value;
            if (m_xImportConfig.Element("TimeParseString") != null)
                m_szTimeParseString = m_xImportConfig.Element("TimeParseString").Value;

            // bool.Parse and int.Parse below throw FormatException on text that is not
            // "true"/"false" or an integer. m_nColumnCount gains one for a shared date/time column
            // and two when date and time are split.
            if (m_xImportConfig.Element("UseSingleDateTimeColumn") != null)
            {
                // datum und zeit befinden sich in selben spalte
                m_bSingleDateTimeColumn = bool.Parse(m_xImportConfig.Element("UseSingleDateTimeColumn").Value);
                
                m_nColumnCount++;
                if (!m_bSingleDateTimeColumn)
                    m_nColumnCount++; // erhöhung im falle das datum und zeit in 2 spalten stattfindet
            }
            if (m_xImportConfig.Element("PositionDateColumn") != null)
                m_nDateColumn = int.Parse(m_xImportConfig.Element("PositionDateColumn").Value);
            if (m_xImportConfig.Element("PositionTimeColumn") != null)
                m_nTimeColumn = int.Parse(m_xImportConfig.Element("PositionTimeColumn").Value);
        }

        /// <summary>
        /// Methode die aufgerufen wird nachdem das Erstellen der benötigten MSs für den importvorgang
        /// fertig ist
        /// 
        /// Erste Überarbeitung: ?????
        /// Letzte Überarbeitung: 03.07.2008
        /// </summary>
        private void WorkerProcess_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Cancelled or failed runs return here, so FinishedCorrectly stays false and neither
            // notification is sent.
            if (e.Cancelled || e.Error != null)
                return;
            GlobalAPI.Notify_ImportFinished(null);
            GlobalAPI.Notify_ProjectStructureChanged(this,
                    "");

            m_bFinishedCorrectly = true;
        }

        /// <summary>
        /// Generiert die Column-Collection basierend auf der Einstellung des Benutzers 
        /// 
        /// Erste Überarbeitung: ?
        /// Letzte Überarbeitung: 03.07.2008
        /// </summary>
        private void GetColumnCollection()
        {
            // A fresh list on each call. Two selected configs with the same ID make SortedList.Add
            // throw ArgumentException.
            m_cColumnCollection = new SortedList();

            if (m_xImportConfig.Element("ColumnConfigContainer") == null)
                return;

            if (!m_xImportConfig.Element("ColumnConfigContainer").Elements("ImportColumnConfig").Any())
                return;
            foreach (XElement xImportColumnConfig in m_xImportConfig.Element("ColumnConfigContainer").Elements("ImportColumnConfig"))
            {
                // A missing or non-numeric ID throws here, even though InitializeViaXML tolerates
                // the same error.
                int nColumnID = int.Parse(xImportColumnConfig.Element("ID").Value);
                ColumnConfig objNewConfig = new ColumnConfig();
                objNewConfig.InitializeViaXML(xImportColumnConfig);
                if(objNewConfig.IsSelected)
                    m_cColumnCollection.Add(nColumnID, objNewConfig);

                // Counted for every config element, selected or not.
                m_nColumnCount++;
            }
        }
        #endregion

        #region Import ausfuehren

        /// <summary>
        /// Die eigentliche Import-Methode
        /// 
        /// Erste Überarbeitung: ?
        /// Letzte Überarbeitung: 03.07.2008
        /// </summary>
        private void WorkerProcess_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker argument is expected to be a CultureInfo. It becomes the worker thread's
            // culture, which the fallback double.Parse in the catch below relies on.
            Application.CurrentCulture = e.Argument as CultureInfo;
            Thread.CurrentThread.CurrentCulture = e.Argument as CultureInfo;
            Thread.CurrentThread.CurrentUICulture = e.Argument as CultureInfo;

            StreamReader srInputFile = null;

            try
            {
                // Filename is required; a missing file raises FileNotFoundException, which
                // propagates out of the worker.
                FileInfo objInputFile = new FileInfo(m_xImportConfig.Element("Filename").Value);

                if (!objInputFile.Exists)
                    throw new FileNotFoundException(objInputFile.FullName);
                // UseTempFile must run before the read loop, because it creates the
                // TempWriteHandle or TempContainer each selected column is written to. It also
                // reads the whole file once to count its lines.
                m_bUseTempFile = this.UseTempFile(objInputFile.FullName);
                srInputFile = new StreamReader(objInputFile.FullName, Encoding.Default);

                // PositionData is the zero-based index of the first data line.
                int nDataStartPosition = int.Parse(m_xImportConfig.Element("PositionData").Value);
                string szReadLine = string.Empty;

                CultureInfo ciCurrent = Thread.CurrentThread.CurrentCulture;
                string dateFormat = String.Format("{0} {1}", m_szDateParseString, m_szTimeParseString);

                #region Bis zu richtigen zeile bewegen
                for (int i = 0; i <= nDataStartPosition; i++)
                {
                    szReadLine = srInputFile.ReadLine();
                }
                #endregion
                #region Import je zeile
                // Each pass handles the line already in szReadLine and reads the next one at the
                // end. The loop exits when the stream is at its end or cancellation is requested.
                while (true)
                {
                    // REPLACE-Mechanismus für fehlende Werte
                    szReadLine = szReadLine.Replace("#-1", m_szReplaceValue);
                    szReadLine = Regex.Replace(szReadLine, "OL", m_szReplaceValue);
                    szReadLine = Regex.Replace(szReadLine, "ol", m_szReplaceValue);
                    szReadLine = Regex.Replace(szReadLine, "SC", m_szReplaceValue);
                    szReadLine = Regex.Replace(szReadLine, "sc", m_szReplaceValue);
                    szReadLine = Regex.Replace(szReadLine, "OF", m_szReplaceValue);
                    szReadLine = Regex.Replace(szReadLine, "of", m_szReplaceValue);
                    szReadLine = Regex.Replace(szReadLine, "UF", m_szReplaceValue);
                    szReadLine = Regex.Replace(szReadLine, "uf", m_szReplaceValue);
                    szReadLine = Regex.Replace(szReadLine, @"\$0000", m_szReplaceValue);
                    szReadLine = Regex.Replace(szReadLine, @"\$", string.Empty);

                    // Cancellation is checked once per line. Breaking out still closes the temp
                    // writers and calls GenerateMSObjects, which sees the pending cancellation and
                    // stops at its first column.
                    if ((sender as BackgroundWorker).CancellationPending)
                    {
                        e.Cancel = true;
                        break;
                    }

                    // A line without any separator yields one field and is skipped as non-data.
                    string[] szLineSeparated = szReadLine.Split(m_szColumnSeparator.ToCharArray());
                    int currentCount = szLineSeparated.Count();

                    ciCurrent = CultureInfo.InvariantCulture;

                    if (szLineSeparated.Length != 1)
                    {
                        #region Versuch Datum und Zeit auszuwerten
                        // If the timestamp fails ParseExact, or anything throws while the line is
                        // written, the empty catch below silently drops the rest of that line;
                        // values already written for earlier columns of the same line stay.
                        // Example: date format "dd.MM.yyyy", time format "HH:mm" and separate
                        // fields "01.02.2008" and "13:45" give the text "01.02.2008 13:45".
                        DateTime dtConversionDate;
                        try
                        {
                            if (m_bSingleDateTimeColumn)
                                dtConversionDate = DateTime.ParseExact(szLineSeparated[m_nDateColumn].Trim(), dateFormat , CultureInfo.InvariantCulture);
                            else
                                dtConversionDate = DateTime.ParseExact(String.Format("{0} {1}", szLineSeparated[m_nDateColumn].Trim(), szLineSeparated[m_nTimeColumn].Trim()), dateFormat, CultureInfo.InvariantCulture);
                        #endregion
                            #region Schreiben auf die Datei
                            // Columns run in ascending ID. A column whose ID lies beyond this
                            // line's fields is skipped, an empty field writes nothing, and a lone
                            // "." becomes the replace value.
                            foreach (ColumnConfig objColumnConfig in m_cColumnCollection.Values)
                            {
                                if (objColumnConfig.ColumnID < currentCount)
                                {
                                    double dConversionValue = 0.0;
                                    string tmpToParse = szLineSeparated[objColumnConfig.ColumnID].Trim();
                                    if (tmpToParse == ".")
                                        tmpToParse = m_szReplaceValue;
                                    if (objColumnConfig.ColumnID < szLineSeparated.Length && tmpToParse != string.Empty)
                                    {
                                        try
                                        {
                                            // Example: thousands marker "." and decimal separator
                                            // "," turn "1.234,5" into "1234,5", then "1234.5",
                                            // which the invariant culture parses as 1234.5.
                                            if(!String.IsNullOrEmpty(m_szThousandSeparator))
                                                tmpToParse = tmpToParse.Replace(m_szThousandSeparator, "");
                                            if (m_szDecimalSeparator != Config.DecimalSeperator.DOT.ToString())
                                                tmpToParse = tmpToParse.Replace(m_szDecimalSeparator, ".");

                                            dConversionValue = double.Parse(tmpToParse, CultureInfo.InvariantCulture);
                                        }
                                        catch
                                        {
                                            // Fallback when invariant parsing fails: GetValue maps
                                            // marker tokens to "0.0", which is then parsed with
                                            // the thread culture. Text that GetValue leaves
                                            // unchanged keeps dConversionValue at 0.0, and that 0
                                            // is still written.
                                            string strXStation1 = tmpToParse;
                                            tmpToParse = GetValue(tmpToParse);
                                            if (tmpToParse != strXStation1)
                                                dConversionValue = double.Parse(tmpToParse);
                                        }

                                        // Both branches produce the same shape, an "MV" element
                                        // with Date and LogId attributes and the value as text, so
                                        // GenerateMSObjects reads either the same way. Dates use
                                        // Config.DateTimeFormat, which GenerateMSObjects also uses
                                        // to parse them back.
                                        if (!m_bUseTempFile)
                                        {
                                            objColumnConfig.TempContainer.Add(
                                                new XElement("MV",
                                                    new XAttribute("Date", dtConversionDate.ToString(Config.DateTimeFormat, Config.DateTimeFormatInfo)),
                                                    new XAttribute("LogId", Config.IsOrgValue),
                                                    Config.ToMeasurementValueString(dConversionValue)));
                                        }
                                        else
                                        {
                                            objColumnConfig.TempWriteHandle.WriteStartElement("MV");

                                            objColumnConfig.TempWriteHandle.WriteAttributeString("Date", dtConversionDate.ToString(Config.DateTimeFormat, Config.DateTimeFormatInfo));
                                            objColumnConfig.TempWriteHandle.WriteAttributeString("LogId", Config.IsOrgValue.ToString());
                                            objColumnConfig.TempWriteHandle.WriteString(Config.ToMeasurementValueString(dConversionValue));

                                            objColumnConfig.TempWriteHandle.WriteEndElement();
                                        }
                                    }
                                }
                            }
                            #endregion
                        }
                        catch
                        {
                        }

                    }
                    if (srInputFile.EndOfStream)
                        break;
                    szReadLine = srInputFile.ReadLine();
                }
                #endregion

                // Closes the "Values" root opened in UseTempFile and closes each writer, so
                // XElement.Load can read the file in GenerateMSObjects.
                if (m_bUseTempFile)
                {
                    foreach (ColumnConfig objColumnConfig in m_cColumnCollection.Values)
                    {
                        objColumnConfig.TempWriteHandle.WriteEndElement();
                        objColumnConfig.TempWriteHandle.WriteEndDocument();
                        objColumnConfig.TempWriteHandle.Close();
                    }
                }

                // Runs on the worker thread, after every line has been read.
                this.GenerateMSObjects(sender, e);
            }
            catch
            {
                throw;
            }
            finally
            {
                // The reader is closed on every exit path, including exceptions rethrown by the
                // catch above.
                if (srInputFile != null)
                {
                    srInputFile.Close();
                    srInputFile.Dispose();
                    srInputFile = null;
                }
            }
        }

        private int GetNumImportColumns()
        {
            // Counts selected column elements straight from the XML and returns 0 for a null
            // configuration or a missing container. bool.Parse throws when a Selected element is
            // missing or not a boolean, whereas ColumnConfig.InitializeViaXML ignores such errors.
            int nColumns = 0;
            if (m_xImportConfig == null || m_xImportConfig.Element("ColumnConfigContainer") == null)
                return nColumns;

            if (m_xImportConfig.Element("ColumnConfigContainer").Elements("ImportColumnConfig").Any())
                return m_xImportConfig.Element("ColumnConfigContainer").Elements("ImportColumnConfig").Count(
                        xColumn => bool.Parse(xColumn.Element("Selected").Value));

            return nColumns;
        }

        private void WorkerProcess_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Prüfen ob für den Import Temp-Dateien verwendet werden müssen oder
        /// anhand der allowedRam-Size die Werte im RAM gehalten werden können
        /// 
        /// Erste Überarbeitung: ?
        /// Letzte Überarbeitung: 03.07.2008
        /// </summary>
        ///<param name="szInputFile">Inputfile in das hineingeschrieben wird
        ///</param>
        private bool UseTempFile(string szInputFile)
        {
            // Counts every line of the file, header lines included. It uses a separate reader that
            // is closed before the import reader is opened.
            StreamReader srImportState = new StreamReader(szInputFile, Encoding.Default);
            long nLineCounter = 0;
            while (srImportState.Peek() >= 0)
            {
                srImportState.ReadLine();
                nLineCounter++;
            }
            srImportState.Close();
            srImportState.Dispose();

            int nColumnCount = GetNumImportColumns();

            // Selected columns times lines estimates the number of values. Example: 4 columns ×
            // 50,000 lines = 200,000, which goes to temp files if it exceeds the ImportMaxColumns
            // parameter.
            if (nColumnCount * nLineCounter > (long)GlobalAPI.ReadAppDefaultPara(Config.AppConfigParameter.ImportMaxColumns))
            {
                foreach (int colID in m_cColumnCollection.Keys)
                {
                    ColumnConfig currentConfig = m_cColumnCollection[colID] as ColumnConfig;
                    if (currentConfig != null)
                    {
                        if (currentConfig.IsSelected)
                        {
                            // An existing file at TempName is deleted first. A UTF-8 XmlTextWriter
                            // then gets the document start and an open "Values" root, which DoWork
                            // closes after the last line.
                            if (File.Exists(currentConfig.TempName))
                                File.Delete(currentConfig.TempName);

                            currentConfig.TempWriteHandle = new XmlTextWriter(currentConfig.TempName, Encoding.UTF8);
                            currentConfig.TempWriteHandle.WriteStartDocument();
                            currentConfig.TempWriteHandle.WriteStartElement("Values");
                        }
                    }
                }
                return true;
            }
            else
            {
                // In-memory case: each selected column gets an empty "Values" element, which
                // DoWork fills with "MV" children.
                foreach (int colID in m_cColumnCollection.Keys)
                {
                    ColumnConfig currentConfig = m_cColumnCollection[colID] as ColumnConfig;
                    if (currentConfig != null)
                        if (currentConfig.IsSelected)
                            currentConfig.TempContainer = new XElement("Values");
                }
                return false;
            }
        }
        #endregion

        #region Private Methoden

        private static string GetValue(string strValue)
        {
            strValue = strValue.Replace(@"\$", string.Empty);

            // Maps the marker tokens, the empty string and "." to "0.0" and returns any other text
            // unchanged; it is called only from DoWork's parse fallback.
            switch (strValue)
            {
                case "#-1": // cross
                    return "0.0";
                case "OL": // Spikes High
                    return "0.0";
                case "ol": // Gelb  High
                    return "0.0";
                case "SC": // Spikes Low
                    return "0.0";
                case "sc": // Gelb Low
                    return "0.0";
                case "OF": // Total High
                    return "0.0";
                case "of": // Range High
                    return "0.0";
                case "UF": // Total Low
                    return "0.0";
                case "uf": // Range Low
                    return "0.0";
                case "$0000": // File Error ?? 
                    return "0.0";
                case "": // Empty Field
                    return "0.0";
                case ".": // Punkt value
                    return "0.0";
                default:
                    return strValue;
            }
        }

        private void GenerateMSObjects(object sender, DoWorkEventArgs e)
        {
            XElement xStationMVCollection;
            XElement xStationMVCollection_BaseLayer = null;

            // Dates written by DoWork are parsed back with Config.DateTimeFormat in this culture.
            CultureInfo ciCurrent = new CultureInfo(Config.DefaultCulture);

            foreach (ColumnConfig objColumnConfig in m_cColumnCollection.Values)
            {
                // Cancellation is checked once per column; columns already processed stay written.
                if ((sender as BackgroundWorker).CancellationPending)
                {
                    e.Cancel = true;
                    break;
                }

                xStationMVCollection_BaseLayer = null;

                // A temp file is loaded whole into memory here, one column at a time.
                xStationMVCollection = m_bUseTempFile ? XElement.Load(objColumnConfig.TempName) : objColumnConfig.TempContainer;

                // An AppendTo equal to the new-series label creates a series; any other value
                // appends to the existing series whose ID is AppendID.
                if (objColumnConfig.AppendTo == ResPropLabels.laNewSeries)
                {
                    MeasurementSeries objNewMS = new MeasurementSeries()
                    {
                        Name = objColumnConfig.ColumnName,
                        Description = "Automatic import",
                        CreationDate = DateTime.Now,
                        Type = Config.MeasurmentSeriesContainer.Numeric,
                        DataType = objColumnConfig.ColumnType,
                        Unit = objColumnConfig.Unit
                    };
                    // Float columns get Grid and Rain columns get Point; other data types keep the
                    // series default.
                    switch(objNewMS.DataType)
                    {
                        case Config.MSDataType.Float:
                            objNewMS.VisualizationType = Config.VisualizationType.Grid;
                                break;
                        case Config.MSDataType.Rain:
                            objNewMS.VisualizationType = Config.VisualizationType.Point;
                                break;
                    }

                    MeasurementSeries objRainInitialMS = null;
                    // Rain columns also get a companion "_Sum" series, filled below with running
                    // totals.
                    if (objColumnConfig.IsRainData)
                        objRainInitialMS = GetRainMS(objNewMS);// erstelle die grundsätzliche MS für die
                    
                    // Values are converted out of the column unit as (value − Constant) / Factor.
                    // Example: Constant 32 and Factor 1.8 turn 212 into 100. A value that fails to
                    // convert is left as it was.
                    foreach (XElement xMV in xStationMVCollection.Elements("MV"))
                    {
                        try
                        {
                            double val = Config.ToMeasurementValue(xMV.Value);
                            val = (val - objNewMS.Unit.Constant) / objNewMS.Unit.Factor;
                            xMV.Value = Config.ToMeasurementValueString(val);
                        }
                        catch
                        {
                        }
                    }
                    #region neue MS / d.h. die src-unit muss auf die orig. unit zurückkalkuliert werden
                    // A column without any "MV" element creates no series at all.
                    if (xStationMVCollection.Elements("MV").Any())
                    {
                        IEnumerable<DateTime> dtTSCollection =
                            from dr in xStationMVCollection.Elements("MV")
                            select DateTime.ParseExact(dr.Attribute("Date").Value, Config.DateTimeFormat, ciCurrent);

                        // Start and Stop come from the first and last elements in file order, so
                        // the file is expected to be in chronological order. dtTSCollection is
                        // lazy; Any parses only the first date.
                        if (dtTSCollection.Any())
                        {
                            objNewMS.Start = DateTime.ParseExact(xStationMVCollection.Elements("MV").First().Attribute("Date").Value, Config.DateTimeFormat, ciCurrent);
                            objNewMS.Stop = DateTime.ParseExact(xStationMVCollection.Elements("MV").Last().Attribute("Date").Value, Config.DateTimeFormat, ciCurrent);
                        }
                        GlobalAPI.vCreateMSRepository(m_objRootMP.RootProject, m_objRootMP, objNewMS);
                        if (objRainInitialMS != null)
                        {
                            objRainInitialMS.Start = objNewMS.Start;
                            objRainInitialMS.Stop = objNewMS.Stop;
                            GlobalAPI.vCreateMSRepository(m_objRootMP.RootProject, m_objRootMP, objRainInitialMS);

                            // Running sum over the converted values. Each element is copied with
                            // its Date and LogId, and its value is replaced by the total so far.
                            // Example: 1, 2, 0.5 become 1, 3, 3.5.
                            xStationMVCollection_BaseLayer = new XElement("Values");
                            double rainSumCalc = 0;
                            foreach (XElement xElem in xStationMVCollection.Elements())
                            {
                                rainSumCalc += Config.ToMeasurementValue(xElem.Value);
                                XElement newElement = new XElement(new XElement(xElem){
                                    Value = Config.ToMeasurementValueString(rainSumCalc)
                                });

                                xStationMVCollection_BaseLayer.Add(newElement);
                            }
                        }

                        // Widens the root measurement point's time range to cover the new series;
                        // DateTime.MinValue counts as unset.
                        if(objNewMS.RootMP.Start > objNewMS.Start || objNewMS.RootMP.Start == DateTime.MinValue)
                            objNewMS.RootMP.Start = objNewMS.Start;
                        if(objNewMS.RootMP.Stop < objNewMS.Stop || objNewMS.RootMP.Stop == DateTime.MinValue)
                            objNewMS.RootMP.Stop = objNewMS.Stop;

                        objNewMS.RootMP.vChangeProperties();

                        // Data is written only after vCreateMSRepository has run for the same
                        // series, and the rain sum series follows the same order.
                        GlobalAPI.WriteMSData(objNewMS.RootProject, objNewMS.ID, xStationMVCollection);
                        objNewMS.vUnloadData(Guid.Empty);
                        if (objRainInitialMS != null)
                        {
                            GlobalAPI.WriteMSData(objRainInitialMS.RootProject, objRainInitialMS.ID, xStationMVCollection_BaseLayer);
                            objRainInitialMS.vUnloadData(Guid.Empty);
                        }
                    }
                    #endregion
                }
                else
                {
                    // The ID is cast to short for the lookup in the active project. An unknown ID,
                    // or a unit category that differs from the column's, skips the column
                    // silently.
                    MeasurementSeries objSecondLayerMS = GlobalAPI.GetMSByID((short)objColumnConfig.AppendID, GlobalAPI.activeProject.ProjectName);
                    if (objSecondLayerMS != null)
                    {   
                        if (objSecondLayerMS.Unit.Category != objColumnConfig.Unit.Category) continue;
                        #region hineinschreiben in bestehende MS / d.h. die src-unit muss auf die orig. unit zurückkalkuliert werden
                        // This branch converts values through Unit.GetBaseValue, not the
                        // Constant/Factor formula used for new series, and then appends the whole
                        // collection at once.
                        foreach (XElement xMV in xStationMVCollection.Elements("MV"))
                        {
                            try
                            {
                                double val = Config.ToMeasurementValue(xMV.Value);
                                xMV.Value = Config.ToMeasurementValueString(objColumnConfig.Unit.GetBaseValue(val));
                            }
                            catch
                            {
                            }
                        }
                        objSecondLayerMS.AppendData(xStationMVCollection);
                        #endregion
                    }
                }
            }

            // The root point's properties are refreshed once more, but only when it has series.
            if (m_objRootMP.MS_List.Count != 0)
                m_objRootMP.vChangeProperties();

            // Temp files are removed only after all columns have been processed; a break on
            // cancellation still reaches this cleanup.
            if (m_bUseTempFile)
            {
                // den blödsinn löschen
                foreach (ColumnConfig objColumnConfig in m_cColumnCollection.Values)
                {
                    if (File.Exists(objColumnConfig.TempName))
                        File.Delete(objColumnConfig.TempName);
                }
            }
        }

        private static MeasurementSeries GetRainMS(MeasurementSeries objBaseMS)
        {
            // Grundsätzlich eine neue MS die nachher immer aktualisiert wird
            MeasurementSeries cmsInitial = new MeasurementSeries();

            // Copies the name with a "_Sum" suffix, the unit and the description from the base
            // series. Its DataType is Rain with Grid visualization, and MaxCycleTime is 3600 × 24
            // × 100 = 8,640,000. The caller sets Start and Stop.
            cmsInitial = new MeasurementSeries()
            {
                Name = String.Format("{0}_Sum", objBaseMS.Name),
                Unit = objBaseMS.Unit,
                Description = objBaseMS.Description,
                CreationDate = DateTime.Now,
                Type = Config.MeasurmentSeriesContainer.Numeric,
                DataType = Config.MSDataType.Rain,
                VisualizationType = Config.VisualizationType.Grid,
                MaxCycleTime = 3600 * 24 * 100
            };
            return cmsInitial;
        }
        #endregion
        #endregion

        #region Eigenschaften

        /// <summary>
        /// Aktuelle Import-Konfiguration
        /// 
        /// Erste Überarbeitung: ?
        /// Letzte Überarbeitung: 03.07.2008
        /// </summary>
        ///<returns>XML-Repräsentation einer Import-Konfiguration
        ///</returns>
        public XElement CurrentConfiguration
        {
            get
            {
                // Returns the element passed to the constructor itself, not a copy.
                return m_xImportConfig;
            }
        }

        /// <summary>
        /// True only when the worker completed without cancellation or error; cancelled or failed
        /// imports leave it false.
        /// </summary>
        public bool FinishedCorrectly
        {
            get
            {
                return m_bFinishedCorrectly;
            }
        }
        #endregion
    }
    /// <summary>
    /// Holds one column's import settings, read from and written to an "ImportColumnConfig"
    /// element. It also holds the temp writer or in-memory container that collects the column's
    /// values during an import.
    /// </summary>
    public class ColumnConfig
    {
        #region member
        private int m_nID;
        private bool m_bSelected;
        private string m_szColumnName;
        
        /// <summary>
        /// Unit used to convert imported values and to check compatibility when appending; stays
        /// null when the configuration has no usable Unit.
        /// </summary>
        private NUnit m_objUnit;

        private Config.MSDataType m_nType;

        /// <summary>
        /// Compared with the new-series label in GenerateMSObjects; AppendID is used only when it
        /// differs.
        /// </summary>
        private string m_szAppendTo;
        private int m_nAppendID;

        private bool m_bIsRainData;


        /// <summary>
        /// Only one of these two is set for an import, depending on UseTempFile.
        /// </summary>
        private XmlTextWriter m_objTempTextWriter;
        private System.Xml.Linq.XElement m_objTempContainer;
        #endregion

        #region Constructors
        public ColumnConfig()
        {
        }
        #endregion
        #region public methoden 
        #region Deserialisierung/Serialisierung

        /// <summary>
	    /// Importkonfiguration mittels zugewiesener XML-Datei an die interne Datenstruktur anpassen und
        /// interne Datenstruktur deserialisieren
        /// 
        /// Erste Überarbeitung: ?
        /// Letzte Überarbeitung: 03.07.2008
        /// </summary>
        ///<param name="xConfig">XML-Struktur des zu importierenden Objekts
        ///</param>
        public void InitializeViaXML(XElement xConfig)
        {
            // Every element is optional and every parse error is swallowed, so a missing or
            // invalid value leaves the property unchanged (defaults 0, false, null). Calling this
            // on an existing object therefore overwrites only the fields that are present and
            // valid.
            if (xConfig.Element("ID") != null)
            {
                try
                {
                    ColumnID = int.Parse(xConfig.Element("ID").Value);
                }
                catch
                {
                }
            }
            if (xConfig.Element("Selected") != null)
            {
                try
                {
                    IsSelected = bool.Parse(xConfig.Element("Selected").Value);
                }
                catch
                {
                }
            }
            if (xConfig.Element("ColumnName") != null)
            {
                try
                {
                    ColumnName = xConfig.Element("ColumnName").Value;
                }
                catch
                {
                    // wenn nicht gesetzt kann der Wert leer bleiben
                }
            }
            if (xConfig.Element("Unit") != null)
            {
                try
                {
                    // The unit is looked up by its parse name in the application's unit list.
                    Unit = GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByParseName(xConfig.Element("Unit").Value);
                }
                catch
                {
                }
            }
            if (xConfig.Element("Type") != null)
            {
                try
                {
                    ColumnType = (Config.MSDataType)Enum.Parse(typeof(Config.MSDataType), xConfig.Element("Type").Value);
                }
                catch
                {
                }
            }
            if (xConfig.Element("AppendTo") != null)
            {
                try
                {
                    AppendTo = xConfig.Element("AppendTo").Value;
                }
                catch
                {
                }
            }
            if (xConfig.Element("AppendID") != null)
            {
                try
                {
                    AppendID = int.Parse(xConfig.Element("AppendID").Value);
                }
                catch
                {
                }
            }
            if (xConfig.Element("IsRainData") != null)
            {
                try
                {
                    IsRainData = bool.Parse(xConfig.Element("IsRainData").Value);
                }
                catch
                {
                }
            }
        }

        /// <summary>
	    /// XML-Repräsentation des aktuellen Klasseninhalts erstellen
        /// 
        /// Erste Überarbeitung: ?
        /// Letzte Überarbeitung: 03.07.2008
        /// </summary>
        ///<returns>XML-Repräsentation des Klasseninhalts
        ///</returns>
        public XElement CurrentConfigAsXML()
        {
            // Writes the same element names InitializeViaXML reads. Unit is written via
            // DisplayUnit, while InitializeViaXML looks it up with GetUnitByParseName. A null Unit
            // makes this throw NullReferenceException.
            XElement xReturnValue;
            
            xReturnValue = new XElement("ImportColumnConfig");

            xReturnValue.Add(new XElement("ID", ColumnID.ToString()));
            xReturnValue.Add(new XElement("Selected", IsSelected.ToString()));
            xReturnValue.Add(new XElement("ColumnName", ColumnName));
            xReturnValue.Add(new XElement("Unit", this.Unit.DisplayUnit));
            xReturnValue.Add(new XElement("Type", ColumnType.ToString()));
            xReturnValue.Add(new XElement("AppendTo", AppendTo));
            xReturnValue.Add(new XElement("AppendID", AppendID.ToString()));
            xReturnValue.Add(new XElement("IsRainData", IsRainData.ToString()));

            return xReturnValue;
        }
        #endregion
        #endregion

        #region Eigenschaften
        public int ColumnID
        {
            get { return m_nID; }
            set { m_nID = value; }
        }

        /// <summary>
	    /// Indikator, ob die die Zeitreihe für den Import verwendet werden soll oder nicht
        /// 
        /// Erste Überarbeitung: ?
        /// Letzte Überarbeitung: 03.07.2008
        /// </summary>
        ///<returns>true, wenn Zeitreihe verwendet werden soll, sonst false
        ///</returns>
        public bool IsSelected
        {
            get { return m_bSelected; }
            set { m_bSelected = value; }
        }

        /// <summary>
	    /// Importierender, sonst leer
        /// 
        /// Erste Überarbeitung: ?
        /// Letzte Überarbeitung: 03.07.2008
        /// </summary>
        ///<returns>Importierender Spaltenname
        ///</returns>
        public string ColumnName
        {
            get { return m_szColumnName; }
            set { m_szColumnName = value; }
        }
        
        public NUnit Unit
        {
            get { return m_objUnit; }
            set { m_objUnit = value; }
        }

        /// <summary>
	    /// Typ der zu importierenden Zeitreihen
        /// 
        /// Erste Überarbeitung: ?
        /// Letzte Überarbeitung: 03.07.2008
        /// </summary>
        ///<returns>Typ der Zeitreihe
        ///</returns>
        public Config.MSDataType ColumnType
        {
            get { return m_nType; }
            set { m_nType = value; }
        }

        /// <summary>
	    /// Anfügen an bestehende Zeitreihe oder Neu
        /// 
        /// Erste Überarbeitung: ?
        /// Letzte Überarbeitung: 03.07.2008
        /// </summary>
        ///<returns>Anfügen an existierende Zeitreihe
        ///</returns>
        public string AppendTo
        {
            get { return m_szAppendTo; }
            set { m_szAppendTo = value; }
        }

        /// <summary>
	    /// ID einer existierenden Zeitreihe 
        /// ZeitreihenID hat als Rückgabewert die ID
        /// 
        /// Erste Überarbeitung: ?
        /// Letzte Überarbeitung: 03.07.2008
        /// </summary>
        ///<returns>ID der mpmt.dat Datenstruktur
        ///</returns>
        public int AppendID
        {
            get { return m_nAppendID; }
            set { m_nAppendID = value; }
        }

        /// <summary>
	    /// Gibt an, ob diese Spalte Ereignis enthält
        /// 
        /// Erste Überarbeitung: ?
        /// Letzte Überarbeitung: 03.07.2008
        /// </summary>
        ///<returns>Gibt an ob diese Spalte Ereignis enthält
        ///</returns>
        public bool IsRainData
        {
            get { return m_bIsRainData; }
            set { m_bIsRainData = value; }
        }

        public string TempName
        {
            get
            {
                // Built from the temp directory, the column name and the ID. Example: name "Flow"
                // and ID 3 give "Flow3.xml" in the temp directory.
                return String.Format(@"{0}\{1}{2}.xml", GlobalAPI.AppSetting.TempDirectory, m_szColumnName, m_nID.ToString());
            }
        }

        /// <summary>
        /// Open only from UseTempFile until the end of DoWork's read loop, where DoWork closes it.
        /// </summary>
        public XmlTextWriter TempWriteHandle
        {
            get
            {
                return m_objTempTextWriter;
            }
            set
            {
                m_objTempTextWriter = value;
            }
        }

        /// <summary>
        /// Set by UseTempFile in the in-memory case; GenerateMSObjects changes its values in place
        /// before writing or appending them.
        /// </summary>
        public XElement TempContainer
        {
            get
            {
                return m_objTempContainer;
            }
            set
            {
                m_objTempContainer = value;
            }
        }
        #endregion
    }
}
