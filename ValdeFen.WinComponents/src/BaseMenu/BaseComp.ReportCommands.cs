/*
 * Wires the program's ribbon menu to the current measurement dataset held in m_objCurDataSet. It
 * turns undo change logs back into series flags and the Save button state, and paints the menu
 * bar's rotated caption. It keeps the sync-view buttons and time editors in step with dataset and
 * API events. It also opens single-instance floating report panels and modal tool dialogs. Most
 * handlers wrap their work in a catch-all block, so a failure ends the handler silently rather
 * than reaching the ribbon. Several paths reach the dock manager and Save button through the
 * static Menu instance instead of this.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Data;
using System.Collections;
using ValdeFen.Common;
using static ValdeFen.Common.Config;
using ValdeFen.ApplStructure;
using static ValdeFen.ApplStructure.ValdeFenAPI;
using ValdeFen.Utils.UndoAction;
using ValdeFen.Utilities;
using ValdeFen.Utilities.Geometries;
using ValdeFen.WinComponents.MSPeriodAlignment;
using ValdeFen.WinComponents.Calculation;
using ValdeFen.WinComponents.WorkCompStatistic;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

#region NameSpace WinComponents.MenuComp

namespace ValdeFen.WinComponents.BaseMenu
{
    #region class BaseComp
    /// <summary>
    /// Enthält das Bedienungsmenu des Programmes
    /// </summary>
    public partial class BaseComp : BaseWorkingComponent, IWorkingComponent
    {
        #region Changes for Save/Undo-Redo Functionality

            /// <summary>
            /// Setzt die Rückgängig-Aktionen in den Status des Speicherknopfs um
            /// </summary>
            /// <param name="objUndoAction">die zu betrachtenden Rückgängig- aktionen</param>
            public void SetStatusSaveButton4Undo(UndoAction objUndoAction)
            {
                // Any exception from a missing column, a failed cast or an unknown MSID is
                // swallowed, so the Save button simply keeps its previous state.
                try
                {
                    //change list exists and rows were saved
                    if (objUndoAction != null && objUndoAction.ChangeLog != null && objUndoAction.ChangeLog.Rows.Count > 0)
                    {
                        //fix temp measurements and datachange status according to the changes of this undo action
                        DataRow        objChange;
                        // Each change-log row is expected to carry the columns MSID (Int16),
                        // HasTemp, DataChanged and ConfigChanged, which record a series' state at
                        // the point the undo action was taken.
                        MeasurementSeries objMeas;
                        // Rows are applied in log order. If one MSID appears in several rows, the
                        // last row's flags win.
                        for (Int32 i = 0; i < objUndoAction.ChangeLog.Rows.Count; ++i)
                        {
                            objChange   = objUndoAction.ChangeLog.Rows[i];
                            // The cast to Int16 must match the stored column type exactly, because
                            // unboxing to a different integer type throws.
                            objMeas     = m_objCurDataSet.GetMSByMSID((Int16)objChange["MSID"]);
                            
                            //remove temp file?
                            if (objMeas.HasTemp4MSDataSet(m_objCurDataSet.WorkSpace.ID) && !(Boolean)objChange["HasTemp"])
                            {
                                // The series has a temporary copy for this workspace now, but had
                                // none when the action was recorded. The temp copy is dropped and
                                // every recorded change of that series is cleared, so the series
                                // returns to its saved state.
                                objMeas.vRemoveTempMS(m_objCurDataSet.WorkSpace.ID);
                                m_objCurDataSet.vRemoveAllChangesOfMSId((Int16)objChange["MSID"]);
                            }
                            //data changed changed?
                            objMeas.DataChanged   = (Boolean)objChange["DataChanged"];
                            // Both flags are restored whether or not a temp copy was removed, so
                            // the later IsAnyDataChanged check sees the logged state.
                            objMeas.ConfigChanged = (Boolean)objChange["ConfigChanged"];   
                        }

                        // Evaluated only after every row is applied, so the button reflects the
                        // combined state of all series. Going through the static Menu means it
                        // updates whichever instance was registered there.
                        Menu.btnSave.Enabled = m_objCurDataSet.IsAnyDataChanged;
                    }
                }
                catch {}
            }
        
        #endregion
            /// <summary>
            /// Dreht den Text für den Rahmen nach rechts
            /// </summary>
            /// <param name="g">Graphics Objekt</param>
            /// <param name="r">der Umrandungsrahmen</param>
            /// <returns>Rahmen, welcher der Drehung entspricht</returns>
            private Rectangle CaptionTransform( Graphics g, Rectangle r )
            {
                // The rotation stays on the Graphics object after this method returns. The caller
                // has to call ResetTransform once drawing is done.
                g.RotateTransform( -90 );
                // Under a -90° rotation, logical X runs along the bar's height, so X is shifted
                // into the negative range. Example: bounds X=0, H=200 gives X = 0 - (200 - 5) =
                // -195, Width = 200, and the text then runs upward along the bar.
                r.X -= r.Height - 5;
                // Width takes the old height so the text box spans the full length of the vertical
                // bar. Rectangle is a struct, so the caller's bounds are not altered.
                r.Width = r.Height;
                return r;
            }

            /// <summary>
            /// Setzt den Hintergrund des Menüs
            /// </summary>
            /// <param name="sender">Aufrufer</param>
            /// <param name="e">ValdeFen-Bezeichnung als Hintergrund (um 90° gedreht)</param>
            private void item_PaintMenuBar(object sender, BarCustomDrawEventArgs e)
            {
                // The rectangle is inflated by one pixel on each side for the brush only, so the
                // gradient ends fall just outside the filled area.
                Rectangle  r = e.Bounds;
                r.Inflate( 1, 1 );

                // An angle of -90 orients the gradient vertically between dark blue and white. The
                // fill itself uses the uninflated bounds.
                System.Drawing.Drawing2D.LinearGradientBrush  br = new System.Drawing.Drawing2D.LinearGradientBrush( r, Color.DarkBlue, Color.White, -90 );
                e.Graphics.FillRectangle( br, e.Bounds );

                // Rotates the Graphics and gets the rectangle in rotated coordinates; see
                // CaptionTransform.
                r = CaptionTransform(e.Graphics, e.Bounds);
                Font font = new Font("Arial", 11, FontStyle.Bold);
                String szText = "ValdeFen";
                // Drawing the text in black first and again in white shifted up-left by one pixel
                // gives the caption a drop-shadow look.
                e.Graphics.DrawString( szText, font, Brushes.Black, r );
                r.X -= 1;
                r.Y -= 1;
                e.Graphics.DrawString( szText, font, Brushes.White, r );
                
                // Undoes the rotation left by CaptionTransform, so later drawing on the same
                // Graphics is not rotated.
                e.Graphics.ResetTransform();
                // Marks the bar as drawn so the default painting is skipped.
                e.Handled = true;
            }
            
        #region Eventhandler for Dataset

            /// <summary>
            /// Regelt, welche Komponenten aktiv sind, sobald ein Datensatz initialisiert wird
            /// </summary>
            /// <param name="objDataSet">der Datensatz</param>
            void m_Handle_MSDataSetComponentsChanged( Object objDataSet )
            {
                // Any exception, for example a null WorkSpace or container, is swallowed and
                // leaves the buttons as they were.
                try
                {
                    // The handler accepts any object; anything that is not an MSDataSet is
                    // ignored.
                    MSDataSet  objDS = objDataSet as MSDataSet;
                    if( objDS != null )
                    {
                        // With no measurement series loaded, none of the synchronized views can be
                        // opened, so all open-sync buttons are disabled.
                        if( objDS.MSCollection == null || objDS.MSCollection.Count == 0 )
                        {
                            btnOpenSyncCalc.Enabled = btnOpenSyncGraph.Enabled = btnOpenSyncTable.Enabled
                                = btnOpenSyncScatter.Enabled = btnOpenSyncStatistic.Enabled = 
                                btnOpenSyncScatter.Enabled = false;
                        }
                        else
                        {
                            // The buttons are re-enabled only when the workspace has components.
                            // With zero components, their previous states are kept before the loop
                            // below.
                            if( objDS.WorkSpace.NumComponents > 0 )
                            {
                                // Every button is enabled first, and the loop then disables those
                                // whose view already exists in the active container.
                                btnOpenSyncCalc.Enabled = btnOpenSyncGraph.Enabled = btnOpenSyncTable.Enabled
                                    = btnOpenSyncStatistic.Enabled = btnOpenSyncScatter.Enabled = true;

                                //init workspace components
                                InitApplicationComponents( "Fast" );
                            }

                            // Each view type can exist once per active container. A button is
                            // disabled as soon as a component of its type is found, so duplicates
                            // change nothing.
                            foreach( WorkspaceComponent  objWC in objDS.GetWCContainer( objDS.ActiveContainer ).Components )
                                switch( objWC.Type )
                                {
                                    case MSDataSetComponents.Grafik:
                                        btnOpenSyncGraph.Enabled = false;
                                        break;
                                    case MSDataSetComponents.MTabular:
                                        btnOpenSyncTable.Enabled = false;
                                        break;
                                    case MSDataSetComponents.Scatter:
                                        btnOpenSyncScatter.Enabled = false;
                                        break;
                                    case MSDataSetComponents.Statistik:
                                        btnOpenSyncStatistic.Enabled = false;
                                        break;
                                    case MSDataSetComponents.Calculation:
                                        btnOpenSyncCalc.Enabled = false;
                                        break;
                                }
                        }
                    }

                }
                catch {}
            }

            /// <summary>
            /// Aktiviert die Komponenten in der rechten Iconleiste je nach Auswahl
            /// </summary>
            /// <param name="sender">Aufrufer</param>
            /// <param name="e">Event Argumente</param>
            private void rbBaseMenu_SelectedPageChanged(object sender, EventArgs e)
            {
                // Exceptions from the page switch, for example a null SelectedPage, are swallowed.
                try
                {
                    // The ribbon page's Name, not its caption, selects the branch and is also
                    // handed to InitApplicationComponents.
                    String szSubSubMenu = rbBaseMenu.SelectedPage.Name;
                    if (szSubSubMenu == "rbpStart")
                    {
                        // deselect tree panel
                        GlobalAPI.Notify_SelectedTreeItemChanged(null, String.Empty);

                        // On the start page, the tree selection is first cleared with a null item
                        // and empty text, and then the page's components are initialised.
                        InitApplicationComponents(szSubSubMenu);

                    }
                    else if (szSubSubMenu == "rbpAddOns")
                    {
                        // InitApplicationComponents runs before btnInstallAddOn.Enabled is read,
                        // so the add-on list follows the button state as it stands after
                        // initialisation.
                        InitApplicationComponents(szSubSubMenu);
                        if (!btnInstallAddOn.Enabled)
                        {
                            // With installation disabled, the add-on list is cleared instead of
                            // loaded. Null sender and args are passed because no event triggers
                            // the call.
                            this.ClearAddOns(null, null);
                        }
                        else
                        {
                            this.LoadUserAddOns();
                        }
                    }
                    else
                    {
                        // Every other page only initialises its own components by name.
                        InitApplicationComponents(szSubSubMenu);
                    }
                }
                catch {}
            }

        #endregion

        #region Eventhandler for API

            /// <summary>
            /// Setzt die Werte in der Menüleiste und aktualisiert den Navigationsbar ohne ein zusätzliches Event
            /// zu erzeugen.
            /// </summary>
            /// <param name="sender">Aufrufer</param>
            /// <param name="objStart">Anfang des Graphen</param>
            /// <param name="objStop">Ende des Graphen</param>
            private void GlobalAPI_Event_DataSetPropertiesAxisUpdate( Object sender, DateTime objStart, DateTime objStop )
            {
                // Any exception is swallowed. Because of that, m_bForceUpdate can remain false if
                // a step before its reset throws.
                try
                {
                    //set axis for complete dataset
                    if (m_objCurDataSet != null)
                    {
                        // The dataset's display window is set before the editors, so the
                        // navigation values read back below come from the dataset.
                        m_objCurDataSet.DisplayStart   = objStart;
                        m_objCurDataSet.DisplayStop    = objStop;
                    }

                    // The flag is false while the ribbon editors are being set and true again
                    // afterwards. Code that reads it sees false during these assignments.
                    m_bForceUpdate = false;

                    //Check Duration:
                    if (!this.CheckDurationTime(objStart, objStop))
                        rbbeDuration.EditValue = ddDuration.Items[0];
                    
                    // Start and stop are split into separate time-of-day and date editors.
                    rbbeStartTime.EditValue = objStart.TimeOfDay;
                    rbbeStopTime.EditValue = objStop.TimeOfDay;
                    
                    rbbeStartDate.EditValue = objStart.Date;
                    rbbeStopDate.EditValue = objStop.Date;       

                    // The navigation window is read back from the dataset when one exists, so it
                    // holds what the DisplayStart/DisplayStop setters stored. Without a dataset it
                    // uses the raw arguments.
                    m_objNavigationStart = m_objCurDataSet != null ? m_objCurDataSet.DisplayStart : objStart;
                    m_objNavigationStop = m_objCurDataSet != null ? m_objCurDataSet.DisplayStop : objStop;

                    m_bForceUpdate = true;

                    // Redraws the graphic bar last, once dataset, editors and navigation window
                    // all hold the new range.
                    UpdateGraphicBar(m_objCurDataSet);
                }
                catch {}
            }

            /// <summary>
            /// Zwingt die Berechnung der gewählten Harmonisierungszeit, um praziser Werte auszuwählen
            /// </summary>
            /// <param name="objStart">Start der Harm.-zeit</param>
            /// <param name="objStop">Ende der Harm.-zeit</param>
            /// <returns>zeigt Wert der Harm.-zeit an</returns>
            private Boolean CheckDurationTime(DateTime objStart, DateTime objStop)
            {
                // Defaults to true. Durations not listed below, and any exception (for example an
                // EditValue that is not a WinComponentsDropDownItem), yield true.
                Boolean bValue = true;

                try
                {
                    // The current duration preset is read from the drop-down item's Key. Each case
                    // compares the actual window length with that preset.
                    switch ((TNDurations)((WinComponentsDropDownItem)rbbeDuration.EditValue).Key)
                    {
                        case TNDurations.tn1Stunde:
                            // Fixed presets require an exact length in total minutes. Example:
                            // 10:00 to 11:00 gives 60 and passes; 10:00 to 11:00:30 gives 60.5 and
                            // fails.
                            TimeSpan span1 = objStop - objStart;
                            if (span1.TotalMinutes != 60)
                                bValue = false;
                            break;
                        case TNDurations.tn2Stunden:
                            TimeSpan span2 = objStop - objStart;
                            if (span2.TotalMinutes != 120)
                                bValue = false;
                            break;
                        case TNDurations.tn5Stunden:
                            TimeSpan span3 = objStop - objStart;
                            if (span3.TotalMinutes != 300)
                                bValue = false;
                            break;
                        case TNDurations.tn10Stunden:
                            TimeSpan span4 = objStop - objStart;
                            if (span4.TotalMinutes != 600)
                                bValue = false;
                            break;
                        case TNDurations.tn24Stunden:
                            TimeSpan span5 = objStop - objStart;
                            if (span5.TotalMinutes != 1440)
                                bValue = false;
                            break;
                        case TNDurations.tnWoche:
                            TimeSpan span6 = objStop - objStart;
                            // One week is 60 * 24 * 7 = 10080 minutes.
                            if (span6.TotalMinutes != 60 * 24 * 7)
                                bValue = false;
                            break;
                        case TNDurations.tnMonat:
                            TimeSpan span7 = objStop - objStart;
                            // A month accepts 28 to 31 days, since month lengths vary, but
                            // requires whole days. Hours and Minutes are the TimeSpan components
                            // after removing days. Example: 30 days exactly passes; 30 days 2
                            // hours fails because Hours is 2. Seconds are not checked.
                            if ((span7.TotalDays >= 28 && span7.TotalDays <= 31) && ((objStop - objStart).Hours == 0 && (objStop - objStart).Minutes == 0))
                            {
                            }
                            else bValue = false;
                            break;
                        case TNDurations.tnHalbjahr:
                            TimeSpan span8 = objStop - objStart;
                            // A half year accepts 181 to 184 days with whole days required,
                            // covering the possible lengths of six consecutive months.
                            if ((span8.TotalDays >= 181 && span8.TotalDays <= 184) && ((objStop - objStart).Hours == 0 && (objStop - objStart).Minutes == 0))
                            {
                            }
                            else bValue = false;
                            break;
                        case TNDurations.tnSichtbar:
                            if (m_objCurDataSet != null)
                            {
                                // "Visible" matches only when the window equals the dataset's
                                // current selection exactly. Without a dataset it always passes.
                                if ((objStart != m_objCurDataSet.SelectedStart || objStop != m_objCurDataSet.SelectedStop))
                                    bValue = false;
                            }
                            break;
                    }
                }
                catch { }
                // Returns false only when a preset case found a mismatch.
                return bValue;
            }

        #endregion

        #region Eventhandler

            /// <summary>
            /// Öffnet den Infodialog über das Programm
            /// </summary>
            /// <param name="sender">Aufrufer</param>
            /// <param name="e">Event Argumente des Schaltknopfs</param>
            private void btnAbout_ItemClick(object sender, ItemClickEventArgs e)
            {
                // Any exception while creating or showing the dialog is swallowed.
                try
                {
                    frmAbout objAbout = new frmAbout(ResWinComponents.laAbout);
                    // Shown modally, so the menu is blocked until the dialog closes.
                    objAbout.ShowDialog();
                }
                catch { }
            }

        #endregion

        #region Properties

            /// <summary>
            /// Zum Ruf vom Menü
            /// </summary>
            public static  BaseComp Menu
            {
                // A static shared by all instances. Code in this class reaches the menu through
                // it, so it must be set before those handlers run.
                get { return m_objMenu; }
                set { m_objMenu = value; }
            }

            /// <summary>
            /// Anwendungsmenu zurückgeben
            /// </summary>
            public ApplicationMenu RibbonApplicationMenu
            {
                // Exposes the ribbon's application menu so other components can add entries.
                get { return rbmApplication; }
            }

            /// <summary>
            /// Zurückgeben vom RibbonControl
            /// </summary>
            public RibbonControl RibbonControl
            {
                // The main ribbon; its SelectedPage drives rbBaseMenu_SelectedPageChanged.
                get { return rbBaseMenu; }
            }

            /// <summary>
            /// Zurückgeben von BaseManager
            /// </summary>
            public RibbonStatusBar RibbonStatusBar
            {
                get { return rbbStatus; }
            }

            /// <summary>
            /// Zum Lesen der Skins
            /// </summary>
            public ArrayList Skins
            {
                // Returns the stored list of skins directly; changes made by callers affect the
                // menu's own list.
                get { return m_cszSkins; }
            }

            /// <summary>
            /// Zum Ruf der DockManager
            /// </summary>
            public DockManager DockingManager
            {
                // The dock manager that hosts every floating panel opened here; its panel captions
                // serve as the single-instance check.
                get { return m_objDockManger; }
            }

            /// <summary>
            /// Property für aktuelles Dataset
            /// </summary>
            public MSDataSet CurMSDataSet
            {
                // The dataset almost every handler here works on; many handlers use it without a
                // null check and rely on the surrounding catch.
                get { return m_objCurDataSet; }
                set { m_objCurDataSet = value; }
            }

            /// <summary>
            /// Zum Geometries
            /// </summary>
            public GeoManager GeometryManager
            {
                // Gets or sets the GeoManager stored in m_objGeoManager.
                get { return m_objGeoManager; }
                set { m_objGeoManager = value; }
            }

        #endregion

        /// <summary>
        /// Stochastische Ansicht wechseln
        /// </summary>
        /// <param name="sender">Aufrufer</param>
        /// <param name="e">Event Argumente</param>
        private void btnSwitchStatisticView_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A null dataset throws here and is swallowed, leaving the button unchanged.
            try
            {
                // Nothing happens without an active component, so the button's caption and the
                // component's view cannot drift apart.
                if (m_objCurDataSet.ActiveComponent != null)
                {
                    // The caption itself stores the state. Showing laCard2Table means the card
                    // view is active, and the click switches to the table view.
                    if (btnSwitchStatisticView.Caption == ResWinComponents.laCard2Table)
                    {
                        btnSwitchStatisticView.Caption                  = ResWinComponents.laTable2Card;
                        // Tag records the view being shown, by its enum name.
                        btnSwitchStatisticView.Tag                      = StatisticViews.Tabelle.ToString();
                        // Each state uses its own pair of small and large image indices, for
                        // enabled and disabled.
                        btnSwitchStatisticView.ImageIndex               = 192;
                        btnSwitchStatisticView.ImageIndexDisabled       = 195;
                        btnSwitchStatisticView.LargeImageIndex          = 161;
                        btnSwitchStatisticView.LargeImageIndexDisabled  = 164;
                        
                        // The component is passed the button's new caption, which names the view
                        // to switch to.
                        m_objCurDataSet.ActiveComponent.ChangeCardTableView(ResWinComponents.laTable2Card);
                    }
                    else
                    {
                        btnSwitchStatisticView.Caption                  = ResWinComponents.laCard2Table;
                        btnSwitchStatisticView.Tag                      = StatisticViews.Karte.ToString();
                        btnSwitchStatisticView.ImageIndex               = 194;
                        btnSwitchStatisticView.ImageIndexDisabled       = 193;
                        btnSwitchStatisticView.LargeImageIndex          = 163;
                        btnSwitchStatisticView.LargeImageIndexDisabled  = 162;
                        m_objCurDataSet.ActiveComponent.ChangeCardTableView(ResWinComponents.laCard2Table);
                    }

                    // The toggle is recorded for undo only when undo registration is currently
                    // allowed.
                    if (GlobalAPI.IsAllowUndoRegistration)
                        RegisterStatisticViewStatus4Undo();
                }
            }
            catch { }
        }

        /// <summary>
        /// Generiert den Bericht
        /// </summary>
        /// <param name="sender">Aufrufer</param>
        /// <param name="e">Event Argumente</param>
        private void btnGenerateReport_ItemClick(object sender, ItemClickEventArgs e)
        {
            
        }

        /// <summary>
        /// ExportToExcel durchführen
        /// </summary>
        /// <param name="sender">Aufrufer</param>
        /// <param name="e">Event Argumente</param>
        private void btnExportToExcel_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Exceptions, for example a null active component, are swallowed and nothing is
            // exported.
            try
            {
                // An interval statistic form takes priority over the dataset's active component.
                XtraForm CurrentDockPanel = m_objCurrentForm as XtraForm;
                if (CurrentDockPanel != null)
                {
                    // Only the form's first control is checked. If the form has no controls,
                    // indexing throws and the catch ends the handler before the dataset fallback.
                    IntervalStatisticView objData = CurrentDockPanel.Controls[0] as IntervalStatisticView;
                    if (objData != null)
                    {
                        // MinValue to MaxValue requests the whole time range. The handler returns
                        // so the dataset export does not also run.
                        objData.ExportData(Config.ExportFormat.TNExcel, DateTime.MinValue, DateTime.MaxValue);
                        return;
                    }
                }

                if (m_objCurDataSet != null)
                {
                    IWorkingComponent objData = m_objCurDataSet.ActiveComponent;
                    // Fallback: the dataset's active component exports in the same format over the
                    // full range.
                    objData.ExportData(Config.ExportFormat.TNExcel, DateTime.MinValue, DateTime.MaxValue);
                }
            }
            catch { }
        }

        /// <summary>
        /// die Intervallstatistik abspeichern
        /// </summary>
        /// <param name="sender">Aufrufer</param>
        /// <param name="e">Event Argumente</param>
        private void btnSaveIntervalStatistic_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Exceptions thrown by the component's save action are swallowed.
            try
            {
                // The action is forwarded only when a dataset with an active component exists; the
                // component decides how to save.
                if (m_objCurDataSet != null && m_objCurDataSet.ActiveComponent != null)
                    m_objCurDataSet.ActiveComponent.MenuAction(WCMenuAction.taIntervalstatistikSpeichern);
            }
            catch { }
        }

        /// <summary>
        /// MSReport Generator öffnen
        /// </summary>
        /// <param name="sender">Aufrufer</param>
        /// <param name="e">Event Argumente</param>
        private void btnMSReport_ItemClick(object sender, ItemClickEventArgs e)
        {
            // An empty config name makes the wizard start from the current workspace
            // configuration.
            StartReportWizard(String.Empty);
        }
        
        /// <summary>
        /// ExportToCSV durchführen
        /// </summary>
        /// <param name="sender">Aufrufer</param>
        /// <param name="e">Event Argumente</param>
        private void btnExportToCSV_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Same flow as the Excel export, with the CSV format.
            try
            {
                // An interval statistic form takes priority over the dataset's active component.
                XtraForm CurrentDockPanel = m_objCurrentForm as XtraForm;
                if (CurrentDockPanel != null)
                {
                    // Only the form's first control is checked, as in the Excel export.
                    IntervalStatisticView objData = CurrentDockPanel.Controls[0] as IntervalStatisticView;
                    if (objData != null)
                    {
                        // The full range is exported, and the handler returns so the dataset
                        // export is skipped.
                        objData.ExportData(Config.ExportFormat.CSVExcel, DateTime.MinValue, DateTime.MaxValue);
                        return;
                    }
                }

                if (m_objCurDataSet != null)
                {
                    IWorkingComponent objData = m_objCurDataSet.ActiveComponent;
                    // Fallback export of the active component over the full range.
                    objData.ExportData(Config.ExportFormat.CSVExcel, DateTime.MinValue, DateTime.MaxValue);
                }
            }
            catch { }
        }

        /// <summary>
        /// Sucheingabemaske für die Komponenten öffnen
        /// </summary>
        /// <param name="sender">Aufrufer</param>
        /// <param name="e">Event Argumente</param>
        private void btnFindReplace_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A missing dataset or active component throws and is swallowed.
            try
            {
                // Search and replace is handled entirely by the active component.
                m_objCurDataSet.ActiveComponent.FindReplace();
            }
            catch { }
        }

        /// <summary>
        /// Schliesst das Dockpanel wenn vom API benötigt
        /// </summary>
        /// <param name="nPanelID">die ID des Panels</param>
        private void objAPI_Event_CloseDockPanel(Guid nPanelID)
        {
            // Exceptions from the dock manager are swallowed.
            try
            {
                // Panels are looked up by ID through the static Menu's dock manager.
                foreach (DockPanel objDP in Menu.DockingManager.Panels)
                    if (objDP.ID == nPanelID)
                    {
                        // Only the first panel with a matching ID is removed. Returning at once
                        // also avoids continuing the enumeration after the collection has changed.
                        Menu.DockingManager.RemovePanel(objDP);
                        return;
                    }
            }
            catch { }
        }

        /// <summary>
        /// Wenn das DockPanel geschlossen wird
        /// </summary>
        /// <param name="sender">Aufrufer</param>
        /// <param name="e">Event Argumente</param>
        public void DockPanel_ClosedPanel(object sender, DockPanelEventArgs e)
        {
            // A null panel in the arguments throws and is swallowed.
            try
            {
                // Passes the closed panel's ID on to the API so other listeners learn of the
                // close.
                GlobalAPI.Notify_CloseDockPanel(e.Panel.ID);
            }
            catch { }
        }

        /// <summary>
        /// D2WS ausführbare Datei starten
        /// </summary>
        /// <param name="sender">Aufrufer</param>
        /// <param name="e">Event Argumente</param>
        private void btnCommD2W_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Any failure while building or showing the dialog is swallowed.
            try
            {
                // A plain form is built to host the plugin control; the plugin receives the form
                // as its owner.
                XtraForm frmD2W = new XtraForm();
                frmD2W.Text = ResWinComponents.dpD2W;
                D2W_WSPlugIn.D2W_WSClient ucD2WPlugin = new ValdeFen.WinComponents.D2W_WSPlugIn.D2W_WSClient(frmD2W);
                //Set the Client-Size of the frmD2W to the usercontrol size
                frmD2W.ClientSize = new Size(ucD2WPlugin.Size.Width, ucD2WPlugin.Size.Height);
                frmD2W.Icon = GetApplicationIcon();
                frmD2W.Controls.Add(ucD2WPlugin);
                frmD2W.StartPosition = FormStartPosition.CenterScreen;
                // Modal: execution waits here until the dialog closes, and the form is disposed
                // right after.
                frmD2W.ShowDialog();
                frmD2W.Dispose();
            }
            catch { }
        }

        /// <summary>
        /// Setzt die Harmonisierungszeit auf 1-Stunde zurück, wenn die Zeit
        /// oder das Datum geändert wird
        /// </summary>
        /// <param name="sender">Aufrufer</param>
        /// <param name="e">Event Argumente</param>
        private void rbbeTimeNavUserClick_ItemPress(object sender, ItemClickEventArgs e)
        {
            // Any manual date or time edit resets the duration preset to the first drop-down item.
            rbbeDuration.EditValue = ddDuration.Items[0];
        }

        /// <summary>
        /// Zeigt das vorhanden Workspace-Menu
        /// </summary>
        /// <param name="sender">Aufrufer</param>
        /// <param name="e">Event Argumente</param>
        private void rbpgDataSet_CaptionButtonClick(object sender, RibbonPageGroupEventArgs e)
        {
            // The workspace popup opens at the current mouse position using the ribbon's bar
            // manager.
            pmWorkspace.ShowPopup(rbBaseMenu.Manager, Control.MousePosition);
        }

        /// <summary>
        /// Event-Handler für die Periodengleichschaltung
        /// </summary>
        /// <param name="sender">Aufrufer</param>
        /// <param name="e">Event Argumente</param>
        private void btnPeriodAlignment_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Exceptions, including a null dataset, are swallowed and no reload is sent.
            try
            {
                // A dock panel whose caption equals this dialog's caption blocks opening it.
                Boolean bNew = true;
                foreach (DockPanel objDP in m_objDockManger.Panels)
                    if (objDP.Text == ResWinComponents.dpPeriodAligmnet)
                        bNew = false;

                if (bNew)
                {
                    // The control is hosted in a modal form sized to the control's own dimensions.
                    XtraForm frm = new XtraForm();
                    frm.Text = ResWinComponents.dpPeriodAligmnet;
                    // The control receives this menu and the current dataset.
                    MSPeriodAlignment.MSPeriodAlignment objUserControl = new MSPeriodAlignment.MSPeriodAlignment(this, m_objCurDataSet);
                    frm.ClientSize = new Size(objUserControl.Size.Width, objUserControl.Size.Height);
                    frm.Controls.Add(objUserControl);
                    frm.StartPosition = FormStartPosition.CenterScreen;

                    frm.Icon = Menu.GetApplicationIcon();

                    // Blocks until the dialog closes, so the reload below runs only afterwards.
                    frm.ShowDialog();

                    frm.Dispose();

                    // Null curve settings with "Reload" tell the dataset's listeners to reload
                    // their series after the alignment.
                    MSItemsChanged_EventArgs objReg = new MSItemsChanged_EventArgs((CurveSettings)null, "Reload");
                    m_objCurDataSet.Notify_MSItemsChanged(this, objReg);
                }
            }
            catch { }
        }

        /// <summary>
        /// ReportWizard öffnen
        /// </summary>
        /// <param name="sender">Aufrufer</param>
        /// <param name="e">Event Argumente</param>
        private void btnReportWizard_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Same entry as the MSReport button: an empty config name.
            StartReportWizard(String.Empty);
        }

        /// <summary>
        /// den Report wizard öffnen und evtl eine bestimmt konfiguration vorgeben
        /// </summary>
        /// <param name="szConfigFile">die einzulesende Konfiguration (made by MSDataset oder report wizard)</param>
        public void StartReportWizard(String szConfigFile)
        {
            // Any failure is swallowed. A null dataset with an empty config name therefore opens
            // nothing, although the empty panel may already have been added.
            try
            {
                // Only one report generator panel is allowed; an existing one is found by its
                // caption.
                Boolean bNew = true;
                foreach (DockPanel objDP in m_objDockManger.Panels)
                    if (objDP.Text == ResWinComponents.dpReportGenerator)
                        bNew = false;

                if (bNew)
                {
                    //determine new panel
                    DockPanel objDockPanel = m_objDockManger.AddPanel(DockingStyle.Float);
                    // Subscribes the panel's close handler before the content is added.
                    objDockPanel.ClosedPanel += new DockPanelEventHandler(objDockPanel_ClosedPanel);
                    objDockPanel.Text = ResWinComponents.dpReportGenerator;

                    // When no config file is given, the current workspace configuration is written
                    // out as XML first, so the wizard sees the current state.
                    if (szConfigFile == String.Empty)
                    {
                        m_objCurDataSet.WorkSpace.vWrite(m_objCurDataSet.WorkSpace.ConfigAsXML());
                    }

                    //determin new usercontrol
                    ReportGeneration.ReportWizard objReport = new ReportGeneration.ReportWizard(objDockPanel, m_objCurDataSet, szConfigFile);

                    // Centres the floating panel on the primary screen's working area. Example:
                    // area 1920×1040 and report 800×600 give location (560, 220).
                    objDockPanel.FloatLocation = new System.Drawing.Point(System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width / 2 - objReport.Width / 2,
                                               System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height / 2 - objReport.Height / 2);

                    // The panel is 20 pixels taller than the report control.
                    objDockPanel.FloatSize = new System.Drawing.Size(objReport.Width, objReport.Height + 20);

                    // The control is added last, after the panel has its size and position.
                    objDockPanel.Controls.Add(objReport);
                }
            }
            catch { }
        }

        /// <summary>
        /// Activates the Report Wizard for the calculation of StormWaterOverflow duration reports
        /// </summary>
        /// <param name="sender">Aufrufer</param>
        /// <param name="e">Event Argumente</param>
        private void btnStormWaterOverflowReport_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Unlike the other handlers, only ErrorException is caught and its message is reported
            // through the API; any other exception propagates.
            try
            {
                // Only one stormwater overflow panel is allowed, recognised by its caption.
                Boolean bNew = true;
                foreach (DockPanel objDP in m_objDockManger.Panels)
                    if (objDP.Text == ResWinComponents.dpStormWaterOverflow)
                        bNew = false;

                if (bNew)
                {
                    //determine new panel
                    DockPanel objDockPanel = m_objDockManger.AddPanel(DockingStyle.Float);
                    // The same close handler as the report wizard panel is attached.
                    objDockPanel.ClosedPanel += new DockPanelEventHandler(objDockPanel_ClosedPanel);
                    objDockPanel.Text = ResWinComponents.dpStormWaterOverflow;

                    //determin new usercontrol
                    ReportGeneration.SB_StormWaterOverflow objReport = new ReportGeneration.SB_StormWaterOverflow(this,
                    m_objCurDataSet, null);

                    // Centred on the primary screen's working area, as in StartReportWizard.
                    objDockPanel.FloatLocation = new System.Drawing.Point(System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width / 2 - objReport.Width / 2,
                                               System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height / 2 - objReport.Height / 2);

                    // The panel is 20 pixels taller than the control.
                    objDockPanel.FloatSize = new System.Drawing.Size(objReport.Width, objReport.Height + 20);

                    // The control is added once size and position are set.
                    objDockPanel.Controls.Add(objReport);
                }
            }
            catch (ErrorException ex) { GlobalAPI.Notify_Message(this, ex.SysMessage); }
        }

        /// <summary>
        /// HydraulicCalcFormDLL starten
        /// </summary>
        /// <param name="sender">Aufrufer</param>
        /// <param name="e">Event Argumente</param>
        private void btnOpenHCalc_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Exceptions from creating the view are swallowed.
            try
            {
                // Opens the synchronized hydraulic calculation view for the current dataset with
                // an empty name and null for the last argument.
                CreateSynchedHydraulicCalcView(String.Empty, m_objCurDataSet, null);

            }
            catch { }
        }

        #endregion
    }

    #endregion

    #region NamespaceEnd

}//end namespace

#endregion
