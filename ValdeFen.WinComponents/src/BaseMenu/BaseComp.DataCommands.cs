/*
 * Wires the menu and toolbar buttons of the base component to their actions. The largest handler
 * pulls device data for the selected measurement point from the D2W web service. It converts the
 * timestamps, turns each linked series' rows into an XML block of values and appends that block to
 * the series. It then widens the measurement point's time range. Most other handlers forward a
 * menu action to the active component of the current dataset (m_objCurDataSet), or open a modal
 * form or dock panel and dispose of it afterwards. Nearly every handler swallows exceptions, so a
 * failed action ends without a message.
 */
#region Using directives

using System;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using System.Windows.Forms;
using System.Drawing;
using ValdeFen.ApplStructure;
using ValdeFen.Common;
using ValdeFen.WinComponents;
using ValdeFen.WinComponents.Table;
using ValdeFen.WinComponents.Graphic;
using ValdeFen.Utilities;
using ValdeFen.WinComponents.Project;
using ValdeFen.WinComponents.BaseMenu;
using ValdeFen.WinComponents.Calculation;
using ValdeFen.WinComponents.ReportGeneration;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraBars.Docking;
using ValdeFen.WinComponents.D2W_WebService;
using ValdeFen.WinComponents.NivDat_Import;
using ZedGraph;

#endregion
namespace ValdeFen.WinComponents.BaseMenu {
    /// <summary>
    /// implementiert die Menüs und seine Funktionalitäten
    /// </summary>
    public partial class BaseComp : BaseWorkingComponent, IWorkingComponent
    {
        #region Private Event Methods

        /// <summary>
        /// SyncD2W_Data ist für das synchronisieren der Daten zwischen dem WebComponent von D2W und Valdefen zuständig.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSyncD2W_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The proxy is created outside the try so that the finally block can dispose of it on
            // every exit path, including the early returns below.
            D2W_Data objD2W_Data = new D2W_Data();
            
