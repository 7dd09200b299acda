/*
 * Sets up the main menu form at startup and handles the data events of the global API. The
 * constructor picks the start image for the user's language. The load handler restores user
 * settings, clears unused add-on folders and the cache, and then applies the application-component
 * flags through InitApplicationComponents, which runs again after every tree selection.
 * m_objCurDataSet holds the active measurement-series data set and m_cobjMSDataSetList holds all
 * of them; switching the active set moves the form's event subscriptions to it.
 * objAPI_Event_SaveMS first raises a change-log request, which objDS_Event_DataValuesChanged
 * answers, and then saves each changed series either automatically or through the save dialogs.
 */
#region Usings
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Collections;

using DevExpress.LookAndFeel;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using DevExpress.Skins;
using DevExpress.XtraPrinting;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon.ViewInfo;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;


using LumenWorks.Framework.IO.Csv;

using ValdeFen.Common;
using ValdeFen.Utilities;
using ValdeFen.ApplStructure;
using ValdeFen.WinComponents.Message;
using ValdeFen.Utilities.Geometries;
using System.IO.Compression;
using System.Linq;

#endregion

namespace ValdeFen.WinComponents.BaseMenu
{
    /// <summary>
    /// Class, which provides application components and its data to all in WinComponents used form.
    /// </summary>
    public partial class BaseComp : BaseWorkingComponent, IWorkingComponent
    {
        #region Constructor

        /// <summary>
        /// Constructor, that initializes the component and its components.
        /// </summary>
        public BaseComp()
        {
            // Form skinning is switched on before InitializeComponent, so it is already in effect
            // when the designer-created controls are built.
            DevExpress.Skins.SkinManager.EnableFormSkins();
            DevExpress.Skins.SkinManager.EnableFormSkinsIfNotVista();
            InitializeComponent();

            // Only the exact string "de-DE" selects the German start image; any other value, for
            // example "de-AT", gets the English image.
            if (ValdeFenAPI.GlobalAPI.UserSettings.UserLanguage.ToString() == "de-DE")
            {
                xtraTabbedMdiManager1.BackImage = WinComponents.ResWinComponents.ValdeFen_start_DE;
                // Invalidate asks for a repaint, so the new background image shows on the tabbed
                // MDI area.
                xtraTabbedMdiManager1.Invalidate();
            }                
            else
            {
                xtraTabbedMdiManager1.BackImage = WinComponents.ResWinComponents.ValdeFen_start_EN;
                xtraTabbedMdiManager1.Invalidate();
            }
                
            
            m_objGeoManager = new GeoManager();
            ConfigureComponent();
        }
        #endregion
        #region General Events

