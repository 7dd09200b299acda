/*
 * A settings panel, shown inside a host form, lets the user view and change the application's
 * global and per-user settings. Most changes are written through ValdeFenAPI.GlobalAPI as soon as
 * a control's event fires. The parameterless constructor builds the controls, loads the current
 * values into them and enables features from the application's component bits. The two-argument
 * constructor then attaches the host, selects the starting tab and turns on saving for the view
 * and statistic check boxes. Tab switches load data on demand: skins and languages, installed
 * add-ons, or an update list fetched by a background worker. Add-ons are copied into a GUID-named
 * folder and test-loaded before registration, and updates are downloaded packet by packet before
 * an updater is started.
 */
#region Using Directives

using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Collections;
using System.ComponentModel;

using System.Windows.Forms;
using System.Drawing.Drawing2D;

using System.Net;

using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Runtime.Remoting;

using ValdeFen.Common;
using ValdeFen.ApplStructure;
using ValdeFen.Templates;
using ValdeFen.Utils.BGWorker;
using ValdeFen.WinComponents.BaseMenu;
using ValdeFen.WinComponents.DorrarenVersion;
using ValdeFen.TemplateInAppDomain;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;

#endregion

namespace ValdeFen.WinComponents.GlobalConfig {
	/// <summary>
	/// The main form for editing user global settings
	/// </summary>
	public class GlobalConfig : DevExpress.XtraEditors.XtraUserControl {
		#region Variables
		/// <summary>
		/// The object that shows this control. An XtraForm host gets its title from the culture
		/// resources and its Disposed event ends the culture subscription; a Form host is closed by
		/// the close buttons.
		/// </summary>
		private object m_ObjHost;
		private DevExpress.XtraEditors.SimpleButton btnClose;
		private DevExpress.XtraTab.XtraTabControl tcSettings;
		private DevExpress.XtraTab.XtraTabPage tcpGeneral;
		private DevExpress.XtraEditors.LabelControl laAppDataDir;
		private DevExpress.XtraEditors.TextEdit edtAppDataDir;
		private DevExpress.XtraEditors.SimpleButton btnChooseAppDataDir;
		private DevExpress.XtraTab.XtraTabPage tcpAddOns;
		private DevExpress.XtraTab.XtraTabPage tcpSpecialSettings;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		private DevExpress.XtraEditors.CheckEdit cbAutoSaveEnabled;
		private DevExpress.XtraEditors.CheckEdit cbClosePanelOnProjectClose;
		private DevExpress.XtraEditors.CheckEdit cbAllowAutoPopUpMessagePanel;
		private DevExpress.XtraEditors.CheckEdit cbAllowMultipleProjects;
		private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
		private DevExpress.XtraEditors.LabelControl laSelectAddOn;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private DevExpress.XtraEditors.SimpleButton btnInstall;
		private DevExpress.XtraEditors.SimpleButton btnChooseAddOn;
		private DevExpress.XtraEditors.TextEdit edtAddOnFile;
		private DevExpress.XtraEditors.LabelControl laResult;
		private DevExpress.XtraGrid.GridControl gcInstalledAddOns;
		private DevExpress.XtraGrid.Views.Grid.GridView gvInstalledAddOns;
		private DevExpress.XtraGrid.Columns.GridColumn colChecked;
		private DevExpress.XtraGrid.Columns.GridColumn colImage;
		private DevExpress.XtraGrid.Columns.GridColumn colName;
		private DevExpress.XtraGrid.Columns.GridColumn colPath;
		private DevExpress.XtraEditors.SimpleButton btnUninstall;
		private DevExpress.Utils.ImageCollection icAddOnIcons;
		private System.ComponentModel.IContainer components; 
		private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit2;
		private DevExpress.XtraEditors.SimpleButton btnCloseInstall;
		private DevExpress.XtraEditors.GroupControl gcProjectView;
		private DevExpress.XtraEditors.CheckEdit cbShowDocByDefault;
		private DevExpress.XtraEditors.CheckEdit cbShowWorkingByDefault;
		private DevExpress.XtraEditors.CheckEdit cbShowFinalByDefault;
		private DevExpress.XtraEditors.CheckEdit cbShowRawByDefault;
		private DevExpress.XtraEditors.CheckEdit cbShowImagesByDefault;
		private DevExpress.XtraEditors.SimpleButton btnCloseFlags;
		private DevExpress.XtraTab.XtraTabPage tcpDataHandling;
		private DevExpress.XtraEditors.LabelControl laReplaceNoDataGrid;
		private DevExpress.XtraEditors.TextEdit edtNoDataGrid;
		private DevExpress.XtraEditors.LabelControl laReplaceNoData;
		private DevExpress.XtraEditors.LabelControl laInterpType;
		private DevExpress.XtraEditors.ComboBoxEdit ddNoDataReplace;
		private DevExpress.XtraEditors.ComboBoxEdit ddInterpMethod;
		private DevExpress.XtraEditors.CheckEdit rbNoDataString;
		private DevExpress.XtraEditors.TextEdit edtNoData;
		private DevExpress.XtraEditors.LabelControl laLanguage;
		private DevExpress.XtraEditors.LabelControl laDesign;
		private DevExpress.XtraEditors.DropDownButton dropDownButton2;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.SimpleButton simpleButton1;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.TextEdit textEdit1;
		private DevExpress.XtraEditors.SimpleButton simpleButton2;
		private DevExpress.XtraEditors.ComboBoxEdit ddLanguage;
		private DevExpress.XtraEditors.ComboBoxEdit ddDesign;
		private DevExpress.XtraEditors.CheckEdit cbAutoReCalcEnabled;
		private DevExpress.XtraEditors.SimpleButton btnClose2;
		private DevExpress.XtraTab.XtraTabPage tcpInfo;
		private System.Windows.Forms.Label la_VersionString;
		private System.Windows.Forms.Label laVersionText;
		private DevExpress.XtraEditors.SimpleButton btnClose3;
		private DevExpress.XtraEditors.SimpleButton btnRestoreDefaultSettings;
		private System.Windows.Forms.GroupBox groupBox1;
		private DevExpress.XtraEditors.ColorEdit ddCurveColorSelection;
		private DevExpress.XtraEditors.ColorEdit ddGraphBackgroundColor;
		private DevExpress.XtraEditors.LabelControl laGraphBackgroundColor;
		private DevExpress.XtraEditors.LabelControl laLineColors;
		private DevExpress.XtraEditors.ComboBoxEdit ddCurveSelection;
		private DevExpress.XtraEditors.CheckEdit cbAutoReCalcStatisticEnabled;
		private DevExpress.XtraEditors.GroupControl gcStatisticParameter;
		private DevExpress.XtraEditors.CheckEdit cbStatMax;
		private DevExpress.XtraEditors.CheckEdit cbStatGapsDuration;
		private DevExpress.XtraEditors.CheckEdit cbStatNumGaps;
		private DevExpress.XtraEditors.CheckEdit cbStatMaxTime;
		private DevExpress.XtraEditors.CheckEdit cbStatMinTime;
		private DevExpress.XtraEditors.CheckEdit cbStatMin;
		private DevExpress.XtraEditors.CheckEdit cbStatSum;
		private DevExpress.XtraEditors.CheckEdit cbStatAverage;
		private DevExpress.XtraEditors.CheckEdit cbStatTo;
		private DevExpress.XtraEditors.CheckEdit cbStatFrom;
		private DevExpress.XtraEditors.CheckEdit cbStatMeasDuration;
		private DevExpress.XtraEditors.CheckEdit cbStatName;
		private DevExpress.XtraEditors.CheckEdit cbStatNumMeasValues;
		/// <summary>
		/// Tab index passed by the host. Selecting a page other than the current one fires
		/// tcSettings_SelectedPageChanged, so passing 4 starts the update query during
		/// construction.
		/// </summary>
		private short m_nTabIndex;
		private CheckEdit cbHideUnitStatistic;
		private DevExpress.XtraTab.XtraTabPage tcpConnections;
		private DevExpress.XtraEditors.GroupControl gcD2WConSettings;
		private DevExpress.XtraEditors.TextEdit edtD2WPassword;
		private DevExpress.XtraEditors.LabelControl laD2WPassword;
		private DevExpress.XtraEditors.TextEdit edtD2WUsername;
		private DevExpress.XtraEditors.LabelControl laD2WUsername;
		private DevExpress.XtraEditors.TextEdit edtD2WServer;
		private DevExpress.XtraEditors.LabelControl laD2WServer;
		private DevExpress.XtraEditors.SimpleButton btnD2WCheckConnection;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.TextEdit edtD2WVerifyPassword;
		private DevExpress.XtraTab.XtraTabPage tcUnitManager;
		private DevExpress.XtraEditors.PanelControl pcUnitManager;
		private DevExpress.XtraGrid.GridControl gcUpdateManager;
		private DevExpress.XtraGrid.Views.Grid.GridView gvUpdateManager;
		private DevExpress.XtraEditors.SimpleButton btnStartUpdate;
		private DevExpress.XtraGrid.Columns.GridColumn gcVersion;
		private DevExpress.XtraGrid.Columns.GridColumn gcDate;
		private DevExpress.XtraGrid.Columns.GridColumn gcFilesize;
		private DevExpress.XtraGrid.Columns.GridColumn gcName;
		private DevExpress.XtraEditors.TextEdit edtD2WPortData;
		private DevExpress.XtraEditors.LabelControl laD2WPortData;
		private DevExpress.XtraEditors.SimpleButton btnSaveD2WSettings;
		private DevExpress.XtraEditors.TextEdit edtD2WPortBrowser;
		private DevExpress.XtraEditors.LabelControl laD2WPortBrowser;
		private DevExpress.XtraEditors.SimpleButton btnSetAppCode;
		private DevExpress.XtraEditors.TextEdit edtAppCode;
		private DevExpress.XtraEditors.LabelControl laAppCode;
		#endregion

		#region Constructors
		/// <summary>
		/// The constructor for this form
		/// </summary>
		/// <param name="host">The parent form</param>
		/// <param name="nTabIndex">the index of the tabs to be shown</param>
		public GlobalConfig(object host, short nTabIndex) : this() {
			m_ObjHost   = host;
			m_nTabIndex = nTabIndex;
			// The parameterless constructor has already run the page loader for page 0; this
			// assignment runs it again only when a different page is requested.
			tcSettings.SelectedTabPageIndex = m_nTabIndex;
			

			// Only an XtraForm host gets the Disposed hook; with any other host m_Dispose is never
			// reached and the culture subscription stays.
			DevExpress.XtraEditors.XtraForm objForm = m_ObjHost as DevExpress.XtraEditors.XtraForm;
			if (objForm != null) {
				objForm.Disposed += new EventHandler(objForm_Disposed);
				objForm.Text = ResWinComponents.dpAppConfig;
			}
			// Loads the background colour and the numbered line colours into their editors; see
			// UpdateColorSettings.
			UpdateColorSettings();
			// Set only here, after the parameterless constructor has filled the check boxes, so
			// those initial changes were not written back; from now on the view and statistic
			// check boxes persist every change.
			m_bSaveToFile = true;
            // No download has finished yet; WorkerProcess_RunWorkerCompleted sets this after a
            // successful one.
            m_bStartUpdate = false;
		}
		#endregion

		#region Properties: Disposable
		/// <summary>
		/// Starts true so m_Dispose does nothing until the parameterless constructor has finished;
		/// the constructor clears it at its end.
		/// </summary>
		private bool m_isDisposed = true;

		#endregion

		#region Event Handler and Methods

        /// <summary>
        /// Gates Notify_UpdateStatistic in the statistic handlers. The constructor turns it off
        /// while filling the check boxes and back on when done, so loading values raises no
        /// statistic refresh.
        /// </summary>
        private bool m_bUpdateStatistic = true;
		public GlobalConfig() {
            m_bUpdateStatistic = false;
			InitializeComponent();
			ValdeFenAPI objAppAPI = ValdeFenAPI.GlobalAPI;
			// Removed again in m_Dispose; the handler reloads every caption for the new culture.
			objAppAPI.Event_UICultureChanged += new Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);

			edtAppDataDir.Text = objAppAPI.AppSetting.AppDataPath;
			// Stays -1 unless the stored NoData text equals the string form of one of the preset
			// values.
			short nIndex = -1;

			// Every preset value in Config.NoDataHT becomes a list item, and the stored setting is
			// compared with each by its string form.
			foreach (Config.NoDataReplace enumKey in Config.NoDataHT.Keys) {
				this.ddNoDataReplace.Properties.Items.Add((object)Config.NoDataHT[enumKey]);
				if (Config.NoDataHT[enumKey].ToString() == objAppAPI.UserSettings.NoData.ToString()) {
					this.ddNoDataReplace.SelectedItem = objAppAPI.UserSettings.NoData;
					nIndex++;
				}
			}

			// No preset matched, so the stored value is free text: it goes into edtNoData, the
			// list is disabled and the free-text option checked. Checking rbNoDataString last runs
			// its CheckedChanged handler, which stores edtNoData.Text as NoData and writes it.
			if (nIndex == -1) {
				this.edtNoData.Text = objAppAPI.UserSettings.NoData.ToString();
				this.ddNoDataReplace.SelectedIndex = 0;
				this.ddNoDataReplace.Enabled = false;
				this.rbNoDataString.Checked = true;
			}

			// The table no-data value is shown as text; edtNoDataGrid_EditValueChanged parses it
			// back.
			this.edtNoDataGrid.Text = Config.ToMeasurementValueString(objAppAPI.UserSettings.NoDataTableValue);
			// nIndex now counts the items added, so Items[nIndex] is always the item just added
			// for enumValue.
			nIndex = 0;
			string szInterpText = string.Empty;

			// One item per interpolation value in declaration order; only the linear and zeros
			// values get a text, the rest an empty one.
			foreach (Config.DataInterpolation enumValue in Enum.GetValues(typeof(Config.DataInterpolation))) {
				szInterpText = string.Empty;
				if (enumValue == Config.DataInterpolation.enIntpLinear) {
					szInterpText = "enIntpLinear";
				} else if (enumValue == Config.DataInterpolation.enIntpZeros) {
					szInterpText = "enIntpZeros";
				}
				this.ddInterpMethod.Properties.Items.Add(new WinComponentsDropDownItem(enumValue, szInterpText));

				if (enumValue == objAppAPI.UserSettings.InterpMethod)
					this.ddInterpMethod.EditValue = this.ddInterpMethod.Properties.Items[nIndex];
				nIndex++;
			}

			// The Enabled state set here for cbAllowMultipleProjects is replaced further down by
			// the component bit.
			this.cbAllowMultipleProjects.Enabled = objAppAPI.AppSetting.SupportMultipleProjects;
			// These general check boxes have handlers without an m_bSaveToFile guard, so a change
			// of Checked here goes straight to WriteUserFlag with the stored value.
			cbAllowMultipleProjects.Checked = objAppAPI.UserSettings.AllowMultipleProjects;
			cbAllowAutoPopUpMessagePanel.Checked = objAppAPI.UserSettings.AllowPopMessagesIntoFront;
			cbClosePanelOnProjectClose.Checked = objAppAPI.UserSettings.ClosePanelOnProjectClose;
			cbAutoSaveEnabled.Checked = objAppAPI.UserSettings.AllowAutoSaveOnMSUpdate;
			this.cbAutoReCalcEnabled.Checked = objAppAPI.UserSettings.AllowAutoReCalcOfMS;
			this.cbAutoReCalcStatisticEnabled.Checked = objAppAPI.UserSettings.AllowAutoReCalcOfStatistic;
			cbShowDocByDefault.Checked = objAppAPI.UserSettings.AlwaysShowReportsContainer;
			cbShowFinalByDefault.Checked = objAppAPI.UserSettings.AlwaysShowFinalContainer;
			cbShowImagesByDefault.Checked = objAppAPI.UserSettings.AlwaysShowImageContainer;
			cbShowRawByDefault.Checked = objAppAPI.UserSettings.AlwaysShowRawContainer;
			cbShowWorkingByDefault.Checked = objAppAPI.UserSettings.AlwaysShowWorkingContainer;
			this.cbHideUnitStatistic.Checked = objAppAPI.UserSettings.HideUnitsInStatistic;

			// Statistic check boxes: their handlers write nothing yet, because m_bSaveToFile is
			// still false and m_bUpdateStatistic is off.
			cbStatFrom.Checked = objAppAPI.UserSettings.StatFrom;
			this.cbStatGapsDuration.Checked = objAppAPI.UserSettings.StatGapsDuration;
			this.cbStatMax.Checked = objAppAPI.UserSettings.StatMax;
			this.cbStatMaxTime.Checked = objAppAPI.UserSettings.StatMaxTime;
			this.cbStatMeasDuration.Checked = objAppAPI.UserSettings.StatMeasurementDuration;
			this.cbStatMin.Checked = objAppAPI.UserSettings.StatMin;
			this.cbStatMinTime.Checked = objAppAPI.UserSettings.StatMinTime;
			this.cbStatName.Checked = objAppAPI.UserSettings.StatName;
			this.cbStatAverage.Checked = objAppAPI.UserSettings.StatAverage;
			this.cbStatNumGaps.Checked = objAppAPI.UserSettings.StatNumGaps;
			this.cbStatNumMeasValues.Checked = objAppAPI.UserSettings.StatNumMeasurementValues;
			this.cbStatSum.Checked = objAppAPI.UserSettings.StatSum;
			this.cbStatTo.Checked = objAppAPI.UserSettings.StatTo;

