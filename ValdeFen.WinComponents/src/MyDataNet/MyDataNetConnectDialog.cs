/*
 * Logs into a MyDataNet server, lists its sites' measurement points and their series in two tree
 * lists, lets the user link each one to a measurement point or series of the host ValdeFen
 * project, and imports the selected series' data into that project. All choices live in one shared
 * XML element, m_xConfig. Tree edits, time edits and the select/deselect buttons write into it
 * through SetAddMPConfig and SetAddMSConfig, and the import worker reads its selection only from
 * it. Login configures the connection through InitMyDataNetSettings, GetMPList then fills the
 * point tree on a background worker, and focusing a point fills the series tree on another worker.
 * Named profiles are copies of m_xConfig kept in the application settings and loaded back through
 * the profile drop-down; the loading and import workers copy the UI culture first and add tree
 * nodes through Invoke.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;
using System.Collections;
using System.Collections.Generic;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;

using ValdeFen.Common;
using ValdeFen.WinComponents.Calculation;
using ValdeFen.Utilities;
using ValdeFen.Utils.BGWorker;

using System.Xml.Linq;
using System.Linq;

using MSDataType = ValdeFen.Common.Config.MSDataType;

namespace ValdeFen.WinComponents.MyDataNet
{
	/// <summary>
	/// Dieses Formular dient dem Verbindungsaufbau und dem Datenimport von der MyDataNet-Datenbank.
	/// </summary>
	public class MyDataNetConnectDialog : DevExpress.XtraEditors.XtraUserControl
	{
		#region private Member

		/// <summary>
		/// Series whose IDTag appears here (the constructor adds two tags) are skipped when the
		/// series tree is filled and when GetCompleteConfig builds the automatic-import selection,
		/// so they never reach an import.
		/// </summary>
		private List<string> m_cszHideTags;

		/// <summary>
		/// Shared selection state: a MyDataNetImportConfig root with ServerAddress, ServerPort,
		/// Username and Password attributes, one MyDataNetMP child per server point matched by its
		/// ID attribute, and MyDataNetMS grandchildren matched by IDTag. UI handlers write to it,
		/// WorkerProcess_ImportData reads selection, links and time ranges only from it, and
		/// InitializeConfig(false), profile loading and automatic import replace the whole element.
		/// </summary>
		private XElement m_xConfig;
		
		/// <summary>
		/// Form that hosts this control; btnLogout_Click closes it.
		/// </summary>
		private DevExpress.XtraEditors.XtraForm    m_objHost;
		private ValdeFen.ApplStructure.Project     m_objHostProject;

		// all MeasurementPoints of the current ValdeFen-Project in a hashtable
		// Key: MP.ID
		// Value: MeasurementPoint
		private Hashtable m_cobjAllMP;
		
		/// <summary>
		/// Gate for the edit handlers: while it is false, changes to the text fields, the tree
		/// cells and the profile drop-down are not treated as user edits. Code sets it to false
		/// around each programmatic change (loading, device reading, login, refocusing) and back to
		/// true afterwards.
		/// </summary>
		private bool m_bForceUpdate;

		/// <summary>
		/// Server connection, created in the Load handler with the import worker passed in, and
		/// given address, port and credentials by InitMyDataNetSettings. Its IsInitialized flag
		/// decides whether profile actions and the server reset of a deselected point's range are
		/// allowed.
		/// </summary>
		private MyDataNetConnect m_objMyDataNetConnect;

		/// <summary>
		/// Interval given to the point-list loader's Timeout before its dialog is shown; if that
		/// timer ticks first, Timeout_Tick cancels the load and replaces the loader.
		/// </summary>
		private int m_nMPListTimeout         = 120000;
		private int m_nMyDataNetConnectionTimeout = 300000;

		// list of sites, mp and ms
		private List<SiteType>          m_cobjSites;
		/// <summary>
		/// Reassigned for each site inside WorkerProcess_LoadMPList, so after a load it holds only
		/// the points of the last site.
		/// </summary>
		private List<MyDataNet_MP> m_cobjMPs;
		private List<MyDataNet_MS>  m_cobjMS;
		/// <summary>
		/// Each worker pairs a WorkerProcess, whose DoWork handler is set in the constructor, with
		/// a marquee progress dialog. Callers start it through ShowDialog and read its results on
		/// the next line, and the loops inside the handlers poll CancelAction to stop early.
		/// </summary>
		private BGWorkerClass       m_objLoadMPList;
		private BGWorkerClass       m_objImportData;
		private BGWorkerClass       m_objLoadTimeRange;
		private BGWorkerClass       m_objLoadMSList;
		private BGWorkerClass       m_objReloadConfig;
		/// <summary>
		/// Start and stop last written by the time editors, the focused point or a server query;
		/// WorkerProcess_ImportData takes its range from each point's ImportStart and ImportStop in
		/// m_xConfig instead.
		/// </summary>
		private DateTime            m_objStart;
		private DateTime            m_objStop;

		/// <summary>
		/// Recreated at the start of each point-list load and filled by AddMPItem2Tree with
		/// warnings about duplicated names; GetMPList shows them through ShowConflicts once loading
		/// ends.
		/// </summary>
		private List<ImportConflict> m_cobjImportConflicts;

		// current measurement points and series
		private List<MyDataNet_MS> m_cobjCurList;
		/// <summary>
		/// Point whose series the series-list worker fetches; UpdateMSListView sets it before
		/// starting that worker, and AddMSItem2Tree reads its MPLinkID to match series by name.
		/// </summary>
		private MyDataNet_MP       m_cobjCurMP;

		// UI Elements 
		private DevExpress.XtraEditors.TextEdit edtUsername;
		private DevExpress.XtraEditors.LabelControl laPassword;
		private DevExpress.XtraEditors.LabelControl laUserName;
		private DevExpress.XtraEditors.TextEdit edtPassword;
		private DevExpress.XtraEditors.TextEdit edtD2WServer;
		private DevExpress.XtraEditors.LabelControl laD2WServer;
		private DevExpress.XtraEditors.SimpleButton btnReadDevices;
		private DevExpress.XtraEditors.SimpleButton btnImportData;
		private DevExpress.XtraEditors.LabelControl laPort;
		private DevExpress.XtraEditors.TextEdit edtPort;
		private DevExpress.XtraEditors.SimpleButton btnSaveChangedSettings;
		private DevExpress.XtraTreeList.TreeList tlMP;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlc2;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlc1;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlc3;
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repMP;
		private DevExpress.XtraTreeList.TreeList tlMS;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlc5;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlc4;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlc6;
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox2;
		private SimpleButton btnMPSelectAll;
		private SimpleButton btnMPDeselectAll;
		private SimpleButton btnMSSelectAll;
		private SimpleButton btnMSDeselectAll;
		private GroupControl gcMP;
		private GroupControl gcMS;
		private UC_TimeEdit UC_TimeStop;
		private UC_TimeEdit UC_TimeStart;
		private DevExpress.XtraEditors.SimpleButton btnAutomaticImport;
		private TreeListColumn tlc7;
		private RepositoryItemComboBox repDDType;
		private SimpleButton btnLogin;
		private SimpleButton btnSaveLogin;
		private SimpleButton btnLogout;
		private ComboBoxEdit ddImportProfiles;
		private SimpleButton btnSaveProfile;
		private SimpleButton btnDeleteProfile;
		private GroupControl gcProfiles;
		private GroupControl gcAccount;
		private SimpleButton btnSaveAs;
        private System.ComponentModel.IContainer components;

		#endregion

		#region delegates (for invoke)

		/// <summary>
		/// Signatures used with Invoke so that worker threads can append tree nodes and read the UI
		/// culture on the thread that owns the controls.
		/// </summary>
		private delegate void AddMPItem         ( MyDataNet_MP objMP);
		private delegate void AddMSItem         ( MyDataNet_MS objMS);
		private delegate System.Globalization.CultureInfo GetUICultureCallback();

		/// <summary>
		/// Method to get culture info in MP list thread
		/// </summary>
		/// <returns>CultureInfo</returns>
		private CultureInfo GetUICulture()
		{
			// On a worker thread the call is marshalled to the UI thread through Invoke and
			// re-enters this method there. InvokeRequired is then false, and the UI thread's
			// CurrentUICulture is returned. Each worker copies that culture into its own thread
			// first, so the resource strings it builds come out in the UI language.
			if (this.InvokeRequired)
			{
				return (CultureInfo)this.Invoke(new GetUICultureCallback(GetUICulture));
			}

			return Thread.CurrentThread.CurrentUICulture;
		}
		#endregion

		#region Konstruktor

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="objHost"></param>
		/// <param name="objProject"></param>
		public MyDataNetConnectDialog(DevExpress.XtraEditors.XtraForm objHost, ValdeFen.ApplStructure.Project objProject)
		{
			// Stores host and project, starts with an empty MyDataNetImportConfig element, and
			// creates the designer controls, then the hide list and the five workers. Only the
			// point-list loader gets a Timeout handler. The type column's combo gets three items
			// keyed by MSDataType, so tlMS_CellValueChanging can cast an item's Key back to
			// MSDataType.
			m_objHost				 = objHost;
			m_objHostProject		 = objProject;

			m_xConfig = new XElement("MyDataNetImportConfig");

			InitializeComponent();

			m_cszHideTags = new List<string>();
			m_cszHideTags.Add("context");
			m_cszHideTags.Add("flags");

			// initialize background working objects
			m_objLoadMPList   = new BGWorkerClass(true, BGWorkerClass.TypeProgerssReport.Marquee);
			m_objLoadMPList.WorkerProcess.DoWork += new DoWorkEventHandler(WorkerProcess_LoadMPList);
			m_objLoadMPList.WorkerProcess.WorkerSupportsCancellation = true;
			m_objLoadMPList.Timeout.Tick += new EventHandler(Timeout_Tick);

			m_objImportData = new BGWorkerClass(true, BGWorkerClass.TypeProgerssReport.Marquee);
			m_objImportData.WorkerProcess.DoWork += new DoWorkEventHandler(WorkerProcess_ImportData);
			m_objImportData.WorkerProcess.WorkerSupportsCancellation = true;
			m_objReloadConfig = new BGWorkerClass(true, BGWorkerClass.TypeProgerssReport.Marquee);
			m_objReloadConfig.WorkerProcess.DoWork += new DoWorkEventHandler(WorkerProcess_ReloadConfig);
			m_objReloadConfig.WorkerProcess.WorkerSupportsCancellation = true;

			m_objLoadTimeRange = new BGWorkerClass(true, BGWorkerClass.TypeProgerssReport.Marquee);
			m_objLoadTimeRange.WorkerProcess.DoWork += new DoWorkEventHandler(WorkerProcess_LoadTimeRange);
			m_objLoadTimeRange.WorkerProcess.WorkerSupportsCancellation = true;

			m_objLoadMSList = new BGWorkerClass(true, BGWorkerClass.TypeProgerssReport.Marquee);
			m_objLoadMSList.WorkerProcess.DoWork += new DoWorkEventHandler(WorkerProcess_LoadMSList);
			m_objLoadMSList.WorkerProcess.WorkerSupportsCancellation = true;

			this.repDDType.Items.Clear();
			ValdeFen.Utilities.DropDownItem ddi;
			ddi = new DropDownItem(MSDataType.T_Temperature, MSDataType.T_Temperature.ToString());
			this.repDDType.Items.Add(ddi);
			ddi = new DropDownItem(MSDataType.T_Spectrum   , MSDataType.T_Spectrum.ToString());
			this.repDDType.Items.Add(ddi);
			ddi = new DropDownItem(MSDataType.T_Normal     , MSDataType.T_Normal.ToString());
			this.repDDType.Items.Add(ddi);
		}

		#endregion

		#region Privat

		//Timerange-Load

		/// <summary>
		/// Worker for loading the time range (does nothing).
		/// </summary>
		/// <param name="sender">Given object.</param>
		/// <param name="e">GivenArguments</param>
		private void WorkerProcess_LoadTimeRange(object sender, DoWorkEventArgs e)
		{

		}

		/// <summary>
		/// Shows possible conflicts during import settings.
		/// </summary>
		private void ShowConflicts()
		{
			// Runs only when the last point-list load recorded conflicts. The list is shown in a
			// modal form that hosts UC_ConflictView, and form and view are disposed after it
			// closes. Any exception while building or showing it is swallowed, so the loaded trees
			// stay as they are.
			if (m_cobjImportConflicts != null && m_cobjImportConflicts.Count > 0)
			{
				try
				{
					XtraForm objFormD2WConnect  = new XtraForm(){Text = ResWinComponents.dpD2WImportConflicts};

					objFormD2WConnect.MaximizeBox = false;
					objFormD2WConnect.MinimizeBox = false;
	
					objFormD2WConnect.SizeChanged += new EventHandler(objFormD2WConnect_SizeChanged);

					UC_ConflictView objD2WConnect = new UC_ConflictView(m_cobjImportConflicts, objFormD2WConnect);

					objFormD2WConnect.ClientSize  = new System.Drawing.Size(objD2WConnect.Size.Width, objD2WConnect.Size.Height);
	
					objFormD2WConnect.Icon = ResWinComponents.DorrarenIcon;
					objFormD2WConnect.Controls.Add(objD2WConnect);
					objFormD2WConnect.StartPosition = FormStartPosition.CenterScreen;

					objFormD2WConnect.ShowDialog();

					objFormD2WConnect.Dispose();
					objFormD2WConnect.SizeChanged -= new EventHandler(objFormD2WConnect_SizeChanged);
					objD2WConnect.Dispose();
				}
				catch
				{
			
				}
			}
		}

		/// <summary>
		/// handles the case of changing the form size. This is because the sizing
		/// will be reset while shown again.
		/// </summary>
		/// <param name="sender">given object</param>
		/// <param name="e">arguments</param>
		private void objFormD2WConnect_SizeChanged(object sender, EventArgs e)
		{
			DevExpress.XtraEditors.XtraForm objForm = sender as DevExpress.XtraEditors.XtraForm;
			if(objForm != null)
			{
				// Any size change snaps back to this fixed size. Setting ClientSize before
				// ShowDialog raises SizeChanged too, so the conflict window also opens at this
				// size.
				objForm.Size = new System.Drawing.Size(805, 330);
			}
		}

		/// <summary>
		/// Erstellt die Konfiguration für die Anazeige neu (wenn ein Abbruch statt-
		/// gefunden hat ... beispielsweise beim "Abwählen" von allen Messstellen.
		/// </summary>
		/// <param name="sender">given object.</param>
		/// <param name="e">GivenArguments</param>
		private void WorkerProcess_ReloadConfig(object sender, DoWorkEventArgs e)
		{
			// Runs after all points were deselected. It asks the server for each listed point's
			// start and stop and writes them into the point objects, not into m_xConfig, so a
			// later focus change shows the server range. m_objStart and m_objStop end with the
			// last point's values. CancelAction is checked before each point.
			Thread.CurrentThread.CurrentUICulture = GetUICulture();

			if(this.tlMP != null && this.tlMP.Nodes != null && this.tlMP.Nodes.Count > 0)
			{
				for( int i = 0; i < tlMP.Nodes.Count; i++)
				{
					if(m_objReloadConfig.CancelAction)
					{
						return;
					}
					MyDataNet_MP objMP = tlMP.Nodes[i].Tag as MyDataNet_MP;

					if(objMP != null)
					{
						objMP.ImportStart = m_objStart = m_objMyDataNetConnect.GetStartOfMP(objMP);
						objMP.ImportStop  = m_objStop = m_objMyDataNetConnect.GetStopOfMP(objMP);
					}

				}
			}
		}

		/// <summary>
		/// Dispose form
		/// </summary>
		public void Dispose()
		{
			// Detaches the DoWork and Tick handlers and disposes the workers' processes and the
			// timeout timer; the Dispose(bool) override at the end releases the designer
			// components.
			if (m_objImportData != null)
			{
				if (m_objImportData.Timeout != null)
				{
					m_objLoadMPList.Timeout.Tick -= new EventHandler(Timeout_Tick);
					m_objImportData.Timeout.Stop();
					m_objImportData.Timeout.Dispose();
					m_objImportData.Timeout = null;
				}
				if (m_objImportData.WorkerProcess != null)
				{
					m_objLoadMPList.WorkerProcess.DoWork -= 
						new DoWorkEventHandler(WorkerProcess_LoadMPList);
					m_objLoadMPList.WorkerProcess.Dispose();
					m_objLoadMPList.WorkerProcess = null;
				}
				if (m_objImportData.WorkerProcess != null)
				{
					m_objImportData.WorkerProcess.DoWork -= 
						new DoWorkEventHandler(WorkerProcess_ImportData);
					m_objImportData.WorkerProcess.Dispose();
					m_objImportData.WorkerProcess = null;
				}
				if (m_objReloadConfig.WorkerProcess != null)
				{
					m_objReloadConfig.WorkerProcess.DoWork -= 
						new DoWorkEventHandler(WorkerProcess_ReloadConfig);
					m_objReloadConfig.WorkerProcess.Dispose();
					m_objReloadConfig.WorkerProcess = null;
				}

				if (m_objLoadTimeRange.WorkerProcess != null)
				{
					m_objLoadTimeRange.WorkerProcess.DoWork -= 
						new DoWorkEventHandler(WorkerProcess_LoadTimeRange);
					m_objLoadTimeRange.WorkerProcess.Dispose();
					m_objLoadTimeRange.WorkerProcess = null;
				}

				if (m_objLoadMSList.WorkerProcess != null)
				{
					m_objLoadMSList.WorkerProcess.DoWork -= 
						new DoWorkEventHandler(WorkerProcess_LoadTimeRange);
					m_objLoadMSList.WorkerProcess.Dispose();
					m_objLoadMSList.WorkerProcess = null;
				}
			}
		}

		/// <summary>
		/// Called when form is loaded.
		/// </summary>
		/// <param name="sender">Given object.</param>
		/// <param name="e">GivenArguments</param>
		private void MyDataNetConnectDialog_Load(object sender, EventArgs e)
		{
			// The DevExpress editor localizer is replaced for these three UI cultures only.
			if( Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de-DE"	||
				Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "fr-FR"	||
				Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "ru-RU")
			{
				DevExpress.XtraEditors.Controls.Localizer.Active = new GermanEditorsLocalizer();
			}

			// Setting the four text fields below raises their EditValueChanged handlers. With the
			// gate false, those handlers do not enable the two save buttons; the gate opens again
			// as the last step of loading.
			m_bForceUpdate = false;


			// UI Elements
			this.edtUsername.Text = ApplStructure.ValdeFenAPI.GlobalAPI.UserSettings.D2WUsername;
			this.edtPassword.Text = ApplStructure.ValdeFenAPI.GlobalAPI.UserSettings.D2WPassword;

			this.edtD2WServer.Text		  = ApplStructure.ValdeFenAPI.GlobalAPI.AppSetting.D2WServer;
			this.edtPort.EditValue     = ApplStructure.ValdeFenAPI.GlobalAPI.AppSetting.D2WServerPort;

			m_objMyDataNetConnect = new MyDataNetConnect(m_objImportData);

			FillMPDropDown();
			this.UC_TimeStart.Label		 = ResWinComponents.laStartDate;
			// Default range before any point is focused: from one day before now until now.
			this.UC_TimeStart.CurrentTime = System.DateTime.Now.AddDays(-1.0);
			this.UC_TimeStop.Label		 = ResWinComponents.laStopDate;
			this.UC_TimeStop.CurrentTime  = System.DateTime.Now;

			this.tlMP.Columns["Select"].Caption = String.Empty;
			this.tlMS.Columns["Select"].Caption = String.Empty;

			// Fills the profile list with index 0 selected. With the gate still false and no login
			// yet, the drop-down handler returns without a message.
			UpdateProfileDropDown(String.Empty, 0);

			btnDeleteProfile.Enabled = false;
			btnSaveProfile.Enabled = false;

			m_bForceUpdate = true;
		}

		/// <summary>
		/// Fill DropDown-Elements for ValdeFen project elements.
		/// </summary>
		private void FillMPDropDown()
		{
			// Rebuilds the link-target list and m_cobjAllMP from the host project. Index 0 is the
			// new-point entry with key -2, followed by the points of each campaign and then the
			// project's own points. Hashtable.Add throws on a repeated key, so point IDs must be
			// unique across campaigns and the project list; elsewhere the keys are read back as
			// short. btnImportData_Click calls this again so that points created by an import can
			// be linked.
			this.repMP.Items.Clear();

			m_cobjAllMP = new Hashtable();

			ValdeFen.Utilities.DropDownItem ddi = new DropDownItem(Convert.ToInt16("-2"), ValdeFen.Common.ResPropLabels.laNewMP);
			this.repMP.Items.Add(ddi);

			ApplStructure.Campaign objCA;
			foreach (ApplStructure.Campaign curCA in m_objHostProject.CA_List)
			{
				objCA = curCA;
				ApplStructure.MeasurementPoint objMP;
				foreach (ApplStructure.MeasurementPoint curMP in objCA.MP_List)
				{
					objMP = curMP;
					ddi = new DropDownItem(objMP.ID, objMP.Name);
					this.repMP.Items.Add(ddi);

					this.m_cobjAllMP.Add(objMP.ID, objMP);


				}
			}

			foreach (ApplStructure.MeasurementPoint objMP in m_objHostProject.MP_List)
			{
				ddi = new DropDownItem(objMP.ID, objMP.Name);
				this.repMP.Items.Add(ddi);

				this.m_cobjAllMP.Add(objMP.ID, objMP);
			}
		}

		/// <summary>
		/// Inits MyDataNetConnection
		/// </summary>
		/// <returns></returns>
		private string InitMyDataNetSettings()
		{
			// Copies server, port and credentials from the text fields into the connection and
			// mirrors them into m_xConfig attributes, updating each one or adding it if missing.
			// It then returns the message from InitializeFormat, which btnLogin_Click shows when
			// the connection did not become initialized. int.Parse throws when the port field is
			// empty or not a number.
			if (m_objMyDataNetConnect == null)
			
				m_objMyDataNetConnect = new MyDataNetConnect(m_objImportData);

			m_objMyDataNetConnect.ServerAddress = this.edtD2WServer.Text;
			m_objMyDataNetConnect.ServerPort    = int.Parse(this.edtPort.EditValue.ToString());
			m_objMyDataNetConnect.Username      = this.edtUsername.Text;
			m_objMyDataNetConnect.Password      = this.edtPassword.Text;

			// config
			if (m_xConfig == null)
			{
				m_xConfig = new XElement("MyDataNetImportConfig");
			}
			// Server-IP-Adress
			if (m_xConfig.Attribute("ServerAddress") != null)
			{
				m_xConfig.Attribute("ServerAddress").Value = m_objMyDataNetConnect.ServerAddress;
			}
			else
			{
				m_xConfig.Add(new XAttribute("ServerAddress", m_objMyDataNetConnect.ServerAddress));
			}
			// Server-Port
			if (m_xConfig.Attribute("ServerPort") != null)
			{
				m_xConfig.Attribute("ServerPort").Value = m_objMyDataNetConnect.ServerPort.ToString();
			}
			else
			{
				m_xConfig.Add(new XAttribute("ServerPort", m_objMyDataNetConnect.ServerPort.ToString()));
			}
			// Username
			if (m_xConfig.Attribute("Username") != null)
			{
				m_xConfig.Attribute("Username").Value = m_objMyDataNetConnect.Username;
			}
			else
			{
				m_xConfig.Add(new XAttribute("Username", m_objMyDataNetConnect.Username));
			}
			// Password
			if (m_xConfig.Attribute("Password") != null)
			{
				m_xConfig.Attribute("Password").Value = m_objMyDataNetConnect.Password;
			}
			else
			{
				m_xConfig.Add(new XAttribute("Password", m_objMyDataNetConnect.Password));
			}

			return m_objMyDataNetConnect.InitializeFormat();
		}

		/// <summary>
		/// Save settings of server and port.
		/// </summary>
		/// <param name="sender">Given object.</param>
		/// <param name="e">GivenArguments</param>
		private void btnSaveChangedSettings_Click(object sender, EventArgs e)
		{
			// Stores server and port in the application settings and writes both settings files.
			// Disabling the button marks the values as saved until edt_SAPT_EditValueChanged
			// enables it again.
			ApplStructure.ValdeFenAPI.GlobalAPI.AppSetting.D2WServer			= this.edtD2WServer.Text;
			ApplStructure.ValdeFenAPI.GlobalAPI.AppSetting.D2WServerPort			= int.Parse(this.edtPort.EditValue.ToString());

			ApplStructure.ValdeFenAPI.GlobalAPI.WriteApplicationSettings();

			ApplStructure.ValdeFenAPI.GlobalAPI.WriteUserSettings();

			this.btnSaveChangedSettings.Enabled = false;
		}

		/// <summary>
		/// Save username and password.
		/// </summary>
		/// <param name="sender">Given object.</param>
		/// <param name="e">GivenArguments</param>
		private void btnSaveLogin_Click(object sender, EventArgs e)
		{
			// Stores the credentials in the user settings and writes both settings files. The
			// button stays disabled until edt_UNPW_EditValueChanged enables it again.
			ApplStructure.ValdeFenAPI.GlobalAPI.UserSettings.D2WUsername = this.edtUsername.Text;
			ApplStructure.ValdeFenAPI.GlobalAPI.UserSettings.D2WPassword = this.edtPassword.Text;

			ApplStructure.ValdeFenAPI.GlobalAPI.WriteApplicationSettings();

			ApplStructure.ValdeFenAPI.GlobalAPI.WriteUserSettings();

			this.btnSaveLogin.Enabled = false;
		}

		/// <summary>
		/// Called when server and port settings are changed.
		/// </summary>
		/// <param name="sender">Given object.</param>
		/// <param name="e">GivenArguments</param>
		private void edt_SAPT_EditValueChanged(object sender, EventArgs e)
		{
			if (m_bForceUpdate)
			{
				this.btnSaveChangedSettings.Enabled = true;
			}
		}

		/// <summary>
		/// Called when username and password are changed.
		/// </summary>
		/// <param name="sender">Given object.</param>
		/// <param name="e">GivenArguments</param>
		private void edt_UNPW_EditValueChanged(object sender, EventArgs e)
		{
			if (m_bForceUpdate)
			{
				this.btnSaveLogin.Enabled = true;
			}
		}

		/// <summary>
		/// Initializes list of devices/sites and measurement points.
		/// </summary>
		private void GetMPList()
		{		
			// Rebuilds both trees from the server. InitializeConfig(false) drops all earlier
			// selections, the timeout runs only while the loader's dialog is open, and the
			// conflicts collected by AddMPItem2Tree are shown before the result is used. A
			// cancelled load leaves both trees empty. Otherwise the first point is focused, which
			// loads its series through tlMP_FocusedNodeChanged. Exceptions are swallowed, leaving
			// the trees as far as they got.
			try
			{
				InitializeConfig(false);
				this.tlMP.Nodes.Clear();
				this.tlMP.Invalidate();
				this.tlMS.Nodes.Clear();
				this.tlMS.Invalidate();

				m_objLoadMPList.Timeout.Interval = m_nMPListTimeout;
				m_objLoadMPList.Timeout.Start();
				m_objLoadMPList.ShowDialog(ResPropLabels.laLoadD2WMPList, true);
				m_objLoadMPList.Timeout.Stop();
				ShowConflicts();

				if (m_objLoadMPList.CancelAction == true)				
				{
					this.tlMP.Nodes.Clear();
					this.tlMS.Nodes.Clear();					
				}
				else
				{
					// Clearing the focus first makes the next assignment raise FocusedNodeChanged
					// even when node 0 already had the focus, so its series list is reloaded.
					this.tlMP.FocusedNode = null;
					if (this.tlMP.Nodes.Count > 0)
					{
						this.tlMP.FocusedNode = this.tlMP.Nodes[0];
					}
				}
				this.tlMP.Invalidate();
			}
			catch
			{
			}
		}


		/// <summary>
		/// This thread initializes sites and measurement points.
		/// </summary>
		private void WorkerProcess_LoadMPList(object sender, DoWorkEventArgs e)
		{
			// Fetches the sites, then the points of each site. Each point is recorded in
			// m_xConfig, and its node is appended on the UI thread. CancelAction is reset at the
			// start and polled for each point, which is how Timeout_Tick stops the load; e.Cancel
			// is checked once per site.
			Thread.CurrentThread.CurrentUICulture = GetUICulture();

			m_objLoadMPList.CancelAction = false;

			m_cobjImportConflicts = new List<ImportConflict>();

			m_cobjSites = m_objMyDataNetConnect.GetListOfDeviceTypes();

			if (m_cobjSites != null && m_cobjSites.Count > 0)
			{
				foreach (SiteType objST in m_cobjSites)
				{
					// look for cancel action
					if (e.Cancel)
					{
						return;
					}

					m_cobjMPs = m_objMyDataNetConnect.GetMPList4Site(objST);
					if (m_cobjMPs    != null &&
						m_cobjMPs.Count > 0 )
					{
						foreach (MyDataNet_MP objMP in m_cobjMPs)
						{
							if (m_objLoadMPList.CancelAction)
							{
								return;
							}

							// The point is recorded before its node is built because
							// MPServerMoreThan2Times counts MyDataNetMP elements by name. Take two
							// server points both named A, with IDs 1 and 2: the first finds one
							// element and is linked normally, and the second finds two and gets
							// the conflict warning. Elements are matched by ID, so a repeated ID
							// updates a single element.
							SetAddMPConfig(objMP);

							// add the selected mp item to treelist
							this.Invoke(new AddMPItem(AddMPItem2Tree), new object[]{objMP});
						}
							
					}
				}
			}
		}

		/// <summary>
		/// Called after timeout.
		/// Stop everything and give message to user.
		/// </summary>
		/// <param name="sender">Given object.</param>
		/// <param name="e">GivenArguments</param>
		private void Timeout_Tick(object sender, EventArgs e)
		{
			// Runs when the loader's Timeout ticks. It flags and requests cancellation so the
			// worker loop returns at its next check, then detaches the old loader's handlers and
			// disposes its process. It creates a fresh loader wired the same way for the next read
			// and tells the user about the timeout. Exceptions are swallowed.
			try
			{
				if (m_objLoadMPList == null || m_objLoadMPList.WorkerProcess == null)
				{
					m_objLoadMPList.Timeout.Stop();
					m_objLoadMPList.Timeout.Dispose();
					m_objLoadMPList.Timeout = null;
				}
				else
				{
					m_objLoadMPList.CancelAction = true;
					m_objLoadMPList.WorkerProcess.CancelAsync();
					m_objLoadMPList.Timeout.Stop();
					m_objLoadMPList.Timeout.Tick -= new EventHandler(Timeout_Tick);

					m_objLoadMPList.WorkerProcess.DoWork -= 
						new DoWorkEventHandler(WorkerProcess_LoadMPList);
					m_objLoadMPList.WorkerProcess.Dispose();
					m_objLoadMPList.WorkerProcess = null;
				
					m_objLoadMPList = new BGWorkerClass(true, BGWorkerClass.TypeProgerssReport.Marquee);
					m_objLoadMPList.WorkerProcess.DoWork += new DoWorkEventHandler(WorkerProcess_LoadMPList);
					m_objLoadMPList.WorkerProcess.WorkerSupportsCancellation = true;
					m_objLoadMPList.Timeout.Tick += new EventHandler(Timeout_Tick);
					ShowErrorMessage(ResMessages.laD2WTimeout);
					m_objLoadMPList.CancelAction = false;
				}

			}
			catch
			{
			}
			
		}

		/// <summary>
		/// Add measurement point to tree.
		/// </summary>
		/// <param name="objMP">given measurement point</param>
		private void AddMPItem2Tree(MyDataNet_MP objMP)
		{
			// Runs on the UI thread through Invoke. The link cell is chosen in this order. Two or
			// more local points with this name, or two or more server points with it, give a
			// warning and a new-point entry with key -1. Exactly one local point with the name
			// links to it and pre-selects the node. Otherwise the node gets the new-point entry.
			// The point object goes into Tag last, and the node handlers read it from there.
			TreeListNode objRootNode = this.tlMP.AppendNode(null, null);
			objRootNode.SetValue("Name", objMP.Name);
			objRootNode.SetValue("Select", false);

			// check if a mp local exists more than 2 times
			if (MPLocalMoreThan2Times(objMP.Name))
			{
				ImportConflict objConflict = new ImportConflict(ImportConflict.ConflictStatus.Warning);
				objConflict.MessageLabel = string.Format("{0}{1}", ResMessages.erD2WMPLocal2Times, ResMessages.erD2WAutomaticSyncNotPossible);
				objConflict.SourceType   = ImportConflict.ConflictSourceType.MeasurementPoint;
				objConflict.Source       = objMP.Name;
				m_cobjImportConflicts.Add(objConflict);

				// Key -1 marks a node that will get a new local point; the point's own MPLinkID is
				// left unchanged here.
				DropDownItem di = new DropDownItem(short.Parse("-1"), ResPropLabels.laNewMP);

				objRootNode.SetValue("Messtellen", di);
			}
			else
			{
				// check if a mp server exists more than 2 times
				if (MPServerMoreThan2Times(objMP.Name))
				{
					ImportConflict objConflict = new ImportConflict(ImportConflict.ConflictStatus.Warning);
					objConflict.MessageLabel = string.Format("{0}{1}", ResMessages.erD2WMPServer2Times, ResMessages.erD2WAutomaticSyncNotPossible);
					objConflict.SourceType   = ImportConflict.ConflictSourceType.MeasurementPoint;
					objConflict.Source       = string.Format("{0} (ID={1})", objMP.Name, objMP.ID);
					m_cobjImportConflicts.Add(objConflict);

					DropDownItem di = new DropDownItem(short.Parse("-1"), ResPropLabels.laNewMP);

					objRootNode.SetValue("Messtellen", di);
				}
				else
				{
					// look if a mp local with the same name exists ... automatic sync of the two datasets?
					if (GetIndex(objMP.Name) >= 0)
					{
						// GetIndex returns a local ID only for a unique name. For example, local
						// points 5 "A" and 8 "B" with server point "A" give 5, so the node shows
						// local point 5 and the point is selected.
						short nIndex = GetIndex(objMP.Name);
						DropDownItem di = GetMPRepositoryItem(nIndex);
						// set automatic sync between the two localiced MPs for local accessment.
						objRootNode.SetValue("Messtellen", di);
						objRootNode.SetValue("Select", true);
						objMP.Selected = true;
						// The worker saved the point to m_xConfig before these values were set.
						// Saving again updates its element by ID, so Selected and MPLinkID reach
						// the import.
						objMP.MPLinkID = nIndex;

						SetAddMPConfig(objMP);
					}
					else
					{
						DropDownItem di = new DropDownItem(short.Parse("-1"), ResPropLabels.laNewMP);

						objRootNode.SetValue("Messtellen", di);
					}
				}
			}						

			objRootNode.Tag = objMP;
		}

		/// <summary>
		/// get the index of the local MP with a specific name. The
		/// method returns -1 if more than one times, and a -2 if 
		/// not existing.
		/// </summary>
		/// <param name="szName"></param>
		/// <returns></returns>
		private short GetIndex(string szName)
		{
			// Tri-state lookup over all local points: the ID for exactly one match, -1 for two or
			// more, and -2 for none. With 3 "A" and 7 "A", the first match sets 3 and the second
			// turns it into -1. A third match keeps -1, because neither condition holds for -1.
			// The Hashtable's order does not change the result.
			short nRet = -2;

			// check if more than one times
			foreach (short nID in m_cobjAllMP.Keys)
			{
				if (((ApplStructure.MeasurementPoint)m_cobjAllMP[nID]).Name == szName && nRet == -2)
				{
					nRet = nID;
				}
				else
				{
					if (((ApplStructure.MeasurementPoint)m_cobjAllMP[nID]).Name == szName && nRet >= 0)
					{
						nRet = -1;
					}
					
				}
			}

			return nRet;
		}

		/// <summary>
		/// Checks if a local measurement point exists more than 2 times in the project.
		/// </summary>
		/// <param name="szName">Given name</param>
		/// <returns>true | false</returns>
		private bool MPLocalMoreThan2Times(string szName)
		{
			// Counts local points with this exact name and returns true at the second match, so
			// the result means two or more. An exception while reading the table yields false.
			short nCount = 0;
			try
			{
				// check if more than one times
				foreach (short nID in m_cobjAllMP.Keys)
				{
					if (((ApplStructure.MeasurementPoint)m_cobjAllMP[nID]).Name == szName)
					{
						nCount++;
					}

					if (nCount >= 2)
					{
						return true;
					}
				}
			}
			catch
			{
			}

			return false;
		}

		/// <summary>
		/// Checks if with a given measurement point name are more than
		/// 2 measurement points on the server.
		/// </summary>
		/// <param name="szName">Given name</param>
		/// <returns>true | false</returns>
		private bool MPServerMoreThan2Times(string szName)
		{
			// Counts MyDataNetMP elements in m_xConfig with this Name, so during a load it only
			// sees points recorded so far. More than one means that two or more server points
			// share the name.
			if (m_xConfig == null		||
				m_xConfig.Elements("MyDataNetMP") == null ||
				m_xConfig.Elements("MyDataNetMP").Count() == 0)
			{
				return false;
			}

			IEnumerable<XElement> objMPs = m_xConfig.Elements("MyDataNetMP").Where(a => a.Attribute("Name").Value == szName);

			if (objMPs != null && objMPs.Count() > 1)
			{
				return true;
			}
			
			return false;
		}

		/// <summary>
		/// get the index of the series with a specific name from a measurement
		/// point with a specific ID. The method returns -1 if more than one times, 
		/// and a -2 if not existing.
		/// </summary>
		/// <param name="szName"></param>
		/// <param name="objRootMP"></param>
		/// <returns></returns>
		private short GetMSIndex(string szName, ApplStructure.MeasurementPoint objRootMP)
		{
			// Same tri-state rule as GetIndex, applied to the series of one local point and
			// returning series IDs: the ID for one match, -1 for several, and -2 for none.
			short nRet = -2;

			foreach (ApplStructure.MeasurementSeries objMS in objRootMP.MS_List)
			{
				if (objMS.Name == szName && nRet == -2)
				{
					nRet = objMS.ID;
				}
				else
				{
					if (objMS.Name == szName && nRet >= 0)
					{
						nRet = -1;
					}
										
				}
			}

			return nRet;
		}

		/// <summary>
		/// Returns the DataType of the last local series with this name in the point, or T_Normal
		/// when none matches. AddMSItem2Tree uses it for the Type cell.
		/// </summary>
		private MSDataType GetMSType(string szName, ApplStructure.MeasurementPoint objRootMP)
		{
			MSDataType nRet = MSDataType.T_Normal;

			foreach (ApplStructure.MeasurementSeries objMS in objRootMP.MS_List)
			{
				if (objMS.Name == szName)
				{
					nRet = objMS.DataType;
				}
			}

			return nRet;
		}

		/// <summary>
		/// Get item of measurement point by given index.
		/// Returns the first dropdown item if server index does not match.
		/// </summary>
		/// <param name="nId">Given index.</param>
		/// <returns>DropDownItem</returns>
		private DropDownItem GetMPRepositoryItem(short nId)
		{
			// Searches repMP linearly by key. Keys are unboxed as short, so every item in repMP
			// must be built with a short key. An unknown ID gives Items[0], which after
			// FillMPDropDown is the new-point entry with key -2.
			foreach (object o in this.repMP.Items)
			{
				DropDownItem dd = o as DropDownItem;
				if (dd != null && ((short)dd.Key == nId))
				{
					return dd;
				}
			}
			
			return this.repMP.Items[0] as DropDownItem;
		}

		/// <summary>
		/// Get item of measurement series by given index.
		/// Returns the first dropdown item if server index does not match.
		/// </summary>
		/// <param name="nId">Given index.</param>
		/// <returns>DropDownItem</returns>
		private DropDownItem GetMSRepositoryItem(short nId)
		{
			// Same lookup over the series link list that WorkerProcess_LoadMSList fills. There,
			// Items[0] is the new-series entry with key -1, which is what an unmatched or negative
			// LinkMSID shows.
			foreach (object o in this.repositoryItemComboBox2.Items)
			{
				DropDownItem dd = o as DropDownItem;
				if (dd != null && ((short)dd.Key == nId))
				{
					return dd;
				}
			}

			return this.repositoryItemComboBox2.Items[0] as DropDownItem;
		}
		#endregion

		#region Initialization

		/// <summary>
		/// Called after "Read Devices"-Button is pressed.
		/// </summary>
		/// <param name="sender">Given object.</param>
		/// <param name="e">GivenArguments</param>
		private void btnReadDevices_Click(object sender, EventArgs e)
		{
			// Closing the gate keeps the rebuild from being recorded as user edits by the cell
			// handlers.
			m_bForceUpdate = false;
			GetMPList();
			m_bForceUpdate = true;
			
		}

		/// <summary>
		/// Called if user wants to alter some cell.
		/// Provide list of measurement series in valdefen project.
		/// </summary>
		/// <param name="sender">Given object.</param>
		/// <param name="e">GivenArguments</param>
		private void tvAllMP_CustomNodeCellEdit(object sender, DevExpress.XtraTreeList.GetCustomNodeCellEditEventArgs e)
		{
			// Builds a per-cell link list for a series node whose parent node is linked to an
			// existing local point: a new-series entry with key -2, followed by that point's
			// series. Nodes without a parent, other columns, and parents showing the new-point
			// text keep the column's default editor.
			MyDataNet_MS objMS = e.Node.Tag as MyDataNet_MS;
			if (objMS!= null && e.Column.FieldName == "Messtellen" && e.Node.ParentNode != null && e.Node.ParentNode.GetDisplayText("Messtellen") != ResPropLabels.laNewMP)
			{
				DropDownItem ddMP = e.Node.ParentNode.GetValue("Messtellen") as DropDownItem;
				if (ddMP != null)
				{
					ApplStructure.MeasurementPoint objNMP = this.m_cobjAllMP[((short)ddMP.Key)] as ApplStructure.MeasurementPoint;

					DevExpress.XtraEditors.Repository.RepositoryItemComboBox objRIC = new RepositoryItemComboBox();
					objRIC.Items.Add(new DropDownItem(Convert.ToInt16("-2"), ResPropLabels.laNewMS));
					
					foreach (ApplStructure.MeasurementSeries objNMS in objNMP.MS_List)
					{
						objRIC.Items.Add(new DropDownItem(objNMS.ID, objNMS.Name));
					}
					e.RepositoryItem = objRIC;
				}
			}
		}
		#endregion

		#region MP

		private void InitializeConfig(bool bTryAdaption)
		{
			// With false, m_xConfig is replaced by an empty root and the four connection
			// attributes are added. With true, the current element and its points are kept and the
			// attributes are updated in place. If one of the four is missing, the element is
			// replaced and filled as with false. Without a connection object, a fresh element gets
			// the four attributes empty. btnSaveProfile_Click passes true so that a saved profile
			// keeps the point choices but takes the current login.
			bool bAdd = !bTryAdaption;
			if(bTryAdaption)
			{
				if (m_xConfig.Attribute("ServerAddress") == null ||
					m_xConfig.Attribute("ServerPort"   ) == null ||
					m_xConfig.Attribute("Username"     ) == null ||
					m_xConfig.Attribute("Password"     ) == null)
				{
					m_xConfig = new XElement("MyDataNetImportConfig");
					bAdd = true;
				}
			}
			if(bTryAdaption == false)
			{
				m_xConfig = new XElement("MyDataNetImportConfig");
			}

			if(m_objMyDataNetConnect != null)
			{
				// check the value of the xml-configuration
				if (bAdd)
				{
					m_xConfig.Add(new XAttribute("ServerAddress", m_objMyDataNetConnect.ServerAddress));
					m_xConfig.Add(new XAttribute("ServerPort"   , m_objMyDataNetConnect.ServerPort.ToString()));
					m_xConfig.Add(new XAttribute("Username"     , m_objMyDataNetConnect.Username));
					m_xConfig.Add(new XAttribute("Password"     , m_objMyDataNetConnect.Password));
				}
				else
				{
					if (m_xConfig.Attribute("ServerAddress") != null)
					{
						m_xConfig.Attribute("ServerAddress").Value = m_objMyDataNetConnect.ServerAddress;
					}
					else
					{
						m_xConfig.Add(new XAttribute("ServerAddress", m_objMyDataNetConnect.ServerAddress));
					}
	
					if (m_xConfig.Attribute("ServerPort") != null)
					{
						m_xConfig.Attribute("ServerPort").Value = m_objMyDataNetConnect.ServerPort.ToString();
					}
					else
					{
						m_xConfig.Add(new XAttribute("ServerPort", m_objMyDataNetConnect.ServerPort.ToString()));
					}
	
					if (m_xConfig.Attribute("Username") != null)
					{
						m_xConfig.Attribute("Username").Value = m_objMyDataNetConnect.Username;
					}
					else
					{
						m_xConfig.Add(new XAttribute("Username", m_objMyDataNetConnect.Username));
					}
	
					if (m_xConfig.Attribute("Password") != null)
					{
						m_xConfig.Attribute("Password").Value = m_objMyDataNetConnect.Password;
					}
					else
					{
						m_xConfig.Add(new XAttribute("Password", m_objMyDataNetConnect.Password));
					}
				}
			}
			else
			{
				// check the value of the xml-configuration
				m_xConfig.Add(new XAttribute("ServerAddress", string.Empty));
				m_xConfig.Add(new XAttribute("ServerPort"   , string.Empty));
				m_xConfig.Add(new XAttribute("Username"     , string.Empty));
				m_xConfig.Add(new XAttribute("Password"     , string.Empty));
			}
		}

		/// <summary>
		/// Remember the choice for a specific site and measurement point. The
		/// data get stored internally in an XML notation
		/// </summary>
		/// <param name="objMP">given measurement point.</param>
		private void SetAddMPConfig(MyDataNet_MP objMP)
		{
			// Adds or updates the point's element, keyed by the ID attribute. A point not yet
			// stored is appended as objMP.AsXML(). For a stored point, seven attributes are
			// overwritten in the first matching element while its MyDataNetMS children stay, so
			// series choices survive when the point is saved again. The stored element must carry
			// all seven attributes.
			if (m_xConfig == null)
			{
				InitializeConfig(false);
			}

			if (m_xConfig.Elements("MyDataNetMP") == null ||
				m_xConfig.Elements("MyDataNetMP").Count() == 0)
			{
				m_xConfig.Add(objMP.AsXML());

				return;
			}
			
			// look if the save-case is an existing case
			IEnumerable<XElement> objMPs = m_xConfig.Elements("MyDataNetMP").Where(a => a.Attribute("ID").Value == objMP.ID);
			if(objMPs == null || objMPs.Count() == 0)
			{
				m_xConfig.Add(objMP.AsXML());
				return;
			}

			// if a valid case set new settings
			objMPs.First().Attribute("Name"	   		).Value = objMP.Name;
			objMPs.First().Attribute("ID"	   		).Value = objMP.ID;
			objMPs.First().Attribute("SiteType"		).Value = objMP.SiteType		;
			objMPs.First().Attribute("Selected"	   	).Value = objMP.Selected.ToString();
			objMPs.First().Attribute("MPLinkID"		).Value = objMP.MPLinkID.ToString();
			objMPs.First().Attribute("ImportStart"	).Value = objMP.ImportStart.ToString(Config.DateTimeFormatInfo);
			objMPs.First().Attribute("ImportStop"	).Value = objMP.ImportStop.ToString(Config.DateTimeFormatInfo);
		}

		/// <summary>
		/// Get the XElement of the given measurement point.
		/// </summary>
		/// <param name="objMP">Given measurement point.</param>
		/// <returns>XElement</returns>
		private XElement GetMPConfig(MyDataNet_MP objMP)
		{
			// Returns the first stored point element whose ID attribute equals the point's ID. It
			// returns null when there is no config, no point or no match. Callers change the
			// returned element in place.
			if (m_xConfig == null ||
				m_xConfig.Elements("MyDataNetMP") == null ||
				m_xConfig.Elements("MyDataNetMP").Count() == 0)
			{
				return null;
			}

			// look if the save-case is an existing case
			IEnumerable<XElement> objMPs = m_xConfig.Elements("MyDataNetMP").Where(a => a.Attribute("ID").Value == objMP.ID);
			if(objMPs == null || objMPs.Count() == 0)
			{
				return null;
			}
			else
			{
				return objMPs.First();
			}
		}

		/// <summary>
		/// Get the XElement of the given measurement point.
		/// </summary>
		/// <param name="szID">ID or given measurement point.</param>
		/// <returns>XElement</returns>
		private XElement GetMPConfig(string szID)
		{
			// Same lookup, using the ID string directly.
			if (m_xConfig == null ||
				m_xConfig.Elements("MyDataNetMP") == null ||
				m_xConfig.Elements("MyDataNetMP").Count() == 0)
			{
				return null;
			}

			// look if the save-case is an existing case
			IEnumerable<XElement> objMPs = m_xConfig.Elements("MyDataNetMP").Where(a => a.Attribute("ID").Value == szID);
			if(objMPs == null || objMPs.Count() == 0)
			{
				return null;
			}
			else
			{
				return objMPs.First();
			}
		}

		/// <summary>
		/// Apply the stored configuration to the nodes of the measurement point tree.
		/// </summary>
		private void InitializeMPTree()
		{
			// Applies a freshly loaded profile to the points already in the tree, matched by ID; a
			// point missing from the config is read from its own AsXML. Times and selection go
			// into the point object, but the link goes only into the node cell, so objMP.MPLinkID
			// keeps its earlier value. A changed selection is replayed through
			// tlMP_CellValueChanging with the node focused first, because that handler acts on
			// tlMP.FocusedNode rather than on the node in its arguments.
			for( int i = 0; i < tlMP.Nodes.Count; i++)
			{
				MyDataNet_MP objMP = tlMP.Nodes[i].Tag as MyDataNet_MP;

				if(objMP != null)
				{
					XElement xCurrent = GetMPConfig(objMP);
					if (xCurrent == null)
					{
						xCurrent = objMP.AsXML();
					}

					// The Select cell holds a bool, set when AddMPItem2Tree creates the node.
					bool bNodeSelected   = (bool)tlMP.Nodes[i].GetValue("Select");
					bool bConfigSelected = false;

					if (xCurrent.Attribute("ImportStart") != null)
					{
						objMP.ImportStart = Config.GetDateTimeXMLProperty(xCurrent, "ImportStart");
					}

					if (xCurrent.Attribute("ImportStop") != null)
					{
						objMP.ImportStop = Config.GetDateTimeXMLProperty(xCurrent, "ImportStop");
					}

					if (xCurrent.Attribute("Selected") != null)
					{
						bConfigSelected = Config.GetBoolXMLProperty(xCurrent, "Selected");
					}

					// apply the selection as if the user had changed it
					if (bNodeSelected != bConfigSelected)
					{
						tlMP.Nodes[i].SetValue("Select", bConfigSelected);
						m_bForceUpdate = false;
						tlMP.FocusedNode = tlMP.Nodes[i];
						m_bForceUpdate = true;

						// If the replay deselects a point and the connection is initialized, it
						// also resets the point's range to the server's start and stop. That
						// overrides the times read from the profile just above.
						DevExpress.XtraTreeList.CellValueChangedEventArgs objArgs = new DevExpress.XtraTreeList.CellValueChangedEventArgs(tlMP.Columns["Select"], tlMP.Nodes[i], bConfigSelected);
						tlMP_CellValueChanging(this, objArgs);
					}

					if (xCurrent.Attribute("MPLinkID") != null)
					{
						// Only non-negative link IDs change the cell. An ID that is no longer in
						// repMP shows Items[0], the new-point entry.
						short nMPLinkID = (short)Config.GetInt32XMLProperty(xCurrent, "MPLinkID");

						if (nMPLinkID >= 0)
						{
							DropDownItem di = GetMPRepositoryItem(nMPLinkID);
							tlMP.Nodes[i].SetValue("Messtellen", di);
						}
					}
				}
			}
		}
		#endregion

		#region MS
		/// <summary>
		/// Remember the choice for a specific site and measurement point. The
		/// data get stored internally in an XML notation
		/// </summary>
		/// <param name="objMS">given measurement series</param>
		/// <param name="objRootMP">root measurement points</param>
		private void SetAddMSConfig(MyDataNet_MS objMS, MyDataNet_MP objRootMP)
		{
			// Adds or updates the series element under its point, keyed by IDTag. A point not yet
			// stored is first added through SetAddMPConfig, so the series gets a parent. An update
			// overwrites six attributes in the first matching element, which must already have
			// them.
			XElement xMPConfig = GetMPConfig(objRootMP);

			// if there is no root structure
			if (xMPConfig == null)
			{
				SetAddMPConfig(objRootMP);
				xMPConfig = GetMPConfig(objRootMP);
			}


			if (xMPConfig.Elements("MyDataNetMS") == null ||
				xMPConfig.Elements("MyDataNetMS").Count() == 0)
			{
				xMPConfig.Add(objMS.AsXML());

				return;
			}

			// look if the save-case is an existing case
			IEnumerable<XElement> objMSs = xMPConfig.Elements("MyDataNetMS").Where(a => a.Attribute("IDTag").Value == objMS.IDTag);
			if(objMSs == null || objMSs.Count() == 0)
			{
				xMPConfig.Add(objMS.AsXML());

				return;
			}

			// if a valid case set new settings
			objMSs.First().Attribute("IDTag"	   ).Value = objMS.IDTag;
			objMSs.First().Attribute("Name"	   	   ).Value = objMS.Name;
			objMSs.First().Attribute("Unit"	   	   ).Value = objMS.Unit;
			objMSs.First().Attribute("DataType"	   ).Value = objMS.DataType.ToString();
			objMSs.First().Attribute("Selected"	   ).Value = objMS.Selected.ToString();
			objMSs.First().Attribute("MSLinkID"	   ).Value = objMS.LinkMSID.ToString();
		}

		/// <summary>
		/// Get the XElement of the given measurement series.
		/// </summary>
		/// <param name="objMS">Given measurement series.</param>
		/// <param name="objRootMP">Root measurement point.</param>
		/// <returns>XElement</returns>
		private XElement GetMSConfig(MyDataNet_MS objMS, MyDataNet_MP objRootMP)
		{
			// Returns the stored series element by IDTag under the point's element. It returns
			// null when the config, the point or the series is missing.
			if (m_xConfig == null)
			{
				return null;
			}

			if (m_xConfig.Elements("MyDataNetMP") == null ||
				m_xConfig.Elements("MyDataNetMP").Count() == 0)
			{
				return null;
			}

			XElement xMPConfig = GetMPConfig(objRootMP);

			// if there is no root structure
			if (xMPConfig == null)
			{
				return null;
			}

			// look if the save-case is an existing case
			IEnumerable<XElement> objMSs = xMPConfig.Elements("MyDataNetMS").Where(a => a.Attribute("IDTag").Value == objMS.IDTag);
			if(objMSs == null || objMSs.Count() == 0)
			{
				return null;
			}

			// return the found config
			return objMSs.First();
		}

		/// <summary>
		/// Fill variables of measurement series by given xml description.
		/// </summary>
		/// <param name="objMS">Given measurement series</param>
		/// <param name="xConfig">Given xml description.</param>
		private void InitializeMSByXML(MyDataNet_MS objMS, XElement xConfig)
		{
			// Copies the stored Selected, Unit and MSLinkID onto the server series when they are
			// present. DataType is set from the stored name, or to T_Normal when there is none.
			// Enum.Parse throws for a name that is not an MSDataType member.
			if (objMS		== null ||
				xConfig		== null)
			{
				return;
			}

			if (xConfig.Attribute("Selected") != null)
			{
				objMS.Selected = Config.GetBoolXMLProperty(xConfig, "Selected");
			}

			if (xConfig.Attribute("Unit") != null)
			{
				objMS.Unit = Config.GetStringXMLProperty(xConfig, "Unit");
			}

			if (xConfig.Attribute("MSLinkID") != null)
			{
				objMS.LinkMSID = (short)Config.GetInt32XMLProperty(xConfig, "MSLinkID");
			}

			if (xConfig.Attribute("DataType") != null)
			{
				objMS.DataType = (MSDataType)System.Enum.Parse(typeof(MSDataType), xConfig.Attribute("DataType").Value);
			}
			else
			{
				objMS.DataType = MSDataType.T_Normal;
			}
		}
		#endregion

		#region All MP + MS
		/// <summary>
		/// Get complete XML by stored config.
		/// </summary>
		/// <returns>Complete config of all measurement points.</returns>
		private XElement GetCompleteConfig()
		{
			// Builds a separate selection for automatic import from the server and ignores the
			// user's checkboxes and time ranges. Every point in the tree is selected with the
			// server's start and stop, and every one of its series outside m_cszHideTags is
			// selected. The root holds only MyDataNetMP children, which is all that
			// WorkerProcess_ImportData reads.
			XElement xRet = new XElement("Results");
			for( int i = 0; i < tlMP.Nodes.Count; i++)
			{
				MyDataNet_MP objMP = tlMP.Nodes[i].Tag as MyDataNet_MP;

				if(objMP != null)
				{
					XElement xCurrent = new XElement(objMP.AsXML());
					xCurrent.Attribute("Selected").Value = true.ToString();
					xCurrent.Attribute("ImportStart").Value = m_objMyDataNetConnect.GetStartOfMP(objMP).ToString(Config.DateTimeFormatInfo);
					xCurrent.Attribute("ImportStop" ).Value = m_objMyDataNetConnect.GetStopOfMP(objMP).ToString(Config.DateTimeFormatInfo);

					List<MyDataNet_MS> cobjMSs = m_objMyDataNetConnect.GetMSList4MP(objMP);

					if(cobjMSs != null && cobjMSs.Count > 0)
					{
						foreach (MyDataNet_MS objMS in cobjMSs)
						{
							if (m_cszHideTags.Contains(objMS.IDTag))
							{
								continue;
							}

							if (objMP.MPLinkID >= 0)
							{
								ApplStructure.MeasurementPoint objNMP = m_cobjAllMP[objMP.MPLinkID] as ApplStructure.MeasurementPoint;
								if (objNMP != null)
								{
									// For a linked point, each series is linked by name against
									// that local point. With local series T1 (ID 4) and two series
									// named T2, server series T1 gets 4, T2 gets -1 and T3 gets
									// -2. The import only looks up non-negative IDs, so -1 and -2
									// both create a new series.
									objMS.LinkMSID = GetMSIndex(objMS.Name, objNMP);
								}
							}
							
							XElement xCurrentMS = new XElement(objMS.AsXML());
							xCurrentMS.Attribute("Selected").Value = true.ToString();								

							xCurrent.Add(xCurrentMS);
						}
					}
					xRet.Add(xCurrent);
				}
			}
			return xRet;
		}
		#endregion

		#region SelectDeselectAll
		/// <summary>
		/// Select all measurement points to be imported.
		/// </summary>
		/// <param name="sender">Given object.</param>
		/// <param name="e">GivenArguments</param>
		private void btnMPSelectAll_Click(object sender, EventArgs e)
		{
			// Checks every point node and sets Selected in its stored element. Points not yet
			// stored, and the Selected fields of the point objects, are left as they are. The
			// series group is enabled because the focused point is now selected.
			if(this.tlMP != null && this.tlMP.Nodes != null && this.tlMP.Nodes.Count > 0)
			{
				this.tlMP.BeginUpdate();

				for( int i = 0; i < tlMP.Nodes.Count; i++)
				{
					MyDataNet_MP objMP = tlMP.Nodes[i].Tag as MyDataNet_MP;
					tlMP.Nodes[i].SetValue("Select", true);

					if(objMP != null)
					{
						XElement xCurrent = GetMPConfig(objMP);

						if (xCurrent != null && xCurrent.Attribute("Selected") != null)
						{
							xCurrent.Attribute("Selected").Value = true.ToString();
						}
						
					}

				}


				this.tlMP.EndUpdate();
				this.tlMP.Invalidate();
				gcMS.Enabled = true;
			}
		}

		/// <summary>
		/// Deselect all measurement points to be imported.
		/// </summary>
		/// <param name="sender">Given object.</param>
		/// <param name="e">GivenArguments</param>
		private void btnMPDeselectAll_Click(object sender, EventArgs e)
		{
			// Unchecks every point node and clears its stored Selected. It then runs the reload
			// worker, which puts the server's start and stop back into each point object, and
			// refocuses the current node so that the time editors and the series list show those
			// values. The series group is disabled because no point is selected.
			if(this.tlMP != null && this.tlMP.Nodes != null && this.tlMP.Nodes.Count > 0)
			{
				this.tlMP.BeginUpdate();

				for( int i = 0; i < tlMP.Nodes.Count; i++)
				{
					MyDataNet_MP objMP = tlMP.Nodes[i].Tag as MyDataNet_MP;
					tlMP.Nodes[i].SetValue("Select", false);

					if(objMP != null)
					{
						XElement xCurrent = GetMPConfig(objMP);
						
						if (xCurrent != null && xCurrent.Attribute("Selected") != null)
						{
							xCurrent.Attribute("Selected").Value = false.ToString();
						}
						
					}
				}
				m_objReloadConfig.ShowDialog(ResMessages.msgD2WRestoreConfig, true);
				m_objReloadConfig.CancelAction = false;

				this.tlMP.EndUpdate();
				this.tlMP.Invalidate();
				gcMS.Enabled = false;

				TreeListNode objFocused = this.tlMP.FocusedNode;
				this.tlMP.FocusedNode = null;
				this.tlMP.FocusedNode = objFocused;
			}
		}

		/// <summary>
		/// Called when building all series of measurement points to be
		/// imported for automatic import.
		/// </summary>
		/// <param name="sender">Given object.</param>
		/// <param name="e">GivenArguments</param>
		private void btnMSSelectAll_Click(object sender, EventArgs e)
		{
			// Checks every series node of the focused point and sets Selected in the stored series
			// elements; the series objects' own Selected fields stay unchanged. The point is taken
			// from the focused node of the point tree.
			if(this.tlMS != null && this.tlMS.Nodes != null && this.tlMS.Nodes.Count > 0)
			{
				this.tlMS.BeginUpdate();

				MyDataNet_MP objMP = this.tlMP.FocusedNode.Tag as MyDataNet_MP;

				for( int i = 0; i < tlMS.Nodes.Count; i++)
				{
					MyDataNet_MS objMS = tlMS.Nodes[i].Tag as MyDataNet_MS;
					tlMS.Nodes[i].SetValue("Select", true);

					if(objMP != null && objMS != null)
					{
						XElement xCurrent = GetMSConfig(objMS, objMP);

						if (xCurrent != null && xCurrent.Attribute("Selected") != null)
						{
							xCurrent.Attribute("Selected").Value = true.ToString();
						}
						
					}
				}

				this.tlMS.EndUpdate();
				this.tlMS.Invalidate();
			}

			
		}

		/// <summary>
		/// Deselect all series of measurement points to be imported.
		/// </summary>
		/// <param name="sender">Given object.</param>
		/// <param name="e">GivenArguments</param>
		private void btnMSDeselectAll_Click(object sender, EventArgs e)
		{
			// Same as btnMSSelectAll_Click, but sets Selected to false.
			if(this.tlMS != null && this.tlMS.Nodes != null && this.tlMS.Nodes.Count > 0)
			{
				this.tlMS.BeginUpdate();

				MyDataNet_MP objMP = this.tlMP.FocusedNode.Tag as MyDataNet_MP;

				for( int i = 0; i < tlMS.Nodes.Count; i++)
				{
					MyDataNet_MS objMS = tlMS.Nodes[i].Tag as MyDataNet_MS;
					tlMS.Nodes[i].SetValue("Select", false);

					if(objMP != null && objMS != null)
					{
						XElement xCurrent = GetMSConfig(objMS, objMP);
						
						if (xCurrent != null && xCurrent.Attribute("Selected") != null)
						{
							xCurrent.Attribute("Selected").Value = false.ToString();
						}						
					}

				}
				this.tlMS.EndUpdate();
				this.tlMS.Invalidate();
			}

		}
		#endregion

		#region Event
		/// <summary>
		/// Called when user changes the currently selected measurement item.
		/// </summary>
		/// <param name="sender">Given object.</param>
		/// <param name="e">GivenArguments</param>
		private void tlMP_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
		{
			try
			{

				// Shows the focused point's stored range in both time editors, reloads its series
				// list, and enables the series group only for a checked point. For a node without
				// a MyDataNet_MP tag, the time assignment throws and the empty catch ends the
				// handler.
				if (tlMP.FocusedNode == null)
				{
					return;
				}

				MyDataNet_MP objCurMP = tlMP.FocusedNode.Tag as MyDataNet_MP;

				UC_TimeStart.CurrentTime = m_objStart = objCurMP.ImportStart;
				UC_TimeStop.CurrentTime  = m_objStop  = objCurMP.ImportStop;

				UpdateMSListView(objCurMP);

				if (objCurMP != null && (bool)tlMP.FocusedNode.GetValue("Select") == true)
				{
					gcMS.Enabled = true;
				}
				else
				{
					gcMS.Enabled = false;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Update list view of measurement series.
		/// </summary>
		/// <param name="objCurMP"></param>
		private void UpdateMSListView(MyDataNet_MP objCurMP)
		{
			// Empties the series link list and the series tree. For a non-null point, it makes
			// that point m_cobjCurMP and runs the series worker between BeginUpdate and EndUpdate,
			// so the tree repaints once; column widths are fitted afterwards. A null point leaves
			// both empty.
			this.repositoryItemComboBox2.Items.Clear();
			tlMS.Nodes.Clear();

			if (objCurMP == null)
			{
				return;
			}

			if (m_cobjCurList != null)
			{
				m_cobjCurList.Clear();
				m_cobjCurList = null;
			}
			m_cobjCurList = new List<MyDataNet_MS>();
			m_cobjCurMP   = objCurMP;

			tlMS.BeginUpdate();
			m_objLoadMSList.ShowDialog(ResPropLabels.laLoadD2WMPList, false);
			tlMS.EndUpdate();
			tlMS.ForceInitialize();
			tlMS.BestFitColumns(true);
			tlMS.Invalidate();


		}

		/// <summary>
		/// Process measurement point structure (for selected structure only).
		/// </summary>
		/// <param name="sender">Given object.</param>
		/// <param name="e">GivenArguments</param>
		private void WorkerProcess_LoadMSList(object sender, DoWorkEventArgs e)
		{
			// Fetches the series of m_cobjCurMP and builds the link list: a new-series entry with
			// key -1, followed by the linked local point's series if the point is linked and that
			// local point exists. Then, for each visible series, it applies the stored settings,
			// appends the node on the UI thread and saves the series back. An empty or missing
			// series list returns before the link list is filled.
			Thread.CurrentThread.CurrentUICulture = GetUICulture();

			if (m_cobjCurMP != null)
			{
				m_cobjCurList = m_objMyDataNetConnect.GetMSList4MP(m_cobjCurMP);
			}

			if(m_cobjCurList == null || m_cobjCurList.Count == 0)
				return;

			if (m_cobjCurMP.MPLinkID >= 0)
			{
				DropDownItem di = GetMPRepositoryItem(m_cobjCurMP.MPLinkID);
				ApplStructure.MeasurementPoint objMP = (ApplStructure.MeasurementPoint)this.m_cobjAllMP[m_cobjCurMP.MPLinkID];
				if (objMP != null)
				{
					DropDownItem ddi = new DropDownItem(short.Parse("-1"), ResPropLabels.laNewMS);
					this.repositoryItemComboBox2.Items.Add(ddi);

					foreach (ApplStructure.MeasurementSeries objMS in objMP.MS_List)
					{
						DropDownItem ddiMS = new DropDownItem(objMS.ID, objMS.Name);
						this.repositoryItemComboBox2.Items.Add(ddiMS);
					}

				}
			}
			else
			{
				DropDownItem ddi = new DropDownItem(short.Parse("-1"), ResPropLabels.laNewMS);
				this.repositoryItemComboBox2.Items.Add(ddi);			
			}

			foreach (MyDataNet_MS objMS in m_cobjCurList)
			{
				if (m_cszHideTags.Contains(objMS.IDTag))
				{
					continue;
				}

				// Stored settings are applied before the node is built, so the Select cell shows
				// the saved choice. AddMSItem2Tree then recomputes LinkMSID for linked points, and
				// SetAddMSConfig stores that value. For example, a stored MSLinkID of 9 with a
				// same-named local series 4 ends up as 4, and as -1 if there is no unique name
				// match.
				if (GetMSConfig(objMS, m_cobjCurMP) != null)
				{
					InitializeMSByXML(objMS, GetMSConfig(objMS, m_cobjCurMP));
				}

				// add the selected mp item to treelist
				this.Invoke(new AddMSItem(AddMSItem2Tree), new object[]{objMS});
			
				// Add to local config
				SetAddMSConfig(objMS, m_cobjCurMP);
			}
		}

		/// <summary>
		/// Add item to the list of measurement points and series.
		/// </summary>
		/// <param name="objMS">Given measurement series.</param>
		private void AddMSItem2Tree(MyDataNet_MS objMS)
		{
			TreeListNode objNode = this.tlMS.AppendNode(null, null);
			objNode.SetValue("Name",   objMS.Name);
			objNode.SetValue("Select", objMS.Selected);


			// The Type cell shows T_Normal, or the type of the same-named local series when the
			// point is linked. The DataType read from the stored config is not shown here.
			objNode.SetValue("Type", MSDataType.T_Normal);

			if ((this.m_cobjCurMP.MPLinkID >= 0) && (this.m_cobjAllMP.Contains(this.m_cobjCurMP.MPLinkID) == true))
			{
				ApplStructure.MeasurementPoint objNMP = (ApplStructure.MeasurementPoint)this.m_cobjAllMP[this.m_cobjCurMP.MPLinkID];

				if (objNMP != null)
				{

					// No match (-2) and several matches (-1) both become -1, the key of the
					// new-series entry.
					objMS.LinkMSID = (GetMSIndex(objMS.Name, objNMP) >= 0 ? GetMSIndex(objMS.Name, objNMP) : short.Parse("-1"));
					objNode.SetValue("Type", GetMSType(objMS.Name, objNMP));
				}

			}

			DropDownItem di = GetMSRepositoryItem(objMS.LinkMSID);
			objNode.SetValue("Messreihen", di);

			objNode.Tag = objMS;
		}
		#endregion

		#region Cell value changing
		/// <summary>
		/// Called when dropdown of destination measurement point is changed.
		/// </summary>
		/// <param name="sender">Given object.</param>
		/// <param name="e">GivenArguments</param>
		private void tlMP_CellValueChanging(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
		{
			// Handles user edits of the point tree while the gate is open, acting on the focused
			// node. A new link stores the chosen key (-2 for the new-point entry, otherwise a
			// local point ID) and reloads the series list so series links are matched against the
			// new point. A selection change enables or disables the series group. Unchecking with
			// an initialized connection also resets the point's range to the server's start and
			// stop. The point is then saved to m_xConfig.
			if (m_bForceUpdate)
			{
				MyDataNet_MP objMP = tlMP.FocusedNode.Tag as MyDataNet_MP;

				if (objMP == null)
				{
					return;
				}

				// path changing
				if (e.Column.FieldName == "Messtellen")
				{
					objMP.MPLinkID = (short)((DropDownItem)e.Value).Key;
					UpdateMSListView(objMP);
				}
				// select
				else if (e.Column.FieldName == "Select")
				{
					gcMS.Enabled = (bool)e.Value;
					objMP.Selected = (bool)e.Value;

					if ((bool)e.Value == false && objMP != null && m_objMyDataNetConnect != null && m_objMyDataNetConnect.IsInitialized == true)
					{
						UC_TimeStart.CurrentTime = objMP.ImportStart = m_objStart = m_objMyDataNetConnect.GetStartOfMP(objMP);
						UC_TimeStop.CurrentTime  = objMP.ImportStop  = m_objStop  = m_objMyDataNetConnect.GetStopOfMP(objMP);
					}
				}
				SetAddMPConfig(objMP);
			}
		}

		/// <summary>
		/// Called when dropdown of destination measurement series is changed.
		/// </summary>
		/// <param name="sender">Given object.</param>
		/// <param name="e">GivenArguments</param>
		private void tlMS_CellValueChanging(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
		{
			// Same pattern for the series tree: the link, selection or data type of the focused
			// series goes into the series object and then into its stored element under the
			// focused point.
			if (m_bForceUpdate)
			{
				MyDataNet_MP objMP = tlMP.FocusedNode.Tag as MyDataNet_MP;
				MyDataNet_MS objMS = tlMS.FocusedNode.Tag as MyDataNet_MS;

				if (objMP == null || objMS == null)
				{
					return;
				}

				// path changing
				if (e.Column.FieldName == "Messreihen")
				{
					objMS.LinkMSID = (short)((DropDownItem)e.Value).Key;
				}
				else if (e.Column.FieldName == "Select")
				{
					objMS.Selected = (bool)e.Value;
				}
				else if (e.Column.FieldName == "Type")
				{
					// The Type cell starts with a plain MSDataType value from AddMSItem2Tree
					// rather than a DropDownItem. Whenever the cast fails, the type falls back to
					// T_Normal.
					try
					{
						objMS.DataType = (MSDataType)((DropDownItem)e.Value).Key;						
					}
					catch
					{
						objMS.DataType = MSDataType.T_Normal;					
					}
				}
				SetAddMSConfig(objMS, objMP);
			}
		}
		#endregion

		#region Manual Import
		/// <summary>
		/// Called if import button if pressed.
		/// </summary>
		/// <param name="sender">Given object.</param>
		/// <param name="e">GivenArguments</param>
		private void btnImportData_Click(object sender, EventArgs e)
		{
			// Runs the import from m_xConfig, then refreshes the link list so that points created
			// by the import can be found by name, and relinks every tree point. For example,
			// server point B imported with key -1 gets a new local point B, say ID 12.
			// GetIndex("B") now gives 12, so the node and the stored MPLinkID refer to it, and the
			// next import appends instead of creating. Points without a unique local name get the
			// new-point cell and keep their MPLinkID.
			m_objStart = UC_TimeStart.CurrentTime;
			m_objStop = UC_TimeStop.CurrentTime;

			m_objImportData.CancelAction = false;
			m_objImportData.ShowDialog(ResPropLabels.laRunningD2WImport, true);

			FillMPDropDown();

			for( int i = 0; i < tlMP.Nodes.Count; i++)
			{
				MyDataNet_MP objMP = tlMP.Nodes[i].Tag as MyDataNet_MP;

				if(objMP != null)
				{
					if (GetIndex(objMP.Name) >= 0)
					{
						short nIndex = GetIndex(objMP.Name);
						DropDownItem di = GetMPRepositoryItem(nIndex);
						// set automatic sync between the two localiced MPs for local accessment.
						tlMP.Nodes[i].SetValue("Messtellen", di);
						objMP.MPLinkID = nIndex;
					}
					else
					{
						DropDownItem di = new DropDownItem(short.Parse("-1"), ResPropLabels.laNewMP);
						tlMP.Nodes[i].SetValue("Messtellen", di);
					}
											
					SetAddMPConfig(objMP);
				}
			}

			if (this.tlMP.FocusedNode != null && tlMP.FocusedNode.Id >= 0)
			{
				// Refocusing through null reloads the series list with the new links. The node's
				// Id is used as its index among the root nodes.
				int nIndex = this.tlMP.FocusedNode.Id;
				this.tlMP.FocusedNode = null;
				this.tlMP.FocusedNode = tlMP.Nodes[nIndex];
			}
		}
		/// <summary>
		/// Import data from MyData-Server to ValdeFen tool.
		/// </summary>
		/// <param name="sender">Given object.</param>
		/// <param name="e">GivenArguments</param>
		private void WorkerProcess_ImportData(object sender, DoWorkEventArgs e)
		{
			// Walks every selected point in m_xConfig and finds the linked local point, or creates
			// one named after the server point. For each selected series it fetches the rows in
			// the point's stored range and scales them. It then creates a new local series or
			// appends to the linked one, widening the start and stop of the local point and series
			// to cover the data. Fetched tables must have a DateTime Time column and a double Data
			// column. CancelAction is polled before and after each fetch.
			Thread.CurrentThread.CurrentUICulture = GetUICulture();

			bool bStructureChanged = false;


			if (m_xConfig == null ||
				m_xConfig.Elements("MyDataNetMP") == null ||
				m_xConfig.Elements("MyDataNetMP").Count() == 0)
			{
				return;
			}

			foreach (XElement xCurrent in m_xConfig.Elements("MyDataNetMP"))
			{
				// mp is selected
				if (Config.GetBoolXMLProperty(xCurrent, "Selected"))
				{
					MyDataNet_MP objMP = new MyDataNet_MP();
					objMP.Initialize(xCurrent);

					// create the measurement point and its campaigns
					short nMPLinkID = (short)Config.GetInt32XMLProperty(xCurrent, "MPLinkID");
					ApplStructure.MeasurementPoint objNMP = null;

					if (nMPLinkID >= 0)
					{
						// Only a non-negative link is looked up; -1 and -2 fall through to
						// creating a new point.
						objNMP = ApplStructure.ValdeFenAPI.GlobalAPI.activeProject.GetMeasurementPointByName(nMPLinkID);
					}

					if (objNMP == null)
					{
						objNMP = new ApplStructure.MeasurementPoint();

						objNMP.Name = Config.GetStringXMLProperty(xCurrent, "Name");

						ApplStructure.ValdeFenAPI.GlobalAPI.vCreateMPRepository(ApplStructure.ValdeFenAPI.GlobalAPI.activeProject, null, objNMP);
						bStructureChanged = true;
					}

					// if no series (somehow?)
					if (xCurrent.Elements("MyDataNetMS") == null ||
						xCurrent.Elements("MyDataNetMS").Count() == 0)
					{
						// A point with no stored series is still created locally but imports
						// nothing.
						continue;
					}

					// loop series
					foreach (XElement xMS in xCurrent.Elements("MyDataNetMS"))
					{
						// look for cancel action
						if (m_objImportData.CancelAction)
						{
							// A cancel before a fetch ends the whole import here, which also skips
							// the final structure notification below.
							return;
						}

						// series is selected
						if (Config.GetBoolXMLProperty(xMS, "Selected"))
						{
							// create measurement serie object
							MyDataNet_MS objMS = new MyDataNet_MS();
							objMS.Initialize(xMS);

							// request dataset from timerange
							DataTable objData = m_objMyDataNetConnect.GetMSDataCollection(objMS, objMP.ImportStart, objMP.ImportStop, objMP);

							if (m_objImportData.CancelAction)
							{
								// A cancel during a fetch only leaves this point's series loop.
								// The import then returns at the next series check of a later
								// point.
								break;
							}
							// import dataset if there are more than zero rows
							if (objData != null && objData.Rows.Count > 0)
							{
								// check if Unit is correct
								short nMSLinkID = (short)Config.GetInt32XMLProperty(xMS, "MSLinkID");
								string szUnit   = Config.GetStringXMLProperty(xMS, "Unit");

								// An empty unit is treated as ND, both for the scaling below and
								// for the unit lookup.
								szUnit = (szUnit == string.Empty ? "ND" : szUnit);

								// Percent and per-mille values are scaled to fractions: 45 in %
								// becomes 0.45, and 500 in ‰ becomes 0.5.
								if (szUnit == "%")
								{
									objData = TransformData(objData, 100.0);
								}
								else if (szUnit == "‰")
								{
									objData = TransformData(objData, 1000.0);
								}

								ApplStructure.MeasurementSeries objNMS = null;
								// GetMSByID runs only for a real link; -1 and -2 leave objNMS
								// null, and a new series is created.
								if (nMSLinkID >= 0)
								{
									objNMS = ApplStructure.ValdeFenAPI.GlobalAPI.GetMSByID(nMSLinkID, ApplStructure.ValdeFenAPI.GlobalAPI.activeProject.ProjectName);
								}

								// DateTime.MinValue counts as unset. The local point's start moves
								// back to the earliest Time in the table and its stop forward to
								// the latest, so its range covers every imported row.
								if (objNMP.Start == DateTime.MinValue || objNMP.Start > objData.AsEnumerable().Select(a => a.Field<DateTime>("Time")).Min())
								{
									objNMP.Start = objData.AsEnumerable().Select(a => a.Field<DateTime>("Time")).Min();
								}
								if (objNMP.Stop  == DateTime.MinValue || objNMP.Stop  < objData.AsEnumerable().Select(a => a.Field<DateTime>("Time")).Max())
								{
									objNMP.Stop  = objData.AsEnumerable().Select(a => a.Field<DateTime>("Time")).Max();
								}

								if (objNMS == null)
								{
									// create new series
									objNMS = new ApplStructure.MeasurementSeries();
									objNMS.Name         = Config.GetStringXMLProperty(xMS, "Name");
									objNMS.CreationDate = System.DateTime.Now;
									objNMS.Start        = objData.AsEnumerable().Select(a => a.Field<DateTime>("Time")).Min();
									objNMS.Stop         = objData.AsEnumerable().Select(a => a.Field<DateTime>("Time")).Max();
									objNMS.Type         = Config.MeasurmentSeriesContainer.TypeAll;
									// The unit is found by its parse name, with ND used when that
									// name is unknown. For a non-base unit, the values are
									// converted to the base unit before they are stored.
									objNMS.Unit         = ValdeFen.ApplStructure.ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByParseName(szUnit);
									if (objNMS.Unit == null)
									{
										objNMS.Unit     = ValdeFen.ApplStructure.ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByParseName("ND");
									}
									if (objNMS.Unit.IsBase == false)
									{
										objData = TransformData(objData, objNMS.Unit);
									}

									objNMS.SetData(Guid.Empty, objData, false);
									objNMS.DataType = MSDataType.T_Normal;
									// The stored DataType attribute must be present and must name
									// an MSDataType member, or the parse throws.
									objNMS.DataType = (MSDataType)System.Enum.Parse(typeof(MSDataType), xMS.Attribute("DataType").Value);;
									objNMS.DataChanged = true;
									objNMS.ImportAcitve = true;

									ApplStructure.ValdeFenAPI.GlobalAPI.vCreateMSRepository(ApplStructure.ValdeFenAPI.GlobalAPI.activeProject, objNMP, objNMS);
									bStructureChanged = true;
								}
								else
								{
									// For an existing series, the values are converted only when
									// the parsed unit shares the series' unit category and is not
									// a base unit; otherwise they are appended unchanged.
									ApplStructure.NUnit objSytevexUnit = ValdeFen.ApplStructure.ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByParseName(szUnit);
									if (objSytevexUnit == null)
									{
										objSytevexUnit = ValdeFen.ApplStructure.ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByParseName("ND");
									}

									// transform 
									if (objNMS.Unit.Category == objSytevexUnit.Category && objSytevexUnit.IsBase == false)
									{
										objData = TransformData(objData, objSytevexUnit);
									}

									// When AppendData returns 0, the whole table is also set as
									// the series data and saved; other return values keep only the
									// append.
									int nReturn = objNMS.AppendData(Config.ConvertDataTable2XMLstructure(objData));

									if (nReturn == 0)
									{
										objNMS.ImportAcitve = true;
										objNMS.SetData(Guid.Empty, objData, false);
										objNMS.vSave(Guid.Empty);
									}

									if (objNMS.Start == DateTime.MinValue || objNMS.Start > objData.AsEnumerable().Select(a => a.Field<DateTime>("Time")).Min())
									{
										objNMS.Start = objData.AsEnumerable().Select(a => a.Field<DateTime>("Time")).Min();
									}
									if (objNMS.Stop  == DateTime.MinValue || objNMS.Stop < objData.AsEnumerable().Select(a => a.Field<DateTime>("Time")).Max())
									{
										objNMS.Stop  = objData.AsEnumerable().Select(a => a.Field<DateTime>("Time")).Max();
									}

									objNMS.vUnloadData(Guid.Empty);
								}

								// temp change objects
								objNMS.vChangeProperties();
								objNMP.vChangeProperties();
								objNMS.vUnloadData(Guid.Empty);
								objNMS.ImportAcitve = false;
								if (objData != null)
								{
									objData.Clear();
									objData.Dispose();
									objData = null;
								}

								// Structure changes are announced right after a series that
								// imports rows, so new points and series appear during a long
								// import. A point created without any imported rows is announced
								// by the check after the loops.
								if(bStructureChanged == true)
								{
									ApplStructure.ValdeFenAPI.GlobalAPI.Notify_ProjectStructureChanged(this, "modToolStrip");
									bStructureChanged = false;
								}

								m_objImportData.SetInformationText(string.Format("{0} {1}@{2}", ResPropLabels.laD2WImportDone, objNMP.Name, objNMS.Name));
							}
						}
					}
				}
			}

			if (bStructureChanged == true)
			{
				ApplStructure.ValdeFenAPI.GlobalAPI.Notify_ProjectStructureChanged(this, "modToolStrip");
			}
		}
		#endregion

		#region Automatic Import
		/// <summary>
		/// Called when automatic import button is pressed.
		/// </summary>
		/// <param name="sender">Given object.</param>
		/// <param name="e">GivenArguments</param>
		private void btnAutomaticImport_Click(object sender, EventArgs e)
		{
			// Runs the manual import over GetCompleteConfig instead of the user's selection, then
			// puts back a deep copy of the previous config. Anything btnImportData_Click writes to
			// the temporary config is dropped with it, but the tree nodes and point objects keep
			// the links it set. The focused row is remembered by node Id, or -1 when nothing is
			// focused.
			XElement curConfig = new XElement(this.m_xConfig);
			
			int nFocusedRow = this.tlMP.FocusedNode != null ? this.tlMP.FocusedNode.Id : -1;

			this.m_xConfig = GetCompleteConfig();

			btnImportData_Click(null, null);

			// restoring config and focus
			this.m_xConfig = curConfig;

			if (this.tlMP.Nodes[nFocusedRow] != null)
			{
				this.tlMP.FocusedNode = null;
				this.tlMP.FocusedNode = this.tlMP.Nodes[nFocusedRow];
			}
		}

		/// <summary>
		/// Transform the value of the measurement point by unit.
		/// </summary>
		/// <param name="objRoot"></param>
		/// <param name="objUnit"></param>
		/// <returns></returns>
		private DataTable TransformData(DataTable objRoot, ApplStructure.NUnit objUnit)
		{
			// Replaces each Data value in place with its base-unit value from the unit, and
			// returns the same table. The column must hold boxed doubles for the cast to work.
			if (objRoot != null && objRoot.Rows.Count > 0)
			{
				foreach(DataRow row  in objRoot.Rows)
				{
					row["Data"] = objUnit.Convert2BaseValue((double)row["Data"]);
				}
			}

			return objRoot;
		}

		/// <summary>
		/// Divides each Data value in place by fValue, e.g. 45 / 100 = 0.45 for percent, and
		/// returns the same table.
		/// </summary>
		private DataTable TransformData(DataTable objRoot, double fValue)
		{
			if (objRoot != null && objRoot.Rows.Count > 0)
			{
				foreach(DataRow row  in objRoot.Rows)
				{
					row["Data"] = ((double)row["Data"]) / (fValue * 1.0);
				}
			}

			return objRoot;
		}

		#endregion

		#region UI Localization
		/// <summary>
		/// Set title of checkbox column per head.
		/// </summary>
		/// <param name="sender">Given object.</param>
		/// <param name="e">GivenArguments</param>
		private void tlMP_CustomDrawColumnHeader(object sender, DevExpress.XtraTreeList.CustomDrawColumnHeaderEventArgs e)
		{
			// The checkbox column's header caption is cleared on every draw, in addition to the
			// caption set in the Load handler.
			if (e.Column != null && e.Column.FieldName== "Select")
			{
				e.Caption = string.Empty;
			}
		}

		/// <summary>
		/// Set title of checkbox column per head.
		/// </summary>
		/// <param name="sender">Given object.</param>
		/// <param name="e">GivenArguments</param>
		private void tlMS_CustomDrawColumnHeader(object sender, DevExpress.XtraTreeList.CustomDrawColumnHeaderEventArgs e)
		{
			if (e.Column != null && e.Column.FieldName== "Select")
			{
				e.Caption = string.Empty;
			}
		}
		#endregion

		#region Profiles & Accounts
		/// <summary>
		/// Called when User wants to login with account name and password.
		/// </summary>
		/// <param name="sender">Given object.</param>
		/// <param name="e">Given arguments.</param>
		private void btnLogin_Click(object sender, EventArgs e)
		{
			// Applies the fields to the connection, then resets the profile drop-down to index 0
			// with the gate closed, so that handler does not start a device read of its own. A
			// successful login reads the points once. A failed one empties both trees and shows
			// the connection's message when there is one.
			string szResult = InitMyDataNetSettings();
			m_bForceUpdate = false;
			ddImportProfiles.SelectedIndex = 0;
			m_bForceUpdate = true;

			if (m_objMyDataNetConnect.IsInitialized)
			{
				m_bForceUpdate = false;
				GetMPList();
				m_bForceUpdate = true;
			}
			else
			{
				tlMP.Nodes.Clear();
				tlMS.Nodes.Clear();
				if (szResult != string.Empty)
				{
					ShowErrorMessage(szResult);
				}
			}
		}

		/// <summary>
		/// Called when the user wants to logout and close the form.
		/// </summary>
		/// <param name="sender">Given object</param>
		/// <param name="e">Given arguments</param>
		private void btnLogout_Click(object sender, EventArgs e)
		{
			if (m_objHost != null)
			{
				m_objHost.Close();
			}
		}

		/// <summary>
		/// Called when the user changes the currently used profile.
		/// </summary>
		/// <param name="sender">Given object.</param>
		/// <param name="e">Given arguments.</param>
		private void ddImportProfiles_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Without a login, a user choice other than index 0 is refused with a message and
			// reset to 0; this re-enters the handler, which then returns quietly. Index 0 starts
			// from scratch: a fresh config, empty trees, and a device read when the user made the
			// choice. A named profile replaces m_xConfig with a copy of its stored config and
			// applies it to the points already in the tree. A profile saved under another user
			// name disables saving and shows a warning.
			if (m_objMyDataNetConnect == null || m_objMyDataNetConnect.IsInitialized == false)
			{
				if (m_bForceUpdate && ddImportProfiles.SelectedIndex != 0)
				{
					ShowErrorMessage(ResMessages.erD2WLoginFirst);
					ddImportProfiles.SelectedIndex = 0;
				}

				return;
			}

			if (ddImportProfiles.SelectedIndex == 0)
			{
				btnSaveProfile.Enabled = false;
				btnDeleteProfile.Enabled = false;
				tlMP.Nodes.Clear();
				tlMS.Nodes.Clear();
				InitializeConfig(false);
				if (m_bForceUpdate)
				{
					btnReadDevices_Click(null, null);
				}
			}
			else
			{
				btnSaveProfile.Enabled = true;
				btnDeleteProfile.Enabled = true;
			}

			// Index 0 also reaches this lookup, with the new-profile label as the name.
			string szName = ddImportProfiles.SelectedItem.ToString();
			XElement xProfile = LoadProfile(szName);
			if (xProfile != null && xProfile.Element("MyDataNetImportConfig") != null)
			{
				XElement xConfig = new XElement(xProfile.Element("MyDataNetImportConfig"));
				if (xConfig.Attribute("Username") != null				&&
					m_objMyDataNetConnect		  != null				&&
					m_objMyDataNetConnect.IsInitialized					&&
					xConfig.Attribute("Username").Value != m_objMyDataNetConnect.Username)
				{
					btnSaveProfile.Enabled = false;
					ShowErrorMessage(string.Format(ResMessages.erD2WWrongUser, Environment.NewLine));
				}

				// attempt to import conflicting profile values from early versions.
				TryToAdaptXMLConfig(xConfig);

				// From here on, m_xConfig is the profile copy. The tree keeps the points read from
				// the server and takes only their stored settings.
				m_xConfig = xConfig;

				InitializeMPTree();

				tlMP.FocusedNode = null;
				tlMP.FocusedNode = tlMP.Nodes[0];
			}
		}

		/// <summary>
		/// Save profile under a new name.
		/// </summary>
		/// <param name="sender">Given object.</param>
		/// <param name="e">Given arguments.</param>
		private void btnSaveAs_Click(object sender, EventArgs e)
		{
			// Needs a login and at least one stored point. The name dialog repeats until the user
			// cancels or gives a non-empty name not yet in use; a taken name is offered again in
			// the next dialog. The new profile is a copy of m_xConfig. The drop-down is then
			// rebuilt with the new name selected, and the focused point is restored by its Id.
			if (m_objMyDataNetConnect.IsInitialized == false)
			{
				ShowErrorMessage(ResMessages.erD2WLoginFirst);
				return;
			}

			if (m_xConfig == null ||
				m_xConfig.Elements("MyDataNetMP").Count() == 0)
			{
				return;
			}

			string szNew;
			string szLast = string.Empty;

			bool bCancel = false;
			while (bCancel == false)
			{
				if (ShowSaveDialog(szLast, out szNew) == DialogResult.OK)
				{
					if (szNew == string.Empty)
					{
						ShowErrorMessage(ResMessages.erD2WProfileIsEmpty);
						bCancel = false;
					}
					else if (ProfileExists(szNew) == false)
					{
						XElement xConfig = CreateCurrentConfigAsProfile(szNew);
						if (xConfig != null)
						{
							SaveProfile(xConfig);
						}
						UpdateProfileDropDown(szNew, tlMP.FocusedNode.Id);
						bCancel = true;
					}
					else
					{
						ShowErrorMessage(ResMessages.erD2WProfileAlreadyExists);
						szLast = szNew;
						bCancel = false;
					}
				}
				else
				{
					bCancel = true;
				}
			}
		}

		/// <summary>
		/// Called when the user wants to delete the currently selected profile.
		/// </summary>
		/// <param name="sender">Given object.</param>
		/// <param name="e">Given arguments.</param>
		private void btnDeleteProfile_Click(object sender, EventArgs e)
		{
			// After confirmation, deletes the selected profile and rebuilds the drop-down at index
			// 0. If the selection is not a stored profile, such as the new-profile label, nothing
			// happens.
			DialogResult objResult = ShowQuestionMessage(ResMessages.msgD2WDeleteProfile);
			if (objResult == DialogResult.OK)
			{
				if (ProfileExists(ddImportProfiles.SelectedItem.ToString()) == false)
				{
					return;
				}

				DeleteProfile(ddImportProfiles.SelectedItem.ToString());
				UpdateProfileDropDown(string.Empty, tlMP.FocusedNode.Id);
			}
		}

		/// <summary>
		/// Called when the user wants to save the currently used profile.
		/// </summary>
		/// <param name="sender">Given object.</param>
		/// <param name="e">Given arguments.</param>
		private void btnSaveProfile_Click(object sender, EventArgs e)
		{
			// Overwrites the selected profile after confirmation. InitializeConfig(true) first
			// refreshes the connection attributes while keeping the point and series choices, and
			// SaveProfile then replaces the element with the same name.
			if (this.ddImportProfiles.SelectedIndex == 0)
			{
				return;
			}

			DialogResult objResult = ShowQuestionMessage(ResMessages.msgD2WOverwriteProfile);
			if (objResult == DialogResult.OK)
			{
				InitializeConfig(true);
				XElement xProfile = CreateCurrentConfigAsProfile(ddImportProfiles.SelectedItem.ToString());
				if (xProfile != null)
				{
					SaveProfile(xProfile);
				}
			}
		}

		/// <summary>
		/// Show a save dialog in order to set a profile name.
		/// </summary>
		/// <param name="szLastProfileName">Last profile name.</param>
		/// <param name="szNewProfileName">New profile name.</param>
		/// <returns>DialogResult</returns>
		private DialogResult ShowSaveDialog(string szLastProfileName, out string szNewProfileName)
		{
			// Shows UC_EditProfile in a modal form, prefilled with the rejected name when there is
			// one, and returns the control's result and name. Any exception returns Abort with an
			// empty name, which callers treat like a cancel.
			try
			{
				DialogResult dr = DialogResult.Abort;

				XtraForm      objTopContainer  = new XtraForm(){Text = ResWinComponents.dpSaveProfile};
				UC_EditProfile objBottomContainer;

				if (szLastProfileName == string.Empty)
				{
					objBottomContainer = new UC_EditProfile(objTopContainer);
				}
				else
				{
					objBottomContainer = new UC_EditProfile(objTopContainer, szLastProfileName);
				}
				objBottomContainer.InfoString = ResMessages.inD2WEnterProfileName;
				objTopContainer.ClientSize  = new System.Drawing.Size(objBottomContainer.Size.Width, objBottomContainer.Size.Height);
	
				objTopContainer.Icon = ResWinComponents.DorrarenIcon;
				objTopContainer.Controls.Add(objBottomContainer);
				objTopContainer.StartPosition = FormStartPosition.CenterScreen;

				objTopContainer.ShowDialog();
				dr = objBottomContainer.Result;

				szNewProfileName = objBottomContainer.ProfileName;

				objTopContainer.Dispose();

				return dr;
			}
			catch
			{
				szNewProfileName = string.Empty;
				return DialogResult.Abort;
			}
		}

		/// <summary>
		/// Create a new profile element.
		/// </summary>
		/// <returns></returns>
		private XElement CreateEmptyProfile()
		{
			// Template for a stored profile: an empty Name, with CreatedOn and ChangedOn both set
			// to now in Config.DateTimeFormatInfo.
			XElement xRet = new XElement("MyDataNetProfile");
			xRet.Add(new XAttribute("Name", string.Empty));
			xRet.Add(new XAttribute("CreatedOn" , System.DateTime.Now.ToString(Config.DateTimeFormatInfo)));
			xRet.Add(new XAttribute("ChangedOn" , System.DateTime.Now.ToString(Config.DateTimeFormatInfo)));

			return xRet;
		}

		/// <summary>
		/// Create a profile by a given name using the currently used configuration.
		/// </summary>
		/// <param name="szProfileName">Given name.</param>
		/// <returns>XML element that holds the profile.</returns>
		private XElement CreateCurrentConfigAsProfile(string szProfileName)
		{
			// Wraps a deep copy of m_xConfig in a new profile. The Password attribute is blanked
			// in the copy only, so m_xConfig keeps its value. Returns null when there is no
			// config.
			if (m_xConfig == null)
			{
				return null;
			}

			XElement xRet = CreateEmptyProfile();
			xRet.Attribute("Name").Value = szProfileName;

			// the account password is kept in the login settings, not in the profile
			XElement xConfig = new XElement(m_xConfig);
			if (xConfig.Attribute("Password") != null)
			{
				xConfig.Attribute("Password").Value = string.Empty;
			}

			xRet.Add(xConfig);

			return xRet;
		}

		/// <summary>
		/// Check if a profile with a given name exists.
		/// </summary>
		/// <param name="szName">Profile name.</param>
		/// <returns>true | false</returns>
		private bool ProfileExists(string szName)
		{
			// Exact, case-sensitive match on the Name attribute of the stored profiles; no
			// collection, or no profiles, gives false.
			if (ApplStructure.ValdeFenAPI.GlobalAPI.AppSetting.MyDataNetImportProfiles == null ||
				ApplStructure.ValdeFenAPI.GlobalAPI.AppSetting.MyDataNetImportProfiles.Elements("MyDataNetProfile") == null ||
				ApplStructure.ValdeFenAPI.GlobalAPI.AppSetting.MyDataNetImportProfiles.Elements("MyDataNetProfile").Count() == 0)
			{
				return false;
			}

			foreach (XElement xProfile in ApplStructure.ValdeFenAPI.GlobalAPI.AppSetting.MyDataNetImportProfiles.Elements("MyDataNetProfile"))
			{
				if (xProfile.Attribute("Name").Value == szName)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Delete a profile with a given name.
		/// </summary>
		/// <param name="szName">given name</param>
		/// <returns>true | false</returns>
		private bool DeleteProfile(string szName)
		{
			// Removes every profile with this name and writes the application settings. Returns
			// false without writing when none matches.
			if (ApplStructure.ValdeFenAPI.GlobalAPI.AppSetting.MyDataNetImportProfiles == null ||
				ApplStructure.ValdeFenAPI.GlobalAPI.AppSetting.MyDataNetImportProfiles.Elements("MyDataNetProfile") == null ||
				ApplStructure.ValdeFenAPI.GlobalAPI.AppSetting.MyDataNetImportProfiles.Elements("MyDataNetProfile").Count() == 0)
			{
				return false;
			}

			IEnumerable<XElement> objProfiles = ApplStructure.ValdeFenAPI.GlobalAPI.AppSetting.MyDataNetImportProfiles.Elements("MyDataNetProfile").Where(a => a.Attribute("Name").Value == szName);
			if (objProfiles == null || objProfiles.Count() == 0)
			{
				return false;
			}

			objProfiles.Remove();
			ApplStructure.ValdeFenAPI.GlobalAPI.WriteApplicationSettings();

			return true;
		}

		/// <summary>
		/// Load XML element defined by profile name.
		/// </summary>
		/// <param name="szName">Given profile name.</param>
		/// <returns>XElement</returns>
		private XElement LoadProfile(string szName)
		{
			// Returns the first stored profile with this name, or null. The element returned is
			// the stored one itself, so the caller copies its config before changing it.
			if(ApplStructure.ValdeFenAPI.GlobalAPI.AppSetting.MyDataNetImportProfiles == null ||
				ApplStructure.ValdeFenAPI.GlobalAPI.AppSetting.MyDataNetImportProfiles.Elements("MyDataNetProfile") == null          ||
				ApplStructure.ValdeFenAPI.GlobalAPI.AppSetting.MyDataNetImportProfiles.Elements("MyDataNetProfile").Count() == 0)
			{
				return null;
			}

			IEnumerable<XElement> xElements = ApplStructure.ValdeFenAPI.GlobalAPI.AppSetting.MyDataNetImportProfiles.Elements("MyDataNetProfile").Where(a => a.Attribute("Name").Value == szName);
			if(xElements == null || xElements.Count() == 0)
			{
				return null;
			}

			return xElements.First();
		}

		/// <summary>
		/// Save profile XML in application settings.
		/// </summary>
		/// <param name="xProfile">Given XML Element.</param>
		private void SaveProfile(XElement xProfile)
		{
			// A missing collection, or one with no profiles, is replaced by a new
			// ProfileCollection. Profiles with the same name are removed before the new one is
			// appended, so afterwards the name occurs exactly once; the settings are then written.
			if (ApplStructure.ValdeFenAPI.GlobalAPI.AppSetting.MyDataNetImportProfiles == null ||
				ApplStructure.ValdeFenAPI.GlobalAPI.AppSetting.MyDataNetImportProfiles.Elements("MyDataNetProfile") == null ||
				ApplStructure.ValdeFenAPI.GlobalAPI.AppSetting.MyDataNetImportProfiles.Elements("MyDataNetProfile").Count() == 0)
			{
				ApplStructure.ValdeFenAPI.GlobalAPI.AppSetting.MyDataNetImportProfiles = new XElement("ProfileCollection");
			}

			IEnumerable<XElement> xElements = ApplStructure.ValdeFenAPI.GlobalAPI.AppSetting.MyDataNetImportProfiles.Elements("MyDataNetProfile").Where(a => a.Attribute("Name").Value == xProfile.Attribute("Name").Value);
			if(xElements != null && xElements.Count() != 0)
			{
				xElements.Remove();
			}

			ApplStructure.ValdeFenAPI.GlobalAPI.AppSetting.MyDataNetImportProfiles.Add(xProfile);

			ApplStructure.ValdeFenAPI.GlobalAPI.WriteApplicationSettings();
		}

		/// <summary>
		/// Update drop down that holds the imported profile.
		/// </summary>
		/// <param name="szProfileName"></param>
		/// <param name="nSelectedIndex"></param>
		private void UpdateProfileDropDown(string szProfileName, int nSelectedIndex)
		{
			// Index 0 always holds the new-profile label, followed by the stored profile names in
			// order. The given name is selected, or index 0 when the name is empty. The point at
			// nSelectedIndex is refocused when the tree has that many nodes. Exceptions are
			// swallowed.
			try
			{
				ddImportProfiles.Properties.Items.Clear();
				ddImportProfiles.Properties.Items.Add(ResWinComponents.laNewProfile);

				if (ApplStructure.ValdeFenAPI.GlobalAPI.AppSetting.MyDataNetImportProfiles != null)
				{
					foreach (XElement xProfile in ApplStructure.ValdeFenAPI.GlobalAPI.AppSetting.MyDataNetImportProfiles.Elements("MyDataNetProfile"))
					{
						ddImportProfiles.Properties.Items.Add(xProfile.Attribute("Name").Value);
					}
				}

				if (szProfileName == string.Empty)
				{
					ddImportProfiles.SelectedIndex = 0;
				}
				else
					ddImportProfiles.SelectedItem = szProfileName;

				if (nSelectedIndex < tlMP.Nodes.Count)
				{
					tlMP.FocusedNode = tlMP.Nodes[nSelectedIndex];
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Show error message with a given message.
		/// </summary>
		/// <param name="szMessage">Given message.</param>
		private void ShowErrorMessage(string szMessage)
		{
			XtraMessageBox.Show(szMessage, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		/// <summary>
		/// Show questionary messagebox with a given message.
		/// </summary>
		/// <param name="szMessage">Given message.</param>
		/// <returns>DialogResult</returns>
		private DialogResult ShowQuestionMessage(string szMessage)
		{
			// Returns OK or Cancel; each caller acts only on OK.
			return XtraMessageBox.Show(szMessage, string.Empty, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
		}
		#endregion

		#region Import profiles
		/// <summary>
		/// Called when user changes the start date/time.
		/// </summary>
		/// <param name="objValue">Given value.</param>
		private void UC_TimeStart_Event_ConfiguredValueChanged(System.DateTime objValue)
		{
			try
			{
				// Stores the edited start in the focused point and in its stored element. With no
				// focused node, the exception is swallowed and nothing is stored.
				MyDataNet_MP objMP = tlMP.FocusedNode.Tag as MyDataNet_MP;
				if(objMP != null)
				{
					objMP.ImportStart = m_objStart = objValue;

					SetAddMPConfig(objMP);
				}
			}
			catch
			{
			}
		}
		
		/// <summary>
		/// Called when user changes the stop date/time.
		/// </summary>
		/// <param name="objValue">Given value.</param>
		private void UC_TimeStop_Event_ConfiguredValueChanged(DateTime objValue)
		{
			// Same as the start handler, for the stop time.
			try
			{
				MyDataNet_MP objMP = tlMP.FocusedNode.Tag as MyDataNet_MP;
				if(objMP != null)
				{
					objMP.ImportStop = m_objStop = objValue;

					SetAddMPConfig(objMP);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// This method tries to adapt changes that occur by switching to a newer software version.
		/// Normally used if not all settings can be applied after profile switching.
		/// </summary>
		/// <param name="xNewConfig">Given xml element.</param>
		/// <returns>Given xml element.</returns>
		private XElement TryToAdaptXMLConfig(XElement xNewConfig)
		{
			// Handles each point in the profile config that also exists in m_xConfig with the same
			// ID. Where both sides have the attribute, it copies Selected, MPLinkID, ImportStart
			// and ImportStop onto the current element. It then removes the children of every
			// current element with that ID and copies the profile's series elements into the first
			// of them. The argument is returned unchanged.
			if (xNewConfig.Elements("MyDataNetMP") == null ||
				xNewConfig.Elements("MyDataNetMP").Count() == 0)
			{
				return xNewConfig;
			}

			foreach (XElement xConfig in xNewConfig.Elements("MyDataNetMP"))
			{
				IEnumerable<XElement> xElements = m_xConfig.Elements("MyDataNetMP").Where(a => a.Attribute("ID").Value == xConfig.Attribute("ID").Value);

				if (xElements != null && xElements.Count() > 0)
				{
					if (xElements.First().Attribute("Selected") != null && xConfig.Attribute("Selected") != null)
					{
						xElements.First().SetAttributeValue("Selected", xConfig.Attribute("Selected").Value);
					}
					if (xElements.First().Attribute("MPLinkID") != null && xConfig.Attribute("MPLinkID") != null)
					{
						xElements.First().SetAttributeValue("MPLinkID", xConfig.Attribute("MPLinkID").Value);
					}
					if (xElements.First().Attribute("ImportStart") != null && xConfig.Attribute("ImportStart") != null)
					{
						xElements.First().SetAttributeValue("ImportStart", xConfig.Attribute("ImportStart").Value);
					}
					if (xElements.First().Attribute("ImportStop") != null && xConfig.Attribute("ImportStop") != null)
					{
						xElements.First().SetAttributeValue("ImportStop", xConfig.Attribute("ImportStop").Value);
					}

					IEnumerable<XElement> xOuterElements = xElements.Elements();
					xOuterElements.Remove();

					if (xConfig.Elements("MyDataNetMS") != null)
					{
						foreach (XElement xInnerElement in xConfig.Elements("MyDataNetMS"))
						{
							xElements.First().Add(new XElement(xInnerElement));
						}
					}
				}
			}

			return xNewConfig;
		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed.</param>
		protected override void Dispose(bool disposing)
		{
			// Releases the components container only when called with disposing true, then
			// disposes the base control.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls from resources and wires their events. The four text fields go to
		/// the two enable-save handlers, and both trees get CellValueChanging and header drawing.
		/// The point tree also gets focus changes, the two time editors get their change handlers,
		/// and each button gets its click handler. The Select columns are unbound Boolean columns.
		/// The link and type columns edit through repMP, repositoryItemComboBox2 and repDDType.
		/// </summary>
		private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MyDataNetConnectDialog));
            this.edtUsername = new DevExpress.XtraEditors.TextEdit();
            this.laPassword = new DevExpress.XtraEditors.LabelControl();
            this.laUserName = new DevExpress.XtraEditors.LabelControl();
            this.edtPassword = new DevExpress.XtraEditors.TextEdit();
            this.edtD2WServer = new DevExpress.XtraEditors.TextEdit();
            this.laD2WServer = new DevExpress.XtraEditors.LabelControl();
            this.btnReadDevices = new DevExpress.XtraEditors.SimpleButton();
            this.btnImportData = new DevExpress.XtraEditors.SimpleButton();
            this.laPort = new DevExpress.XtraEditors.LabelControl();
            this.edtPort = new DevExpress.XtraEditors.TextEdit();
            this.btnSaveChangedSettings = new DevExpress.XtraEditors.SimpleButton();
            this.tlMP = new DevExpress.XtraTreeList.TreeList();
            this.tlc1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlc2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlc3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repMP = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.tlMS = new DevExpress.XtraTreeList.TreeList();
            this.tlc4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlc5 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlc6 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemComboBox2 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.tlc7 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repDDType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.btnMPSelectAll = new DevExpress.XtraEditors.SimpleButton();
            this.btnMPDeselectAll = new DevExpress.XtraEditors.SimpleButton();
            this.btnMSSelectAll = new DevExpress.XtraEditors.SimpleButton();
            this.btnMSDeselectAll = new DevExpress.XtraEditors.SimpleButton();
            this.gcMP = new DevExpress.XtraEditors.GroupControl();
            this.UC_TimeStart = new ValdeFen.WinComponents.Calculation.UC_TimeEdit();
            this.UC_TimeStop = new ValdeFen.WinComponents.Calculation.UC_TimeEdit();
            this.gcMS = new DevExpress.XtraEditors.GroupControl();
            this.btnAutomaticImport = new DevExpress.XtraEditors.SimpleButton();
            this.btnLogin = new DevExpress.XtraEditors.SimpleButton();
            this.btnSaveLogin = new DevExpress.XtraEditors.SimpleButton();
            this.btnLogout = new DevExpress.XtraEditors.SimpleButton();
            this.ddImportProfiles = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnSaveProfile = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeleteProfile = new DevExpress.XtraEditors.SimpleButton();
            this.gcProfiles = new DevExpress.XtraEditors.GroupControl();
            this.btnSaveAs = new DevExpress.XtraEditors.SimpleButton();
            this.gcAccount = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.edtUsername.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtD2WServer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlMP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repMP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlMS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDDType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcMP)).BeginInit();
            this.gcMP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcMS)).BeginInit();
            this.gcMS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddImportProfiles.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcProfiles)).BeginInit();
            this.gcProfiles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcAccount)).BeginInit();
            this.gcAccount.SuspendLayout();
            this.SuspendLayout();
            // 
            // edtUsername
            // 
            resources.ApplyResources(this.edtUsername, "edtUsername");
            this.edtUsername.Name = "edtUsername";
            this.edtUsername.EditValueChanged += new System.EventHandler(this.edt_UNPW_EditValueChanged);
            // 
            // laPassword
            // 
            resources.ApplyResources(this.laPassword, "laPassword");
            this.laPassword.Name = "laPassword";
            // 
            // laUserName
            // 
            resources.ApplyResources(this.laUserName, "laUserName");
            this.laUserName.Name = "laUserName";
            // 
            // edtPassword
            // 
            resources.ApplyResources(this.edtPassword, "edtPassword");
            this.edtPassword.Name = "edtPassword";
            this.edtPassword.Properties.PasswordChar = '•';
            this.edtPassword.EditValueChanged += new System.EventHandler(this.edt_UNPW_EditValueChanged);
            // 
            // edtD2WServer
            // 
            resources.ApplyResources(this.edtD2WServer, "edtD2WServer");
            this.edtD2WServer.Name = "edtD2WServer";
            this.edtD2WServer.EditValueChanged += new System.EventHandler(this.edt_SAPT_EditValueChanged);
            // 
            // laD2WServer
            // 
            resources.ApplyResources(this.laD2WServer, "laD2WServer");
            this.laD2WServer.Name = "laD2WServer";
            // 
            // btnReadDevices
            // 
            resources.ApplyResources(this.btnReadDevices, "btnReadDevices");
            this.btnReadDevices.Name = "btnReadDevices";
            this.btnReadDevices.Click += new System.EventHandler(this.btnReadDevices_Click);
            // 
            // btnImportData
            // 
            resources.ApplyResources(this.btnImportData, "btnImportData");
            this.btnImportData.Name = "btnImportData";
            this.btnImportData.Click += new System.EventHandler(this.btnImportData_Click);
            // 
            // laPort
            // 
            resources.ApplyResources(this.laPort, "laPort");
            this.laPort.Name = "laPort";
            // 
            // edtPort
            // 
            resources.ApplyResources(this.edtPort, "edtPort");
            this.edtPort.Name = "edtPort";
            this.edtPort.Properties.Mask.EditMask = resources.GetString("edtPort.Properties.Mask.EditMask");
            this.edtPort.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edtPort.Properties.Mask.MaskType")));
            this.edtPort.EditValueChanged += new System.EventHandler(this.edt_SAPT_EditValueChanged);
            // 
            // btnSaveChangedSettings
            // 
            resources.ApplyResources(this.btnSaveChangedSettings, "btnSaveChangedSettings");
            this.btnSaveChangedSettings.Name = "btnSaveChangedSettings";
            this.btnSaveChangedSettings.Click += new System.EventHandler(this.btnSaveChangedSettings_Click);
            // 
            // tlMP
            // 
            this.tlMP.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlc1,
            this.tlc2,
            this.tlc3});
            resources.ApplyResources(this.tlMP, "tlMP");
            this.tlMP.Name = "tlMP";
            this.tlMP.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repMP});
            this.tlMP.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.tlMP_FocusedNodeChanged);
            this.tlMP.CellValueChanging += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.tlMP_CellValueChanging);
            this.tlMP.CustomDrawColumnHeader += new DevExpress.XtraTreeList.CustomDrawColumnHeaderEventHandler(this.tlMP_CustomDrawColumnHeader);
            // 
            // tlc1
            // 
            this.tlc1.FieldName = "Select";
            resources.ApplyResources(this.tlc1, "tlc1");
            this.tlc1.Name = "tlc1";
            this.tlc1.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Boolean;
            // 
            // tlc2
            // 
            resources.ApplyResources(this.tlc2, "tlc2");
            this.tlc2.FieldName = "Name";
            this.tlc2.Name = "tlc2";
            this.tlc2.OptionsColumn.AllowEdit = false;
            this.tlc2.OptionsColumn.AllowMove = false;
            // 
            // tlc3
            // 
            resources.ApplyResources(this.tlc3, "tlc3");
            this.tlc3.ColumnEdit = this.repMP;
            this.tlc3.FieldName = "Messtellen";
            this.tlc3.Name = "tlc3";
            // 
            // repMP
            // 
            resources.ApplyResources(this.repMP, "repMP");
            this.repMP.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repMP.Buttons"))))});
            this.repMP.Name = "repMP";
            this.repMP.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // tlMS
            // 
            this.tlMS.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlc4,
            this.tlc5,
            this.tlc6,
            this.tlc7});
            resources.ApplyResources(this.tlMS, "tlMS");
            this.tlMS.Name = "tlMS";
            this.tlMS.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox2,
            this.repDDType});
            this.tlMS.CellValueChanging += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.tlMS_CellValueChanging);
            this.tlMS.CustomDrawColumnHeader += new DevExpress.XtraTreeList.CustomDrawColumnHeaderEventHandler(this.tlMS_CustomDrawColumnHeader);
            // 
            // tlc4
            // 
            this.tlc4.FieldName = "Select";
            resources.ApplyResources(this.tlc4, "tlc4");
            this.tlc4.Name = "tlc4";
            this.tlc4.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Boolean;
            // 
            // tlc5
            // 
            resources.ApplyResources(this.tlc5, "tlc5");
            this.tlc5.FieldName = "Name";
            this.tlc5.Name = "tlc5";
            this.tlc5.OptionsColumn.AllowEdit = false;
            // 
            // tlc6
            // 
            resources.ApplyResources(this.tlc6, "tlc6");
            this.tlc6.ColumnEdit = this.repositoryItemComboBox2;
            this.tlc6.FieldName = "Messreihen";
            this.tlc6.Name = "tlc6";
            // 
            // repositoryItemComboBox2
            // 
            resources.ApplyResources(this.repositoryItemComboBox2, "repositoryItemComboBox2");
            this.repositoryItemComboBox2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBox2.Buttons"))))});
            this.repositoryItemComboBox2.Name = "repositoryItemComboBox2";
            this.repositoryItemComboBox2.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // tlc7
            // 
            resources.ApplyResources(this.tlc7, "tlc7");
            this.tlc7.ColumnEdit = this.repDDType;
            this.tlc7.FieldName = "Type";
            this.tlc7.Name = "tlc7";
            // 
            // repDDType
            // 
            resources.ApplyResources(this.repDDType, "repDDType");
            this.repDDType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repDDType.Buttons"))))});
            this.repDDType.Name = "repDDType";
            this.repDDType.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // btnMPSelectAll
            // 
            resources.ApplyResources(this.btnMPSelectAll, "btnMPSelectAll");
            this.btnMPSelectAll.Name = "btnMPSelectAll";
            this.btnMPSelectAll.Click += new System.EventHandler(this.btnMPSelectAll_Click);
            // 
            // btnMPDeselectAll
            // 
            resources.ApplyResources(this.btnMPDeselectAll, "btnMPDeselectAll");
            this.btnMPDeselectAll.Name = "btnMPDeselectAll";
            this.btnMPDeselectAll.Click += new System.EventHandler(this.btnMPDeselectAll_Click);
            // 
            // btnMSSelectAll
            // 
            resources.ApplyResources(this.btnMSSelectAll, "btnMSSelectAll");
            this.btnMSSelectAll.Name = "btnMSSelectAll";
            this.btnMSSelectAll.Click += new System.EventHandler(this.btnMSSelectAll_Click);
            // 
            // btnMSDeselectAll
            // 
            resources.ApplyResources(this.btnMSDeselectAll, "btnMSDeselectAll");
            this.btnMSDeselectAll.Name = "btnMSDeselectAll";
            this.btnMSDeselectAll.Click += new System.EventHandler(this.btnMSDeselectAll_Click);
            // 
            // gcMP
            // 
            this.gcMP.Controls.Add(this.tlMP);
            this.gcMP.Controls.Add(this.btnReadDevices);
            this.gcMP.Controls.Add(this.UC_TimeStart);
            this.gcMP.Controls.Add(this.btnMPDeselectAll);
            this.gcMP.Controls.Add(this.UC_TimeStop);
            this.gcMP.Controls.Add(this.btnMPSelectAll);
            resources.ApplyResources(this.gcMP, "gcMP");
            this.gcMP.Name = "gcMP";
            // 
            // UC_TimeStart
            // 
            this.UC_TimeStart.CurrentTime = new System.DateTime(0L);
            this.UC_TimeStart.Label = "Start";
            resources.ApplyResources(this.UC_TimeStart, "UC_TimeStart");
            this.UC_TimeStart.Name = "UC_TimeStart";
            this.UC_TimeStart.Event_ConfiguredValueChanged += new ValdeFen.WinComponents.Calculation.Delegated_ConfiguredValueChanged(this.UC_TimeStart_Event_ConfiguredValueChanged);
            // 
            // UC_TimeStop
            // 
            this.UC_TimeStop.CurrentTime = new System.DateTime(0L);
            this.UC_TimeStop.Label = "Start";
            resources.ApplyResources(this.UC_TimeStop, "UC_TimeStop");
            this.UC_TimeStop.Name = "UC_TimeStop";
            this.UC_TimeStop.Event_ConfiguredValueChanged += new ValdeFen.WinComponents.Calculation.Delegated_ConfiguredValueChanged(this.UC_TimeStop_Event_ConfiguredValueChanged);
            // 
            // gcMS
            // 
            this.gcMS.Controls.Add(this.tlMS);
            this.gcMS.Controls.Add(this.btnMSSelectAll);
            this.gcMS.Controls.Add(this.btnMSDeselectAll);
            resources.ApplyResources(this.gcMS, "gcMS");
            this.gcMS.Name = "gcMS";
            // 
            // btnAutomaticImport
            // 
            resources.ApplyResources(this.btnAutomaticImport, "btnAutomaticImport");
            this.btnAutomaticImport.Name = "btnAutomaticImport";
            this.btnAutomaticImport.Click += new System.EventHandler(this.btnAutomaticImport_Click);
            // 
            // btnLogin
            // 
            resources.ApplyResources(this.btnLogin, "btnLogin");
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // btnSaveLogin
            // 
            resources.ApplyResources(this.btnSaveLogin, "btnSaveLogin");
            this.btnSaveLogin.Name = "btnSaveLogin";
            this.btnSaveLogin.Click += new System.EventHandler(this.btnSaveLogin_Click);
            // 
            // btnLogout
            // 
            resources.ApplyResources(this.btnLogout, "btnLogout");
            this.btnLogout.Name = "btnLogout";
            this.btnLogout.Click += new System.EventHandler(this.btnLogout_Click);
            // 
            // ddImportProfiles
            // 
            resources.ApplyResources(this.ddImportProfiles, "ddImportProfiles");
            this.ddImportProfiles.Name = "ddImportProfiles";
            this.ddImportProfiles.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddImportProfiles.Properties.Buttons"))))});
            this.ddImportProfiles.SelectedIndexChanged += new System.EventHandler(this.ddImportProfiles_SelectedIndexChanged);
            // 
            // btnSaveProfile
            // 
            resources.ApplyResources(this.btnSaveProfile, "btnSaveProfile");
            this.btnSaveProfile.Name = "btnSaveProfile";
            this.btnSaveProfile.Click += new System.EventHandler(this.btnSaveProfile_Click);
            // 
            // btnDeleteProfile
            // 
            resources.ApplyResources(this.btnDeleteProfile, "btnDeleteProfile");
            this.btnDeleteProfile.Name = "btnDeleteProfile";
            this.btnDeleteProfile.Click += new System.EventHandler(this.btnDeleteProfile_Click);
            // 
            // gcProfiles
            // 
            this.gcProfiles.Controls.Add(this.btnSaveAs);
            this.gcProfiles.Controls.Add(this.ddImportProfiles);
            this.gcProfiles.Controls.Add(this.btnDeleteProfile);
            this.gcProfiles.Controls.Add(this.btnSaveProfile);
            resources.ApplyResources(this.gcProfiles, "gcProfiles");
            this.gcProfiles.Name = "gcProfiles";
            // 
            // btnSaveAs
            // 
            resources.ApplyResources(this.btnSaveAs, "btnSaveAs");
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
            // 
            // gcAccount
            // 
            this.gcAccount.Controls.Add(this.edtUsername);
            this.gcAccount.Controls.Add(this.btnLogout);
            this.gcAccount.Controls.Add(this.edtPassword);
            this.gcAccount.Controls.Add(this.btnLogin);
            this.gcAccount.Controls.Add(this.btnSaveLogin);
            this.gcAccount.Controls.Add(this.laUserName);
            this.gcAccount.Controls.Add(this.laPassword);
            resources.ApplyResources(this.gcAccount, "gcAccount");
            this.gcAccount.Name = "gcAccount";
            // 
            // MyDataNetConnectDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gcAccount);
            this.Controls.Add(this.gcProfiles);
            this.Controls.Add(this.btnAutomaticImport);
            this.Controls.Add(this.gcMS);
            this.Controls.Add(this.gcMP);
            this.Controls.Add(this.btnSaveChangedSettings);
            this.Controls.Add(this.edtPort);
            this.Controls.Add(this.laPort);
            this.Controls.Add(this.btnImportData);
            this.Controls.Add(this.edtD2WServer);
            this.Controls.Add(this.laD2WServer);
            this.Name = "MyDataNetConnectDialog";
            this.Load += new System.EventHandler(this.MyDataNetConnectDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.edtUsername.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtD2WServer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlMP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repMP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlMS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repDDType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcMP)).EndInit();
            this.gcMP.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcMS)).EndInit();
            this.gcMS.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ddImportProfiles.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcProfiles)).EndInit();
            this.gcProfiles.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcAccount)).EndInit();
            this.gcAccount.ResumeLayout(false);
            this.gcAccount.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

	  }
    }
}
