/*
 * Shows one measurement point in a tabbed editor. Each page is filled from m_objMP when it becomes
 * the selected page, and most text editors write their value straight back into the point or its
 * MPInfo on every change, so nothing is buffered. The image and document grids are bound to
 * DataTables that are rebuilt from the point's lists after each add or remove, and unbound columns
 * supply thumbnails and icons per row. The workspace page keeps the chosen workspace in
 * m_objSelectedWS, exposed through SelectedWorkspace. The geometry and storm-water pages load
 * extra XML configurations that btnSave_Click writes back, depending on which page is open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;

using ValdeFen.Utilities;
using ValdeFen.Utilities.StandardCalculations;
using ValdeFen.Common;
using ValdeFen.ApplStructure;
using ValdeFen.WinComponents.ReportGeneration;
using ValdeFen.WinComponents.Message;

using System.Xml.Linq;

namespace ValdeFen.WinComponents.Properties
{
    using Graphic = ValdeFen.Utilities.Graphic;
    
    public partial class DetailedMPProperties : XtraUserControl
    {
        /// <summary>
        /// Starts true so that m_Dispose does nothing on an instance made with the parameterless
        /// constructor. The full constructor sets it to false only after it has subscribed to the
        /// culture event, so m_Dispose never removes a handler that was not added.
        /// </summary>
        private bool m_isDisposed = true;
        /// <summary>
        /// The point that every page reads from and every editor handler writes into. Only the
        /// three-argument constructor sets it.
        /// </summary>
        private MeasurementPoint m_objMP;
        /// <summary>
        /// The container that holds this control. Closing and retitling act only when it is a Form
        /// or an XtraForm; any other host is ignored.
        /// </summary>
        private object m_objHost;
        /// <summary>
        /// The workspaces read on each visit to the workspace page. List box items are added in
        /// this list's order, so a list box index is also an index into this list.
        /// </summary>
        private List<Workspace> m_cWorkspaceSummary;
        /// <summary>
        /// The list box index remembered by the load and save buttons. The delete button resets it
        /// to -1.
        /// </summary>
        private int m_nSelectedWS = -1;
        /// <summary>
        /// The workspace whose details are shown. The name and description editors write into it
        /// directly while it is non-null.
        /// </summary>
        private Workspace m_objSelectedWS;
        /// <summary>
        /// The "Geometries" wrapper element, holding at most one "Geometry" child that has a Type
        /// attribute. Null means m_vInitGeometry must read the stored GeometryInfo again.
        /// </summary>
        private XElement m_xGeometries;
        /// <summary>
        /// The "Geometry" element now in effect. When it is null, m_vInitGeometry falls back to the
        /// channel list with the first radio option.
        /// </summary>
        private XElement m_xCurrGeometry;
        /// <summary>
        /// Maps drop-down labels to geometry types. It is replaced whenever InitGeoDropDown
        /// switches between the channel list and the weir list.
        /// </summary>
        private SortedDictionary<string, Config.Geometries> m_cGeometries;
        /// <summary>
        /// The geometry type currently chosen. It is used to preselect a drop-down item and to
        /// restore the old label when the user declines a change of shape.
        /// </summary>
        private Config.Geometries m_nSelectedGeo;
        /// <summary>
        /// The hosted geometry editor. When it is set, btnSave_Click asks it to save its settings
        /// into the Geometry element.
        /// </summary>
        private IClientControl m_ucGeometryControl;

        /// <summary>
        /// Designer-only constructor. It leaves m_objMP and m_objHost null, and the page-filling
        /// code dereferences m_objMP, so real use needs the other constructor.
        /// </summary>
        public DetailedMPProperties()
        {
            // Creates the designer controls. Every later line that touches a control depends on
            // this running first.
            InitializeComponent();
            la_NumCompVal.Visible = false;
            la_NumMSVal.Visible = false;
        }
        /// <summary>
        /// detailed property window
        /// </summary>
        /// <param name="objHost">host window (container)</param>
        /// <param name="objMP">measurementpoint</param>
        /// <param name="nTCPageIndex">index of the tab page to show, -1 to fill the current one</param>
        public DetailedMPProperties(object objHost, MeasurementPoint objMP, short nTCPageIndex)
        {
            InitializeComponent();
            m_objHost = objHost;
            m_objMP = objMP;
            // Only an XtraForm host gets a Disposed hook, which runs m_Dispose so that the global
            // culture subscription is dropped when the host form goes away.
            XtraForm objForm = m_objHost as XtraForm;
            if (objForm != null)
            {
                objForm.Disposed += new EventHandler(objForm_Disposed);
            }
            
            // Changing SelectedTabPageIndex raises SelectedPageChanged, which fills the requested
            // page. With -1 the designer's current page (tcpGeneral) is kept and filled by calling
            // the handler directly with null arguments.
            if (nTCPageIndex != -1)
            {
                this.tcMPdetails.SelectedTabPageIndex = (Int32)nTCPageIndex;
            }
            else
            {
                tcMPdetails_SelectedPageChanged(null, null);
            }

            // This subscription is removed again in m_Dispose. It is made before m_isDisposed
            // becomes false, so the two stay paired.
            ValdeFenAPI.GlobalAPI.Event_UICultureChanged += new Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);
            m_isDisposed = false;

            ConfigFlags flags = ValdeFenAPI.GlobalAPI.AppSetting.ApplComponents;
            // The storm-water page is disabled when the application component flag for it is off.
            if (flags.GetBitValue(Config.ApplComponents.ValdeFenStormWater.ToString()) == false)
            {
                tcpStormWater.PageEnabled = false;
            }

            // Both pages are hidden after the flag check regardless of its result, so the flag
            // only decides the Enabled state that a later visibility change would reveal.
            tcpStormWater.PageVisible = false;
            tcpGeometry.PageVisible = false;
        }
        private void objForm_Disposed(object sender, EventArgs e)
        {
            m_Dispose();
        }


        /// <summary>
        /// Runs at most once because of the flag. The culture handler is removed with a new
        /// delegate instance; this works because delegate equality compares the target and the
        /// method. The geometry label map is emptied and released. Controls are left to the normal
        /// Dispose.
        /// </summary>
        public void m_Dispose()
        {
            if(m_isDisposed)
                return;

            ValdeFenAPI.GlobalAPI.Event_UICultureChanged -= new Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);

            if (m_cGeometries != null)
            {
                m_cGeometries.Clear();
                m_cGeometries = null;
            }

            m_isDisposed = true;

        }

        /// <summary>
        /// Fills the page that has just been selected. The case numbers follow the designer's
        /// TabPages order: General, AddInfo, Contact, Location, Images, Documents, WorkSpace,
        /// Geometry, StormWater. Reordering pages in the designer therefore changes which case
        /// runs. The sender and event arguments are unused, so callers pass nulls.
        /// </summary>
        private void tcMPdetails_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // Every page starts with Save, Load and Finish enabled. The workspace case turns some
            // of them off again.
            btnSave.Enabled = true;
            btnLoadWS.Enabled = true;
            btnFinish.Enabled = true;
            switch (tcMPdetails.SelectedTabPageIndex)
            {
                case 0:
                    {
                        // general page
                        this.edtDescription.EditValue = Config.szGetFormatedText(m_objMP.Description);
                        this.edtName.Text = m_objMP.Name;
                        this.edtSerialNumber.Text = m_objMP.SerialNumber;
                        this.la_IDValue.Text = m_objMP.ID.ToString();
                        this.la_CreationDateValue.Text = m_objMP.CreationDate.ToString();
                        // DateTime.MinValue marks a start or stop that was never set, and it is
                        // shown as "-".
                        if (m_objMP.Start == DateTime.MinValue)
                            this.la_StartValue.Text = "-";
                        else
                            this.la_StartValue.Text = m_objMP.Start.ToString();
                        if (m_objMP.Stop == DateTime.MinValue)
                            this.la_StopValue.Text = "-";
                        else
                            this.la_StopValue.Text = m_objMP.Stop.ToString();
                        // Runs on every visit to the general page, so the preview image is
                        // reloaded from disk each time.
                        m_vInitFrontImage();
                    }
                    break;
                case 1:
                    {
                        // additional info page
                        this.edtPurpose.Text = m_objMP.MPInfo.MPMeasurementPurpose;
                        this.edtChamberID.Text = m_objMP.MPInfo.MPChamberNumber;
                        this.edtBuilding.Text = m_objMP.MPInfo.MPBuildingDescription;
                        this.edtTimeZone.Text = m_objMP.MPInfo.MPTimeZone;
                        this.edtCycleEvent.Text = m_objMP.MPInfo.CycleEvent;
                        this.edtCycleFurther.Text = m_objMP.MPInfo.CycleFurther;
                        this.edtCycleNormal.Text = m_objMP.MPInfo.CycleNormal;
                        this.edtCycleThreshold.Text = m_objMP.MPInfo.CycleThreshold;
                        this.edtMEAddDevices.Text = m_objMP.MPInfo.MEAddDevices;
                        this.edtMEDevice.Text = m_objMP.MPInfo.MEDeviceType;
                        this.edtMELevelMeasurement.Text = m_objMP.MPInfo.MELevelMeasurement;
                        this.edtMEVelocityMeasuremente.Text = m_objMP.MPInfo.MEVelocityMeasurement;
                        this.edtProfileType.Text = m_objMP.MPInfo.GeoProfileType;
                        this.edtProfileMaterial.Text = m_objMP.MPInfo.GeoProfileMaterial;
                        this.edtDN.Text = m_objMP.MPInfo.GeoDN;
                        this.edtHeight.Text = m_objMP.MPInfo.GeoHeight;
                        this.edtWidth.Text = m_objMP.MPInfo.GeoWidth;
                    }
                    break;
                case 2:
                    {
                        // contacts page
                        this.edtContactFamilyName.Text = m_objMP.MPInfo.ContactLastName;
                        this.edtContactMailAddress.Text = m_objMP.MPInfo.ContactMailAddress;
                        this.edtContactName.Text = m_objMP.MPInfo.ContactFirstName;
                        this.edtContactPhone.Text = m_objMP.MPInfo.ContactPhone;
                        this.edtStreet.Text = m_objMP.MPInfo.LocationStreet;
                        this.edtCity.Text = m_objMP.MPInfo.LocationCity;
                        this.edtRegion.Text = m_objMP.MPInfo.LocationRegion;
                        this.edtPostcode.Text = m_objMP.MPInfo.LocationPostcode;
                        this.edtGPSInfo.Text = m_objMP.MPInfo.LocationGPSInfo;
                    }
                    break;
                case 3:
                    {
                        // locations page
                        this.edtStreet.Text = m_objMP.MPInfo.LocationStreet;
                        this.edtCity.Text = m_objMP.MPInfo.LocationCity;
                        this.edtRegion.Text = m_objMP.MPInfo.LocationRegion;
                        this.edtPostcode.Text = m_objMP.MPInfo.LocationPostcode;
                        this.edtGPSInfo.Text = m_objMP.MPInfo.LocationGPSInfo;
                    }
                    break;
                case 4:
                    {
                        // images page
                        this.gcImageCollection.DataSource = m_GetImageTable();
                        this.gvImageCollection.BestFitColumns();
                        this.gvImageCollection.RefreshData();
                    }
                    break;
                case 5:
                    {
                        // documents page
                        this.gcDocCollection.DataSource = m_GetDocTable();
                        this.gvDocCollection.RefreshData();
                    }
                    break;
                case 6:
                    {
                        // workspace tab page
                        m_cWorkspaceSummary = ValdeFenAPI.GlobalAPI.ReadWorkspaces(m_objMP);
                        this.lcWorkspaces.Items.Clear();

                        // The component and series counts stay hidden on this page whichever
                        // workspace is selected.
                        this.la_NumMSVal.Visible = false;
                        this.la_NumCompVal.Visible = false;
                        this.laNumComp.Visible = false;
                        this.laNumMS.Visible = false;

                        foreach(Workspace objWS in m_cWorkspaceSummary)
                        {
                            // A workspace with an empty name is listed by its creation date
                            // instead.
                            if (objWS.Name != string.Empty)
                                this.lcWorkspaces.Items.Add(objWS.Name);
                            else
                                this.lcWorkspaces.Items.Add(objWS.CreationDate);
                        }
                        // With no workspaces, all three workspace buttons are disabled, including
                        // btnLoadWS, which was enabled at the top of this method. The user is told
                        // through a Medium-level message.
                        if (m_cWorkspaceSummary.Count == 0)
                        {
                            btnSaveWS.Enabled = false;
                            btnLoadWS.Enabled = false;
                            btnDeleteWS.Enabled = false;
                            ValdeFenAPI.GlobalAPI.Notify_Message(this, new SysMessage(MsgLevel.Medium, MsgCategory.System, MsgAccess.User, ResMessages.inNoWorkspace));
                        }
                        // Save and Finish are off on this page, because workspace changes go
                        // through btnSaveWS or btnLoadWS.
                        btnSave.Enabled = false;
                        btnFinish.Enabled = false;
                        break;
                    }
                case 7:
                    {
                        // geometry
                        m_vInitGeometry();
                        break;
                    }
                case 8:
                    {
                        // StormWater
                        InitStromWaterReport();
                        break;
                    }
            }
        }
        
        /// <summary>
        /// Builds the image grid's source table. The Name, Checked and Comment columns match
        /// gvImageCollection's field names, and the Image column stays unbound and is filled per
        /// row by gvImageCollection_CustomUnboundColumnData. Checked always starts false. A null
        /// Images list gives an empty table that still has its columns. A row that throws while
        /// being built is skipped without notice.
        /// </summary>
        private System.Data.DataTable m_GetImageTable()
        {
            System.Data.DataTable dsIC = new System.Data.DataTable();
            dsIC.Columns.Add("Name", System.Type.GetType("System.String"));
            dsIC.Columns.Add("Checked", System.Type.GetType("System.Boolean"));
            dsIC.Columns.Add("Comment", typeof(string));
            if (m_objMP.Images != null )
            {
                foreach (string szImage in m_objMP.Images)
                {
                    try
                    {
                        DataRow rw = dsIC.NewRow();
                        rw["Name"] = szImage;
                        rw["Checked"] = false;
                        // The comment is looked up by file name, so each row shows the point's
                        // stored comment for that image.
                        rw["Comment"] = m_objMP.GetImageComment(szImage);
                        dsIC.Rows.Add(rw);
                    }
                    catch
                    { }
                }
            }
            return dsIC;
        }
        /// <summary>
        /// Same shape as the image table but without a Comment column. The Icon column is unbound
        /// and supplied by gvDocCollection_CustomUnboundColumnData.
        /// </summary>
        private System.Data.DataTable m_GetDocTable()
        {
            System.Data.DataTable dsIC = new System.Data.DataTable();
            dsIC.Columns.Add("Name", System.Type.GetType("System.String"));
            dsIC.Columns.Add("Checked", System.Type.GetType("System.Boolean"));
            
            if (m_objMP.Documents != null)
            {
                foreach (string szDoc in m_objMP.Documents)
                {
                    try
                    {
                        DataRow rw = dsIC.NewRow();
                        rw["Name"] = szDoc;
                        rw["Checked"] = false;
                        dsIC.Rows.Add(rw);
                    }
                    catch
                    { }
                }
            }
            return dsIC;
        }

        /// <summary>
        /// Saves the extra configuration of the open page, then, on every page, calls
        /// vChangeProperties and raises the project-structure notification. Plain field edits have
        /// already been written into m_objMP by the editor handlers. An ErrorException carries its
        /// own SysMessage; any other exception is wrapped as an Important user message.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (tcMPdetails.SelectedTabPage == tcpGeometry)
                {
                    // Element returns null when the wrapper has no Geometry child, and that null
                    // is passed on as it is.
                    XElement objConfig = m_xGeometries.Element("Geometry");
                    if (m_ucGeometryControl != null)
                        m_ucGeometryControl.SaveUserControlConfig(objConfig);

                    ValdeFenAPI.GlobalAPI.WriteMPAddConfig(m_objMP, objConfig, Config.MPAdditionalConfigurations.GeometryInfo);
                }
                else if (tcMPdetails.SelectedTabPage == tcpStormWater)
                {
                    // Relies on InitStromWaterReport having put the report control at index 0 of
                    // the panel. If the page was never filled, the indexer throws and the catch
                    // below reports it.
                    SB_StormWaterOverflow objReport = ((SB_StormWaterOverflow)this.pcStormWaterReport.Controls[0]);
                    XElement objConfig = objReport.Configuration;
                    ValdeFenAPI.GlobalAPI.WriteMPAddConfig(m_objMP, objConfig, Config.MPAdditionalConfigurations.StormWaterRep);
                }
                // Runs after any extra configuration has been written, so it also happens on pages
                // that have no extra configuration.
                m_objMP.vChangeProperties();
                ValdeFenAPI.GlobalAPI.Notify_ProjectStructureChanged(this, "");
            }
            catch (ErrorException ex)
            {
                ValdeFenAPI.GlobalAPI.Notify_Message(this, ex.SysMessage);
            }
            catch (System.Exception ex)
            {
                ValdeFenAPI.GlobalAPI.Notify_Message(this, new SysMessage(MsgLevel.Important, MsgCategory.System, MsgAccess.User, ex.Message));
            }
        }

        /// <summary>
        /// Closes with Cancel. Edits already pushed into m_objMP by the editor handlers are not
        /// undone here.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            m_vCloseForm(DialogResult.Cancel);
        }

        /// <summary>
        /// Save runs first and catches its own errors, so the form closes with Ignore even when
        /// saving reported a problem.
        /// </summary>
        private void btnFinish_Click(object sender, EventArgs e)
        {
            btnSave_Click(sender, e);
            m_vCloseForm(DialogResult.Ignore);
        }

        /// <summary>
        /// Does nothing unless the host is a Form. This control is disposed before the host's
        /// DialogResult is set and the host is closed.
        /// </summary>
        private void m_vCloseForm(DialogResult res)
        {
            Form objPI = m_objHost as Form;
            if (objPI != null)
            {
                this.Dispose();
                objPI.DialogResult = res;
                objPI.Close();
            }
        }

        /// <summary>
        /// Shows the first image of the point in pictureEdit1, scaled to fit the box. Example with
        /// a 1200x900 image and a 400-pixel-wide box: percent = 1200/400*1.1 = 3.3, so both sides
        /// are divided by 3.3, giving about 364x273 and leaving a 10 percent margin. The height
        /// check then runs on the already reduced image.
        /// </summary>
        private void m_vInitFrontImage()
        {
            if (m_objMP.Images.Count > 0)
            {
                string szFile = System.IO.Path.Combine(m_objMP.ImagesFolder, m_objMP.Images[0]);
                // Image.FromFile throws for a missing or unreadable file, and nothing in this
                // method catches it.
                System.Drawing.Image img = System.Drawing.Image.FromFile(szFile);
                if (img != null)
                {
                    if (img.Width > pictureEdit1.Width)
                    {
                        float percent = (1f * img.Width) / (this.pictureEdit1.Width) * 1.1f;
                        // Both sides are divided by the same factor, so the aspect ratio is kept.
                        img = Graphic.ResizeImage(img, Convert.ToInt32((float)img.Height / percent), Convert.ToInt32((float)img.Width / percent), true);
                    }
                    if (img.Height > pictureEdit1.Height)
                    {
                        float percent = (1f * img.Height) / (this.pictureEdit1.Height) * 1.1f;
                        img = Graphic.ResizeImage(img, Convert.ToInt32((float)img.Height / percent), Convert.ToInt32((float)img.Width / percent), true);
                    }
                    pictureEdit1.Image = img;
                }
            }
            else
            {
                // With no images, the picture box is hidden instead of showing an empty frame.
                pictureEdit1.Visible = false;
            }
        }
        #region Event Controls
        #region General
        /// <summary>
        /// Each of these handlers writes into m_objMP on every change, with no buffer. This
        /// includes the write-backs that happen while a page is being filled.
        /// </summary>
        private void edtName_EditValueChanged(object sender, EventArgs e)
        {
            m_objMP.Name = edtName.Text;
        }
        private void edtDescription_EditValueChanged(object sender, EventArgs e)
        {
            m_objMP.Description = edtDescription.Text;
        }
        private void edtSerialNumber_EditValueChanged(object sender, EventArgs e)
        {
            m_objMP.SerialNumber = edtSerialNumber.Text;
        }
        /// <summary>
        /// The MPInfo fields are plain strings, and the text is stored without any parsing or
        /// validation.
        /// </summary>
        private void edtPurpose_EditValueChanged(object sender, EventArgs e)
        {
            m_objMP.MPInfo.MPMeasurementPurpose = edtPurpose.Text;
        }
        private void edtChamberID_EditValueChanged(object sender, EventArgs e)
        {
            m_objMP.MPInfo.MPChamberNumber = edtChamberID.Text;
        }
        private void edtBuilding_EditValueChanged(object sender, EventArgs e)
        {
            m_objMP.MPInfo.MPBuildingDescription = edtBuilding.Text;
        }

        #endregion
        #region geometric
        /// <summary>
        /// The profile, DN, width and height values are stored as the raw editor text, not as
        /// numbers.
        /// </summary>
        private void edtProfileType_EditValueChanged(object sender, EventArgs e)
        {
            m_objMP.MPInfo.GeoProfileType = edtProfileType.Text;
        }

        private void edtProfileMaterial_EditValueChanged(object sender, EventArgs e)
        {
            m_objMP.MPInfo.GeoProfileMaterial = edtProfileMaterial.Text;
        }

        private void edtDN_EditValueChanged(object sender, EventArgs e)
        {
            m_objMP.MPInfo.GeoDN = edtDN.Text;
        }

        private void edtWidth_EditValueChanged(object sender, EventArgs e)
        {
            m_objMP.MPInfo.GeoWidth = edtWidth.Text;
        }

        private void edtHeight_EditValueChanged(object sender, EventArgs e)
        {
            m_objMP.MPInfo.GeoHeight = edtHeight.Text;
        }
        #endregion
        #region measurement equipment
        private void edtMEDevice_EditValueChanged(object sender, EventArgs e)
        {
            m_objMP.MPInfo.MEDeviceType = edtMEDevice.Text;
        }

        private void edtMELevelMeasurement_EditValueChanged(object sender, EventArgs e)
        {
            m_objMP.MPInfo.MELevelMeasurement = edtMELevelMeasurement.Text;
        }

        private void edtMEVelocityMeasuremente_EditValueChanged(object sender, EventArgs e)
        {
            m_objMP.MPInfo.MEVelocityMeasurement = edtMEVelocityMeasuremente.Text;
        }

        private void edtMEAddDevices_EditValueChanged(object sender, EventArgs e)
        {
            m_objMP.MPInfo.MEAddDevices = edtMEAddDevices.Text;
        }
        #endregion 
        #region Cycle
        /// <summary>
        /// The cycle values and the time zone are likewise kept as free text in MPInfo.
        /// </summary>
        private void edtCycleNormal_EditValueChanged(object sender, EventArgs e)
        {
            m_objMP.MPInfo.CycleNormal = edtCycleNormal.Text;
        }

        private void edtCycleEvent_EditValueChanged(object sender, EventArgs e)
        {
            m_objMP.MPInfo.CycleEvent = edtCycleEvent.Text;
        }

        private void edtCycleFurther_EditValueChanged(object sender, EventArgs e)
        {
            m_objMP.MPInfo.CycleFurther = edtCycleFurther.Text;
        }

        private void edtCycleThreshold_EditValueChanged(object sender, EventArgs e)
        {
            m_objMP.MPInfo.CycleThreshold = edtCycleThreshold.Text;
        }

        private void edtTimeZone_EditValueChanged(object sender, EventArgs e)
        {
            m_objMP.MPInfo.MPTimeZone = edtTimeZone.Text;
        }
        #endregion

        #region Contact
        private void edtContactName_EditValueChanged(object sender, EventArgs e)
        {
            m_objMP.MPInfo.ContactFirstName = edtContactName.Text;
        }

        private void edtContactFamilyName_EditValueChanged(object sender, EventArgs e)
        {
            m_objMP.MPInfo.ContactLastName = edtContactFamilyName.Text;
        }

        private void edtContactMailAddress_EditValueChanged(object sender, EventArgs e)
        {
            m_objMP.MPInfo.ContactMailAddress = edtContactMailAddress.Text;
        }

        private void edtContactPhone_EditValueChanged(object sender, EventArgs e)
        {
            m_objMP.MPInfo.ContactPhone = edtContactPhone.Text;
        }
        #endregion
        #region Locations
        /// <summary>
        /// These editors live in gcAddress on the contact page. Cases 2 and 3 both fill them, and
        /// both trigger these write-backs.
        /// </summary>
        private void edtStreet_EditValueChanged(object sender, EventArgs e)
        {
            m_objMP.MPInfo.LocationStreet = edtStreet.Text;
        }

        private void edtCity_EditValueChanged(object sender, EventArgs e)
        {
            m_objMP.MPInfo.LocationCity = edtCity.Text;
        }

        /// <summary>
        /// The designer wires edtPostcode to this handler despite the different casing of the
        /// method name.
        /// </summary>
        private void edtPostCode_EditValueChanged(object sender, EventArgs e)
        {
            m_objMP.MPInfo.LocationPostcode = edtPostcode.Text;
        }

        private void edtRegion_EditValueChanged(object sender, EventArgs e)
        {
            m_objMP.MPInfo.LocationRegion = edtRegion.Text;
        }

        private void edtGPSInfo_EditValueChanged(object sender, EventArgs e)
        {
            m_objMP.MPInfo.LocationGPSInfo = edtGPSInfo.Text;
        }
        #endregion
        #region Images

        /// <summary>
        /// Picks the starting folder: the last directory used if one is set, otherwise AppDataPath.
        /// If that folder does not exist, SetAppDataPath runs and AppDataPath is read again. The
        /// chosen file's folder is remembered for the next dialog, and the full path is handed to
        /// AddImage.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            System.IO.DirectoryInfo di = null;
            if (ValdeFenAPI.GlobalAPI.AppSetting.LastDirectory != null)
                di = ValdeFenAPI.GlobalAPI.AppSetting.LastDirectory;
            else
                di = new System.IO.DirectoryInfo(ValdeFenAPI.GlobalAPI.AppSetting.AppDataPath);

            if (!di.Exists)
            {
                BaseMenu.BaseComp.SetAppDataPath();
                di = new System.IO.DirectoryInfo(ValdeFenAPI.GlobalAPI.AppSetting.AppDataPath);
            }
            string szFile = string.Empty;
            try
            {
               
                this.openFileDialog1.InitialDirectory = di.FullName;
                this.openFileDialog1.FileName = string.Empty;
                // The filter offers JPEG and PNG. The dialog is shared with btnAddDoc, which sets
                // its own filter.
                this.openFileDialog1.Filter = "JPEG (*.jpg)|*.jpg|Portable Network Graphics (*.png)|*.png";
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    szFile = this.openFileDialog1.FileName;
                    System.IO.FileInfo fiTmp = new System.IO.FileInfo(openFileDialog1.FileName);
                    if (fiTmp != null)
                    {
                        ValdeFenAPI.GlobalAPI.AppSetting.LastDirectory = fiTmp.Directory;
                    }

                    m_objMP.AddImage(szFile);
                }
                // Resets the shared dialog so the settings used here do not carry over to the next
                // use.
                openFileDialog1.Reset();
                
                // The grid is rebuilt even when the dialog was cancelled, which also clears any
                // Checked marks.
                this.gcImageCollection.DataSource = m_GetImageTable();
                this.gvImageCollection.RefreshData();
                this.gvImageCollection.BestFitColumns();
            }
            catch (ErrorException ex)
            {
                ValdeFenAPI.GlobalAPI.Notify_Message(this, ex.SysMessage);
            }
            catch (System.Exception ex)
            {
                ValdeFenAPI.GlobalAPI.Notify_Message(this, new SysMessage(MsgLevel.Important, MsgCategory.System, MsgAccess.User, ex.Message));
            }
        }

        /// <summary>
        /// Enumerates the bound table, not m_objMP.Images, so removing images does not change the
        /// collection being iterated. If the page was never filled, DataSource is null and the
        /// resulting exception surfaces through the generic catch as a user message.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable table = this.gcImageCollection.DataSource as System.Data.DataTable;
                foreach (DataRow rw in table.Rows)
                {
                    if (Convert.ToBoolean(rw["Checked"]))
                    {
                        m_objMP.RemoveImage(rw["Name"].ToString());
                    }
                }
                // Rebuilding the table from the point drops the removed rows and resets every
                // Checked mark.
                this.gcImageCollection.DataSource = m_GetImageTable();
                this.gvImageCollection.RefreshData();
            }
            catch (ErrorException ex)
            {
                ValdeFenAPI.GlobalAPI.Notify_Message(this, ex.SysMessage);
            }
            catch (System.Exception ex)
            {
                ValdeFenAPI.GlobalAPI.Notify_Message(this, new SysMessage(MsgLevel.Important, MsgCategory.System, MsgAccess.User, ex.Message));
            }
        }

        /// <summary>
        /// Supplies the thumbnail for the unbound Image column one row at a time.
        /// ListSourceRowIndex addresses the DataTable row in source order. The thumbnail is scaled
        /// to a height of 60: a 600x400 file gives fPercent = 400/60 ≈ 6.67 and a width of 600/6.67
        /// = 90. Smaller images are copied into a new Bitmap, so the using block can release the
        /// file.
        /// </summary>
        private void gvImageCollection_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (e.Column.FieldName =="Image" && e.IsGetData)
            {
                // The round trip through a string gives back the same integer index.
                string szRowIndex = e.ListSourceRowIndex.ToString();
                int nIndex = Convert.ToInt32(szRowIndex);
                DataTable dt = this.gcImageCollection.DataSource as System.Data.DataTable;
                if (dt != null)
                {
                    string szFilename = System.IO.Path.Combine(m_objMP.ImagesFolder, dt.Rows[nIndex]["Name"].ToString());
                    System.Drawing.Image img;
                    using (System.Drawing.Image imgFile = System.Drawing.Image.FromFile(szFilename))
                    {
                        if (imgFile.Height > 60)
                        {
                            float fPercent = (float)imgFile.Height / 60;
                            img = Graphic.ResizeImage(imgFile, 60, Convert.ToInt32((float)imgFile.Width / fPercent), true);
                        }
                        else
                            img = new System.Drawing.Bitmap(imgFile);
                    }
                    e.Value = img;
                }

            }
        }

        /// <summary>
        /// Opens the first selected row in a modal viewer, using the row's Name joined to
        /// ImagesFolder. Nothing happens when there is no table or no selected row.
        /// </summary>
        private void gvImageCollection_DoubleClick(object sender, EventArgs e)
        {
            DataTable table = this.gcImageCollection.DataSource as System.Data.DataTable;
            int[] selectedRows = this.gvImageCollection.GetSelectedRows();
            if (table == null || selectedRows == null || selectedRows.Length == 0)
                return;

            string szFile = System.IO.Path.Combine(m_objMP.ImagesFolder, table.Rows[selectedRows[0]]["Name"].ToString());
            ShowImage(szFile);
        }
      
        /// <summary>
        /// When the comment memo loses focus, its text goes into the focused row's Comment cell and
        /// into the point through SetImageComment, keyed by the row's file name. A sender that is
        /// not a MemoEdit is ignored.
        /// </summary>
        private void repComment_Leave(object sender, EventArgs e)
        {
            MemoEdit objME = (sender as MemoEdit);
            if (objME == null)
            {
                return;
            }
            if (gvImageCollection != null && gcImageCollection.DataSource != null )
            {
                DataTable table = gcImageCollection.DataSource as System.Data.DataTable;
                if (table != null)
                {
                    gvImageCollection.GetDataRow(gvImageCollection.FocusedRowHandle)["Comment"] = objME.Text;
                    if (m_objMP != null)
                    {
                        string szFilename = (string)gvImageCollection.GetDataRow(gvImageCollection.FocusedRowHandle)["Name"];
                        m_objMP.SetImageComment(szFilename, objME.Text);
                    }
                }
            }
        }


        #endregion
        #region Documents
        /// <summary>
        /// Follows the same folder choice and dialog steps as btnAdd_Click, but accepts any file
        /// type and registers the file with szAddDocument.
        /// </summary>
        private void btnAddDoc_Click(object sender, EventArgs e)
        {
            System.IO.DirectoryInfo di = null;
            if (ValdeFenAPI.GlobalAPI.AppSetting.LastDirectory != null)
                di = ValdeFenAPI.GlobalAPI.AppSetting.LastDirectory;
            else
                di = new System.IO.DirectoryInfo(ValdeFenAPI.GlobalAPI.AppSetting.AppDataPath);

            if (!di.Exists)
            {
                BaseMenu.BaseComp.SetAppDataPath();
                di = new System.IO.DirectoryInfo(ValdeFenAPI.GlobalAPI.AppSetting.AppDataPath);
            }

            string szFile = string.Empty;
            try
            {
                this.openFileDialog1.InitialDirectory = di.FullName;
                this.openFileDialog1.FileName = string.Empty;
                this.openFileDialog1.Filter = "All (*.*)|*.*";
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    szFile = this.openFileDialog1.FileName;
                    System.IO.FileInfo fiTmp = new System.IO.FileInfo(openFileDialog1.FileName);
                    if (fiTmp != null)
                    {
                        ValdeFenAPI.GlobalAPI.AppSetting.LastDirectory = fiTmp.Directory;
                    }

                    m_objMP.szAddDocument(szFile);
                }
                openFileDialog1.Reset();
                
                this.gcDocCollection.DataSource = m_GetDocTable();
                this.gvDocCollection.RefreshData();
            }
            catch (ErrorException ex)
            {
                ValdeFenAPI.GlobalAPI.Notify_Message(this, ex.SysMessage);
            }
            catch (System.Exception ex)
            {
                ValdeFenAPI.GlobalAPI.Notify_Message(this, new SysMessage(MsgLevel.Important, MsgCategory.System, MsgAccess.User, ex.Message));
            }
        }

        /// <summary>
        /// Removes every checked document by name, then rebuilds the table from the point. Like
        /// image deletion, it enumerates the bound table rather than the point's list.
        /// </summary>
        private void btnRemoveDoc_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable table = this.gcDocCollection.DataSource as System.Data.DataTable;
                foreach (DataRow rw in table.Rows)
                {
                    if (Convert.ToBoolean(rw["Checked"]))
                    {
                        m_objMP.RemoveDocument(rw["Name"].ToString());
                    }
                }
                this.gcDocCollection.DataSource = m_GetDocTable();
                this.gvDocCollection.RefreshData();
            }
            catch (ErrorException ex)
            {
                ValdeFenAPI.GlobalAPI.Notify_Message(this, ex.SysMessage);
            }
            catch (System.Exception ex)
            {
                ValdeFenAPI.GlobalAPI.Notify_Message(this, new SysMessage(MsgLevel.Important, MsgCategory.System, MsgAccess.User, ex.Message));
            }
        }

        /// <summary>
        /// The icon depends only on the file extension. FileInfo does not need the file to exist,
        /// and the folder joined here does not change the extension.
        /// </summary>
        private void gvDocCollection_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (e.Column.FieldName == "Icon" && e.IsGetData)
            {
                string szRowIndex = e.ListSourceRowIndex.ToString();
                int nIndex = Convert.ToInt32(szRowIndex);
                System.Data.DataTable dt = this.gcDocCollection.DataSource as System.Data.DataTable;
                if (dt != null)
                {
                    string szFilename = System.IO.Path.Combine(m_objMP.ImagesFolder, dt.Rows[nIndex]["Name"].ToString());
                    System.IO.FileInfo di = new System.IO.FileInfo(szFilename);
                    e.Value = Graphic.GetIconFromExtension(di.Extension);
                }
            }
        }
        /// <summary>
        /// Opens the first selected document from DocumentsFolder. Every failure is swallowed,
        /// including an empty selection, where indexing [0] throws.
        /// </summary>
        private void gvDocCollection_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                System.Data.DataTable table = this.gcDocCollection.DataSource as System.Data.DataTable;
                if (table != null)
                {
                    string szFile = System.IO.Path.Combine(m_objMP.DocumentsFolder, table.Rows[this.gvDocCollection.GetSelectedRows()[0]]["Name"].ToString());
                    OpenDocument(szFile);
                }
            }
            catch
            {
            }
        }
        #endregion
        #region WorkSpaces
        /// <summary>
        /// The outgoing workspace first takes the current editor text, and only then is
        /// m_objSelectedWS replaced. Filling the editors for the new selection fires their
        /// handlers, which write the same values into the newly selected workspace. With no valid
        /// selection, the labels show "-" and the buttons are disabled.
        /// </summary>
        private void lcWorkspaces_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_objSelectedWS != null)
            {
                m_objSelectedWS.Name = this.edtWSName.Text;
                m_objSelectedWS.Description = this.edtWSDescription.Text;
            }
            if (this.lcWorkspaces.SelectedIndex != -1 && m_cWorkspaceSummary.Count > 0)
            {
                m_objSelectedWS = m_cWorkspaceSummary[this.lcWorkspaces.SelectedIndex];
                this.la_CreationDateVal.Text = m_objSelectedWS.CreationDate.ToString();
                this.la_NumCompVal.Text = m_objSelectedWS.NumComponents.ToString();
                this.la_NumMSVal.Text = m_objSelectedWS.NumMS.ToString();
                this.la_IDVal.Text = m_objSelectedWS.ID.ToString();
                this.edtWSName.Text = m_objSelectedWS.Name;
                this.edtWSDescription.EditValue = Config.szGetFormatedText(m_objSelectedWS.Description);
                
                this.btnSaveWS.Enabled = true;
                this.btnLoadWS.Enabled = true;
                this.btnDeleteWS.Enabled = true;

            }
            else
            {
                // Chained assignment sets all four detail labels to "-".
                this.la_CreationDateVal.Text = this.la_NumCompVal.Text = this.la_NumMSVal.Text = this.la_IDVal.Text = "-";
                this.edtWSName.Text = this.edtWSDescription.Text = string.Empty;
                this.btnSaveWS.Enabled = false;
                this.btnLoadWS.Enabled = false;
                this.btnDeleteWS.Enabled = false;
            }

        }

        /// <summary>
        /// Copies the editor text into the selected workspace, persists it through vWrite with its
        /// own XML, and closes the host with OK. With no selection it still closes with OK, and
        /// SelectedWorkspace then returns null.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            m_nSelectedWS = lcWorkspaces.SelectedIndex;
            if (m_objSelectedWS != null)
            {
                m_objSelectedWS.Name = this.edtWSName.Text;
                m_objSelectedWS.Description = this.edtWSDescription.Text;
                m_objSelectedWS.vWrite(m_objSelectedWS.ConfigAsXML());

            }
            m_vCloseForm(DialogResult.OK);
        }

        /// <summary>
        /// Keeps the selected workspace's name in step with the editor as the user types.
        /// </summary>
        private void edtWSName_EditValueChanged(object sender, EventArgs e)
        {
            if (m_objSelectedWS != null)
            {
                
                m_objSelectedWS.Name = this.edtWSName.Text;
            }

        }

        /// <summary>
        /// Keeps the selected workspace's description in step with the editor as the user types.
        /// </summary>
        private void edtWSDescription_EditValueChanged(object sender, EventArgs e)
        {
            if (m_objSelectedWS != null)
            {
                
                m_objSelectedWS.Description = this.edtWSDescription.Text;
            }

        }

        /// <summary>
        /// Persists the selected workspace, then calls the page handler. That handler re-reads all
        /// workspaces from storage and rebuilds the list, so the saved name shows up in it.
        /// </summary>
        private void btnSaveWS_Click(object sender, EventArgs e)
        {
            try
            {
                m_nSelectedWS = lcWorkspaces.SelectedIndex;
                m_objSelectedWS.vWrite(m_objSelectedWS.ConfigAsXML());
                lcWorkspaces.SelectedIndex = m_nSelectedWS;
                tcMPdetails_SelectedPageChanged(null, null);
            }
            catch (ErrorException  ex)
            {
                ValdeFenAPI.GlobalAPI.Notify_Message(this, ex.SysMessage);
            }
            catch (System.Exception ex)
            {
                ValdeFenAPI.GlobalAPI.Notify_Message(this, new SysMessage(MsgLevel.Important, MsgCategory.System, MsgAccess.User, ex.Message));
            }
        }

        /// <summary>
        /// Removes the workspace from storage and disposes it, clears the selection state, then
        /// refills the page from storage so the list no longer shows it.
        /// </summary>
        private void btnDeleteWS_Click(object sender, EventArgs e)
        {
            try
            {
                m_nSelectedWS = -1;
                m_objSelectedWS.vRemove();
                m_objSelectedWS.Dispose();
                m_objSelectedWS = null;
                tcMPdetails_SelectedPageChanged(null, null);
            }
            catch (ErrorException ex)
            {
                ValdeFenAPI.GlobalAPI.Notify_Message(this, ex.SysMessage);
            }
            catch (System.Exception ex)
            {
                ValdeFenAPI.GlobalAPI.Notify_Message(this, new SysMessage(MsgLevel.Important, MsgCategory.System, MsgAccess.User, ex.Message));
            }

        }
        #endregion

        /// <summary>
        /// Radio index 0 loads the channel shapes and index 1 the weir shapes. The drop-down keeps
        /// m_nSelectedGeo only if that type is in the new list; otherwise it shows an empty value.
        /// The current geometry reference is cleared after the switch.
        /// </summary>
        private void rgGeometryType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (rgGeometryType.SelectedIndex == 0)
            {
                InitGeoDropDown(ClientControlBase.GetChannelList(), m_nSelectedGeo);
            }
            else
            {
                InitGeoDropDown(ClientControlBase.GetWeirList(), m_nSelectedGeo);
            }
            m_xCurrGeometry = null;
        }


        /// <summary>
        /// Reacts to a new drop-down value. A label that is not in the map, such as the empty value
        /// after a list switch, disables the geometry panel when an editor control exists. When a
        /// stored Geometry of a different Type exists, the user must confirm; a declined change
        /// puts the previous label back, and an accepted one removes the old element.
        /// </summary>
        private void ddGeometry_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                XElement objCurrGeo = null;
                if (m_cGeometries.ContainsKey(ddGeometry.Text) == false)
                {
                    if (m_ucGeometryControl != null)
                    {
                        pcGeometry.Enabled = false;
                    }
                    return;
                }
                pcGeometry.Enabled = true;
                // Maps the chosen label to its geometry type through the map that InitGeoDropDown
                // filled.
                Config.Geometries nNewGeo = m_cGeometries[ddGeometry.EditValue.ToString()];

                if (m_xGeometries.Element("Geometry") != null && m_xGeometries.Element("Geometry").Attribute("Type").Value != nNewGeo.ToString())
                {
                    Instructions nRes = PopUpMessageComp.ShowDialog(ResWinComponents.txWarningChannelShape, Instructions.YES | Instructions.NO);
                    if (nRes != Instructions.YES)
                    {
                        // Setting EditValue raises EditValueChanged, so this method runs again for
                        // the restored label.
                        ddGeometry.EditValue = ClientControlBase.GetDisplayLabel(m_nSelectedGeo.ToString());
                        return;
                    }
                    // Only one Geometry child is kept, so the old shape's element is removed
                    // before a new one can be added.
                    m_xGeometries.Element("Geometry").Remove();
                }

                if (m_ucGeometryControl != null && objCurrGeo != null)
                {
                    if (m_xGeometries.Element("Geometry") != null)
                        objCurrGeo = m_xGeometries.Element("Geometry");
                    else
                    {
                        m_xGeometries.Add(objCurrGeo);
                    }
                    m_xCurrGeometry = objCurrGeo;
                    m_nSelectedGeo = nNewGeo;
                    Config.AddXmlStringProperty(m_xGeometries, "Type", objCurrGeo.Attribute("Type").Value);
                    m_ucGeometryControl.ConfigureUserControl(objCurrGeo);

                    Size sz = new Size(m_ucGeometryControl.Width + 25, m_ucGeometryControl.Height + 40);
                    UserControl uc = m_ucGeometryControl.GetUserControl();
                    int nBorder = 2;
                    // The panel is cleared first so it hosts a single geometry control. The
                    // control is placed 2 pixels in from the edge and sized to the panel minus 4
                    // pixels in each direction.
                    this.pcGeometry.Controls.Clear();

                    this.pcGeometry.Controls.Add(uc);
                    int idx = this.pcGeometry.Controls.GetChildIndex(uc);
                    this.pcGeometry.Controls[idx].Location = new Point(nBorder, nBorder);
                    uc.Size = new Size(this.pcGeometry.Width - 2 * nBorder, this.pcGeometry.Height - 2 * nBorder);
                }
            }
            catch (System.Exception ex)
            {
                ValdeFenAPI.GlobalAPI.Notify_Message(this, new SysMessage(MsgLevel.Important, MsgCategory.System, MsgAccess.Read, ex.Message));
            }
        }

       

        /// <summary>
        /// The designer wires only EditValueChanged for ddGeometry, so every drop-down change
        /// reaches the selection logic through this forwarder.
        /// </summary>
        private void ddGeometry_EditValueChanged(object sender, EventArgs e)
        {
            ddGeometry_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Clears all geometry state, so m_vInitGeometry finds m_xGeometries null and reads the
        /// stored GeometryInfo again from scratch.
        /// </summary>
        private void btn_ReloadDefault_Click(object sender, EventArgs e)
        {
            m_nSelectedGeo = Config.Geometries.NONE;
            m_xCurrGeometry = null;
            m_xGeometries = null;
            m_vInitGeometry();

        }


        /// <summary>
        /// Builds the Geometries wrapper only when it is null and copies any stored Geometry
        /// element under it, along with that element's Type. It then selects the radio option and
        /// drop-down entry for the stored type, or the first radio option when nothing is stored.
        /// Errors become Important messages.
        /// </summary>
        private void m_vInitGeometry()
        {
            try
            {
                if (m_xGeometries == null)
                {
                    ClientControlBase objDefault = new ClientControlBase();
                    m_xGeometries = new XElement("Geometries", new XAttribute("Type", ""));
                    // ReadMPAddConfig can return null when nothing is stored for this point, which
                    // leaves the wrapper with an empty Type.
                    XElement objCurrGeo = (XElement)ValdeFenAPI.GlobalAPI.ReadMPAddConfig(m_objMP, Config.MPAdditionalConfigurations.GeometryInfo);
                    if (objCurrGeo != null)
                    {
                        m_xCurrGeometry = objCurrGeo;
                        m_xGeometries.Add(objCurrGeo);
                        // The wrapper's Type attribute is set from the stored child's Type, so
                        // both carry the same shape name.
                        Config.AddXmlStringProperty(m_xGeometries, "Type", objCurrGeo.Attribute("Type").Value);
                    }
                }

                if (m_xCurrGeometry == null)
                {
                    // Setting SelectedIndex raises the radio group's change handler when the index
                    // actually changes, and that handler refills the drop-down.
                    rgGeometryType.SelectedIndex = 0;
                }
                else
                {
                    // m_nSelectedGeo is worked out before the radio index changes, because the
                    // radio handler reads it to preselect an entry and also clears
                    // m_xCurrGeometry.
                    m_nSelectedGeo = BaseCalcMethod.GetGeometryType(m_xCurrGeometry.Attribute("Type").Value);

                    if (BaseCalcMethod.IsWeir(m_nSelectedGeo))
                    {
                        rgGeometryType.SelectedIndex = 1;
                        // The drop-down is filled explicitly as well, because setting an unchanged
                        // radio index raises no event.
                        InitGeoDropDown(ClientControlBase.GetWeirList(), m_nSelectedGeo);
                    }
                    else
                    {
                        rgGeometryType.SelectedIndex = 0;
                        InitGeoDropDown(ClientControlBase.GetChannelList(), m_nSelectedGeo);
                    }
                }


            }
            catch (System.Exception ex)
            {
                ValdeFenAPI.GlobalAPI.Notify_Message(this, new SysMessage(MsgLevel.Important, MsgCategory.System, MsgAccess.Read, ex.Message));
            }

        }

        /// <summary>
        /// Replaces the drop-down items and the label map. Items are added in the dictionary's
        /// sorted key order, and the label whose type equals nSel is selected. If no label matches,
        /// an empty string is selected, which ddGeometry_SelectedIndexChanged treats as an unknown
        /// label. Setting EditValue raises ddGeometry_EditValueChanged.
        /// </summary>
        private void InitGeoDropDown(SortedDictionary<string, Config.Geometries> cGeometries, Config.Geometries nSel)
        {
            this.ddGeometry.Properties.Items.Clear();
            this.m_cGeometries = cGeometries;
            string szDisplaySelect = string.Empty;
            foreach (KeyValuePair< string, Config.Geometries> kvp in m_cGeometries)
            {
                ddGeometry.Properties.Items.Add(kvp.Key);
                if (kvp.Value == nSel)
                {
                    szDisplaySelect = kvp.Key;
                }
            }
            ddGeometry.EditValue = szDisplaySelect;
        }
        
        /// <summary>
        /// Builds a data set with one container made active, adds every measurement series of the
        /// point to it, and hands that set together with the report XML to a new storm-water report
        /// control. The control replaces the panel's contents, so btnSave_Click finds it at index
        /// 0.
        /// </summary>
        private void InitStromWaterReport()
        {
            MSDataSet dsDB = new MSDataSet();
            WCContainer wcCont = new WCContainer(1);
            dsDB.ActiveContainer = wcCont.ID;
            dsDB.WorkSpace.LinkContainer.Add(wcCont);
            DateTime startTime = DateTime.MaxValue;
            DateTime stopTime = DateTime.MinValue;
            if (m_objMP != null)
            {
                foreach (MeasurementSeries ms in m_objMP.MS_List)
                {
                    // Each series goes into the single container created above, without being
                    // marked as selected.
                    dsDB.AddSeries(ms, false, wcCont.ID);
                    if (startTime.CompareTo(ms.Start) <= 0)
                        startTime = ms.Start;
                    if (stopTime.CompareTo(ms.Stop) >= 0)
                        stopTime = ms.Stop;
                }

            }

            XElement xReportProps = ValdeFenAPI.GlobalAPI.ReadMPAddConfig(m_objMP, Config.MPAdditionalConfigurations.StormWaterRep);
            // When no report settings are stored for the point, default properties for the
            // storm-water report type are generated.
            if (xReportProps == null)
                xReportProps = ReportGeneration.ReportProps.GenerateXMLProps(Config.ReportTypes.ValdeFenStormWater);
            // The MPName attribute is either added or overwritten, so the report always carries
            // the point's current name, including a name just edited on the general page.
            if (xReportProps.Attribute("MPName") == null)
                xReportProps.Add(new XAttribute("MPName", this.m_objMP.Name));
            else
                xReportProps.Attribute("MPName").Value = this.m_objMP.Name;
            SB_StormWaterOverflow objRC = new SB_StormWaterOverflow(this, dsDB, xReportProps);
            this.pcStormWaterReport.Controls.Clear();
            this.pcStormWaterReport.Controls.Add(objRC);
        }
        /// <summary>
        /// Show image in single form
        /// </summary>
        public static void ShowImage(string szImageFile)
        {
            // Shows one image in a new modal XtraForm titled with the file name. The image is
            // resized to limits taken as 90 percent of the primary screen's bounds, and the client
            // area is sized to match the resized picture.
            System.IO.FileInfo fi = new System.IO.FileInfo(szImageFile);
            System.Drawing.Image objImage = null;
            XtraForm frm = new XtraForm();
            frm.Text = fi.Name;
            
            int nWidth;
            int nHeight;
            { // determine max size
                System.Drawing.Rectangle r = Screen.PrimaryScreen.Bounds;
                nWidth = (Int32)(r.Height * 0.9);
                nHeight = (Int32)(Screen.PrimaryScreen.Bounds.Width * 0.9);
                objImage = ValdeFen.Utilities.Graphic.ResizeImage(System.Drawing.Image.FromFile(szImageFile), nWidth, nHeight, true);
            }
            { // initializes everything
                PictureEdit pe = new PictureEdit();
                pe.Height = objImage.Height;
                pe.Width = objImage.Width;
                pe.Image = objImage;
                frm.Controls.Add(pe);

                frm.ClientSize = new System.Drawing.Size(pe.Size.Width, pe.Size.Height);
                frm.StartPosition = FormStartPosition.CenterScreen;
                // ShowDialog blocks until the viewer is closed.
                frm.ShowDialog();
            }
        }
        /// <summary>
        /// Show/open document in external program.
        /// </summary>
        public static void OpenDocument(string szDocFile)
        {
            // Starts a process with the document's path wrapped in quotes, so a path with spaces
            // is passed as one name. Any failure is ignored and the user gets no message.
            try
            {
                Process p = new Process();
                p.StartInfo.FileName = string.Format("\"{0}\"", szDocFile);
                p.Start();
            }
            catch { }
        }
        #endregion

        /// <summary>
        /// Reapplies localized texts to the listed controls when the UI culture changes, reading
        /// them from this control's own resource set. If cultureInfo is not a CultureInfo, the cast
        /// yields null and ResourceManager falls back to the current UI culture. Value labels such
        /// as la_IDVal are also overwritten with resource text until their page is filled again.
        /// </summary>
        void GlobalAPI_Event_UICultureChanged(object cultureInfo, string szCulture)
        {
			// The base name must match the manifest name of this control's resources, or every
			// GetString returns null.
			System.Resources.ResourceManager objResources = new System.Resources.ResourceManager("ValdeFen.WinComponents.Properties.DetailedMPProperties", typeof(DetailedMPProperties).Assembly);
			System.Globalization.CultureInfo culture = (cultureInfo as System.Globalization.CultureInfo);

            this.btnAdd.Text = objResources.GetString("btnAdd.Text", culture);

            this.btnAddDoc.Text = objResources.GetString("btnAddDoc.Text", culture);

            this.btnCancel.Text = objResources.GetString("btnCancel.Text", culture);

            this.btnDelete.Text = objResources.GetString("btnDelete.Text", culture);

            this.btnDeleteWS.Text = objResources.GetString("btnDeleteWS.Text", culture);

            this.btnFinish.Text = objResources.GetString("btnFinish.Text", culture);

            this.btnLoadWS.Text = objResources.GetString("btnLoadWS.Text", culture);

            this.btnRemoveDoc.Text = objResources.GetString("btnRemoveDoc.Text", culture);

            this.btnSave.Text = objResources.GetString("btnSave.Text", culture);

            this.btnSaveWS.Text = objResources.GetString("btnSaveWS.Text", culture);

            this.colChecked.Caption = objResources.GetString("colChecked.Caption", culture);

            this.colDocChecked.Caption = objResources.GetString("colDocChecked.Caption", culture);

            this.colDocIcon.Caption = objResources.GetString("colDocIcon.Caption", culture);

            this.colDocName.Caption = objResources.GetString("colDocName.Caption", culture);

            this.colImage.Caption = objResources.GetString("colImage.Caption", culture);

            this.colName.Caption = objResources.GetString("colName.Caption", culture);

            this.gridColumn1.Caption = objResources.GetString("gridColumn1.Caption", culture);

            this.gridColumn2.Caption = objResources.GetString("gridColumn2.Caption", culture);

            this.gridView1.GroupPanelText = objResources.GetString("gridView1.GroupPanelText", culture);

            this.gvDocCollection.GroupPanelText = objResources.GetString("gvDocCollection.GroupPanelText", culture);

            this.gvImageCollection.GroupPanelText = objResources.GetString("gvImageCollection.GroupPanelText", culture);

            this.labelControl1.Text = objResources.GetString("labelControl1.Text", culture);

            this.labelControl2.Text = objResources.GetString("labelControl2.Text", culture);

            this.labelControl3.Text = objResources.GetString("labelControl3.Text", culture);

            this.laCity.Text = objResources.GetString("laCity.Text", culture);

            this.laContactName.Text = objResources.GetString("laContactName.Text", culture);

            this.laCreationDate.Text = objResources.GetString("laCreationDate.Text", culture);

            this.la_CreationDateVal.Text = objResources.GetString("laCreationDateVal.Text", culture);

            this.laDesc.Text = objResources.GetString("laDesc.Text", culture);

            this.laGPSInfo.Text = objResources.GetString("laGPSInfo.Text", culture);

            this.laID.Text = objResources.GetString("laID.Text", culture);

            this.la_IDVal.Text = objResources.GetString("laIDVal.Text", culture);

            this.la_IDValue.Text = objResources.GetString("laIDValue.Text", culture);

            this.laMailAddress.Text = objResources.GetString("laMailAddress.Text", culture);

            this.laName.Text = objResources.GetString("laName.Text", culture);

            this.laNumComp.Text = objResources.GetString("laNumComp.Text", culture);

            this.la_NumCompVal.Text = objResources.GetString("laNumCompVal.Text", culture);

            this.laNumMS.Text = objResources.GetString("laNumMS.Text", culture);

            this.la_NumMSVal.Text = objResources.GetString("laNumMSVal.Text", culture);

            this.laPhone.Text = objResources.GetString("laPhone.Text", culture);

            this.laPostcode.Text = objResources.GetString("laPostcode.Text", culture);

            this.laRegion.Text = objResources.GetString("laRegion.Text", culture);

            this.laStart.Text = objResources.GetString("laStart.Text", culture);

            this.laStop.Text = objResources.GetString("laStop.Text", culture);

            this.laStreet.Text = objResources.GetString("laStreet.Text", culture);

            this.laSummary.Text = objResources.GetString("laSummary.Text", culture);

            this.laWSDesc.Text = objResources.GetString("laWSDesc.Text", culture);

            this.laWSName.Text = objResources.GetString("laWSName.Text", culture);

            this.tcpContact.Text = objResources.GetString("tcpContact.Text", culture);

            this.tcpDocumentsReports.Text = objResources.GetString("tcpDocumentsReports.Text", culture);

            this.tcpGeneral.Text = objResources.GetString("tcpGeneral.Text", culture);

            this.tcpImages.Text = objResources.GetString("tcpImages.Text", culture);

            this.tcpLocation.Text = objResources.GetString("tcpLocation.Text", culture);

            this.tcpWorkSpace.Text = objResources.GetString("tcpWorkSpace.Text", culture);

            // Releases the resource sets this temporary manager opened.
            objResources.ReleaseAllResources();

            // Only an XtraForm host gets its title refreshed, and the title comes from the shared
            // component resources.
            DevExpress.XtraEditors.XtraForm frm = m_objHost as XtraForm;
            if (frm != null)
            {
                frm.Text = ResWinComponents.laDetailMPProperties;
            }

        }

        #region Properties
        /// <summary>
        /// the to be accessed workspace
        /// </summary>
        public Workspace SelectedWorkspace
        {
            // The workspace picked on the workspace page. It is null when nothing was selected or
            // the selected workspace was deleted.
            get
            {
                return m_objSelectedWS;
            }
        }
        #endregion


    }
}