			//Set D2W controls
			edtD2WUsername.Text = ValdeFenAPI.GlobalAPI.UserSettings.D2WUsername;
			// The verify box is not filled, so btnD2WCheckConnection_Click reports mismatching
			// passwords until the user types the password into both boxes.
			edtD2WPassword.Text = ValdeFenAPI.GlobalAPI.UserSettings.D2WPassword;
			edtD2WServer.Text   = ValdeFenAPI.GlobalAPI.AppSetting.D2WServer;
			// Ports are shown as text; btnSaveD2WSettings_Click parses them back and keeps the
			// stored port when parsing fails.
			edtD2WPortData.Text = ValdeFenAPI.GlobalAPI.AppSetting.D2WServerPort.ToString();
			edtD2WPortBrowser.Text = ValdeFenAPI.GlobalAPI.AppSetting.D2WServerBrowserPort.ToString();

			// SelectedPageChanged did not fire for the page the designer selected, so the loader
			// is run directly with a null event; for page 0 it fills the skin and language lists.
			tcSettings_SelectedPageChanged(this, null);
			// ApplComponents holds named bits for the features this installation offers; each bit
			// decides whether a check box or a whole tab can be used.
			ConfigFlags appComp = ValdeFenAPI.GlobalAPI.AppSetting.ApplComponents;
			
			this.cbAllowMultipleProjects.Enabled = 	appComp.GetBitValue(Config.ApplComponents.SupportMultipleProjects.ToString());
			this.cbAutoReCalcEnabled.Enabled  = appComp.GetBitValue(Config.ApplComponents.SupportAutoReCalc.ToString());
			this.cbAutoReCalcStatisticEnabled.Enabled = appComp.GetBitValue(Config.ApplComponents.SupportAutoReCalcStatistic.ToString());
			this.cbShowDocByDefault.Enabled = appComp.GetBitValue(Config.ApplComponents.SupportReports.ToString());
			this.cbShowImagesByDefault.Enabled = appComp.GetBitValue(Config.ApplComponents.SupportImages.ToString());

			// A cleared bit disables the tab page but leaves it in the tab strip.
			this.tcpConnections.PageEnabled = appComp.GetBitValue(Config.ApplComponents.SupportLiveConnections.ToString());
			this.tcpAddOns.PageEnabled = appComp.GetBitValue(Config.ApplComponents.SupportAddOns.ToString());
            this.tcUnitManager.PageEnabled = appComp.GetBitValue(Config.ApplComponents.SupportUnitEditor.ToString());


            // The unit manager control is created and placed in its panel on every construction,
            // whatever the SupportUnitEditor bit says.
            ValdeFen.WinComponents.Units.UC_UnitManager objManager = new ValdeFen.WinComponents.Units.UC_UnitManager();
            this.pcUnitManager.Controls.Add(objManager);
            // Construction is complete: m_Dispose may now unsubscribe, and statistic changes
            // notify again.
            m_isDisposed = false;
            m_bUpdateStatistic = true;
		}

		/// <summary>
		/// Unsubscribes from the global culture change event
		/// </summary>
		private void m_Dispose() {
			// Makes the unsubscription run at most once, and not at all if the constructor never
			// finished.
			if (m_isDisposed)
				return;

			 // A new delegate for the same method and target removes the earlier subscription,
			 // since delegates compare by method and target.
			 ValdeFenAPI.GlobalAPI.Event_UICultureChanged -= new Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);

