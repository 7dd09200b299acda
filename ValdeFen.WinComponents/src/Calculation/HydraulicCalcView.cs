/*
 * Runs three kinds of calculation on the attached MSDataSet, one per tab page: a validation
 * preview (page 0), applying a saved method configuration to a series (page 1), and a flow
 * quantity calculation from the current geometry (page 2). Settings live in one XML tree, m_xCfg,
 * which is loaded from the data set's CalcConfig when a data set is attached and written back by
 * m_vSaveConfig when it is detached, both inside m_vChangeDataSet. Each result is added to the
 * data set as a measurement series with an ID taken from the decrementing TempMSID counter, and is
 * registered for undo. Undo and redo either remove that series again or re-run btnCalc_Click on
 * the matching page. While the view sets its own controls, the flags m_bForceUpdate, doUpdate and
 * IsAllowUndoRegistration are cleared so that these changes are not recorded as undo steps or sent
 * out as range notifications.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using ValdeFen.ApplStructure;
using ValdeFen.Common;
using static ValdeFen.Common.Config;
using ValdeFen.Utilities;
using ValdeFen.Utilities.StandardCalculations;
using ValdeFen.Utils;
using ValdeFen.Utils.UndoAction;
using ValdeFen.WinComponents.BaseMenu;
using ValdeFen.WinComponents.Message;
using ZedGraph;
using ValdeFen.Utils.XMLFunctions;
using ValdeFen.Utilities.Geometries;

namespace ValdeFen.WinComponents.Calculation
{
    public partial class HydraulicCalcView : BaseWorkingComponent, IWorkingComponent, IHostControl
    {
        #region PrivateDefinitions

        /// <summary>
        /// A new Guid made in the constructor for each instance. m_Dispose uses it as the WSC id
        /// when it removes this view's undo items.
        /// </summary>
        private Guid m_nComponentID;
        /// <summary>
        /// The hosting XtraForm or DockPanel. Its type decides how m_vClose closes the view and
        /// which event leads to m_Dispose. It is set by the host constructor, or by InitHost only
        /// while it is still null.
        /// </summary>
        private object m_objHost;
        /// <summary>
        /// The attached data set. It should only be replaced through m_vChangeDataSet, which moves
        /// the event subscriptions and saves and loads the configuration.
        /// </summary>
        private MSDataSet m_objMSDataSet;
        /// <summary>
        /// Time range for the validation methods. It is passed to the Manning H/V, Scatter and DMS
        /// controls and to the preview calculation. It is reset to null on detach, and the
        /// "UpdateTimeRange" notification recreates it only while it is null.
        /// </summary>
        private TimeRange m_objTimeRange;
        /// <summary>
        /// Margin in pixels around the hosted validation control inside pcValUserControls, applied
        /// on all four sides.
        /// </summary>
        private int m_nFrame = 2;
        /// <summary>
        /// Starts true, so m_Dispose does nothing until the host constructor has finished its setup
        /// and cleared it. m_Dispose sets it back to true, so a second call returns at once.
        /// </summary>
        private bool m_IsDisposed = true;
        // der Artikel auf der Liste.
        static private string m_szUnselected = "-";
        /// <summary>
        /// Maps each localized method label to its CalcMethods value. Because the dictionary is
        /// sorted, the dropdown lists methods in key order, which depends on the UI culture. The
        /// same map turns the grid's Method text back into an enum value.
        /// </summary>
        protected SortedDictionary<string, ValdeFen.Common.Config.CalcMethods> m_cValidationMethods;
        /// <summary>
        /// The method-specific control hosted in pcValUserControls.
        /// ddValidationMethod_SelectedIndexChanged replaces it, after saving its values into the
        /// method's XML element.
        /// </summary>
        private IClientControl m_ucValidationControl;
        private IClientControl m_ucGeometryControl;
        private IClientControl m_ucQantityCalcControl;
        /// <summary>
        /// m_SelectedValidationMethod follows the validation dropdown. Its ToString() value is the
        /// Type attribute that m_xGetConfiguration uses to find the method's element inside m_xCfg.
        /// </summary>
        private CalcMethods m_SelectedValidationMethod, m_SelectedQuantityMethod;
        /// <summary>
        /// m_xCfg is the "HydraulicCalc" root, with one "Method" child per method type plus
        /// attributes for the selected methods and page. The two page fields point at children of
        /// that root.
        /// </summary>
        private XElement m_xCfg, m_xValidationMethodPage, m_xQuantityCalcPage;
        /// <summary>
        /// Cleared while this view adds its own result series, so that the MSItemsChanged handler
        /// skips its time range and time editor updates during that call.
        /// </summary>
        private bool doUpdate = true;
        /// <summary>
        /// Geometry rebuilt from RootMP.GeometryConfig, or a default pipe when there is none. It
        /// selects the quantity calculation class, gates the Manning and DMS methods, and feeds the
        /// picture and table on the geometry panel.
        /// </summary>
        private IStdProfiles m_ICurGeometry;
        /// <summary>
        /// Written for each method in ddValidationMethod_SelectedIndexChanged. It is applied again
        /// whenever the validation page becomes active.
        /// </summary>
        private byte m_nStoredValidationSel = 3; //3 shows V,H, 2 shows V, 1 shows H, 0 shows nothing
        /// <summary>
        /// Filled from ClientControlBase.GetQMethodList by m_vInitQBuildings, both at construction
        /// and after a culture change.
        /// </summary>
        protected SortedDictionary<string, CalcMethods> m_cQuantityCalcMethods;
        /// <summary>
        /// The series added by the last preview. A new preview removes it before adding its
        /// replacement, and switching to the apply or quantity page removes it from the data set.
        /// </summary>
        MeasurementSeries m_ValidationSeries;
        /// <summary>
        /// The data row of the focused row in gcValMethods. m_vCalcApplyResult reads the method
        /// label and name from it.
        /// </summary>
        private DataRow m_SelApplyRow;
        /// <summary>
        /// m_xApplyConfigs wraps the container's saved HCconfigs under a "Configs" element.
        /// m_xApplyElem is the entry whose Type and Label match the selected row; the apply
        /// calculation and the change button read it.
        /// </summary>
        private XElement m_xApplyConfigs, m_xApplyElem;
        /// <summary>
        /// When false, the dropdown EditValueChanging handlers record no undo steps, and the time
        /// editor handlers neither clamp values nor send range notifications. The code clears it
        /// around its own control updates.
        /// </summary>
        private bool m_bForceUpdate = true;
        /// <summary>
        /// Only stored and returned through IWorkingComponent.CurrentCurve.
        /// </summary>
        private CurveItem m_objCurrentCurve;
        /// <summary>
        /// Set to HydraulicCalc by the host constructor and reported by IWorkingComponent.Type. A
        /// control made with the parameterless constructor leaves it at its default.
        /// </summary>
        private MSDataSetComponents m_objType;
        #endregion PrivateDefinitions
        /// <summary>
        /// Konstruktor.
        /// </summary>
        public HydraulicCalcView()
        {
            // Must run first, because everything below touches designer-created controls.
            this.InitializeComponent();
            m_nComponentID = System.Guid.NewGuid();

            // The validation and apply pages are enabled from application component flags. A
            // disabled page stays in the tab control, so the page indexes 0, 1 and 2 used
            // throughout this view stay stable.
            ConfigFlags nComponents = ValdeFenAPI.GlobalAPI.AppSetting.ApplComponents;
            tcpValidation.PageEnabled = nComponents.GetBitValue(ApplComponents.PSI_HCcomp.ToString());
            tcpApply.PageEnabled = nComponents.GetBitValue(ApplComponents.PSI_EValComb.ToString());
        }
        /// <summary>
        /// Konstruktor mit spezifiziertem Host-Objekt und spezifiziertem DataSet.
        /// </summary>
        /// <param name="host">Das Host-Objekt.</param>
        /// <param name="objDataSet">Das DataSet-Objekt.</param>
        public HydraulicCalcView(object host, object objDataSet):this()
        {
            // Window title passed to AddComponentToList. It stays empty unless the host is a form.
            string szTitle = string.Empty;
            m_objType = MSDataSetComponents.HydraulicCalc;
            m_objHost = host;

            // When the host form is disposed, m_objHost_Disposed runs m_Dispose.
            if (m_objHost is XtraForm)
            {
                szTitle = ((XtraForm)m_objHost).Text;
                ((XtraForm)m_objHost).Disposed += m_objHost_Disposed;
            }

            if (m_objHost is XtraForm)
            {
                // A form host needs a data set, so a missing one ends construction with an
                // ErrorException. For a DockPanel host no data set is required here.
                if (objDataSet == null)
                {
                    throw new ErrorException(new SysMessage(ValdeFen.Common.MsgLevel.Error, ValdeFen.Common.MsgCategory.Application | ValdeFen.Common.MsgCategory.InitDispose, ValdeFen.Common.MsgAccess.SHOW, ResMessages.erHydraulicCalcNoDataSet));
                }
                else
                {
                    m_objMSDataSet = objDataSet as MSDataSet;
                    // Registers this view as a HydraulicCalc component of the data set under the
                    // form title.
                    m_objMSDataSet.AddComponentToList(MSDataSetComponents.HydraulicCalc, this, m_objMSDataSet.RootMP, szTitle);
                }
            }
            // Closing the dock panel also leads to m_Dispose. The handler is removed again in
            // m_Dispose.
            if (m_objHost is DockPanel)
            {
                ((DockPanel)m_objHost).ClosingPanel += new DockPanelCancelEventHandler(objHost_ClosingPanel);
            }
            ValdeFenAPI.GlobalAPI.Event_UICultureChanged += new Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);

            // Selecting the last page and then the first raises SelectedPageChanged for both pages
            // and leaves the validation page selected. For a form host, m_objMSDataSet is already
            // set at this point, so the page handler does its setup against that data set.
            tcFunctions.SelectedTabPageIndex = 2;
            tcFunctions.SelectedTabPageIndex = 0;

            // The method lists must exist before m_vChangeDataSet, because reloading a
            // configuration selects a validation method by its label.
            m_vInitQBuildings();
            m_ucQantityCalcControl = null;
            // Init validation methods
            m_vInitValidationMethods();
            m_ucValidationControl = null;
            m_ucGeometryControl = null;
            // die Behandlung wenn wir ein neues Dataset bekommen.
            m_vChangeDataSet(objDataSet as MSDataSet);
            // From here on, m_Dispose will actually release resources.
            m_IsDisposed = false;
            if ((MSDataSet)objDataSet != null && m_xCfg == null)
                m_vInitNewDataSet();

            // Ereignisse.
            ucStartTime.Event_ConfiguredValueChanged += new Delegated_ConfiguredValueChanged(ucStartTime_Event_ConfiguredValueChanged);
            // Range edits in the two time editors are clamped and then broadcast by the handlers
            // further down.
            ucStopTime.Event_ConfiguredValueChanged += new Delegated_ConfiguredValueChanged(ucStopTime_Event_ConfiguredValueChanged);

            // Global undo, redo, project structure and selection range events. m_Dispose
            // unsubscribes each of them.
            ValdeFenAPI.GlobalAPI.Event_DoUndo += new Delegate_DoUndo(GlobalAPI_Event_DoUndo);
            ValdeFenAPI.GlobalAPI.Event_DoRedo += new Delegate_DoRedo(GlobalAPI_Event_DoRedo);
            ValdeFenAPI.GlobalAPI.Event_ProjectStructureChanged += new Delegate_ProjectStructureChanged(GlobalAPI_Event_ProjectStructureChanged);
            ValdeFenAPI.GlobalAPI.Event_SelectionDataRangeChanged += new Delegate_SelectionDataRangeChanged(GlobalAPI_Event_SelectionDataRangeChanged);
        }
        /// <summary>
        /// A structure change can replace the measuring point's geometry, so the geometry panel is
        /// rebuilt.
        /// </summary>
        void GlobalAPI_Event_ProjectStructureChanged(object sender, string szTest)
        {
            UpdateGeoVisualization();
        }
        /// <summary>
        /// Event-Handler - vernichtet.
        /// </summary>
        /// <param name="sender">Der Sender des Ereignisses.</param>
        /// <param name="e">Die Ereignisse.</param>
        private void m_objHost_Disposed(object sender, EventArgs e)
        {
            // Runs after the host form has been disposed.
            m_Dispose();
        }
        /// <summary>
        /// Diese Methode freigibt alle die benutzten Ressourcen.
        /// </summary>
        private void m_Dispose()
        {
            // Makes release a no-op before setup has finished and on every call after the first.
            if (m_IsDisposed)
                return;

            // Freigeben der Ressourcen.
            m_vChangeDataSet(null);
            ValdeFenAPI.GlobalAPI.Event_UICultureChanged -= new Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);
            if (m_objHost is DockPanel)
            {
                ((DockPanel)m_objHost).ClosingPanel -= new DockPanelCancelEventHandler(objHost_ClosingPanel);
                // The ActiveMSDataSetChanged subscription exists only for dock hosts, where
                // InitHost added it, so only dock hosts remove it.
                ValdeFenAPI.GlobalAPI.Event_ActiveMSDataSetChanged -= new Delegate_ActiveMSDataSetChanged(GlobalAPI_Event_ActiveMSDataSetChanged);
            }

            ValdeFenAPI.GlobalAPI.Event_ProjectStructureChanged -= new Delegate_ProjectStructureChanged(GlobalAPI_Event_ProjectStructureChanged);
            ValdeFenAPI.GlobalAPI.Event_SelectionDataRangeChanged -= new Delegate_SelectionDataRangeChanged(GlobalAPI_Event_SelectionDataRangeChanged);
            ValdeFenAPI.GlobalAPI.Event_DoUndo -= new Delegate_DoUndo(GlobalAPI_Event_DoUndo);
            ValdeFenAPI.GlobalAPI.Event_DoRedo -= new Delegate_DoRedo(GlobalAPI_Event_DoRedo);

            // Removes every undo item registered under this instance's component ID from the undo
            // thread.
            ValdeFen.Utils.UndoAction.UndoIDContainer nIDs = new UndoIDContainer();
            nIDs.WSCID = m_nComponentID;
            ValdeFenAPI.GlobalAPI.ValdeFenUndoThread.Notify_RemoveUndoItems(this, UndoClearTyp.WSC, nIDs);

            // Freigeben von Beziehungen.
            ucStartTime.Event_ConfiguredValueChanged -= new Delegated_ConfiguredValueChanged(ucStartTime_Event_ConfiguredValueChanged);
            ucStopTime.Event_ConfiguredValueChanged -= new Delegated_ConfiguredValueChanged(ucStopTime_Event_ConfiguredValueChanged);

            // Freigeben im Datenobjekten.
            m_objMSDataSet = null;
            // Set before Dispose, so a nested call back into m_Dispose returns at once.
            m_IsDisposed = true;
            this.Dispose();
        }
        /// <summary>
        /// Initialisiert das Host-Objekt.
        /// </summary>
        /// <param name="objHost">Das Objekt zur Initialisierung.</param>
        public void InitHost(object objHost)
        {
            // Only the first host is taken. A later call with a host already set is ignored.
            if (m_objHost == null)
            {
                // Die Behandlung, wenn die Komponente in einem DockPanel angezeigt wird.
                if (objHost is DockPanel)
                {
                    ((DockPanel)objHost).ClosingPanel += new DockPanelCancelEventHandler(objHost_ClosingPanel);
                    // A docked view follows the application's active data set.
                    ValdeFenAPI.GlobalAPI.Event_ActiveMSDataSetChanged += new Delegate_ActiveMSDataSetChanged(GlobalAPI_Event_ActiveMSDataSetChanged);
                    // Passing the current data set back in returns at once when it is non-null.
                    // When it is null, the no-data branch runs and disables the controls.
                    // m_objHost is still null during this call.
                    m_vChangeDataSet(m_objMSDataSet);
                }
                m_objHost = objHost;
            }
        }
        /// <summary>
        /// Event-Handler, wenn die UI-Kultur geändert wurde.
        /// </summary>
        /// <param name="cultureInfo">Culture informationen.</param>
        /// <param name="szCulture">Die Culture.</param>
        void GlobalAPI_Event_UICultureChanged(object cultureInfo, string szCulture)
        {
            // Keeps the validation method index so it can be restored after the list is rebuilt.
            int nSel = -1;
            //neuen String in Ressource-Datei abholen
            System.Resources.ResourceManager objResource = new System.Resources.ResourceManager("ValdeFen.WinComponents.Calculation.HydraulicCalcView", typeof(HydraulicCalcView).Assembly);
            System.Globalization.CultureInfo nCulInfo = System.Globalization.CultureInfo.CurrentUICulture;

            btnCalc.Text = objResource.GetString("btnCalc.Text", nCulInfo);
            btnChange.Text = objResource.GetString("btnChange.Text", nCulInfo);
            btnClose.Text = objResource.GetString("btnClose.Text", nCulInfo);
            btnConfigGeometry.Text = objResource.GetString("btnConfigGeometry.Text", nCulInfo);
            btnRemove.Text = objResource.GetString("btnRemove.Text", nCulInfo);
            btnSave.Text = objResource.GetString("btnSave.Text", nCulInfo);
            colLabel.Caption = objResource.GetString("colLabel.Caption", nCulInfo);
            colMethod.Caption = objResource.GetString("colMethod.Caption", nCulInfo);
            colStart.Caption = objResource.GetString("colStart.Caption", nCulInfo);
            colStop.Caption = objResource.GetString("colStop.Caption", nCulInfo);
            edtBegin.Mask.EditMask = objResource.GetString("edtBegin.Mask.EditMask", nCulInfo);
            edtEnd.Mask.EditMask = objResource.GetString("edtEnd.Mask.EditMask", nCulInfo);
            gcEvalPeriod.Text = objResource.GetString("gcEvalPeriod.Text", nCulInfo);
            laApplySeries.Text = objResource.GetString("laApplySeries.Text", nCulInfo);
            laLevel.Text = objResource.GetString("laLevel.Text", nCulInfo);
            laVelocity.Text = objResource.GetString("laVelocity.Text", nCulInfo);
            tcpApply.Text = objResource.GetString("tcpApply.Text", nCulInfo);
            tcpQuantityCalc.Text = objResource.GetString("tcpQuantityCalc.Text", nCulInfo);
            tcpValidation.Text = objResource.GetString("tcpValidation.Text", nCulInfo);
            // Re-initializes the time editors with translated labels while keeping their current
            // times.
            ucStartTime.Init(this, ResWinComponents.laStartDate, ucStartTime.CurrentTime);
            ucStopTime.Init(this, ResWinComponents.laStopDate, ucStopTime.CurrentTime);

            // Re-applies the page-specific texts of btnCalc and gcEvalPeriod, which would
            // otherwise keep the generic resource text set above.
            tcFunctions_SelectedPageChanged(this, null);
            m_vInitQBuildings();
            nSel = ddValidationMethod.SelectedIndex;
            // The dictionary keys are localized labels, so the list is rebuilt. The earlier
            // selection is then restored by index.
            m_vInitValidationMethods();
            ddValidationMethod.SelectedIndex = nSel;

            //call the SetDataSource function to refresh the grid
            MSDataSet tmp = m_objMSDataSet;
            m_vChangeDataSet(null);
            m_vChangeDataSet(tmp);
            // HOST muss auch immer entsprechend übersetzt werden
            DockPanel objHost = m_objHost as DockPanel;
            // A dock panel's caption is not covered by this resource file, so it is set from
            // ResWinComponents.
            if (objHost != null)
                objHost.Text = ResWinComponents.dpHydraulicCalc;
            objResource.ReleaseAllResources();
        }
        /// <summary>
        /// Wenn die aktuelle DS verändert wird setzt das auch wenn die aktuelle DS geschlossen wird.
        /// Sollte also keine aktive DS sein wird an die Methode ein null übergeben.
        /// </summary>
        /// <param name="sender">Der Sender des Ereignisses.</param>
        /// <param name="MSDataSet">Das neue aktive DataSet.</param>
        void GlobalAPI_Event_ActiveMSDataSetChanged(object sender, object MSDataSet)
        {
            // The argument is null when no data set is active any more. The "as" cast also gives
            // null for any other object type, which detaches the view.
            m_vChangeDataSet(MSDataSet as MSDataSet);
        }
        public static void InitMSSelDropDown(MSDataSet objDS, ComboBoxEdit dd, String szSet, int nMSId)
        {
            // Uses an empty default entry, so the placeholder "-" becomes the first item.
            InitMSSelDropDown(objDS, dd, szSet, nMSId, "");
        }

        /// <summary>
        /// Funktion für Initialisierung der Zeitreihen-Dropdown-Liste.
        /// </summary>
        /// <param name="objDS">Das MSDataSet-Objekt.</param>
        /// <param name="dd">Die Zeitreihen-Dropdown-Liste.</param>
        /// <param name="szSet">Der ausgewählte Wert des Zeitreihen-Dropdown-Liste.</param>
        /// <param name="nMSId">Die ID.</param>
        public static void InitMSSelDropDown(MSDataSet objDS, ComboBoxEdit dd, String szSet, int nMSId, string szDefaultEntry)
        {
            // With a live data set the dropdown lists the series. Otherwise it is cleared, holds
            // only "-" and is disabled.
            if (objDS != null && !objDS.IsDisposed)
            {
                dd.Enabled = true;

                // An empty requested value falls back to the default entry, or to "-" when there
                // is no default entry.
                if (szSet == String.Empty)
                    szSet = (szDefaultEntry != string.Empty) ? szDefaultEntry : m_szUnselected;

                dd.Properties.Items.Clear();
                // The first item is either "-" or the given default entry, for example the
                // new-series text used on the apply page.
                if (szDefaultEntry == string.Empty)
                    dd.Properties.Items.Add(m_szUnselected);
                else
                    dd.Properties.Items.Add(szDefaultEntry);

                // Only curves of the active container that are series are listed. Without an
                // active container, only the first item remains.
                if (objDS.ActiveContainer != Guid.Empty)
                {
                    foreach (CurveSettings Curset in objDS.GetWCContainer(objDS.ActiveContainer).Curves)
                    {
                        if (Curset.IsSeries)
                        {
                            dd.Properties.Items.Add(Curset.Name);
                            // A matching linked ID overrides szSet, and with several matches the
                            // last one wins. Example: with series A (ID 5) and B (ID 7) and nMSId
                            // 7, the items are "-", A, B and the value is B. Passing -1 turns the
                            // matching off.
                            if (nMSId != -1 && Curset.LinkedMS.ID == nMSId)
                                szSet = Curset.Name;
                        }
                    }
                }

                dd.EditValue = szSet;
            }
            else
            {
                dd.Properties.Items.Clear();
                dd.Properties.Items.Add(m_szUnselected);
                dd.EditValue = m_szUnselected;
                dd.Enabled = false;
            }
        }
        #region PrivateMethods
        /// <summary>
        /// m-Daten-Einstellung verändert.
        /// </summary>
        /// <param name="objNewDS">Der neue DataSet.</param>
        private void m_vChangeDataSet(MSDataSet objNewDS)
        {
            // Re-attaching the same data set does nothing. Passing null when already detached
            // still runs the no-data branch again.
            if (m_objMSDataSet == objNewDS && objNewDS != null)
                return;

            if (m_objMSDataSet != null)
            {
                // Detaching: removes the handlers from the old data set and stores the current
                // configuration in its CalcConfig.
                m_objMSDataSet.Event_MSItemsChanged -= new Delegate_MSItemsChanged(m_objMSDataSet_Event_MSItemsChanged);
                m_objMSDataSet.Event_MSDataValueChanged -= new Delegate_MSDataValueChanged(m_objMSDataSet_Event_MSDataValueChanged);
                m_objMSDataSet.Event_MSDataSetComponentsChanged -= new Delegate_ComponentsChanged(m_objMSDataSet_Event_MSDataSetComponentsChanged);
                m_objMSDataSet.Event_PrepareClose -= new Delegate_PrepareClose(m_objMSDataSet_Event_PrepareClose);

                m_vSaveConfig(m_xCfg);
                m_objMSDataSet.CalcConfig = m_xCfg;
                // m_bForceUpdate is cleared so that clearing the dropdown is not recorded as an
                // undo step. The SelectedIndexChanged this raises saves and disposes the current
                // validation control while m_xCfg still exists; m_xCfg is only cleared afterwards.
                m_bForceUpdate = false;
                ddValidationMethod.EditValue = "";
                m_bForceUpdate = true;
                m_objTimeRange = null;
                m_xCfg = m_xValidationMethodPage = m_xQuantityCalcPage = null;
                // Assigning 0 resets both method fields to the enum's zero value.
                m_SelectedQuantityMethod = m_SelectedValidationMethod = 0;
                m_xApplyConfigs = m_xApplyElem = null;
                gcValMethods.DataSource = null;
                // With no row handle, only ddApplySeries is refilled, using the new-series entry
                // as its first item.
                m_vInitApplyConfig(-1);
                // The preview series belongs to the old data set, so it is removed there before
                // the reference is dropped.
                if (m_ValidationSeries != null)
                {
                    m_objMSDataSet.RemoveSeries(m_ValidationSeries, "", false, true);
                    m_ValidationSeries = null;
                }
                pcValUserControls.Controls.Clear();
            }

            if (objNewDS != null)
            {
                // The field is assigned before the handlers are subscribed, so that anything
                // raised during the calls below sees the new data set.
                m_objMSDataSet = objNewDS;
                objNewDS.Event_MSItemsChanged += new Delegate_MSItemsChanged(m_objMSDataSet_Event_MSItemsChanged);
                objNewDS.Event_MSDataValueChanged += new Delegate_MSDataValueChanged(m_objMSDataSet_Event_MSDataValueChanged);
                m_objMSDataSet.Event_MSDataSetComponentsChanged += new Delegate_ComponentsChanged(m_objMSDataSet_Event_MSDataSetComponentsChanged);
                m_objMSDataSet.Event_PrepareClose += new Delegate_PrepareClose(m_objMSDataSet_Event_PrepareClose);
                // Hooks the plot graphs of the active container, so that a range selected with the
                // mouse reaches the time editors.
                m_vRegisterCoordinatesReception();

                btnCalc.Enabled = btnChange.Enabled = btnRemove.Enabled = btnSave.Enabled = ddValidationMethod.Enabled = true;
                // The time editors are only usable when the active container has curves to select
                // from.
                if (objNewDS.GetWCContainer(objNewDS.ActiveContainer) != null && (objNewDS.GetWCContainer(objNewDS.ActiveContainer)).Curves.Count > 0)
                    ucStartTime.Enabled = ucStopTime.Enabled = true;
                else
                    ucStartTime.Enabled = ucStopTime.Enabled = false;
                // A data set without a saved CalcConfig gets a new configuration. Otherwise the
                // saved one restores methods, page, time range and series.
                m_xCfg = objNewDS.CalcConfig;
                if (m_xCfg == null)
                    m_vInitNewDataSet();
                else
                    m_vReloadWorkspace(m_xCfg);
            }
            else
            {
                // With no data set, code 0 disables both the level and the velocity selection.
                m_vDefaultHVSeries(0);
                // Deaktivieren aller Steuerungen.
                btnCalc.Enabled = btnChange.Enabled = btnRemove.Enabled = btnSave.Enabled = ddValidationMethod.Enabled = ucStartTime.Enabled = ucStopTime.Enabled = false;
            }
            if (objNewDS != null && objNewDS.RootMP != null)
            {
                if (objNewDS.RootMP.GeometryConfig != null)
                {
                    // The geometry type comes from the TypeName property of the measuring point's
                    // geometry config. Enum.Parse throws when that text is not a Geometries member
                    // name.
                    Geometries objGeoType = (Geometries)Enum.Parse(
                            typeof(Geometries),
                            GetStringXMLProperty(objNewDS.RootMP.GeometryConfig, XMLNames.TypeName));
                    m_ICurGeometry = G_Schema_NF.GetGeoClassObject(objGeoType);
                }
                else
                {
                    // A measuring point without a geometry config falls back to a pipe built from
                    // its default XML.
                    m_ICurGeometry = new G_Pipe_NF();
                    m_ICurGeometry.Initialize(G_Pipe_NF.DefaultXMLConfig());
                }
                // Rebuilds and initializes the geometry again from RootMP, and fills the picture
                // and the table.
                UpdateGeoVisualization();
            }
            else
            {
                m_ICurGeometry = null;
                picGeometry.Image = null;
                gcGeoTable.DataSource = null;
                gcGeoTable.Invalidate();
            }
            // Assigned again so that the detach path also ends with m_objMSDataSet equal to the
            // argument.
            m_objMSDataSet = objNewDS;
            if (m_objMSDataSet != null)
            {
                // The time editors show the workspace's selected range.
                ucStartTime.CurrentTime = m_objMSDataSet.WorkSpace.SelRangeStart;
                ucStopTime.CurrentTime = m_objMSDataSet.WorkSpace.SelRangeStop;
            }
            // Brings buttons, labels and editors in line with the current page for the new state.
            tcFunctions_SelectedPageChanged(null, null);
        }

        public void GetAxisByName(string szCurve, out bool bIsY2Member, out int nYIndex)
        {
            // The outputs are fixed, whatever curve name is passed: never Y2, and an index of
            // int.MinValue.
            bIsY2Member = false;
            nYIndex = int.MinValue;
        }

        void m_objMSDataSet_Event_PrepareClose(object sender)
        {
            // Before the data set closes, the coordinate handler is removed from its plot graphs.
            m_vDeRegisterCoordinatesReception();
        }

        private void m_objMSDataSet_Event_MSDataValueChanged(object sender, ChangedDataValues e)
        {

        }
        /// <summary>
        /// Event-Handler - Item-Liste des m-Datenobjekts verändert.
        /// </summary>
        /// <param name="sender">Der Sender des Ereignisses.</param>
        /// <param name="e">Die Ereignisse.</param>
        private void m_objMSDataSet_Event_MSItemsChanged(object sender, MSItemsChanged_EventArgs e)
        {
            // Notifications can still arrive after detach, and they are ignored then.
            if (m_objMSDataSet == null)
                return;
            if (e.Operation == "UpdateTimeRange")
            {
                // Builds a range from the display range only when none exists, and only while this
                // view is not adding a series of its own.
                if (doUpdate && m_objTimeRange == null)
                    m_objTimeRange = new TimeRange(m_objMSDataSet.DisplayStart, m_objMSDataSet.DisplayStop);
            }

            else if (e.Operation == "add" || e.Operation == "remove")
            {
                // A count of 1 after an "add" means the data set was empty before, so the
                // configuration is rebuilt from scratch.
                if (e.Operation == "add" && m_objMSDataSet.MSCollection.Count == 1)
                {
                    m_xCfg = null;
                    m_vInitNewDataSet();
                }
                else
                {
                    // Initialize high and velocity input series
                    InitMSSelDropDown(m_objMSDataSet, ddLevel, ddLevel.Text, -1);               //Init series
                    InitMSSelDropDown(m_objMSDataSet, ddVelocity, ddVelocity.Text, -1);         //Init series
                    // The time editors follow the workspace range, unless the change came from
                    // this view's own series addition.
                    if (doUpdate)
                    {
                        ucStartTime.CurrentTime = m_objMSDataSet.WorkSpace.SelRangeStart;
                        ucStopTime.CurrentTime = m_objMSDataSet.WorkSpace.SelRangeStop;
                    }

                    // Re-evaluates editor availability and the page settings, since the number of
                    // curves may have changed.
                    tcFunctions_SelectedPageChanged(null, null);
                }
            }
            else if (e.Operation == "Reload")
            {
                //Reset modified flag of Tab Calculation 
                if (tcFunctions.SelectedTabPage != tcpValidation)
                    btnSave.Enabled = m_objMSDataSet.IsAnyDataChanged;
            }
            //update H-V series control visibility
            if (tcFunctions.SelectedTabPageIndex == 2)
            {
                // On the quantity page, GetSeriesCode gives 3 (level and velocity) for channel and
                // pipe geometries and 1 (level only) otherwise.
                m_vDefaultHVSeries(GetSeriesCode());
            }

            // Runs after every item notification, so the geometry panel follows RootMP changes.
            UpdateGeoVisualization();
        }
        private MeasurementSeries GetSelectedMS()
        {
            // Level takes priority over velocity. Null is returned only when both dropdowns show
            // "-".
            if (ddLevel.Text != m_szUnselected)
                return m_objMSDataSet.GetMeasurementSeriesByColumnName(ddLevel.Text);
            if (ddVelocity.Text != m_szUnselected)
                return m_objMSDataSet.GetMeasurementSeriesByColumnName(ddVelocity.Text);
            return null;
        }

        /// <summary>
        /// Funktion für die Einstellung der H-V-Zeitreihen-Gruppenfeld.
        /// </summary>
        /// <param name="sw">Schalter der Einstellung.</param>
        private void m_vDefaultHVSeries(byte sw)
        {
            // Bit 0 enables the level selection and bit 1 the velocity selection. For example, 1
            // enables level only, 2 velocity only, 3 both and 0 neither.
            ddLevel.Enabled = laLevel.Enabled = (sw & 0x01) == 0x01;            // 0x01
            ddVelocity.Enabled = laVelocity.Enabled = (sw & 0x02) == 0x02;      // 0x02
        }
        private XElement m_xGetDefaultConfig(string szName, string szLabel)
        {
            // Starts from the base method XML and stamps the time editors' current start and stop
            // into it.
            XElement xElem = BaseCalcMethod.DefaultBaseXMLConfig();
            AddXmlDateTimeProperty(xElem, XMLNames.ConfigFlagStart, ucStartTime.CurrentTime);
            AddXmlDateTimeProperty(xElem, XMLNames.ConfigFlagStop, ucStopTime.CurrentTime);
            return xElem;
        }
        private void objHost_ClosingPanel(object sender, DockPanelCancelEventArgs e)
        {
            // Closing a dock panel goes through m_Dispose.
            m_Dispose();
        }

        /// <summary>
        /// Schließt das Host-Objekt.
        /// </summary>
        /// <param name="result">DialogResult.</param>
        private void m_vClose(DialogResult result)
        {
            // A form host receives the result and is then closed. For a dock host, Close raises
            // ClosingPanel, which this view handles with m_Dispose.
            if (m_objHost is XtraForm)
            {
                ((XtraForm)m_objHost).DialogResult = result;
                ((XtraForm)m_objHost).Close();
            }
            if (m_objHost is DockPanel)
            {
                ((DockPanel)m_objHost).Close();
            }
        }
        /// <summary>
        ///  Initialisieren der Berechnungsverfahren für die Durchflussberechnung.
        /// </summary>
        private void m_vInitQBuildings()
        {
            // Replaces the quantity method list with a new one.
            m_cQuantityCalcMethods = ClientControlBase.GetQMethodList();
        }
        /// <summary>
        /// Initialisieren der Validierung- und angewandtbarmethoden.
        /// </summary>
        private void m_vInitValidationMethods()
        {
            // A new dictionary on each call. Add throws if two localized labels are equal, because
            // dictionary keys must be unique.
            m_cValidationMethods = new SortedDictionary<String, ValdeFen.Common.Config.CalcMethods>();

            m_cValidationMethods.Add(m_szUnselected, ValdeFen.Common.Config.CalcMethods.None);
            m_cValidationMethods.Add(ResWinComponents.laInBand, ValdeFen.Common.Config.CalcMethods.InBand);
            m_cValidationMethods.Add(ResWinComponents.laInterpolation, ValdeFen.Common.Config.CalcMethods.Interpolation);
            m_cValidationMethods.Add(ResWinComponents.laReplace, ValdeFen.Common.Config.CalcMethods.Replace);
            m_cValidationMethods.Add(ResWinComponents.laManning_g_r, ValdeFen.Common.Config.CalcMethods.ManningIR);
            m_cValidationMethods.Add(ResWinComponents.laManning_h_v, ValdeFen.Common.Config.CalcMethods.ManningHV);
            m_cValidationMethods.Add(ResWinComponents.laScatter, ValdeFen.Common.Config.CalcMethods.Scatter);
            m_cValidationMethods.Add(ResWinComponents.laDMS, ValdeFen.Common.Config.CalcMethods.DMS);

            // The dropdown items follow the sorted key order, with "-" mapped to CalcMethods.None.
            foreach (KeyValuePair<string, CalcMethods> entry in m_cValidationMethods)
                ddValidationMethod.Properties.Items.Add(entry.Key);
        }
        /// <summary>
        /// Lädt die gespeicherten Methodenkonfigurationen in die Liste.
        /// </summary>
        private void m_vInitApply()
        {
            // Rebuilt each time the apply page is shown, so the list reflects the container's
            // current HCconfigs.
            if (m_xApplyConfigs != null)
            {
                m_xApplyConfigs.RemoveAll();
                m_xApplyConfigs = null;
            }
            m_xApplyConfigs = new XElement("Configs");
            foreach (XElement xElem in m_objMSDataSet.GetWCContainer(m_objMSDataSet.ActiveContainer).HCconfigs)
                m_xApplyConfigs.Add(xElem);
            //Load into datatable and bind to grid control

            if (m_xApplyConfigs != null)
            {
                // Each Method element becomes a grid row. Method holds the display label of its
                // Type, MethodName its Label, and the times are parsed with
                // Config.DateTimeFormatInfo. A missing attribute throws, and the page-change
                // handler reports that.
                var valList = from appcfg in m_xApplyConfigs.Elements("Method")
                              select new
                              {
                                  Method = ClientControlBase.GetDisplayLabel(appcfg.Attribute(XMLNames.ConfigFlagType).Value),
                                  MethodName = appcfg.Attribute(XMLNames.ConfigFlagLabel).Value,
                                  StartTime = DateTime.Parse(appcfg.Attribute(XMLNames.ConfigFlagStart).Value, Config.DateTimeFormatInfo),
                                  StopTime = DateTime.Parse(appcfg.Attribute(XMLNames.ConfigFlagStop).Value, Config.DateTimeFormatInfo),
                                  IsChanged = false,
                                  IsRemoved = false
                              };
                // Turns the rows into a DataTable whose column names match the FieldName values of
                // gvValMethods.
                gcValMethods.DataSource = MSUtilities.LINQToDataTable(valList);
                // When there is at least one saved configuration, the first row's settings are
                // loaded.
                if (m_xApplyConfigs.Elements("Method").Count() > 0)
                    m_vInitApplyConfig(0);
            }
            else
            {
                gcValMethods.DataSource = null;
                gvValMethods.Invalidate();
                m_vInitApplyConfig(-1);
            }
        }
        /// <summary>
        /// Initialisation of config panel for selected method
        /// </summary>
        /// <param name="nRowHandle"></param>
        private void m_vInitApplyConfig(int nRowHandle)
        {
            // Row handle -1 leaves method and label empty, so no saved element is matched and
            // ddApplySeries gets no preselection.
            MeasurementSeries pLevel = null;
            string szLabel = string.Empty;
            CalcMethods nSelectedValidationMethod = 0;

            if (nRowHandle != -1)
            {
                m_SelApplyRow = gvValMethods.GetDataRow(nRowHandle);
                if (m_SelApplyRow != null)
                {
                    // The row shows the display label, so it is mapped back through
                    // m_cValidationMethods. An unknown label leaves the enum at its default value.
                    m_cValidationMethods.TryGetValue(m_SelApplyRow["Method"].ToString(), out nSelectedValidationMethod);
                    szLabel = m_SelApplyRow["MethodName"].ToString();
                }
            }
            // m_xApplyElem is replaced only when an element matches both type and label. Otherwise
            // it keeps the element chosen before.
            if (m_xApplyConfigs != null)
            {
                var Res = from dr in m_xApplyConfigs.Elements("Method")
                          where (dr.Attribute(XMLNames.ConfigFlagType).Value == nSelectedValidationMethod.ToString() &&
                                dr.Attribute(XMLNames.ConfigFlagLabel).Value == szLabel)
                          select dr;
                if (Res.Count() > 0)
                    m_xApplyElem = Res.First();
            }


            // Preselects the target series from m_xApplyElem. Interpolation, InBand and Replace
            // use the working series ID; Scatter and both Manning methods use the velocity ID
            // field. For any other method there is no preselection.
            switch (nSelectedValidationMethod)
            {
                case CalcMethods.Interpolation:
                case CalcMethods.InBand:
                case CalcMethods.Replace:
                    pLevel = m_objMSDataSet.GetMSByMSID((Int16)GetInt32XMLProperty(m_xApplyElem, XMLNames.ConfigFlagWorkingSeriesID));
                    break;
                case CalcMethods.Scatter:
                case CalcMethods.ManningIR:
                case CalcMethods.ManningHV:
                    pLevel = m_objMSDataSet.GetMSByMSID((Int16)GetInt32XMLProperty(m_xApplyElem, XMLNames.ConfigFlagVelocityID));
                    break;
            }

            // The first item is the new-series text. When the selected text names no series,
            // m_vCalcApplyResult adds the result as a new series.
            InitMSSelDropDown(m_objMSDataSet, ddApplySeries, "", pLevel != null ? pLevel.ID : -1, ResWinComponents.txNewSeries);     //Init series
        }
        /// <summary>
        /// Methode für Rekonstruktion der Konfiguration vom Arbeitsbereich.
        /// </summary>
        private void m_vReloadWorkspace(XElement xNewCfg)
        {
            // m_bForceUpdate stays false for the whole reload, so the dropdown and time editor
            // changes below are neither undo steps nor broadcasts.
            m_bForceUpdate = false;
            string szMethod = GetStringXMLProperty(xNewCfg, XMLNames.ConfigFlagSelValidationMethod);
            string szQMethod = GetStringXMLProperty(xNewCfg, XMLNames.ConfigFlagSelQuantityCalcMethod);
            // The page index as written by m_vSaveConfig: "0" validation, "1" apply, "2" quantity.
            int nPage = Convert.ToInt32(GetStringXMLProperty(xNewCfg, XMLNames.ConfigFlagSelPage));
            m_xValidationMethodPage = m_xGetConfiguration(xNewCfg, szMethod);
            // Selecting the label raises SelectedIndexChanged, which builds the method's control
            // from its saved element.
            ddValidationMethod.SelectedItem = ClientControlBase.GetDisplayLabel(szMethod);

            XElement xMethod = null;
            // Starts with a range that covers all data in the data set.
            m_objTimeRange = new TimeRange(m_objMSDataSet.GetMinDataSetDate(), m_objMSDataSet.GetMaxDataSetDate());
            // Page 0 takes time and series settings from the validation method and page 2 from the
            // quantity method. Page 1 loads the apply list and leaves xMethod null.
            switch (nPage)
            {
                case 0:
                    xMethod = m_xGetConfiguration(xNewCfg, szMethod);
                    break;
                case 2:
                    xMethod = m_xGetConfiguration(xNewCfg, szQMethod);
                    break;
                case 1:
                    m_vInitApply();
                    break;
            }

            if (xMethod != null)
            {
                // One chained assignment sets the range start, its lower bound and the editor to
                // the saved start, and the next line does the same for the stop.
                m_objTimeRange.Start = m_objTimeRange.MinTime = ucStartTime.CurrentTime = GetDateTimeXMLProperty(xMethod, XMLNames.ConfigFlagStart);
                m_objTimeRange.Stop = m_objTimeRange.MaxTime = ucStopTime.CurrentTime = GetDateTimeXMLProperty(xMethod, XMLNames.ConfigFlagStop);
                // The dropdowns preselect the saved level and velocity series by ID, and show "-"
                // when there is no match.
                InitMSSelDropDown(m_objMSDataSet, ddLevel, m_szUnselected, GetInt32XMLProperty(xMethod, XMLNames.ConfigFlagLevelId));
                InitMSSelDropDown(m_objMSDataSet, ddVelocity, m_szUnselected, GetInt32XMLProperty(xMethod, XMLNames.ConfigFlagVelocityId));
            }

            // Index -1 means no page is selected, and the saved page is then not applied.
            if (tcFunctions.SelectedTabPageIndex != -1)
                tcFunctions.SelectedTabPageIndex = nPage;
            m_bForceUpdate = true;
        }

        /// <summary>
        /// Workspace neu erstellt und inizialisiert.
        /// </summary>
        private void m_vInitNewDataSet()
        {
            m_bForceUpdate = false;
            // Turns off undo registration globally while the defaults are built.
            ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration = false;
            XElement xMethod = null;

            m_objTimeRange = new TimeRange(m_objMSDataSet.GetMinDataSetDate(), m_objMSDataSet.GetMaxDataSetDate());
            // The bounds equal the full data range, so the selectable range starts out
            // unrestricted.
            m_objTimeRange.MinTime = m_objTimeRange.Start;
            m_objTimeRange.MaxTime = m_objTimeRange.Stop;

            // The time editors are disabled when the active container has no curves.
            if (m_objMSDataSet == null || m_objMSDataSet.GetWCContainer(m_objMSDataSet.ActiveContainer) == null ||
                m_objMSDataSet.GetWCContainer(m_objMSDataSet.ActiveContainer).Curves == null || m_objMSDataSet.GetWCContainer(m_objMSDataSet.ActiveContainer).Curves.Count == 0)
                ucStartTime.Enabled = ucStopTime.Enabled = false;
            else
                ucStartTime.Enabled = ucStopTime.Enabled = true;
            ucStartTime.Init(this, ResWinComponents.laStartDate, m_objMSDataSet.WorkSpace.SelRangeStart);
            ucStopTime.Init(this, ResWinComponents.laStopDate, m_objMSDataSet.WorkSpace.SelRangeStop);
            InitMSSelDropDown(m_objMSDataSet, ddLevel, m_szUnselected, -1);
            InitMSSelDropDown(m_objMSDataSet, ddVelocity, m_szUnselected, -1);

            //Load configuration
            m_xCfg = new XElement("HydraulicCalc");
            // When the selection changes, picking "-" first saves and disposes any current
            // control. Picking Manning I/R then finds no element in the empty root, so
            // SelectedIndexChanged appends that method's default XML to m_xCfg.
            ddValidationMethod.SelectedItem = "-";

            ddValidationMethod.SelectedItem = ResWinComponents.laManning_g_r;

            // Initialize geometry for calculation
            XElement xElem = null;
            // The measuring point's additional geometry configuration, if present, decides the
            // quantity method.
            if (m_objMSDataSet.RootMP != null)
                xElem = ValdeFenAPI.GlobalAPI.ReadMPAddConfig(m_objMSDataSet.RootMP, MPAdditionalConfigurations.GeometryConfiguration);

            if (xElem != null)
            {//update Method without user configuration
                String szGeo = xElem.Attribute(XMLNames.Type).Value;
                Geometries nGeoTyp = BaseCalcMethod.GetGeometryType(szGeo);             //Get geometry from  MP
                // The method is derived from the geometry type text. CalcMethods.None means no
                // quantity page is preset.
                CalcMethods nMethod = BaseCalcMethod.GetMethodType(szGeo);
                if (nMethod != CalcMethods.None)
                {
                    IStdCalculations objCalculations = BaseCalcMethod.GetCalcMethodClassObject(nMethod);
                    xMethod = objCalculations.GetDefaultXML();
                    m_xCfg.Add(xMethod);

                    // The default geometry child is swapped for the measuring point's geometry,
                    // and the element becomes the quantity page.
                    xMethod.Element(XMLNames.GeometryRootName).Remove();
                    xMethod.Add(xElem);
                    m_xQuantityCalcPage = xMethod;
                }
            }
            // Turns undo registration and the update flag back on after the defaults are in place.
            ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration = true;
            m_bForceUpdate = true;
        }
        /// <summary>
        /// Calculates Quantity.
        /// </summary>
        private void m_vCalcQuantity()
        {
            MeasurementSeries pQ = null;
            IStdCalculations objCalculations = null;
            Hashtable hshMS = new Hashtable();
            // The quantity page uses the data set's selected range, not the time editors, which
            // are disabled on that page.
            TimeRange objTimeRange = new TimeRange(m_objMSDataSet.SelectedStart, m_objMSDataSet.SelectedStop);
            XElement xCfg = m_ICurGeometry.GetCurrentXMLConfig();
            // The geometry XML goes through m_vSaveQuantityConfig. That method only writes to it
            // when a quantity control exists.
            m_vSaveQuantityConfig(xCfg);

            MeasurementSeries pLevel = m_objMSDataSet.GetMeasurementSeriesByColumnName(ddLevel.Text);
            // A level series is required, and without one the calculation stops with
            // erQuantityCalc. Velocity is optional and is only looked up once a level is found.
            if (pLevel != null)
            {
                hshMS.Add(MSIdentification.H, pLevel);
                MeasurementSeries pVelocity = m_objMSDataSet.GetMeasurementSeriesByColumnName(ddVelocity.Text);
                if (pVelocity != null)
                {
                    hshMS.Add(MSIdentification.V, pVelocity);
                }
            }
            else
                throw new Exception(ResMessages.erQuantityCalc);

            // Picks the calculation class by geometry type. RectangleWeir and SharpEdged share one
            // class, as do FreeProfile and User_Channel, while both pipe kinds use the factory.
            // For an unlisted type no calculation is made and no message is shown.
            switch (m_ICurGeometry.GeometryType)
            {
                case Geometries.CircularMeasurementTube:
                    objCalculations = new Q_ATVProfile();
                    break;
                case Geometries.Slash:
                    objCalculations = new Q_DischargeSlash_NF();
                    break;
                case Geometries.Std_FreeProfile:
                    objCalculations = new Q_FreeProfile_NF();
                    break;
                case Geometries.Std_Pipe:
                case Geometries.G_PipePartlyFilled_NF:
                    objCalculations = BaseCalcMethod.GetCalcClassObject(m_ICurGeometry.GeometryType);
                    break;
                case Geometries.Std_RectChannel:
                    objCalculations = new Q_RectPartlyFilled_NF();
                    break;
                case Geometries.Std_RectOpenChannel:
                    objCalculations = new Q_RectChannel_NF();
                    break;
                case Geometries.Std_RectangleWeir:
                    objCalculations = new Q_RectWeir_NF();
                    break;
                case Geometries.Std_SharpEdged:
                    objCalculations = new Q_RectWeir_NF();
                    break;
                case Geometries.Std_TrapezChannel:
                    objCalculations = new Q_TrapezChannel_NF();
                    break;
                case Geometries.Std_RectTrapezChannel:
                    objCalculations = new Q_TrapezRectChannel_NF();
                    break;
                case Geometries.Std_TrapezWeir:
                    objCalculations = new Q_TrapezWeir_NF();
                    break;
                case Geometries.Std_UProfile:
                    objCalculations = new Q_UProfile_NF();
                    break;
                case Geometries.Std_VenturiDIN15559:
                    objCalculations = new Q_VenturiDIN15559_NF();
                    break;
                case Geometries.Std_VenturiKhafagi:
                    objCalculations = new Q_VenturiKhafagi_NF();
                    break;
                case Geometries.Std_VWeir:
                    objCalculations = new Q_VWeir_NF();
                    break;
                case Geometries.User_Channel:
                    objCalculations = new Q_FreeProfile_NF();
                    break;
                case Geometries.User_Pipe:
                    objCalculations = new Q_FreeProfileQ_NF();
                    break;
            }
            if (objCalculations != null)
            {
                objCalculations.Initialize(xCfg);
                // Computes over the selected range for this workspace from the H and V entries of
                // the hashtable.
                pQ = objCalculations.QCalculation(objTimeRange, hshMS, m_objMSDataSet.WorkSpace.ID);

                if (pQ != null)
                {
                    // Cleared while the series is added, so the MSItemsChanged handler leaves the
                    // time editors alone.
                    doUpdate = false;
                    // Post-decrement: with TempMSID at -1, the result gets -1 and the counter
                    // moves to -2. Undoing this step removes the series and increments the counter
                    // back.
                    pQ.ID = m_objMSDataSet.TempMSID--;
                    // The result goes into the container of the active component, and an undo
                    // entry is recorded only while registration is allowed.
                    m_objMSDataSet.AddSeries(pQ, true, m_objMSDataSet.ActiveComponent.ContainerID);
                    if (ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration) RegisterQCalc4Undo(pQ.ID, pQ.Name);
                    doUpdate = true;
                    return;
                }
                // A calculation class that returns no series is reported as erQuantityCalc.
                throw new Exception(ResMessages.erQuantityCalc);
            }
        }
        private void m_vCalcApplyResult()
        {
            IStdCalculations objCalculations = null;
            MeasurementSeries objResult = null;
            Hashtable hshMS = new Hashtable();

            // Resolves the target series by the name shown in ddApplySeries. No match means the
            // result is added as a new series.
            MeasurementSeries objMS = m_objMSDataSet.GetMeasurementSeriesByColumnName(ddApplySeries.Text);
            CalcMethods nSelectedValidationMethod = 0;
            // The focused row must have been stored in m_SelApplyRow; its label is mapped back to
            // the enum as in m_vInitApplyConfig.
            m_cValidationMethods.TryGetValue(m_SelApplyRow["Method"].ToString(), out nSelectedValidationMethod);
            string szLabel = m_SelApplyRow["MethodName"].ToString();

            // Applying uses the time editors' range.
            TimeRange objRange = new TimeRange(ucStartTime.CurrentTime, ucStopTime.CurrentTime);
            // Level and velocity series IDs are read from the saved element and cast to Int16.
            MeasurementSeries objLevelMS = m_objMSDataSet.GetMSByMSID((Int16)GetInt32XMLProperty(m_xApplyElem, XMLNames.ConfigFlagLevelId));
            MeasurementSeries objVelocityMS = m_objMSDataSet.GetMSByMSID((Int16)GetInt32XMLProperty(m_xApplyElem, XMLNames.ConfigFlagVelocityId));

            // Each method gets its inputs under its own key. Replace reads the working series as
            // N, InBand as maxminMS, Interpolation as breakMS plus master as N, and the others
            // read H and V. Manning and DMS first require a geometry accepted by
            // CheckGeoTypForMethod.
            switch (nSelectedValidationMethod)
            {
                case CalcMethods.Replace:
                    objCalculations = new M_Replace();
                    MeasurementSeries pToBeReplMS = m_objMSDataSet.GetMSByMSID((Int16)GetInt32XMLProperty(m_xApplyElem, XMLNames.ConfigFlagWorkingSeriesID));
                    if (pToBeReplMS != null)
                        hshMS.Add(MSIdentification.N, pToBeReplMS);
                    break;
                case CalcMethods.InBand:
                    objCalculations = new M_InBand();
                    MeasurementSeries pWorkingMS = m_objMSDataSet.GetMSByMSID((Int16)GetInt32XMLProperty(m_xApplyElem, XMLNames.ConfigFlagWorkingSeriesID));
                    if (pWorkingMS != null)
                        hshMS.Add(MSIdentification.maxminMS, pWorkingMS);
                    break;
                case CalcMethods.Interpolation:
                    objCalculations = new M_Interpolation();
                    MeasurementSeries pBreakMS = m_objMSDataSet.GetMSByMSID((Int16)GetInt32XMLProperty(m_xApplyElem, XMLNames.ConfigFlagWorkingSeriesID));
                    MeasurementSeries pMasterMS = m_objMSDataSet.GetMSByMSID((Int16)GetInt32XMLProperty(m_xApplyElem, XMLNames.ConfigFlagMasterSeriesID));
                    if (pBreakMS != null)
                        hshMS.Add(MSIdentification.breakMS, pBreakMS);
                    if (pMasterMS != null)
                        hshMS.Add(MSIdentification.N, pMasterMS);
                    break;
                case CalcMethods.ManningIR:
                    if (!CheckGeoTypForMethod()) throw new Exception(ResMessages.erWrongGeometry4Method);
                    objCalculations = new M_ManningIR();
                    if (objLevelMS != null)
                        hshMS.Add(MSIdentification.H, objLevelMS);
                    break;
                case CalcMethods.ManningHV:
                    if (!CheckGeoTypForMethod()) throw new Exception(ResMessages.erWrongGeometry4Method);
                    objCalculations = new M_ManningHV();
                    if (objLevelMS != null)
                        hshMS.Add(MSIdentification.H, objLevelMS);
                    if (objVelocityMS != null)
                        hshMS.Add(MSIdentification.V, objVelocityMS);
                    break;
                case CalcMethods.DMS:
                    if (!CheckGeoTypForMethod()) throw new Exception(ResMessages.erWrongGeometry4Method);
                    objCalculations = new M_DMS();
                    if (objLevelMS != null)
                        hshMS.Add(MSIdentification.H, objLevelMS);
                    if (objVelocityMS != null)
                        hshMS.Add(MSIdentification.V, objVelocityMS);
                    break;
                case CalcMethods.Scatter:
                    objCalculations = new M_Scatter();
                    if (objLevelMS != null)
                        hshMS.Add(MSIdentification.H, objLevelMS);
                    if (objVelocityMS != null)
                        hshMS.Add(MSIdentification.V, objVelocityMS);
                    break;
            }

            // The saved element and the current geometry together configure the calculation.
            objCalculations.Initialize(m_xApplyElem, m_ICurGeometry);
            objResult = objCalculations.Calculation(objRange, hshMS, m_objMSDataSet.WorkSpace.ID);

            // The result and its temporary copy for this workspace get the same ID.
            objResult.ID = m_objMSDataSet.TempMSID--;
            objResult.GetTempByID(m_objMSDataSet.WorkSpace.ID).ID = objResult.ID;

            if (objResult != null)
            {
                doUpdate = false;
                // An existing target keeps its identity. Only its data in the range is replaced by
                // the result's data table, after which the result object is disposed.
                if (objMS != null)
                {

                    DataTable xData = objResult.GetDataNoLoad(m_objMSDataSet.WorkSpace.ID, objRange.Start, objRange.Stop);
                    objMS.ReplaceData(m_objMSDataSet.WorkSpace.ID, objRange, xData);
                    foreach (CurveSettings Curset in m_objMSDataSet.GetWCContainer(m_objMSDataSet.ActiveContainer).Curves)
                    {
                        if (Curset.Name == ddApplySeries.Text)
                        {

                            // Each curve named like the target gets its Y axis widened by an
                            // offset from GetYOffset. For example, max 10 and min 2 with offset d
                            // give the range 10+d to 2-d.
                            double dAxisMax = Curset.LinkedMS.GetMaxDataValue(m_objMSDataSet.WorkSpace.ID, false);
                            double dAxisMin = Curset.LinkedMS.GetMinDataValue(m_objMSDataSet.WorkSpace.ID, false);
                            double dOffset = MSUtilities.GetYOffset(dAxisMax, dAxisMin);
                            ValdeFenAPI.GlobalAPI.Notify_UpdateYAxisRange(this, Curset, dAxisMax + dOffset, dAxisMin - dOffset);

                            //No curve should be added to the graph//

                            MSItemsChanged_EventArgs objArgs = new MSItemsChanged_EventArgs(null, "Reload");
                            // The "Reload" notification makes the item handler re-check btnSave on
                            // non-validation pages.
                            m_objMSDataSet.Notify_MSItemsChanged(this, objArgs);
                        }
                    }
                    objResult.Dispose();
                }
                else
                {
                    // A new series takes another counter value. For example, with TempMSID at -3
                    // the result first gets -3 and then -4, leaving the counter at -5, and the
                    // undo entry records -4.
                    objMS = objResult;
                    objMS.ID = m_objMSDataSet.TempMSID--;
                    m_objMSDataSet.AddSeries(objMS, true, m_objMSDataSet.ActiveContainer);
                    if (ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration) RegisterApply4Undo(objResult.ID, objResult.Name);
                }
                doUpdate = true;
                return;
            }
            throw new Exception(ResMessages.erApplyCalcMethod);
        }
        /// <summary>
        /// Calc methods with preview on screen.
        /// </summary>
        private void m_vCalcPreview()
        {
            MeasurementSeries pVal = null;
            IStdCalculations objCalculations = null;
            Hashtable hshMS = new Hashtable();

            // Looks up the selected method's element in m_xCfg. The next call writes the control
            // values, times and series IDs into it before it configures the calculation.
            XElement xCfg = m_xGetConfiguration(null, m_SelectedValidationMethod.ToString());
            m_vSaveValidationConfig(xCfg);

            MeasurementSeries pLevel = m_objMSDataSet.GetMeasurementSeriesByColumnName(ddLevel.Text);
            MeasurementSeries pVelocity = m_objMSDataSet.GetMeasurementSeriesByColumnName(ddVelocity.Text);
            // Same input mapping per method as the apply path, but level and velocity come from
            // the dropdowns and working series from the method element.
            switch (m_SelectedValidationMethod)
            {
                case CalcMethods.Replace:
                    objCalculations = new M_Replace();
                    MeasurementSeries pToBeReplMS = m_objMSDataSet.GetMSByMSID((Int16)GetInt32XMLProperty(xCfg, XMLNames.ConfigFlagWorkingSeriesID));
                    if (pToBeReplMS != null)
                        hshMS.Add(MSIdentification.N, pToBeReplMS);
                    break;
                case CalcMethods.ManningIR:
                    if (!CheckGeoTypForMethod()) throw new Exception(ResMessages.erWrongGeometry4Method);
                    objCalculations = new M_ManningIR();
                    if (pLevel != null)
                        hshMS.Add(MSIdentification.H, pLevel);
                    break;
                case CalcMethods.InBand:
                    objCalculations = new M_InBand();
                    MeasurementSeries pWorkingMS = m_objMSDataSet.GetMSByMSID((Int16)GetInt32XMLProperty(xCfg, XMLNames.ConfigFlagWorkingSeriesID));
                    if (pWorkingMS != null)
                        hshMS.Add(MSIdentification.maxminMS, pWorkingMS);
                    break;
                case CalcMethods.ManningHV:
                    if (!CheckGeoTypForMethod()) throw new Exception(ResMessages.erWrongGeometry4Method);
                    objCalculations = new M_ManningHV();
                    if (pLevel != null)
                        hshMS.Add(MSIdentification.H, pLevel);
                    if (pVelocity != null)
                        hshMS.Add(MSIdentification.V, pVelocity);
                    break;
                case CalcMethods.DMS:
                    if (!CheckGeoTypForMethod()) throw new Exception(ResMessages.erWrongGeometry4Method);
                    objCalculations = new M_DMS();
                    if (pLevel != null)
                        hshMS.Add(MSIdentification.H, pLevel);
                    if (pVelocity != null)
                        hshMS.Add(MSIdentification.V, pVelocity);
                    break;
                case CalcMethods.Interpolation:
                    objCalculations = new M_Interpolation();
                    MeasurementSeries pBreakMS = m_objMSDataSet.GetMSByMSID((Int16)GetInt32XMLProperty(xCfg, XMLNames.ConfigFlagWorkingSeriesID));
                    MeasurementSeries pMasterMS = m_objMSDataSet.GetMSByMSID((Int16)GetInt32XMLProperty(xCfg, XMLNames.ConfigFlagMasterSeriesID));
                    if (pBreakMS != null)
                        hshMS.Add(MSIdentification.breakMS, pBreakMS);
                    if (pMasterMS != null)
                        hshMS.Add(MSIdentification.N, pMasterMS);
                    break;
                case CalcMethods.Scatter:
                    objCalculations = new M_Scatter();
                    if (pLevel != null)
                        hshMS.Add(MSIdentification.H, pLevel);
                    if (pVelocity != null)
                        hshMS.Add(MSIdentification.V, pVelocity);
                    break;
            }

            objCalculations.Initialize(xCfg, m_ICurGeometry);
            // Uses m_objTimeRange, which m_vSaveValidationConfig has just set from the time
            // editors.
            pVal = objCalculations.Calculation(m_objTimeRange, hshMS, m_objMSDataSet.WorkSpace.ID);
            MeasurementSeries pTempMS = pVal.GetTempByID(m_objMSDataSet.WorkSpace.ID);
            pTempMS.ID = m_objMSDataSet.TempMSID--;

            #region regression lines
            // Manning H/V writes its coefficients into the method element, and the control is
            // reconfigured from it so they are displayed.
            if (m_SelectedValidationMethod == CalcMethods.ManningHV)
            {
                M_ManningHV objManning = objCalculations as M_ManningHV;
                if (objManning != null) objManning.GetCoefficients(xCfg);
                m_ucValidationControl.ConfigureUserControl(xCfg);
            }
            else if (m_SelectedValidationMethod == CalcMethods.Scatter)
            {
                // Scatter writes its regression coefficients into the method element. Each
                // HydraulicCalcTubeCR component of the active container then clears its reference
                // plot and redraws it from that element.
                M_Scatter objCalcScatterMethod = objCalculations as M_Scatter;
                if (objCalcScatterMethod != null) objCalcScatterMethod.GetRegCoefficients(xCfg);
                m_ucValidationControl.ConfigureUserControl(xCfg);
                // Get all HCTCR in the Workspace and show regression line
                foreach (WorkspaceComponent wc in m_objMSDataSet.GetWCContainer(m_objMSDataSet.ActiveContainer).Components)
                {
                    IWorkingComponent iwc = wc.IWorkComp as IWorkingComponent;
                    if (iwc != null && iwc.Type == MSDataSetComponents.HydraulicCalcTubeCR)
                    {
                        // clear the plot first
                        iwc.PlotReference(null);
                        iwc.PlotReference(xCfg);
                    }
                }
            }
            #endregion regression lines
            // The previous preview series is removed before the new one is added, so repeated
            // previews replace each other. The new series is recorded for undo and kept in
            // m_ValidationSeries.
            if (pVal != null)
            {
                doUpdate = false;
                pVal.ID = m_objMSDataSet.TempMSID--;
                if (m_ValidationSeries != null)
                    m_objMSDataSet.RemoveSeries(m_ValidationSeries, "", false, true);

                m_objMSDataSet.AddSeries(pVal, true, m_objMSDataSet.ActiveContainer);
                if (ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration) RegisterPreview4Undo(pVal.ID, pVal.Name);
                m_ValidationSeries = pVal;
                btnSave.Enabled = m_objMSDataSet.IsAnyDataChanged;
                doUpdate = true;
                return;
            }
            throw new Exception(ResMessages.erApplyCalcMethod);
        }

        private byte GetSeriesCode()
        {
            // Returns 3 (level and velocity) for the listed channel and pipe geometries, and 1
            // (level only) for any other type or when no geometry is set. For example, Std_VWeir
            // gives 1.
            byte series_code = 1;
            if (m_ICurGeometry != null)
            {
                if ((m_ICurGeometry.GeometryType == Geometries.CircularMeasurementTube ||
                    m_ICurGeometry.GeometryType == Geometries.Csv_Channel ||
                    m_ICurGeometry.GeometryType == Geometries.Csv_Pipe ||
                    m_ICurGeometry.GeometryType == Geometries.Std_FreeProfile ||
                    m_ICurGeometry.GeometryType == Geometries.Std_Pipe ||
                    m_ICurGeometry.GeometryType == Geometries.Std_RectChannel ||
                    m_ICurGeometry.GeometryType == Geometries.Std_RectOpenChannel ||
                    m_ICurGeometry.GeometryType == Geometries.Std_TrapezChannel ||
                    m_ICurGeometry.GeometryType == Geometries.Std_RectTrapezChannel ||
                    m_ICurGeometry.GeometryType == Geometries.Std_UProfile ||
                    m_ICurGeometry.GeometryType == Geometries.User_Channel))
                {
                    series_code = 3;
                }
            }
            return series_code;
        }


        /// <summary>
        /// Check geometry for selected method
        /// </summary>
        /// <returns></returns>
        private bool CheckGeoTypForMethod()
        {
            // Geometries accepted by Manning I/R, Manning H/V and DMS. Csv_Channel, Csv_Pipe and
            // User_Channel get series code 3 but are not accepted here. m_ICurGeometry must be
            // set.
            switch (m_ICurGeometry.GeometryType)
            {
                case Geometries.CircularMeasurementTube:
                case Geometries.Std_FreeProfile:
                case Geometries.Std_Pipe:
                case Geometries.Std_RectChannel:
                case Geometries.Std_RectOpenChannel:
                case Geometries.Std_TrapezChannel:
                case Geometries.Std_RectTrapezChannel:
                case Geometries.Std_UProfile:
                    return true;
                default:
                    return false;
            }
        }
        #endregion PrivateMethods
        #region EventHandlers
        /// <summary>
        /// Wenn der Benutzer ein Formular zumachen erfordert.
        /// </summary>
        /// <param name="sender">Der Sender des Ereignisses.</param>
        /// <param name="e">Die ereignisse.</param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closes the host with DialogResult.OK.
            m_vClose(DialogResult.OK);
        }
        /// <summary>
        /// Wechsel der Registerkarte, passt die Steuerungen der gewählten Seite an.
        /// </summary>
        /// <param name="sender">Der Sender des Ereignisses.</param>
        /// <param name="e">Die ereignisse.</param>
        private void tcFunctions_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            // Also called directly with null arguments after data changes. Exceptions are reported
            // as messages instead of being thrown.
            try
            {
                // Without a data set the controls keep their current state.
                if (m_objMSDataSet == null) return;
                if (m_objMSDataSet == null || m_objMSDataSet.GetWCContainer(m_objMSDataSet.ActiveContainer) == null ||
                    m_objMSDataSet.GetWCContainer(m_objMSDataSet.ActiveContainer).Curves == null || m_objMSDataSet.GetWCContainer(m_objMSDataSet.ActiveContainer).Curves.Count == 0)
                    ucStartTime.Enabled = ucStopTime.Enabled = false;
                else
                    ucStartTime.Enabled = ucStopTime.Enabled = true;
                // The validation page restores its stored level and velocity state, and btnSave
                // stays enabled there because it saves method configurations.
                if (tcFunctions.SelectedTabPage == tcpValidation)
                {
                    btnCalc.Text = ResWinComponents.btnCalcPreview;
                    gcEvalPeriod.Text = ResWinComponents.laValPeriod;
                    m_vDefaultHVSeries(m_nStoredValidationSel);
                    btnSave.Enabled = true;
                }
                else if (tcFunctions.SelectedTabPage == tcpApply)
                {
                    // The apply page reloads the saved configurations, disables both series
                    // dropdowns and removes the preview series.
                    btnCalc.Text = ResWinComponents.btnCalcApply;
                    m_vInitApply();
                    gcEvalPeriod.Text = ResWinComponents.laApplyPeriod;
                    m_vDefaultHVSeries(0);
                    if (m_ValidationSeries != null)
                        m_objMSDataSet.RemoveSeries(m_ValidationSeries, "", false, true);
                    btnSave.Enabled = m_objMSDataSet.IsAnyDataChanged;
                }
                else if (tcFunctions.SelectedTabPage == tcpQuantityCalc)
                {
                    // The quantity page disables the time editors, because its calculation uses
                    // the data set's selected range.
                    btnCalc.Text = ResWinComponents.btnCalcQuantity;
                    gcEvalPeriod.Text = ResWinComponents.laCalcPeriod;
                    byte series_code = GetSeriesCode();
                    m_vDefaultHVSeries(GetSeriesCode());
                    ucStartTime.Enabled = ucStopTime.Enabled = false;
                    if (m_ValidationSeries != null)
                        m_objMSDataSet.RemoveSeries(m_ValidationSeries, "", false, true);
                    btnSave.Enabled = m_objMSDataSet.IsAnyDataChanged;

                }
            }
            catch (ErrorException err)
            {
                ValdeFenAPI.GlobalAPI.Notify_Message(this, err.SysMessage);
            }
            catch (Exception err)
            {
                ValdeFenAPI.GlobalAPI.Notify_Message(this, new SysMessage(ValdeFen.Common.MsgLevel.Error, ValdeFen.Common.MsgCategory.Application | ValdeFen.Common.MsgCategory.InitDispose, ValdeFen.Common.MsgAccess.SHOW, err.Message));
            }
        }
        /// <summary>
        /// Wenn der Benutzer den Berechnen-Button klickt.
        /// </summary>
        /// <param name="sender">Der Sender des Ereignisses.</param>
        /// <param name="e">Die ereignisse.</param>
        private void btnCalc_Click(object sender, EventArgs e)
        {
            // Runs the calculation of the current page. Redo calls it with null arguments after
            // switching the page.
            try
            {
                if (tcFunctions.SelectedTabPage == tcpValidation)
                {
                    m_vCalcPreview();
                }
                else if (tcFunctions.SelectedTabPage == tcpApply)
                {
                    m_vCalcApplyResult();
                }
                else if (tcFunctions.SelectedTabPage == tcpQuantityCalc)
                {
                    m_vCalcQuantity();
                }
            }
            catch (ErrorException err)
            {
                ValdeFenAPI.GlobalAPI.Notify_Message(this, err.SysMessage);
            }
            catch (Exception err)
            {
                ValdeFenAPI.GlobalAPI.Notify_Message(this, new SysMessage(ValdeFen.Common.MsgLevel.Error, ValdeFen.Common.MsgCategory.Application | ValdeFen.Common.MsgCategory.InitDispose, ValdeFen.Common.MsgAccess.SHOW, err.Message));
            }
        }
        /// <summary>
        /// Ändert die ausgewählte Validierungsmethode.
        /// </summary>
        /// <param name="sender">Der Sender des Ereignisses.</param>
        /// <param name="e">Die ereignisse.</param>
        private void ddValidationMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The label of the newly selected method. It is empty when m_vChangeDataSet clears
                // the dropdown.
                String szSelectedItem = ddValidationMethod.Text;
                XElement xPage = null;
                bool bHVSelection = false;

                // Before switching, the old control's values and its geometry part are saved into
                // the element of the previous method, and the control is removed and disposed.
                if (m_ucValidationControl != null)
                {
                    xPage = m_xGetConfiguration(null, m_SelectedValidationMethod.ToString());
                    if (xPage != null)
                    {
                        m_ucValidationControl.SaveUserControlConfig(xPage);
                        if (m_ucGeometryControl != null && xPage.Element(XMLNames.GeometryRootName) != null)
                            m_ucGeometryControl.SaveUserControlConfig(xPage.Element(XMLNames.GeometryRootName));
                    }

                    pcValUserControls.Controls.Clear();
                    m_ucValidationControl.Dispose();
                    m_ucValidationControl = null;
                }

                // The label is mapped to the method. An unknown label leaves the enum at its
                // default value, and an empty label gives 0.
                if (szSelectedItem != string.Empty)
                    m_cValidationMethods.TryGetValue(szSelectedItem, out m_SelectedValidationMethod);
                else
                    m_SelectedValidationMethod = 0;

                // Creates the control for the method and stores its level and velocity state.
                // Manning H/V, Manning I/R and DMS also listen for flume changes and take part in
                // the geometry handling below.
                switch (m_SelectedValidationMethod)
                {
                    case CalcMethods.Interpolation:
                        m_ucValidationControl = new UC_Interpolation(this, m_objMSDataSet);
                        m_nStoredValidationSel = 0;
                        break;
                    case CalcMethods.Replace:
                        m_ucValidationControl = new UC_Replace(this, m_objMSDataSet);
                        m_nStoredValidationSel = 0;
                        break;
                    case CalcMethods.ManningHV:
                        m_ucValidationControl = new UC_Manning_H_V(this, m_objTimeRange);
                        m_ucValidationControl.Event_SelectedFlumeChanged += m_ucValidationControl_Event_SelectedFlumeChanged;
                        bHVSelection = true;
                        m_nStoredValidationSel = 3;
                        break;
                    case CalcMethods.ManningIR:
                        m_ucValidationControl = new UC_Manning_I_R(this);
                        m_ucValidationControl.Event_SelectedFlumeChanged += m_ucValidationControl_Event_SelectedFlumeChanged;
                        bHVSelection = true;
                        ddVelocity.Enabled = laVelocity.Enabled = false;
                        m_nStoredValidationSel = 1;
                        break;
                    case CalcMethods.Scatter:
                        m_ucValidationControl = new UC_Scatter(this, m_objTimeRange);
                        m_nStoredValidationSel = 3;
                        break;
                    case CalcMethods.InBand:
                        m_ucValidationControl = new UC_InBand(this, m_objMSDataSet);
                        m_nStoredValidationSel = 0;
                        break;
                    case CalcMethods.DMS:
                        m_ucValidationControl = new UC_DMS(this, m_objTimeRange);
                        m_ucValidationControl.Event_SelectedFlumeChanged += m_ucValidationControl_Event_SelectedFlumeChanged;
                        bHVSelection = true;
                        m_nStoredValidationSel = 3;
                        break;
                }

                m_vDefaultHVSeries(m_nStoredValidationSel);
                // Reuses the method's existing element. If there is none, the method's default XML
                // is built and appended to m_xCfg, so later switches find it.
                m_xValidationMethodPage = m_xGetConfiguration(null, m_SelectedValidationMethod.ToString());
                if (m_xValidationMethodPage == null)
                {
                    IStdCalculations objCalcMethod = BaseCalcMethod.GetCalcMethodClassObject(m_SelectedValidationMethod);
                    xPage = ((objCalcMethod != null)) ? objCalcMethod.GetDefaultXML() : null;

                    // For Manning and DMS, the measuring point's geometry replaces the default
                    // geometry child, unless that geometry is a weir. The default XML must contain
                    // a geometry element.
                    if (bHVSelection && m_objMSDataSet.RootMP != null)
                    {
                        XElement xElem = ValdeFenAPI.GlobalAPI.ReadMPAddConfig(m_objMSDataSet.RootMP, MPAdditionalConfigurations.GeometryConfiguration);
                        if (xElem != null)
                        {
                            String szGeo = xElem.Attribute(XMLNames.Type).Value;
                            Geometries nGeoTyp = BaseCalcMethod.GetGeometryType(szGeo);
                            if (!BaseCalcMethod.IsWeir(nGeoTyp))
                            {
                                xPage.Element(XMLNames.GeometryRootName).Remove();
                                xPage.Add(xElem);
                            }
                        }
                    }
                    m_xCfg.Add(xPage);
                    m_xValidationMethodPage = xPage;
                }

                // With a null item, the handler disposes any geometry control.
                m_ucValidationControl_Event_SelectedFlumeChanged(this, null);

                if (m_ucValidationControl != null)
                {
                    // The new control loads its values from the method element and fills the panel
                    // minus m_nFrame on each side. For example, a 400x300 panel gives location
                    // (2,2) and size 396x296.
                    m_ucValidationControl.ConfigureUserControl(m_xValidationMethodPage);
                    Control ucCurrent = m_ucValidationControl.GetUserControl();
                    pcValUserControls.Controls.Add(ucCurrent);
                    int i = pcValUserControls.Controls.GetChildIndex(ucCurrent);
                    pcValUserControls.Controls[i].Location = new Point(m_nFrame, m_nFrame);
                    ucCurrent.Width = pcValUserControls.Width - 2 * m_nFrame;
                    ucCurrent.Height = pcValUserControls.Height - 2 * m_nFrame;
                }

            }
            catch (Exception err)
            {
                ValdeFenAPI.GlobalAPI.Notify_Message(this, new SysMessage(ValdeFen.Common.MsgLevel.Error, ValdeFen.Common.MsgCategory.Application | ValdeFen.Common.MsgCategory.InitDispose, ValdeFen.Common.MsgAccess.SHOW, err.Message));
            }
        }
        private XElement m_xGetConfiguration(XElement xCfg, string szName)
        {
            // Without an explicit root, the current configuration is searched.
            if (xCfg == null)
                xCfg = m_xCfg;
            if (xCfg != null)
            {
                // Matches Method children whose Type attribute equals szName. A child without that
                // attribute throws.
                IEnumerable<XElement> xMethodCfg = from elem in xCfg.Elements("Method")
                                                   where elem.Attribute(XMLNames.ConfigFlagType).Value == szName
                                                   select elem;
                // One match is returned as is, and no match returns null.
                if (xMethodCfg.Count() == 1)
                    return xMethodCfg.First();
                // With more than one match, the loop calls Remove on each match after the first,
                // and the first match is then returned.
                if (xMethodCfg.Count() > 1)
                {
                    int i = 0;
                    foreach (XElement xMethod in xMethodCfg)
                    {
                        if (i++ > 0)
                            xMethod.Remove();
                    }
                    return xMethodCfg.First();
                }
            }
            return null;
        }
        bool m_ucValidationControl_Event_SelectedFlumeChanged(object sender, object item)
        {
            XElement xElem = null;
            // A non-null item carries the newly chosen flume geometry. Returning false tells the
            // control the change was refused.
            if (item != null)
            {
                Geometries nFluem = (Geometries)item;
                //update geometry if flume type was selected and is different from the loaded then
                if (m_xValidationMethodPage.Element(XMLNames.GeometryRootName) != null &&
                  m_xValidationMethodPage.Element(XMLNames.GeometryRootName).Attribute(XMLNames.Type).Value != nFluem.ToString())
                {
                    Instructions nSel = PopUpMessageComp.ShowDialog(ResWinComponents.txWarningChannelShape, Instructions.YES | Instructions.NO);
                    if (nSel != Instructions.YES)
                        return false;
                    m_xValidationMethodPage.Element(XMLNames.GeometryRootName).Remove();
                }
                //add and configure a user control for crossection if not exist
                if (m_ucGeometryControl != null && xElem != null)
                {
                    if (m_xValidationMethodPage.Element(XMLNames.GeometryRootName) != null)
                        xElem = m_xValidationMethodPage.Element(XMLNames.GeometryRootName);
                    else
                        m_xValidationMethodPage.Add(xElem);

                    m_ucGeometryControl.ConfigureUserControl(xElem);
                    Size sz = new Size(m_ucGeometryControl.Width + 25, m_ucGeometryControl.Height + 40);
                    Control ucCurrent = m_ucGeometryControl.GetUserControl();
                }
            }
            else
            {
                // A null item means no flume selection is active, so any geometry control is
                // disposed.
                if (m_ucGeometryControl != null)
                {
                    m_ucGeometryControl.Dispose();
                    m_ucGeometryControl = null;
                }
            }

            return true;
        }
        /// <summary>
        /// Wenn der Benutzer die Konfiguration speichert.
        /// </summary>
        /// <param name="sender">Der Sender des Ereignisses.</param>
        /// <param name="e">Die ereignisse.</param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // On the validation page, Manning and DMS first check the geometry, then the
                // control values are stored in the method element before it is saved under a name.
                if (tcFunctions.SelectedTabPage == tcpValidation)
                {
                    switch (m_SelectedValidationMethod)
                    {
                        case CalcMethods.ManningHV:
                        case CalcMethods.ManningIR:
                        case CalcMethods.DMS:
                            if (!CheckGeoTypForMethod()) throw new Exception(ResMessages.erWrongGeometry4Method);
                            break;
                    }
                    m_vSaveValidationConfig(m_xValidationMethodPage);
                    XElement xMethod = m_xValidationMethodPage;

                    string szNewName;
                    Instructions nSel = Instructions.NONE;
                    // Asks for a name. Only OK saves; every other answer leaves the workspace
                    // unchanged.
                    nSel = PopUpMessageComp.ShowDialog(ResWinComponents.laSaveConfig, ResWinComponents.laSaveMSAsEdit, "", Instructions.CANCEL | Instructions.OK | Instructions.EDIT, out szNewName);
                    if (nSel == Instructions.OK)
                    {
                        //save and add to work space
                        xMethod.Attribute(XMLNames.ConfigFlagLabel).Value = szNewName;
                        m_objMSDataSet.GetWCContainer(m_objMSDataSet.ActiveContainer).HCconfigs.Add(new XElement(xMethod));
                        m_objMSDataSet.WorkSpace.vWrite(m_objMSDataSet.WorkSpace.ConfigAsXML());
                    }
                }
                else
                {
                    // On the other pages, saving means saving the data set's series.
                    ValdeFenAPI.GlobalAPI.Notify_SaveMS(this, m_objMSDataSet, true);
                }
            }
            catch (ErrorException err)
            {
                ValdeFenAPI.GlobalAPI.Notify_Message(this, err.SysMessage);
            }
            catch (Exception err)
            {
                ValdeFenAPI.GlobalAPI.Notify_Message(this, new SysMessage(ValdeFen.Common.MsgLevel.Error, ValdeFen.Common.MsgCategory.Application | ValdeFen.Common.MsgCategory.InitDispose, ValdeFen.Common.MsgAccess.SHOW, err.Message));
            }
        }
        private void m_vSaveValidationConfig(XElement xCfg)
        {
            try
            {
                // Falls back to the selected method's element. Without an element or a control,
                // nothing is written.
                if (xCfg == null)
                    xCfg = m_xGetConfiguration(null, m_SelectedValidationMethod.ToString());
                if (xCfg != null && m_ucValidationControl != null)
                {
                    m_ucValidationControl.SaveUserControlConfig(xCfg);
                    if (m_ucGeometryControl != null && xCfg.Element(XMLNames.GeometryRootName) != null)
                        m_ucGeometryControl.SaveUserControlConfig(xCfg.Element(XMLNames.GeometryRootName));

                    // Start and stop come from the time editors and also become the range and
                    // bounds used by the preview.
                    AddXmlDateTimeProperty(xCfg, XMLNames.ConfigFlagStart, ucStartTime.CurrentTime);
                    AddXmlDateTimeProperty(xCfg, XMLNames.ConfigFlagStop, ucStopTime.CurrentTime);
                    m_objTimeRange.Start = m_objTimeRange.MinTime = ucStartTime.CurrentTime;
                    m_objTimeRange.Stop = m_objTimeRange.MaxTime = ucStopTime.CurrentTime;


                    // Series are stored by ID, and an empty string is written when a dropdown
                    // shows "-" or names no series.
                    MeasurementSeries pLevel = m_objMSDataSet.GetMeasurementSeriesByColumnName(ddLevel.Text);
                    AddXmlStringProperty(xCfg, XMLNames.ConfigFlagLevelId, pLevel != null ? pLevel.ID.ToString() : "");
                    pLevel = m_objMSDataSet.GetMeasurementSeriesByColumnName(ddVelocity.Text);
                    AddXmlStringProperty(xCfg, XMLNames.ConfigFlagVelocityId, pLevel != null ? pLevel.ID.ToString() : "");
                }
            }
            catch (ErrorException err)
            {
                ValdeFenAPI.GlobalAPI.Notify_Message(this, err.SysMessage);
            }
            catch (Exception err)
            {
                ValdeFenAPI.GlobalAPI.Notify_Message(this, new SysMessage(ValdeFen.Common.MsgLevel.Error, ValdeFen.Common.MsgCategory.Application | ValdeFen.Common.MsgCategory.InitDispose, ValdeFen.Common.MsgAccess.SHOW, err.Message));
            }
        }
        private void m_vSaveQuantityConfig(XElement xCfg)
        {
            try
            {
                if (xCfg == null)
                    xCfg = m_xGetConfiguration(null, m_SelectedQuantityMethod.ToString());
                // Writes only when a quantity control is present, then stores series IDs and the
                // time range.
                if (xCfg != null && m_ucQantityCalcControl != null)
                {
                    m_ucQantityCalcControl.SaveUserControlConfig(xCfg.Element(XMLNames.GeometryRootName));

                    // The range is the overlap of the level and velocity series. For example,
                    // level 1..10 and velocity 3..12 give 3..10. Without either series the range
                    // keeps its default.
                    m_objTimeRange = new TimeRange();
                    MeasurementSeries pLevel = m_objMSDataSet.GetMeasurementSeriesByColumnName(ddLevel.Text);
                    AddXmlStringProperty(xCfg, XMLNames.ConfigFlagLevelId, pLevel != null ? pLevel.ID.ToString() : "");
                    if (pLevel != null)
                    {
                        m_objTimeRange.Start = pLevel.Start;
                        m_objTimeRange.Stop = pLevel.Stop;
                    }

                    pLevel = m_objMSDataSet.GetMeasurementSeriesByColumnName(ddVelocity.Text);
                    AddXmlStringProperty(xCfg, XMLNames.ConfigFlagVelocityId, pLevel != null ? pLevel.ID.ToString() : "");
                    if (pLevel != null)
                    {
                        if (m_objTimeRange.Start < pLevel.Start)
                            m_objTimeRange.Start = pLevel.Start;
                        if (m_objTimeRange.Stop > pLevel.Stop)
                            m_objTimeRange.Stop = pLevel.Stop;
                    }
                    AddXmlDateTimeProperty(xCfg, XMLNames.ConfigFlagStart, m_objTimeRange.Start);
                    AddXmlDateTimeProperty(xCfg, XMLNames.ConfigFlagStop, m_objTimeRange.Stop);

                    // The editors show the range that was computed and stored.
                    ucStartTime.CurrentTime = m_objTimeRange.Start;
                    ucStopTime.CurrentTime = m_objTimeRange.Stop;
                }
            }
            catch (ErrorException err)
            {
                ValdeFenAPI.GlobalAPI.Notify_Message(this, err.SysMessage);
            }
            catch (Exception err)
            {
                ValdeFenAPI.GlobalAPI.Notify_Message(this, new SysMessage(ValdeFen.Common.MsgLevel.Error, ValdeFen.Common.MsgCategory.Application | ValdeFen.Common.MsgCategory.InitDispose, ValdeFen.Common.MsgAccess.SHOW, err.Message));
            }
        }
        private void m_vSaveConfig(XElement xCfg)
        {
            try
            {
                // Records which validation and quantity methods were selected by their Type
                // attributes.
                if (m_xValidationMethodPage != null)
                    AddXmlStringProperty(xCfg, XMLNames.ConfigFlagSelValidationMethod, m_xValidationMethodPage.Attribute(XMLNames.ConfigFlagType).Value);
                if (m_xQuantityCalcPage != null)
                    AddXmlStringProperty(xCfg, XMLNames.ConfigFlagSelQuantityCalcMethod, m_xQuantityCalcPage.Attribute(XMLNames.ConfigFlagType).Value);

                // Page codes match m_vReloadWorkspace: "0" validation, "1" apply, "2" quantity.
                // Pages 0 and 2 also save their current settings, and any other page is stored as
                // "0".
                if (tcFunctions.SelectedTabPage == tcpValidation)
                {
                    AddXmlStringProperty(xCfg, XMLNames.ConfigFlagSelPage, "0");
                    m_vSaveValidationConfig(m_xValidationMethodPage);
                }
                else if (tcFunctions.SelectedTabPage == tcpQuantityCalc)
                {
                    AddXmlStringProperty(xCfg, XMLNames.ConfigFlagSelPage, "2");
                    m_vSaveQuantityConfig(m_xQuantityCalcPage);
                }
                else if (tcFunctions.SelectedTabPage == tcpApply)
                    AddXmlStringProperty(xCfg, XMLNames.ConfigFlagSelPage, "1");

                else
                    AddXmlStringProperty(xCfg, XMLNames.ConfigFlagSelPage, "0");

            }
            catch (ErrorException err)
            {
                ValdeFenAPI.GlobalAPI.Notify_Message(this, err.SysMessage);
            }
            catch (Exception err)
            {
                ValdeFenAPI.GlobalAPI.Notify_Message(this, new SysMessage(ValdeFen.Common.MsgLevel.Error, ValdeFen.Common.MsgCategory.Application | ValdeFen.Common.MsgCategory.InitDispose, ValdeFen.Common.MsgAccess.SHOW, err.Message));
            }
        }
        #region Ereignis
        void m_objMSDataSet_Event_MSDataSetComponentsChanged(object sender)
        {
            // Components may have been added, so the plot graph subscriptions are refreshed.
            m_vRegisterCoordinatesReception();
        }

        private void m_vRegisterCoordinatesReception()
        {
            List<WorkspaceComponent> objList;
            WCContainer iwContainer = m_objMSDataSet.GetWCContainer(m_objMSDataSet.ActiveContainer);
            // Without an active container nothing is registered.
            if (iwContainer == null)
                return;
            int nTempAxisCount = iwContainer.Curves.Count;
            objList = iwContainer.Components;

            if (m_objMSDataSet != null && objList != null && objList.Count > 0)
            {
                foreach (WorkspaceComponent comp in objList)
                {
                    // Only plot graphs of a container that has curves are hooked.
                    if (comp.Type == MSDataSetComponents.PlotGraph && nTempAxisCount > 0)
                    {
                        IWorkingComponent plot = comp.IWorkComp as IWorkingComponent;
                        if (plot != null)
                        {
                            // Removing before adding keeps a single subscription when this runs
                            // more than once for the same plot.
                            plot.Event_GetCoordinates -= HydraulicCalcView_Event_GetCoordinates;
                            plot.Event_GetCoordinates += HydraulicCalcView_Event_GetCoordinates;
                        }
                    }
                }
            }
        }

        private void m_vDeRegisterCoordinatesReception()
        {
            List<WorkspaceComponent> objList;
            WCContainer iwContainer = m_objMSDataSet.GetWCContainer(m_objMSDataSet.ActiveContainer);
            if (iwContainer == null)
                return;
            objList = iwContainer.Components;

            if (m_objMSDataSet != null && objList != null && objList.Count > 0)
            {
                foreach (WorkspaceComponent comp in objList)
                {
                    // Each plot graph is unhooked, and the active component's mouse action handler
                    // is removed from the global event as well.
                    if (comp.Type == MSDataSetComponents.PlotGraph)
                    {
                        ((IWorkingComponent)comp.IWorkComp).Event_GetCoordinates -= HydraulicCalcView_Event_GetCoordinates;
                        if (m_objMSDataSet.ActiveComponent != null)
                        {
                            ValdeFenAPI.GlobalAPI.Event_ChangeMouseAction -= m_objMSDataSet.ActiveComponent.EventHandle_ChangeMouseAction;
                        }
                    }
                }
            }
        }

        void HydraulicCalcView_Event_GetCoordinates(object sender, CurveSettings activeCS, MouseActions nMouseAction, double fX, double fY, GraphPane objCurPane)
        {
            // Only range selections move the time editors. Both values are converted as XDate
            // dates, and the smaller one becomes the start, so dragging right to left gives the
            // same range.
            if (nMouseAction == MouseActions.RangeSelection)
            {
                ucStartTime.CurrentTime = new XDate(Math.Min(fX, fY)).DateTime;
                ucStopTime.CurrentTime = new XDate(Math.Max(fX, fY)).DateTime;
            }
        }

        private void gvValMethods_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Loads the saved settings and the target series for the newly focused row.
            m_vInitApplyConfig(e.FocusedRowHandle);
        }
        #endregion Ereignis

        private void btnChange_Click(object sender, EventArgs e)
        {
            try
            {
                // Copies the focused saved configuration into the validation page for editing.
                // Nothing happens when no row is focused.
                int nRowHandle = gvValMethods.FocusedRowHandle;
                string szLabel = string.Empty;
                CalcMethods nSelectedValidationMethod = 0;

                if (nRowHandle != -1)
                {
                    m_SelApplyRow = gvValMethods.GetDataRow(nRowHandle);
                    if (m_SelApplyRow != null)
                    {
                        m_cValidationMethods.TryGetValue(m_SelApplyRow["Method"].ToString(), out nSelectedValidationMethod);
                        szLabel = m_SelApplyRow["MethodName"].ToString();
                    }
                    if (m_xApplyConfigs != null)
                    {
                        // Finds the saved element by method type and label, as m_vInitApplyConfig
                        // does.
                        var Res = from dr in m_xApplyConfigs.Elements("Method")
                                  where (dr.Attribute(XMLNames.ConfigFlagType).Value == nSelectedValidationMethod.ToString() && dr.Attribute(XMLNames.ConfigFlagLabel).Value == szLabel)
                                  select dr;
                        if (Res.Count() > 0)
                            m_xApplyElem = Res.First();
                    }

                    // Selecting "-" first saves and disposes the current control. The method's
                    // element in m_xCfg is then replaced by the saved one, and reselecting the
                    // method builds its control from that element before switching to page 0.
                    ddValidationMethod.SelectedItem = m_szUnselected;
                    XElement xCfg = m_xGetConfiguration(m_xCfg, nSelectedValidationMethod.ToString());
                    xCfg.Remove();
                    m_xCfg.Add(m_xApplyElem);
                    ddValidationMethod.SelectedItem = ClientControlBase.GetDisplayLabel(nSelectedValidationMethod.ToString());
                    tcFunctions.SelectedTabPageIndex = 0;
                }
            }
            catch (ErrorException err)
            {
                ValdeFenAPI.GlobalAPI.Notify_Message(this, err.SysMessage);
            }
            catch (Exception err)
            {
                ValdeFenAPI.GlobalAPI.Notify_Message(this, new SysMessage(ValdeFen.Common.MsgLevel.Error, ValdeFen.Common.MsgCategory.Application | ValdeFen.Common.MsgCategory.InitDispose, ValdeFen.Common.MsgAccess.SHOW, err.Message));
            }
        }

        private void btnConfigGeometry_Click(object sender, EventArgs e)
        {
            try
            {
                XtraForm frmFlowCalc = new XtraForm();
                frmFlowCalc.Text = ResWinComponents.dpPelraToCalc;
                PelraToCalcView flowView = null;
                GeoConfig geoCfg = null;
                // Passes the measuring point's geometry config to the dialog when there is one.
                if (m_objMSDataSet.RootMP != null && m_objMSDataSet.RootMP.GeometryConfig != null)
                {
                    geoCfg = new GeoConfig(m_objMSDataSet.RootMP.GeometryConfig, Guid.Empty);
                }
                //Initialize the PelraToCalcView with the correct callContext
                if (tcFunctions.SelectedTabPageIndex == 0 || tcFunctions.SelectedTabPageIndex == 1)
                {
                    flowView = new PelraToCalcView(frmFlowCalc, PelraToCalcView.CallComponents.HydraulicCalcMethod, m_ICurGeometry, geoCfg);
                }
                else
                {
                    flowView = new PelraToCalcView(frmFlowCalc, PelraToCalcView.CallComponents.HydraulicCalcQ, m_ICurGeometry, geoCfg);
                }
                frmFlowCalc.ClientSize = new Size(flowView.Size.Width, flowView.Size.Height);
                frmFlowCalc.Controls.Add(flowView);
                frmFlowCalc.StartPosition = FormStartPosition.CenterScreen;
                frmFlowCalc.Icon = BaseMenu.BaseComp.Menu.GetApplicationIcon();
                frmFlowCalc.MaximizeBox = false;
                frmFlowCalc.MinimizeBox = false;
                frmFlowCalc.FormBorderStyle = FormBorderStyle.FixedDialog;

                // Modal: the result is read after the dialog closes.
                frmFlowCalc.ShowDialog();
                switch (flowView.Result)
                {
                    case PelraToCalcView.FlowResult.Cancel:
                        break;
                    case PelraToCalcView.FlowResult.Overwrite:
                        // On Overwrite, the new geometry takes over Name, Description and ID from
                        // the previous geometry config before it replaces that config on the
                        // measuring point.
                        XElement xElem = new XElement(flowView.CurrentConfig);
                        if (m_objMSDataSet.RootMP != null)
                        {
                            AddXmlStringProperty(xElem, XMLNames.NameName, GetStringXMLProperty(m_objMSDataSet.RootMP.GeometryConfig, XMLNames.NameName));
                            AddXmlStringProperty(xElem, XMLNames.ConfigFlagDescription, GetStringXMLProperty(m_objMSDataSet.RootMP.GeometryConfig, XMLNames.ConfigFlagDescription));
                            AddXmlStringProperty(xElem, XMLNames.IDName, GetStringXMLProperty(m_objMSDataSet.RootMP.GeometryConfig, XMLNames.IDName));
                            m_objMSDataSet.RootMP.GeometryConfig = xElem;
                            m_objMSDataSet.RootMP.vChangeProperties();
                        }
                        break;
                }
                // The geometry panel is rebuilt for both results, and then the dialog and its view
                // are disposed.
                UpdateGeoVisualization();
                frmFlowCalc.Dispose();
                flowView.Dispose();
            }
            catch
            {
            }
        }

        private void UpdateGeoVisualization()
        {
            // Rebuilds and initializes the geometry on each call, with the default pipe when the
            // measuring point has no geometry config.
            if (m_objMSDataSet != null && m_objMSDataSet.RootMP != null)
            {
                if (m_objMSDataSet.RootMP.GeometryConfig != null)
                {
                    Geometries objGeoType = (Geometries)Enum.Parse(
                            typeof(Geometries),
                            GetStringXMLProperty(m_objMSDataSet.RootMP.GeometryConfig, XMLNames.TypeName));
                    m_ICurGeometry = G_Schema_NF.GetGeoClassObject(objGeoType);
                    m_ICurGeometry.Initialize(m_objMSDataSet.RootMP.GeometryConfig);
                }
                else
                {
                    m_ICurGeometry = new G_Pipe_NF();
                    m_ICurGeometry.Initialize(G_Pipe_NF.DefaultXMLConfig());
                }
            }
            // Shows the geometry's picture and table. On the quantity page it also updates the
            // level and velocity state.
            if (m_ICurGeometry != null)
            {

                picGeometry.Image = m_ICurGeometry.GeometryImage;
                gcGeoTable.DataSource = m_ICurGeometry.GetVisRepresentation();
                gcGeoTable.Invalidate();
                gvGeoTable.BestFitColumns();
                gcGeoTable.Enabled = true;
                if (tcFunctions.SelectedTabPageIndex == 2)
                {

                    byte series_code = GetSeriesCode();
                    m_vDefaultHVSeries(GetSeriesCode());
                }
            }
        }
        private ValdeFen.Utils.UndoAction.UndoAction NewUndoAction(ValdeFen.Utils.UndoAction.UndoType nUndoType)
        {
            // Undo entries are tied to the workspace, the active container and the active
            // component, so ActiveComponent must be set.
            ValdeFen.Utils.UndoAction.UndoAction action = new ValdeFen.Utils.UndoAction.UndoAction(nUndoType);
            action.IDContainer.WorkspaceID = m_objMSDataSet.WorkSpace.ID;
            action.IDContainer.ContainerID = m_objMSDataSet.ActiveContainer;
            action.IDContainer.WSCID = m_objMSDataSet.ActiveComponent.ComponentID;

            return action;
        }

        public void RegisterValidationMethodStatus4Undo(string szLast, string szNew)
        {
            ValdeFen.Utils.UndoAction.UndoAction undoAction = NewUndoAction(UndoType.HCC_ChangeValidationMethod);

            // The old and new labels go into the last and current parts of the element returned by
            // ToXMLConfig. Undo reads the first and redo the second.
            XElement xElem = undoAction.ToXMLConfig();
            xElem.Element(XMLNames.UndoLastConfigName).Element(XMLNames.ConfigFlagValidationMethod).Value = szLast;
            xElem.Element(XMLNames.UndoCurrentConfigName).Element(XMLNames.ConfigFlagValidationMethod).Value = szNew;
            ValdeFenAPI.GlobalAPI.Notify_AddUndoAction(this, undoAction);

        }

        public void RegisterHSeriesChange4Undo(string szLast, string szNew)
        {
            ValdeFen.Utils.UndoAction.UndoAction undoAction = NewUndoAction(UndoType.HCC_ChangeLevelSeries);

            XElement xElem = undoAction.ToXMLConfig();
            xElem.Element(XMLNames.UndoLastConfigName).Element(XMLNames.ConfigFlagHSeries).Value = szLast;
            xElem.Element(XMLNames.UndoCurrentConfigName).Element(XMLNames.ConfigFlagHSeries).Value = szNew;
            ValdeFenAPI.GlobalAPI.Notify_AddUndoAction(this, undoAction);
        }

        public void RegisterVSeriesChange4Undo(string szLast, string szNew)
        {
            ValdeFen.Utils.UndoAction.UndoAction undoAction = NewUndoAction(UndoType.HCC_ChangeVelositySeries);

            XElement xElem = undoAction.ToXMLConfig();
            xElem.Element(XMLNames.UndoLastConfigName).Element(XMLNames.ConfigFlagVSeries).Value = szLast;
            xElem.Element(XMLNames.UndoCurrentConfigName).Element(XMLNames.ConfigFlagVSeries).Value = szNew;
            ValdeFenAPI.GlobalAPI.Notify_AddUndoAction(this, undoAction);
        }

        /// <summary>
        /// Records a change reported by a hosted control. UCID carries the id of that control.
        /// </summary>
        public void RegisterControlValue4Undo(UndoType nType, string szLastValue, string szNewValue, System.Guid nID)
        {
            ValdeFen.Utils.UndoAction.UndoAction undoAction = NewUndoAction(nType);
            undoAction.IDContainer.UCID = nID;

            XElement xElem = undoAction.ToXMLConfig();
            xElem.Element(XMLNames.UndoLastConfigName).Element(XMLNames.ConfigFlagValue).Value = szLastValue;
            xElem.Element(XMLNames.UndoCurrentConfigName).Element(XMLNames.ConfigFlagValue).Value = szNewValue;
            ValdeFenAPI.GlobalAPI.Notify_AddUndoAction(this, undoAction);
        }

        /// <summary>
        /// Stores the preview series' temporary ID on both sides, plus the workspace selection
        /// range in invariant culture.
        /// </summary>
        public void RegisterPreview4Undo(Int16 nTempID, string szTempName)
        {
            ValdeFen.Utils.UndoAction.UndoAction undoAction = NewUndoAction(UndoType.HCC_AddPreview);
            undoAction.IDContainer.MSID = nTempID;

            XElement xElem = undoAction.ToXMLConfig();
            xElem.Element(XMLNames.UndoLastConfigName).Element(XMLNames.ConfigFlagTempID).Value = nTempID.ToString();
            xElem.Element(XMLNames.UndoCurrentConfigName).Element(XMLNames.ConfigFlagTempID).Value = nTempID.ToString();
            //Start and Stop time for undo/redo creation of TempMS
            xElem.Element(XMLNames.UndoCurrentConfigName).Element(XMLNames.ConfigFlagStart).Value = m_objMSDataSet.WorkSpace.SelRangeStart.ToString(CultureInfo.InvariantCulture);
            xElem.Element(XMLNames.UndoCurrentConfigName).Element(XMLNames.ConfigFlagStop).Value = m_objMSDataSet.WorkSpace.SelRangeStop.ToString(CultureInfo.InvariantCulture);
            ValdeFenAPI.GlobalAPI.Notify_AddUndoAction(this, undoAction);
        }

        /// <summary>
        /// Undo removes the applied series by this ID, and redo runs the apply again when the
        /// series is gone.
        /// </summary>
        public void RegisterApply4Undo(Int16 nTempID, string szTempName)
        {
            ValdeFen.Utils.UndoAction.UndoAction undoAction = NewUndoAction(UndoType.HCC_ApplyMethod);
            undoAction.IDContainer.MSID = nTempID;

            XElement xElem = undoAction.ToXMLConfig();
            xElem.Element(XMLNames.UndoLastConfigName).Element(XMLNames.ConfigFlagTempID).Value = nTempID.ToString();
            xElem.Element(XMLNames.UndoCurrentConfigName).Element(XMLNames.ConfigFlagTempID).Value = nTempID.ToString();
            ValdeFenAPI.GlobalAPI.Notify_AddUndoAction(this, undoAction);
        }

        /// <summary>
        /// The quantity result's temporary ID, stored on both sides for removal on undo or
        /// recalculation on redo.
        /// </summary>
        public void RegisterQCalc4Undo(Int16 nTempID, string szTempName)
        {
            ValdeFen.Utils.UndoAction.UndoAction undoAction = NewUndoAction(UndoType.HCC_QCalculation);
            undoAction.IDContainer.MSID = nTempID;

            XElement xElem = undoAction.ToXMLConfig();
            xElem.Element(XMLNames.UndoLastConfigName).Element(XMLNames.ConfigFlagTempID).Value = nTempID.ToString();
            xElem.Element(XMLNames.UndoCurrentConfigName).Element(XMLNames.ConfigFlagTempID).Value = nTempID.ToString();
            ValdeFenAPI.GlobalAPI.Notify_AddUndoAction(this, undoAction);
        }

        void GlobalAPI_Event_DoRedo(UndoAction objUndoAction)
        {
            // Activates the window and data set the action belongs to, then replays it in the redo
            // direction.
            if (objUndoAction == null) return;

            try
            {
                DecodeWSCFromUndoAction(objUndoAction);
                HandleUndoRedo(objUndoAction, "Redo");
            }
            catch (Exception err)
            {
                // After a failure, the flags that replay had cleared are turned back on.
                m_bForceUpdate = ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration = true;
                ValdeFenAPI.GlobalAPI.Notify_Message(this, new SysMessage(ValdeFen.Common.MsgLevel.Error, ValdeFen.Common.MsgCategory.Application | ValdeFen.Common.MsgCategory.InitDispose, ValdeFen.Common.MsgAccess.SHOW, err.Message));
            }
        }

        void GlobalAPI_Event_DoUndo(UndoAction objUndoAction)
        {
            // The undo direction, with the same steps as redo.
            if (objUndoAction == null) return;

            try
            {
                DecodeWSCFromUndoAction(objUndoAction);
                HandleUndoRedo(objUndoAction, "Undo");
            }
            catch (Exception err)
            {
                m_bForceUpdate = ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration = true;
                ValdeFenAPI.GlobalAPI.Notify_Message(this, new SysMessage(ValdeFen.Common.MsgLevel.Error, ValdeFen.Common.MsgCategory.Application | ValdeFen.Common.MsgCategory.InitDispose, ValdeFen.Common.MsgAccess.SHOW, err.Message));
            }
        }
        void DecodeWSCFromUndoAction(UndoAction objUndoAction)
        {
            // Looks up the action's data set, container and component. A missing link stops here;
            // otherwise the component's window is activated and this view switches to that data
            // set.
            if (m_objMSDataSet == null) return;
            MSDataSet daSoSet = BaseMenu.BaseComp.Menu.GetMSDataSetByID(objUndoAction.IDContainer.WorkspaceID);
            if (daSoSet == null) return;
            WCContainer container = daSoSet.GetWCContainer(objUndoAction.IDContainer.ContainerID);
            if (container == null) return;
            WorkspaceComponent wc = container.GetCompByID(objUndoAction.IDContainer.WSCID);
            if (wc == null) return;
            BaseMenu.BaseComp.Menu.ActivateWindowByWSC(wc);
            if (m_objMSDataSet != daSoSet)
            {
                m_vChangeDataSet(daSoSet);
                ValdeFenAPI.GlobalAPI.Notify_ActiveMSDataSetChanged(this, daSoSet);
            }
        }

        void HandleUndoRedo(UndoAction objUndoAction, string szDirection)
        {
            // Actions of other workspaces are ignored. Undo uses LastConfig and redo
            // CurrentConfig, and any other direction text does nothing.
            if (objUndoAction.IDContainer.WorkspaceID != m_objMSDataSet.WorkSpace.ID) return;
            XElement objConfig;

            if (szDirection == "Undo")
                objConfig = objUndoAction.LastConfig;
            else if (szDirection == "Redo")
                objConfig = objUndoAction.CurrentConfig;
            else
                return;

            if (objUndoAction.IDContainer.WorkspaceID != m_objMSDataSet.WorkSpace.ID)
                return;
            // Switches to the action's container when it differs from the active one.
            if (objUndoAction.IDContainer.ContainerID != m_objMSDataSet.ActiveContainer)
                m_objMSDataSet.ActiveContainer = objUndoAction.IDContainer.ContainerID;

            // Registration stays off while replaying, so the replayed changes create no new undo
            // entries.
            m_bForceUpdate = ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration = false;
            Int16 nTmpId = -32768;
            MeasurementSeries pMS;
            CurveSettings Curset;
            MSItemsChanged_EventArgs objArgs;

            switch (objUndoAction.Type)
            {
                #region Undo_Redo_Workspace
                // Selecting the stored label or series name raises the dropdown's own change
                // handling.
                case UndoType.HCC_ChangeValidationMethod:
                    ddValidationMethod.SelectedItem = objConfig.Element(XMLNames.ConfigFlagValidationMethod).Value;
                    break;
                case UndoType.HCC_ChangeLevelSeries:
                    ddLevel.SelectedItem = objConfig.Element(XMLNames.ConfigFlagHSeries).Value;
                    break;
                case UndoType.HCC_ChangeVelositySeries:
                    ddVelocity.SelectedItem = objConfig.Element(XMLNames.ConfigFlagVSeries).Value;
                    break;
                #endregion Undo_Redo_Workspace

                #region HydraulicCalc_M_MFH_H

                // Most remaining types are forwarded to the hosted validation, geometry or
                // quantity control, which applies the stored values itself.
                case UndoType.HCC_C_MFH_H_ParameterChange:
                case UndoType.HCC_C_MFH_H_ChangeWaterLevelSeries:
                    if (m_ucGeometryControl != null)
                        m_ucGeometryControl.ProcessUndoRedo(objUndoAction, objConfig);
                    break;

                case UndoType.HCC_C_MFH_H_ChangeFlumeType:
                case UndoType.HCC_C_MFH_H_CrossSectionParameterChange:
                    if (m_ucGeometryControl != null)
                        m_ucGeometryControl.ProcessUndoRedo(objUndoAction, objConfig);
                    break;
                #endregion HydraulicCalc_M_MFH_H

                #region HydraulicCalc_Q

                case UndoType.HCC_Q_ParameterChange:
                case UndoType.HCC_Q_ChangeFlumeType:
                case UndoType.HCC_Q_CrossSectionParameterChange:
                case UndoType.HCC_Q_V_ParameterChange:
                case UndoType.HCC_Q_V_ChangeVelositySeries:
                case UndoType.HCC_Q_V_ChangeFlumeType:
                case UndoType.HCC_Q_V_CrossSectionParameterChange:
                    if (m_ucGeometryControl != null)
                        m_ucQantityCalcControl.ProcessUndoRedo(objUndoAction, objConfig);
                    break;

                // the following cases are for the special flume 
                case UndoType.HCC_Q_TR_ChangeLevelSeries:
                case UndoType.HCC_Q_TR_ChangeSeriesType:
                    if (m_ucGeometryControl != null)
                        m_ucGeometryControl.ProcessUndoRedo(objUndoAction, objConfig);
                    break;
                #endregion HydraulicCalc_Q

                #region HydraulicCalc_Q_MHV

                case UndoType.HCC_Q_MHV_ParameterChange:
                case UndoType.HCC_Q_MHV_ChangeLevelSeries:
                case UndoType.HCC_Q_MHV_ChangeVelositySeries:
                    if (m_ucQantityCalcControl != null)
                        m_ucQantityCalcControl.ProcessUndoRedo(objUndoAction, objConfig);
                    if (m_ucGeometryControl != null)
                        m_ucGeometryControl.ProcessUndoRedo(objUndoAction, objConfig);
                    break;
                #endregion HydraulicCalc_Q_MHV

                #region HydraulicCalc_Q_MH

                case UndoType.HCC_Q_MH_ParameterChange:
                case UndoType.HCC_Q_MH_ChangeLevelSeries:
                case UndoType.HCC_Q_MH_ChangeFlumeType:
                case UndoType.HCC_Q_MH_CrossSectionParameterChange:
                    if (m_ucQantityCalcControl != null)
                        m_ucQantityCalcControl.ProcessUndoRedo(objUndoAction, objConfig);
                    break;
                #endregion HydraulicCalc_Q_MH

                #region HydraulicCalc_Q_Geometry

                case UndoType.HCC_Q_MHV_ChangeFlumeType:
                case UndoType.HCC_Q_MHV_CrossSectionParameterChange:
                case UndoType.HCC_C_MFH_HV_CrossSectionParameterChange:
                    if (m_ucQantityCalcControl != null)
                        m_ucQantityCalcControl.ProcessUndoRedo(objUndoAction, objConfig);
                    if (m_ucGeometryControl != null)
                        m_ucGeometryControl.ProcessUndoRedo(objUndoAction, objConfig);
                    break;
                #endregion HydraulicCalc_Q_Geometry

                #region HydraulicCalc_M_MFH_HV

                case UndoType.HCC_C_MFH_HV_ParameterChange:
                case UndoType.HCC_C_MFH_HV_ChangeLevelSeries:
                case UndoType.HCC_C_MFH_HV_ChangeVelositySeries:
                case UndoType.HCC_C_MFH_HV_ChangeFlumeType:
                case UndoType.HCC_Q_TR_ParameterChange:
                case UndoType.HCC_Q_TR_ChangeFlumeType:
                    if (m_ucQantityCalcControl != null)
                        m_ucQantityCalcControl.ProcessUndoRedo(objUndoAction, objConfig);
                    break;
                #endregion HydraulicCalc_M_MFH_HV

                #region HydraulicCalc_M_C_IW_I_R

                case UndoType.HCC_M_C_ParameterChange:
                case UndoType.HCC_M_C_ChangeWorkingSeries:
                case UndoType.HCC_M_IW_ParameterChange:
                case UndoType.HCC_M_IW_ChangeWorkingSeries:
                case UndoType.HCC_M_I_ParameterChange:
                case UndoType.HCC_M_I_ChangeWorkingSeries:
                case UndoType.HCC_M_I_ChangeMasterSeries:
                case UndoType.HCC_M_R_ParameterChange:
                case UndoType.HCC_M_R_ChangeWorkingSeries:
                    if (m_ucValidationControl != null)
                        m_ucValidationControl.ProcessUndoRedo(objUndoAction, objConfig);
                    break;
                #endregion HydraulicCalc_M_C_IW_I_R

                #region HydraulicCalc_M_MHV

                case UndoType.HCC_M_MHV_ParameterChange:
                case UndoType.HCC_M_MHV_ChangeLevelSeries:
                case UndoType.HCC_M_MHV_ChangeVelositySeries:
                case UndoType.HCC_M_MHV_ChangeFlumeType:
                case UndoType.HCC_M_MHV_CrossSectionParameterChange:
                    if (m_ucValidationControl != null)
                        m_ucValidationControl.ProcessUndoRedo(objUndoAction, objConfig);
                    break;
                #endregion HydraulicCalc_M_MHV

                #region HydraulicCalc_M_IR

                case UndoType.HCC_M_IR_ParameterChange:
                case UndoType.HCC_M_IR_ChangeLevelSeries:
                case UndoType.HCC_M_IR_ChangeFlumeType:
                    if (m_ucValidationControl != null)
                        m_ucValidationControl.ProcessUndoRedo(objUndoAction, objConfig);
                    break;
                #endregion HydraulicCalc_M_IR

                #region HydraulicCalc_M_SHV

                case UndoType.HCC_M_SHV_ParameterChange:
                case UndoType.HCC_M_SHV_ChangeLevelSeries:
                case UndoType.HCC_M_SHV_ChangeVelositySeries:
                case UndoType.HCC_M_SHV_ChangeFlumeType:
                case UndoType.HCC_M_SHV_CrossSectionParameterChange:
                case UndoType.HCC_M_SHV_ChangeRegressionType:
                case UndoType.HCC_M_SHV_ChangeRegressionOrder:
                    if (m_ucValidationControl != null)
                        m_ucValidationControl.ProcessUndoRedo(objUndoAction, objConfig);
                    break;
                #endregion HydraulicCalc_M_SHV

                #region HydraulicCalc_M_SH

                case UndoType.HCC_M_SH_ParameterChange:
                case UndoType.HCC_M_SH_ChangeLevelSeries:
                case UndoType.HCC_M_SH_ChangeFlumeType:
                case UndoType.HCC_M_SH_CrossSectionParameterChange:
                    if (m_ucValidationControl != null)
                        m_ucValidationControl.ProcessUndoRedo(objUndoAction, objConfig);
                    break;
                #endregion HydraulicCalc_M_SH

                case UndoType.HCC_M_IR_CrossSectionParameterChange:
                    if (m_ucValidationControl != null)
                        m_ucValidationControl.ProcessUndoRedo(objUndoAction, objConfig);
                    break;

                case UndoType.HCC_M_DMS_ParameterChange:
                    if (m_ucValidationControl != null)
                        m_ucValidationControl.ProcessUndoRedo(objUndoAction, objConfig);
                    break;

                #region Validation
                // -32768 is Int16.MinValue and serves as "no ID". A value that cannot be parsed
                // throws, and the caller reports it.
                case UndoType.HCC_AddPreview:
                    nTmpId = -32768;
                    nTmpId = Int16.Parse(objConfig.Element(XMLNames.ConfigFlagTempID).Value);
                    if (nTmpId != -32768)
                    {
                        // In either direction, an existing series with the stored ID is removed
                        // and the counter is incremented back, followed by a "remove"
                        // notification.
                        pMS = m_objMSDataSet.GetMSByMSID(nTmpId);
                        if (pMS != null)
                        {
                            Curset = m_objMSDataSet.GetCurveSettingsByID(nTmpId, m_objMSDataSet.ActiveContainer);
                            if (Curset != null)
                            {
                                m_objMSDataSet.RemoveSeries(pMS, Curset.Name, false, true);
                                m_objMSDataSet.TempMSID++;

                                objArgs = new MSItemsChanged_EventArgs(Curset, "remove");
                                m_objMSDataSet.Notify_MSItemsChanged(this, objArgs);
                            }
                        }
                        else if (szDirection == "Redo")
                        {
                            // Redo of a preview whose series is gone recalculates on page 0 and
                            // removes the undo entry at the index below CurrentUndoKey.
                            tcFunctions.SelectedTabPageIndex = 0;
                            btnCalc_Click(null, null);
                            ValdeFenAPI.GlobalAPI.ValdeFenUndoThread.RemoveUndoActionByIndex(ValdeFenAPI.GlobalAPI.ValdeFenUndoThread.CurrentUndoKey - 1);
                        }
                        else
                        {
                            // Undo with the series already gone only logs a warning.
                            SysMessage objMessage = new SysMessage(ValdeFen.Common.MsgLevel.Warning, ValdeFen.Common.MsgCategory.Application | ValdeFen.Common.MsgCategory.InitDispose, ValdeFen.Common.MsgAccess.LOG, ResMessages.faMSAlreadyRemoved);
                            ValdeFenAPI.GlobalAPI.Notify_Message(this, objMessage);
                        }
                    }
                    break;
                case UndoType.HCC_ApplyMethod:
                    nTmpId = -32768;
                    nTmpId = Int16.Parse(objConfig.Element(XMLNames.ConfigFlagTempID).Value);
                    if (nTmpId != -32768)
                    {
                        pMS = m_objMSDataSet.GetMSByMSID(nTmpId);
                        if (pMS != null)
                        {
                            Curset = m_objMSDataSet.GetCurveSettingsByID(nTmpId, m_objMSDataSet.ActiveContainer);
                            if (Curset != null)
                            {
                                m_objMSDataSet.RemoveSeries(pMS, Curset.Name, false, true);
                                m_objMSDataSet.TempMSID++;
                                objArgs = new MSItemsChanged_EventArgs(Curset, "remove");
                                m_objMSDataSet.Notify_MSItemsChanged(this, objArgs);
                            }
                        }
                        else if (szDirection == "Redo")
                        {
                            // Redo of an apply recalculates on page 1.
                            tcFunctions.SelectedTabPageIndex = 1;
                            btnCalc_Click(null, null);
                        }
                        else
                        {
                            SysMessage objMessage = new SysMessage(ValdeFen.Common.MsgLevel.Warning, ValdeFen.Common.MsgCategory.Application | ValdeFen.Common.MsgCategory.InitDispose, ValdeFen.Common.MsgAccess.LOG, ResMessages.faMSAlreadyRemoved);
                            ValdeFenAPI.GlobalAPI.Notify_Message(this, objMessage);
                        }
                    }
                    break;
                #endregion Validation

                #region QCalculation
                case UndoType.HCC_QCalculation:
                    nTmpId = -32768;
                    nTmpId = Int16.Parse(objConfig.Element(XMLNames.ConfigFlagTempID).Value);
                    if (nTmpId != -32768)
                    {
                        pMS = m_objMSDataSet.GetMSByMSID(nTmpId);
                        if (pMS != null)
                        {
                            Curset = m_objMSDataSet.GetCurveSettingsByID(nTmpId, m_objMSDataSet.ActiveContainer);
                            if (Curset != null)
                            {
                                m_objMSDataSet.RemoveSeries(pMS, Curset.Name, false, true);
                                m_objMSDataSet.TempMSID++;
                                objArgs = new MSItemsChanged_EventArgs(Curset, "remove");
                                m_objMSDataSet.Notify_MSItemsChanged(this, objArgs);
                            }
                        }
                        else if (szDirection == "Redo")
                        {
                            // Redo of a quantity calculation recalculates on page 2.
                            tcFunctions.SelectedTabPageIndex = 2;
                            btnCalc_Click(null, null);
                        }
                        else
                        {
                            SysMessage objMessage = new SysMessage(ValdeFen.Common.MsgLevel.Warning, ValdeFen.Common.MsgCategory.Application | ValdeFen.Common.MsgCategory.InitDispose, ValdeFen.Common.MsgAccess.LOG, ResMessages.faMSAlreadyRemoved);
                            ValdeFenAPI.GlobalAPI.Notify_Message(this, objMessage);
                        }
                    }
                    break;
                #endregion QCalculation
            }
            // Replay is finished, so registration and updates are turned back on.
            m_bForceUpdate = ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration = true;
        }

        private void ddValidationMethod_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // Records a method change only while registration is allowed, the container has curves
            // and the change comes from the user. A null old value is stored as "-".
            if (ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration && m_objMSDataSet != null)
            {
                WCContainer iwContainer = m_objMSDataSet.GetWCContainer(m_objMSDataSet.ActiveContainer);
                if (iwContainer != null && iwContainer.Curves.Count > 0 && m_bForceUpdate)
                {
                    if (e.OldValue == null)
                        RegisterValidationMethodStatus4Undo("-", (string)e.NewValue);
                    else
                        RegisterValidationMethodStatus4Undo((string)e.OldValue, (string)e.NewValue);
                }
            }
        }

        private void ddLevel_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // Same rule as the method dropdown, but this handler does not check
            // IsAllowUndoRegistration.
            if (m_objMSDataSet != null)
            {
                WCContainer iwContainer = m_objMSDataSet.GetWCContainer(m_objMSDataSet.ActiveContainer);
                if (iwContainer != null && iwContainer.Curves.Count > 0 && m_bForceUpdate)
                {
                    if (e.OldValue == null)
                        RegisterHSeriesChange4Undo("-", (string)e.NewValue);
                    else
                        RegisterHSeriesChange4Undo((string)e.OldValue, (string)e.NewValue);
                }
            }
        }

        private void ddVelocity_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (m_objMSDataSet != null)
            {
                WCContainer iwContainer = m_objMSDataSet.GetWCContainer(m_objMSDataSet.ActiveContainer);
                if (iwContainer != null && iwContainer.Curves.Count > 0 && m_bForceUpdate)
                {
                    if (e.OldValue == null)
                        RegisterVSeriesChange4Undo("-", (string)e.NewValue);
                    else
                        RegisterVSeriesChange4Undo((string)e.OldValue, (string)e.NewValue);
                }
            }
        }


        private void GlobalAPI_Event_SelectionDataRangeChanged(object sender, Guid nMSDSID, DateTime objStart, DateTime objStop)
        {
            // Only range changes from other senders for the same workspace apply here.
            // m_bForceUpdate is cleared, so the editor handlers do not send the range back out.
            if (sender != this && m_objMSDataSet != null && m_objMSDataSet.WorkSpace.ID == nMSDSID)
            {
                m_bForceUpdate = false;
                ucStartTime.CurrentTime = objStart;
                ucStopTime.CurrentTime = objStop;
                m_bForceUpdate = true;
            }
        }

        private void ucStartTime_Event_ConfiguredValueChanged(DateTime objValue)
        {
            // User edits are clamped and broadcast; changes made by the code itself are skipped.
            if (m_bForceUpdate)
            {
                if (m_objMSDataSet == null) return;
                WCContainer iwContainer = m_objMSDataSet.GetWCContainer(m_objMSDataSet.ActiveContainer);
                if (iwContainer == null || iwContainer.Curves.Count == 0) return;
                m_bForceUpdate = false;

                // The start stays at least one minute before the stop. For example, with the stop
                // at 10:00, entering 10:05 gives 09:59. Both ends are then limited to the data
                // set's selected range.
                if (ucStartTime.CurrentTime >= ucStopTime.CurrentTime)
                    ucStartTime.CurrentTime = ucStopTime.CurrentTime.AddMinutes(-1);
                if (ucStartTime.CurrentTime < m_objMSDataSet.SelectedStart)
                    ucStartTime.CurrentTime = m_objMSDataSet.SelectedStart;
                if (ucStopTime.CurrentTime > m_objMSDataSet.SelectedStop)
                    ucStopTime.CurrentTime = m_objMSDataSet.SelectedStop;
                // The clamped start is stored in the workspace selection.
                if (m_objMSDataSet != null) m_objMSDataSet.WorkSpace.SelRangeStart = ucStartTime.CurrentTime;
                m_bForceUpdate = true;

                // m_bForceUpdate was just set back to true, so the clamped range is always
                // announced.
                if (m_bForceUpdate) ValdeFenAPI.GlobalAPI.Notify_SelectionDataRangeChanged(this, m_objMSDataSet.WorkSpace.ID, ucStartTime.CurrentTime, ucStopTime.CurrentTime);
            }
        }

        private void ucStopTime_Event_ConfiguredValueChanged(DateTime objValue)
        {
            if (m_bForceUpdate)
            {
                if (m_objMSDataSet == null) return;
                WCContainer iwContainer = m_objMSDataSet.GetWCContainer(m_objMSDataSet.ActiveContainer);
                if (iwContainer == null || iwContainer.Curves.Count == 0) return;
                m_bForceUpdate = false;

                // The stop stays at least one minute after the start. For example, with the start
                // at 10:00, entering 09:30 gives 10:01.
                if (ucStopTime.CurrentTime <= ucStartTime.CurrentTime)
                    ucStopTime.CurrentTime = ucStartTime.CurrentTime.AddMinutes(+1);
                if (ucStartTime.CurrentTime < m_objMSDataSet.SelectedStart)
                    ucStartTime.CurrentTime = m_objMSDataSet.SelectedStart;
                if (ucStopTime.CurrentTime > m_objMSDataSet.SelectedStop)
                    ucStopTime.CurrentTime = m_objMSDataSet.SelectedStop;
                // The clamped stop is stored in the workspace selection before the change is
                // announced.
                if (m_objMSDataSet != null) m_objMSDataSet.WorkSpace.SelRangeStop = ucStopTime.CurrentTime;
                m_bForceUpdate = true;

                if (m_bForceUpdate) ValdeFenAPI.GlobalAPI.Notify_SelectionDataRangeChanged(this, m_objMSDataSet.WorkSpace.ID, ucStartTime.CurrentTime, ucStopTime.CurrentTime);
            }
        }
        #endregion EventHandlers
        /// <summary>
        /// Eigenschaften - m-Datenobjekt.
        /// </summary>
        public MSDataSet MSDataSet
        {
            get
            {
                // The attached data set, or null when detached.
                return this.m_objMSDataSet;
            }
        }

        #region IWorkingComponent member
        void IWorkingComponent.Dispose()
        {
            // Goes through m_Dispose, which runs only once.
            m_Dispose();
        }
        void IWorkingComponent.SetTag(object tag)
        {
            XtraForm frmHost = m_objHost as XtraForm;
            // The tag is stored on the host form.
            frmHost.Tag = tag;
        }
        XElement IWorkingComponent.GetEmptyXMLConfig()
        {
            // This view provides no XML configuration through the interface.
            return null;
        }

        XElement IWorkingComponent.GetCurrentXMLConfig()
        {
            return null;
        }


        MSDataSet IWorkingComponent.WorkspaceDataSet
        {
            get { return m_objMSDataSet; }
        }

        CurveItem IWorkingComponent.CurrentCurve
        {
            get { return m_objCurrentCurve; }
            set { m_objCurrentCurve = value; }
        }

        ZedGraph.ZedGraphControl IWorkingComponent.ZedGraph
        {
            // The view has no graph control of its own.
            get { return null; }
        }

        MSDataSetComponents IWorkingComponent.Type
        {
            get { return m_objType; }
        }
        string IWorkingComponent.ParentText
        {
            get
            {
                // Reads the title of the parent control.
                return Parent.Text;
            }
        }
        string IWorkingComponent.DefaultName
        {
            get
            {
                // A form host gets "workspace name-label", and a dock host the fixed panel text.
                if (m_objHost is XtraForm)
                    return string.Format("{0}-{1}", m_objMSDataSet.WorkSpace.Name, ResWinComponents.laHydraulicCalc);
                return ResWinComponents.dpHydraulicCalc;
            }
        }
        System.Guid IWorkingComponent.ComponentID
        {
            get { return m_nComponentID; }
        }

        Guid IWorkingComponent.ContainerID
        {
            // The view reports no container of its own.
            get { return Guid.Empty; }
        }
        #endregion IWorkingComponent member
        #region IHostControl member
        /// <summary>
        /// Methode for auto close.
        /// </summary>
        /// <param name="result">DialogResult.</param>
        void IHostControl.Close(DialogResult result)
        {
            // Closes the host as m_vClose does for a form or a dock panel.
            m_vClose(result);
        }
        /// <summary>
        /// Methode for save value.
        /// </summary>
        /// <param name="sender">Der Sender des Ereignisses.</param>
        /// <param name="content">Der Content des Ereignisses.</param>
        void IHostControl.Save(Object sender, Object content)
        {
        }
        void IHostControl.RegisterUndoEvent(ValdeFen.Utils.UndoAction.UndoType nType, string szLastValue, string szNewValue, System.Guid nID)
        {
            // Hosted controls report their value changes here, and they are recorded as undo steps
            // under their own id.
            RegisterControlValue4Undo(nType, szLastValue, szNewValue, nID);
        }
        void IHostControl.OnParameterChanged()
        {
        }
        void IHostControl.SendMessage(string szMessage)
        {
        }
        #endregion IHostControl member

    }
}