            try
            {
                // Any exception from here on falls into the generic catch further down and is
                // reported as a connection error, not as a data problem.
                MeasurementPoint objMp = ValdeFenAPI.GlobalAPI.selectedProject.SelectedMP;
                // MaxValue works as a "nothing found yet" marker. If it is still MaxValue after
                // the loop, no series is linked to D2W.
                DateTime objMinDate = DateTime.MaxValue;

                //Ermittelt den kleinsten Startzeitpunkt der Messzeiger die mit D2W verbunden sind.
                foreach (MeasurementSeries Ms in objMp.MS_List)
                {
                    // Series whose linked column is None are not synced and do not affect the
                    // query start. For example, linked series starting at 06:00 and 04:00 give a
                    // query start of 04:00.
                    if (Ms.D2WLinkedSeries != ValdeFen.Common.Config.DefaultColumns.None)
                    {
                        // The earliest sync start is kept because one request fetches data for all
                        // linked series at once. Each series later filters out the rows it already
                        // has.
                        if (objMinDate > Ms.D2WSyncStart)
                            objMinDate = Ms.D2WSyncStart;
                    }
                }

                // With no linked series there is nothing to ask the server for, so the user gets
                // an error and the method returns before any connection is made.
                if (objMinDate == DateTime.MaxValue)
                {
                    SysMessage objMesg = new SysMessage(MsgLevel.Error,
                                                        MsgCategory.WinComponents,
                                                        MsgAccess.User,
                                                        ResMessages.erNoMS2Update);
                    ValdeFenAPI.GlobalAPI.Notify_Message(this, objMesg);
                    return;
                }

                //D2W Server eintragen
                objD2W_Data.Url = ValdeFenAPI.GlobalAPI.AppSetting.D2WServer + "/D2W_Data.asmx";
                
                //verbindung mit dem D2W WebComponent herstellen
                objD2W_Data.VerifyUser(ValdeFenAPI.GlobalAPI.UserSettings.D2WUsername, ValdeFenAPI.GlobalAPI.UserSettings.D2WPassword);

                //initialisieren des Data sets
                DataSet dsData = null;
                
                //holen der Daten des Messpunktes ab des kleinste datum
                dsData = objD2W_Data.GetHostedDeviceData(ValdeFenAPI.GlobalAPI.UserSettings.D2WUsername, ValdeFenAPI.GlobalAPI.UserSettings.D2WPassword
                                                        , objMp.Name ,objMp.SerialNumber ,objMinDate ,DateTime.Now);


                
                // The server sends times as a long in the LongTime column. The loop rewrites each
                // row's Time column from it, so the later LINQ query can read Time as a DateTime.
                if (dsData != null)
                {
                    if (dsData.Tables.Count > 0)
                    {
                        for (int i = 0; i < dsData.Tables.Count; i++)
                        {
                            // Only the table named "Data" is converted. Any other tables in the
                            // result are left untouched.
                            if(dsData.Tables[i].TableName  == "Data")
                            {
                                for (int j = 0; j < dsData.Tables[i].Rows.Count; j++)
                                {
                                    // FromFileTimeUtc reads the value as 100-nanosecond ticks
                                    // since 1601 in UTC, so 0 maps to the start of 1601. The cast
                                    // needs the cell to hold a boxed Int64, otherwise it throws.
                                    dsData.Tables[i].Rows[j]["Time"] = DateTime.FromFileTimeUtc((long)dsData.Tables[i].Rows[j]["LongTime"]);
                                }

                                // The raw column is dropped once every row has its converted Time
                                // value.
                                dsData.Tables[i].Columns.Remove("LongTime");
                            }
                        }
                    }
                }

                // This check only fires when a Data table exists and has zero rows. It gives an
                // informational message rather than an error, since an empty answer is a normal
                // outcome.
                if (dsData != null 
                        && dsData.Tables["Data"] != null
                        && dsData.Tables["Data"].Rows.Count == 0)
                {
                    SysMessage objMesg = new SysMessage(MsgLevel.Normal,
                                                        MsgCategory.WinComponents,
                                                        MsgAccess.Intern,
                                                        ResMessages.inD2WNoData);
                    ValdeFenAPI.GlobalAPI.Notify_Message(this, objMesg);
                    return;
                }

                // The converted dataset is used under a second name for the per-series import
                // below.
                DataSet d2wData = dsData;

                //Prüfen ob eines der getroffenen Messzeiger(MS) mit einem D2W - Messzeiger(Spalte) verbunden ist.
                foreach (MeasurementSeries objMS in objMp.MS_List)
                {

                    // Each linked series is handled on its own, so one series can receive values
                    // while another has none in its window.
                    if (objMS.D2WLinkedSeries != ValdeFen.Common.Config.DefaultColumns.None)
                    {

                        //Die XML aus den Tabellen bilden, die vom D2W zurückgegeben wurden (bsp.: Buffer_Level)
                        XElement objMessages = new XElement("Values");

                        //alle Zeilen auf Zeitdatum prüfen
                        var rows = from a in d2wData.Tables["Data"].AsEnumerable()
                                   where a.Field<DateTime>("Time") >= objMS.D2WSyncStart &&
                                           a.Field<DateTime>("Time") <= DateTime.Now
                                   select new { Time = a.Field<DateTime>("Time"), Value = a.Field<float>(objMS.D2WLinkedSeries.ToString()) };

                        //Hinzufügen der MV (Messgrösse) Tags  zu dem XElement
                        foreach (var item in rows)
                        {
                            // Each row becomes an MV element with a formatted Date attribute and a
                            // LogId attribute of Config.IsOrgValue. The text is the value rounded
                            // to the decimal places of the unit the series has before it is
                            // reassigned below.
                            objMessages.Add(new XElement("MV", new object[]
                                                                {
                                                                    new XAttribute("Date", item.Time.ToString(Config.DateTimeFormat, Config.DateTimeFormatInfo)),
                                                                    new XAttribute("LogId", Config.IsOrgValue),
                                                                    item.Value.ToString(Config.IDP(objMS.Unit.DecimalPlaces))
                                                                }));
                        }

                        //Die Start und Endzeit in die MessSerie schreiben               
                        if (!objMessages.Elements("MV").Any())
                            continue;

                        // Start and Stop come from the first and last MV elements in table row
                        // order. They are parsed back with the same format info that wrote them.
                        objMS.Start = DateTime.Parse(objMessages.Elements("MV").First().Attribute("Date").Value,
                                                     Config.DateTimeFormatInfo);
                        objMS.Stop = DateTime.Parse(objMessages.Elements("MV").Last().Attribute("Date").Value,
                                                    Config.DateTimeFormatInfo);

                        //Einheit anhand der Spalten suchen um später eine Validierung der Daten zu ermöglichen
                        objMS.Unit = ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.GetUnitByName(Config.GetDefaultD2WUnits(objMS.D2WLinkedSeries));

                        //anhängen der Daten in dem MS
                        int newValues = objMS.AppendData(objMessages);

                        //wenn start = datemin auf neu setzten oder falls der neue start  kleiner ist als der alte
                        //wenn stop = datemax ist dann
                        if (objMp.Start == DateTime.MinValue || objMp.Start > objMS.Start)
                            objMp.Start = objMS.Start;

                        if (objMp.Stop == DateTime.MaxValue || objMp.Stop < objMS.Stop)
                            objMp.Stop = objMS.Stop;

                        // Called once per imported series, so listeners are told of the changed
                        // point after each append.
                        objMp.vChangeProperties();

                        //Meldung anzeigen wie viele Werte importiert wurden
                        ValdeFenAPI.GlobalAPI.Notify_Message(this, new SysMessage(MsgLevel.Normal,
                                                                                  MsgCategory.WinComponents,
                                                                                  MsgAccess.User,
                                                                                  string.Format(ResMessages.inAppendNewData,
                                                                                                objMS.Name, newValues, objMS.D2WSyncStart, objMS.Stop)));

                        // The next sync starts from the last imported time. Because the filter
                        // uses >=, a row with exactly that time is selected again on the next run.
                        objMS.D2WSyncStart = objMS.Stop;
                    }
                }
            }
            catch (System.Web.Services.Protocols.SoapException exWS)
            {
                // The text of the SOAP detail is used as a resource key to look up the message
                // shown. When the detail is null, this exception ends without any message.
                if (exWS.Detail != null)
                {
                    SysMessage objMesg = new SysMessage(MsgLevel.Exception,
                                                        MsgCategory.WinComponents,
                                                        MsgAccess.Intern,
                                                        ResMessages.ResourceManager.GetString(exWS.Detail.InnerText));
                    ValdeFenAPI.GlobalAPI.Notify_Message(this, objMesg);
                }
            }
            catch (Exception)
            {
                // Every other failure, from the web call to a missing column or failed cast, is
                // reported to the user as a connection error.
                SysMessage objMesg = new SysMessage(MsgLevel.Error,
                    MsgCategory.WinComponents,
                    MsgAccess.User,
                    ResMessages.erConnectD2W);
                               
                ValdeFenAPI.GlobalAPI.Notify_Message(this, objMesg);
                return;
            }
            finally
            {
                // Disposing here covers the normal end, the two early returns and both catch
                // paths.
                objD2W_Data.Dispose();
                objD2W_Data = null;
            }
        }

