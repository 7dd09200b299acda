/*
 * Lets the user list data-logger devices from a D2W web service, fetch their measurements for a
 * chosen time window, and then import them into a measurement point of the active project, save
 * them to a tab-separated file, or show one returned table in a viewer. A radio group picks one of
 * three connection modes, which sets the service URL and decides which credentials are sent.
 * Reading devices fills a DataTable that is bound to the grid. Ticking a checkbox cell clears
 * every flag, records the requested action and relabels the start button. The start button then
 * finds the ticked row, fetches its data and acts on the recorded action, so devices must be read
 * and a cell ticked before it does anything useful.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Resources;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using ValdeFen.ApplStructure;
using ValdeFen.Common;
using ValdeFen.WinComponents;
using ValdeFen.WinComponents.BaseMenu;
using ValdeFen.WinComponents.D2W_WebService;
using ValdeFen.Utilities;
using System.Xml.Linq;
using System.Globalization;

namespace ValdeFen.WinComponents.D2W_WSPlugIn
{
    public partial class D2W_WSClient : XtraUserControl
    {
        /// <summary>
        /// Starts as true so that Dispose returns at once if the constructor throws before its last
        /// line; it becomes false only after construction completes and true again after the first
        /// full Dispose, so a second call does nothing.
        /// </summary>
        private bool m_IsDisposed = true;
        /// <summary>
        /// The object that hosts this control. When it is an XtraForm, its closing disposes this
        /// control and the close button closes it; any other host gets neither behaviour.
        /// </summary>
        private object m_objHost;
        /// <summary>
        /// Web service proxy shared by every call. Its Url is rewritten by the mode handler and
        /// again before each request in mode 0, so the server text box decides the target.
        /// </summary>
        private D2W_Data m_objD2W_WebService;
        /// <summary>
        /// Grid data source with columns SN, Name, MP and the four boolean action flags. It is null
        /// until devices are first read and is replaced by NewConfigurationTable.
        /// </summary>
        private DataTable m_objDeviceOverview;
        /// <summary>
        /// Grid row whose MP cell names the import target. It is set when an Import or MP cell is
        /// edited; as an int field it is 0 until then, which points at the first row.
        /// </summary>
        private int m_nCurrentRowHandle;

        // Determines the proper action when clicking the btnStartImport button. This mode is set by different
        // cell value changes in the grid view.
        // -1 = not set
        //  0 = import new data
        //  1 = write to file
        //  2 = show data
        //  3 = delete
        private int m_nImportButtonAction = -1;

        /// <summary>
        /// Builds the UI and sets default time bounds. The start date is yesterday at midnight, the
        /// stop date is today at midnight, and the two time editors hold the current time and one
        /// hour earlier, each cut to short-time precision.
        /// </summary>
        public D2W_WSClient()
        {
            // Must run first, because every control used below is created inside it.
            this.InitializeComponent();
            m_objD2W_WebService = new D2W_Data();
            // Changes the selection, so the mode handler runs and applies the mode-0 layout: the
            // default server, its service URL and the visible credential fields.
            this.rgD2WConnectionMode.SelectedIndex = 0;
            this.edtStartDate.EditValue = System.DateTime.Now.AddHours(-24).Date;
            this.edtStopDate.EditValue = System.DateTime.Now.Date;
            // Rounding through ToShortTimeString drops seconds, so a clock time of 14:37:52 is
            // stored as 14:37 on today's date.
            this.edtStopTime.EditValue = DateTime.Parse(System.DateTime.Now.ToShortTimeString());
            this.edtStartTime.EditValue = DateTime.Parse(System.DateTime.Now.AddHours(-1).ToShortTimeString());

            // When no project is active the MP combo stays empty, and rows built later get no MP
            // value.
            ValdeFen.ApplStructure.Project objActivePro = ValdeFenAPI.GlobalAPI.activeProject;
            if (objActivePro!=null)
            {
                // Names are added as-is from the project's own points and then from each
                // campaign's points, with no duplicate check. The import later resolves the chosen
                // name with GetMeasurementPointByName on the active project.
                foreach (MeasurementPoint objMP in objActivePro.MP_List)
                    cbSelectMP.Items.Add(objMP.Name);
                foreach (Campaign objCA in objActivePro.CA_List)
                    foreach (MeasurementPoint objMP in objCA.MP_List)
                        cbSelectMP.Items.Add(objMP.Name);
            }

            // Only now may Dispose release anything.
            m_IsDisposed = false;
        }

        /// <summary>
        /// Constructor used when the control is hosted. It chains to the default constructor, then
        /// ties its lifetime to the host form and follows UI culture changes.
        /// </summary>
        public D2W_WSClient(object objHost) : this()
        {
            m_objHost = objHost;
            XtraForm objHostForm = m_objHost as XtraForm;
            if (objHostForm != null)
                objHostForm.FormClosing += new FormClosingEventHandler(objHostForm_FormClosing);

            // This subscription is on a global object, so it keeps this control reachable until
            // Dispose removes it.
            ValdeFenAPI.GlobalAPI.Event_UICultureChanged += new Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);

        }

        /// <summary>
        /// Releases everything the hosted constructor attached: the form-closing handler, the
        /// service proxy, the grid table and the culture subscription. It then calls the base
        /// Dispose. It also runs when the host form closes.
        /// </summary>
        public void Dispose()
        {
            // Guards against a second run, for example FormClosing followed by an explicit call,
            // and against a constructor that failed part-way.
            if (m_IsDisposed)
                return;

            XtraForm objHostForm = m_objHost as XtraForm;
            if (objHostForm != null)
                objHostForm.FormClosing -= new FormClosingEventHandler(objHostForm_FormClosing);
            // The proxy is created in the default constructor, so it is non-null whenever the
            // guard above has passed.
            m_objD2W_WebService.Dispose();
            if (m_objDeviceOverview != null) m_objDeviceOverview.Dispose();
            ValdeFenAPI.GlobalAPI.Event_UICultureChanged -= new Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);
            base.Dispose();
            m_IsDisposed = true;
        }

        /// <summary>
        /// Adjusts the visible fields and the service URL for the chosen connection mode. Mode 0
        /// uses a typed server and typed credentials. Mode 1 uses the saved account and server.
        /// Mode 2 uses the serial number only.
        /// </summary>
        private void rgD2WConnectionMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (this.rgD2WConnectionMode.SelectedIndex)
            {
                case 0: //direct connection to the d2w server with user name and password
                    this.laD2WServer.Visible               = true;
                    this.edtD2WServer.Visible              = true;
                    this.edtD2WServer.Enabled              = true;
                    this.edtD2WServer.Text                 = Config.D2WDefaultServer;
                    this.m_objD2W_WebService.Url           = this.edtD2WServer.Text + "/D2W_Data.asmx";
                    this.laUserName.Visible                = true;
                    // Clears any stored password that mode 1 may have written into the hidden
                    // field.
                    this.edtPassword.Text                  = string.Empty;
                    this.laPassword.Visible                = true;
                    this.edtPassword.Visible               = true;
                    this.edtUsername.Visible               = true;
                    this.edtDeviceName.Visible             = true;
                    this.laDeviceName.Visible              = true;
                    break;
                case 1: //connection with a registered VALDEFEN D2W user. This can be set in outhor settings
                    // If either saved credential is empty, the user is told and the selection
                    // falls back to mode 0. That assignment raises this event again and runs the
                    // mode-0 branch, and the return keeps the rest of mode 1 from running.
                    if (ValdeFenAPI.GlobalAPI.UserSettings.D2WPassword == string.Empty ||
                        ValdeFenAPI.GlobalAPI.UserSettings.D2WUsername == string.Empty)
                    {
                        SysMessage objMessage = new SysMessage(MsgLevel.mlInformation, MsgCategory.INTERNALMSG,
                                                        MsgAccess.NO_BUTTONS, ResMessages.erD2WSavedAccount);
                        ValdeFenAPI.GlobalAPI.Notify_Message(this, objMessage);
                        this.rgD2WConnectionMode.SelectedIndex = 0;
                        return;
                    }
                    this.laD2WServer.Visible               = true;
                    this.edtD2WServer.Visible              = true;
                    // In mode 1 the server comes from the application settings and cannot be
                    // edited.
                    this.edtD2WServer.Enabled              = false;
                    this.edtD2WServer.Text                 = ValdeFenAPI.GlobalAPI.AppSetting.D2WServer;
                    this.m_objD2W_WebService.Url           = this.edtD2WServer.Text + "/D2W_Data.asmx";
                    this.laUserName.Visible                = true;
                    this.laPassword.Visible                = false;
                    this.edtPassword.Visible               = false;
                    // The saved password is placed in the hidden field. Requests in mode 1 take it
                    // from the settings again, not from this field.
                    this.edtPassword.Text                  = ValdeFenAPI.GlobalAPI.UserSettings.D2WPassword;
                    this.edtUsername.Visible               = true;
                    this.edtUsername.Text                  = ValdeFenAPI.GlobalAPI.UserSettings.D2WUsername;
                    this.edtDeviceName.Visible             = true;
                    this.laDeviceName.Visible              = true;
                    break;
                case 2: //connection without user account, only the device serial number is used
                    this.laD2WServer.Visible               = true;
                    this.edtD2WServer.Visible              = true;
                    this.edtD2WServer.Enabled              = true;
                    this.edtD2WServer.Text                 = Config.D2WDefaultServer;
                    this.m_objD2W_WebService.Url           = this.edtD2WServer.Text + "/D2W_Data.asmx";
                    // Mode 2 hides all account fields. Only the serial number box drives the
                    // lookup.
                    this.laUserName.Visible                = false;
                    this.laPassword.Visible                = false;
                    this.edtPassword.Visible               = false;
                    this.edtUsername.Visible               = false;
                    this.edtDeviceName.Visible             = false;
                    this.laDeviceName.Visible              = false;
                    break;
            }
        }

        /// <summary>
        /// Fills the grid with candidate devices. It first asks the service for the account's
        /// devices, filtered by the SN and name boxes. If that leaves the table empty, it checks
        /// whether the typed serial number is a known device without an account.
        /// </summary>
        private void btnReadDevices_Click(object sender, EventArgs e)
        {
            DataTable objAllDevices = null;
            string szDecryptedPassword = String.Empty;
            // Both filters are captured once and compared with the database values in the loop
            // below.
            string szTempSN = this.edtDeviceSN.Text;
            string szTempDevName = this.edtDeviceName.Text;
            switch (this.rgD2WConnectionMode.SelectedIndex)
            {
                case 0:
                    //Set the web service reference to the selcted server of the user interface.
                    this.m_objD2W_WebService.Url = this.edtD2WServer.Text + "/D2W_Data.asmx";
                    // The typed password is encrypted with the configured key before it is sent.
                    // Mode 1 sends the stored setting unchanged.
                    szDecryptedPassword = Encryption.EncryptString(this.edtPassword.Text, Config.EncryptionKey);
                    break;
                case 1:
                    szDecryptedPassword = ValdeFenAPI.GlobalAPI.UserSettings.D2WPassword;
                    break;
                case 2:
                    break;
            }
            try
            {
                // Mode 2 has no account, so the account query is skipped and objAllDevices stays
                // null.
                if (this.rgD2WConnectionMode.SelectedIndex != 2)
                    objAllDevices = this.m_objD2W_WebService.GetAllUserDevicesFromDB(this.edtUsername.Text, szDecryptedPassword);
            }
            catch (System.Web.Services.Protocols.SoapException soap)
            {
                // The SOAP detail text is used as a resource key for the message text. A fault
                // without detail is dropped silently.
                if (soap.Detail != null)
                {
                    SysMessage objSysMessage = new SysMessage(MsgLevel.mlWarning, MsgCategory.INTERNALMSG,
                              MsgAccess.NO_BUTTONS, ResMessages.ResourceManager.GetString(
                              soap.Detail.InnerText));
                    ValdeFenAPI.GlobalAPI.Notify_Message(this, objSysMessage);
                }
            }
            catch (Exception ex)
            {
                SysMessage objSysMessage = new SysMessage(MsgLevel.mlWarning, MsgCategory.INTERNALMSG,
                          MsgAccess.NO_BUTTONS, ex.Message);
                ValdeFenAPI.GlobalAPI.Notify_Message(this, objSysMessage);
            }
            finally
            {
                // Runs after any catch, but objAllDevices is non-null only if the call succeeded.
                // The grid table is rebuilt only when the account returned rows; otherwise the
                // previous table, if any, is kept.
                if (objAllDevices != null && objAllDevices.Rows.Count > 0)
                {
                    //destroy the dataBale including the grid rows and generate a new table. 
                    //The grid is filled by the result set of objAllDevices
                    NewConfigurationTable();
                    //remove the device ID from the all device table
                    objAllDevices.Columns.Remove("DeviceID");
                    // These two columns are removed from the service result. The loop below copies
                    // only SerialNumber and Name.
                    objAllDevices.Columns.Remove("IsActivated");

                    // ReSharper disable LoopCanBeConvertedToQuery
                    foreach( DataRow objDR in objAllDevices.Rows)
                        // ReSharper restore LoopCanBeConvertedToQuery
                    {
                        DataRow objNewRow = m_objDeviceOverview.NewRow();
                        string szDBSerialNumber = objDR["SerialNumber"].ToString();
                        string szDBName = objDR["Name"].ToString();

                        // A row is kept if both filters are empty, or if a non-empty filter
                        // matches exactly. With SN "123" and an empty name, only rows whose
                        // SerialNumber is "123" are kept. With both filled, a match on either one
                        // is enough.
                        if ((this.edtDeviceSN.Text == string.Empty && this.edtDeviceName.Text == string.Empty) ||
                            (this.edtDeviceSN.Text != string.Empty && szDBSerialNumber == szTempSN) ||
                            (this.edtDeviceName.Text != string.Empty && szDBName == szTempDevName))
                        {
                            objNewRow["SN"] = objDR["SerialNumber"];
                            objNewRow["Name"] = objDR["Name"];
                            // New rows default to the first measurement point in the combo, if
                            // there is one.
                            if (this.cbSelectMP.Items.Count > 0)
                                objNewRow["MP"] = this.cbSelectMP.Items[0];
                            // All flags start false. Ticking one in the grid later decides the
                            // start button's action.
                            objNewRow["Import"] = false;
                            objNewRow["SaveFile"] = false;
                            objNewRow["ShowData"] = false;
                            objNewRow["Delete"] = false;
                            m_objDeviceOverview.Rows.Add(objNewRow);
                        }
                    }
                }
            }

            // Ensures a table exists before the count check, for example in mode 2 or after a
            // failed account query on first use.
            if (m_objDeviceOverview == null)
                this.NewConfigurationTable();

            // The fallback runs only when the table has no rows, so it depends on what the
            // previous step left. It uses the serial number typed by the user.
            if (m_objDeviceOverview.Rows.Count == 0)
            {
                try
                {
                    // An unhosted device gets one row whose name is its serial number, because no
                    // account supplies a name.
                    if (m_objD2W_WebService.IsUnhostedDevice(szTempSN))
                    {
                        DataRow objNewRow = m_objDeviceOverview.NewRow();
                        objNewRow["SN"] = szTempSN;
                        objNewRow["Name"] = szTempSN;
                        if (this.cbSelectMP.Items.Count > 0)
                            objNewRow["MP"] = this.cbSelectMP.Items[0];
                        objNewRow["Import"] = false;
                        objNewRow["SaveFile"] = false;
                        objNewRow["ShowData"] = false;
                        objNewRow["Delete"] = false;
                        m_objDeviceOverview.Rows.Add(objNewRow);
                    }
                    else
                    {
                        SysMessage objSysMessage = new SysMessage(MsgLevel.mlWarning, MsgCategory.INTERNALMSG,
                            MsgAccess.NO_BUTTONS, ResMessages.erD2WUnknownDevice);
                        ValdeFenAPI.GlobalAPI.Notify_Message(this, objSysMessage);
                    }
                }
                catch (System.Web.Services.Protocols.SoapException soap)
                {
                    if (soap.Detail != null)
                    {
                        SysMessage objSysMessage = new SysMessage(MsgLevel.mlWarning, MsgCategory.INTERNALMSG,
                                  MsgAccess.NO_BUTTONS, ResMessages.ResourceManager.GetString(
                                  soap.Detail.InnerText));
                        ValdeFenAPI.GlobalAPI.Notify_Message(this, objSysMessage);
                    }
                }
                catch (Exception ex)
                {
                    SysMessage objSysMessage = new SysMessage(MsgLevel.mlWarning, MsgCategory.INTERNALMSG,
                              MsgAccess.NO_BUTTONS, ex.Message);
                    ValdeFenAPI.GlobalAPI.Notify_Message(this, objSysMessage);
                }
            }
            //bind the dataTable to the grid
            this.gridControl1.DataSource = m_objDeviceOverview;
        }

        /// <summary>
        /// Joins the date part of the start date editor with the time part of the start time
        /// editor. A date editor holding day D at midnight and a time editor holding 08:15 give D
        /// at 08:15. Seconds are lost, and the text round trip uses the current culture's short
        /// formats.
        /// </summary>
        private DateTime GetStartFromUserInterface()
        {
            // The cast needs a non-null value. The date editors disallow null input and are filled
            // by the constructor.
            var objDate = ((DateTime)this.edtStartDate.EditValue);
            var objTime = ((DateTime)this.edtStartTime.EditValue);
            return DateTime.Parse(objDate.ToShortDateString() + " " + objTime.ToShortTimeString());
        }

        /// <summary>
        /// Stop-bound counterpart of GetStartFromUserInterface, built the same way from the stop
        /// date and time editors.
        /// </summary>
        private DateTime GetStopFromUserInterface()
        {
            var objDate = ((DateTime)this.edtStopDate.EditValue);
            var objTime = ((DateTime)this.edtStopTime.EditValue);
            return DateTime.Parse(objDate.ToShortDateString() + " " + objTime.ToShortTimeString());
        }

        /// <summary>
        /// Gives the MP column the measurement-point combo as its cell editor, so the target is
        /// picked from the project's point names. Other columns keep their default editors.
        /// </summary>
        private void gridView1_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            switch (e.Column.FieldName)
            {
                case "MP":
                    e.RepositoryItem = this.cbSelectMP;
                    break;
            }
        }

        /// <summary>
        /// Replaces the grid table with an empty one that has the fixed column set. Callers that
        /// add rows rely on these exact column names and types.
        /// </summary>
        private void NewConfigurationTable()
        {
            // The old table is disposed before it is replaced. It is still the grid's data source
            // until the caller rebinds it.
            if (m_objDeviceOverview != null) 
                m_objDeviceOverview.Dispose();
            m_objDeviceOverview = new DataTable();

            // The four boolean columns start as false in every row added by this control.
            // GetSelectedDevice casts them to bool without a DBNull check.
            m_objDeviceOverview.Columns.Add("SN", Type.GetType("System.String"));
            m_objDeviceOverview.Columns.Add("Name", Type.GetType("System.String"));
            m_objDeviceOverview.Columns.Add("MP", Type.GetType("System.String"));
            m_objDeviceOverview.Columns.Add("Import", Type.GetType("System.Boolean"));
            m_objDeviceOverview.Columns.Add("SaveFile", Type.GetType("System.Boolean"));
            m_objDeviceOverview.Columns.Add("ShowData", Type.GetType("System.Boolean"));
            m_objDeviceOverview.Columns.Add("Delete", Type.GetType("System.Boolean"));
        }

        /// <summary>
        /// Treats the edit of any grid cell as a new choice of action. It clears every flag in
        /// every row, so only the cell being edited can end up checked. It then records which
        /// action the start button will perform and relabels the button.
        /// </summary>
        private void gridView1_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // ReSharper disable PossibleNullReferenceException
            var objTempTable = (DataTable)gridControl1.DataSource;
            // ReSharper restore PossibleNullReferenceException
            foreach (DataRow objDR in objTempTable.Rows)
            {
                objDR["Import"] = false;
                objDR["SaveFile"] = false;
                objDR["ShowData"] = false;
                objDR["Delete"] = false;
            }

            // Only the edited row is redrawn here, even though flags in other rows were also
            // cleared.
            this.gridView1.RefreshRow(e.RowHandle);

            this.btnStartImport.Enabled = true;
            // The table choice for showing data is visible only while ShowData is the pending
            // action.
            this.rgDeviceDataTable.Visible = false;
            switch (e.Column.FieldName)
            {
                case "Import":
                    m_nImportButtonAction = 0;
                    // Import and MP edits are the only ones that set the target row. Ticking
                    // SaveFile or ShowData keeps the row from an earlier edit.
                    m_nCurrentRowHandle = e.RowHandle;
                    this.btnStartImport.Text = ResWinComponents.cnStartImport;
                    break;
                case "SaveFile":
                    m_nImportButtonAction = 1;
                    this.btnStartImport.Text = ResWinComponents.cnSaveFile;
                    break;
                case "ShowData":
                    m_nImportButtonAction = 2;
                    this.btnStartImport.Text = ResWinComponents.cnShowData;
                    this.rgDeviceDataTable.Visible = true;
                    break;
                case "Delete":
                    m_nImportButtonAction = 3;
                    this.btnStartImport.Text = ResWinComponents.cnDelete;
                    break;
                case "MP":
                    m_nCurrentRowHandle = e.RowHandle;
                    break;
            }
        }

        /// <summary>
        /// Fetches data for the ticked device over the entered time window. It converts file-time
        /// stamps to DateTime and then runs the action recorded by the last checkbox edit. A failed
        /// fetch is reported and still falls through to that action with whatever data exists, so
        /// every branch checks for null.
        /// </summary>
        private void btnStartImport_Click(object sender, EventArgs e)
        {
            string szDecryptedPassword = string.Empty;
            switch (this.rgD2WConnectionMode.SelectedIndex)
            {
                case 0:
                    //Set the web service reference to the selcted server of the user interface.
                    this.m_objD2W_WebService.Url = this.edtD2WServer.Text + "/D2W_Data.asmx";
                    // Same credential preparation as when reading devices. Mode 1 sends the stored
                    // setting unchanged.
                    szDecryptedPassword = Encryption.EncryptString(this.edtPassword.Text, Config.EncryptionKey);
                    break;
                case 1:
                    szDecryptedPassword = ValdeFenAPI.GlobalAPI.UserSettings.D2WPassword;
                    break;
                case 2:
                    szDecryptedPassword = Encryption.EncryptString(this.edtPassword.Text, Config.EncryptionKey);
                    break;
            }

            string szSelectedDevName = string.Empty;
            string szSelectedDevSN = string.Empty;
            // Yields empty strings when no row has Import, SaveFile or ShowData ticked.
            GetSelectedDevice(out szSelectedDevName, out szSelectedDevSN);

            DataSet objSelectedDevice = null;
            try
            {
                // The account query runs only outside mode 2. The unhosted query follows only if
                // no data came back and the SN box is filled.
                if (this.rgD2WConnectionMode.SelectedIndex != 2)
                {
                    objSelectedDevice = this.m_objD2W_WebService.GetHostedDeviceData(this.edtUsername.Text, szDecryptedPassword,
                                                              szSelectedDevName, szSelectedDevSN, GetStartFromUserInterface(), GetStopFromUserInterface());
                }
                if (objSelectedDevice == null && this.edtDeviceSN.Text != String.Empty)
                {
                    // Called with the name from the selected row. For unhosted devices that name
                    // was set to the serial number when the row was built.
                    objSelectedDevice = this.m_objD2W_WebService.GetUnHostedDeviceData(szSelectedDevName, GetStartFromUserInterface(), GetStopFromUserInterface(), false);
                }
                if (objSelectedDevice != null && objSelectedDevice.Tables.Count > 0)
                {
                    for (int i = 0; i < objSelectedDevice.Tables.Count; i++)
                    {
                        // Only the table named "Data" is converted. Each LongTime value is read as
                        // a UTC Windows file time (100-nanosecond ticks) and written into Time, so
                        // a value of zero gives the file-time epoch. LongTime is then removed.
                        if (objSelectedDevice.Tables[i].TableName == "Data")
                        {
                            for (int j = 0; j < objSelectedDevice.Tables[i].Rows.Count; j++)
                            {
                                objSelectedDevice.Tables[i].Rows[j]["Time"] =
                                    DateTime.FromFileTimeUtc((long)objSelectedDevice.Tables[i].Rows[j]["LongTime"]);
                            }
                            objSelectedDevice.Tables[i].Columns.Remove("LongTime");
                        }
                    }
                }
                // An existing but empty Data table stops every action, not only import, after
                // telling the user there is nothing to import.
                if (objSelectedDevice != null && objSelectedDevice.Tables["Data"] != null && objSelectedDevice.Tables["Data"].Rows.Count == 0)
                {
                    SysMessage objMessage = new SysMessage(MsgLevel.mlInformation, MsgCategory.INTERNALMSG,
                                                    MsgAccess.NO_BUTTONS, ResMessages.inD2WNoData);
                    ValdeFenAPI.GlobalAPI.Notify_Message(this, objMessage);
                    return;
                }
            }
            catch (System.Web.Services.Protocols.SoapException soap)
            {
                // Detail text is looked up as a resource key. Faults without detail produce no
                // message.
                if (soap.Detail != null)
                {
                    SysMessage objSysMessage = new SysMessage(MsgLevel.mlWarning, MsgCategory.INTERNALMSG,
                              MsgAccess.NO_BUTTONS, ResMessages.ResourceManager.GetString(
                              soap.Detail.InnerText));
                    ValdeFenAPI.GlobalAPI.Notify_Message(this, objSysMessage);
                }
            }
            catch (Exception ex)
            {
                SysMessage objSysMessage = new SysMessage(MsgLevel.mlWarning, MsgCategory.INTERNALMSG,
                          MsgAccess.NO_BUTTONS, ex.Message);
                ValdeFenAPI.GlobalAPI.Notify_Message(this, objSysMessage);
            }

            switch (m_nImportButtonAction)
            {
                // Imports into the measurement point chosen in the grid, then clears every flag so
                // the same import is not repeated by mistake.
                case 0: //import new data
                    if (objSelectedDevice != null && objSelectedDevice.Tables["Data"] != null)
                        this.m_vProcessImport(objSelectedDevice.Tables["Data"], objSelectedDevice.Tables["Properties"]);
                    foreach (DataRow objDR in m_objDeviceOverview.Rows)
                    {
                        objDR["Import"] = false;
                        objDR["SaveFile"] = false;
                        objDR["ShowData"] = false;
                        objDR["Delete"] = false;
                    }
                    break;
                case 1: //write to file
                    this.saveFile.DefaultExt = "txt";
                    this.saveFile.Filter = "Text file (*.txt)|*.txt|All files (*.*)|*.*";
                    this.saveFile.InitialDirectory = ValdeFenAPI.GlobalAPI.AppSetting.AppDataPath;
                    // The dialog opens only when data exists. Cancelling writes nothing. The file
                    // gets the Data and Properties tables, tab-separated.
                    if (objSelectedDevice != null && this.saveFile.ShowDialog() == DialogResult.OK)
                    {
                        CSVConvertor.GenerateSYTEVEXScsv(objSelectedDevice.Tables["Data"],
                            objSelectedDevice.Tables["Properties"], "", this.saveFile.FileName, "\t", "TestMP");
                    }
                    break;
                case 2: //show data
                    // The table shown is the one at the radio group's selected index in the
                    // returned data set. The check requires at least that many tables, so a data
                    // set with two tables rejects the third and fourth choices.
                    if (objSelectedDevice != null && objSelectedDevice.Tables.Count > 0 && objSelectedDevice.Tables.Count - 1 >= this.rgDeviceDataTable.SelectedIndex)
                    {
                        XtraForm objShowDataForm = new XtraForm { Text = ResWinComponents.dpD2WDataViewer };
                            D2W_DataViewer objShowDataControl = new D2W_DataViewer(objShowDataForm,
                                                         objSelectedDevice.Tables[this.rgDeviceDataTable.SelectedIndex]);
                        // The form's client area is sized to the viewer's designed size before
                        // docking, and the form is disposed once its modal dialog closes.
                        objShowDataForm.ClientSize = new Size(objShowDataControl.Size.Width, objShowDataControl.Size.Height);
                        objShowDataForm.Icon = BaseComp.Menu.GetApplicationIcon();
                        objShowDataForm.Controls.Add(objShowDataControl);
                        objShowDataControl.Dock = DockStyle.Fill;
                        objShowDataForm.StartPosition = FormStartPosition.CenterScreen;
                        objShowDataForm.ShowDialog();
                        objShowDataForm.Dispose();
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns the name and serial number of the row with Import, SaveFile or ShowData ticked.
        /// If several are ticked the last such row wins; if none is ticked both stay empty. Delete
        /// is not considered here.
        /// </summary>
        private void GetSelectedDevice(out String szName, out String szSN)
        {
            szName = string.Empty;
            szSN = string.Empty;

            // ReSharper disable PossibleNullReferenceException
            var objTempTable = (DataTable)gridControl1.DataSource;
            // ReSharper restore PossibleNullReferenceException
            // ReSharper disable LoopCanBeConvertedToQuery
            foreach (DataRow objDR in objTempTable.Rows)
            // ReSharper restore LoopCanBeConvertedToQuery
            {
                if ((bool)objDR["Import"] || (bool)objDR["SaveFile"] || (bool)objDR["ShowData"])
                {
                    szName = (string)objDR["Name"];
                    szSN = (string)objDR["SN"];
                }
            }
        }

        /// <summary>
        /// Imports each value column of the Data table into the target measurement point. Column 0
        /// is skipped. A series is created or appended to according to the mapping the user
        /// confirms, and the point's time range is widened to cover the imported series.
        /// </summary>
        private void m_vProcessImport(DataTable objDataTable, DataTable objPropTable)
        {
            // ReSharper disable PossibleNullReferenceException
            var objTempTable = (DataTable)gridControl1.DataSource;
            // ReSharper restore PossibleNullReferenceException
            var objFormMSConfig = this.NewMSConfigurationTable();
            MeasurementPoint objTargetMP = null;
            var objCi = new CultureInfo(Config.DefaultCulture);
            // The target is the MP cell of the recorded row. The name is resolved in the active
            // project; if it is unknown, objTargetMP stays null and nothing is imported.
            if (m_nCurrentRowHandle != -1)
            {
                string szTargetMPName = this.gridView1.GetDataRow(m_nCurrentRowHandle)["MP"].ToString();
                objTargetMP = ValdeFenAPI.GlobalAPI.activeProject.GetMeasurementPointByName(szTargetMPName);
            }
            if (objTargetMP != null && objDataTable.Rows.Count > 0)
            {
                // One mapping row per value column, with ID holding its column index. Data columns
                // Time, Temp and Hum give rows 1 Temp and 2 Hum.
                for (short i = 1; i < objDataTable.Columns.Count; i++)  //the first column is always the date
                {
                    DataRow objDR = objFormMSConfig.NewRow();
                    string szInSeriesName = objDataTable.Columns[i].Caption;
                    objDR["ID"] = i;
                    objDR["Select"] = true;
                    objDR["NameIn"] = szInSeriesName;
                    // The unit is read from the first Properties row, in the column named like the
                    // series.
                    objDR["UnitIn"] = objPropTable.Rows[0][szInSeriesName];
                    // The placeholder label marks a new series. It is replaced by the input name
                    // when the target already has a series of that name, so matching series are
                    // appended to by default.
                    objDR["NameOut"] = ResPropLabels.laNewSeries;
                    objDR["DataType"] = Config.MSDataType.ntDecimal;
                    foreach (MeasurementSeries objMS in objTargetMP.MS_List)
                    {
                        if (objMS.Name == szInSeriesName)
                        {
                            objDR["NameOut"] = szInSeriesName;
                            break;
                        }
                    }
                    objFormMSConfig.Rows.Add(objDR);
                }
                // ReSharper disable ConditionIsAlwaysTrueOrFalse
                if (objTargetMP.MS_List.Count > 0 && D2W_SelectMS.ShowSelectForm(objFormMSConfig, objTargetMP) != DialogResult.OK)
                // ReSharper restore ConditionIsAlwaysTrueOrFalse
                    return;
                foreach (DataRow objDR in objFormMSConfig.Rows)
                {
                    if (Convert.ToBoolean(objDR["Select"]))
                    {
                        MeasurementSeries objMS = null;
                        XElement objValues = new XElement("Values");
                        // ID is the Data column index, so each MV element takes its value from
                        // that column of each row.
                        int nwsId = Convert.ToInt32(objDR["ID"]);
                        string szOutSeriesName = objDR["NameOut"].ToString();
                        foreach (DataRow objMSvalue in objDataTable.Rows)
                        {
                            // Each MV holds the timestamp formatted with the configured format,
                            // the LogId marking an original value, and the raw cell value.
                            objValues.Add(new XElement("MV",
                                          new XAttribute("Date", 
                                                ((DateTime)objMSvalue["Time"]).ToString(Config.DateTimeFormat, Config.DateTimeFormatInfo)),
                                          new XAttribute("LogId", Config.IsOrgValue),
                                          objMSvalue[nwsId]));
                        }

                        // Checking against the placeholder label decides between creating a new
                        // series and appending to an existing one.
                        if (szOutSeriesName == ResPropLabels.laNewSeries)
                        {   //Create a new Series
                            objMS = new MeasurementSeries
                            {
                                Name = objDR["NameIn"].ToString(),
                                Unit = ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByUnitName(objDR["UnitIn"].ToString()),
                                Description = "D2W automatic import",
                                CreationDate = DateTime.Now,
                                Type = Config.MeasurmentSeriesContainer.ntTML,
                                DataType = Config.MSDataType.ntDecimal
                            };
                            var mvdates = from dr in objValues.Elements("MV")
                                          select
                                          new
                                          {
                                              // Dates are parsed back with the configured format
                                              // under the default culture.
                                              date = DateTime.ParseExact(dr.Attribute("Date").Value, Config.DateTimeFormat, objCi)
                                          };
                            if (mvdates.Count() > 0)
                            {
                                // Start and stop come from the first and last MV, that is, from
                                // the row order of the Data table, not from a minimum and maximum.
                                objMS.Start = DateTime.ParseExact(objValues.Elements("MV").First().Attribute("Date").Value, Config.DateTimeFormat, objCi);
                                objMS.Stop = DateTime.ParseExact(objValues.Elements("MV").Last().Attribute("Date").Value, Config.DateTimeFormat, objCi);
                            }
                            ValdeFenAPI.GlobalAPI.vCreateMSRepository(objTargetMP.RootProject, objTargetMP, objMS);
                            // DateTime.MinValue counts as an unset bound on the point, so the
                            // first series imported sets it outright.
                            if (objTargetMP.Start > objMS.Start || objTargetMP.Start == DateTime.MinValue)
                                objTargetMP.Start = objMS.Start;
                            if (objTargetMP.Stop < objMS.Stop || objTargetMP.Stop == DateTime.MinValue)
                                objTargetMP.Stop = objMS.Stop;
                            // The values are written after the repository for the new series
                            // exists, because the write uses its ID.
                            ValdeFenAPI.GlobalAPI.WriteMSData(objMS.RootProject, objMS.ID, objValues);
                            ValdeFenAPI.GlobalAPI.Notify_Message(this, new SysMessage( MsgLevel.mlInformation, MsgCategory.INTERNALMSG,
                                   MsgAccess.OK_BUTTON, string.Format(ResMessages.inCreatedNewSeries, objMS.Name, objValues.Elements("MV").Count(), objMS.Start, objMS.Stop)));
                        }
                        else
                        {   //append values to an existing series
                            // The existing series is looked up by exact name. If none matches, the
                            // row is skipped without a message.
                            foreach (MeasurementSeries objExistingMS in objTargetMP.MS_List)
                            {
                                if (objExistingMS.Name == szOutSeriesName)
                                {
                                    objMS = objExistingMS;
                                    break;
                                }
                            }
                            if (objMS != null)
                            {
                                // The point's range is widened and the user informed only when at
                                // least one value was appended.
                                int nAppendRes = objMS.AppendData(objValues);
                                if (nAppendRes > 0)
                                {
                                    if (objTargetMP.Start > objMS.Start)
                                        objTargetMP.Start = objMS.Start;
                                    if (objTargetMP.Stop < objMS.Stop)
                                        objTargetMP.Stop = objMS.Stop;
                                    ValdeFenAPI.GlobalAPI.Notify_Message(this, new SysMessage(MsgLevel.mlInformation, MsgCategory.INTERNALMSG,
                                                    MsgAccess.OK_BUTTON, string.Format(ResMessages.inAppendNewData, objMS.Name, nAppendRes, objMS.Start, objMS.Stop)));
                                }
                            }
                        }
                    }
                }
                // Runs once after all selected rows, so listeners are notified once per import.
                objTargetMP.vChangeProperties();
                ValdeFenAPI.GlobalAPI.Notify_ProjectStructureChanged(objTargetMP, objTargetMP.Name);
            }
        }

        /// <summary>
        /// Returns an empty mapping table with the columns that the import and D2W_SelectMS read:
        /// ID, Select, NameIn, UnitIn, NameOut and DataType.
        /// </summary>
        private DataTable NewMSConfigurationTable()
        {
            DataTable objTable = new DataTable();
            if (objTable != null) 
                objTable.Dispose();
            objTable = new DataTable();
            
            objTable.Columns.Add("ID", Type.GetType("System.Int16"));
            objTable.Columns.Add("Select", Type.GetType("System.Boolean"));
            objTable.Columns.Add("NameIn", Type.GetType("System.String"));
            objTable.Columns.Add("UnitIn", Type.GetType("System.String"));
            objTable.Columns.Add("NameOut", Type.GetType("System.String"));
            objTable.Columns.Add("DataType", Type.GetType("System.String"));
            return objTable;
        }

        /// <summary>
        /// Closes the host form, whose FormClosing handler then disposes this control. Hosts that
        /// are not XtraForm are left open.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            XtraForm objForm = m_objHost as XtraForm;
            if (objForm != null)
                objForm.Close();
        }

        private void objHostForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Dispose();
        }

        /// <summary>
        /// Reloads button and label texts for the new culture from this control's resources. The
        /// radio group items and the grid are not refreshed, and the start button returns to its
        /// resource text even if an action had relabelled it.
        /// </summary>
        private void GlobalAPI_Event_UICultureChanged(object cultureInfo, string szCulture)
        {
            // The base name must match the control's resource file, or every lookup returns null
            // and the texts become empty.
            ResourceManager objResource = new ResourceManager("ValdeFen.WinComponents.D2W_WSPlugIn.D2W_WSClient", 
                typeof(D2W_WSClient).Assembly);

            // A culture argument that is not a CultureInfo becomes null, and the lookups then use
            // the current UI culture.
            var objCi = cultureInfo as CultureInfo;
            this.btnClose.Text = objResource.GetString("btnClose.Text", objCi);
            this.btnReadDevices.Text = objResource.GetString("btnReadDevices.Text", objCi);
            this.btnStartImport.Text = objResource.GetString("btnStartImport.Text", objCi);
            this.laD2WServer.Text = objResource.GetString("laD2WServer.Text", objCi);
            this.laDataStart.Text = objResource.GetString("laDataStart.Text", objCi);
            this.laDataStop.Text = objResource.GetString("laDataStop.Text", objCi);
            this.laDeviceName.Text = objResource.GetString("laDeviceName.Text", objCi);
            this.laDeviceSN.Text = objResource.GetString("laDeviceSN.Text", objCi);
            this.laPassword.Text = objResource.GetString("laPassword.Text", objCi);
            this.laUserName.Text = objResource.GetString("laUserName.Text", objCi);

            // Releases the resource sets that were loaded only for this refresh.
            objResource.ReleaseAllResources();
        }
    }
}
