/*
 * Lets the user find serial devices, show their configuration text, download their data files and
 * convert chosen data sets for import. The constructor fills the port, baud-rate and parity lists
 * from the stored application settings. Each long step runs on a new BackgroundWorker kept in
 * m_oWorker: search, then read the configuration of the selected tree node, then load data into
 * temporary files, then convert and import. While a worker runs, the tab control is disabled and
 * btnCancel asks the current worker to stop. The Guid dictionaries tie each grid row to its parsed
 * configuration, its temporary source file and, after conversion, its import file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using ValdeFen.WinComponents.BaseMenu;
using PCO_DataConvertLib;
using System.Linq;
using ValdeFen.Common;
using ValdeFen.ApplStructure;

namespace ValdeFen.WinComponents.PCO_Plugin
{
    public partial class UC_PCOConnect : XtraUserControl
    {
        #region Variables
        /// <summary>
        /// Starts at 0 and is set from the baud-rate selection by the Load handler and the
        /// SelectedIndexChanged handler; the search, load and read workers read it from their own
        /// threads.
        /// </summary>
        private int m_nBaudrate = 0;
        /// <summary>
        /// Data bits sent to every device call; it starts at 8 and keeps its last good value when
        /// the text edit holds something that does not parse.
        /// </summary>
        private int m_nDatabists = 8;
        private string m_szComPort = string.Empty;
        private string m_szParity = string.Empty;
        private XtraForm m_oHost = null;
        private BackgroundWorker m_oWorker = null;
        /// <summary>
        /// Devices found by the last search; the search worker replaces the list, and its
        /// completion handler builds one tree node per entry.
        /// </summary>
        private List<CPCO_Config> m_cDevices = null;
        /// <summary>
        /// Parsed configurations keyed by the Guid in each grid row's hidden ID column; the
        /// Interval edit changes these objects in place, and the import reads them back.
        /// </summary>
        private Dictionary<Guid, CPCO_Config> m_cPCOConfig = null;
        /// <summary>
        /// Temporary data file for each Guid, under the same keys as m_cPCOConfig; it is the source
        /// file for conversion.
        /// </summary>
        private Dictionary<Guid, FileInfo> m_cTempFiles = null;
        /// <summary>
        /// Converted output files for the current import, filled by the import worker and read by
        /// its completion handler.
        /// </summary>
        private Dictionary<Guid, FileInfo> m_cImportFiles = null;
        /// <summary>
        /// Guid of the focused grid row; Guid.Empty means no row has been focused yet, and the
        /// import-selected button then does nothing.
        /// </summary>
        private Guid m_nSelectedID = Guid.Empty;
        private BaseComp m_oBaseComp = null;
        #endregion
        #region Constructor/Destructor
        public UC_PCOConnect(XtraForm objHost, BaseComp oBase)
        {
            m_oHost = objHost;
            m_oBaseComp = oBase;
            this.InitializeComponent();

            // The lists must be filled before the selection is restored from the settings; with no
            // stored values the choices fall back to 115200, None and the first port.
            this.initBaudrates();
            this.initParity();
            this.initComPorts();

            // Called directly so the port label and dropdown start with the right enabled state
            // for the initial checkbox value.
            this.cbAutoPortDetect_CheckedChanged(null, null);
            this.edtDataBits.Text = this.m_nDatabists.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion
        #region Event Handlers
        private void UC_PCOConnect_Load(object sender, EventArgs e)
        {
            // Reads the baud rate from the item initBaudrates selected, so m_nBaudrate is set
            // before any search starts.
            this.m_nBaudrate = Int32.Parse(this.ddBaudRate.SelectedItem.ToString());
        }

        private void cbAutoPortDetect_CheckedChanged(object sender, EventArgs e)
        {
            this.laComPort.Enabled = !this.cbAutoPortDetect.Checked;
            this.ddComPort.Enabled = !this.cbAutoPortDetect.Checked;
        }

        private void ddComPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each change of selection is saved to the application settings, but only when it
            // differs from the stored value, to avoid needless writes.
            this.m_szComPort = this.ddComPort.SelectedItem.ToString();
            if (ValdeFenAPI.GlobalAPI != null &&
                ValdeFenAPI.GlobalAPI.AppSetting != null &&
                ValdeFenAPI.GlobalAPI.AppSetting.PCOComPort != this.m_szComPort)
            {
                ValdeFenAPI.GlobalAPI.AppSetting.PCOComPort = this.m_szComPort;
                ValdeFenAPI.GlobalAPI.WriteApplicationSettings();
            }
        }

        private void ddBaudRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The items are the fixed numeric strings from initBaudrates, so Int32.Parse gets
            // digits only, for example "115200".
            this.m_nBaudrate = Int32.Parse(this.ddBaudRate.SelectedItem.ToString());
            if (ValdeFenAPI.GlobalAPI != null &&
                ValdeFenAPI.GlobalAPI.AppSetting != null &&
                ValdeFenAPI.GlobalAPI.AppSetting.PCOComBaudRate != this.m_nBaudrate)
            {
                ValdeFenAPI.GlobalAPI.AppSetting.PCOComBaudRate = this.m_nBaudrate;
                ValdeFenAPI.GlobalAPI.WriteApplicationSettings();
            }
        }

        private void ddParity_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.m_szParity = this.ddParity.SelectedItem.ToString();
            if (ValdeFenAPI.GlobalAPI != null &&
                ValdeFenAPI.GlobalAPI.AppSetting != null &&
                ValdeFenAPI.GlobalAPI.AppSetting.PCOComParity != this.m_szParity)
            {
                ValdeFenAPI.GlobalAPI.AppSetting.PCOComParity = this.m_szParity;
                ValdeFenAPI.GlobalAPI.WriteApplicationSettings();
            }
        }

        private void edtDataBits_EditValueChanged(object sender, EventArgs e)
        {
            int nDataBits;
            // Invalid text, for example an empty field while typing, leaves m_nDatabists
            // unchanged.
            if (Int32.TryParse(this.edtDataBits.Text, out nDataBits))
            {
                this.m_nDatabists = nDataBits;
            }
        }

        private void btnSearchPCO_Click(object sender, EventArgs e)
        {
            try
            {
                // A new worker is created for each search; m_oWorker always points to the latest
                // one, and btnCancel stops that one.
                this.m_oWorker = new BackgroundWorker();
                this.m_oWorker.WorkerSupportsCancellation = true;
                this.m_oWorker.DoWork += new DoWorkEventHandler(this.m_oWorker_SearchPCO);
                this.m_oWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.m_oWorker_SearchPCOCompleted);

                this.btnCancel.Visible = true;
                this.pbProgress.Visible = true;
                this.tcPCO.Enabled = false;
                // The configuration view is cleared so text from an earlier device does not stay
                // on screen next to new search results.
                this.edtConfig.Text = string.Empty;

                this.m_oWorker.RunWorkerAsync();
            }
            catch
            {
            }
        }

        private void m_oWorker_SearchPCOCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (sender is BackgroundWorker)
                {
                    BackgroundWorker oWorker = sender as BackgroundWorker;
                    // The handlers are removed and the worker disposed here, because the next
                    // operation creates its own worker.
                    oWorker.DoWork -= new DoWorkEventHandler(m_oWorker_SearchPCO);
                    oWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(m_oWorker_SearchPCOCompleted);
                    oWorker.Dispose();
                }

                this.btnCancel.Visible = false;
                this.pbProgress.Visible = false;
                this.tcPCO.Enabled = true;
                // The tree is rebuilt from m_cDevices; if nothing was found it stays empty and
                // gcPCOCollection keeps its enabled state.
                this.tvPCODevices.Nodes.Clear();
                if (this.m_cDevices != null &&
                    this.m_cDevices.Count > 0)
                {
                    // Each node shows name and port, for example "Logger (COM3)", and keeps the
                    // CPCO_Config in Tag for the load and read actions.
                    foreach (TreeNode oNode in this.m_cDevices.Select(oConfig => new TreeNode(string.Format("{0} ({1})", oConfig.Name, oConfig.Port)) { Tag = oConfig }))
                    {
                        this.tvPCODevices.Nodes.Add(oNode);
                    }
                    this.gcPCOCollection.Enabled = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs on the worker thread; exceptions are swallowed, so a failed search ends with an
        /// empty or partial m_cDevices and no error in the completion handler.
        /// </summary>
        private void m_oWorker_SearchPCO(object sender, DoWorkEventArgs e)
        {
            try
            {
                this.m_cDevices = new List<CPCO_Config>();
                if (this.cbAutoPortDetect.Checked)
                {
                    // An empty port string is passed when auto-detect is on, otherwise the port
                    // chosen in the dropdown; the worker is passed as well.
                    CPCO_Connect.findDevices((BackgroundWorker)sender, string.Empty, this.m_nBaudrate, this.m_nDatabists, ref this.m_cDevices);
                }
                else
                {
                    CPCO_Connect.findDevices((BackgroundWorker)sender, this.ddComPort.SelectedItem.ToString(), this.m_nBaudrate, this.m_nDatabists, ref this.m_cDevices);
                }
            }
            catch
            {
            }
        }

        private void btnLoadPCOData_Click(object sender, EventArgs e)
        {
            try
            {
                this.m_oWorker = new BackgroundWorker();
                this.m_oWorker.WorkerSupportsCancellation = true;
                this.m_oWorker.DoWork += new DoWorkEventHandler(this.m_oWorker_LoadData);
                this.m_oWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.m_oWorker_LoadDataCompleted);

                this.tcPCO.Enabled = false;
                this.btnCancel.Visible = true;
                this.pbProgress.Visible = true;
                // The selected node's CPCO_Config is the worker argument; if no node is selected,
                // reading Tag throws and the catch below undoes the setup.
                this.m_oWorker.RunWorkerAsync(this.tvPCODevices.SelectedNode.Tag);
            }
            catch
            {
                // Rollback for a failed start: cancel and unhook the worker, then restore the idle
                // UI state.
                this.m_oWorker.CancelAsync();
                this.m_oWorker.DoWork -= new DoWorkEventHandler(this.m_oWorker_LoadData);
                this.m_oWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(this.m_oWorker_LoadDataCompleted);
                this.m_oWorker.Dispose();

                this.tcPCO.Enabled = true;
                this.btnCancel.Visible = false;
                this.pbProgress.Visible = false;

                this.btnLoadPCOData.Enabled = true;
            }
        }

        private void m_oWorker_LoadDataCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // The result is null when the load worker threw, so only the finally block runs
                // and the UI is restored.
                if (e.Result != null &&
                    e.Result is List<FileInfo>)
                {
                    List<FileInfo> cFiles = e.Result as List<FileInfo>;
                    DataTable oConfigs = buildPCOConfigTable();
                    // Both dictionaries are replaced on each load, so Guids from an earlier load
                    // no longer resolve.
                    this.m_cTempFiles = new Dictionary<Guid, FileInfo>();
                    this.m_cPCOConfig = new Dictionary<Guid, CPCO_Config>();

                    if (cFiles.Count > 0)
                    {
                        foreach (FileInfo oFile in cFiles)
                        {
                            CPCO_Converter cConverter = new CPCO_Converter();
                            cConverter.SourceFile = oFile;
                            // Files whose configuration cannot be parsed (Config stays null) get
                            // no Guid and no grid row.
                            cConverter.parseConfig();
                            if (cConverter.Config != null)
                            {
                                // A fresh Guid ties the row, the parsed configuration and the
                                // temporary file together; it is the key the import later uses.
                                Guid nID = Guid.NewGuid();
                                this.m_cPCOConfig.Add(nID, cConverter.Config);
                                this.m_cTempFiles.Add(nID, oFile);
                                addPCOConfigRow(ref oConfigs, nID, cConverter.Config);
                            }
                        }
                        this.gcPCOConfigurations.DataSource = oConfigs;
                        this.gcPCOConfigurations.Invalidate();
                        // Columns are addressed by position and follow buildPCOConfigTable: 0
                        // DevName, 1 From, 2 To, 3 ID; the ID column is hidden and only used to
                        // look up rows.
                        this.gvPCOConfigurations.Columns[3].Visible = false;
                        // The "g" format shows From and To as short date plus short time in the
                        // current culture.
                        this.gvPCOConfigurations.Columns[1].DisplayFormat.FormatString = "g";
                        this.gvPCOConfigurations.Columns[2].DisplayFormat.FormatString = "g";
                        this.gcPCOConfigCollection.Enabled = true;
                    }
                }
            }
            catch
            {
            }
            finally
            {
                this.tcPCO.Enabled = true;
                this.btnCancel.Visible = false;
                this.pbProgress.Visible = false;

                this.btnLoadPCOData.Enabled = true;
            }
        }

        private void m_oWorker_LoadData(object sender, DoWorkEventArgs e)
        {
            try
            {
                CPCO_Config oConfig = e.Argument as CPCO_Config;
                List<FileInfo> cFiles = new List<FileInfo>();

                // Downloads the device data into the application's temp directory; readData fills
                // cFiles with the files it wrote.
                CPCO_Connect.readData(oConfig.Port, this.m_nBaudrate, this.m_nDatabists, new DirectoryInfo(ValdeFenAPI.GlobalAPI.AppSetting.TempDirectory), ref cFiles, (StreamWriter)null);
                e.Result = cFiles;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Column order matters: the load completion handler hides and formats columns by index.
        /// </summary>
        private static DataTable buildPCOConfigTable()
        {
            return new DataTable()
            {
                Columns = {
                    new System.Data.DataColumn("DevName", typeof(String)), 
                    new System.Data.DataColumn("From", typeof(DateTime)), 
                    new System.Data.DataColumn("To", typeof(DateTime)), 
                    new System.Data.DataColumn("ID", typeof(Guid))
                }
            };
        }

        private static void addPCOConfigRow(ref DataTable oMaster, Guid nID, CPCO_Config oConfig)
        {
            DataRow oRow = oMaster.NewRow();
            oRow["DevName"] = oConfig.Name;
            oRow["From"] = oConfig.Start;
            oRow["To"] = oConfig.End;
            oRow["ID"] = nID;

            oMaster.Rows.Add(oRow);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (this.m_oWorker != null)
            {
                this.m_oWorker.CancelAsync();
            }
        }

        /// <summary>
        /// Each new selection starts a worker that reads the device's configuration text into
        /// edtConfig.
        /// </summary>
        private void tvPCODevices_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (this.tvPCODevices.SelectedNode != null &&
                    this.tvPCODevices.SelectedNode.Tag != null)
                {
                    CPCO_Config oConfig = this.tvPCODevices.SelectedNode.Tag as CPCO_Config;
                    this.m_oWorker = new BackgroundWorker();
                    this.m_oWorker.WorkerSupportsCancellation = true;
                    this.m_oWorker.DoWork += new DoWorkEventHandler(this.m_oWorker_LoadConfig);
                    this.m_oWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.m_oWorker_LoadConfigCompleted);

                    this.tcPCO.Enabled = false;
                    this.btnCancel.Visible = true;
                    this.pbProgress.Visible = true;
                    this.m_oWorker.RunWorkerAsync(oConfig);
                }
            }
            catch
            {
            }
        }

        private void m_oWorker_LoadConfigCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            #region Dispose Worker
            if (sender is BackgroundWorker)
            {
                BackgroundWorker oWorker = sender as BackgroundWorker;
                oWorker.DoWork -= new DoWorkEventHandler(m_oWorker_LoadConfig);
                oWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(m_oWorker_LoadConfigCompleted);
                oWorker.Dispose();
            }
            #endregion

            // Only string results are shown; a null result, when the device returned no lines,
            // leaves the previous text in place.
            if (e.Result is String)
            {
                this.edtConfig.Text = (String)e.Result;
            }

            this.tcPCO.Enabled = true;
            this.btnCancel.Visible = false;
            this.pbProgress.Visible = false;

            this.btnLoadPCOData.Enabled = true;
        }

        private void m_oWorker_LoadConfig(object sender, DoWorkEventArgs e)
        {
            try
            {
                if (e.Argument == null ||
                    !(e.Argument is CPCO_Config))
                {
                    // An empty string here clears edtConfig in the completion handler.
                    e.Result = string.Empty;
                    return;
                }
                CPCO_Config oConfig = e.Argument as CPCO_Config;
                List<String> cConfigs = new List<string>();
                CPCO_Connect.readConfiguration(oConfig.Port, this.m_nBaudrate, this.m_nDatabists, ref cConfigs);

                if (cConfigs != null &&
                    cConfigs.Count > 0)
                {
                    // The lines are joined with a newline after each one, so ["A", "B"] becomes
                    // "A", newline, "B", newline.
                    string szValue = string.Empty;
                    foreach (String szLine in cConfigs)
                    {
                        szValue += string.Format("{0}{1}", szLine, Environment.NewLine);
                    }
                    e.Result = szValue;
                }
            }
            catch
            {
                // On any error the view is cleared instead of keeping older text.
                e.Result = string.Empty;
            }
        }

        private void gvPCOConfigurations_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            try
            {
                int nIndex = e.FocusedRowHandle;
                DataTable oConfigs = this.gcPCOConfigurations.DataSource as DataTable;
                if (oConfigs != null &&
                    this.gvPCOConfigurations.GetDataRow(nIndex) != null)
                {
                    // The row's hidden ID is the key into m_cPCOConfig; a row whose ID is not
                    // there disables the interval panel.
                    this.m_nSelectedID = (Guid)this.gvPCOConfigurations.GetDataRow(nIndex)["ID"];
                    if (!this.m_cPCOConfig.ContainsKey(m_nSelectedID))
                    {
                        this.panConfig.Enabled = false;
                        return;
                    }
                    this.panConfig.Enabled = true;
                    CPCO_Config cConfig = m_cPCOConfig[this.m_nSelectedID];
                    if (cConfig != null)
                    {
                        // Setting the text raises edtInterval_EditValueChanged, which parses the
                        // same value and writes it back to this configuration.
                        this.edtInterval.Text = cConfig.Interval.ToString();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Edits go straight into the stored configuration, and the import copies that Interval
        /// into the converted data.
        /// </summary>
        private void edtInterval_EditValueChanged(object sender, EventArgs e)
        {
            if (this.m_nSelectedID != Guid.Empty &&
                this.m_cPCOConfig.ContainsKey(this.m_nSelectedID))
            {
                try
                {
                    // Double.Parse uses the current culture, the same culture Interval.ToString
                    // used when filling the field; text that does not parse is ignored and the
                    // last value stays.
                    this.m_cPCOConfig[this.m_nSelectedID].Interval = Double.Parse(this.edtInterval.Text);
                }
                catch
                {
                }
            }
        }

        private void runImport(List<Guid> nIDs)
        {
            try
            {
                this.m_oWorker = new BackgroundWorker();
                this.m_oWorker.WorkerSupportsCancellation = true;
                this.m_oWorker.DoWork += new DoWorkEventHandler(this.m_oWorker_DoImport);
                this.m_oWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.m_oWorker_DoImportFinished);

                // Only the tabs are disabled; the cancel button and progress bar stay hidden
                // during import.
                this.tcPCO.Enabled = false;
                // Created on the UI thread before the worker starts; the worker only adds to it,
                // and the completion handler reads it afterwards.
                this.m_cImportFiles = new Dictionary<Guid, FileInfo>();
                this.m_oWorker.RunWorkerAsync(nIDs);
            }
            catch
            {
            }
        }

        void m_oWorker_DoImportFinished(object sender, RunWorkerCompletedEventArgs e)
        {
            #region Dispose Worker
            if (sender is BackgroundWorker)
            {
                BackgroundWorker oWorker = sender as BackgroundWorker;
                oWorker.DoWork -= new DoWorkEventHandler(m_oWorker_DoImport);
                oWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(m_oWorker_DoImportFinished);
                oWorker.Dispose();
            }
            #endregion

            if (this.m_cImportFiles != null &&
                this.m_cImportFiles.Count > 0)
            {
                // One import dialog opens per converted file, each for the StandardTXT type.
                foreach (FileInfo oFile in this.m_cImportFiles.Values)
                {
                    if (this.m_oBaseComp != null)
                    {
                        this.m_oBaseComp.ShowDORRARENImportDialog(oFile.FullName, Common.Config.ImportFileType.StandardTXT);
                    }
                }
            }

            this.tcPCO.Enabled = true;
        }

        /// <summary>
        /// A Guid missing from either dictionary makes the indexer throw, which ends the loop;
        /// files converted before that stay in m_cImportFiles.
        /// </summary>
        private void m_oWorker_DoImport(object sender, DoWorkEventArgs e)
        {
            try
            {
                if (e.Argument == null ||
                    !(e.Argument is List<Guid>))
                {
                    return;
                }

                List<Guid> nIDs = e.Argument as List<Guid>;
                foreach (Guid nID in nIDs)
                {
                    CPCO_Config cConfig = this.m_cPCOConfig[nID];
                    FileInfo oTempFile = this.m_cTempFiles[nID];

                    if (cConfig != null &&
                        oTempFile != null)
                    {
                        CPCO_Converter oConverter = new CPCO_Converter();
                        oConverter.SourceFile = oTempFile;
                        // The output name joins the temp directory, the device name and the row
                        // Guid, for example "{temp}/Logger_{guid}.txt", so rows from the same
                        // device get different files.
                        oConverter.DestFile = new FileInfo(string.Format("{0}/{1}_{2}.txt", ValdeFenAPI.GlobalAPI.AppSetting.TempDirectory, cConfig.Name, nID.ToString()));
                        // The destination is created empty and closed at once, before conversion,
                        // with OverrideDest set to replace its contents.
                        using (File.Create(oConverter.DestFile.FullName))
                        {
                        }
                        // The temporary file is parsed again, and the Interval set in the grid
                        // replaces the parsed one before conversion.
                        oConverter.parseConfig();
                        if (oConverter.Config != null)
                        {
                            oConverter.Config.Interval = cConfig.Interval;
                            oConverter.OverrideDest = true;
                            if (oConverter.startConversion())
                            {
                                // Only successful conversions are recorded, so failed files open
                                // no import dialog.
                                this.m_cImportFiles.Add(nID, oConverter.DestFile);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private void btnImportSelected_Click(object sender, EventArgs e)
        {
            // Guid.Empty means no row has been focused since the control was created.
            if (this.m_nSelectedID != Guid.Empty)
            {
                List<Guid> IDs = new List<Guid>();
                IDs.Add(this.m_nSelectedID);
                this.runImport(IDs);
            }
        }

        private void btnImportAll_Click(object sender, EventArgs e)
        {
            try
            {
                List<Guid> IDs = new List<Guid>();
                // Every row of the grid's DataTable is imported; with no data source the list is
                // empty and runImport has nothing to convert.
                if (this.gcPCOConfigurations.DataSource != null &&
                    this.gcPCOConfigurations.DataSource is DataTable)
                {
                    foreach (DataRow oRow in (this.gcPCOConfigurations.DataSource as DataTable).Rows)
                    {
                        IDs.Add((Guid)oRow["ID"]);
                    }
                }
                this.runImport(IDs);
            }
            catch
            {
            }
        }
        #endregion
        #region Methodes
        private void initBaudrates()
        {
            this.ddBaudRate.Properties.Items.Clear();
            this.ddBaudRate.Properties.Items.Add("1200");
            this.ddBaudRate.Properties.Items.Add("1800");
            this.ddBaudRate.Properties.Items.Add("2400");
            this.ddBaudRate.Properties.Items.Add("3600");
            this.ddBaudRate.Properties.Items.Add("4800");
            this.ddBaudRate.Properties.Items.Add("7200");
            this.ddBaudRate.Properties.Items.Add("9600");
            this.ddBaudRate.Properties.Items.Add("14400");
            this.ddBaudRate.Properties.Items.Add("19200");
            this.ddBaudRate.Properties.Items.Add("28800");
            this.ddBaudRate.Properties.Items.Add("38400");
            this.ddBaudRate.Properties.Items.Add("56000");
            this.ddBaudRate.Properties.Items.Add("57600");
            this.ddBaudRate.Properties.Items.Add("115200");

            // A stored rate of 0 counts as unset and falls back to 115200.
            if (ValdeFenAPI.GlobalAPI != null &&
                ValdeFenAPI.GlobalAPI.AppSetting != null &&
                ValdeFenAPI.GlobalAPI.AppSetting.PCOComBaudRate != 0)
            {
                this.ddBaudRate.SelectedItem = ValdeFenAPI.GlobalAPI.AppSetting.PCOComBaudRate.ToString();
            }
            else
            {
                this.ddBaudRate.SelectedItem = "115200";
            }
        }

        private void initParity()
        {
            this.ddParity.Properties.Items.Clear();
            this.ddParity.Properties.Items.Add("None");
            this.ddParity.Properties.Items.Add("Even");
            this.ddParity.Properties.Items.Add("Odd");
            this.ddParity.Properties.Items.Add("Mark");
            this.ddParity.Properties.Items.Add("Space");

            // An empty stored parity counts as unset and falls back to "None".
            if (ValdeFenAPI.GlobalAPI != null &&
                ValdeFenAPI.GlobalAPI.AppSetting != null &&
                ValdeFenAPI.GlobalAPI.AppSetting.PCOComParity != string.Empty)
            {
                this.ddParity.SelectedItem = ValdeFenAPI.GlobalAPI.AppSetting.PCOComParity;
            }
            else
            {
                this.ddParity.SelectedItem = "None";
            }
        }

        private void initComPorts()
        {
            this.ddComPort.Properties.Items.Clear();
            // Port names come from the system at construction time; ports connected later appear
            // only in a new control instance.
            foreach (string szPort in SerialPort.GetPortNames())
            {
                this.ddComPort.Properties.Items.Add(szPort);
            }
            if (ValdeFenAPI.GlobalAPI != null &&
                ValdeFenAPI.GlobalAPI.AppSetting != null &&
                ValdeFenAPI.GlobalAPI.AppSetting.PCOComPort != string.Empty)
            {
                // A stored port that is no longer present falls back to the first listed port.
                if (this.ddComPort.Properties.Items.Contains(ValdeFenAPI.GlobalAPI.AppSetting.PCOComPort))
                {
                    this.ddComPort.SelectedItem = ValdeFenAPI.GlobalAPI.AppSetting.PCOComPort;
                }
                else
                {
                    this.ddComPort.SelectedIndex = 0;
                }
            }
            else
            {
                this.ddComPort.SelectedIndex = 0;
            }
        }
        #endregion
    }
}
