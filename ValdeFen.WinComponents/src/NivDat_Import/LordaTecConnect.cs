/*
 * Imports measurement series from an external LordaTec data source into the active ValdeFen
 * project, using a DataExchange object that reports back through LordaTecMessageEvent. Requests go
 * out as method calls on that object. The replies arrive as numbered commands that fill the
 * LordaTec MP list, rebuild m_objMSConfiguration (one row per series, bound to the grid), stamp
 * start and stop times on it, and collect value rows in m_objTempDataTable. The import methods
 * send a request, then read whichever of these shared tables the replies have filled, and turn
 * each selected row with enough values into a MeasurementSeries under a new or existing
 * MeasurementPoint. Selecting a LordaTec MP reloads the configuration, and selecting a ValdeFen MP
 * matches existing series by name, so list selections drive most of the data flow. The manual
 * import uses the grid as the user edited it, while the automatic import walks every LordaTec MP
 * and picks append, skip or create by a name lookup.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid.Views.Grid;

using LordaTec.Common;

using ValdeFen.Common;
using ValdeFen.ApplStructure;
using static ValdeFen.ApplStructure.ValdeFenAPI;

namespace ValdeFen.WinComponents.NivDat_Import
{
    public partial class LordaTecConnect : XtraForm
    {
        #region - # - Members  -

        /// <summary>
        /// Exchange object created in the constructor with this form; every request is sent through
        /// it, and its OnMsgEvent delivers the replies handled in LordaTecMessageEvent.
        /// </summary>
        LordaTec.Common.DataExchange m_objLordaTecExchang = null;

        /// <summary>
        /// Fixed window title applied in the Load handler.
        /// </summary>
        const string m_szLocalWinName = "ValdeFen";

        /// <summary>
        /// One row per LordaTec series of the selected MP, with the columns built in
        /// NewConfigurationTable; it is the grid's data source and the input to both import
        /// methods. Each 261 reply replaces it with a new instance, which is why the grid is
        /// rebound after a selection change.
        /// </summary>
        DataTable m_objMSConfiguration = null;

        /// <summary>
        /// Maps a row index of lbValdeFenMPs to its MeasurementPoint; index 0 is the placeholder
        /// entry and has no key, so a lookup there yields null.
        /// </summary>
        Hashtable m_cobjValdeFenMPList = null;

        /// <summary>
        /// Maps an index of the repAppendMS dropdown to the MeasurementSeries shown there for the
        /// MP chosen in lbValdeFenMPs; rebuilt by FillMSAppendDropDown.
        /// </summary>
        Hashtable m_cobjValdeFenMSList = null;

        /// <summary>
        /// Backs the IsDisposed property; set when the connection is not active at construction and
        /// when Dispose runs.
        /// </summary>
        bool m_bIsDisposed = false;
     
        /// <summary>
        /// Set by the cancel button and reset at the start of each import; the import loops test it
        /// before each MP and before each configuration row.
        /// </summary>
        bool m_bIsStopImport = false;

        /// <summary>
        /// Collects the time/value rows of one series request: a 273 reply starts a fresh table and
        /// each 272 reply adds one row to it.
        /// </summary>
        DataTable m_objTempDataTable = null;

        #endregion

        #region - # - Inizialisation and Medot - #

        /// <summary>
        /// Form Constructor
        /// </summary>
        public LordaTecConnect()
        {
            // No session, means it is a stand alone dll
            m_objLordaTecExchang = new DataExchange(this, false);

            // When the connection is inactive, the user is notified, the disposed flag is raised
            // and Close is requested; the remaining steps below run in both cases.
            if (m_objLordaTecExchang.LordaTecActive == false)
            {
                SysMessage msg = new SysMessage(MsgLevel.Critical, MsgCategory.System, MsgAccess.NoAccess, ResMessages.erLordaTecConnect);
                ValdeFenAPI.GlobalAPI.Notify_Message(this, msg);
                m_bIsDisposed = true;
                this.Close();
            }

            // Replies from the exchange object reach this form only through this handler, so it is
            // attached before Load sends the first request.
            m_objLordaTecExchang.OnMsgEvent += new LordaTecMessageEvent(LordaTecMessageEvent);
            // Closing the form runs the hiding Dispose below, which stops data transfer and
            // releases the lookup tables.
            this.FormClosing += new FormClosingEventHandler(LordaTecConnect_FormClosing);
            // Keeps the captions in step with UI culture changes made elsewhere in the
            // application.
            ValdeFenAPI.GlobalAPI.Event_UICultureChanged += new Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);

            InitializeComponent();
            // The cancel button is shown only while an import runs; both import handlers toggle it
            // on and off.
            btnCancelImport.Visible = false;
        }

        /// <summary>
        /// If the culture was changed in the main project, this event will be fired
        /// and the language of the form will be changed
        /// </summary>
        /// <param name="cultureInfo"></param>
        /// <param name="szCulture"></param>
        void GlobalAPI_Event_UICultureChanged(object cultureInfo, string szCulture)
        {
            
            // Reads from the same resource set that InitializeComponent applies through
            // ComponentResourceManager, keyed by the form's full type name.
            System.Resources.ResourceManager resManager = new System.Resources.ResourceManager(typeof(LordaTecConnect).FullName, typeof(LordaTecConnect).Assembly);

            // If the argument is not a CultureInfo, localInfo is null and
            // ResourceManager.GetString falls back to the current UI culture.
            CultureInfo localInfo = cultureInfo as CultureInfo;

            // The keys follow the designer pattern "control.Property", so a renamed control needs
            // its key changed here as well.
            btnAutoImport.Text = resManager.GetString("btnAutoImport.Text", localInfo);
            btnClose.Text = resManager.GetString("btnClose.Text", localInfo);
            btnConfImport.Text = resManager.GetString("btnConfImport.Text", localInfo);
            cbOverwrite.Properties.Caption = resManager.GetString("cbOverwrite.Properties.Caption", localInfo);
            gcolAppend.Caption = resManager.GetString("gcolAppend.Caption", localInfo);
            gcolDateFrom.Caption = resManager.GetString("gcolDateFrom.Caption", localInfo);
            gcolDateTo.Caption = resManager.GetString("gcolDateTo.Caption", localInfo);
            gcolName.Caption = resManager.GetString("gcolName.Caption", localInfo);
            gcolType.Caption = resManager.GetString("gcolType.Caption", localInfo);
            gcolUnit.Caption = resManager.GetString("gcolUnit.Caption", localInfo);
            laLordaTecMPs.Text = resManager.GetString("laLordaTecMPs.Text", localInfo);
            laValdeFenMPs.Text = resManager.GetString("laValdeFenMPs.Text", localInfo);
            
            // Releases the resource sets loaded for this one refresh, since a new ResourceManager
            // is created on every culture change.
            resManager.ReleaseAllResources();
        }

        /// <summary>
        /// Overwrite WndProc; Messages will be send to the Dll
        /// </summary>
        /// <param name="m">current Message</param>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // The exchange object received this form in the constructor; each window message is
            // handed to it before the normal Form processing runs.
            m_objLordaTecExchang.SetWndProc(ref m);
            base.WndProc(ref m);
        }

        /// <summary>
        /// This is a notification event from LordaTec, it will be fired if a 
        /// message is coming from LordaTec
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="pnNumber">LordaTec error number</param>
        /// <param name="pnCommand">LordaTec command</param>
        /// <param name="pszMsg">Message</param>
        public void LordaTecMessageEvent(object sender, int pnNumber, int pnCommand, String pszMsg)
        {
            // Replies use German formats, so the dates and numbers below are parsed with de-DE
            // regardless of the user's culture.
            CultureInfo infoExportCulture = new CultureInfo("de-DE");
            DateTimeFormatInfo infoDateTime = infoExportCulture.DateTimeFormat;

            // The command number picks which shared state the reply updates; numbers not listed
            // fall to the default and are ignored.
            switch (pnCommand)
            {
                    // Clear the LordaTec MP list
                case 257:
                    // Only the LordaTec list is emptied; the configuration table and the grid keep
                    // their rows until the next 261 reply.
                    lbLordaTecMPs.Items.Clear();
                    break;

                    // New MP´s in the LordaTec Project
                case 256:
                    // pszMsg holds one MP name per '\r'-separated line; empty lines are skipped.
                    String[] cszResponse = pszMsg.Split('\r');
                    foreach (String szLine in cszResponse)
                    {
                        if (szLine != "" && szLine != String.Empty)
                            lbLordaTecMPs.Items.Add(szLine);
                        // When the selection changes to index 0, this fires
                        // lbLordaTecMPs_SelectedIndexChanged, which requests the series list of
                        // the first MP.
                        if (lbLordaTecMPs.Items.Count > 0)
                            lbLordaTecMPs.SelectedIndex = 0;
                    }
                    break;

                    // New MS´s in the choosed MP
                case 261:
                    // Each 261 reply discards the previous configuration and builds a fresh empty
                    // table, so rows never accumulate across MPs.
                    NewConfigurationTable();
                    string[] szCollections = pszMsg.Split('\r');

                    foreach (String szCollectionLine in szCollections)
                    {
                        NUnit unit = null;
                        string szName = string.Empty;

                        if (szCollectionLine != "" && szCollectionLine != String.Empty)
                        {
                            DataRow row = m_objMSConfiguration.NewRow();

                            szName = szCollectionLine;

                            // A line of the form "name;unit" carries a unit: for "Level ;m" the
                            // unit is looked up by "m", Name becomes "Level" and OrgName keeps
                            // "Level " untrimmed. A line without ';' is used whole as the name and
                            // gets the unit ND.
                            if (szCollectionLine.Contains(";"))
                            {
                                string[] szMSInfo = szCollectionLine.Split(char.Parse(";"));

                                try
                                {
                                    // If this lookup throws, the catch uses ND; if it returns
                                    // null, the check after the block uses ND as well.
                                    unit = ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByName(szMSInfo[1].Trim());
                                    szName = szMSInfo[0];
                                }
                                catch (Exception exe)
                                {
                                    unit = ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByName("ND");
                                }

                            }

                            if(unit == null)
                                unit = ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByName("ND");

                            // Unit stores the display text, the same strings FillUnitDropDown
                            // offers in the dropdown; the import turns the text back into a unit
                            // with GetUnitByName.
                            row["Unit"] = unit.DisplayUnit;
                            row["Name"] = szName.Trim();
                            // OrgName keeps the exact text from the reply and is what later data
                            // requests send, while the trimmed Name names new series and matches
                            // existing ones.
                            row["OrgName"] = szName;
                            // New rows start selected, with the placeholder in Append (meaning a
                            // new series) and the type Number.
                            row["Select"] = true;
                            row["Append"] = String.Format("#{0}", ResWinComponents.dpMS);
                            row["Type"] = Config.MSDataType.Number.ToString();
                            m_objMSConfiguration.Rows.Add(row);
                        }
                    }
                    break;

                    // Start and the Stop Date and Time of the choosed MP
                case 264:
                    // Both bounds default to the current time, so a reply with only one line
                    // leaves stop at now.
                    DateTime start = DateTime.Now;
                    DateTime stop = DateTime.Now;
                    int iIconecterPos = 0;
                    
                    string[] cszStartStopTime = pszMsg.Split('\r');
                    try
                    {
                        foreach (String szData in cszStartStopTime)
                        {
                            if (szData != String.Empty)
                            {
                                // iIconecterPos moves from 0 to 1 after the first non-empty line,
                                // which becomes start; it never goes past 1, so every later
                                // non-empty line is parsed into stop again and the last one wins.
                                switch (iIconecterPos)
                                {
                                    case 0:
                                        // ParseExact throws when a line does not match
                                        // Config.LordaTecDateTimeFormat, which lands in the catch
                                        // below.
                                        start = DateTime.ParseExact(szData, Config.LordaTecDateTimeFormat, infoDateTime);
                                        iIconecterPos++;
                                        break;
                                    case 1:
                                        stop = DateTime.ParseExact(szData, Config.LordaTecDateTimeFormat, infoDateTime);
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }

                        // Every configuration row gets the same range; DateFrom and DateTo keep
                        // only the date, TimeFrom and TimeTo keep the full value, and the import
                        // joins date and time again. The table must already exist from a 261
                        // reply.
                        foreach (DataRow msRow in m_objMSConfiguration.Rows)
                        {
                            msRow["DateFrom"] = start.Date;
                            msRow["TimeFrom"] = start;
                            msRow["DateTo"] = stop.Date;
                            msRow["TimeTo"] = stop;
                        }
                    }
                    catch (Exception exe)
                    {
                        // A bad timestamp removes all configuration rows, so a following import
                        // sees an empty table and does nothing for this MP.
                        m_objMSConfiguration.Clear();
                    }
                    break;

                    // New Array will be created, value will come now
                case 273:
                    // Drops the previous series' values before a new request fills the table.
                    if (m_objTempDataTable != null)
                    {
                        m_objTempDataTable.Clear();
                        m_objTempDataTable.Dispose();
                        m_objTempDataTable = null;
                    }
                    // The table layout comes from Config.GetEmptyMSDataTable; the 272 handling
                    // writes its Time, Data and LogId columns.
                    m_objTempDataTable = Config.GetEmptyMSDataTable();
                    break;

                    // MissingValues was fired, the value will be added in the temp table
                case 272:
                    // A value reply is "date;time;value". Date and time are joined with a space
                    // and parsed with de-DE, and the value is parsed with de-DE, so "12,5" becomes
                    // 12.5. Replies with fewer than three fields add no row.
                    string[] items = pszMsg.Split(';');

                    try
                    {
                        if (items.Length > 2)
                        {
                            DataRow row = m_objTempDataTable.NewRow();
                            row["Time"]     = DateTime.Parse(string.Format("{0} {1}", items[0], items[1]), infoDateTime);
                            row["Data"]     = Double.Parse(items[2].Trim(), new CultureInfo("de-DE"));
                            // Every imported row carries Config.TempChangedValue as its LogId.
                            row["LogId"]    = Config.TempChangedValue;
                            m_objTempDataTable.Rows.Add(row);
                        }
                    }
                    catch (Exception exe)
                    {
                    }
                    break;
                
                    // Log message from LordaTec
                case 819:
                    // Log text goes through ShowLogMessage, which prepends it, so the newest line
                    // is at the top.
                    ShowLogMessage(pszMsg);
                    break;
                    // Log message from LordaTec
                case 820:
                    ShowLogMessage(pszMsg);
                    break;
                    // Log message from LordaTec
                case 512:
                    ShowLogMessage(pszMsg);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Dispose the Dll connection and the memory of what will not be allocated
        /// </summary>
        public new void Dispose()
        {
            // Hides the base Dispose with new and is called from FormClosing; it first asks the
            // exchange object to stop any running transfer.
            m_objLordaTecExchang.SetLordaTecStopDataTrans();

            if (m_cobjValdeFenMPList != null)
                m_cobjValdeFenMPList.Clear();
            m_cobjValdeFenMPList = null;

            if (m_cobjValdeFenMSList != null)
                m_cobjValdeFenMSList.Clear();
            m_cobjValdeFenMSList = null;

            // The configuration table is released and the field nulled, so handlers that fire
            // afterwards find m_objMSConfiguration null.
            if (m_objMSConfiguration != null)
            {
                m_objMSConfiguration.Clear();
                m_objMSConfiguration.Dispose();
            }
            m_objMSConfiguration = null;
            // From here on IsDisposed reports true.
            m_bIsDisposed = true;
        }

        #endregion

        #region - # - Load Form - #

        /// <summary>
        /// Switch minimize and maximize to false, Title naming
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LordaTecConnect_Load(object sender, EventArgs e)
        {
            // Title and box settings are set in code after the designer resources were applied.
            // The ValdeFen list and both dropdowns are filled before the first requests go out, so
            // later replies can match names against them.
            Text = m_szLocalWinName;
            MaximizeBox = false;
            MinimizeBox = false;

            // Get ValdeFen selected project and the MP list
            FillValdeFenMPList();

            // fill Unit dropdown
            FillUnitDropDown();

            // fill Type dropdown
            FillTypeDropDown();

            // Check LordaTec Connection
            if (CheckConnectionStatus())
            {
                // send a GETFILE command
                m_objLordaTecExchang.GetLordaTecMPointList();

                // send a VERSION command
                m_objLordaTecExchang.GetLordaTecVersionInformation();
            }
        }

        #endregion

        #region - # - List control - #

        /// <summary>
        /// Rebuilds the ValdeFen list: the placeholder at index 0 (choosing it means "create a new
        /// MP"), then the project's own MPs, then the MPs of every campaign. Each MP is stored
        /// under the index that Items.Add returned, so list positions and map keys stay in step.
        /// Duplicate names appear as separate entries.
        /// </summary>
        void FillValdeFenMPList()
        {
            try
            {
                lbValdeFenMPs.Items.Clear();
                lbValdeFenMPs.Items.Insert(0, string.Format("#{0}",ResWinComponents.dpMP));

                if (m_cobjValdeFenMPList != null)
                    m_cobjValdeFenMPList.Clear();
                m_cobjValdeFenMPList = new Hashtable();

                // Without an active project the list holds only the placeholder.
                if (ValdeFenAPI.GlobalAPI.activeProject != null)
                {
                    int ind = 0;
                    foreach (MeasurementPoint mp in ValdeFenAPI.GlobalAPI.activeProject.MP_List)
                    {
                        ind = lbValdeFenMPs.Items.Add(mp.Name);
                        m_cobjValdeFenMPList.Add(ind, mp);
                    }

                    foreach (Campaign camp in ValdeFenAPI.GlobalAPI.activeProject.CA_List)
                    {
                        foreach (MeasurementPoint mp in camp.MP_List)
                        {
                            ind = lbValdeFenMPs.Items.Add(mp.Name);
                            m_cobjValdeFenMPList.Add(ind, mp);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private void lbLordaTecMPs_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {

                if (CheckConnectionStatus())
                {
                    // Requests the series list of the chosen LordaTec MP; the 3 is passed as is.
                    // The grid is bound afterwards to whatever m_objMSConfiguration then holds.
                    m_objLordaTecExchang.GetDorrarenDatMSeriesList(lbLordaTecMPs.SelectedItem.ToString(), 3);

                    // Picks the first ValdeFen MP with the same name, or else the placeholder; the
                    // change fires lbValdeFenMPs_SelectedIndexChanged, which fills the append
                    // dropdown and matches existing series.
                    if (lbValdeFenMPs.Items.Contains(lbLordaTecMPs.SelectedItem.ToString()))
                        lbValdeFenMPs.SelectedItem = lbLordaTecMPs.SelectedItem;
                    else
                        lbValdeFenMPs.SelectedIndex = 0;
                    // Rebinding is needed because each 261 reply creates a new DataTable instance.
                    gcMSCollection.DataSource = m_objMSConfiguration;
                    gcMSCollection.Invalidate();
                }

            }
            catch
            {
            }
        }

        private void lbValdeFenMPs_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_cobjValdeFenMPList != null)
                {
                    // Index 0, and any index without an MP, gives null here, so the append
                    // matching is skipped and the rows keep their current Append values.
                    MeasurementPoint objMP = m_cobjValdeFenMPList[lbValdeFenMPs.SelectedIndex] as MeasurementPoint;
                    if (objMP != null)
                    {
                        FillMSAppendDropDown(objMP);
                        if (m_objMSConfiguration != null)
                        {
                            foreach (DataRow row in m_objMSConfiguration.Rows)
                            {
                                // Each row is reset to the placeholder and then matched by exact
                                // trimmed name against the series of the chosen MP; on a match,
                                // Append takes that name and Unit takes the series' unit text. A
                                // row "Level" and an existing series "Level" gives Append "Level",
                                // so the manual import appends instead of creating.
                                string szName = (string)row["Name"];
                                row["Append"] = String.Format("#{0}", ResWinComponents.dpMS);
                                foreach (MeasurementSeries ms in m_cobjValdeFenMSList.Values)
                                {
                                    if (ms.Name == szName)
                                    {
                                        row["Append"] = szName;
                                        row["Unit"] = ms.Unit.ToString();
                                        break;
                                    }
                                }
                            }
                        }


                    }
                }
            }
            catch
            {

            }
        }

        #endregion

        #region - # - Imoprt Small Helper Methods - #

        /// <summary>
        /// The columns match the FieldName of each grid column; OrgName has no grid column and
        /// stays hidden.
        /// </summary>
        void NewConfigurationTable()
        {
            if (m_objMSConfiguration != null)
                m_objMSConfiguration.Dispose();
            m_objMSConfiguration = new DataTable();
            m_objMSConfiguration.Columns.Add("Select", typeof(bool));
            m_objMSConfiguration.Columns.Add("Name", typeof(string));
            m_objMSConfiguration.Columns.Add("OrgName", typeof(string));
            m_objMSConfiguration.Columns.Add("Unit", typeof(string));
            m_objMSConfiguration.Columns.Add("Append", typeof(string));
            m_objMSConfiguration.Columns.Add("Type", typeof(string));
            m_objMSConfiguration.Columns.Add("DateFrom", typeof(DateTime));
            m_objMSConfiguration.Columns.Add("TimeFrom", typeof(DateTime));
            m_objMSConfiguration.Columns.Add("DateTo", typeof(DateTime));
            m_objMSConfiguration.Columns.Add("TimeTo", typeof(DateTime));
        }

        /// <summary>
        /// The dropdown items are the DisplayUnit strings of all configured units, the same text
        /// stored in the Unit column.
        /// </summary>
        void FillUnitDropDown()
        {
            repUnit.Items.Clear();
            foreach (NUnit un in ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.Units)
                repUnit.Items.Add(un.DisplayUnit);
        }

        /// <summary>
        /// Index 0 is the placeholder entry for a new series; each series is stored under the index
        /// Items.Add returns, so dropdown positions match the map keys.
        /// </summary>
        void FillMSAppendDropDown(MeasurementPoint objMP)
        {
            repAppendMS.Items.Clear();
            repAppendMS.BeginUpdate();
            repAppendMS.Items.Insert(0, string.Format("#{0}",ResWinComponents.dpMS));
            if (m_cobjValdeFenMSList != null)
                m_cobjValdeFenMSList.Clear();
            m_cobjValdeFenMSList = new Hashtable();
            foreach (MeasurementSeries ms in objMP.MS_List)
            {
                int ind = repAppendMS.Items.Add(ms.Name);
                m_cobjValdeFenMSList.Add(ind, ms);
            }
            repAppendMS.EndUpdate();
        }

        /// <summary>
        /// One item per MSDataType name; the import turns the chosen text back into the enum with
        /// Enum.Parse, so the items must stay exact enum names.
        /// </summary>
        public void FillTypeDropDown()
        {
            repType.Items.Clear();
            foreach (Config.MSDataType val in Enum.GetValues(typeof(Config.MSDataType)))
                repType.Items.Add(val.ToString());
        }

        /// <summary>
        /// Returns the current connection state and, when it is down, prepends the connection error
        /// to the log.
        /// </summary>
        bool CheckConnectionStatus()
        {
            if (m_objLordaTecExchang.LordaTecActive == false)
            {
                edtLogMessages.Text = string.Format("{0}\r\n{1}", ResMessages.erLordaTecConnect, edtLogMessages.Text);
                return false;
            }

            return true;
        }

        void ShowLogMessage(string szMessage)
        {
            edtLogMessages.Text = string.Format("{0}\r\n{1}", szMessage, edtLogMessages.Text);
        }

        /// <summary>
        /// Looks up an MP by exact name in every campaign and then in the project's own list, and
        /// returns the first match. A second match anywhere returns null with bIsUnique false. One
        /// "A" in a campaign and one in the project list gives null, bFound true, bIsUnique false;
        /// no match gives null, bFound false, bIsUnique true.
        /// </summary>
        MeasurementPoint FindMPNameInProject(string szDesiredMPName, out bool bFound, out bool bIsUnique)
        {
            MeasurementPoint result = null;
            bFound = false;
            bIsUnique = true;

            try
            {
                // Without an active project both flags keep their start values, which the
                // automatic import treats like "not found".
                if (ValdeFenAPI.GlobalAPI.activeProject == null)
                    return null;

                foreach (Campaign camp in ValdeFenAPI.GlobalAPI.activeProject.CA_List)
                {
                    foreach (MeasurementPoint mp in camp.MP_List)
                    {
                        if (mp.Name == szDesiredMPName && bFound == false)
                        {
                            result = mp;
                            bFound = true;
                            bIsUnique = true;
                        }
                        else if (mp.Name == szDesiredMPName)
                        {
                            // Once a duplicate is seen, result stays null for any further match,
                            // because bFound is never reset.
                            if (bFound == true)
                            {
                                result = null;
                                bIsUnique = false;
                            }
                        }
                    }
                }

                foreach (MeasurementPoint mp in ValdeFenAPI.GlobalAPI.activeProject.MP_List)
                {
                    if (mp.Name == szDesiredMPName)
                    {
                        if (mp.Name == szDesiredMPName && bFound == false)
                        {
                            result = mp;
                            bFound = true;
                            bIsUnique = true;
                        }
                        else if (mp.Name == szDesiredMPName)
                        {
                            if (bFound == true)
                            {
                                result = null;
                                bIsUnique = false;
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            return result;
        }

        /// <summary>
        /// Clear the MS configuration table
        /// </summary>
        void ClearMSConfig()
        {
            // Nulls the field, so checks on m_objMSConfiguration see no configuration until a new
            // 261 reply arrives.
            if (m_objMSConfiguration != null)
            {
                m_objMSConfiguration.Clear();
                m_objMSConfiguration.Dispose();
                m_objMSConfiguration = null;
            }
        }


        /// <summary>
        /// Create a new MP in the project and import the selected measurement series
        /// </summary>
        /// <param name="szMPName"></param>
        void CreateAndImportMP(string szMPName, bool bReloadMSConfig)
        {
            try
            {
                // With reload, the old configuration is dropped and a new series list is
                // requested. The code then reads m_objMSConfiguration, so if no 261 reply has
                // filled it by then, the table is null and nothing is imported.
                if (bReloadMSConfig == true)
                {
                    ClearMSConfig();
                    m_objLordaTecExchang.GetDorrarenDatMSeriesList(szMPName, 3);
                }

                if (m_objMSConfiguration != null && m_objMSConfiguration.Rows.Count > 0)
                {
                    // The MP's overall range is joined from the first row's date and time through
                    // their short string forms in the current culture; with a short time pattern
                    // without seconds, 14:37:52 becomes 14:37.
                    DateTime start = DateTime.Parse(string.Format("{0} {1}", ((DateTime)m_objMSConfiguration.Rows[0]["DateFrom"]).ToShortDateString(),
                        ((DateTime)m_objMSConfiguration.Rows[0]["TimeFrom"]).ToShortTimeString()));
                    DateTime end = DateTime.Parse(string.Format("{0} {1}", ((DateTime)m_objMSConfiguration.Rows[0]["DateTo"]).ToShortDateString(),
                        ((DateTime)m_objMSConfiguration.Rows[0]["TimeTo"]).ToShortTimeString()));

                    MeasurementPoint objMP = new MeasurementPoint();
                    objMP.Name = szMPName;
                    objMP.Start = start;
                    objMP.Stop = end;
                    ShowLogMessage(string.Format(ResMessages.inLordaTecCreateMP, szMPName));
                    // The new MP is registered in the active project before any series is created
                    // under it.
                    ValdeFenAPI.GlobalAPI.vCreateMPRepository(ValdeFenAPI.GlobalAPI.activeProject, null, objMP);

                    foreach (DataRow msConfRows in m_objMSConfiguration.Rows)
                    {
                        
                        // Checked before each row, so a cancel takes effect between series, not
                        // inside a running request.
                        if (m_bIsStopImport == true)
                            break;

                        if ((bool)msConfRows["Select"] == true)
                        {
                            // Requests use the untrimmed OrgName and the row's own date range, so
                            // per-row date edits in the grid apply here.
                            string[] clsName = new string[] { (string)msConfRows["OrgName"] };
                            start = DateTime.Parse(string.Format("{0} {1}", ((DateTime)msConfRows["DateFrom"]).ToShortDateString(),
                                ((DateTime)msConfRows["TimeFrom"]).ToShortTimeString()));
                            end = DateTime.Parse(string.Format("{0} {1}", ((DateTime)msConfRows["DateTo"]).ToShortDateString(),
                                ((DateTime)msConfRows["TimeTo"]).ToShortTimeString()));

                            m_objLordaTecExchang.GetLordaTecMSeriesData(szMPName, clsName, start, end);

                            // The request's replies fill m_objTempDataTable; a series is created
                            // only when it holds at least two rows, so a result with zero or one
                            // value is skipped.
                            if (m_objTempDataTable != null && m_objTempDataTable.Rows.Count > 1)
                            {
                                MeasurementSeries objMS = new MeasurementSeries();
                                objMS.Name = (string)msConfRows["Name"];
                                objMS.CreationDate = DateTime.Now;
                                // Start and Stop are the first and last Time values, so the code
                                // relies on the rows arriving in time order.
                                objMS.Start = (DateTime)m_objTempDataTable.Rows[0]["Time"];
                                objMS.Stop = (DateTime)m_objTempDataTable.Rows[m_objTempDataTable.Rows.Count - 1]["Time"];
                                objMS.Type = Config.MeasurmentSeriesContainer.VAC;
                                // The row's unit text is looked up; when that unit is not a base
                                // unit, every Data value is replaced by Unit.GetBaseValue of it
                                // before the data are set.
                                objMS.Unit = ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByName((string)msConfRows["Unit"]);

                                if (objMS.Unit != null)
                                {
                                    if (objMS.Unit.IsBase == false)
                                    {
                                        foreach (DataRow row in m_objTempDataTable.Rows)
                                            row["Data"] = objMS.Unit.GetBaseValue((double)row["Data"]);
                                    }
                                }

                                objMS.SetData(Guid.Empty, m_objTempDataTable, false);
                                // Type holds an MSDataType name from the dropdown; Enum.Parse
                                // throws on any other text, which ends the whole import through
                                // the catch below.
                                objMS.DataType = (Config.MSDataType)Enum.Parse(typeof(Config.MSDataType), (string)msConfRows["Type"]);
                                objMS.DataChanged = true;
                                objMS.ImportAcitve = true;
                                // ImportAcitve stays true while the series is created and its
                                // properties are changed; then the data are unloaded and the flag
                                // is cleared.
                                ValdeFenAPI.GlobalAPI.vCreateMSRepository(ValdeFenAPI.GlobalAPI.activeProject, objMP, objMS);
                                objMS.vChangeProperties();
                                objMP.vChangeProperties();
                                objMS.vUnloadData(Guid.Empty);
                                objMS.ImportAcitve = false;
                                ShowLogMessage(string.Format(ResMessages.inLordaTecMSCreated, objMS.Name));
                            }
                        }
                        // Runs once per configuration row, whether the row is selected or not.
                        ValdeFenAPI.GlobalAPI.Notify_ProjectStructureChanged(this, null);
                    }
                    // Refreshes the ValdeFen list so the new MP appears and can be picked for
                    // later appends.
                    FillValdeFenMPList();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Import and append data to the selected measurement series
        /// </summary>
        void ImportMPConstellation(string szLordaTecMP, string szValdeFenMP, MeasurementPoint objAppendMP, bool bReloadMSConfig)
        {
            try
            {
                // The first row's range is used for every series request and for the MP's Start
                // and Stop, so date edits on other rows have no effect here. The configuration is
                // not reloaded here; it must already belong to szLordaTecMP.
                if (m_objMSConfiguration != null && m_objMSConfiguration.Rows.Count > 0)
                {
                    DateTime start = DateTime.Parse(string.Format("{0} {1}", ((DateTime)m_objMSConfiguration.Rows[0]["DateFrom"]).ToShortDateString(),
                            ((DateTime)m_objMSConfiguration.Rows[0]["TimeFrom"]).ToShortTimeString()));
                    DateTime end = DateTime.Parse(string.Format("{0} {1}", ((DateTime)m_objMSConfiguration.Rows[0]["DateTo"]).ToShortDateString(),
                        ((DateTime)m_objMSConfiguration.Rows[0]["TimeTo"]).ToShortTimeString()));

                    foreach (DataRow msConfRows in m_objMSConfiguration.Rows)
                    {
                        string[] clsName = new string[] { (string)msConfRows["OrgName"] };

                        if (m_bIsStopImport == true)
                            break;

                        // Load data from LordaTec
                        if ((bool)msConfRows["Select"] == true)
                            m_objLordaTecExchang.GetLordaTecMSeriesData(szLordaTecMP, clsName, start, end);

                        if (m_objTempDataTable != null && m_objTempDataTable.Rows.Count > 1 && (bool)msConfRows["Select"] == true)
                        {
                            MeasurementSeries objMS = null;
                            // The placeholder in Append means a new series. Any other text is
                            // looked up by exact name in the target MP, and if no series has that
                            // name, a new one is created as well.
                            if ((string)msConfRows["Append"] != String.Format("#{0}", ResWinComponents.dpMS))
                            {
                                foreach (MeasurementSeries ms in objAppendMP.MS_List)
                                {
                                    if (ms.Name == (string)msConfRows["Append"])
                                    {
                                        objMS = ms;
                                        break;
                                    }
                                }
                            }

                            if (objMS == null)
                            {
                                objMS = new MeasurementSeries();
                                objMS.Name = (string)msConfRows["Name"];
                                objMS.CreationDate = DateTime.Now;
                                objMS.Start = (DateTime)m_objTempDataTable.Rows[0]["Time"];
                                objMS.Stop = (DateTime)m_objTempDataTable.Rows[m_objTempDataTable.Rows.Count - 1]["Time"];
                                objMS.Type = Config.MeasurmentSeriesContainer.VAC;
                                objMS.Unit = ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByName((string)msConfRows["Unit"]);

                                if (objMS.Unit != null)
                                {
                                    if (objMS.Unit.IsBase == false)
                                    {
                                        foreach (DataRow row in m_objTempDataTable.Rows)
                                            row["Data"] = objMS.Unit.GetBaseValue((double)row["Data"]);
                                    }
                                }

                                objMS.SetData(Guid.Empty, m_objTempDataTable, false);
                                objMS.DataType = (Config.MSDataType)Enum.Parse(typeof(Config.MSDataType), (string)msConfRows["Type"]);
                                objMS.ImportAcitve = true;
                                ValdeFenAPI.GlobalAPI.vCreateMSRepository(ValdeFenAPI.GlobalAPI.activeProject, objAppendMP, objMS);
                                objMS.vChangeProperties();

                                ShowLogMessage(string.Format(ResMessages.inLordaTecMSCreated, objMS.Name));
                            }
                            else
                            {
                                // Appended values are converted with the existing series' unit,
                                // not with the row's Unit column.
                                if (objMS.Unit != null)
                                {
                                    if (objMS.Unit.IsBase == false)
                                    {
                                        foreach (DataRow row in m_objTempDataTable.Rows)
                                            row["Data"] = objMS.Unit.GetBaseValue((double)row["Data"]);
                                    }
                                }

                                // The values go to AppendData in the XML form made by
                                // Config.ConvertDataTable2XMLstructure; only a result of 0 leads
                                // on to SetData and vSave.
                                int iResult = objMS.AppendData(Config.ConvertDataTable2XMLstructure(m_objTempDataTable));
                                if (iResult == 0)
                                {
                                    objMS.ImportAcitve = true;
                                    objMS.SetData(Guid.Empty, m_objTempDataTable, false);
                                    objMS.vSave(Guid.Empty);
                                }
                                // The appended message is logged whatever AppendData returned.
                                ShowLogMessage(string.Format(ResMessages.inLordaTecMSAppended, objMS.Name));
                            }

                            // Update MP gross start and stop and also change the satelite data config
                            objAppendMP.Start = start;
                            // Each imported series sets the MP's Start and Stop to the first row's
                            // range, replacing the MP's previous range.
                            objAppendMP.Stop = end;

                            objAppendMP.vChangeProperties();

                            objMS.vUnloadData(Guid.Empty);
                            objMS.ImportAcitve = false;

                            // The ValdeFen list and the project structure are refreshed after each
                            // imported series.
                            FillValdeFenMPList();
                            ValdeFenAPI.GlobalAPI.Notify_ProjectStructureChanged(this, null);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        #endregion

        #region - # - Form Event - #

        /// <summary>
        /// Close the Form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Import selected MP´s
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnConfImport_Click(object sender, EventArgs e)
        {
            try
            {
                // Needs an active project; without one the method only logs and leaves the
                // controls untouched.
                if (ValdeFenAPI.GlobalAPI.activeProject == null)
                {
                    ShowLogMessage("Open Project first");
                    return;
                }

                ProgressBar.Enabled = true;
                ProgressBar.Visible = true;
                btnCancelImport.Visible = true;

                #region disable buttons 
                // The three buttons are disabled together and re-enabled on both the normal and
                // the exception path, so a second import cannot start meanwhile.
                btnAutoImport.Enabled = btnConfImport.Enabled = btnClose.Enabled = false;
                #endregion

                // Clears a cancel left over from a previous run.
                m_bIsStopImport = false;

                #region - # - Confirmd imporrt - #
                // Index 0 is the placeholder, so the LordaTec MP is created as a new MP under its
                // own name; otherwise the data go into the chosen MP. Both calls pass false, so
                // the grid rows are imported as the user edited them, without a reload.
                if (lbValdeFenMPs.SelectedIndex == 0)
                {
                    CreateAndImportMP(lbLordaTecMPs.SelectedItem.ToString(), false);
                }
                else
                {
                    // The MP comes from the map entry for the selected index, which
                    // FillValdeFenMPList keeps in step with the list.
                    MeasurementPoint objAppendMP = (MeasurementPoint)m_cobjValdeFenMPList[lbValdeFenMPs.SelectedIndex];
                    ImportMPConstellation(lbLordaTecMPs.SelectedItem.ToString(), lbValdeFenMPs.SelectedItem.ToString(), objAppendMP, false);
                }
                #endregion

                #region enable buttons

                ProgressBar.Enabled = false;
                ProgressBar.Visible = false;
                btnCancelImport.Visible = false;
                btnAutoImport.Enabled = btnConfImport.Enabled = btnClose.Enabled = true;

                #endregion
            }
            catch (Exception ex)
            {
                ShowLogMessage(ex.Message);
                ProgressBar.Enabled = false;
                ProgressBar.Visible = false;
                btnCancelImport.Visible = false;
                btnAutoImport.Enabled = btnConfImport.Enabled = btnClose.Enabled = true;
            }
        }
        /// <summary>
        /// Reset the Unit to Nd if user has choosen a missing value name
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void repAppendMS_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ComboBoxEdit cm = sender as ComboBoxEdit;
                if (cm == null)
                    return;
                // Choosing an existing series (any index but the placeholder) writes "ND" into the
                // focused row's Unit cell; choosing the placeholder leaves Unit as it is.
                if (cm.SelectedIndex != 0)
                {
                    // Set Unit to ND if a missing data select has been made
                    gvMSCollection.SetRowCellValue(gvMSCollection.FocusedRowHandle, "Unit", "ND");
                }
            }
            catch
            {
            }
        }

        #endregion

        #region - # - Automatic Import - #

        private void btnAutoImport_Click(object sender, EventArgs e)
        {
            try
            {
                if (ValdeFenAPI.GlobalAPI.activeProject == null)
                {
                    ShowLogMessage(ResMessages.inLordaTecOpenProjectFirst);
                    return;
                }

                #region Disable Controls
                ProgressBar.Enabled = true;
                ProgressBar.Visible = true;
                btnCancelImport.Visible = true;
                btnAutoImport.Enabled = btnConfImport.Enabled = btnClose.Enabled = false;
                #endregion

                // The current selection is remembered and restored after the loop, which changes
                // it for each MP. If nothing is selected, ToString throws and the catch below logs
                // it and re-enables the controls.
                string szCurrentMP = lbLordaTecMPs.SelectedItem.ToString();
                m_bIsStopImport = false;

                foreach (string szLordaTecMP in lbLordaTecMPs.Items)
                {
                    if (m_bIsStopImport == true)
                        break;

                    // Selecting the MP fires lbLordaTecMPs_SelectedIndexChanged, which requests
                    // its series list; ImportMPConstellation uses that configuration, because it
                    // does not reload one itself.
                    lbLordaTecMPs.SelectedItem = szLordaTecMP;

                    bool bFound;
                    bool bIsUnique;

                    // Decision by name: a unique match gets the data appended, several matches
                    // only log a message, and no match creates a new MP with a reloaded
                    // configuration.
                    MeasurementPoint objAppendMP = FindMPNameInProject(szLordaTecMP, out bFound, out bIsUnique);

                    if (objAppendMP != null)
                    {
                        ShowLogMessage(string.Format("{0} {1}", ResMessages.inLordaTecAppendData, szLordaTecMP));
                        ImportMPConstellation(szLordaTecMP, objAppendMP.Name, objAppendMP, true);
                    }
                    else if (objAppendMP == null && bIsUnique == false)
                    {
                        ShowLogMessage(string.Format(ResMessages.inLordaTecNotUniqueConfig, szLordaTecMP));
                    }
                    else
                    {
                        CreateAndImportMP(szLordaTecMP, true);
                    }
                }

                #region Enable Controls
                // Setting the old selection back fires the change handler again, which reloads
                // that MP's configuration for the grid.
                lbLordaTecMPs.SelectedItem = szCurrentMP;
                ProgressBar.Enabled = false;
                ProgressBar.Visible = false;
                btnCancelImport.Visible = false;
                btnAutoImport.Enabled = btnConfImport.Enabled = btnClose.Enabled = true;
                #endregion
            }
            catch (Exception ex)
            {
                ShowLogMessage(ex.Message);
                ProgressBar.Enabled = false;
                ProgressBar.Visible = false;
                btnCancelImport.Visible = false;
                btnAutoImport.Enabled = btnConfImport.Enabled = btnClose.Enabled = true;
            }
        }

        #endregion

        /// <summary>
        /// Every way of closing the form runs the hiding Dispose, not only the close button.
        /// </summary>
        void LordaTecConnect_FormClosing(object sender, FormClosingEventArgs e)
        {
            Dispose();
        }

        private void btnCancelImport_Click(object sender, EventArgs e)
        {
            // Stops the running transfer in the exchange object and raises the flag that the
            // import loops check.
            m_objLordaTecExchang.SetLordaTecStopDataTrans();
            m_bIsStopImport = true;
        }

        /// <summary>
        /// Hides Control.IsDisposed and reports the form's own flag, which is true after a failed
        /// connection at construction or after Dispose has run.
        /// </summary>
        public bool IsDisposed
        {
            get
            {
                return m_bIsDisposed;
            }
        }
    }
}
