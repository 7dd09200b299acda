/*
 * Reads a delimited text file of time-stamped measurements, finds where the data rows start and
 * what the columns are, and imports the chosen columns as measurement series of the project's
 * selected measurement point. ParseCSVHeader must run first: it scans the top of the file (general
 * CSV or rain data) and fills the column name and unit lists, a preview table and an editable
 * configuration table with one row per value column. StartImport then turns the selected
 * configuration rows into per-column targets keyed by column ID and starts a BackgroundWorker. The
 * worker reads every data line through ReadDataFromFile into XML, in memory or in temp files for
 * large files. It then creates new series or appends to existing ones, reporting progress along
 * the way. The scan results m_nDataStart, m_nHeaderOffset and m_nFileType, together with the
 * configuration table, carry state from the parse step to the import step, so the call order
 * matters.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Linq;
using System.Threading;
using System.Globalization;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.ComponentModel;
using System.Text.RegularExpressions;

using ValdeFen.ApplStructure;
using ValdeFen.Common;

using ResPropLabels = ValdeFen.Common.ResPropLabels;

namespace ValdeFen.Utilities {
    /// <summary>
    /// Class to Import IVI data from various files, supported import formats are
    /// - CSV (ASCI)
    /// </summary>
    public class ImportData {
        #region Members
        /// <summary>
        /// Column names taken from the header, in the order found. Each index matches
        /// m_cszColumnUnits and becomes the ID written into the configuration table.
        /// </summary>
        private List<string> m_cszColumnNames;
        private List<NUnit> m_cszColumnUnits;
        /// <summary>
        /// Preview table holding at most Config.NumImportPreviewColumns columns and the data lines
        /// read while scanning the top of the file.
        /// </summary>
        private DataTable m_objPreview;
        /// <summary>
        /// Configuration table with the columns ID, Select, NameIn, UnitIn, NameOut and DataType.
        /// NewConfigurationTable builds it, the Fill methods add rows, and StartImport and the
        /// worker read it.
        /// </summary>
        private DataTable m_objConfiguration;
        /// <summary>
        /// IDs of the selected columns. In ReadDataFromFile each ID is the field index into a split
        /// data line, and it is also the key into the three series dictionaries.
        /// </summary>
        private List<short> m_cSelectedColumnIDs;
        private BackgroundWorker m_threadImport;
        /// <summary>
        /// Sender passed to StartImport, handed on unchanged to the progress and finished
        /// notifications.
        /// </summary>
        private object m_objParent;
        /// <summary>
        /// Number of file lines to skip before the first data line. The scan sets it to the line
        /// where the current run of equal column counts began, then shifts it by one for some file
        /// types.
        /// </summary>
        private short m_nDataStart;
        /// <summary>
        /// Taken from the second field of the first line that the scan stores.
        /// </summary>
        private string m_szMPName;
        private string m_szCPUVersion;
        private string m_szFlashVersion;
        private string m_szDSPVersion;
        /// <summary>
        /// The three dictionaries are keyed by column ID. One holds the in-memory "Values" root,
        /// one the temp XML path, and one the XmlTextWriter used when m_bUseTempFile is set.
        /// </summary>
        private Dictionary<int, XElement> m_cXSeries = new Dictionary<int, XElement>();
        private Dictionary<int, string> m_cszSeries = new Dictionary<int, string>();
        private Dictionary<int, XmlTextWriter> m_cxWSeries = new Dictionary<int, XmlTextWriter>();
        private DateTime m_objImportStart = DateTime.MinValue;
        private DateTime m_objImportStop = DateTime.MinValue;
        private int m_nDesiredSampleRate = -1;
        /// <summary>
        /// Settings captured by ParseCSVHeader. A quick-format header overwrites their decimal
        /// separator and date/time patterns, and ReadDataFromFile and the worker read these values
        /// later.
        /// </summary>
        private ImportSettings m_objImportSettings;
        /// <summary>
        /// Set by ReadDataFromFile when rows times selected columns exceed MAX_NUM_ONESAMPLESERIES.
        /// Values then go to temp XML files, which the worker reloads per series and deletes after
        /// a successful import.
        /// </summary>
        private bool m_bUseTempFile;
        /// <summary>
        /// 0 when date and time share the first field, 1 when a separate time column follows. It
        /// moves the start of the header search and decides whether the time column gets a
        /// configuration row.
        /// </summary>
        private int m_nHeaderOffset;
        private string m_szSkinName;

        /// <summary>
        /// File flavour found by the scan. ReadDataFromFile uses it to choose how each line's
        /// timestamp is built.
        /// </summary>
        private ImportFileType m_nFileType;

        /// <summary>
        /// UI culture of the thread that creates the instance, captured so the worker thread can
        /// run under the same culture.
        /// </summary>
        private CultureInfo m_MainCulture = Thread.CurrentThread.CurrentUICulture;

        #endregion

        #region Constructor, Destructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ImportData"/> class.
        /// </summary>
        public ImportData(string szSkinName) {
            // These lists are created once and only cleared later, so references handed out by
            // ColumnNames and ColumnUnits stay valid across parses.
            m_cszColumnNames = new List<string>();
            m_cszColumnUnits = new List<NUnit>();
            m_cSelectedColumnIDs = new List<short>();

            // The worker is wired once and reused by every StartImport. Calling RunWorkerAsync
            // while a run is still busy makes BackgroundWorker throw InvalidOperationException.
            m_threadImport = new BackgroundWorker();
            m_threadImport.WorkerReportsProgress = true;
            m_threadImport.DoWork += new DoWorkEventHandler(ThreadImport_DoWork);
            m_threadImport.ProgressChanged += new ProgressChangedEventHandler(ThreadImport_ProgressChanged);
            m_threadImport.RunWorkerCompleted += new RunWorkerCompletedEventHandler(ThreadImport_Completed);
            m_szSkinName = szSkinName;
        }

        /// <summary>
        /// Disposes this instance.
        /// </summary>
        public void Dispose() {
            // Releases the collections, the worker and both tables. The tables are set to null, so
            // PreView and Configuration return null after this.
            m_cszColumnNames.Clear();
            m_cszSeries.Clear();
            m_cszColumnUnits.Clear();
            m_threadImport.Dispose();

            m_cXSeries.Clear();
            m_cxWSeries.Clear();

            if(m_objConfiguration != null) {
                m_objConfiguration.Clear();
                m_objConfiguration.Dispose();
                m_objConfiguration = null;
            }
            if(m_objPreview != null) {
                m_objPreview.Clear();
                m_objPreview.Dispose();
                m_objPreview = null;
            }
        }

        #endregion

        #region Members

        /// <summary>
        /// Gets the preview, 10 first Rows of the CSV file.
        /// </summary>
        public DataTable PreView {
            // Null until a CSV or rain-data scan finds column names.
            get { return m_objPreview; }
        }

        /// <summary>
        /// Gets the configuration.
        /// </summary>
        public DataTable Configuration {
            // Null until the first ParseCSVHeader call. Every call replaces it.
            get { return m_objConfiguration; }
        }

        /// <summary>
        /// Gets the column names.
        /// </summary>
        public List<string> ColumnNames {
            // Returns the live list. It is cleared and refilled on each parse, so a caller holding
            // it sees the new header.
            get { return m_cszColumnNames; }
        }

        /// <summary>
        /// Gets the column units.
        /// </summary>
        public List<NUnit> ColumnUnits {
            get { return m_cszColumnUnits; }
        }

        #endregion

        #region Parse functions
        /// <summary>
        /// Parses the CSV header and creates a datatable for the <see cref="Configuration"/> with one row per ASCI column.
        /// </summary>
        public NextImportAction ParseCSVHeader(object objRoot, ImportSettings objImportSettings, Config.ImportFileType nFileType) {
            // Only the CSV branch assigns this. The rain-data branch, and any other file type,
            // returns CANCEL.
            NextImportAction nNextAction = NextImportAction.CANCEL;
            try {
                m_objImportSettings = objImportSettings;
                // Clearing prevents a second parse from appending to the previous header's columns
                // and units.
                m_cszColumnNames.Clear();
                m_cszColumnUnits.Clear();

                // Validate SelectedMP
                MeasurementPoint objMPoint = objRoot as MeasurementPoint;
                // objRoot must be a MeasurementPoint, but it is only checked here. The worker
                // imports into the project's selected MP instead.
                if(objMPoint == null)
                    throw new Exception("No MP was selected");

                // Each parse starts with a fresh, empty configuration table and disposes the old
                // one.
                NewConfigurationTable();

                if(nFileType == Config.ImportFileType.CSV) {
                    // The separator key is mapped to its actual text via Config.ASCISeperatorsHT.
                    // FillConfigurationTable also runs after a START_IMPORT_ASSISTANT result, but
                    // the column lists are then empty, so no rows are added.
                    nNextAction = vTry2ReadCSV(m_objImportSettings.SourceFile, Config.ASCISeperatorsHT[m_objImportSettings.Separator].ToString());
                    FillConfigurationTable();
                }else if(nFileType == Config.ImportFileType.CSVRainData) {
                    // Preset here. The rain scan changes it to MicrotrinicsRain when it finds date
                    // and time in one field.
                    m_nFileType = ImportFileType.DorrarenRain;
                    vTry2ReadCSV4RainData(m_objImportSettings.SourceFile, Config.ASCISeperatorsHT[m_objImportSettings.Separator].ToString(), objImportSettings.RainDataName);
                    FillConfigurationTable4RainData();
                }
            }catch(Exception objExcpt) {
                // Every failure, including ones thrown by the scanners, is reported as a
                // maximum-level message and rethrown wrapped in ErrorException. Callers therefore
                // see only that exception type.
                SysMessage objSysMsg = new SysMessage(MsgLevel.MAXIMUM, MsgCategory.APPLICATION, MsgAccess.MSG_BOTH, objExcpt.Message);
                ValdeFen.ApplStructure.ValdeFenAPI.GlobalAPI.Notify_Message(null, objSysMsg);
                throw new ErrorException(objSysMsg);
            }
            return nNextAction;
        }

        private NextImportAction vTry2ReadCSV(string szFileName, string szSeparator) {
            // open File 
            StreamReader objSR = new StreamReader(szFileName, System.Text.Encoding.Default);
            String szCurrentString = String.Empty;
            Int16 nCountEqualLines = 0, nColumnsInHeader = 0, nCurrLineInFile = 0;

            List<string> szFirstFile = new List<string>();


            try {
                //Read first Line and check if a importdefinition was done
                string szLineString = objSR.ReadLine(); ;
                // This split uses every character of the separator string, but later splits use
                // Convert.ToChar. That call throws FormatException unless the separator is exactly
                // one character.
                string[] arrHeaderInformation = szLineString.Split(szSeparator.ToCharArray());
                // One quick-format name is compared with its underscores turned into spaces, so
                // the file must spell it with a space.
                if(arrHeaderInformation.Count() < 1 || (arrHeaderInformation[0] != Config.QuickFileFormats.Monitonet.ToString()
                    && arrHeaderInformation[0] != Config.QuickFileFormats.Microtronics_Data.ToString().Replace("_", " ")
                    && arrHeaderInformation[0] != Config.QuickFileFormats.Dorraren_Debit.ToString())) {
                    return NextImportAction.START_IMPORT_ASSISTANT;

                } else {
                    //Use predefined Forlmaats for the imported file 
                    //parameters are temporary stored in the session state
                    if(arrHeaderInformation[0] == Config.QuickFileFormats.Microtronics_Data.ToString().Replace("_", " ") || arrHeaderInformation[0] == Config.QuickFileFormats.Dorraren_Debit.ToString()) {
                        // The first two quick formats use comma decimals and day.month.year dates.
                        // The remaining one uses point decimals and month/day/year.
                        m_objImportSettings.DecSeparator = ",";
                        m_objImportSettings.TimeString = "HH:mm:ss";
                        m_objImportSettings.DateString = "dd.MM.yyyy";

                    } else if(arrHeaderInformation[0] == Config.QuickFileFormats.Monitonet.ToString()) {
                        m_objImportSettings.DecSeparator = ".";
                        m_objImportSettings.TimeString = "HH:mm:ss";
                        m_objImportSettings.DateString = "MM/dd/yyyy";
                    }

                    nCurrLineInFile++;

                    // read top of file until equal number of columns repeats for equals(maxequallines) times -> its a data line, if no data was found while maximum rows were reached cancel.
                    while((!objSR.EndOfStream) && (nCurrLineInFile < Config.ImportMaxNumLinesTryParse)) {
                        szCurrentString = objSR.ReadLine();
                        szFirstFile.Add(szCurrentString);

                        // count the number of columns a line
                        // reset equel column count if current number of columns is different from the value before
                        if(szCurrentString.Split(System.Convert.ToChar(szSeparator)).Count() != nColumnsInHeader) {
                            m_nDataStart = nCurrLineInFile;
                            nCountEqualLines = 0;
                            nColumnsInHeader = System.Convert.ToInt16(szCurrentString.Split(System.Convert.ToChar(szSeparator)).Count());
                        }
                        // increase the equal lines count
                        else
                            nCountEqualLines++;

                        if(nCountEqualLines == 5) {
                            String[] arrDataLine = szCurrentString.Split(System.Convert.ToChar(szSeparator));

                            // first column holds the date, either with the time or followed by a time column
                            if(CheckValidDate(arrDataLine[0]) != string.Empty) {
                                if(arrDataLine[0].Contains(":")) {
                                    m_nHeaderOffset = 0;
                                    m_nFileType = ImportFileType.MicrotronicsData;
                                    m_nDataStart++;
                                } else if(CheckValidTime(arrDataLine[1]) != string.Empty) {
                                    m_nHeaderOffset = 1;
                                    m_nFileType = ImportFileType.DorrarenData;
                                    m_nDataStart--;
                                } else
                                    return NextImportAction.CANCEL;
                            } else
                                return NextImportAction.CANCEL;

                            // value columns must be numeric or the no data symbol
                            for(int nCol = 2; nCol < arrDataLine.Length; nCol++) {
                                try {
                                    string szValue = m_objImportSettings.DecSeparator == "," ? arrDataLine[nCol].Replace(",", ".") : arrDataLine[nCol];
                                    if(szValue != string.Empty && szValue != m_objImportSettings.NoData)
                                        double.Parse(szValue, CultureInfo.InvariantCulture);
                                } catch {
                                    return NextImportAction.CANCEL;
                                }
                            }
                            break;									  // leave the while-loop if the data was found
                        }
                        nCurrLineInFile++;
                    }
                    // no data was found with max lines defined.  
                    if(nCurrLineInFile == Config.ImportMaxNumLinesTryParse)
                        throw new Exception("No data found in file");

                    // no data exits in the file
                    if(objSR.EndOfStream)
                        throw new Exception("No data found in file");

                    String[] arrColHeader = szFirstFile[0].Split(System.Convert.ToChar(szSeparator));
                    if(arrColHeader.Length >= 2)
                        m_szMPName = arrColHeader[1];

                    // check if CPU, Flash, DSP is written in headers
                    for(int nCurrCol = 0; nCurrCol < m_nDataStart; nCurrCol++) {
                        if(szFirstFile[nCurrCol].Contains("CPU32") || szFirstFile[nCurrCol].Contains("Flash") || szFirstFile[nCurrCol].Contains("DSP")) {
                            // An exception, such as CPU32 in the last field so that i + 1 is out
                            // of range, is swallowed and skips the rest of that line.
                            try {
                                arrColHeader = szFirstFile[nCurrCol].Split(System.Convert.ToChar(szSeparator));
                                for(int i = 0; i < arrColHeader.Count(); i++) {
                                    if(arrColHeader[i].Contains("CPU32")) {
                                        m_szCPUVersion = arrColHeader[i + 1];
                                    } else if(arrColHeader[i].ToLower().Contains("flash")) {
                                        m_szFlashVersion = arrColHeader[i].ToLower().Replace("flash", "").Replace(":", "").Replace(" ", "");
                                    } else if(arrColHeader[i].ToLower().Contains("dsp")) {
                                        m_szDSPVersion = arrColHeader[i].ToLower().Replace("dsp", "").Replace(":", "").Replace(" ", "");
                                    }
                                }
                            } catch(Exception) {
                            }
                        }
                    }

                    // vDetect header lines
                    // normaly header rown starts right before the first data row(stored in nHumLinesTryCSVHeader)
                    // in following cases there is also columninformation 
                    // e.g. line86	  Gerätestandort ;ut:       ;  S10     ;  S10      ;  S10      ;  S10      ;  S10       ;  S10        ;  S10      ;  S10      ;  S10        ;  S10        ;  S10      ;  S10      ;  S10        ;  S10        ;  S10      ;  S10      ;  S10        ;  S10        ;  S10      ;  S10      ;  S10        ;  s10       ;  
                    // e.g. line87	 TXT: 1 - Level [m]  ; TXT: 2 - Level ; TXT: 1 - Level [m] ; TXT: 2 - Level ; TXT: 3 - Pump station ; TXT: 4 - Controller status ; TXT: 5 - Level ; TXT: 6 - Level ; TXT: 7 - Pump station ; TXT: 8 - Controller status ; TXT: 9 - Level ; TXT: 10 - Level ; TXT: 11 - Pump station ; TXT: 12 - Controller status ; TXT: 13 - Level ; TXT: 14 - Level ; TXT: 15 - Pump station ; TXT: 16 - Controller status ; TXT: 17 - Level ; TXT: 18 - Level ; TXT: 19 - Pump station ; TXT: 20 - Controller status ;	
                    // e.g. line88  1; Level [m];  PS_Pegel_1;  LEVEL_1_CORR    ;  1;  UP_down    ;  PS_1		   ;  15;  P1;  P42;  1;  Stoer.;  15;  OPTIMIERER_1_STAT;  5;  VORWAHL;  PG4;  PG5;  PG6;  PG1;  PG2;  PG3;  Vollast;  0;  Leistung;  P7;  P8;  P9;  P4;  P5;  P6;  PMzul;  300;  P9;  P6;  P4;  P0;  P0;  
                    // e.g. line89  Laufzeit  ;  14    ;  UEBERL_1 1;  UEBERL_VOL_1;  1;  Bed. Stg.   ;  PS_1        ;  6;  P2;  P42;  0;  PA_aus;  15;  OPTIMIERER_1_PARA;  5;  ERL-Basis;  PG7;  PG8;  PG9;  PG2;  PG3;  PG4;  Reststrg;  0;  Blindl ;  P1;  P2;  P3;  P5;  P6;  

                    bool bFoundColumnHeaders = false;
                    // Walks backwards towards the first stored line and takes the nearest line
                    // with at least as many fields as the data run and at least one '['. Only that
                    // one line supplies the column names and units.
                    for(int i = m_nDataStart - m_nHeaderOffset; i >= 0; i--) {
                        // Stops as soon as one line has produced columns, so older header lines
                        // above it are ignored.
                        if(bFoundColumnHeaders)
                            break;

                        // find something that looks like a header(contains separator),  if there is column information stop checking
                        // line name shifted to the columns by 1, 
                        // e.g. line86	  Gerätestandort ;ut:       ;  S10     ;  S10      ;  S10      ;  S10      ;  S10       ;  S10        ;  S10      ;  S10      ;  S10        ;  S10        ;  S10      ;  S10      ;  S10        ;  S10        ;  S10      ;  S10      ;  S10        ;  S10        ;  S10      ;  S10      ;  S10        ;  s10       ;  
                        if(szFirstFile[i].Split(System.Convert.ToChar(szSeparator)).Count() >= nColumnsInHeader && nCountCharInString(szFirstFile[i], '[') >= 1) {

                            // split columns along the way, Topline is always line names , second line is separated with [], therefore it splits up the unit as well.
                            foreach(string szColumn in szFirstFile[i].Split(System.Convert.ToChar(szSeparator))) {
                                // unitinformation comes in two layers e.g. [m], we split them up already above and see if we can find a unit from our list
                                if(szColumn != string.Empty) {
                                    // "Level [m]" loses its ']' and splits on '[' into "Level "
                                    // and "m". The name keeps its trailing space, and the unit is
                                    // looked up by parse name. A field without brackets gets the
                                    // "ND" unit, and two '[' in one field throw.
                                    arrColHeader = szColumn.Replace("]", "").Split('[');
                                    // Empty fields add no entry, so a blank field moves later
                                    // names one index down from the file's field positions.
                                    if(arrColHeader.Count() == 1) {
                                        m_cszColumnNames.Add(arrColHeader[0]);
                                        m_cszColumnUnits.Add(ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName("ND"));
                                        bFoundColumnHeaders = true;
                                    } else if(arrColHeader.Count() == 2) {
                                        m_cszColumnNames.Add(arrColHeader[0]);
                                        NUnit objNUnit = ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByParseName(arrColHeader[1]);
                                        // Unknown unit texts fall back to the "ND" unit instead of
                                        // leaving a null in the unit list.
                                        if(objNUnit == null)
                                            objNUnit = ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName("ND");
                                        m_cszColumnUnits.Add(objNUnit);
                                        bFoundColumnHeaders = true;
                                    } else
                                        throw new Exception("Undifined Column Header");
                                }
                            }
                        }
                    }

                    // create new datable for the columnnames
                    if(m_cszColumnNames.Count > 0) {
                        // create new DataTable
                        m_objPreview = new DataTable();
                        // The preview is limited to the first Config.NumImportPreviewColumns
                        // columns so wide files stay manageable in the preview.
                        Int16 nMaxColumnsPreview;

                        if(m_cszColumnNames.Count > Config.NumImportPreviewColumns)
                            nMaxColumnsPreview = Config.NumImportPreviewColumns;
                        else
                            nMaxColumnsPreview = System.Convert.ToInt16(m_cszColumnNames.Count);


                        // add columns
                        for(int i = 0; i < nMaxColumnsPreview; i++) {
                            m_objPreview.Columns.Add(m_cszColumnNames[i]);
                        }

                        // add rows from cvsimportfile
                        for(int objCurrRow = m_nDataStart; objCurrRow < szFirstFile.Count; objCurrRow++) {
                            DataRow objDataRow = m_objPreview.NewRow();
                            for(int i = 0; i < nMaxColumnsPreview; i++) {
                                objDataRow[i] = szFirstFile[objCurrRow].Split(System.Convert.ToChar(szSeparator))[i];
                            }
                            m_objPreview.Rows.Add(objDataRow);
                        }
                    }
                }
            } catch(Exception objExcpt) {
                throw objExcpt;
            } finally {
                // Runs on every exit, including the early returns, so the reader is always closed.
                szFirstFile.Clear();
                szFirstFile = null;
                objSR.Close();
                objSR.Dispose();
            }
            return NextImportAction.START_IMPORT;
        }

        /// <summary>
        /// Scans a rain file that has no quick-format line, so here szFirstFile index and file line
        /// number match. It looks for the same run of five equal field counts. Three-field lines
        /// must parse as date plus time from fields 0 and 1; other lines must have a parsable date
        /// in field 0. Both use DateTime.Parse with the current culture.
        /// </summary>
        private void vTry2ReadCSV4RainData(string szFileName, string szSeparator, string szRainDataName) {
            // open File
            StreamReader objSR = new StreamReader(szFileName, System.Text.Encoding.Default);
            String szCurrentString = String.Empty;
            Int16 nCountEqualLines = 0, nColumnsInHeader = 0, nCurrLineInFile = 0;

            List<string> szFirstFile = new List<string>();

            // If the line that reaches five repeats fails to parse, later lines push the count
            // past five, and this run can no longer trigger detection.
            try {
                // read top of file until equal number of columns repeats for equals(maxequallines) times -> its a data line, if no data was found while maximum rows were reached cancel.
                while((!objSR.EndOfStream) && (nCurrLineInFile < Config.ImportMaxNumLinesTryParse)) {
                    szCurrentString = objSR.ReadLine();
                    szFirstFile.Add(szCurrentString);

                    // count the number of columns a line
                    // reset equel column count if current number of columns is different from the value befors
                    if(szCurrentString.Split(System.Convert.ToChar(szSeparator)).Count() != nColumnsInHeader) {
                        m_nDataStart = nCurrLineInFile;// drin gelassen falls diverse headerlines (z.B. von DAP Export)						
                        nCountEqualLines = 0;

                        nColumnsInHeader = System.Convert.ToInt16(szCurrentString.Split(System.Convert.ToChar(szSeparator)).Count());

                    }
                    // increase the equal lines count
                    else
                        nCountEqualLines++;

                    string[] szColHeader = szCurrentString.Split(System.Convert.ToChar(szSeparator));
                    // Three fields means separate date, time and value columns.
                    if(szColHeader.Count() == 3) {
                        try {
                            DateTime.Parse(string.Format("{0} {1}", szColHeader[0], szColHeader[1]));
                            if(nCountEqualLines == 5) {
                                m_nFileType = ImportFileType.DorrarenRain;
                                break;									  // leave the while-loop if the data was found
                            }
                        } catch(Exception) {

                        }
                    } else {
                        try {
                            DateTime.Parse(szColHeader[0]);
                            if(nCountEqualLines == 5) {
                                m_nFileType = ImportFileType.MicrotrinicsRain;
                                // Date and time in one field: the data starts one line after the
                                // run began.
                                m_nDataStart++;
                                break;									  // leave the while-loop if the data was found
                            }
                        } catch(Exception) {

                        }

                    }
                    nCurrLineInFile++;
                }
                // no data was found with max lines defined.

                if(nCurrLineInFile == Config.ImportMaxNumLinesTryParse)
                    throw new Exception("No data found in file");

                // no data exits in the file
                if(objSR.EndOfStream)
                    throw new Exception("No data found in file");

                // Here szFirstFile[0] is the file's first line.
                string[] szTemp = szFirstFile[0].Split(System.Convert.ToChar(szSeparator));
                if(szTemp.Length >= 2)
                    m_szMPName = szTemp[1];

                // Rain files get fixed columns: date, time and the value named by the caller with
                // unit "mm/T". The literal names appear in the configuration table.
                m_cszColumnNames.Add("Datum");
                m_cszColumnUnits.Add(ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName("ND"));
                m_cszColumnNames.Add("Uhrzeit");
                m_cszColumnUnits.Add(ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName("ND"));
                m_cszColumnNames.Add(szRainDataName);
                m_cszColumnUnits.Add(ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName("mm/T"));

                // create new datable for the columnnames
                if(m_cszColumnNames.Count > 0) {
                    // create new DataTable
                    m_objPreview = new DataTable();
                    Int16 nMaxColumnsPreview;

                    // With three fixed columns the preview has three columns unless
                    // NumImportPreviewColumns is smaller.
                    if(m_cszColumnNames.Count > Config.NumImportPreviewColumns)
                        nMaxColumnsPreview = Config.NumImportPreviewColumns;
                    else
                        nMaxColumnsPreview = System.Convert.ToInt16(m_cszColumnNames.Count);


                    // add columns
                    for(int nCol = 0; nCol < nMaxColumnsPreview; nCol++) {
                        m_objPreview.Columns.Add(m_cszColumnNames[nCol]);
                    }

                    // add rows from cvsimportfile
                    for(int nCurrRow = m_nDataStart; nCurrRow < szFirstFile.Count; nCurrRow++) {
                        DataRow objDataRow = m_objPreview.NewRow();
                        // The two-field flavour copies fields as they are. The combined flavour
                        // splits field 0 into a short date string and a TimeOfDay string such as
                        // "14:30:00", and reads preview column 2 from field 3. Cells that fail
                        // stay empty.
                        switch(m_nFileType) {
                            case ImportFileType.DorrarenRain:
                                for(int nCol = 0; nCol < nMaxColumnsPreview; nCol++) {
                                    objDataRow[nCol] = szFirstFile[nCurrRow].Split(System.Convert.ToChar(szSeparator))[nCol];
                                }
                                break;
                            case ImportFileType.MicrotrinicsRain:
                                for(int nCol = 0; nCol < nMaxColumnsPreview; nCol++) {
                                    try {
                                        if(nCol == 0) {
                                            DateTime tmpDT = DateTime.Parse(szFirstFile[nCurrRow].Split(System.Convert.ToChar(szSeparator))[0]);
                                            objDataRow[nCol] = tmpDT.ToShortDateString();
                                        } else if(nCol == 1) {
                                            DateTime tmpDT = DateTime.Parse(szFirstFile[nCurrRow].Split(System.Convert.ToChar(szSeparator))[0]);
                                            objDataRow[nCol] = tmpDT.TimeOfDay.ToString();
                                        } else {
                                            objDataRow[nCol] = szFirstFile[nCurrRow].Split(System.Convert.ToChar(szSeparator))[nCol + 1];
                                        }
                                    } catch(Exception) {
                                    }
                                }
                                break;
                        }
                        m_objPreview.Rows.Add(objDataRow);
                    }
                }
            } catch(Exception objExcpt) {
                throw objExcpt;
            } finally {
                szFirstFile.Clear();
                szFirstFile = null;
                objSR.Close();
                objSR.Dispose();
            }
        }
        #endregion

        #region Import functions (threads)

        /// <summary>
        /// Starts the import thread.
        /// </summary>
        /// <param name="objImportSettings">Reference to current settings.</param>

        public void StartImport(object sender, ImportSettings objImportSettings) {
            // Requires a prior ParseCSVHeader. With no configuration table, the loop below throws
            // NullReferenceException and the exception is rethrown.
            try {
                if(m_cXSeries == null) {
                    m_cXSeries = new Dictionary<int, XElement>();
                    m_cszSeries = new Dictionary<int, string>();
                    m_cxWSeries = new Dictionary<int, XmlTextWriter>();
                } else {
                    // Clearing matters because Add below, and the writer Add in ReadDataFromFile,
                    // throw on keys already present from an earlier run.
                    m_cXSeries.Clear();
                    m_cszSeries.Clear();
                    m_cxWSeries.Clear();
                }

                m_cSelectedColumnIDs.Clear();

                XElement cSamples;
                int nKey;
                // One entry per selected row. A DBNull in Select fails the bool cast, and two rows
                // with the same ID make Dictionary.Add throw ArgumentException.
                foreach(DataRow objRow in m_objConfiguration.Rows) {
                    if((bool)objRow["Select"]) {
                        cSamples = new XElement("Values");
                        nKey = Convert.ToInt32(objRow["ID"]);
                        m_cXSeries.Add(nKey, cSamples);
                        // Temp path is the app temp directory plus the column name with invalid
                        // file name characters replaced, plus ".xml". Two selected columns with
                        // the same NameIn therefore share one file.
                        m_cszSeries.Add(nKey, string.Format("{0}\\{1}.xml", ValdeFenAPI.GlobalAPI.AppSetting.TempDirectory, ToTempFileName((string)objRow["NameIn"])));
                        m_cSelectedColumnIDs.Add(Convert.ToInt16(objRow["ID"]));
                    }
                }
                // Stored before the worker starts so progress and completion handlers can pass it
                // on.
                m_objParent = sender;
                // The settings travel as the worker argument. DoWork reads them from e.Argument.
                m_threadImport.RunWorkerAsync(objImportSettings);
            } catch(Exception objExcpt) {
                throw objExcpt;
            }
        }

        /// <summary>
        /// Runs on a worker thread. It reads the file, builds or extends one series per selected
        /// configuration row, and converts every failure into a progress report at 100, so the
        /// completed handler always runs.
        /// </summary>
        private void ThreadImport_DoWork(object sender, DoWorkEventArgs e) {
            // Europe is the default. The user is asked at most once per import, and only when a
            // new series has a gallon unit.
            Config.UnitRegion nUnitRegion = Config.UnitRegion.Europe; ;

            bool bIsInitialized = false;
            BackgroundWorker objBGWorker = sender as BackgroundWorker;
            CultureInfo objOrginalCI = Thread.CurrentThread.CurrentUICulture;

            try {
                // Uses the culture captured at construction. The finally block restores the
                // thread's own culture.
                Thread.CurrentThread.CurrentUICulture = m_MainCulture;

                // objImportSettings are Parameter
                ImportSettings objImportSettings = e.Argument as ImportSettings;

                // Metering Station is Parameter
                MeasurementPoint objImportMPoint = ValdeFenAPI.GlobalAPI.selectedProject.SelectedMP;

                // read values of file 
                ReadDataFromFile(objImportSettings, objBGWorker);
                // ReadDataFromFile reports up to 33 percent, then this jumps to 66 before the
                // series are written.
                objBGWorker.ReportProgress(66);

                Int16 nCurrSeries = 1;
                // Culture used to parse the Date attributes that ReadDataFromFile wrote with
                // Config.DateTimeFormat.
                CultureInfo objCi = new CultureInfo(Config.DefaultCulture);


                // Write MSDataSet Parameters
                for(int i = 0; i < m_objConfiguration.Rows.Count; i++) {
                    if(Convert.ToBoolean(m_objConfiguration.Rows[i]["Select"])) {
                        int nSeriesID = Convert.ToInt32(m_objConfiguration.Rows[i]["ID"]);
                        XElement cUnitData;
                        // Series come from the in-memory element or from the temp file that
                        // ReadDataFromFile finished and closed.
                        if(!m_bUseTempFile)
                            cUnitData = m_cXSeries[nSeriesID];
                        else {
                            cUnitData = XElement.Load(m_cszSeries[nSeriesID]);
                        }

                        // NameOut equal to the new-series label creates a series. Any other text
                        // is taken as the name of an existing series to append to.
                        if(m_objConfiguration.Rows[i]["NameOut"].ToString() == ResPropLabels.laNewSeries) {
                            MeasurementSeries objMSdataTotalSet = null;
                            XElement objMDSetTotalizer = null;
                            MeasurementSeries objMSdataSet = null;

                            // DataType text is parsed with Enum.Parse. An unknown name throws and
                            // ends the whole import with a fatal message.
                            objMSdataSet = new MeasurementSeries() {
                                Name = m_objConfiguration.Rows[i]["NameIn"].ToString(),
                                Description = "Automatic import",
                                CreationDate = DateTime.Now,
                                Type = Config.MeasurmentSeriesContainer.FILE,
                                DataType = (Config.MSDataType)Enum.Parse(typeof(Config.MSDataType), m_objConfiguration.Rows[i]["DataType"].ToString()),
                                NoDataSymbol = m_objImportSettings.NoData
                            };

                            //ask for unitregion if inch
                            string szCurrUnit = m_objConfiguration.Rows[i]["UnitIn"].ToString();
                            // Gallon units depend on region, so the first new series with one asks
                            // the user, and that answer is reused for every later column.
                            if(szCurrUnit == "gal" || szCurrUnit == "mgal") {
                                if(!bIsInitialized) {
                                    nUnitRegion = ValdeFenAPI.GlobalAPI.Notify_UnitRegioinDecission(m_szSkinName);
                                    bIsInitialized = true;
                                }
                            }

                            // Example: "gal" with America becomes "galUS"; "mgal" with Europe
                            // becomes "mgalGB". Other units pass through unchanged.
                            if(szCurrUnit == "gal" && nUnitRegion == Config.UnitRegion.Europe) {
                                szCurrUnit = "galGB";
                            }
                            else if(szCurrUnit == "gal" && nUnitRegion == Config.UnitRegion.America) {
                                szCurrUnit = "galUS";
                            }
                            if(szCurrUnit == "mgal" && nUnitRegion == Config.UnitRegion.Europe) {
                                szCurrUnit = "mgalGB";
                            }
                            else if(szCurrUnit == "mgal" && nUnitRegion == Config.UnitRegion.America) {
                                szCurrUnit = "mgalUS";
                            }

                            // An unknown display name falls back to the "ND" unit.
                            NUnit objImportUnit = ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName(szCurrUnit);
                            if(objImportUnit != null) {
                                objMSdataSet.Unit = objImportUnit;
                            }
                            else {
                                objMSdataSet.Unit = ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByDisplayName("ND");
                            }
                            // Integration series also get a "<name>_Sum" companion series with the
                            // same unit that holds the running total.
                            if(objMSdataSet.DataType == Config.MSDataType.INTEGRATION) {
                                objMSdataTotalSet = new MeasurementSeries();
                                objMSdataTotalSet.Name = string.Format("{0}_Sum", objMSdataSet.Name);
                                objMSdataTotalSet.Unit = objMSdataSet.Unit;
                                objMSdataTotalSet.Description = objMSdataSet.Description;
                                objMSdataTotalSet.CreationDate = DateTime.Now;
                                objMSdataTotalSet.Type = Config.MeasurmentSeriesContainer.FILE;
                                objMSdataTotalSet.DataType = Config.MSDataType.INTEGRATION;
                                objMSdataTotalSet.NoDataSymbol = m_objImportSettings.NoData;
                                objMSdataTotalSet.VisualizationType = Config.VisualizationType.LINEGRAPH;
                            }
                            if(objMSdataSet.DataType == Config.MSDataType.LOGGINGDATA) {
                                objMSdataSet.VisualizationType = Config.VisualizationType.LINEGRAPH;
                            }
                            else if(objMSdataSet.DataType == Config.MSDataType.INTEGRATION) {
                                objMSdataSet.VisualizationType = Config.VisualizationType.BARGRAPH;
                            }

                            // Each value is converted to the unit's base value. A value that fails
                            // to convert keeps its original text, because the exception is
                            // swallowed.
                            foreach(XElement objNode in cUnitData.Elements("MV")) {
                                try {
                                    objNode.Value = Config.ToMeasurementValueString(objMSdataSet.Unit.GetBaseValue(Config.ToMeasurementValue(objNode.Value, "")));
                                }
                                catch {
                                }
                            }

                            // A column with no values creates no series at all.
                            if(cUnitData.Elements("MV").Count() > 0) {
                                // set start stop in header
                                IEnumerable<DateTime> time = from dr in cUnitData.Elements("MV")
                                                             select DateTime.ParseExact(dr.Attribute("Date").Value, Config.DateTimeFormat, objCi);
                                if(time.Count() > 0) {
                                    // Start and Stop come from the first and last MV in file
                                    // order, not from the earliest and latest times.
                                    objMSdataSet.Start = DateTime.ParseExact(cUnitData.Elements("MV").First().Attribute("Date").Value, Config.DateTimeFormat, objCi);
                                    objMSdataSet.Stop = DateTime.ParseExact(cUnitData.Elements("MV").Last().Attribute("Date").Value, Config.DateTimeFormat, objCi);
                                }

                                // The repository must be created before WriteMSData, which
                                // addresses the series by its ID.
                                ValdeFenAPI.GlobalAPI.vCreateMSRepository(objImportMPoint.RootProject, objImportMPoint, objMSdataSet);
                                if(objMSdataTotalSet != null) {
                                    objMSdataTotalSet.Start = objMSdataSet.Start;
                                    objMSdataTotalSet.Stop = objMSdataSet.Stop;
                                    ValdeFenAPI.GlobalAPI.vCreateMSRepository(objImportMPoint.RootProject, objImportMPoint, objMSdataTotalSet);

                                    objMDSetTotalizer = new XElement("Values");

                                    // Running sum over all values in file order, taken after base
                                    // conversion, with attributes copied. Example: values 2, 3 and
                                    // 5 give 2, 5 and 10.
                                    double nCurrVal = 0;
                                    foreach(XElement objCurrEl in cUnitData.Elements()) {
                                        nCurrVal += Config.ToMeasurementValue(objCurrEl.Value, "");
                                        XElement objCurrElTotalizer = new XElement(new XElement(objCurrEl));
                                        objCurrElTotalizer.Value = Config.ToMeasurementValueString(nCurrVal);
                                        objMDSetTotalizer.Add(objCurrElTotalizer);
                                    }

                                }
                                // MinValue means the MP has no range yet, so the series range is
                                // taken as it is; otherwise the range only widens.
                                if((objMSdataSet.RootMP.Start > objMSdataSet.Start) || (objMSdataSet.RootMP.Start == DateTime.MinValue))
                                    objMSdataSet.RootMP.Start = objMSdataSet.Start;

                                if((objMSdataSet.RootMP.Stop < objMSdataSet.Stop) || (objMSdataSet.RootMP.Stop == DateTime.MinValue))
                                    objMSdataSet.RootMP.Stop = objMSdataSet.Stop;
                                // write new MSDataSet
                                ValdeFenAPI.GlobalAPI.WriteMSData(objMSdataSet.RootProject, (int)objMSdataSet.ID, cUnitData);
                                objMSdataSet.vUnloadData(Guid.Empty);

                                if(objMSdataTotalSet != null) {
                                    ValdeFenAPI.GlobalAPI.WriteMSData(objMSdataTotalSet.RootProject, (int)objMSdataTotalSet.ID, objMDSetTotalizer);
                                    objMSdataTotalSet.vUnloadData(Guid.Empty);
                                }
                                nCurrSeries += 1;
                            }
                        }
                        else {
                            // Finds the existing series by name, and the last match wins. If none
                            // matches, the null series makes AppendData throw, and the import ends
                            // with a fatal message.
                            MeasurementSeries objMSdataSet = null;
                            foreach(MeasurementSeries objMSer in objImportMPoint.MS_List) {
                                if(objMSer.Name == m_objConfiguration.Rows[i]["NameOut"].ToString())
                                    objMSdataSet = objMSer;
                            }

                            foreach(XElement objNode in cUnitData.Elements("MV")) {
                                try {
                                    objNode.Value = Config.ToMeasurementValueString(objMSdataSet.Unit.GetBaseValue(Config.ToMeasurementValue(objNode.Value, "")));
                                }
                                catch {
                                }
                            }

                            // write new MSDataSet
                            if(objMSdataSet.AppendData(cUnitData) > 0) {
                                if(objMSdataSet.RootMP.Start > objMSdataSet.Start)
                                    objMSdataSet.RootMP.Start = objMSdataSet.Start;
                                if(objMSdataSet.RootMP.Stop < objMSdataSet.Stop)
                                    objMSdataSet.RootMP.Stop = objMSdataSet.Stop;
                                objMSdataSet.vChangeProperties();
                            }
                        }
                        // Maps the configuration row index into 66 to 99. With 3 rows, i = 2 gives
                        // 2/3 × 33 + 66 = 88.
                        objBGWorker.ReportProgress(Convert.ToInt16(((Convert.ToDouble(i) / Convert.ToDouble(m_objConfiguration.Rows.Count)) * 33.0) + 66.0)); // 66 to 99
                    }
                }

                // The MP's properties are saved once at the end, if it has any series.
                if(objImportMPoint.MS_List.Count != 0)
                    objImportMPoint.vChangeProperties();

                // Temp files are deleted only after a successful run. On errors the writers are
                // closed and the files stay on disk.
                if(m_bUseTempFile) {
                    foreach(short nCurrSeriesID in m_cSelectedColumnIDs) {
                        if(File.Exists(m_cszSeries[nCurrSeriesID])) {
                            File.Delete(m_cszSeries[nCurrSeriesID]);
                        }
                    }
                }
            } catch(ErrorException objExcpt) {
                // The message travels as user state, but ThreadImport_ProgressChanged forwards
                // only the percentage.
                objBGWorker.ReportProgress(100, objExcpt.SysMessage);
            } catch(Exception objExcpt) {
                // Closes the temp writers so their file handles are released after a failure while
                // reading.
                if(m_bUseTempFile) {
                    foreach(int nCurrSeriesID in m_cSelectedColumnIDs) {
                        if(m_cxWSeries.ContainsKey(nCurrSeriesID)) {
                            m_cxWSeries[nCurrSeriesID].Close();
                        }
                    }
                }
                objBGWorker.ReportProgress(100, new SysMessage(MsgLevel.FATAL, MsgCategory.FILE_IO, MsgAccess.MSG_POPUP, "Error in Import Process", objExcpt));
            } finally {
                // Runs on every path, so the pool thread does not keep the borrowed culture.
                Thread.CurrentThread.CurrentUICulture = objOrginalCI;
            }
        }

        private void ThreadImport_ProgressChanged(object sender, ProgressChangedEventArgs e) {
            // BackgroundWorker raises this on the synchronization context where RunWorkerAsync was
            // called. The percentage is passed on with the sender given to StartImport.
            ValdeFenAPI.GlobalAPI.Notify_ImportProgress(m_objParent, Convert.ToInt16(e.ProgressPercentage));
        }

        /// <summary>
        /// Always runs after DoWork, because DoWork catches its own exceptions.
        /// </summary>
        private void ThreadImport_Completed(object sender, RunWorkerCompletedEventArgs e) {
            ValdeFenAPI.GlobalAPI.Notify_ImportFinished(m_objParent);
            ValdeFenAPI.GlobalAPI.Notify_ProjectStructureChanged(this, String.Empty);
        }

        /// <summary>
        /// Reads the values of the selected columns from the import file.
        /// </summary>
        public void ReadDataFromFile(ImportSettings objImportSettings, BackgroundWorker objBackgroundWorker) {

            // Depends on m_nDataStart and m_nFileType from the scan and on m_cSelectedColumnIDs
            // and m_cszSeries from StartImport. It reads the decimal separator from
            // m_objImportSettings and everything else from the argument.
            string szSeparator = Config.ASCISeperatorsHT[objImportSettings.Separator].ToString();

            // open File
            StreamReader objSR = new StreamReader(objImportSettings.SourceFile, System.Text.Encoding.Default);


            long nRows = 0;

            // count rows in file
            while(objSR.Peek() >= 0) {
                objSR.ReadLine();
                nRows++;
            }
            objSR.Close();
            objSR.Dispose();

            objSR = new StreamReader(objImportSettings.SourceFile, System.Text.Encoding.Default);
            // The second reader skips the header lines found by the scan.
            for(int i = 0; i < m_nDataStart; i++) {
                objSR.ReadLine();
            }

            // Example: 100000 lines × 3 columns = 300000 values. If that exceeds
            // MAX_NUM_ONESAMPLESERIES, values go to temp files.
            if(m_cSelectedColumnIDs.Count > 0 && (nRows * m_cSelectedColumnIDs.Count) > (long)ValdeFenAPI.GlobalAPI.ReadAppDefaultPara(Config.AppConfigParameter.MAX_NUM_ONESAMPLESERIES)) {
                m_bUseTempFile = true;
            }

            // With no selected columns this long division throws DivideByZeroException. Otherwise
            // progress is reported every nRows / columns lines, and at least every line.
            int nProgressBarUpdate = (int)(nRows / m_cSelectedColumnIDs.Count);
            if(nProgressBarUpdate < 1)
                nProgressBarUpdate = 1;
            int nCurRow = 0;
            DateTime objTime = DateTime.MinValue;

            List<int> nTimeSpans = new List<int>();

            char[] arrSeparator = szSeparator.ToCharArray();
            // create xml Nodes

            string szOutputFile;
            // Each selected column gets a fresh UTF-8 file with a "Values" root. Any stale file at
            // that path is deleted first.
            if(m_bUseTempFile) {
                foreach(int nCurrSeriesID in m_cSelectedColumnIDs) {
                    szOutputFile = m_cszSeries[nCurrSeriesID];
                    if(File.Exists(szOutputFile)) {
                        File.Delete(szOutputFile);
                    }

                    m_cxWSeries.Add(nCurrSeriesID, new XmlTextWriter(szOutputFile, System.Text.Encoding.UTF8));
                    m_cxWSeries[nCurrSeriesID].WriteStartDocument();
                    m_cxWSeries[nCurrSeriesID].WriteStartElement("Values");
                }
            }
            string szCurrValue;
            string szValue;
            string szRegExMatch;
            // Reads to the end of the file, one data line per iteration.
            while(objSR.Peek() >= 0) {

                string szCurrLine = string.Empty;
                try {
                    // mass replacements and parsing
                    szCurrLine = objSR.ReadLine();

                    if(nCurRow % nProgressBarUpdate == 0) {
                        objBackgroundWorker.ReportProgress(Convert.ToInt16(((Convert.ToDouble(nCurRow) / Convert.ToDouble(nRows)) * 33.0))); // Skalierung von 0% - 66%
                    }

                    // Each listed marker is replaced by zero in measurement-value format wherever
                    // it occurs in the line. The patterns are regular expressions, applied in this
                    // order.
                    szRegExMatch = Regex.Replace(szCurrLine, "#-1", Config.ToMeasurementValueString(0));
                    szRegExMatch = Regex.Replace(szRegExMatch, "OL", Config.ToMeasurementValueString(0));
                    szRegExMatch = Regex.Replace(szRegExMatch, "ol", Config.ToMeasurementValueString(0));
                    szRegExMatch = Regex.Replace(szRegExMatch, "SC", Config.ToMeasurementValueString(0));
                    szRegExMatch = Regex.Replace(szRegExMatch, "sc", Config.ToMeasurementValueString(0));
                    szRegExMatch = Regex.Replace(szRegExMatch, "OF", Config.ToMeasurementValueString(0));
                    szRegExMatch = Regex.Replace(szRegExMatch, "of", Config.ToMeasurementValueString(0));
                    szRegExMatch = Regex.Replace(szRegExMatch, "UF", Config.ToMeasurementValueString(0));
                    szRegExMatch = Regex.Replace(szRegExMatch, "uf", Config.ToMeasurementValueString(0));
                    szRegExMatch = Regex.Replace(szRegExMatch, "$0000", Config.ToMeasurementValueString(0));
                    // Removes every remaining literal dollar sign.
                    szRegExMatch = Regex.Replace(szRegExMatch, "\\$", string.Empty);

                    string[] szRow = szRegExMatch.Split(arrSeparator);
                    // The flavours with a separate time column join the date and time fields with
                    // a space and parse them exactly with DateString plus TimeString. The combined
                    // flavours use DateTime.Parse on the date field with the current culture.
                    switch(m_nFileType) {
                        case ImportFileType.DorrarenData:
                        case ImportFileType.DorrarenRain:
                            objTime = DateTime.ParseExact(string.Format("{0} {1}", szRow[objImportSettings.DateColumn], szRow[objImportSettings.TimeColumn]).Trim()
                                                            , string.Format("{0} {1}", objImportSettings.DateString, objImportSettings.TimeString), Config.DateTimeFormatInfo);
                            break;
                        case ImportFileType.MicrotronicsData:
                        case ImportFileType.MicrotrinicsRain:
                            objTime = DateTime.Parse(szRow[objImportSettings.DateColumn]);
                            break;
                    }

                    // A failure anywhere in this line, such as a parse error or a missing field,
                    // skips the rest of the line. Values already added stay, and nCurRow is not
                    // increased.
                    int nColumnCount = 1;

                    foreach(short nSeriesID in m_cSelectedColumnIDs) {
                        if(nColumnCount > szRow.Count()) {
                            break;
                        }

                        // The column ID is used directly as the field index, so it must match the
                        // file's field positions.
                        szCurrValue = szRow[nSeriesID].ToString();
                        // The separator text acts as a regex pattern here. With comma decimals,
                        // points are dropped as thousands marks, so "1.234,5" becomes "1234.5".
                        szValue = (Regex.Replace(szCurrValue, szSeparator, "")).Replace(" ", "").Trim();

                        if(m_objImportSettings.DecSeparator == ",") {
                            szValue = szValue.Replace(".", string.Empty).Replace(",", ".");
                        }

                        // Empty fields are skipped, so series can have gaps. The NoData symbol is
                        // stored as it is.
                        if(szValue != string.Empty) {
                            if(!m_bUseTempFile) {
                                // The value stays text until the worker converts it. The Date
                                // attribute uses Config.DateTimeFormat, which the worker parses
                                // back.
                                m_cXSeries[nSeriesID].Add(new XElement("MV", new XAttribute("Date", objTime.ToString(Config.DateTimeFormat, Config.DateTimeFormatInfo)),
                                                                                new XAttribute("LogId", Config.IsOrgValue),
                                                                                szValue));
                            }
                            else {
                                m_cxWSeries[nSeriesID].WriteStartElement("MV");
                                m_cxWSeries[nSeriesID].WriteAttributeString("Date", objTime.ToString(Config.DateTimeFormat, Config.DateTimeFormatInfo));
                                m_cxWSeries[nSeriesID].WriteAttributeString("LogId", Config.IsOrgValue.ToString());
                                m_cxWSeries[nSeriesID].WriteString(szValue);
                                m_cxWSeries[nSeriesID].WriteEndElement();
                            }
                        }
                        nColumnCount++;
                    }
                    nCurRow++;
                } catch {
                }
            }

            if(nTimeSpans.Count > 0) {
                m_nDesiredSampleRate = nTimeSpans.Min();
                nTimeSpans.Clear();
            }

            // Closing the root and the document leaves well-formed files for the worker's
            // XElement.Load.
            if(m_bUseTempFile) {
                foreach(int nCurrSeriesID in m_cSelectedColumnIDs) {
                    m_cxWSeries[nCurrSeriesID].WriteEndElement();
                    m_cxWSeries[nCurrSeriesID].WriteEndDocument();
                    m_cxWSeries[nCurrSeriesID].Close();
                }
            }

            // close
            objSR.Close();
            objSR.Dispose();
            objSR = null;
        }

        // Build a plain file name from a column name, without any folder parts
        private static string ToTempFileName(string szName) {
            // Replaces every character that is invalid in a file name with '_', so "a/b" becomes
            // "a_b" and the name cannot point into another folder.
            foreach(char cInvalid in Path.GetInvalidFileNameChars()) {
                szName = szName.Replace(cInvalid, '_');
            }
            return szName;
        }

        // Count number of num in szSearchString
        private static Int16 nCountCharInString(string szSearchString, char szChar) {
            // Counts exact matches of one character. The scan uses it to look for '['.
            Int16 nTotalCountChar = 0;
            foreach(char szCurrChar in szSearchString) {
                if(szCurrChar == szChar)
                    nTotalCountChar++;
            }
            return nTotalCountChar;
        }
        #endregion

        #region Private functions & TimeString Checker
        /// <summary>
        /// Returns the time format name on success and an empty string otherwise. Callers only test
        /// for empty.
        /// </summary>
        private static string CheckValidTime(string szTimeString) {
            try {
                DateTime.ParseExact(szTimeString, Config.DEImportTimeFormat, Config.DateTimeFormatInfo);
                return Config.DEImportTimeFormat;
            } catch {
                return string.Empty;
            }
        }

        /// <summary>
        /// Tries the DE date format, then the EN one. Both successes return the DE format name, so
        /// callers can only tell valid from invalid.
        /// </summary>
        private static string CheckValidDate(string szDateString) {
            try {
                DateTime.ParseExact(szDateString, Config.DEImportDateFormat, Config.DateTimeFormatInfo);
                return Config.DEImportDateFormat;
            } catch(Exception) {
                try {
                    DateTime.ParseExact(szDateString, Config.ENImportDateFormat, Config.DateTimeFormatInfo);
                    return Config.DEImportDateFormat;
                } catch {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// The table layout the Fill methods, StartImport and the worker rely on. IDs are stored as
        /// Int16.
        /// </summary>
        private void NewConfigurationTable() {
            if(m_objConfiguration != null)
                m_objConfiguration.Dispose();

            m_objConfiguration = new DataTable();

            m_objConfiguration.Columns.Add("ID", Type.GetType("System.Int16"));
            m_objConfiguration.Columns.Add("Select", Type.GetType("System.Boolean"));
            m_objConfiguration.Columns.Add("NameIn", Type.GetType("System.String"));
            m_objConfiguration.Columns.Add("UnitIn", Type.GetType("System.String"));
            m_objConfiguration.Columns.Add("NameOut", Type.GetType("System.String"));
            m_objConfiguration.Columns.Add("DataType", Type.GetType("System.String"));
        }

        /// <summary>
        /// Adds one selected new-series row per column except the date and time columns. With a
        /// header offset of 0, the time column index still gets a row, because the date and time
        /// share one field. The ID is the column's list index, used later as the field index into
        /// each data line.
        /// </summary>
        private void FillConfigurationTable() {
            for(int i = 0; i < m_cszColumnNames.Count; i++) {
                // skip column with time
                if(i != m_objImportSettings.DateColumn && i != m_objImportSettings.TimeColumn) {
                    DataRow objNewRow = m_objConfiguration.NewRow();
                    objNewRow["ID"] = i;
                    objNewRow["Select"] = true;
                    objNewRow["NameIn"] = m_cszColumnNames[i];
                    objNewRow["UnitIn"] = m_cszColumnUnits[i];
                    objNewRow["NameOut"] = ResPropLabels.laNewSeries;
                    objNewRow["DataType"] = Config.MSDataType.LOGGINGDATA.ToString();
                    m_objConfiguration.Rows.Add(objNewRow);
                } else if(i != m_objImportSettings.DateColumn && m_nHeaderOffset == 0) {
                    DataRow objNewRow = m_objConfiguration.NewRow();
                    objNewRow["ID"] = i;
                    objNewRow["Select"] = true;
                    objNewRow["NameIn"] = m_cszColumnNames[i];
                    objNewRow["UnitIn"] = m_cszColumnUnits[i];
                    objNewRow["NameOut"] = ResPropLabels.laNewSeries;
                    objNewRow["DataType"] = Config.MSDataType.LOGGINGDATA.ToString();
                    m_objConfiguration.Rows.Add(objNewRow);
                }
            }
        }
        /// <summary>
        /// Adds rows for the fixed rain columns that are not the date or time column, each as an
        /// INTEGRATION series, so the worker also builds a running-total series. For the combined
        /// flavour the ID is fixed at 1, which ReadDataFromFile uses as the value's field index.
        /// </summary>
        private void FillConfigurationTable4RainData() {
            for(int i = 0; i < m_cszColumnNames.Count; i++) {
                // skip column with time
                if(i != m_objImportSettings.DateColumn && i != m_objImportSettings.TimeColumn) {
                    DataRow objNewRow = m_objConfiguration.NewRow();
                    if (m_nFileType == ImportFileType.MicrotrinicsRain) {
                    objNewRow["ID"] = 1;
                    }
                    else {
                        objNewRow["ID"] = i;
                    }
                    objNewRow["Select"] = true;
                    objNewRow["NameIn"] = m_cszColumnNames[i];
                    objNewRow["UnitIn"] = m_cszColumnUnits[i];
                    objNewRow["NameOut"] = ResPropLabels.laNewSeries;
                    objNewRow["DataType"] = Config.MSDataType.INTEGRATION.ToString();
                    m_objConfiguration.Rows.Add(objNewRow);
                }
            }
        }
        #endregion
    }
}