        #region Init Components
        /// <summary>
        /// Function to change the configuration of the components
        /// </summary>
        /// <param name="szPage">Determins the page (of the ribbon bar) that should be configured; "All" configures the complete ribbon bar</param>
        public void InitApplicationComponents(string szPage)
        {
            // One try covers the whole method, so an exception stops it silently and leaves the
            // controls set so far. Apart from btnOpenHCalc, every assignment here sets Enabled,
            // Checked or Visible to false. Calling the method again can therefore never turn on a
            // feature that the flags forbid.
            try
            {
                // objCF holds the application-component flags from the app settings. Each
                // GetBitValue call looks a flag up by the name of a Config.ApplComponents member,
                // which ToString() produces.
                ConfigFlags objCF = ValdeFenAPI.GlobalAPI.AppSetting.ApplComponents;

                #region Settings for Page "rbpStart"

                // szPage is compared with ribbon page and popup menu names. "All" runs every
                // section. A name that matches nothing runs no section and reaches only the
                // btnOpenHCalc check at the end.
                if ((szPage == "rbpStart") || (szPage == "All"))
                {

                    #region Campaign group
                    // Wenn Modul Kampagne nicht aktiviert ist --> funktionen ausblenden
                    if (!objCF.GetBitValue((Config.ApplComponents.Cmp).ToString()))
                        rbblCampaign.Enabled = btnNewCA.Enabled = btnDeleteCA.Enabled = false;

                    #endregion

                    #region Fast Graphic group

                    // MSWork also controls btnNewScatterPanel and btnOpenSyncScatter in the
                    // rbpViews and Fast sections. With "All" these buttons are disabled more than
                    // once, with the same result.
                    if (!objCF.GetBitValue((Config.ApplComponents.MSWork).ToString()))
                        btnNewScatterPanel.Enabled = btnEmptyScatter.Enabled = btnOpenSyncScatter.Enabled = false;

                    #endregion
                    #region Data Integration group

                    if (!objCF.GetBitValue((Config.ApplComponents.D2WBas).ToString()))
                    {
                        btnCommD2W.Enabled = false;
                        btnD2WBrowser.Enabled = false;
                        btnD2WConnect.Enabled = false;
                    }

                    if (!objCF.GetBitValue((Config.ApplComponents.Pco).ToString()))
                        btnPCOConnect.Enabled = false;

                    #endregion

                    #region Analysis group
                    if (!objCF.GetBitValue((Config.ApplComponents.PeriodAlignment).ToString()))
                        btnPeriodAlignment.Enabled = false;
                    #endregion
                    #region Reports group

                    if (!objCF.GetBitValue((Config.ApplComponents.ReportBasic).ToString()))
                    {
                        btnPelraToCalc.Enabled = false;
                        btnGeometryManager.Enabled = false;
                    }

                    if (!objCF.GetBitValue((Config.ApplComponents.ExternTools).ToString()))
                        btnEmptyReport.Enabled = false;

                    #endregion
                    #region AddOn group

                    // Without the add-on manager flag the whole rbpAddOns page is hidden, not just
                    // disabled.
                    if (!objCF.GetBitValue((Config.ApplComponents.AddOnMng).ToString()))
                        rbpAddOns.Visible = false;

                    #endregion
                    #region Views (only visibility state)

                    // Chained assignment runs right to left, so Checked is cleared before Enabled.
                    // This overrides the user setting loaded into cbViewDoc in BaseComp_Load,
                    // because that method calls this one afterwards.
                    if (!objCF.GetBitValue((Config.ApplComponents.ReportVisibility).ToString()))
                        cbViewDoc.Enabled = cbViewDoc.Checked = false;

                    if (!objCF.GetBitValue((Config.ApplComponents.ImageVisibility).ToString()))
                        cbViewImages.Enabled = cbViewImages.Checked = false;

                    #endregion
                }
                #endregion
                #region Settings for Page "rbpAddOns"
                if ((szPage == "rbpAddOns") || (szPage == "All"))
                {
                    if (!objCF.GetBitValue((Config.ApplComponents.AddOnMng).ToString()))
                        btnInstallAddOn.Enabled = false;
                    // ClearAddOns runs whenever btnInstallAddOn ends up disabled, whether the flag
                    // just tested did it or an earlier change to the button did.
                    if (!btnInstallAddOn.Enabled)
                        ClearAddOns(null, null);
                }
                #endregion
                #region Settings for Page "rbpViews"
                if ((szPage == "rbpViews") || (szPage == "All"))
                {
                    if (!objCF.GetBitValue((Config.ApplComponents.MSWork).ToString()))
                        btnNewScatterPanel.Enabled = btnOpenSyncScatter.Enabled = false;
                }
                #endregion
                #region Settings for Page "rbpWorkspace"
                if ((szPage == "rbpWorkspace") || (szPage == "All"))
                {
                    if (!objCF.GetBitValue((Config.ApplComponents.WSEdit).ToString()))
                        cbMoveDataPoint.Enabled = false;

                    // The move-data-point toggle is unticked on every call that covers this page,
                    // even when WSEdit allows it. This includes the call made after each tree
                    // selection.
                    cbMoveDataPoint.Checked = false;

                    if (!objCF.GetBitValue((Config.ApplComponents.WSDraw).ToString()))
                        btnAddLabel.Enabled = rbmDrawing.Enabled = false;
                }
                #endregion
                #region Settings for contextmenu "pmGridControls"

                if ((szPage == "pmGridControls") || (szPage == "All"))
                {
                    if (!objCF.GetBitValue((Config.ApplComponents.AllowExcel).ToString()))
                        btnExportToExcel.Enabled = false;

                    if (!objCF.GetBitValue((Config.ApplComponents.AllowCSVForGrids).ToString()))
                        btnExportToCSV.Enabled = false;
                }

                #endregion
                #region Settings for contextmenu "pmProject"
                if ((szPage == "pmProject") || (szPage == "All"))
                {
                    if (!objCF.GetBitValue((Config.ApplComponents.FileExplorer).ToString()))
                        btnOpenFileBrowser.Enabled = false;

                }
                #endregion
                #region Settings for Page "Fast"
                if ((szPage == "Fast") || (szPage == "All"))
                    if (!objCF.GetBitValue((Config.ApplComponents.MSWork).ToString()))
                        btnOpenSyncScatter.Enabled = false;
                #endregion

                // This runs for every szPage value. btnOpenHCalc is enabled only when the
                // configured version differs from the enum's default (zero) value. It is the only
                // control this method can switch back on.
                if (ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenVersion != default(Config.ValdeFenVersion))
                    btnOpenHCalc.Enabled = true;
                else
                    btnOpenHCalc.Enabled = false;
            }
            catch { }
        }

        #endregion
        #region Event Handlers for Base Events of Data (MS, MSDataSet, etc)