			m_isDisposed = true;
		}

		/// <summary>
		/// The host form's disposal is the point where the global culture subscription ends.
		/// </summary>
		private void objForm_Disposed(object sender, EventArgs e) {
			m_Dispose();
		}

		private void GlobalConfig_Load(object sender, System.EventArgs e) {
			// German, French and Russian UI cultures switch the editors to GermanEditorsLocalizer;
			// other cultures keep the active localizer.
			if (System.Threading.Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de-DE" || 
				System.Threading.Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "fr-FR" ||
				System.Threading.Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "ru-RU")
				GermanEditorsLocalizer.Active = new GermanEditorsLocalizer();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Designer-built layout: seven tab pages under tcSettings inside a scrolling container,
		/// with captions, sizes and images from the GlobalConfig resources. The event hooks made
		/// here route control changes to the handlers below.
		/// </summary>
		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GlobalConfig));
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.tcSettings = new DevExpress.XtraTab.XtraTabControl();
            this.tcpGeneral = new DevExpress.XtraTab.XtraTabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnSetAppCode = new DevExpress.XtraEditors.SimpleButton();
            this.edtAppCode = new DevExpress.XtraEditors.TextEdit();
            this.laAppCode = new DevExpress.XtraEditors.LabelControl();
            this.laLineColors = new DevExpress.XtraEditors.LabelControl();
            this.ddCurveSelection = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ddCurveColorSelection = new DevExpress.XtraEditors.ColorEdit();
            this.ddGraphBackgroundColor = new DevExpress.XtraEditors.ColorEdit();
            this.laGraphBackgroundColor = new DevExpress.XtraEditors.LabelControl();
            this.ddLanguage = new DevExpress.XtraEditors.ComboBoxEdit();
            this.laLanguage = new DevExpress.XtraEditors.LabelControl();
            this.laDesign = new DevExpress.XtraEditors.LabelControl();
            this.ddDesign = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnRestoreDefaultSettings = new DevExpress.XtraEditors.SimpleButton();
            this.laAppDataDir = new DevExpress.XtraEditors.LabelControl();
            this.edtAppDataDir = new DevExpress.XtraEditors.TextEdit();
            this.btnChooseAppDataDir = new DevExpress.XtraEditors.SimpleButton();
            this.tcpAddOns = new DevExpress.XtraTab.XtraTabPage();
            this.btnCloseInstall = new DevExpress.XtraEditors.SimpleButton();
            this.btnUninstall = new DevExpress.XtraEditors.SimpleButton();
            this.gcInstalledAddOns = new DevExpress.XtraGrid.GridControl();
            this.gvInstalledAddOns = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colChecked = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colImage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPath = new DevExpress.XtraGrid.Columns.GridColumn();
            this.icAddOnIcons = new DevExpress.Utils.ImageCollection(this.components);
            this.laResult = new DevExpress.XtraEditors.LabelControl();
            this.btnInstall = new DevExpress.XtraEditors.SimpleButton();
            this.btnChooseAddOn = new DevExpress.XtraEditors.SimpleButton();
            this.edtAddOnFile = new DevExpress.XtraEditors.TextEdit();
            this.laSelectAddOn = new DevExpress.XtraEditors.LabelControl();
            this.tcpSpecialSettings = new DevExpress.XtraTab.XtraTabPage();
            this.gcStatisticParameter = new DevExpress.XtraEditors.GroupControl();
            this.cbStatMeasDuration = new DevExpress.XtraEditors.CheckEdit();
            this.cbStatName = new DevExpress.XtraEditors.CheckEdit();
            this.cbStatNumMeasValues = new DevExpress.XtraEditors.CheckEdit();
            this.cbStatMax = new DevExpress.XtraEditors.CheckEdit();
            this.cbStatGapsDuration = new DevExpress.XtraEditors.CheckEdit();
            this.cbStatNumGaps = new DevExpress.XtraEditors.CheckEdit();
            this.cbStatMaxTime = new DevExpress.XtraEditors.CheckEdit();
            this.cbStatMinTime = new DevExpress.XtraEditors.CheckEdit();
            this.cbStatMin = new DevExpress.XtraEditors.CheckEdit();
            this.cbStatSum = new DevExpress.XtraEditors.CheckEdit();
            this.cbStatAverage = new DevExpress.XtraEditors.CheckEdit();
            this.cbStatTo = new DevExpress.XtraEditors.CheckEdit();
            this.cbStatFrom = new DevExpress.XtraEditors.CheckEdit();
            this.btnCloseFlags = new DevExpress.XtraEditors.SimpleButton();
            this.gcProjectView = new DevExpress.XtraEditors.GroupControl();
            this.cbShowImagesByDefault = new DevExpress.XtraEditors.CheckEdit();
            this.cbShowDocByDefault = new DevExpress.XtraEditors.CheckEdit();
            this.cbShowWorkingByDefault = new DevExpress.XtraEditors.CheckEdit();
            this.cbShowFinalByDefault = new DevExpress.XtraEditors.CheckEdit();
            this.cbShowRawByDefault = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.cbHideUnitStatistic = new DevExpress.XtraEditors.CheckEdit();
            this.cbAutoReCalcStatisticEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.cbAutoReCalcEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.cbAutoSaveEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.cbClosePanelOnProjectClose = new DevExpress.XtraEditors.CheckEdit();
            this.cbAllowAutoPopUpMessagePanel = new DevExpress.XtraEditors.CheckEdit();
            this.cbAllowMultipleProjects = new DevExpress.XtraEditors.CheckEdit();
            this.tcpDataHandling = new DevExpress.XtraTab.XtraTabPage();
            this.btnClose2 = new DevExpress.XtraEditors.SimpleButton();
            this.laReplaceNoDataGrid = new DevExpress.XtraEditors.LabelControl();
            this.edtNoDataGrid = new DevExpress.XtraEditors.TextEdit();
            this.laReplaceNoData = new DevExpress.XtraEditors.LabelControl();
            this.laInterpType = new DevExpress.XtraEditors.LabelControl();
            this.ddNoDataReplace = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ddInterpMethod = new DevExpress.XtraEditors.ComboBoxEdit();
            this.rbNoDataString = new DevExpress.XtraEditors.CheckEdit();
            this.edtNoData = new DevExpress.XtraEditors.TextEdit();
            this.tcpInfo = new DevExpress.XtraTab.XtraTabPage();
            this.btnStartUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.gcUpdateManager = new DevExpress.XtraGrid.GridControl();
            this.gvUpdateManager = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcVersion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcFilesize = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnClose3 = new DevExpress.XtraEditors.SimpleButton();
            this.la_VersionString = new System.Windows.Forms.Label();
            this.laVersionText = new System.Windows.Forms.Label();
            this.tcpConnections = new DevExpress.XtraTab.XtraTabPage();
            this.gcD2WConSettings = new DevExpress.XtraEditors.GroupControl();
            this.edtD2WPortBrowser = new DevExpress.XtraEditors.TextEdit();
            this.laD2WPortBrowser = new DevExpress.XtraEditors.LabelControl();
            this.btnSaveD2WSettings = new DevExpress.XtraEditors.SimpleButton();
            this.edtD2WPortData = new DevExpress.XtraEditors.TextEdit();
            this.laD2WPortData = new DevExpress.XtraEditors.LabelControl();
            this.edtD2WPassword = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.edtD2WVerifyPassword = new DevExpress.XtraEditors.TextEdit();
            this.laD2WPassword = new DevExpress.XtraEditors.LabelControl();
            this.edtD2WUsername = new DevExpress.XtraEditors.TextEdit();
            this.laD2WUsername = new DevExpress.XtraEditors.LabelControl();
            this.edtD2WServer = new DevExpress.XtraEditors.TextEdit();
            this.laD2WServer = new DevExpress.XtraEditors.LabelControl();
            this.btnD2WCheckConnection = new DevExpress.XtraEditors.SimpleButton();
            this.tcUnitManager = new DevExpress.XtraTab.XtraTabPage();
            this.pcUnitManager = new DevExpress.XtraEditors.PanelControl();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.dropDownButton2 = new DevExpress.XtraEditors.DropDownButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.tcSettings)).BeginInit();
            this.tcSettings.SuspendLayout();
            this.tcpGeneral.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtAppCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddCurveSelection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddCurveColorSelection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddGraphBackgroundColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddLanguage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddDesign.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtAppDataDir.Properties)).BeginInit();
            this.tcpAddOns.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcInstalledAddOns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvInstalledAddOns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icAddOnIcons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtAddOnFile.Properties)).BeginInit();
            this.tcpSpecialSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcStatisticParameter)).BeginInit();
            this.gcStatisticParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbStatMeasDuration.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbStatName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbStatNumMeasValues.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbStatMax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbStatGapsDuration.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbStatNumGaps.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbStatMaxTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbStatMinTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbStatMin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbStatSum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbStatAverage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbStatTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbStatFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcProjectView)).BeginInit();
            this.gcProjectView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowImagesByDefault.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowDocByDefault.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowWorkingByDefault.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowFinalByDefault.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowRawByDefault.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbHideUnitStatistic.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAutoReCalcStatisticEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAutoReCalcEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAutoSaveEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbClosePanelOnProjectClose.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAllowAutoPopUpMessagePanel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAllowMultipleProjects.Properties)).BeginInit();
            this.tcpDataHandling.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtNoDataGrid.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddNoDataReplace.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddInterpMethod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbNoDataString.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtNoData.Properties)).BeginInit();
            this.tcpInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcUpdateManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvUpdateManager)).BeginInit();
            this.tcpConnections.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcD2WConSettings)).BeginInit();
            this.gcD2WConSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtD2WPortBrowser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtD2WPortData.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtD2WPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtD2WVerifyPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtD2WUsername.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtD2WServer.Properties)).BeginInit();
            this.tcUnitManager.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcUnitManager)).BeginInit();
            this.xtraScrollableControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // tcSettings
            // 
            this.tcSettings.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(241)))), ((int)(((byte)(254)))));
            this.tcSettings.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.tcSettings, "tcSettings");
            this.tcSettings.Name = "tcSettings";
            this.tcSettings.SelectedTabPage = this.tcpGeneral;
            this.tcSettings.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tcpGeneral,
            this.tcpAddOns,
            this.tcpSpecialSettings,
            this.tcpDataHandling,
            this.tcpInfo,
            this.tcpConnections,
            this.tcUnitManager});
            this.tcSettings.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tcSettings_SelectedPageChanged);
            // 
            // tcpGeneral
            // 
            this.tcpGeneral.Controls.Add(this.groupBox1);
            this.tcpGeneral.Controls.Add(this.btnRestoreDefaultSettings);
            this.tcpGeneral.Controls.Add(this.btnClose);
            this.tcpGeneral.Controls.Add(this.laAppDataDir);
            this.tcpGeneral.Controls.Add(this.edtAppDataDir);
            this.tcpGeneral.Controls.Add(this.btnChooseAppDataDir);
            this.tcpGeneral.Name = "tcpGeneral";
            resources.ApplyResources(this.tcpGeneral, "tcpGeneral");
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnSetAppCode);
            this.groupBox1.Controls.Add(this.edtAppCode);
            this.groupBox1.Controls.Add(this.laAppCode);
            this.groupBox1.Controls.Add(this.laLineColors);
            this.groupBox1.Controls.Add(this.ddCurveSelection);
            this.groupBox1.Controls.Add(this.ddCurveColorSelection);
            this.groupBox1.Controls.Add(this.ddGraphBackgroundColor);
            this.groupBox1.Controls.Add(this.laGraphBackgroundColor);
            this.groupBox1.Controls.Add(this.ddLanguage);
            this.groupBox1.Controls.Add(this.laLanguage);
            this.groupBox1.Controls.Add(this.laDesign);
            this.groupBox1.Controls.Add(this.ddDesign);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btnSetAppCode
            // 
            resources.ApplyResources(this.btnSetAppCode, "btnSetAppCode");
            this.btnSetAppCode.Name = "btnSetAppCode";
            this.btnSetAppCode.Click += new System.EventHandler(this.btnSetAppCode_Click);
            // 
            // edtAppCode
            // 
            resources.ApplyResources(this.edtAppCode, "edtAppCode");
            this.edtAppCode.Name = "edtAppCode";
            this.edtAppCode.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.edtAppCode_EditValueChanging);
            // 
            // laAppCode
            // 
            resources.ApplyResources(this.laAppCode, "laAppCode");
            this.laAppCode.Name = "laAppCode";
            // 
            // laLineColors
            // 
            resources.ApplyResources(this.laLineColors, "laLineColors");
            this.laLineColors.Name = "laLineColors";
            // 
            // ddCurveSelection
            // 
            resources.ApplyResources(this.ddCurveSelection, "ddCurveSelection");
            this.ddCurveSelection.Name = "ddCurveSelection";
            this.ddCurveSelection.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddCurveSelection.Properties.Buttons"))))});
            this.ddCurveSelection.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddCurveSelection.SelectedIndexChanged += new System.EventHandler(this.ddCurveSelection_SelectedIndexChanged);
            // 
            // ddCurveColorSelection
            // 
            resources.ApplyResources(this.ddCurveColorSelection, "ddCurveColorSelection");
            this.ddCurveColorSelection.Name = "ddCurveColorSelection";
            this.ddCurveColorSelection.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddCurveColorSelection.Properties.Buttons"))))});
            this.ddCurveColorSelection.Properties.ShowCustomColors = false;
            this.ddCurveColorSelection.EditValueChanged += new System.EventHandler(this.ddCurveColorSelection_EditValueChanged);
            // 
            // ddGraphBackgroundColor
            // 
            resources.ApplyResources(this.ddGraphBackgroundColor, "ddGraphBackgroundColor");
            this.ddGraphBackgroundColor.Name = "ddGraphBackgroundColor";
            this.ddGraphBackgroundColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddGraphBackgroundColor.Properties.Buttons"))))});
            this.ddGraphBackgroundColor.Properties.ShowCustomColors = false;
            this.ddGraphBackgroundColor.EditValueChanged += new System.EventHandler(this.ddGraphBackgroundColor_EditValueChanged);
            // 
            // laGraphBackgroundColor
            // 
            resources.ApplyResources(this.laGraphBackgroundColor, "laGraphBackgroundColor");
            this.laGraphBackgroundColor.Name = "laGraphBackgroundColor";
            // 
            // ddLanguage
            // 
            resources.ApplyResources(this.ddLanguage, "ddLanguage");
            this.ddLanguage.Name = "ddLanguage";
            this.ddLanguage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddLanguage.Properties.Buttons"))))});
            this.ddLanguage.SelectedValueChanged += new System.EventHandler(this.ddLanguage_SelectedValueChanged);
            // 
            // laLanguage
            // 
            resources.ApplyResources(this.laLanguage, "laLanguage");
            this.laLanguage.Name = "laLanguage";
            // 
            // laDesign
            // 
            resources.ApplyResources(this.laDesign, "laDesign");
            this.laDesign.Name = "laDesign";
            // 
            // ddDesign
            // 
            resources.ApplyResources(this.ddDesign, "ddDesign");
            this.ddDesign.Name = "ddDesign";
            this.ddDesign.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddDesign.Properties.Buttons"))))});
            this.ddDesign.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddDesign.SelectedValueChanged += new System.EventHandler(this.ddDesign_SelectedValueChanged);
            // 
            // btnRestoreDefaultSettings
            // 
            resources.ApplyResources(this.btnRestoreDefaultSettings, "btnRestoreDefaultSettings");
            this.btnRestoreDefaultSettings.Name = "btnRestoreDefaultSettings";
            this.btnRestoreDefaultSettings.Click += new System.EventHandler(this.btnRestoreDefaultSettings_Click);
            // 
            // laAppDataDir
            // 
            resources.ApplyResources(this.laAppDataDir, "laAppDataDir");
            this.laAppDataDir.Name = "laAppDataDir";
            // 
            // edtAppDataDir
            // 
            resources.ApplyResources(this.edtAppDataDir, "edtAppDataDir");
            this.edtAppDataDir.Name = "edtAppDataDir";
            // 
            // btnChooseAppDataDir
            // 
            resources.ApplyResources(this.btnChooseAppDataDir, "btnChooseAppDataDir");
            this.btnChooseAppDataDir.Name = "btnChooseAppDataDir";
            this.btnChooseAppDataDir.Click += new System.EventHandler(this.btnChooseAppDataDir_Click);
            // 
            // tcpAddOns
            // 
            this.tcpAddOns.Controls.Add(this.btnCloseInstall);
            this.tcpAddOns.Controls.Add(this.btnUninstall);
            this.tcpAddOns.Controls.Add(this.gcInstalledAddOns);
            this.tcpAddOns.Controls.Add(this.laResult);
            this.tcpAddOns.Controls.Add(this.btnInstall);
            this.tcpAddOns.Controls.Add(this.btnChooseAddOn);
            this.tcpAddOns.Controls.Add(this.edtAddOnFile);
            this.tcpAddOns.Controls.Add(this.laSelectAddOn);
            this.tcpAddOns.Name = "tcpAddOns";
            resources.ApplyResources(this.tcpAddOns, "tcpAddOns");
            // 
            // btnCloseInstall
            // 
            resources.ApplyResources(this.btnCloseInstall, "btnCloseInstall");
            this.btnCloseInstall.Name = "btnCloseInstall";
            this.btnCloseInstall.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnUninstall
            // 
            resources.ApplyResources(this.btnUninstall, "btnUninstall");
            this.btnUninstall.Name = "btnUninstall";
            this.btnUninstall.Click += new System.EventHandler(this.btnUninstall_Click);
            // 
            // gcInstalledAddOns
            // 
            resources.ApplyResources(this.gcInstalledAddOns, "gcInstalledAddOns");
            this.gcInstalledAddOns.MainView = this.gvInstalledAddOns;
            this.gcInstalledAddOns.Name = "gcInstalledAddOns";
            this.gcInstalledAddOns.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit2});
            this.gcInstalledAddOns.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvInstalledAddOns});
            // 
            // gvInstalledAddOns
            // 
            this.gvInstalledAddOns.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colChecked,
            this.colImage,
            this.colName,
            this.colPath});
            this.gvInstalledAddOns.GridControl = this.gcInstalledAddOns;
            resources.ApplyResources(this.gvInstalledAddOns, "gvInstalledAddOns");
            this.gvInstalledAddOns.Images = this.icAddOnIcons;
            this.gvInstalledAddOns.Name = "gvInstalledAddOns";
            this.gvInstalledAddOns.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gvInstalledAddOns_CustomUnboundColumnData);
            // 
            // colChecked
            // 
            this.colChecked.FieldName = "colChecked";
            this.colChecked.MaxWidth = 20;
            this.colChecked.Name = "colChecked";
            this.colChecked.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            resources.ApplyResources(this.colChecked, "colChecked");
            // 
            // colImage
            // 
            resources.ApplyResources(this.colImage, "colImage");
            this.colImage.ColumnEdit = this.repositoryItemPictureEdit2;
            this.colImage.FieldName = "Image";
            this.colImage.MaxWidth = 48;
            this.colImage.Name = "colImage";
            this.colImage.OptionsColumn.AllowEdit = false;
            this.colImage.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            // 
            // repositoryItemPictureEdit2
            // 
            this.repositoryItemPictureEdit2.Name = "repositoryItemPictureEdit2";
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            this.colName.FieldName = "colName";
            this.colName.MaxWidth = 140;
            this.colName.Name = "colName";
            // 
            // colPath
            // 
            resources.ApplyResources(this.colPath, "colPath");
            this.colPath.FieldName = "colPath";
            this.colPath.Name = "colPath";
            // 
            // icAddOnIcons
            // 
            resources.ApplyResources(this.icAddOnIcons, "icAddOnIcons");
            this.icAddOnIcons.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("icAddOnIcons.ImageStream")));
            // 
            // laResult
            // 
            resources.ApplyResources(this.laResult, "laResult");
            this.laResult.Name = "laResult";
            // 
            // btnInstall
            // 
            resources.ApplyResources(this.btnInstall, "btnInstall");
            this.btnInstall.Name = "btnInstall";
            this.btnInstall.Click += new System.EventHandler(this.btnInstall_Click);
            // 
            // btnChooseAddOn
            // 
            resources.ApplyResources(this.btnChooseAddOn, "btnChooseAddOn");
            this.btnChooseAddOn.Name = "btnChooseAddOn";
            this.btnChooseAddOn.Click += new System.EventHandler(this.btnChooseAddOn_Click);
            // 
            // edtAddOnFile
            // 
            resources.ApplyResources(this.edtAddOnFile, "edtAddOnFile");
            this.edtAddOnFile.Name = "edtAddOnFile";
            // 
            // laSelectAddOn
            // 
            resources.ApplyResources(this.laSelectAddOn, "laSelectAddOn");
            this.laSelectAddOn.Name = "laSelectAddOn";
            // 
            // tcpSpecialSettings
            // 
            this.tcpSpecialSettings.Controls.Add(this.gcStatisticParameter);
            this.tcpSpecialSettings.Controls.Add(this.btnCloseFlags);
            this.tcpSpecialSettings.Controls.Add(this.gcProjectView);
            this.tcpSpecialSettings.Controls.Add(this.groupControl1);
            this.tcpSpecialSettings.Name = "tcpSpecialSettings";
            resources.ApplyResources(this.tcpSpecialSettings, "tcpSpecialSettings");
            // 
            // gcStatisticParameter
            // 
            this.gcStatisticParameter.Controls.Add(this.cbStatMeasDuration);
            this.gcStatisticParameter.Controls.Add(this.cbStatName);
            this.gcStatisticParameter.Controls.Add(this.cbStatNumMeasValues);
            this.gcStatisticParameter.Controls.Add(this.cbStatMax);
            this.gcStatisticParameter.Controls.Add(this.cbStatGapsDuration);
            this.gcStatisticParameter.Controls.Add(this.cbStatNumGaps);
            this.gcStatisticParameter.Controls.Add(this.cbStatMaxTime);
            this.gcStatisticParameter.Controls.Add(this.cbStatMinTime);
            this.gcStatisticParameter.Controls.Add(this.cbStatMin);
            this.gcStatisticParameter.Controls.Add(this.cbStatSum);
            this.gcStatisticParameter.Controls.Add(this.cbStatAverage);
            this.gcStatisticParameter.Controls.Add(this.cbStatTo);
            this.gcStatisticParameter.Controls.Add(this.cbStatFrom);
            resources.ApplyResources(this.gcStatisticParameter, "gcStatisticParameter");
            this.gcStatisticParameter.Name = "gcStatisticParameter";
            // 
            // cbStatMeasDuration
            // 
            resources.ApplyResources(this.cbStatMeasDuration, "cbStatMeasDuration");
            this.cbStatMeasDuration.Name = "cbStatMeasDuration";
            this.cbStatMeasDuration.Properties.Caption = resources.GetString("cbStatMeasDuration.Properties.Caption");
            this.cbStatMeasDuration.CheckedChanged += new System.EventHandler(this.cbStatMeasDuration_CheckedChanged);
            // 
            // cbStatName
            // 
            resources.ApplyResources(this.cbStatName, "cbStatName");
            this.cbStatName.Name = "cbStatName";
            this.cbStatName.Properties.Caption = resources.GetString("cbStatName.Properties.Caption");
            this.cbStatName.CheckedChanged += new System.EventHandler(this.cbStatName_CheckedChanged);
            // 
            // cbStatNumMeasValues
            // 
            resources.ApplyResources(this.cbStatNumMeasValues, "cbStatNumMeasValues");
            this.cbStatNumMeasValues.Name = "cbStatNumMeasValues";
            this.cbStatNumMeasValues.Properties.Caption = resources.GetString("cbStatNumMeasValues.Properties.Caption");
            this.cbStatNumMeasValues.CheckedChanged += new System.EventHandler(this.cbStatNumMeasValues_CheckedChanged);
            // 
            // cbStatMax
            // 
            this.cbStatMax.AllowDrop = true;
            resources.ApplyResources(this.cbStatMax, "cbStatMax");
            this.cbStatMax.Name = "cbStatMax";
            this.cbStatMax.Properties.Caption = resources.GetString("cbStatMax.Properties.Caption");
            this.cbStatMax.CheckedChanged += new System.EventHandler(this.cbStatMax_CheckedChanged);
            // 
            // cbStatGapsDuration
            // 
            resources.ApplyResources(this.cbStatGapsDuration, "cbStatGapsDuration");
            this.cbStatGapsDuration.Name = "cbStatGapsDuration";
            this.cbStatGapsDuration.Properties.Caption = resources.GetString("cbStatGapsDuration.Properties.Caption");
            this.cbStatGapsDuration.CheckedChanged += new System.EventHandler(this.cbStatGapsDuration_CheckedChanged);
            // 
            // cbStatNumGaps
            // 
            resources.ApplyResources(this.cbStatNumGaps, "cbStatNumGaps");
            this.cbStatNumGaps.Name = "cbStatNumGaps";
            this.cbStatNumGaps.Properties.Caption = resources.GetString("cbStatNumGaps.Properties.Caption");
            this.cbStatNumGaps.CheckedChanged += new System.EventHandler(this.cbStatNumGaps_CheckedChanged);
            // 
            // cbStatMaxTime
            // 
            resources.ApplyResources(this.cbStatMaxTime, "cbStatMaxTime");
            this.cbStatMaxTime.Name = "cbStatMaxTime";
            this.cbStatMaxTime.Properties.Caption = resources.GetString("cbStatMaxTime.Properties.Caption");
            this.cbStatMaxTime.CheckedChanged += new System.EventHandler(this.cbStatMaxTime_CheckedChanged);
            // 
            // cbStatMinTime
            // 
            resources.ApplyResources(this.cbStatMinTime, "cbStatMinTime");
            this.cbStatMinTime.Name = "cbStatMinTime";
            this.cbStatMinTime.Properties.Caption = resources.GetString("cbStatMinTime.Properties.Caption");
            this.cbStatMinTime.CheckedChanged += new System.EventHandler(this.cbStatMinTime_CheckedChanged);
            // 
            // cbStatMin
            // 
            resources.ApplyResources(this.cbStatMin, "cbStatMin");
            this.cbStatMin.Name = "cbStatMin";
            this.cbStatMin.Properties.Caption = resources.GetString("cbStatMin.Properties.Caption");
            this.cbStatMin.CheckedChanged += new System.EventHandler(this.cbStatMin_CheckedChanged);
            // 
            // cbStatSum
            // 
            resources.ApplyResources(this.cbStatSum, "cbStatSum");
            this.cbStatSum.Name = "cbStatSum";
            this.cbStatSum.Properties.Caption = resources.GetString("cbStatSum.Properties.Caption");
            this.cbStatSum.CheckedChanged += new System.EventHandler(this.cbStatSum_CheckedChanged);
            // 
            // cbStatAverage
            // 
            resources.ApplyResources(this.cbStatAverage, "cbStatAverage");
            this.cbStatAverage.Name = "cbStatAverage";
            this.cbStatAverage.Properties.Caption = resources.GetString("cbStatAverage.Properties.Caption");
            this.cbStatAverage.CheckedChanged += new System.EventHandler(this.cbStatAverage_CheckedChanged);
            // 
            // cbStatTo
            // 
            resources.ApplyResources(this.cbStatTo, "cbStatTo");
            this.cbStatTo.Name = "cbStatTo";
            this.cbStatTo.Properties.Caption = resources.GetString("cbStatTo.Properties.Caption");
            this.cbStatTo.CheckedChanged += new System.EventHandler(this.cbStatTo_CheckedChanged);
            // 
            // cbStatFrom
            // 
            resources.ApplyResources(this.cbStatFrom, "cbStatFrom");
            this.cbStatFrom.Name = "cbStatFrom";
            this.cbStatFrom.Properties.Caption = resources.GetString("cbStatFrom.Properties.Caption");
            this.cbStatFrom.CheckedChanged += new System.EventHandler(this.cbStatFrom_CheckedChanged);
            // 
            // btnCloseFlags
            // 
            resources.ApplyResources(this.btnCloseFlags, "btnCloseFlags");
            this.btnCloseFlags.Name = "btnCloseFlags";
            this.btnCloseFlags.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // gcProjectView
            // 
            this.gcProjectView.Controls.Add(this.cbShowImagesByDefault);
            this.gcProjectView.Controls.Add(this.cbShowDocByDefault);
            this.gcProjectView.Controls.Add(this.cbShowWorkingByDefault);
            this.gcProjectView.Controls.Add(this.cbShowFinalByDefault);
            this.gcProjectView.Controls.Add(this.cbShowRawByDefault);
            resources.ApplyResources(this.gcProjectView, "gcProjectView");
            this.gcProjectView.Name = "gcProjectView";
            // 
            // cbShowImagesByDefault
            // 
            resources.ApplyResources(this.cbShowImagesByDefault, "cbShowImagesByDefault");
            this.cbShowImagesByDefault.Name = "cbShowImagesByDefault";
            this.cbShowImagesByDefault.Properties.Caption = resources.GetString("cbShowImagesByDefault.Properties.Caption");
            this.cbShowImagesByDefault.CheckedChanged += new System.EventHandler(this.cbShowImagesByDefault_CheckedChanged);
            // 
            // cbShowDocByDefault
            // 
            resources.ApplyResources(this.cbShowDocByDefault, "cbShowDocByDefault");
            this.cbShowDocByDefault.Name = "cbShowDocByDefault";
            this.cbShowDocByDefault.Properties.Caption = resources.GetString("cbShowDocByDefault.Properties.Caption");
            this.cbShowDocByDefault.CheckedChanged += new System.EventHandler(this.cbShowDocByDefault_CheckedChanged);
            // 
            // cbShowWorkingByDefault
            // 
            resources.ApplyResources(this.cbShowWorkingByDefault, "cbShowWorkingByDefault");
            this.cbShowWorkingByDefault.Name = "cbShowWorkingByDefault";
            this.cbShowWorkingByDefault.Properties.Caption = resources.GetString("cbShowWorkingByDefault.Properties.Caption");
            this.cbShowWorkingByDefault.CheckedChanged += new System.EventHandler(this.cbShowWorkingByDefault_CheckedChanged);
            // 
            // cbShowFinalByDefault
            // 
            resources.ApplyResources(this.cbShowFinalByDefault, "cbShowFinalByDefault");
            this.cbShowFinalByDefault.Name = "cbShowFinalByDefault";
            this.cbShowFinalByDefault.Properties.Caption = resources.GetString("cbShowFinalByDefault.Properties.Caption");
            this.cbShowFinalByDefault.CheckedChanged += new System.EventHandler(this.cbShowFinalByDefault_CheckedChanged);
            // 
            // cbShowRawByDefault
            // 
            resources.ApplyResources(this.cbShowRawByDefault, "cbShowRawByDefault");
            this.cbShowRawByDefault.Name = "cbShowRawByDefault";
            this.cbShowRawByDefault.Properties.Caption = resources.GetString("cbShowRawByDefault.Properties.Caption");
            this.cbShowRawByDefault.CheckedChanged += new System.EventHandler(this.cbShowRawByDefault_CheckedChanged);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.cbHideUnitStatistic);
            this.groupControl1.Controls.Add(this.cbAutoReCalcStatisticEnabled);
            this.groupControl1.Controls.Add(this.cbAutoReCalcEnabled);
            this.groupControl1.Controls.Add(this.cbAutoSaveEnabled);
            this.groupControl1.Controls.Add(this.cbClosePanelOnProjectClose);
            this.groupControl1.Controls.Add(this.cbAllowAutoPopUpMessagePanel);
            this.groupControl1.Controls.Add(this.cbAllowMultipleProjects);
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Name = "groupControl1";
            // 
            // cbHideUnitStatistic
            // 
            resources.ApplyResources(this.cbHideUnitStatistic, "cbHideUnitStatistic");
            this.cbHideUnitStatistic.Name = "cbHideUnitStatistic";
            this.cbHideUnitStatistic.Properties.Caption = resources.GetString("cbHideUnitStatistic.Properties.Caption");
            this.cbHideUnitStatistic.CheckedChanged += new System.EventHandler(this.cbHideUnitStatistic_CheckedChanged);
            // 
            // cbAutoReCalcStatisticEnabled
            // 
            resources.ApplyResources(this.cbAutoReCalcStatisticEnabled, "cbAutoReCalcStatisticEnabled");
            this.cbAutoReCalcStatisticEnabled.Name = "cbAutoReCalcStatisticEnabled";
            this.cbAutoReCalcStatisticEnabled.Properties.Caption = resources.GetString("cbAutoReCalcStatisticEnabled.Properties.Caption");
            this.cbAutoReCalcStatisticEnabled.CheckedChanged += new System.EventHandler(this.cbAutoReCalcStatisticEnabled_CheckedChanged);
            // 
            // cbAutoReCalcEnabled
            // 
            resources.ApplyResources(this.cbAutoReCalcEnabled, "cbAutoReCalcEnabled");
            this.cbAutoReCalcEnabled.Name = "cbAutoReCalcEnabled";
            this.cbAutoReCalcEnabled.Properties.Caption = resources.GetString("cbAutoReCalcEnabled.Properties.Caption");
            this.cbAutoReCalcEnabled.CheckedChanged += new System.EventHandler(this.cbAutoReCalcEnabled_CheckedChanged);
            // 
            // cbAutoSaveEnabled
            // 
            resources.ApplyResources(this.cbAutoSaveEnabled, "cbAutoSaveEnabled");
            this.cbAutoSaveEnabled.Name = "cbAutoSaveEnabled";
            this.cbAutoSaveEnabled.Properties.Caption = resources.GetString("cbAutoSaveEnabled.Properties.Caption");
            this.cbAutoSaveEnabled.CheckedChanged += new System.EventHandler(this.cbAutoSaveEnabled_CheckedChanged);
            // 
            // cbClosePanelOnProjectClose
            // 
            resources.ApplyResources(this.cbClosePanelOnProjectClose, "cbClosePanelOnProjectClose");
            this.cbClosePanelOnProjectClose.Name = "cbClosePanelOnProjectClose";
            this.cbClosePanelOnProjectClose.Properties.Caption = resources.GetString("cbClosePanelOnProjectClose.Properties.Caption");
            this.cbClosePanelOnProjectClose.CheckedChanged += new System.EventHandler(this.cbClosePanelOnProjectClose_CheckedChanged);
            // 
            // cbAllowAutoPopUpMessagePanel
            // 
            resources.ApplyResources(this.cbAllowAutoPopUpMessagePanel, "cbAllowAutoPopUpMessagePanel");
            this.cbAllowAutoPopUpMessagePanel.Name = "cbAllowAutoPopUpMessagePanel";
            this.cbAllowAutoPopUpMessagePanel.Properties.Caption = resources.GetString("cbAllowAutoPopUpMessagePanel.Properties.Caption");
            this.cbAllowAutoPopUpMessagePanel.CheckedChanged += new System.EventHandler(this.cbAllowAutoPopUpMessagePanel_CheckedChanged);
            // 
            // cbAllowMultipleProjects
            // 
            resources.ApplyResources(this.cbAllowMultipleProjects, "cbAllowMultipleProjects");
            this.cbAllowMultipleProjects.Name = "cbAllowMultipleProjects";
            this.cbAllowMultipleProjects.Properties.Caption = resources.GetString("cbAllowMultipleProjects.Properties.Caption");
            this.cbAllowMultipleProjects.CheckedChanged += new System.EventHandler(this.cbAllowMultipleProjects_CheckedChanged);
            // 
            // tcpDataHandling
            // 
            this.tcpDataHandling.Controls.Add(this.btnClose2);
            this.tcpDataHandling.Controls.Add(this.laReplaceNoDataGrid);
            this.tcpDataHandling.Controls.Add(this.edtNoDataGrid);
            this.tcpDataHandling.Controls.Add(this.laReplaceNoData);
            this.tcpDataHandling.Controls.Add(this.laInterpType);
            this.tcpDataHandling.Controls.Add(this.ddNoDataReplace);
            this.tcpDataHandling.Controls.Add(this.ddInterpMethod);
            this.tcpDataHandling.Controls.Add(this.rbNoDataString);
            this.tcpDataHandling.Controls.Add(this.edtNoData);
            this.tcpDataHandling.Name = "tcpDataHandling";
            this.tcpDataHandling.PageVisible = false;
            resources.ApplyResources(this.tcpDataHandling, "tcpDataHandling");
            // 
            // btnClose2
            // 
            resources.ApplyResources(this.btnClose2, "btnClose2");
            this.btnClose2.Name = "btnClose2";
            this.btnClose2.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // laReplaceNoDataGrid
            // 
            resources.ApplyResources(this.laReplaceNoDataGrid, "laReplaceNoDataGrid");
            this.laReplaceNoDataGrid.Name = "laReplaceNoDataGrid";
            // 
            // edtNoDataGrid
            // 
            resources.ApplyResources(this.edtNoDataGrid, "edtNoDataGrid");
            this.edtNoDataGrid.Name = "edtNoDataGrid";
            this.edtNoDataGrid.EditValueChanged += new System.EventHandler(this.edtNoDataGrid_EditValueChanged);
            // 
            // laReplaceNoData
            // 
            resources.ApplyResources(this.laReplaceNoData, "laReplaceNoData");
            this.laReplaceNoData.Name = "laReplaceNoData";
            // 
            // laInterpType
            // 
            resources.ApplyResources(this.laInterpType, "laInterpType");
            this.laInterpType.Name = "laInterpType";
            // 
            // ddNoDataReplace
            // 
            resources.ApplyResources(this.ddNoDataReplace, "ddNoDataReplace");
            this.ddNoDataReplace.Name = "ddNoDataReplace";
            this.ddNoDataReplace.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddNoDataReplace.Properties.Buttons"))))});
            this.ddNoDataReplace.SelectedIndexChanged += new System.EventHandler(this.ddNoDataReplace_SelectedIndexChanged);
            // 
            // ddInterpMethod
            // 
            resources.ApplyResources(this.ddInterpMethod, "ddInterpMethod");
            this.ddInterpMethod.Name = "ddInterpMethod";
            this.ddInterpMethod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddInterpMethod.Properties.Buttons"))))});
            this.ddInterpMethod.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddInterpMethod.SelectedIndexChanged += new System.EventHandler(this.ddInterpMethod_SelectedIndexChanged);
            // 
            // rbNoDataString
            // 
            resources.ApplyResources(this.rbNoDataString, "rbNoDataString");
            this.rbNoDataString.Name = "rbNoDataString";
            this.rbNoDataString.Properties.Caption = resources.GetString("rbNoDataString.Properties.Caption");
            this.rbNoDataString.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.rbNoDataString.CheckedChanged += new System.EventHandler(this.rbNoDataString_CheckedChanged);
            // 
            // edtNoData
            // 
            resources.ApplyResources(this.edtNoData, "edtNoData");
            this.edtNoData.Name = "edtNoData";
            this.edtNoData.EditValueChanged += new System.EventHandler(this.edtNoData_TextChanged);
            // 
            // tcpInfo
            // 
            this.tcpInfo.Controls.Add(this.btnStartUpdate);
            this.tcpInfo.Controls.Add(this.gcUpdateManager);
            this.tcpInfo.Controls.Add(this.btnClose3);
            this.tcpInfo.Controls.Add(this.la_VersionString);
            this.tcpInfo.Controls.Add(this.laVersionText);
            this.tcpInfo.Name = "tcpInfo";
            resources.ApplyResources(this.tcpInfo, "tcpInfo");
            // 
            // btnStartUpdate
            // 
            resources.ApplyResources(this.btnStartUpdate, "btnStartUpdate");
            this.btnStartUpdate.Name = "btnStartUpdate";
            this.btnStartUpdate.Click += new System.EventHandler(this.btnStartUpdate_Click);
            // 
            // gcUpdateManager
            // 
            resources.ApplyResources(this.gcUpdateManager, "gcUpdateManager");
            this.gcUpdateManager.MainView = this.gvUpdateManager;
            this.gcUpdateManager.Name = "gcUpdateManager";
            this.gcUpdateManager.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvUpdateManager});
            // 
            // gvUpdateManager
            // 
            this.gvUpdateManager.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcVersion,
            this.gcDate,
            this.gcFilesize,
            this.gcName});
            this.gvUpdateManager.GridControl = this.gcUpdateManager;
            this.gvUpdateManager.Name = "gvUpdateManager";
            this.gvUpdateManager.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvUpdateManager.OptionsBehavior.AutoSelectAllInEditor = false;
            this.gvUpdateManager.OptionsBehavior.ReadOnly = true;
            this.gvUpdateManager.OptionsCustomization.AllowColumnMoving = false;
            this.gvUpdateManager.OptionsCustomization.AllowFilter = false;
            this.gvUpdateManager.OptionsCustomization.AllowGroup = false;
            this.gvUpdateManager.OptionsCustomization.AllowQuickHideColumns = false;
            this.gvUpdateManager.OptionsCustomization.AllowSort = false;
            this.gvUpdateManager.OptionsView.ShowGroupPanel = false;
            // 
            // gcVersion
            // 
            resources.ApplyResources(this.gcVersion, "gcVersion");
            this.gcVersion.FieldName = "Version";
            this.gcVersion.Name = "gcVersion";
            // 
            // gcDate
            // 
            resources.ApplyResources(this.gcDate, "gcDate");
            this.gcDate.FieldName = "Date";
            this.gcDate.Name = "gcDate";
            // 
            // gcFilesize
            // 
            resources.ApplyResources(this.gcFilesize, "gcFilesize");
            this.gcFilesize.FieldName = "Filesize";
            this.gcFilesize.Name = "gcFilesize";
            // 
            // gcName
            // 
            resources.ApplyResources(this.gcName, "gcName");
            this.gcName.FieldName = "Name";
            this.gcName.Name = "gcName";
            // 
            // btnClose3
            // 
            resources.ApplyResources(this.btnClose3, "btnClose3");
            this.btnClose3.Name = "btnClose3";
            this.btnClose3.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // la_VersionString
            // 
            resources.ApplyResources(this.la_VersionString, "la_VersionString");
            this.la_VersionString.Name = "la_VersionString";
            // 
            // laVersionText
            // 
            resources.ApplyResources(this.laVersionText, "laVersionText");
            this.laVersionText.Name = "laVersionText";
            // 
            // tcpConnections
            // 
            this.tcpConnections.Controls.Add(this.gcD2WConSettings);
            this.tcpConnections.Controls.Add(this.btnD2WCheckConnection);
            this.tcpConnections.Name = "tcpConnections";
            resources.ApplyResources(this.tcpConnections, "tcpConnections");
            // 
            // gcD2WConSettings
            // 
            this.gcD2WConSettings.Controls.Add(this.edtD2WPortBrowser);
            this.gcD2WConSettings.Controls.Add(this.laD2WPortBrowser);
            this.gcD2WConSettings.Controls.Add(this.btnSaveD2WSettings);
            this.gcD2WConSettings.Controls.Add(this.edtD2WPortData);
            this.gcD2WConSettings.Controls.Add(this.laD2WPortData);
            this.gcD2WConSettings.Controls.Add(this.edtD2WPassword);
            this.gcD2WConSettings.Controls.Add(this.labelControl4);
            this.gcD2WConSettings.Controls.Add(this.edtD2WVerifyPassword);
            this.gcD2WConSettings.Controls.Add(this.laD2WPassword);
            this.gcD2WConSettings.Controls.Add(this.edtD2WUsername);
            this.gcD2WConSettings.Controls.Add(this.laD2WUsername);
            this.gcD2WConSettings.Controls.Add(this.edtD2WServer);
            this.gcD2WConSettings.Controls.Add(this.laD2WServer);
            resources.ApplyResources(this.gcD2WConSettings, "gcD2WConSettings");
            this.gcD2WConSettings.Name = "gcD2WConSettings";
            // 
            // edtD2WPortBrowser
            // 
            resources.ApplyResources(this.edtD2WPortBrowser, "edtD2WPortBrowser");
            this.edtD2WPortBrowser.Name = "edtD2WPortBrowser";
            this.edtD2WPortBrowser.Properties.Mask.EditMask = resources.GetString("edtD2WPortBrowser.Properties.Mask.EditMask");
            this.edtD2WPortBrowser.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edtD2WPortBrowser.Properties.Mask.MaskType")));
            // 
            // laD2WPortBrowser
            // 
            resources.ApplyResources(this.laD2WPortBrowser, "laD2WPortBrowser");
            this.laD2WPortBrowser.Name = "laD2WPortBrowser";
            // 
            // btnSaveD2WSettings
            // 
            resources.ApplyResources(this.btnSaveD2WSettings, "btnSaveD2WSettings");
            this.btnSaveD2WSettings.Name = "btnSaveD2WSettings";
            this.btnSaveD2WSettings.Click += new System.EventHandler(this.btnSaveD2WSettings_Click);
            // 
            // edtD2WPortData
            // 
            resources.ApplyResources(this.edtD2WPortData, "edtD2WPortData");
            this.edtD2WPortData.Name = "edtD2WPortData";
            this.edtD2WPortData.Properties.Mask.EditMask = resources.GetString("edtD2WPortData.Properties.Mask.EditMask");
            this.edtD2WPortData.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edtD2WPortData.Properties.Mask.MaskType")));
            // 
            // laD2WPortData
            // 
            resources.ApplyResources(this.laD2WPortData, "laD2WPortData");
            this.laD2WPortData.Name = "laD2WPortData";
            // 
            // edtD2WPassword
            // 
            resources.ApplyResources(this.edtD2WPassword, "edtD2WPassword");
            this.edtD2WPassword.Name = "edtD2WPassword";
            this.edtD2WPassword.Properties.PasswordChar = 'x';
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // edtD2WVerifyPassword
            // 
            resources.ApplyResources(this.edtD2WVerifyPassword, "edtD2WVerifyPassword");
            this.edtD2WVerifyPassword.Name = "edtD2WVerifyPassword";
            this.edtD2WVerifyPassword.Properties.PasswordChar = 'x';
            // 
            // laD2WPassword
            // 
            resources.ApplyResources(this.laD2WPassword, "laD2WPassword");
            this.laD2WPassword.Name = "laD2WPassword";
            // 
            // edtD2WUsername
            // 
            resources.ApplyResources(this.edtD2WUsername, "edtD2WUsername");
            this.edtD2WUsername.Name = "edtD2WUsername";
            // 
            // laD2WUsername
            // 
            resources.ApplyResources(this.laD2WUsername, "laD2WUsername");
            this.laD2WUsername.Name = "laD2WUsername";
            // 
            // edtD2WServer
            // 
            resources.ApplyResources(this.edtD2WServer, "edtD2WServer");
            this.edtD2WServer.Name = "edtD2WServer";
            // 
            // laD2WServer
            // 
            resources.ApplyResources(this.laD2WServer, "laD2WServer");
            this.laD2WServer.Name = "laD2WServer";
            // 
            // btnD2WCheckConnection
            // 
            resources.ApplyResources(this.btnD2WCheckConnection, "btnD2WCheckConnection");
            this.btnD2WCheckConnection.Name = "btnD2WCheckConnection";
            this.btnD2WCheckConnection.Click += new System.EventHandler(this.btnD2WCheckConnection_Click);
            // 
            // tcUnitManager
            // 
            this.tcUnitManager.Controls.Add(this.pcUnitManager);
            this.tcUnitManager.Name = "tcUnitManager";
            resources.ApplyResources(this.tcUnitManager, "tcUnitManager");
            // 
            // pcUnitManager
            // 
            resources.ApplyResources(this.pcUnitManager, "pcUnitManager");
            this.pcUnitManager.Name = "pcUnitManager";
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.xtraScrollableControl1.Appearance.Options.UseBackColor = true;
            this.xtraScrollableControl1.Controls.Add(this.tcSettings);
            resources.ApplyResources(this.xtraScrollableControl1, "xtraScrollableControl1");
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // dropDownButton2
            // 
            resources.ApplyResources(this.dropDownButton2, "dropDownButton2");
            this.dropDownButton2.Name = "dropDownButton2";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // simpleButton1
            // 
            resources.ApplyResources(this.simpleButton1, "simpleButton1");
            this.simpleButton1.Name = "simpleButton1";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // textEdit1
            // 
            resources.ApplyResources(this.textEdit1, "textEdit1");
            this.textEdit1.Name = "textEdit1";
            // 
            // simpleButton2
            // 
            resources.ApplyResources(this.simpleButton2, "simpleButton2");
            this.simpleButton2.Name = "simpleButton2";
            // 
            // GlobalConfig
            // 
            this.Controls.Add(this.xtraScrollableControl1);
            this.Name = "GlobalConfig";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.GlobalConfig_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tcSettings)).EndInit();
            this.tcSettings.ResumeLayout(false);
            this.tcpGeneral.ResumeLayout(false);
            this.tcpGeneral.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtAppCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddCurveSelection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddCurveColorSelection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddGraphBackgroundColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddLanguage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddDesign.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtAppDataDir.Properties)).EndInit();
            this.tcpAddOns.ResumeLayout(false);
            this.tcpAddOns.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcInstalledAddOns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvInstalledAddOns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icAddOnIcons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtAddOnFile.Properties)).EndInit();
            this.tcpSpecialSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcStatisticParameter)).EndInit();
            this.gcStatisticParameter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbStatMeasDuration.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbStatName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbStatNumMeasValues.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbStatMax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbStatGapsDuration.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbStatNumGaps.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbStatMaxTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbStatMinTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbStatMin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbStatSum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbStatAverage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbStatTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbStatFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcProjectView)).EndInit();
            this.gcProjectView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbShowImagesByDefault.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowDocByDefault.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowWorkingByDefault.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowFinalByDefault.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowRawByDefault.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbHideUnitStatistic.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAutoReCalcStatisticEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAutoReCalcEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAutoSaveEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbClosePanelOnProjectClose.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAllowAutoPopUpMessagePanel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAllowMultipleProjects.Properties)).EndInit();
            this.tcpDataHandling.ResumeLayout(false);
            this.tcpDataHandling.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtNoDataGrid.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddNoDataReplace.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddInterpMethod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbNoDataString.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtNoData.Properties)).EndInit();
            this.tcpInfo.ResumeLayout(false);
            this.tcpInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcUpdateManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvUpdateManager)).EndInit();
            this.tcpConnections.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcD2WConSettings)).EndInit();
            this.gcD2WConSettings.ResumeLayout(false);
            this.gcD2WConSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtD2WPortBrowser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtD2WPortData.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtD2WPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtD2WVerifyPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtD2WUsername.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtD2WServer.Properties)).EndInit();
            this.tcUnitManager.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcUnitManager)).EndInit();
            this.xtraScrollableControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
        }

		#endregion

		/// <summary>
		/// Lets the user pick the application data folder; the temp folder follows it.
		/// </summary>
		private void btnChooseAppDataDir_Click(object sender, System.EventArgs e) {
			FolderBrowserDialog objFolderDialog = new FolderBrowserDialog();
			objFolderDialog.SelectedPath = ValdeFenAPI.GlobalAPI.AppSetting.AppDataPath;
			DialogResult dlgResult = objFolderDialog.ShowDialog(this);
			if (dlgResult == DialogResult.OK) {
				ValdeFenAPI.GlobalAPI.AppSetting.AppDataPath = objFolderDialog.SelectedPath;
				// The temp directory becomes AppDataPath plus "/~Temp", e.g. C:\Data gives
				// C:\Data/~Temp, and is created when missing.
				ValdeFenAPI.GlobalAPI.AppSetting.TempDirectory = String.Format("{0}/{1}",
					ValdeFenAPI.GlobalAPI.AppSetting.AppDataPath, "~Temp");
				if (!Directory.Exists(ValdeFenAPI.GlobalAPI.AppSetting.TempDirectory))
					Directory.CreateDirectory(ValdeFenAPI.GlobalAPI.AppSetting.TempDirectory);
			}
			// Runs on cancel too, in which case the unchanged settings are saved again.
			ValdeFenAPI.GlobalAPI.WriteApplicationSettings();
			// Shows the stored path, which is still the old one after a cancel.
			edtAppDataDir.Text = ValdeFenAPI.GlobalAPI.AppSetting.AppDataPath;
			objFolderDialog.Dispose();
		}

		/// <summary>
		/// Switches between free-text and preset no-data value: the checked option enables its own
		/// control, its current value becomes NoData and is written at once.
		/// </summary>
		private void rbNoDataString_CheckedChanged(object sender, EventArgs e) {
			CheckEdit rbButton = (CheckEdit)sender;
			if (rbButton != null && rbButton.Checked) {
				this.ddNoDataReplace.Enabled = false;
				this.edtNoData.Enabled       = true;
				ValdeFenAPI.GlobalAPI.UserSettings.NoData 
					= this.edtNoData.Text;
			} else {
				this.ddNoDataReplace.Enabled = true;
				this.edtNoData.Enabled       = false;
				// When unchecked, the list's selected item supplies the value, so the list needs a
				// selection at this point.
				ValdeFenAPI.GlobalAPI.UserSettings.NoData 
					= this.ddNoDataReplace.SelectedItem.ToString();
			}
			ValdeFenAPI.GlobalAPI.WriteUserNoDataValue();
		}

		/// <summary>
		/// The chosen preset is stored as NoData in its string form and written at once.
		/// </summary>
		private void ddNoDataReplace_SelectedIndexChanged(object sender, EventArgs e) {
			ValdeFenAPI.GlobalAPI.UserSettings.NoData 
				= this.ddNoDataReplace.SelectedItem.ToString();
			ValdeFenAPI.GlobalAPI.WriteUserNoDataValue();
		}

		/// <summary>
		/// The item's Key is the interpolation enum value the constructor stored with it.
		/// </summary>
		private void ddInterpMethod_SelectedIndexChanged(object sender, EventArgs e) {
			ValdeFenAPI.GlobalAPI.UserSettings.InterpMethod 
				= (Config.DataInterpolation)((WinComponentsDropDownItem)this.ddInterpMethod.EditValue).Key;
			
			ValdeFenAPI.GlobalAPI.WriteUserInterpMethod();
		}

		/// <summary>
		/// Each change of the free text is stored as NoData and written.
		/// </summary>
		private void edtNoData_TextChanged(object sender, EventArgs e) {
			ValdeFenAPI.GlobalAPI.UserSettings.NoData 
				= this.edtNoData.Text;
			ValdeFenAPI.GlobalAPI.WriteUserNoDataValue();
		}

		/// <summary>
		/// Each general flag handler writes the check box state straight to its user flag; sender
		/// is the CheckEdit the designer hooked.
		/// </summary>
		private void cbAllowMultipleProjects_CheckedChanged(object sender, System.EventArgs e) {
			CheckEdit objEdit = sender as CheckEdit; 
			ValdeFenAPI.GlobalAPI.WriteUserFlag(
				UserSettings.Flags.enfUS_AllowMultipleProjects, objEdit.Checked);
		}

		private void cbClosePanelOnProjectClose_CheckedChanged(object sender, System.EventArgs e) {
			CheckEdit objEdit = sender as CheckEdit; 
			ValdeFenAPI.GlobalAPI.WriteUserFlag(
				UserSettings.Flags.enfUS_ClosePanelOnProjectClose, objEdit.Checked);
		}

		private void cbAllowAutoPopUpMessagePanel_CheckedChanged(object sender, System.EventArgs e) {
			CheckEdit objEdit = sender as CheckEdit; 
			ValdeFenAPI.GlobalAPI.WriteUserFlag(
				UserSettings.Flags.enfUS_AllowPopMessagesIntoFront, objEdit.Checked);
		}

		private void cbAutoSaveEnabled_CheckedChanged(object sender, System.EventArgs e) {
			CheckEdit objEdit = sender as CheckEdit; 
			ValdeFenAPI.GlobalAPI.WriteUserFlag(
				UserSettings.Flags.enfUS_AllowAutoSaveOnMSUpdate, objEdit.Checked);
		}

		private void cbAutoReCalcEnabled_CheckedChanged(object sender, EventArgs e) {
			CheckEdit objEdit = sender as CheckEdit; 
			ValdeFenAPI.GlobalAPI.WriteUserFlag(
				UserSettings.Flags.enfUS_AllowAutoReCalcOfMS, objEdit.Checked);
		}

		private void cbAutoReCalcStatisticEnabled_CheckedChanged(object sender, EventArgs e) {
			CheckEdit objEdit = sender as CheckEdit; 
			ValdeFenAPI.GlobalAPI.WriteUserFlag(
				UserSettings.Flags.enfUS_AllowAutoReCalcOfStatistic, objEdit.Checked);
		}

        /// <summary>
        /// Besides writing its flag, this one asks for a statistic refresh, but only after
        /// construction has finished.
        /// </summary>
        private void cbHideUnitStatistic_CheckedChanged(object sender, EventArgs e) {
            CheckEdit objEdit = sender as CheckEdit;
            ValdeFenAPI.GlobalAPI.WriteUserFlag(
                UserSettings.Flags.enfUS_HideUnitsInStatistic, objEdit.Checked);
            if (m_bUpdateStatistic) {
                ValdeFenAPI.GlobalAPI.Notify_UpdateStatistic(this);
            }
        }

		/// <summary>
		/// Shared by the close buttons of all tabs. The menu's LoadUserAddOns runs first, whatever
		/// the host; only a Form host is then disposed along with this control and closed.
		/// </summary>
		private void btnClose_Click(object sender, System.EventArgs e) {
			BaseComp.Menu.LoadUserAddOns();
			System.Windows.Forms.Form objForm = m_ObjHost as System.Windows.Forms.Form;
			if (objForm != null) {
				this.Dispose();
				objForm.Close();
			}
		}

		private void edtNoDataGrid_EditValueChanged(object sender, EventArgs e) {
			try {
				if (this.edtNoDataGrid.Text == "DoubleMax")
					ValdeFenAPI.GlobalAPI.UserSettings.NoDataTableValue = double.MaxValue;
				else
					ValdeFenAPI.GlobalAPI.UserSettings.NoDataTableValue = Config.ToDouble(
						this.edtNoDataGrid.Text);
				ValdeFenAPI.GlobalAPI.WriteUserNoDataValue();
			} catch (Exception ex) {
				SysMessage objMsg = new SysMessage(MsgLevel.Error, MsgCategory.User,
					MsgAccess.User, ex.Message);
				ValdeFenAPI.GlobalAPI.Notify_Message(this, objMsg);
			}
		}

		/// <summary>
		/// Only picks the add-on file; installing waits for btnInstall.
		/// </summary>
		private void btnChooseAddOn_Click(object sender, System.EventArgs e) {
			string szFile;
			DirectoryInfo objDir = new DirectoryInfo(Application.StartupPath);

			// Starts in the parent of the program folder, e.g. C:\App\bin gives C:\App.
			openFileDialog1.InitialDirectory = objDir.Parent.FullName;
			openFileDialog1.FileName = string.Empty;
			openFileDialog1.Filter = Config.AddOnFileFilter;
			// Clears the previous install result.
			laResult.Text = "";

			if (openFileDialog1.ShowDialog() == DialogResult.OK) {
				szFile = openFileDialog1.FileName;
			} else {
				szFile = string.Empty;
			}
			// Reset restores all dialog properties after each use, which is why filter, folder and
			// file name are set again before every showing.
			openFileDialog1.Reset();
			// A cancelled dialog empties the box, and btnInstall then does nothing.
			this.edtAddOnFile.Text = szFile;
		}

		/// <summary>
		/// Installs the chosen add-on: a template file is probed, its whole folder is copied into a
		/// fresh GUID folder under the add-on path, the copy is loaded again and then registered
		/// with InstallAddOn.
		/// </summary>
		private void btnInstall_Click(object sender, System.EventArgs e) {
			string szPath = edtAddOnFile.Text;
			bool bIsDll = false;
			string szAssembly = string.Empty;
			try {
				// An empty box means no file was chosen, and nothing happens.
				if (szPath != string.Empty ) {
					// The grid is unbound while installing; m_vLoadAddOns binds it again after a
					// successful install.
					gcInstalledAddOns.DataSource = null;
					string szName;
					// Only the exact extension ".dll" counts as an assembly. Any other file is a
					// template and is first probed in a separate app domain from its original
					// place, before anything is copied.
					if (new FileInfo(szPath).Extension == ".dll") {
						bIsDll = true;
					} else {
						using (TemplateHostInAppDomain objHost = new TemplateHostInAppDomain(string.Empty)) {
							objHost.CreateDataHandler(szPath, false);
							szName = objHost.GetName();
							objHost.GetIdentifier();
							szAssembly = objHost.GetAssemblyName();
						}
					}

					FileInfo objSourceFile = new FileInfo(szPath);
					FileSystemInfo[] objFileInfos = objSourceFile.Directory.GetFileSystemInfos();
					// A new GUID names the install folder, so every install gets its own folder;
					// the name is also passed to InstallAddOn.
					string szTempDir = Guid.NewGuid().ToString();
					string szTempDirPath = String.Format("{0}{1}/{2}", 
						ValdeFenAPI.GlobalAPI.AppSetting.AppPath, Config.AppAddOnPath, szTempDir);
					// A clash with an existing folder becomes an ErrorException carrying the
					// already-exists message.
					if (Directory.Exists(szTempDirPath)) {
						laResult.Text=ResMessages.erAddOnAlreadyExist;
						throw new ErrorException(new SysMessage(MsgLevel.Error, MsgCategory.System,
							MsgAccess.User, ResMessages.erAddOnAlreadyExist));
					} else {
						// The whole source folder is copied so files next to the add-on come
						// along; szPath then points at the copied file.
						FileSystem.copyDirectory(objSourceFile.DirectoryName, szTempDirPath, true);
						szPath = Path.Combine(szTempDirPath, new FileInfo(szPath).Name);
					}

					if (bIsDll) {
						//Test if we can load the file in our app domain.
						ITemplateComponent objTemp;
						// The assembly is loaded through TemplateHost in this app domain. Its
						// template ID must parse as a Guid, otherwise the Guid constructor throws.
						using(TemplateHost objHost = new TemplateHost(string.Empty)) {
							objTemp = objHost.GetDataHandler(szPath, false);
							// For an assembly the copied file path itself is registered as the
							// assembly.
							szAssembly = szPath;
							szName = objTemp.GetName();
							new Guid(objTemp.GetTemplateID());
						}
					} else {
						// Templates are loaded again from the copy, with the copy folder as base,
						// so name and assembly name come from the installed files.
						using (TemplateHostInAppDomain objHost = new TemplateHostInAppDomain(szTempDirPath)) {
							objHost.CreateDataHandler(szPath, false);
							szName = objHost.GetName();
							objHost.GetIdentifier();
							szAssembly = objHost.GetAssemblyName();
						}
					}
					// Registers name, copied path, assembly and install folder name.
					ValdeFenAPI.GlobalAPI.InstallAddOn(szName, szPath, szAssembly, szTempDir);
					laResult.Text=ResWinComponents.laAddOnInstallOK1 + szName +
						ResWinComponents.laAddOnInstallOK2;
					// Reloads the icons and rebinds the grid so the new add-on appears.
					m_vLoadAddOns();
				}
			} catch (ErrorException ex) {
				// Only ErrorException becomes a message; other exceptions leave the handler.
				ValdeFenAPI.GlobalAPI.Notify_Message(this, ex.SysMessage);
			}
		}

		/// <summary>
		/// Uninstalls every row whose check column is true, by its install code, then reloads the
		/// list once.
		/// </summary>
		private void btnUninstall_Click(object sender, System.EventArgs e) {
			try {
				// Nothing to do until m_vLoadAddOns has bound the grid.
				if (gcInstalledAddOns.DataSource != null) {
					foreach(DataRow dr in (gcInstalledAddOns.DataSource as DataTable).Rows) {
						if (Convert.ToBoolean(dr["colChecked"])) {
							ValdeFenAPI.GlobalAPI.UnInstallAddOn(dr["colInstallCode"].ToString());
						}
					}
					m_vLoadAddOns();
					laResult.Text = ResWinComponents.laAddOnUnInstallOK;
				}
			} catch (ErrorException ex) {
				ValdeFenAPI.GlobalAPI.Notify_Message(this, ex.SysMessage);
			}
		}

		/// <summary>
		/// Supplies the unbound Image column: the row's colName is the key under which
		/// m_vLoadAddOns stored the add-on's icon.
		/// </summary>
		private void gvInstalledAddOns_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e) {
			if (e.Column.FieldName == "Image" && e.IsGetData) {
				// ListSourceRowIndex addresses the bound DataTable row, not the displayed
				// position.
				int nRow = e.ListSourceRowIndex;
				DataTable objTable = gcInstalledAddOns.DataSource as DataTable;
				string szAssBase = objTable.Rows[nRow]["colName"].ToString();
				e.Value = icAddOnIcons.Images[szAssBase];
			}
		}

		/// <summary>
		/// Rebuilds the icon collection from the installed add-ons and rebinds the grid.
		/// </summary>
		private void m_vLoadAddOns() {
			try {
				// Each row gives the assembly and name of one installed add-on.
				DataTable objTable = ValdeFenAPI.GlobalAPI.LoadAddOns();
				icAddOnIcons.Images.Clear();
				TemplateHost objHost;
				string szAssembly, szName;
				ITemplateComponent objAddInTemp;
				System.IO.MemoryStream objStream;
				Image objImage;
				foreach(DataRow dr in objTable.Rows) {
					// A new host per add-on, disposed in finally even when loading fails.
					objHost = new TemplateHost(string.Empty);
					try {
						szAssembly = dr["colAssembly"].ToString();
						dr["colInstallCode"].ToString();
						szName = dr["colName"].ToString();

						objAddInTemp = objHost.GetDataHandler(szAssembly, false);
						// The icon stream must be a MemoryStream; the image is stored under the
						// add-on name.
						objStream = (System.IO.MemoryStream)objAddInTemp.GetComponentIcon();
						objImage = Image.FromStream(objStream);
						icAddOnIcons.AddImage(objImage, szName);
						objAddInTemp = null;
					} finally {
						objHost.Dispose();
					}
				}
			} catch (ErrorException ex) {
				// An ErrorException ends the icon loop; the icons loaded so far remain and the
				// grid is still rebound below.
				ValdeFenAPI.GlobalAPI.Notify_Message(this, ex.SysMessage);
			}
			// The grid shows TemplateLoader.GetAddOns(); its colName values are looked up among
			// the icon keys added above.
			gcInstalledAddOns.DataSource = TemplateLoader.GetAddOns();
			gvInstalledAddOns.RefreshData();
		}

        /// <summary>
        /// False while the parameterless constructor runs and true once the two-argument one
        /// finishes; the view and statistic handlers write only when it is true.
        /// </summary>
        private bool m_bSaveToFile;
		/// <summary>
		/// The five Show handlers write their container flag once saving is on.
		/// </summary>
		private void cbShowRawByDefault_CheckedChanged(object sender, EventArgs e) {
			CheckEdit objEdit = sender as CheckEdit; 
            if (m_bSaveToFile) {
                ValdeFenAPI.GlobalAPI.WriteUserFlag(
                    UserSettings.Flags.AlwaysShowRawContainer, objEdit.Checked);
            }
		}

		private void cbShowWorkingByDefault_CheckedChanged(object sender, EventArgs e) {
			CheckEdit objEdit = sender as CheckEdit; 
            if (m_bSaveToFile) {
                ValdeFenAPI.GlobalAPI.WriteUserFlag(
                    UserSettings.Flags.AlwaysShowWorkingContainer, objEdit.Checked);
            }
		}

		private void cbShowFinalByDefault_CheckedChanged(object sender, EventArgs e) {
			CheckEdit objEdit = sender as CheckEdit; 
            if (m_bSaveToFile) {
                ValdeFenAPI.GlobalAPI.WriteUserFlag(UserSettings.Flags.AlwaysShowFinalContainer, objEdit.Checked);
            }
		}

		private void cbShowDocByDefault_CheckedChanged(object sender, EventArgs e) {
			CheckEdit objEdit = sender as CheckEdit; 
            if (m_bSaveToFile) {
                ValdeFenAPI.GlobalAPI.WriteUserFlag(UserSettings.Flags.AlwaysShowReportsContainer, objEdit.Checked);
            }
		}

		private void cbShowImagesByDefault_CheckedChanged(object sender, EventArgs e) {
			CheckEdit objEdit = sender as CheckEdit; 
            if (m_bSaveToFile) {

                ValdeFenAPI.GlobalAPI.WriteUserFlag(UserSettings.Flags.AlwaysShowImageContainer, objEdit.Checked);
            }
		}

		/// <summary>
		/// Loads data for the newly selected page: 0 skins and language names, 1 installed add-ons,
		/// 4 program version and update list; 2 and 3 need nothing. The constructor also calls it
		/// directly with a null event.
		/// </summary>
		private void tcSettings_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e) {
			switch(tcSettings.SelectedTabPageIndex) {
				case 0:
					// The lists are cleared first because this runs every time page 0 is shown.
					this.ddDesign.Properties.Items.Clear();
					foreach(string s in BaseComp.Menu.Skins) {
						this.ddDesign.Properties.Items.Add(s);
					}
					this.ddDesign.EditValue = BaseComp.Menu.BaseCompLookAndFeel.LookAndFeel.SkinName;

					this.ddLanguage.Properties.Items.Clear();
					// SupportedCultures maps a culture name to its display text; the list shows
					// the display texts.
					foreach (DictionaryEntry ditem in ValdeFenAPI.GlobalAPI.AppSetting.SupportedCultures) {
						ddLanguage.Properties.Items.Add(ditem.Value.ToString());
					}
					// Selects the display text stored for the user's language key.
					ddLanguage.EditValue 
						= ValdeFenAPI.GlobalAPI.AppSetting.SupportedCultures[ValdeFenAPI.GlobalAPI.UserSettings.UserLanguage];
					break;
				case 1: //Addons
					m_vLoadAddOns();
					break;
				case 2:
				case 3:
					break;
			    case 4:
					#region Update Manager
                    try {
					    System.Version version = System.Reflection.Assembly.GetEntryAssembly().GetName().Version;
					    la_VersionString.Text = version.ToString();
                        try {
					        // A marquee progress dialog runs WorkerProcess_GetUpdateInformation in
					        // the background, and WorkerProcess_EndUpdateInformation binds its
					        // result.
					        m_objThreadDownload = new BGWorkerClass(true, BGWorkerClass.TypeProgerssReport.Marquee);
					        m_objThreadDownload.WorkerProcess.DoWork += new DoWorkEventHandler(this.WorkerProcess_GetUpdateInformation);
					        m_objThreadDownload.WorkerProcess.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.WorkerProcess_EndUpdateInformation);
					        m_objThreadDownload.ShowDialog(ResMessages.msgRetrieveUpdateInfo, true);
                        } catch { }
                        finally {
                            // The handlers are unhooked and the worker disposed whether or not the
                            // query succeeded; with the empty catches any failure leaves the page
                            // without an update list.
                            m_objThreadDownload.WorkerProcess.DoWork -= new DoWorkEventHandler(this.WorkerProcess_GetUpdateInformation);
                            m_objThreadDownload.WorkerProcess.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(this.WorkerProcess_EndUpdateInformation);
					        m_objThreadDownload.Dispose();
					        m_objThreadDownload = null;
                        }
                    } catch { }
					#endregion
					break;
			}
		}

		/// <summary>
		/// Applies the chosen skin to the menu's look and feel and stores it; an empty item is
		/// ignored.
		/// </summary>
		private void ddDesign_SelectedValueChanged(object sender, EventArgs e) {
			if (ddDesign.SelectedItem.ToString() != string.Empty) {
				BaseComp.Menu.BaseCompLookAndFeel.LookAndFeel.SkinName = ddDesign.Text;
				ValdeFenAPI.GlobalAPI.UserSettings.LookAndFeel = ddDesign.Text;
				ValdeFenAPI.GlobalAPI.WriteUserSettings();
			}
		}

		/// <summary>
		/// Maps the display text back to its culture key, switches both cultures of the UI thread
		/// and the three resource classes, stores the language and raises the culture change.
		/// </summary>
		private void ddLanguage_SelectedValueChanged(object sender, EventArgs e) {
			ValdeFenAPI objAppAPI = ValdeFenAPI.GlobalAPI;

			string szCulture = string.Empty;
			if (ddLanguage.SelectedItem.ToString() != string.Empty) {
				// Scans all entries, so when two share a display text the later key wins; with no
				// match szCulture stays empty, and new CultureInfo("") gives the invariant
				// culture.
				foreach (DictionaryEntry de in objAppAPI.AppSetting.SupportedCultures) {
					if (de.Value.ToString() == ddLanguage.Text) {
						szCulture = de.Key.ToString();
					}
				}

				// CurrentUICulture drives resource lookups and CurrentCulture number and date
				// formatting; both follow the choice.
				System.Threading.Thread.CurrentThread.CurrentUICulture =
					new CultureInfo(szCulture);
				System.Threading.Thread.CurrentThread.CurrentCulture = 
					new CultureInfo(szCulture);
				ResWinComponents.Culture  = System.Threading.Thread.CurrentThread.CurrentCulture;
				ResPropLabels.Culture     = System.Threading.Thread.CurrentThread.CurrentCulture;
				ResMessages.Culture       = System.Threading.Thread.CurrentThread.CurrentCulture;

				objAppAPI.UserSettings.UserLanguage = szCulture;
				objAppAPI.WriteUserLanguage();
				objAppAPI.Notify_UICultureChanged(string.Empty);
			}
		}

		/// <summary>
		/// Resets the user settings to defaults and brings skin, skin list, language list, colours
		/// and the menu layout in line with them.
		/// </summary>
		private void btnRestoreDefaultSettings_Click(object sender, EventArgs e) {
			ValdeFenAPI objApp = ValdeFenAPI.GlobalAPI;
			objApp.vRestoreDefaultUserSettings();

			BaseComp.Menu.BaseCompLookAndFeel.LookAndFeel.SkinName 
				= objApp.UserSettings.LookAndFeel;
			ddDesign.SelectedItem = objApp.UserSettings.LookAndFeel.ToString();

			// The culture change is raised with the restored language before the language list is
			// updated.
			objApp.Notify_UICultureChanged(objApp.UserSettings.UserLanguage);
			ddLanguage.SelectedItem =
				ValdeFenAPI.GlobalAPI.AppSetting.SupportedCultures[objApp.UserSettings.UserLanguage].ToString();

			// Reloads the colour editors from the restored settings.
			UpdateColorSettings();
			BaseComp.Menu.SaveUserLayout();
		}

		/// <summary>
		/// Shows the stored colour of the chosen curve. Items read "&lt;label&gt; n", and removing
		/// the label and then all spaces leaves the LineColors key: with label "Line color", the
		/// item "Line color 3" gives "3".
		/// </summary>
		private void ddCurveSelection_SelectedIndexChanged(object sender, EventArgs e) {
			string szKey = this.ddCurveSelection.EditValue.ToString();
			szKey = szKey.Replace(ResWinComponents.laLineColor, "").Replace(" ", "");
			// The stored value is a colour name, turned back into a Color by Color.FromName.
			ddCurveColorSelection.Color = System.Drawing.Color.FromName(ValdeFenAPI.GlobalAPI.UserSettings.LineColors[szKey].ToString());
		}

		/// <summary>
		/// Stores the colour by name, saves, and passes the new colour to listeners.
		/// </summary>
		private void ddGraphBackgroundColor_EditValueChanged(object sender, EventArgs e) {
			ValdeFenAPI.GlobalAPI.UserSettings.GraphicBackgroundColor = this.ddGraphBackgroundColor.Color.Name;
			ValdeFenAPI.GlobalAPI.WriteUserSettings();
			ValdeFenAPI.GlobalAPI.Notify_GraphBackgroundChanged(this, this.ddGraphBackgroundColor.Color);
		}

		/// <summary>
		/// Stores the chosen colour's name under the key of the selected curve, derived as in
		/// ddCurveSelection_SelectedIndexChanged.
		/// </summary>
		private void ddCurveColorSelection_EditValueChanged(object sender, EventArgs e) {
			string szKey = this.ddCurveSelection.EditValue.ToString();
			szKey = szKey.Replace(ResWinComponents.laLineColor, "").Replace(" ", "");
			ValdeFenAPI.GlobalAPI.UserSettings.LineColors[szKey] = this.ddCurveColorSelection.Color.Name;
			ValdeFenAPI.GlobalAPI.WriteUserSettings();
		}

		/// <summary>
		/// Refills the colour editors from the user settings, with one list item per stored line
		/// colour, numbered from 1.
		/// </summary>
		private void UpdateColorSettings() {
			this.ddGraphBackgroundColor.Color =
				System.Drawing.Color.FromName(ValdeFenAPI.GlobalAPI.UserSettings.GraphicBackgroundColor);
			ddCurveSelection.Properties.Items.Clear();
			// With 4 stored colours the items run from "<label> 1" to "<label> 4", matching keys
			// "1" to "4".
			for (int i = 1; i <= ValdeFenAPI.GlobalAPI.UserSettings.LineColors.Count; i++) {
				ddCurveSelection.Properties.Items.Add(String.Format("{0} {1}", 
					ResWinComponents.laLineColor, i));
			}
			// Setting index 0 raises SelectedIndexChanged only when the index changes, so when 0
			// is already selected the handler is called directly to refresh the colour editor.
			if (this.ddCurveSelection.SelectedIndex != 0) {
				this.ddCurveSelection.SelectedIndex = 0;
			} else {
				ddCurveSelection_SelectedIndexChanged(null, null);
			}
		}

		/// <summary>
		/// Each statistic handler writes its flag once saving is on and then, after construction,
		/// asks for a statistic refresh.
		/// </summary>
		private void cbStatName_CheckedChanged(object sender, EventArgs e) {
			CheckEdit objEdit = sender as CheckEdit; 
			if (m_bSaveToFile) {
				ValdeFenAPI.GlobalAPI.WriteUserFlag(
					UserSettings.Flags.StatName, objEdit.Checked);
				if (m_bUpdateStatistic) {
					ValdeFenAPI.GlobalAPI.Notify_UpdateStatistic(this);
				}
			}
		}

		private void cbStatFrom_CheckedChanged(object sender, EventArgs e) {
			CheckEdit objEdit = sender as CheckEdit; 
			if (m_bSaveToFile) {
				ValdeFenAPI.GlobalAPI.WriteUserFlag(
					UserSettings.Flags.StatFrom, objEdit.Checked);
				if (m_bUpdateStatistic) {
					ValdeFenAPI.GlobalAPI.Notify_UpdateStatistic(this);
				}
			}
		}

		private void cbStatTo_CheckedChanged(object sender, EventArgs e) {
			CheckEdit objEdit = sender as CheckEdit; 
			if (m_bSaveToFile) {
				ValdeFenAPI.GlobalAPI.WriteUserFlag(
					UserSettings.Flags.StatTo, objEdit.Checked);
				if (m_bUpdateStatistic) {
					ValdeFenAPI.GlobalAPI.Notify_UpdateStatistic(this);
				}
			}
		}

		private void cbStatSampleRate_CheckedChanged(object sender, EventArgs e) {
			CheckEdit objEdit = sender as CheckEdit; 
			if (m_bSaveToFile) {
				ValdeFenAPI.GlobalAPI.WriteUserFlag(
					UserSettings.Flags.StatSampleRate, objEdit.Checked);
				if (m_bUpdateStatistic) {
					ValdeFenAPI.GlobalAPI.Notify_UpdateStatistic(this);
				}
			}
		}

		private void cbStatAverage_CheckedChanged(object sender, EventArgs e) {
			CheckEdit objEdit = sender as CheckEdit; 
			if (m_bSaveToFile) {
				ValdeFenAPI.GlobalAPI.WriteUserFlag(
					UserSettings.Flags.StatAverage, objEdit.Checked);
				if (m_bUpdateStatistic) {
					ValdeFenAPI.GlobalAPI.Notify_UpdateStatistic(this);
				}
			}
		}

		private void cbStatSum_CheckedChanged(object sender, EventArgs e) {
			CheckEdit objEdit = sender as CheckEdit; 
			if (m_bSaveToFile) {
				ValdeFenAPI.GlobalAPI.WriteUserFlag(
					UserSettings.Flags.StatSum, objEdit.Checked);
				if (m_bUpdateStatistic) {
					ValdeFenAPI.GlobalAPI.Notify_UpdateStatistic(this);
				}
			}
		}

		private void cbStatMin_CheckedChanged(object sender, EventArgs e) {
			CheckEdit objEdit = sender as CheckEdit; 
			if (m_bSaveToFile) {
				ValdeFenAPI.GlobalAPI.WriteUserFlag(
					UserSettings.Flags.StatMin, objEdit.Checked);
				if (m_bUpdateStatistic) {
					ValdeFenAPI.GlobalAPI.Notify_UpdateStatistic(this);
				}
			}
		}

		private void cbStatMinTime_CheckedChanged(object sender, EventArgs e) {
			CheckEdit objEdit = sender as CheckEdit; 
			if (m_bSaveToFile) {
				ValdeFenAPI.GlobalAPI.WriteUserFlag(
					UserSettings.Flags.StatMinTime, objEdit.Checked);
				if (m_bUpdateStatistic) {
					ValdeFenAPI.GlobalAPI.Notify_UpdateStatistic(this);
				}
			}
		}

		private void cbStatMax_CheckedChanged(object sender, EventArgs e) {
			CheckEdit objEdit = sender as CheckEdit; 
			if (m_bSaveToFile) {
				ValdeFenAPI.GlobalAPI.WriteUserFlag(
					UserSettings.Flags.StatMax, objEdit.Checked);
				if (m_bUpdateStatistic) {
					ValdeFenAPI.GlobalAPI.Notify_UpdateStatistic(this);
				}
			}
		}

		private void cbStatMaxTime_CheckedChanged(object sender, EventArgs e) {
			CheckEdit objEdit = sender as CheckEdit; 
			if (m_bSaveToFile) {
				ValdeFenAPI.GlobalAPI.WriteUserFlag(
					UserSettings.Flags.StatMaxTime, objEdit.Checked);
				if (m_bUpdateStatistic) {
					ValdeFenAPI.GlobalAPI.Notify_UpdateStatistic(this);
				}
			}
		}
		private void cbStatNumGaps_CheckedChanged(object sender, EventArgs e) {
			CheckEdit objEdit = sender as CheckEdit; 
			if (m_bSaveToFile) {
				ValdeFenAPI.GlobalAPI.WriteUserFlag(
					UserSettings.Flags.StatNumGaps, objEdit.Checked);
				if (m_bUpdateStatistic) {
					ValdeFenAPI.GlobalAPI.Notify_UpdateStatistic(this);
				}
			}
		}

		private void cbStatGapsDuration_CheckedChanged(object sender, EventArgs e) {
			CheckEdit objEdit = sender as CheckEdit; 
			if (m_bSaveToFile) {
				ValdeFenAPI.GlobalAPI.WriteUserFlag(
					UserSettings.Flags.StatGapsDuration, objEdit.Checked);
				if (m_bUpdateStatistic) {
					ValdeFenAPI.GlobalAPI.Notify_UpdateStatistic(this);
				}
			}
		}

		private void cbStatNumMeasValues_CheckedChanged(object sender, EventArgs e) {
			CheckEdit objEdit = sender as CheckEdit; 
			if (m_bSaveToFile) {
				ValdeFenAPI.GlobalAPI.WriteUserFlag(
					UserSettings.Flags.StatNumMeasurementValues, objEdit.Checked);
				if (m_bUpdateStatistic) {
					ValdeFenAPI.GlobalAPI.Notify_UpdateStatistic(this);
				}
			}
		}

		private void cbStatMeasDuration_CheckedChanged(object sender, EventArgs e) {
			CheckEdit objEdit = sender as CheckEdit; 
			if (m_bSaveToFile) {
				ValdeFenAPI.GlobalAPI.WriteUserFlag(
					UserSettings.Flags.StatMeasurementDuration, objEdit.Checked);
				if (m_bUpdateStatistic) {
					ValdeFenAPI.GlobalAPI.Notify_UpdateStatistic(this);
				}
			}
		}

		/// <summary>
		/// Reloads every caption from the GlobalConfig resources in the culture passed in, then
		/// retitles an XtraForm host from ResWinComponents.
		/// </summary>
		private void GlobalAPI_Event_UICultureChanged(object cultureInfo, string szCulture) {
			ResourceManager objResManager = new ResourceManager("ValdeFen.WinComponents.GlobalConfig.GlobalConfig",
				typeof(GlobalConfig).Assembly);
			// When the argument is not a CultureInfo this is null, and GetString then uses the
			// thread's current UI culture.
			CultureInfo objCultureInfo = cultureInfo as CultureInfo;
			btnChooseAddOn.Text = objResManager.GetString("btnChooseAddOn.Text", objCultureInfo);
			btnChooseAppDataDir.Text = objResManager.GetString("btnChooseAppDataDir.Text", objCultureInfo);
			btnClose.Text = objResManager.GetString("btnClose.Text", objCultureInfo);
			btnClose2.Text = objResManager.GetString("btnClose2.Text", objCultureInfo);
			btnClose3.Text = objResManager.GetString("btnClose3.Text", objCultureInfo);
			btnCloseFlags.Text = objResManager.GetString("btnCloseFlags.Text", objCultureInfo);
			btnCloseInstall.Text = objResManager.GetString("btnCloseInstall.Text", objCultureInfo);
			btnD2WCheckConnection.Text = objResManager.GetString("btnD2WCheckConnection.Text", objCultureInfo);
			btnInstall.Text = objResManager.GetString("btnInstall.Text", objCultureInfo);
			btnRestoreDefaultSettings.Text = objResManager.GetString("btnRestoreDefaultSettings.Text", objCultureInfo);
			btnSaveD2WSettings.Text = objResManager.GetString("btnSaveD2WSettings.Text", objCultureInfo);
			btnSetAppCode.Text = objResManager.GetString("btnSetAppCode.Text", objCultureInfo);
			btnStartUpdate.Text = objResManager.GetString("btnStartUpdate.Text", objCultureInfo);
			btnUninstall.Text = objResManager.GetString("btnUninstall.Text", objCultureInfo);
			cbAllowAutoPopUpMessagePanel.Properties.Caption = objResManager.GetString("cbAllowAutoPopUpMessagePanel.Properties.Caption", objCultureInfo);
			cbAllowMultipleProjects.Properties.Caption = objResManager.GetString("cbAllowMultipleProjects.Properties.Caption", objCultureInfo);
			cbAutoReCalcEnabled.Properties.Caption = objResManager.GetString("cbAutoReCalcEnabled.Properties.Caption", objCultureInfo);
			cbAutoReCalcStatisticEnabled.Properties.Caption = objResManager.GetString("cbAutoReCalcStatisticEnabled.Properties.Caption", objCultureInfo);
			cbAutoSaveEnabled.Properties.Caption = objResManager.GetString("cbAutoSaveEnabled.Properties.Caption", objCultureInfo);
			cbClosePanelOnProjectClose.Properties.Caption = objResManager.GetString("cbClosePanelOnProjectClose.Properties.Caption", objCultureInfo);
			cbHideUnitStatistic.Properties.Caption = objResManager.GetString("cbHideUnitStatistic.Properties.Caption", objCultureInfo);
			cbShowDocByDefault.Properties.Caption = objResManager.GetString("cbShowDocByDefault.Properties.Caption", objCultureInfo);
			cbShowFinalByDefault.Properties.Caption = objResManager.GetString("cbShowFinalByDefault.Properties.Caption", objCultureInfo);
			cbShowImagesByDefault.Properties.Caption = objResManager.GetString("cbShowImagesByDefault.Properties.Caption", objCultureInfo);
			cbShowRawByDefault.Properties.Caption = objResManager.GetString("cbShowRawByDefault.Properties.Caption", objCultureInfo);
			cbShowWorkingByDefault.Properties.Caption = objResManager.GetString("cbShowWorkingByDefault.Properties.Caption", objCultureInfo);
			cbStatAverage.Properties.Caption = objResManager.GetString("cbStatAverage.Properties.Caption", objCultureInfo);
			cbStatFrom.Properties.Caption = objResManager.GetString("cbStatFrom.Properties.Caption", objCultureInfo);
			cbStatGapsDuration.Properties.Caption = objResManager.GetString("cbStatGapsDuration.Properties.Caption", objCultureInfo);
			cbStatMax.Properties.Caption = objResManager.GetString("cbStatMax.Properties.Caption", objCultureInfo);
			cbStatMaxTime.Properties.Caption = objResManager.GetString("cbStatMaxTime.Properties.Caption", objCultureInfo);
			cbStatMeasDuration.Properties.Caption = objResManager.GetString("cbStatMeasDuration.Properties.Caption", objCultureInfo);
			cbStatMin.Properties.Caption = objResManager.GetString("cbStatMin.Properties.Caption", objCultureInfo);
			cbStatMinTime.Properties.Caption = objResManager.GetString("cbStatMinTime.Properties.Caption", objCultureInfo);
			cbStatName.Properties.Caption = objResManager.GetString("cbStatName.Properties.Caption", objCultureInfo);
			cbStatNumGaps.Properties.Caption = objResManager.GetString("cbStatNumGaps.Properties.Caption", objCultureInfo);
			cbStatNumMeasValues.Properties.Caption = objResManager.GetString("cbStatNumMeasValues.Properties.Caption", objCultureInfo);
			cbStatSum.Properties.Caption = objResManager.GetString("cbStatSum.Properties.Caption", objCultureInfo);
			cbStatTo.Properties.Caption = objResManager.GetString("cbStatTo.Properties.Caption", objCultureInfo);
			colImage.Caption = objResManager.GetString("colImage.Caption", objCultureInfo);
			colName.Caption = objResManager.GetString("colName.Caption", objCultureInfo);
			colPath.Caption = objResManager.GetString("colPath.Caption", objCultureInfo);
			dropDownButton2.Text = objResManager.GetString("dropDownButton2.Text", objCultureInfo);
			gcD2WConSettings.Text = objResManager.GetString("gcD2WConSettings.Text", objCultureInfo);
			gcDate.Caption = objResManager.GetString("gcDate.Caption", objCultureInfo);
			gcFilesize.Caption = objResManager.GetString("gcFilesize.Caption", objCultureInfo);
			gcName.Caption = objResManager.GetString("gcName.Caption", objCultureInfo);
			gcProjectView.Text = objResManager.GetString("gcProjectView.Text", objCultureInfo);
			gcStatisticParameter.Text = objResManager.GetString("gcStatisticParameter.Text", objCultureInfo);
			gcVersion.Caption = objResManager.GetString("gcVersion.Caption", objCultureInfo);
			groupControl1.Text = objResManager.GetString("groupControl1.Text", objCultureInfo);
			gvInstalledAddOns.GroupPanelText = objResManager.GetString("gvInstalledAddOns.GroupPanelText", objCultureInfo);
			laAppCode.Text = objResManager.GetString("laAppCode.Text", objCultureInfo);
			laAppDataDir.Text = objResManager.GetString("laAppDataDir.Text", objCultureInfo);
			labelControl1.Text = objResManager.GetString("labelControl1.Text", objCultureInfo);
			labelControl2.Text = objResManager.GetString("labelControl2.Text", objCultureInfo);
			labelControl3.Text = objResManager.GetString("labelControl3.Text", objCultureInfo);
			labelControl4.Text = objResManager.GetString("labelControl4.Text", objCultureInfo);
			laD2WPassword.Text = objResManager.GetString("laD2WPassword.Text", objCultureInfo);
			laD2WPortBrowser.Text = objResManager.GetString("laD2WPortBrowser.Text", objCultureInfo);
			laD2WPortData.Text = objResManager.GetString("laD2WPortData.Text", objCultureInfo);
			laD2WServer.Text = objResManager.GetString("laD2WServer.Text", objCultureInfo);
			laD2WUsername.Text = objResManager.GetString("laD2WUsername.Text", objCultureInfo);
			laDesign.Text = objResManager.GetString("laDesign.Text", objCultureInfo);
			laGraphBackgroundColor.Text = objResManager.GetString("laGraphBackgroundColor.Text", objCultureInfo);
			laInterpType.Text = objResManager.GetString("laInterpType.Text", objCultureInfo);
			laLanguage.Text = objResManager.GetString("laLanguage.Text", objCultureInfo);
			laLineColors.Text = objResManager.GetString("laLineColors.Text", objCultureInfo);
			laReplaceNoData.Text = objResManager.GetString("laReplaceNoData.Text", objCultureInfo);
			laReplaceNoDataGrid.Text = objResManager.GetString("laReplaceNoDataGrid.Text", objCultureInfo);
			laSelectAddOn.Text = objResManager.GetString("laSelectAddOn.Text", objCultureInfo);
			laVersionText.Text = objResManager.GetString("laVersionText.Text", objCultureInfo);
			openFileDialog1.Title = objResManager.GetString("openFileDialog1.Title", objCultureInfo);
			rbNoDataString.Properties.Caption = objResManager.GetString("rbNoDataString.Properties.Caption", objCultureInfo);
			simpleButton1.Text = objResManager.GetString("simpleButton1.Text", objCultureInfo);
			simpleButton2.Text = objResManager.GetString("simpleButton2.Text", objCultureInfo);
			tcpAddOns.Text = objResManager.GetString("tcpAddOns.Text", objCultureInfo);
			tcpConnections.Text = objResManager.GetString("tcpConnections.Text", objCultureInfo);
			tcpDataHandling.Text = objResManager.GetString("tcpDataHandling.Text", objCultureInfo);
			tcpGeneral.Text = objResManager.GetString("tcpGeneral.Text", objCultureInfo);
			tcpInfo.Text = objResManager.GetString("tcpInfo.Text", objCultureInfo);
			tcpSpecialSettings.Text = objResManager.GetString("tcpSpecialSettings.Text", objCultureInfo);
			tcUnitManager.Text = objResManager.GetString("tcUnitManager.Text", objCultureInfo);
			// Releases the resource sets this short-lived manager loaded.
			objResManager.ReleaseAllResources();

			DevExpress.XtraEditors.XtraForm objForm = m_ObjHost as DevExpress.XtraEditors.XtraForm;
			if (objForm != null) {
				objResManager = new ResourceManager("ValdeFen.WinComponents.ResWinComponents",
					typeof(ResWinComponents).Assembly);
				objCultureInfo = cultureInfo as CultureInfo;
				objForm.Text = objResManager.GetString("dpAppConfig", objCultureInfo);
				objResManager.ReleaseAllResources();
			}
		}

		/// <summary>
		/// Both password boxes must match; otherwise an error message is shown and nothing is
		/// stored. On a match the connection fields are stored, the password encrypted with
		/// EncryptString, and an information message follows.
		/// </summary>
		private void btnD2WCheckConnection_Click(object sender, EventArgs e) {
			if (this.edtD2WPassword.Text != this.edtD2WVerifyPassword.Text) {
				SysMessage objSysMessage = new SysMessage(MsgLevel.Error, MsgCategory.DataHandling,
					MsgAccess.User, ResMessages.erD2WPasswords);
				ValdeFenAPI.GlobalAPI.Notify_Message(this, objSysMessage);
				return;
			}
			try {
				ValdeFenAPI.GlobalAPI.UserSettings.D2WUsername = edtD2WUsername.Text;
                ValdeFenAPI.GlobalAPI.UserSettings.D2WPassword = Encryption.EncryptString(edtD2WPassword.Text, Config.EncryptionKey);
				ValdeFenAPI.GlobalAPI.AppSetting.D2WServer = edtD2WServer.Text;
				ValdeFenAPI.GlobalAPI.WriteUserSettings();
				ValdeFenAPI.GlobalAPI.WriteApplicationSettings();

				SysMessage objSysMessage = new SysMessage(MsgLevel.Information, MsgCategory.Communication,
					MsgAccess.User, ResMessages.inD2WConnection);
				ValdeFenAPI.GlobalAPI.Notify_Message(this, objSysMessage);
			} catch(System.Web.Services.Protocols.SoapException soapEx) {
				// A SOAP fault's detail text is used as a key into ResMessages; a fault without
				// detail produces no message.
				if (soapEx.Detail != null) {
					ValdeFen.Common.SysMessage objSysMessage = new SysMessage(MsgLevel.Exclamation, MsgCategory.Communication,
							MsgAccess.Diagnostics, ValdeFen.Common.ResMessages.ResourceManager.GetString(
							soapEx.Detail.InnerText));
					ValdeFenAPI.GlobalAPI.Notify_Message(this, objSysMessage);
				}
			} catch(Exception) {
				// Any other failure gives the generic connection error message.
				SysMessage objSysMessage = new SysMessage(MsgLevel.Error, MsgCategory.DataHandling,
					MsgAccess.User, ResMessages.erConnectD2W);
				ValdeFenAPI.GlobalAPI.Notify_Message(this, objSysMessage);
			}
		}

		/// <summary>
		/// Shows the Connections tab when the SupportLiveConnections bit is set and hides it
		/// otherwise.
		/// </summary>
		private void ConfigureComponent() {
			if (ValdeFenAPI.GlobalAPI.AppSetting.ApplComponents.GetBitValue(
				Config.ApplComponents.SupportLiveConnections.ToString())) {
				tcpConnections.PageVisible = true;
			} else {
				tcpConnections.PageVisible = false;
			}
		}

		/// <summary>
		/// Compares the entered code with three identifiers; on a match the matching version is
		/// stored, the application settings are saved and a restart message is shown.
		/// </summary>
		private void btnSetAppCode_Click(object sender, EventArgs e) {
			//Is this a professional license
			bool b = false;
			// An empty box does nothing.
			if (edtAppCode == null || edtAppCode.Text == null || edtAppCode.Text == string.Empty) return;
			Guid identifier = Config.ProfessionalIdentifier;
			// Guid.ToString() gives lowercase hex in hyphenated 8-4-4-4-12 groups, so letter case
			// of the input does not matter, but hyphens are required and braces make it fail.
			if (identifier.ToString() == this.edtAppCode.Text.ToLower()) {
				ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenVersion = ValdeFen.Common.Config.ValdeFenVersion.Professional;
				ValdeFenAPI.GlobalAPI.WriteApplicationSettings();
				b = true;
			} else {
				Guid easyIdentifier = Config.EasyIdentifier;
				if (easyIdentifier.ToString() == this.edtAppCode.Text.ToLower()){
					ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenVersion = ValdeFen.Common.Config.ValdeFenVersion.Easy;
					ValdeFenAPI.GlobalAPI.WriteApplicationSettings();
					b = true;
				} else if (Config.EasyD2WIdentifier.ToString() == this.edtAppCode.Text.ToLower()){
					ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenVersion = ValdeFen.Common.Config.ValdeFenVersion.EasyD2W;
					ValdeFenAPI.GlobalAPI.WriteApplicationSettings();
					b = true;
				}
			}
			if (b) {
                MessageBox.Show(this, ResWinComponents.laRestartApplication, ResWinComponents.msgRestartApplication, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2);
			}
		}

		/// <summary>
		/// Enables btnSetAppCode only when the text equals one of the same three identifiers,
		/// compared the same way as in btnSetAppCode_Click; empty text leaves the button as it is.
		/// </summary>
		private void edtAppCode_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) {
			if (edtAppCode == null || edtAppCode.Text == null || edtAppCode.Text == string.Empty) return;

			Guid identifier = Config.ProfessionalIdentifier;
			if (identifier.ToString() == this.edtAppCode.Text.ToLower()) {
				this.btnSetAppCode.Enabled = true;
			} else {
				Guid easyIdentifier = Config.EasyIdentifier;
				if (easyIdentifier.ToString() == this.edtAppCode.Text.ToLower()){
					this.btnSetAppCode.Enabled = true;
				} else if (Config.EasyD2WIdentifier.ToString() == this.edtAppCode.Text.ToLower()){
					this.btnSetAppCode.Enabled = true;
				} else {
					this.btnSetAppCode.Enabled = false;
				}
			}
		}

		#region Update Manager

		/// <summary>
		/// Columns match the FieldNames of the update grid. Version is typed as System.Version so
		/// sorting compares each part as a number, e.g. 1.9 before 1.10, rather than as text.
		/// </summary>
		private static DataTable GetEmptyUpdateManagerTable() {
			DataTable objTable = new DataTable();
			objTable.Columns.Add("Version", typeof(Version));
			objTable.Columns.Add("Date", typeof(string));
			objTable.Columns.Add("Filesize", typeof(string));
			objTable.Columns.Add("Name", typeof(string));
			return objTable;
		}

		/// <summary>
		/// Adds one row per update: version from the update list, size and name from the file. Date
		/// is assigned twice, so the file's LastModified is what remains.
		/// </summary>
		private void FillUpdateManagerTable(DataTable objUpdateTable, UpdateList objNewList, UpdateFileInfo objFileInfo) {
			DataRow objRow = objUpdateTable.NewRow();
			objRow["Version"] = new Version(objNewList.Version);
			objRow["Date"] = objNewList.ReleaseDate;
			objRow["Date"] = objFileInfo.LastModified;
			objRow["Filesize"] = objFileInfo.Size;
			objRow["Name"] = objFileInfo.Name;
			objUpdateTable.Rows.Add(objRow);
		}

		/// <summary>
		/// Service client shared by the update query, the download and the download completion
		/// handler.
		/// </summary>
		private DorrarenVersion.DorrarenVersion m_objDorrarenVersion;
		/// <summary>
		/// Worker whose dialog runs either the update query or the download; disposed and cleared
		/// after each use.
		/// </summary>
		private BGWorkerClass m_objThreadDownload;
		/// <summary>
		/// Session key for one download, created before OpenFileDownload and closed in
		/// WorkerProcess_RunWorkerCompleted.
		/// </summary>
		private Guid m_nSessionID;
		/// <summary>
		/// Packet count from OpenFileDownload; WorkerProcess_DoWork reads packets 0 up to this
		/// count minus one.
		/// </summary>
		private int m_nNumDownloadPackets;
		/// <summary>
		/// Decides after the download dialog between starting the updater and clearing the temp
		/// directory.
		/// </summary>
		private bool m_bStartUpdate;

		/// <summary>
		/// Downloads the selected update and starts the updater. Refused with a message while
		/// BaseComp.Menu.CurMSDataSet is set; every failure is swallowed.
		/// </summary>
		private void btnStartUpdate_Click(object sender, EventArgs e) {
			try {
				if (BaseComp.Menu.CurMSDataSet != null) {
					XtraMessageBox.Show(ResMessages.msgCloseWSandWindows, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				// A negative handle means no data row is focused.
				if (gvUpdateManager.FocusedRowHandle >= 0) {
					DataRowView objRowView = gvUpdateManager.GetRow(gvUpdateManager.FocusedRowHandle) as DataRowView;
					if (objRowView != null) {
						// Column 0 holds the version and column 3 the file name, which is passed
						// on as the server path.
						string szVersion = objRowView.Row[0].ToString();
						string szServerPath = objRowView.Row[3].ToString();
						m_objDorrarenVersion  = new DorrarenVersion.DorrarenVersion();
						if (m_objDorrarenVersion!= null && szServerPath != null && szServerPath != string.Empty) {
							// The updater executable arrives from the service as bytes; an empty
							// answer ends the handler before anything is written.
							byte[] abBuffer = m_objDorrarenVersion.GetValdeFenUpdater();
							if (abBuffer == null ||abBuffer.Length == 0)
								return;
							// Written as ValdeFenUpdater.exe in the temp directory, where the
							// download also writes AutoUpdate.msi.
							string szProcPath   = string.Format("{0}/{1}", 
								ValdeFenAPI.GlobalAPI.AppSetting.TempDirectory, "ValdeFenUpdater.exe");
							Utilities.CommonMethods.WriteByteArrayToFile(abBuffer, szProcPath);

							m_objThreadDownload = new BGWorkerClass(true, BGWorkerClass.TypeProgerssReport.Determinate);
							m_objThreadDownload.WorkerProcess.DoWork += new DoWorkEventHandler(this.WorkerProcess_DoWork);
							m_objThreadDownload.WorkerProcess.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.WorkerProcess_RunWorkerCompleted);
							// A fresh cookie container lets the client carry the session created
							// next across its calls.
							m_objDorrarenVersion.CookieContainer = new CookieContainer();
							m_nSessionID = Guid.NewGuid();
							m_objDorrarenVersion.CreateSession(m_nSessionID.ToString());
							m_nNumDownloadPackets = m_objDorrarenVersion.OpenFileDownload(szServerPath, "ValdeFen", szVersion, m_nSessionID.ToString());
							// The lines after the dialog read m_bStartUpdate, which
							// WorkerProcess_RunWorkerCompleted sets when the download was not
							// cancelled.
							m_objThreadDownload.ShowDialog(ResMessages.msgDownloadUpdateFile, true);
							m_objThreadDownload.WorkerProcess.DoWork -= new DoWorkEventHandler(this.WorkerProcess_DoWork);
							m_objThreadDownload.WorkerProcess.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(this.WorkerProcess_RunWorkerCompleted);
							m_objThreadDownload.Dispose();
							m_objThreadDownload = null;

							if (m_bStartUpdate) {
								// The updater starts without waiting for it.
								StartProcess(szProcPath, false);
							} else {
								// Otherwise every file in the temp directory is deleted, each
								// failure ignored.
								try {
									DirectoryInfo objDir = new DirectoryInfo(ValdeFenAPI.GlobalAPI.AppSetting.TempDirectory);
									if (objDir != null && objDir.Exists) {
										FileInfo[] avFilesTemp = objDir.GetFiles();
										if (avFilesTemp != null && avFilesTemp.Length > 0) {
											foreach(FileInfo objFileTemp in avFilesTemp) {
												try {
													objFileTemp.Delete();
												} catch {
												}
											}
										}
									}
								} catch {
								}
							}
						}
					}
				}
			} catch {
			}
		}

		/// <summary>
		/// Runs on the worker thread and writes packets in order into AutoUpdate.msi. A null packet
		/// or an exception counts as an error and the same packet is requested again; after 1000
		/// errors in total the partial file is deleted and the run cancelled.
		/// </summary>
		private void WorkerProcess_DoWork(object sender, DoWorkEventArgs e) {
			try {
				if (m_nNumDownloadPackets > 0) {
					string szFilename = string.Format("{0}/{1}", 
						ValdeFenAPI.GlobalAPI.AppSetting.TempDirectory, "AutoUpdate.msi");

					FileStream objStream = new FileStream(szFilename, FileMode.Create, FileAccess.ReadWrite);
					BinaryWriter objWriter = new BinaryWriter(objStream);
					byte[] abBuffer;
					int nPacket = 0;
					int nErrors = 0;
					double dlCurStep = 0;
					while (nErrors < 1000) {
						// Progress is reported once it has grown by more than 5 points: with 100
						// packets the first report is 6% at packet 6. 100% is never reported,
						// since the loop leaves right after the last packet.
						if ( ((nPacket*1.0/m_nNumDownloadPackets) - dlCurStep) > 0.05) {
							dlCurStep = nPacket*1.0/m_nNumDownloadPackets;
							((BackgroundWorker)sender).ReportProgress(Convert.ToInt32(dlCurStep*100));
						}
						// A cancel from the dialog stops between packets, and the partial file
						// remains.
						if ( ((BackgroundWorker)sender).CancellationPending) {
							e.Cancel = true;
							break;
						}
						try {
							abBuffer = m_objDorrarenVersion.ReadPacket(nPacket, m_nSessionID.ToString());
							if (abBuffer != null) {
								objWriter.Write(abBuffer);
								nPacket++;
								if (nPacket == m_nNumDownloadPackets) break;
							} else 
								nErrors++;
						} catch {
							nErrors++;
						}
					}
					// Closing the writer also closes the file stream.
					objWriter.Close();
					if (nErrors == 1000) {
						FileInfo objFileInfo = new FileInfo(szFilename);
						if (objFileInfo != null && objFileInfo.Exists)
							objFileInfo.Delete();
						e.Cancel = true;
					}
				}
			} catch {
				// Any other failure also marks the run as cancelled.
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Ends the server session; only a run that was not cancelled allows the updater to start.
		/// </summary>
		private void WorkerProcess_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
			m_objDorrarenVersion.CloseSession(m_nSessionID.ToString());
			if (!e.Cancelled) {
				m_bStartUpdate = true;
			}

		}

		/// <summary>
		/// Runs on the worker thread: asks the service for the update list for the running product
		/// version and language, and builds a table from each update's first .msi file.
		/// </summary>
		private void WorkerProcess_GetUpdateInformation(object sender, DoWorkEventArgs e) {
			try {
				m_objDorrarenVersion  = new DorrarenVersion.DorrarenVersion();
				if (m_objDorrarenVersion!= null) {
					UpdateList[] objUpdateLists = null;
					string szSoftware = "ValdeFen";
					string szVersion  = Application.ProductVersion.ToString();
					string szLanguage = ValdeFenAPI.GlobalAPI.UserSettings.UserLanguage;
					// Language code: "de-DE" gives "DE"; anything not made of two parts falls back
					// to the parent of the current culture, e.g. en-US gives "EN".
					string[] aszLanguages = szLanguage.Split('-');
					if (szLanguage != null && aszLanguages.Length == 2) {
						szLanguage = aszLanguages[0].ToUpper();
					} else {
						szLanguage = System.Threading.Thread.CurrentThread.CurrentCulture.Parent.IetfLanguageTag.ToUpper();
					}

					//Get information about new updates for the culture specified
					objUpdateLists = m_objDorrarenVersion.GetSoftwareUpdateList(szSoftware, szVersion, szLanguage);
					// Cancellation is checked only after the list call returns.
					if (((BackgroundWorker)sender).CancellationPending) {
						e.Cancel = true;
						return;
					}

					if (objUpdateLists.Length > 0) {
						DataTable objUpdateTable = GetEmptyUpdateManagerTable();

						// Only the first .msi file per update is listed; updates without one get
						// no row.
						for(int i=0; i<objUpdateLists.Length; i++) {
							UpdateFileInfo[] objFileInfos = m_objDorrarenVersion.BrowseAppFile(string.Empty,
								"*.msi", "ValdeFen", objUpdateLists[i].Version);
							if (objFileInfos != null && objFileInfos.Length > 0) {
								FillUpdateManagerTable(objUpdateTable, objUpdateLists[i], objFileInfos[0]);
							}
						}

						// An empty table becomes null so the completion handler clears the grid.
						if (objUpdateTable != null && objUpdateTable.Rows.Count > 0) {
							e.Result = objUpdateTable;
						} else {
							e.Result = null;
						}
					} else {
						e.Result = null;
					}
				}
			} catch {
				// For a cancelled run, reading e.Result in WorkerProcess_EndUpdateInformation
				// throws, and its empty catch leaves the grid as it was.
				e.Cancel = true;
			}
		}
		/// <summary>
		/// Binds the update table sorted by ascending version and fits the columns; a null result
		/// clears the grid.
		/// </summary>
		private void WorkerProcess_EndUpdateInformation(object sender, RunWorkerCompletedEventArgs e) {
			try {
				if (e.Result != null) {
					System.Data.DataTable objTable = e.Result as System.Data.DataTable;
					if (objTable != null) {
						// The grid binds through the table's DefaultView, so sorting that view
						// orders the rows, by System.Version comparison.
						objTable.DefaultView.Sort = "Version ASC";
						gcUpdateManager.DataSource = objTable;
						gcUpdateManager.Invalidate();
						for (int i=0; i<gvUpdateManager.Columns.Count; i++) {
							gvUpdateManager.Columns[i].BestFit();
						}
						gvUpdateManager.Invalidate();
					} else {
						gcUpdateManager.DataSource = null;
						gcUpdateManager.Invalidate();
					}
				} else {
					gcUpdateManager.DataSource = null;
					gcUpdateManager.Invalidate();
				}
			} catch {
			}
		}

		/// <summary>
		/// Starts a file through the shell with a hidden window, waiting for it to exit only when
		/// asked; returns false on any failure.
		/// </summary>
		private bool StartProcess(string szName, bool bIsWait) {
			try {
				using (System.Diagnostics.Process objProcess = new System.Diagnostics.Process()) {
					objProcess.StartInfo.FileName        = szName;
					objProcess.StartInfo.Arguments       = "";
					objProcess.StartInfo.CreateNoWindow  = true;
					objProcess.StartInfo.WindowStyle     = System.Diagnostics.ProcessWindowStyle.Hidden;
					objProcess.StartInfo.UseShellExecute = true;
					objProcess.Start();
					if (bIsWait)
						objProcess.WaitForExit();
					objProcess.PriorityClass = System.Diagnostics.ProcessPriorityClass.Normal;
				}
			} catch {
				return false;
			}
			return true;
		}

		#endregion
		#endregion

		/// <summary>
		/// Stores the connection fields as typed; each port is replaced only when its text parses
		/// as an int, otherwise the stored port stays.
		/// </summary>
		private void btnSaveD2WSettings_Click(object sender, EventArgs e) {
			ValdeFenAPI.GlobalAPI.UserSettings.D2WUsername = edtD2WUsername.Text;
			ValdeFenAPI.GlobalAPI.UserSettings.D2WPassword = edtD2WPassword.Text;
			ValdeFenAPI.GlobalAPI.AppSetting.D2WServer     = edtD2WServer.Text;
			int nPort;
			if (int.TryParse(Convert.ToString(edtD2WPortData.EditValue), out nPort))
				ValdeFenAPI.GlobalAPI.AppSetting.D2WServerPort = nPort;
			if (int.TryParse(Convert.ToString(edtD2WPortBrowser.EditValue), out nPort))
				ValdeFenAPI.GlobalAPI.AppSetting.D2WServerBrowserPort = nPort;


			ValdeFenAPI.GlobalAPI.WriteApplicationSettings();
			ValdeFenAPI.GlobalAPI.WriteUserSettings();
		}
	}
}