        private void ConfigureComponent()        
        {

        }

        
        /// <summary>
        /// abespeichert entweder im clipboard oder alle files in einer zip datei
        /// </summary>
        private void btnSaveGraphClipboard_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Exceptions from the active component are swallowed, so a failed copy leaves no
            // trace.
            try
            {
                // The action goes through MenuAction, so each component type decides how to copy
                // itself. Nothing happens when no dataset or no active component is set.
                if (m_objCurDataSet != null && m_objCurDataSet.ActiveComponent != null)
                    m_objCurDataSet.ActiveComponent.MenuAction(Config.WCMenuAction.SaveToClipboard);
            }
            catch { }
        }

        /// <summary>
        /// abespeichert entweder im clipboard oder in einem file
        /// </summary>
        private void btnSaveGraphFile_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Same forwarding pattern as the clipboard handler, with the save-to-file action
                // instead.
                if (m_objCurDataSet != null && m_objCurDataSet.ActiveComponent != null)
                    m_objCurDataSet.ActiveComponent.MenuAction(Config.WCMenuAction.SaveToFile);
            }
            catch { }
        }

        /// <summary>
        /// skaliert die grafik werte af default. Das heisst, die messwerte im dataset ohne zoom
        /// </summary>
        private void btnGraphScaleDefault_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Resets the view to the unzoomed data of the dataset by passing the Default
                // action to the active component.
                if (m_objCurDataSet != null && m_objCurDataSet.ActiveComponent != null)
                    m_objCurDataSet.ActiveComponent.MenuAction(Config.WCMenuAction.Default);
            }
            catch { }
        }

        /// <summary>
        /// macht den letzten zoom rückgängig
        /// </summary>
        private void btnUndoLastZoom_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Only the most recent zoom step is undone. The zoom history is kept by the active
                // component, not here.
                if (m_objCurDataSet != null && m_objCurDataSet.ActiveComponent != null)
                    m_objCurDataSet.ActiveComponent.MenuAction(Config.WCMenuAction.UndoLastZoom);
            }
            catch { }
        }

        /// <summary>
        /// macht alle zoom rückgängig
        /// </summary>
        private void btnUndoAllZoom_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {

                // All zoom steps are undone in one action. How far back that goes is decided by
                // the active component.
                if (m_objCurDataSet != null && m_objCurDataSet.ActiveComponent != null)
                    m_objCurDataSet.ActiveComponent.MenuAction(Config.WCMenuAction.UndoAllZooms);
            }
            catch { }
        }

        /// <summary>
        /// öffnet das empty Report Fenster
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEmptyReport_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // The report generator is meant to exist only once. Open panels are matched by
                // their caption text, so renaming the resource text changes what counts as
                // "already open".
                bool bOpenNewPanel = true;

                foreach (DockPanel objPanel in m_objDockManger.Panels)
                {
                    if(objPanel.Text == ResWinComponents.dpReportGenerator)
                        bOpenNewPanel = false;                
                }

                if (bOpenNewPanel)
                {
                    // The new panel floats instead of docking. Its closed event is hooked to the
                    // shared close handler before any content is added.
                    DockPanel objDockPanel = m_objDockManger.AddPanel(DockingStyle.Float);
                    objDockPanel.ClosedPanel += new DockPanelEventHandler(objDockPanel_ClosedPanel);


                    objDockPanel.Text = ResWinComponents.dpReportGenerator;

                    // The wizard gets the panel as its host, with a null second argument and an
                    // empty string third argument.
                    ReportWizard objControl = new ReportWizard(objDockPanel, null, string.Empty);

                    // Centres the panel on the primary screen's working area with integer
                    // division. A 1920-pixel-wide area and an 800-pixel control give an X of 960 -
                    // 400 = 560.
                    objDockPanel.FloatLocation = new Point(Screen.PrimaryScreen.WorkingArea.Width / 2 - objControl.Width / 2,
                                                            Screen.PrimaryScreen.WorkingArea.Height / 2 - objControl.Height / 2);

                    // The float size matches the control's width and adds 20 pixels to its height.
                    objDockPanel.FloatSize = new Size(objControl.Width, objControl.Height + 20);

                    objDockPanel.Controls.Add(objControl);
                }
            }
            catch { }
        }




        /// <summary>
        /// öffnet den Dialog für den LordaTec Import.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLordaTec_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Guards against a second import window while a panel with the LordaTec caption is
                // open.
                bool bOpenNewForm = true;

                foreach (DockPanel objPanel in m_objDockManger.Panels)
                {
                    if (objPanel.Text == ResWinComponents.dpLordaTecImport)
                        bOpenNewForm = false;
                }

                if (bOpenNewForm)
                {
                    LordaTecConnect objLordaTec = new LordaTecConnect();

                    // The form may already be disposed after its constructor runs. In that case it
                    // is not shown, but Dispose is still called.
                    if (!objLordaTec.IsDisposed)
                    {
                        objLordaTec.StartPosition = FormStartPosition.CenterScreen;
                        objLordaTec.Icon = Menu.GetApplicationIcon();
                        // ShowDialog blocks until the user closes the form. A form closed after
                        // ShowDialog is hidden rather than disposed, so the explicit Dispose below
                        // releases it.
                        objLordaTec.ShowDialog();

                    }

                    //Disposing
                    objLordaTec.Dispose();
                }

            }
            catch { }

        }

        /// <summary>
        /// erstellt ein neues Feld für einen weiteren Anblick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCreateNewPane_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // The dataset itself adds the new graph pane. This handler passes itself as the
                // sender of the notification.
                if (m_objCurDataSet != null)
                    m_objCurDataSet.Notify_AddGraphPane(this);

            }
            catch { }
        }

        /// <summary>
        /// entfernt den Darstellungspane
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRemovePane_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // The confirmation is only asked when the dataset still shows series and
                // m_bHideCloseDecission is false. Answering No leaves the pane unchanged.
                if (m_objCurDataSet != null && (!m_bHideCloseDecission) && m_objCurDataSet.GetListOfMsSeries().Count > 0)
                {
                    DialogResult choice = MessageBox.Show(ResWinComponents.msgClosePane, ResWinComponents.dpClosePane,
                                                                 MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (choice == DialogResult.Yes)
                        m_objCurDataSet.Notify_RemovePane(this);
                    else if (choice == DialogResult.No)
                        return;
                }
            }
            catch { }
        }

        /// <summary>
        /// switches line type
        /// --> curve to bargraph or bargraph to curve
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSwitchLineType_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Only a graphic component has curves to switch. The active series is identified
                // by the text in rbbeActiveMS, and GetCurveItemByName looks it up.
                if (m_objCurDataSet.ActiveComponent.Type == ValdeFen.Common.Config.MSDataSetComponents.Graphic)
                {

                    CurveItem objCurItem = m_objCurDataSet.ActiveComponent.GetCurveItemByName(rbbeActiveMS.EditValue.ToString());

                    if (objCurItem == null) return;

                    // The curve's Tag must hold its CurveSettings. Without them the linked series
                    // is unknown and nothing changes.
                    CurveSettings objDesiredCS = objCurItem.Tag as CurveSettings;
                    if (objDesiredCS == null) return;

                    //holt das MS eines CurveItems.
                    if (objDesiredCS.LinkedMS.VisualizationType == Config.VisualizationType.Curve)
                    {
                        ((GraphicPlot)m_objCurDataSet.ActiveComponent).ChangeLineType(objDesiredCS, Config.VisualizationType.BarGraph);
                        // Filling to the X axis only applies to curves, so the button is disabled
                        // for bar graphs and enabled again when switching back to a curve.
                        btnFillCurveToXAxis.Enabled = false;
                    }
                    else if (objDesiredCS.LinkedMS.VisualizationType == Config.VisualizationType.BarGraph)
                    {
                        ((GraphicPlot)m_objCurDataSet.ActiveComponent).ChangeLineType(objDesiredCS, Config.VisualizationType.Curve);
                        btnFillCurveToXAxis.Enabled = true;
                    }

                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Add Value 
        /// 
        /// Diese Funktion wird gerufen um neue Daten per Hand in das Workspace hinzufügen zu können.
        /// </summary>    
        private void btnAddDataPoint_ItemClick(object sender, ItemClickEventArgs e)
        {
            
            try
            {
                // An empty series name is passed on when the active component is not a table,
                // leaving the series choice to the dialog.
                string szMSName = string.Empty;

                DateTime objUsedTime = DateTime.Now;

                if (m_objCurDataSet != null)
                {
                    DateTime objStart = m_objCurDataSet.SelectedStart;

                    DateTime objStop = m_objCurDataSet.SelectedStop;

                    // The default time for the new value is one minute after the selected stop. A
                    // selection ending at 12:00 proposes 12:01.
                    objUsedTime = objStop.AddMinutes(1);
                }

                if (m_objCurDataSet != null && m_objCurDataSet.ActiveComponent != null && m_objCurDataSet.ActiveComponent.Type == Config.MSDataSetComponents.Table)
                {
                    // In a table view, the focused column and row take priority over the selection
                    // range. The proposed time becomes one minute after the focused row's time.
                    szMSName = ((TableView)m_objCurDataSet.ActiveComponent).GetFocusedColumnName();

                    objUsedTime = ((TableView)m_objCurDataSet.ActiveComponent).GetFocusedTime().AddMinutes(1);
                }

                // The form opens only when no dock panel carries the LordaTec import caption.
                bool bOpenNewForm = true;

                foreach (DockPanel objPanel in m_objDockManger.Panels)
                {
                    if (objPanel.Text == ResWinComponents.dpLordaTecImport)
                        bOpenNewForm = false;
                }

                if (bOpenNewForm)
                {
                    //Property an das Form geben und dieses danach anzeigen und Control mitgeben.
                    XtraForm objForm = new XtraForm();

                    objForm.Text = ResWinComponents.dpAddNewValue;

                    // The control gets the dataset, its host form, the preset series name and the
                    // proposed time. It works on the dataset directly while the dialog is open.
                    AddNewDataValue objControl = new AddNewDataValue(m_objCurDataSet, objForm, szMSName, objUsedTime);

                    // The form's client area is sized to exactly fit the control, and the window
                    // cannot be maximized or minimized.
                    objForm.ClientSize = new Size(((UserControl)objControl).Size.Width, ((UserControl)objControl).Size.Height);
                    objForm.MaximizeBox = false;
                    objForm.MinimizeBox = false;

                    objForm.Controls.Add(objControl);

                    objForm.StartPosition = FormStartPosition.CenterScreen;
                    objForm.Icon = Menu.GetApplicationIcon();
                    // Modal display, so the dataset cannot be changed elsewhere while a value is
                    // being entered. The form is disposed right after it closes.
                    objForm.ShowDialog();
                                       
                    //Disposing
                    objForm.Dispose();
                }

            }
            catch { }
        }

        /// <summary>
        /// Remove Value 
        /// 
        /// Diese Funktion wird gerufen um bestehende Daten in einer Tabelle löschen zu können.
        /// </summary>    
        private void btnRemoveDataPoint_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Removal only works on a table view. ActiveComponent is read without a null
                // check, so a missing component ends in the swallowed exception.
                if (m_objCurDataSet != null && m_objCurDataSet.ActiveComponent.Type == Config.MSDataSetComponents.Table)
                {
                    //Die Daten speichern
                    DataTable objVisualnotNeedData = Menu.SaveMSDataChangedStatus();

                    //Aktuell angezeigter Datentable
                    XElement objGarabageFocused = ((TableView)m_objCurDataSet.ActiveComponent).RemoveMVfromMSDataSet();

                    //Speichern Button aktivieren
                    btnSave.Enabled = m_objCurDataSet.IsAnyDataChanged;

                    // Undo is registered only when the global API allows it, with the removed
                    // values and the earlier snapshot.
                    if (ValdeFenAPI.GlobalAPI.IsAllowUndoRegistration)
                        this.RegisterRemovePoints4Undo(objGarabageFocused, objVisualnotNeedData);                   
                }
            }
            catch { }
        }

        /// <summary>
        /// Event_StartWSTimeSelection
        /// 
        /// Ruft den Zeitselektionsdialog von der Benutzerschnittstelle auf. Dieses Event wird von der API gerufen wen die AP_WorkSpace Funktion  aufgerufen wird.
        /// 
        /// Setzen der markierten Zeiten im Aufzurufenden Workspace 
        /// </summary>
        /// <param name="objRootObject"></param>
        private Config.UserDecisions objAPI_Event_StartWSTimeSelection(object sender, object objRootObject, Guid nWSID)
        {
            // MinValue, MaxValue and Abort are the results kept when the root object is none of
            // the three expected types. In that case the method returns Abort below.
            DateTime objNewStart = DateTime.MinValue;
            DateTime objNewStop = DateTime.MaxValue;
            Config.UserDecisions objDecission = Config.UserDecisions.Abort;

            try
            {

                // The API may raise this event without a dataset as sender. In that case the
                // current dataset is used for the dialog.
                MSDataSet objDataset = sender as MSDataSet;

                if (objDataset == null)
                    objDataset = m_objCurDataSet;

                // Only one of these casts succeeds. For a series or a point, its own range serves
                // as both the limit and the preset. For a dataset, the root point sets the limits
                // and the dataset's selection is the preset.
                MeasurementSeries objMs = objRootObject as MeasurementSeries;
                MeasurementPoint objMp = objRootObject as MeasurementPoint;
                MSDataSet objMS = objRootObject as MSDataSet;

                string szDescription = ResPropLabels.laDefineTimeRange4WS;

                if (objMs != null)
                    objDecission = ShowWSTimeSelectionDialog(szDescription,objMs.Start, objMs.Stop, objMs.Start, objMs.Stop, objDataset, out objNewStart, out objNewStop );
                else if (objMp != null)
                    objDecission = ShowWSTimeSelectionDialog(szDescription, objMp.Start, objMp.Stop, objMp.Start, objMp.Stop, objDataset, out objNewStart, out objNewStop);
                else if (objMS != null)
                    objDecission = ShowWSTimeSelectionDialog(szDescription, objMS.RootMP.Start, objMS.RootMP.Stop, objMS.SelectedStart, objMS.SelectedStop, objDataset, out objNewStart, out objNewStop);
                // The dataset to update is looked up by nWSID. It can differ from the dataset that
                // hosted the dialog.
                MSDataSet objDataSetByID = GetMSDataSetByID(nWSID);

                // An inverted range is rejected even if the user confirmed the dialog.
                if (objNewStart > objNewStop) return Config.UserDecisions.Abort;

                if (objDecission == Config.UserDecisions.Abort) return Config.UserDecisions.Abort;

                if (objDataSetByID != null)
                {
                    // The chained assignment sets the selection and the displayed range to the
                    // same new start, and the next line does the same for the stop.
                    objDataSetByID.SelectedStart = objDataSetByID.DisplayStart = objNewStart;
                    objDataSetByID.SelectedStop = objDataSetByID.DisplayStop = objNewStop;
                }

            }
            catch { }
            // Reaching this point yields Yes, even when no dataset matches nWSID.
            return Config.UserDecisions.Yes;
        }

        /// <summary>
        /// btnPelraToCalc_ItemClick
        /// 
        /// ruft den PelraTo calc auf
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPelraToCalc_ItemClick(object sender, ItemClickEventArgs e)
        {

            try
            {
                // The calculator runs in a fixed-size modal form. It is told it was opened from
                // the base menu and gets two null arguments.
                XtraForm objForm = new XtraForm();

                objForm.Text = ResWinComponents.dpPelraToCalc;

                PelraToCalcView objPelraToCalcView = new PelraToCalcView(objForm, PelraToCalcView.CallComponents.BaseMenu,
                                                                            null, null);

                objForm.ClientSize = new Size(((UserControl)objPelraToCalcView).Size.Width,
                                                                ((UserControl)objPelraToCalcView).Size.Height);

                objForm.Controls.Add(objPelraToCalcView);
                objForm.StartPosition = FormStartPosition.CenterScreen;
                // Unlike the LordaTec handler, this calls the component's own GetApplicationIcon
                // rather than going through Menu.
                objForm.Icon = GetApplicationIcon();
                objForm.MaximizeBox = false;
                objForm.MinimizeBox = false;
                objForm.FormBorderStyle = FormBorderStyle.FixedDialog;
                
                // The form is disposed only after the dialog returns. An exception before that
                // skips the Dispose call.
                objForm.ShowDialog();
                objForm.Dispose();
            }
            catch { }
        }

        /// <summary>
        /// Geometrieaufnahme
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGeometryManager_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {               
                // m_GetPanel supplies a panel docked on the left, which then hosts the geometry
                // view. The panel is hooked to the shared close handler.
                DockPanel objDockPanel = m_GetPanel(DockingStyle.Left );
                                
                UC_GeometryView objControl = new UC_GeometryView(objDockPanel);

                objDockPanel.ClosedPanel += new DockPanelEventHandler(objDockPanel_ClosedPanel);

                objDockPanel.Controls.Add(objControl);
            }
            catch {}
        }

        private void btnRemoveMPGeometry_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Removal is a global notification with this component as sender. Whoever handles
                // it does the actual removal.
                ValdeFenAPI.GlobalAPI.Notify_RemoveSelectedGeometry(this);
            }
            catch { }
        }

        /// <summary>
        /// reloads the whole Workspace
        /// 
        /// Garbage Collektor nach reload starten
        ///     
        /// Axisskalierung zurücksetzen, falls Reload geclicked wird.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReload_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                //Ausgewählter Zeitraum
                Config.UserDecisions objDecision = Config.UserDecisions.Abort;
               
                //Aktuelles CurrentMSDataSet mit curser
                if (m_objCurDataSet != null)
                {
                    //Zeit, über die alle Messungen verfügen
                    DateTime objAbsStart = m_objCurDataSet.RootMP.Start;
                    // The root point's start and stop are the outer bounds the user may choose
                    // from when reloading.
                    DateTime objAbsStop = m_objCurDataSet.RootMP.Stop;

                    //Zeitraum des CurrentMSDataSets
                    DateTime objStart = m_objCurDataSet.SelectedStart;
                    // The current selection is the preset of the dialog.
                    DateTime objStop = m_objCurDataSet.SelectedStop;

                    //Neuer Zeitpunkt
                    DateTime objNewStart;
                    DateTime objNewStop;

                    //Soll der Nutzer hier einen neuen Zeitraum wählen.
                    objDecision = ShowWSTimeSelectionDialog(ResPropLabels.laReDefineTimeRange4WS,
                        objAbsStart, objAbsStop, m_objCurDataSet.SelectedStart, m_objCurDataSet.SelectedStop,
                        m_objCurDataSet, out objNewStart, out objNewStop);

                    // An inverted range ends the reload before anything is reloaded and also skips
                    // the garbage collection below.
                    if (objNewStart > objNewStop) return;

                    //Wenn erfolgreich gewählt
                    if (objDecision == Config.UserDecisions.Yes)
                    {
                        // Only a confirmed choice reloads. The axis update then uses SelectedStart
                        // and SelectedStop as they stand after the reload, not the raw dialog
                        // values.
                        m_objCurDataSet.ReloadMSDataSet(objNewStart, objNewStop);

                        //Aufgrund des neuen Datazeitraums wird die Skallierung der Achsen neu dargestellt.
                        ValdeFenAPI.GlobalAPI.Notify_DataSetPropertiesAxisUpdate(this, m_objCurDataSet.SelectedStart, m_objCurDataSet.SelectedStop);
                    }

                    //Starte den GB
                    System.GC.Collect();
                }
            }
            catch { }
        }

        /// <summary>
        /// ShowWSTimeSelectionDialog
        /// 
        /// Zum Herunterladen zum Messpunkt im Attribute des Workspace neue Daten anhängen kann der einzulesende Zeitraum gewählt werden.
        /// </summary>
        /// <returns></returns>
        private Config.UserDecisions ShowWSTimeSelectionDialog(string szDialogDescription, DateTime objAbsStart, DateTime objAbsStop,
            DateTime objCurStart, DateTime objCurStop, MSDataSet objDesiredMSDataSet
            , out DateTime objNewStart, out DateTime objNewStop)
        {
            // The defaults apply when no dataset is given: Abort, with the current range returned
            // unchanged through the out parameters.
            Config.UserDecisions objDecision = Config.UserDecisions.Abort;

            objNewStart = objCurStart;
            objNewStop = objCurStop;

            try
            {
                if (objDesiredMSDataSet != null)
                {
                    //Property an das Form geben und dieses danach anzeigen und Control mitgeben.
                    XtraForm objForm = new XtraForm();

                    objForm.Text = ResWinComponents.dpLoadAddData;

                    // The control's constructor gets the dataset's selection. The properties set
                    // below then replace the limits and the preset before the form is shown.
                    UC_WorkspaceTimeSelection objControl = 
                        new UC_WorkspaceTimeSelection(objForm, 
                            objDesiredMSDataSet.SelectedStart, objDesiredMSDataSet.SelectedStop);

                    objForm.ClientSize = new Size(((UserControl)objControl).Size.Width, ((UserControl)objControl).Size.Height);

                    objForm.Controls.Add(objControl);
                    objForm.StartPosition = FormStartPosition.CenterScreen;
                    objForm.Icon = GetApplicationIcon();
                    objForm.MaximizeBox = false;
                    objForm.MinimizeBox = false;
                    objForm.FormBorderStyle = FormBorderStyle.FixedDialog;

                    // AbsStart and AbsStop limit the range the user may choose.
                    objControl.AbsStart = objAbsStart;                                  //Min Date für alle Messungen
                    objControl.AbsStop = objAbsStop;                                    //Max Date für alle Messungen

                    objControl.StartDate = objCurStart;                                 //Aktuelles Startdatum (letzter Wert)
                    objControl.StopDate = objCurStop;                                   //Aktuelles Stopdatum (aktuelle Zeit)
                    objControl.DialogText = szDialogDescription;                        //Beschreibung des Datatimetab im Fenster

                    objForm.ShowDialog();

                    // CloseType and the chosen dates are read after ShowDialog returns but before
                    // Dispose, while the control is still alive.
                    objDecision = objControl.CloseType;

                    objNewStart = objControl.StartDate;
                    objNewStop = objControl.StopDate;

                    //Disposing
                    objForm.Dispose();
                }
            }
            catch { }

            return objDecision;
        }

        /// <summary>
        /// Let the user decide the organisation unit
        /// </summary>
        /// <returns></returns>
        private Config.UnitRegion objAPI_Event_GetUnitRegionDecission(string szSkinName)
        {
            // None is returned when the dialog fails or the user closes it without a choice the
            // control reports.
            Config.UnitRegion objDecision = Config.UnitRegion.None;

            try
            {
                XtraForm objForm = new XtraForm();

                objForm.Text = ResWinComponents.dpGetUnitRegion;

                // The skin is applied from the caller's name before the control is created, so the
                // dialog matches the caller's look.
                objForm.LookAndFeel.SetSkinStyle(szSkinName);

                UC_UnitRegion objControl = new UC_UnitRegion(objForm);

                objForm.ClientSize = new Size(((UserControl)objControl).Size.Width, ((UserControl)objControl).Size.Height);

                objForm.Controls.Add(objControl);
                objForm.StartPosition = FormStartPosition.CenterScreen;
                objForm.Icon = GetApplicationIcon();
                objForm.MaximizeBox = false;
                objForm.MinimizeBox = false;
                objForm.FormBorderStyle = FormBorderStyle.FixedDialog;

                objForm.ShowDialog();

                // The chosen region is read from the control after the modal dialog closes and
                // before the form is disposed.
                objDecision = objControl.Region;

                //Disposing
                objForm.Dispose();
            }
            catch { }

            return objDecision;
        }
        
        /// <summary>
        /// passt die Beschriftung der Regel- und Selektionsbuttons an den aktuellen Zustand an
        /// </summary>        
        private void AdaptStatusMouseActionButtons()
        {
            try
            {
                // Without a current dataset, the captions keep whatever they last showed.
                if (m_objCurDataSet == null) return;

                // Each button acts as a toggle. Its caption offers to remove the rule or selection
                // when one is active and to add it otherwise.
                if (m_objCurDataSet.IsRuleActive)
                    btnActivateRule.Caption = ResPropLabels.laRemoveRule;
                else
                    btnActivateRule.Caption = ResPropLabels.laAddRule;

                if (m_objCurDataSet.IsSelectionActive)
                    btnActivateSelection.Caption = ResPropLabels.laRemoveSelection;
                else
                    btnActivateSelection.Caption = ResPropLabels.laAddSelection;
            }
            catch { }
        }

        #endregion
    }
}