        /// <summary>
        /// Moves the form's four subscriptions from the old active data set to the new one.
        /// Detaching first stops the old set from updating this form. If the same set is activated
        /// again, it still ends up with a single subscription. An argument that is not an MSDataSet
        /// becomes null through the as-cast, which only detaches and leaves Save disabled.
        /// </summary>
        private void GlobalAPI_Event_ActiveMSDataSetChanged(object sender, object objMSDataSet)
        {
            try
            {
                MSDataSet objNewMSDS = objMSDataSet as MSDataSet;

                if (m_objCurDataSet != null)
                {
                    m_objCurDataSet.Event_MSItemsChanged -= m_objCurDataSet_Event_MSItemsChanged;
                    m_objCurDataSet.Event_DataValuesChanged -= objDS_Event_DataValuesChanged;
                    m_objCurDataSet.Event_MSDataSetComponentsChanged -= m_Handle_MSDataSetComponentsChanged;
                    m_objCurDataSet.Event_MSDataValueChanged -= m_objCurDataSet_Event_MSDataValueChanged;
                    // btnSave is switched off when detaching and is re-evaluated only if a new set
                    // is attached.
                    btnSave.Enabled = false;
                }
                m_objCurDataSet = objNewMSDS;

                if (m_objCurDataSet != null)
                {
                    m_objCurDataSet.Event_MSItemsChanged += m_objCurDataSet_Event_MSItemsChanged;
                    m_objCurDataSet.Event_DataValuesChanged += objDS_Event_DataValuesChanged;
                    m_objCurDataSet.Event_MSDataSetComponentsChanged += m_Handle_MSDataSetComponentsChanged;
                    m_objCurDataSet.Event_MSDataValueChanged += m_objCurDataSet_Event_MSDataValueChanged;

                    // This is called only after the handlers above are attached, so any
                    // components-changed notification it raises reaches this form for the new set.
                    m_objCurDataSet.Notify_ComponentsChanged(m_objCurDataSet);
                    btnSave.Enabled = m_objCurDataSet.IsAnyDataChanged;
                }
            }
            catch { }
        }

        /// <summary>
        /// The save state is read from m_objCurDataSet, not from sender, so the button follows the
        /// active data set.
        /// </summary>
        private void m_objCurDataSet_Event_MSDataValueChanged(object sender, ChangedDataValues e)
        {
            btnSave.Enabled = m_objCurDataSet.IsAnyDataChanged;
        }

        /// <summary>
        /// Dispatches on the runtime type of sender; the test argument is not used. The first
        /// matching branch wins. A sender of any other type, or an XElement without a Geometry
        /// child, only leads to the flags being applied again at the end.
        /// </summary>
        private void GlobalAPI_Event_SelectedTreeItemChanged(object sender, string test)
        {
            try
            {
                if (sender is ApplStructure.Project)
                {
                    vProjectSelected();
                }
                else if (sender is Campaign)
                {
                    vCASelected();
                }
                else if (sender is MeasurementPoint)
                {
                    vMPSelected();
                }
                else if (sender is MeasurementSeries)
                {
                    string szName = string.Empty;
                    MeasurementSeries objMS = sender as MeasurementSeries;
                    vMSSelected();
                    if (m_objCurDataSet != null)
                    {
                        // Looks up the grid column name of the selected series in the active
                        // container. If none is found (empty string), the active-series combo
                        // keeps its previous value.
                        szName = m_objCurDataSet.GetColumnNameByMSID(objMS.ID, m_objCurDataSet.ActiveContainer);
                        if (szName != string.Empty)
                        {
                            rbbeActiveMS.EditValue = szName;
                        }
                    }
                }
                else if (sender is NodeItem)
                {
                    NodeItem objNode = sender as NodeItem;
                    vMPExtendedSelected(sender as NodeItem);
                    // Every NodeItem goes through vMPExtendedSelected. Nodes of type IS also run
                    // vISSelected afterwards.
                    if (objNode.Type == Config.NodeType.IS) vISSelected();
                }
                else if ((sender is XElement) && (((XElement)sender).Element("Geometry") != null))
                {
                    vGeoConfigSelected();
                }
                // The flags are applied again for the currently selected ribbon page after the
                // selection updates. Any control they disable on that page therefore stays
                // disabled, whatever those updates changed.
                InitApplicationComponents(rbBaseMenu.SelectedPage.Name);
            }
            catch { }
        }

        /// <summary>
        /// Answers the change-log request that objAPI_Event_SaveMS raises. It writes the comment
        /// and the decision back into the event args, and the raiser reads them after
        /// Notify_DataValuesChanged returns. Other operations are ignored.
        /// </summary>
        void objDS_Event_DataValuesChanged(object sender, DataValuesChanged_EventArgs e)
        {
            try
            {
                if (e.Operation == Config.EventOperation.MSGetChangeLogComment)
                {
                    string szLabelFormified = "";
                    string szPopUpMsg;
                    // OK and EDIT are always offered. CANCEL is added only when the caller allows
                    // the save to be aborted.
                    Instructions btnToShow = Instructions.OK | Instructions.EDIT;

                    szLabelFormified = string.Format("{0}", ResWinComponents.laChangeLog);

                    if (e.AllowCancel) btnToShow |= Instructions.CANCEL;

                    if (ValdeFenAPI.GlobalAPI.AppSetting.ApplComponents.GetBitValue((Config.ApplComponents.ChangelogComment).ToString()))
                    {
                        // A dialog result of OK continues saving, with the entered text as the
                        // comment. Any other result, including CANCEL, sets MSStopSaving.
                        if (PopUpMessageComp.ShowDialog(szLabelFormified, ResWinComponents.laComment, "", btnToShow, out szPopUpMsg) == Instructions.OK)
                        {
                            e.Comment = szPopUpMsg;
                            e.Operation = Config.EventOperation.MSContinueSaving;
                        }
                        else
                            e.Operation = Config.EventOperation.MSStopSaving;
                    }
                    else
                    {
                        // With change-log comments switched off, saving continues without a prompt
                        // and with an empty comment.
                        e.Comment = string.Empty;
                        e.Operation = Config.EventOperation.MSContinueSaving;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Keeps curve names in step when the unit of a measurement series changes. For every data
        /// set that contains the series, it finds the curve with the same ID in that set's active
        /// container. The name is rebuilt by GetCorrectColumnName only when the display unit
        /// actually changed; otherwise the current name is kept. The drop-down is then rebuilt for
        /// m_objCurDataSet, which need not be the set being processed.
        /// </summary>
        private void objAPI_Event_UnitChanged(object sender, int nMSID, NUnit objLastUnit, NUnit objCurUnit)
        {

            try
            {
                foreach (MSDataSet objDS in m_cobjMSDataSetList)
                {
                    if (objDS.GetMSByMSID((short)nMSID) != null)
                    {
                        WCContainer objWCC = objDS.GetWCContainer(objDS.ActiveContainer);
                        if (objWCC != null)
                        {
                            CurveSettings objCurve = objWCC.GetCurveByID((short)nMSID);
                            if (objCurve != null)
                            {
                                // activeProject is dereferenced here, so without an active project
                                // the handler ends in the empty catch.
                                string szProjName = ValdeFenAPI.GlobalAPI.activeProject.ProjectName;

                                MeasurementSeries objLinkedMS =
                                    ValdeFenAPI.GlobalAPI.GetMSByID((short)nMSID, szProjName);

                                string szNewName = objCurve.Name;

                                if (objLastUnit.DisplayUnit != objCurUnit.DisplayUnit)
                                    szNewName = objDS.GetCorrectColumnName(objLinkedMS);

                                objCurve.Name = szNewName;

                                AddMS2DropDown(m_objCurDataSet, false);
                                rbbeActiveMS.EditValue = szNewName;

                                // The Reload notification goes to objDS, the set that holds the
                                // series, with this form as sender.
                                MSItemsChanged_EventArgs e = new MSItemsChanged_EventArgs(null, "Reload", null);
                                objDS.Notify_MSItemsChanged(this, e);
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Asks for a new name and replaces the already stored measurement series by a changed copy.
        /// </summary>
        private void m_vSaveAsMSDialog(MeasurementSeries objMS, MSDataSet objDS)
        {
            try
            {
                // The prompt uses laSaveMSAs by default and switches to laCopyAsChangedMS when the
                // AlreadyStored bit is set for this workspace. The proposed name is the old name,
                // an underscore and the localized suffix: a series named Flow is offered as
                // "Flow_" followed by laCopyAsChangedNameAdding.
                string szLabelFormified = string.Format(ResWinComponents.laSaveMSAs, objMS.Name);
                string szPopUpMsg = string.Format("{0}_{1}", objMS.Name, ResWinComponents.laCopyAsChangedNameAdding);
                string szInputMessage = "";

                if ((objMS.GetChangeStatus(objDS.WorkSpace.ID) & Config.ItemChangeStatus.AlreadyStored) != 0)
                    szLabelFormified = string.Format(ResWinComponents.laCopyAsChangedMS, objMS.Name);

                Instructions ret = PopUpMessageComp.ShowDialog(szLabelFormified, ResWinComponents.laSaveMSAsEdit,
                szPopUpMsg, Instructions.CANCEL | Instructions.OK | Instructions.EDIT, out szInputMessage);

                string szName = string.Empty;
                if (ret == Instructions.OK)
                {
                    // The entered name is trimmed. The copy then replaces the series in the set,
                    // the recorded changes for the old ID are dropped, and the temporary working
                    // copy is removed, all before listeners are told to reload.
                    szName = szInputMessage.Trim();
                    if (objDS != null)
                    {
                        objDS.vReplaceMSByCopy(objMS, szName);
                        objDS.vRemoveAllChangesOfMSId(objMS.ID);
                        objMS.vRemoveTempMS(objDS.ActiveContainer);

                        MSItemsChanged_EventArgs e = new MSItemsChanged_EventArgs(null, "Reload");
                        objDS.Notify_MSItemsChanged(this, e);
                    }
                }
                else
                {
                    Config.ItemChangeStatus bytCh = objMS.GetChangeStatus(objDS.WorkSpace.ID);
                    SysMessage objSysMsg = new SysMessage(MsgLevel.Warning,
                        MsgCategory.WinFormUserInterface,
                        MsgAccess.WindowPop,
                        ResMessages.inWSNotSaved);
                    throw new ErrorException(objSysMsg);
                }
            }
            catch { }
        }

        private void m_vSaveMSDialog(MeasurementSeries objMS, MSDataSet objDS)
        {
            // Save dialog that objAPI_Event_SaveMS uses. It proposes the current name. If the
            // trimmed answer equals that name, the series is saved in place; otherwise a renamed
            // copy replaces it. For example, "Flow " for a series named Flow trims to "Flow" and
            // saves in place, while "Flow2" creates a copy. Cancelling raises an ErrorException
            // carrying the inWSNotSaved warning, and the ErrorException clause rethrows it to the
            // caller. Any other exception is swallowed.
            try
            {
                string szLabelFormified = string.Format(ResWinComponents.laSaveMSAs, objMS.Name);
                string szInputMessage = "";

                Instructions ret = PopUpMessageComp.ShowDialog(szLabelFormified, ResWinComponents.laSaveMSAsEdit,
                objMS.Name, Instructions.CANCEL | Instructions.OK | Instructions.EDIT, out szInputMessage);

                string szName = string.Empty;
                if (ret == Instructions.OK)
                {
                    szName = szInputMessage.Trim();
                    if (objDS != null)
                    {
                        if (szName != objMS.Name)
                        {
                            objDS.vReplaceMSByCopy(objMS, szName);
                            objDS.vRemoveAllChangesOfMSId(objMS.ID);
                            objMS.vRemoveTempMS(objDS.WorkSpace.ID);

                            MSItemsChanged_EventArgs e = new MSItemsChanged_EventArgs(null, "Reload");
                            objDS.Notify_MSItemsChanged(this, e);
                        }
                        else
                        {
                            // The series is saved first, and only then are its recorded changes
                            // cleared from the data set.
                            objMS.vSave(objDS.WorkSpace.ID);
                            objDS.vRemoveAllChangesOfMSId(objMS.ID);
                        }
                    }
                }
                else
                {
                    Config.ItemChangeStatus bytCh = objMS.GetChangeStatus(objDS.WorkSpace.ID);
                    SysMessage objSysMsg = new SysMessage(MsgLevel.Warning,
                        MsgCategory.WinFormUserInterface,
                        MsgAccess.WindowPop,
                        ResMessages.inWSNotSaved);
                    throw new ErrorException(objSysMsg);
                }
            }
            catch (ErrorException) { throw; }
            catch { }
        }

        /// <summary>
        /// Event handler of API event saving all changed ms into db
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="MSDataSet"></param>
        /// <param name="allowCancel"></param>
        /// <returns></returns>
        private bool objAPI_Event_SaveMS(object sender, object MSDataSet, bool allowCancel)
        {
            // Returns false for a null or disposed data set, and for any exception that escapes
            // the inner handling. It returns true once all phases have run: the change-log
            // comment, saving the changed series, handling the remaining changed curves of the
            // active container, and writing the workspace configuration.
            try
            {
                ValdeFenAPI objGlobalAPI = ValdeFenAPI.GlobalAPI;

                MSDataSet objCurrentDS = MSDataSet as MSDataSet;
                if ((objCurrentDS == null) || (objCurrentDS.IsDisposed)) return false;

                try
                {
                    List<int> lstMSIDs = objCurrentDS.GetListOfChangedMS();

                    // The change-log request is raised only when series have changed. The args
                    // carry the set's ChangedValues and the caller's allowCancel, and
                    // objDS_Event_DataValuesChanged answers them on the current data set.
                    if (lstMSIDs.Count > 0)
                    {
                        DataValuesChanged_EventArgs objValuesChangedEvent =
                            new DataValuesChanged_EventArgs(objCurrentDS.ChangedValues);
                        objValuesChangedEvent.Operation = Config.EventOperation.MSGetChangeLogComment;
                        objValuesChangedEvent.AllowCancel = allowCancel;

                        objCurrentDS.Notify_DataValuesChanged(this, objValuesChangedEvent);

                        // On MSContinueSaving, each changed series gets its change log updated
                        // with the first distinct log ID recorded for it. Series with no entries
                        // in Changes are skipped. For example, log IDs 7, 7 and 9 for one series
                        // give the distinct sequence 7, 9, so 7 is used.
                        if (objValuesChangedEvent.Operation == Config.EventOperation.MSContinueSaving)
                        {
                            foreach (short nMSID in lstMSIDs)
                            {
                                MeasurementSeries objMS = objCurrentDS.GetMSByMSID(nMSID);

                                if (objMS != null)
                                {
                                    List<ChangedDataValues> lstTemp = objValuesChangedEvent.Changes;
                                    IEnumerable<int> lstLogIDs = (from cv in lstTemp where cv.MSID == nMSID select cv.LogId).Distinct();
                                    if (lstLogIDs.Count() > 0)
                                        objMS.UpdateChangeLog(objCurrentDS.WorkSpace.ID, -2, lstLogIDs.First());
                                }
                            }
                        }
                    }

                    List<int> lstSavedMSIDs = new List<int>();
                    // Each distinct changed ID is handled once. lstSavedMSIDs records the series
                    // handled here, so the curve pass below skips them.
                    foreach (short nMSID in lstMSIDs.Distinct())
                    {
                        try
                        {
                            MeasurementSeries objMS = objCurrentDS.GetMSByMSID(nMSID);
                            Config.ItemChangeStatus bytCh = Config.ItemChangeStatus.NotChanged;
                            if (objMS != null)
                            {
                                bytCh = objMS.GetChangeStatus(objCurrentDS.WorkSpace.ID);
                                // A series that is already stored (AlreadyStored or FinalStored)
                                // always goes through the save-as dialog. On OK that dialog
                                // replaces it with a copy instead of saving over it.
                                if ((bytCh & (Config.ItemChangeStatus.AlreadyStored | Config.ItemChangeStatus.FinalStored)) != 0)
                                {
                                    m_vSaveAsMSDialog(objMS, objCurrentDS);
                                }
                                else if (objGlobalAPI.UserSettings.AllowAutoSaveOnMSUpdate &&
                                    ((bytCh & (Config.ItemChangeStatus.FinalStored | Config.ItemChangeStatus.AlreadyStored)) == 0))
                                {
                                    objMS.vSave(objCurrentDS.WorkSpace.ID);
                                    objMS.vUnloadData(objCurrentDS.WorkSpace.ID);
                                }
                                else
                                {
                                    // If the user cancels, m_vSaveMSDialog throws. vUnloadData and
                                    // the bookkeeping below are then skipped for that series, the
                                    // catch posts the warning through Notify_Message, and the loop
                                    // moves on to the next ID.
                                    m_vSaveMSDialog(objMS, objCurrentDS);
                                    objMS.vUnloadData(objCurrentDS.WorkSpace.ID);
                                }
                                if (!lstSavedMSIDs.Contains(objMS.ID))
                                    lstSavedMSIDs.Add(objMS.ID);
                            }
                        }
                        catch (ErrorException objErrorException)
                        {
                            objGlobalAPI.Notify_Message(this, objErrorException.SysMessage);
                        }
                    }

                    // Second pass over every curve in the active container. Each curve's series is
                    // resolved to its temporary object for this workspace. Only series not saved
                    // above that have a temporary copy or a negative ID are handled.
                    foreach (CurveSettings objCurve in objCurrentDS.GetWCContainer(objCurrentDS.ActiveContainer).Curves)
                    {
                        try
                        {
                            MeasurementSeries objMS = objCurve.LinkedMS;
                            objMS = objMS.GetTempByID(objCurrentDS.WorkSpace.ID);
                            if (!lstSavedMSIDs.Contains(objMS.ID))
                            {
                                //unload all changed meassurement series
                                if (objMS.HasTemp4MSDataSet(objCurrentDS.WorkSpace.ID) || (int)objMS.ID < 0)
                                {
                                    Config.ItemChangeStatus bytCh = objMS.GetChangeStatus(objCurrentDS.WorkSpace.ID);
                                    // Unchanged series are only unloaded. Auto-save applies when
                                    // it is allowed and neither stored bit is set. Otherwise a
                                    // series not yet FinalStored gets the save dialog, and a
                                    // FinalStored one is left unsaved.
                                    if (bytCh != Config.ItemChangeStatus.NotChanged)
                                    {
                                        if (objGlobalAPI.UserSettings.AllowAutoSaveOnMSUpdate &&
                                            ((bytCh & (Config.ItemChangeStatus.FinalStored | Config.ItemChangeStatus.AlreadyStored)) == 0))
                                        {
                                            objMS.vSave(objCurrentDS.WorkSpace.ID);
                                        }
                                        else if ((bytCh & Config.ItemChangeStatus.FinalStored) == 0)
                                        {
                                            m_vSaveMSDialog(objMS, objCurrentDS);
                                        }
                                    }
                                    // Unloading goes through the curve's LinkedMS, not through the
                                    // temporary object resolved above. It is skipped only when a
                                    // save dialog was cancelled, because the resulting
                                    // ErrorException jumps to the catch.
                                    objCurve.LinkedMS.vUnloadData(objCurrentDS.WorkSpace.ID);
                                }
                            }
                        }
                        catch (ErrorException objErrorException)
                        {
                            objGlobalAPI.Notify_Message(this, objErrorException.SysMessage);
                        }
                    }
                    // The workspace configuration is written after both passes, so it holds
                    // whatever state those passes leave behind.
                    objCurrentDS.WorkSpace.vWrite(objCurrentDS.WorkSpace.ConfigAsXML());
                }
                catch (ErrorException objEx)
                {
                    // An ErrorException that no per-series catch handles is rethrown here and
                    // caught by the outer catch. The method then returns false and leaves btnSave
                    // unchanged.
                    throw objEx;
                }

                btnSave.Enabled = objCurrentDS.IsAnyDataChanged;
                return true;
            }
            catch { return false; }
        }
        #endregion


        #region Handle DataSet Events
        /// <summary>
        /// Adds a data set to the list only once, ignoring duplicates. It is then announced as the
        /// active set through the global API, even if it was already in the list.
        /// </summary>
        private void GlobalAPI_Event_AddMSDataSet2BaseCollection(object sender, object objMSDataSet)
        {
            try
            {
                MSDataSet objNewDataSet = objMSDataSet as MSDataSet;
                if (objNewDataSet != null)
                {
                    if (!m_cobjMSDataSetList.Contains(objNewDataSet))
                        m_cobjMSDataSetList.Add(objNewDataSet);
                    ValdeFenAPI.GlobalAPI.Notify_ActiveMSDataSetChanged(this, objNewDataSet);
                }
            }
            catch { }
        }

        /// <summary>
        /// Answers a request for all open data sets by filling the args with the form's data set
        /// list.
        /// </summary>
        private void GlobalAPI_Event_GetCurrentMSDataSets(object sender, MSGetDataSets_EventArgs e)
        {
            e.AllDataSets = m_cobjMSDataSetList;
        }

        /// <summary>
        /// Hosts the MSSelection frame in a new modal XtraForm whose client area matches the
        /// frame's size. The frame receives the event args and the data set list, and both the
        /// frame and the form are disposed after the dialog closes.
        /// </summary>
        private void GlobalAPI_Event_StartMSSelectionDialog(object sender, StartMSSelection_EventArgs e)
        {
            try
            {
                XtraForm objForm = new XtraForm();
                objForm.Text = ResWinComponents.laMSSelection;
                objForm.Icon = GetApplicationIcon();
                MSSelection objFrame = new MSSelection(objForm, e, m_cobjMSDataSetList);
                objForm.ClientSize = new Size(objFrame.Size.Width, objFrame.Size.Height);
                objForm.Controls.Add(objFrame);
                objForm.StartPosition = FormStartPosition.CenterScreen;
                objForm.ShowDialog();

                objFrame.Dispose();
                objForm.Dispose();
            }
            catch { }
        }
        #endregion

        #endregion

        #region Object fields


        private bool m_ShowCloseDialog = true;
        private bool m_bDummyUndo = true;
        private bool m_bISSelectedMSChangedEvent = true;
        private bool m_bForceUpdate = true;

        #endregion

        #region Base Form Events
        /// <summary>
        /// Method being executed during the load event of the form
        /// </summary>
        /// <param name="sender">Calling object</param>
        /// <param name="e">Event Argument</param>
        public void BaseComp_Load(object sender, EventArgs e)
        {
            // One try covers the whole load. An exception in any step skips every later step,
            // including the add-on and cache cleanup and the final application of the flags.
            try
            {
                ValdeFenAPI objNAPI = ValdeFenAPI.GlobalAPI;

                // Every skin name the skin manager knows is collected into m_cszSkins before the
                // user's skin is applied.
                foreach (SkinContainer objSkin in SkinManager.Default.Skins)
                    m_cszSkins.Add(objSkin.SkinName);

                BaseCompLookAndFeel.LookAndFeel.SkinName = objNAPI.UserSettings.LookAndFeel;
                // On first start, the click handler of btnAddCompProjTree is called directly with
                // null arguments.
                if (objNAPI.FirstStart)
                    btnAddCompProjTree_ItemClick(null, null);

                // The recent-project list draws its labels in pcAppMenuFileLabels using the first
                // two images of imageCollection3. Its LabelClicked event goes to
                // OnOpenRecentProject_ItemClicked, and the list is filled from the saved project
                // list in stored order.
                m_RecentProjects = new MRUArrayList(pcAppMenuFileLabels,
                    imageCollection3.Images[0],
                    imageCollection3.Images[1]);

                m_RecentProjects.LabelClicked += OnOpenRecentProject_ItemClicked;

                foreach (string szProj in ValdeFenAPI.GlobalAPI.UserSettings.ProjectList)
                {
                    AddToMostRecentProjects(szProj);
                };

                // The panels are restored, and all selection-dependent button groups stay hidden
                // until a tree item is selected. The project-dependent import and export buttons
                // start disabled.
                btnRestorePanels_ItemClick(this, null);
                vShowMPButtons(false);
                vShowCAButtons(false);
                vShowMSButtons(false);
                vShowCurveButtons(false);
                vShowAreaButtons(false);
                vShowLabelButtons(false);
                vShowStatistic(false);
                vShowNavigationButtons(false);
                vShowDataSetButtons(false);

                btnChangeActiveProject.Enabled = false;
                btnImportCSV.Enabled = false;
                btnGlobalImport.Enabled = false;
                btnExportData.Enabled = false;

                // The view toggles start from the user settings. For the documents and images
                // views, InitApplicationComponents at the end of this method may untick them again
                // if their flags are off.
                cbViewDoc.Checked = objNAPI.UserSettings.ShowReportsContainer;
                cbViewImages.Checked = objNAPI.UserSettings.ShowImageContainer;
                cbViewRaw.Checked = objNAPI.UserSettings.ShowRawContainer;
                cbViewFinal.Checked = objNAPI.UserSettings.ShowFinalContainer;
                cbViewWorking.Checked = objNAPI.UserSettings.ShowWorkingContainer;

                AddMarker2DropDown();

                AddLineWidth2DropDown();
                btnGraphicGrid.Caption = WinComponents.ResWinComponents.btnGridOn;

                AddDurationTimes();
                // The time-range fields start at TimeSpan.Zero and DateTime.MinValue. The previous
                // and next range buttons are disabled further down.
                rbbeStartTime.EditValue = TimeSpan.Zero;
                rbbeStartDate.EditValue = DateTime.MinValue;
                rbbeStopTime.EditValue = TimeSpan.Zero;
                rbbeStopDate.EditValue = DateTime.MinValue;

                btnSwitchStatisticView.Caption = WinComponents.ResWinComponents.laCard2Table;
                // The Tag holds the name of the Table view as a string, next to the caption
                // laCard2Table.
                btnSwitchStatisticView.Tag = Config.StatisticViews.Table.ToString();

                btnFindReplace.Enabled = false;
                btnSave.Enabled = false;

                InitTabbedMDI(objNAPI.UserSettings.MDITabbed);

                // Each registered add-on contributes the directory of its assembly path. Every
                // subdirectory of the add-on folder that matches none of these exactly is deleted
                // recursively, while plain files there are left alone. For example, an assembly in
                // folder Foo keeps Foo, and a folder Old with no registered assembly is removed.
                // The comparison is a plain string ==, so a registered folder written with
                // different case counts as unregistered.
                ArrayList lstAddOns = new ArrayList();
                DataTable myAddOns = objNAPI.LoadAddOns();

                foreach (DataRow addon in myAddOns.Rows)
                {
                    string szAddonName = addon["colAssembly"].ToString();
                    string szDirectory = new FileInfo(szAddonName).DirectoryName;
                    lstAddOns.Add(szDirectory);
                }

                string szPath = objNAPI.AppSetting.AppPath + Config.AppAddOnPath;
                if (Directory.Exists(szPath))
                {
                    string[] szEntries = Directory.GetFileSystemEntries(szPath);
                    foreach (string szEntry in szEntries)
                    {
                        bool bDelete = true;
                        if (Directory.Exists(szEntry))
                        {
                            foreach (string szAddOn in lstAddOns)
                            {
                                if (szEntry == szAddOn)
                                {
                                    bDelete = false;
                                    break;
                                }

                            }
                            if (bDelete)
                                FileSystem.deleteDirectory(szEntry, true);
                        }
                    }
                }


                // Everything under the cache folder is removed: directories recursively, and files
                // after their attributes are reset to Normal, because File.Delete refuses
                // read-only files.
                szPath = objNAPI.AppSetting.AppPath + Config.AppCache;
                if (Directory.Exists(szPath))
                {
                    string[] szEntries = Directory.GetFileSystemEntries(szPath);
                    foreach (string szEntry in szEntries)
                    {
                        if (Directory.Exists(szEntry))
                            FileSystem.deleteDirectory(szEntry, true);
                        else
                        {
                            File.SetAttributes(szEntry, FileAttributes.Normal);
                            File.Delete(szEntry);
                        }
                    }
                }

                btnNextTimeRange.Enabled = false;
                btnPrevTimeRange.Enabled = false;

                // The Start page is selected first, so the flags are applied to it by name.
                // Running this last lets the flags override the defaults and user settings set
                // above.
                rbBaseMenu.SelectedPage = rbpStart;
                InitApplicationComponents(rbBaseMenu.SelectedPage.Name);
                // The same saved project list also fills the repRecentProjects items, alongside
                // the recent-project labels built earlier.
                foreach (string szRecentPath in ValdeFenAPI.GlobalAPI.UserSettings.ProjectList)
                {
                    repRecentProjects.Items.Add(szRecentPath);
                }
            }   
            catch { }
        }

        #endregion
    }
}
