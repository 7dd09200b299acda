using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using DevExpress.XtraEditors;
using System.Drawing;
using DevExpress.XtraBars.Docking;
using ValdeFen.Common;
using static ValdeFen.Common.Config;
using ValdeFen.ApplStructure;
using static ValdeFen.ApplStructure.ValdeFenAPI;
using ValdeFen.Utilities;
using ValdeFen.WinComponents.BaseMenu;
using ZedGraph;
using System.Xml.Linq;

namespace ValdeFen.WinComponents.Graphic
{
    partial class TextLabel 
    {
        #region members
        private bool                 m_isDisposed = true;
        #endregion 

        #region attributes
        private  MSDataSet            m_objMSDataSet;
        public   DockPanel            m_objHost;
        private  Hashtable            m_objTextLabelList;
        private  double               m_fXPosition;
        private  double               m_fYPosition;
        private  string               m_szLabelText;
        private  Guid                 m_nID;
        private  DataTable            m_objLabelTable;
        private  CurveItem            m_objAssociatedCurve;
        private  Guid                 m_nLastContainer;
        #endregion

        #region construction / destruction
        /// <summary>
        /// Initializes a new instance of the TextLabel class.
        /// </summary>
        /// <param name="objHost"></param>
        public TextLabel(DockPanel objHost, MSDataSet objDataSet)
        {
            this.m_objHost = objHost;
            this.m_objMSDataSet = objDataSet;
            
            this.m_objTextLabelList = new Hashtable();
            DefaultLabelTable();
            InitializeComponent();

            if (objHost != null)
            {
                objHost.ClosingPanel += new DockPanelCancelEventHandler(this.objHost_ClosingPanel);
            }

            if (this.m_objMSDataSet.ActiveComponent.ZedGraph != null)
            {
                AddCurves2DropDown(this.m_objMSDataSet.ActiveComponent.ZedGraph, this.ddAssociatedCurve);
                this.ddAssociatedCurve.SelectedItem = BaseComp.Menu.rbbeActiveMS.EditValue.ToString();
                GetTextObjects(); 
            }
            this.btnUpdate.Enabled = false;
            this.btnDelete.Enabled = false;

            this.m_objMSDataSet.ActiveComponent.Event_GetCoordinates += new Delegate_GetCoordinates(m_objGraphicView_Event_GetCoordinates);            
            this.m_objMSDataSet.Event_MSItemsChanged += this.m_objMSDataSet_Event_MSItemsChanged;
            this.m_objMSDataSet.Event_MSDataSetComponentsChanged += this.m_objMSDataSet_Event_MSDataSetComponentsChanged;
            this.m_objMSDataSet.Event_PrepareClose += new Delegate_PrepareClose(m_objMSDataSet_Event_PrepareClose);
            GlobalAPI.Event_UICultureChanged += new Delegate_UICultureChanged(this.GlobalAPI_Event_UICultureChanged);
            GlobalAPI.Event_ChangeMouseAction += new Delegate_MouseAction(this.m_objMSDataSet.ActiveComponent.EventHandle_ChangeMouseAction);
            GlobalAPI.Event_SelectedCurveChanged += new Delegate_SelectedCurveChanged(GlobalAPI_Event_SelectedCurveChanged);
            GlobalAPI.Event_HostingContainerChanged +=new Delegate_HostingContainerChanged(GlobalAPI_Event_HostingContainerChanged);
            GlobalAPI.Event_UpdateAddGraphComponents += new Delegate_UpdateAddGraphComponents(GlobalAPI_Event_UpdateAddGraphComponents);
            GlobalAPI.Event_ActiveMSDataSetChanged += new Delegate_ActiveMSDataSetChanged(GlobalAPI_Event_ActiveMSDataSetChanged);
            m_isDisposed = false;
        }

        public TextLabel(MSDataSet objDataSet)
        {
            this.m_objMSDataSet = objDataSet;
            m_isDisposed = false;
        }
        
        public void m_Dispose()
        {
            if (m_isDisposed)
            {
                return;
            }
            
            if (this.m_objMSDataSet != null && this.m_objMSDataSet.ActiveComponent != null)
            {
                this.m_objMSDataSet.ActiveComponent.Event_GetCoordinates -= new Delegate_GetCoordinates(m_objGraphicView_Event_GetCoordinates);
                GlobalAPI.Event_ChangeMouseAction -= new Delegate_MouseAction(this.m_objMSDataSet.ActiveComponent.EventHandle_ChangeMouseAction);
                
                this.m_objMSDataSet.Event_MSDataSetComponentsChanged -= this.m_objMSDataSet_Event_MSDataSetComponentsChanged;
                this.m_objMSDataSet.Event_MSItemsChanged -= this.m_objMSDataSet_Event_MSItemsChanged;
                this.m_objMSDataSet.Event_PrepareClose -= new Delegate_PrepareClose(m_objMSDataSet_Event_PrepareClose);                
            }

            GlobalAPI.Event_UICultureChanged -= new Delegate_UICultureChanged(this.GlobalAPI_Event_UICultureChanged);
            GlobalAPI.Event_HostingContainerChanged -= new Delegate_HostingContainerChanged(GlobalAPI_Event_HostingContainerChanged);            
            GlobalAPI.Event_SelectedCurveChanged -= new Delegate_SelectedCurveChanged(GlobalAPI_Event_SelectedCurveChanged);
            GlobalAPI.Event_UpdateAddGraphComponents -= new Delegate_UpdateAddGraphComponents(GlobalAPI_Event_UpdateAddGraphComponents);
            GlobalAPI.Event_ActiveMSDataSetChanged -= new Delegate_ActiveMSDataSetChanged(GlobalAPI_Event_ActiveMSDataSetChanged);
            m_isDisposed = true;
        }
        
        private void objHost_ClosingPanel(object sender, DockPanelCancelEventArgs e)
        {                        
            m_Dispose();
        }

        public void InitHost(DockPanel objHost)
        {
            if (this.m_objHost == null && objHost != null)
            {
                objHost.ClosingPanel += new DockPanelCancelEventHandler(this.objHost_ClosingPanel);
            }

            this.m_objHost = objHost;
        }
        #endregion

        #region events
        // GetCoordinates
        private void m_objGraphicView_Event_GetCoordinates(object sender, CurveSettings activeCS, MouseActions nMouseAction, double objX, double fY, GraphPane objCurPane)
        {
            AddObject        objAdditionalObj;
            CurveSettings    objAdditionalObject;
            try
            {
                if (this.m_objMSDataSet != null && this.m_objMSDataSet.ActiveComponent != null && this.m_objMSDataSet.ActiveComponent.Type == MSDataSetComponents.GraphPlot)
                {
                    CurveSettings objAssocCurve = ((GraphicPlot)this.m_objMSDataSet.ActiveComponent).GetCurveSettingsByName(this.ddAssociatedCurve.SelectedItem.ToString());                    
                    Guid nPaneID = ((GraphicPlot)this.m_objMSDataSet.ActiveComponent).GetPaneID(objAssocCurve);
                    GraphPane objPaneOrg = ((GraphicPlot)this.m_objMSDataSet.ActiveComponent).GetPaneByID(nPaneID);

                    // wrong pane (if curve is already assigned to another pane with different axis units)
                    if (objPaneOrg == null || objPaneOrg != objCurPane)
                    {
                        SysMessage sysMsg = new SysMessage(MsgLevel.Information, MsgCategory.GraphicData, MsgAccess.None, ResMessages.faWrongPaneAssociatedCurve);
                        GlobalAPI.Notify_Message(this, sysMsg);
                        return; 
                    }
                }

                if (nMouseAction == MouseActions.PlaceTextLabel)
                {
                    Workspace objWorkspace = this.m_objMSDataSet.WorkSpace;
                    objAdditionalObj = new AddObject(WSCurveType.LabelText, Guid.Empty);
                    objAdditionalObject = objWorkspace.NewCurve(WSCurveType.LabelText, this.m_szGetName(this.edtTextContent.Text), null, Guid.Empty);                    
                    objAdditionalObject.TextLabel = this.edtTextContent.Text;
                    this.m_szLabelText = this.edtTextContent.Text;
                    this.m_fXPosition = (double)new XDate(objX);
                    this.m_fYPosition = fY;
                    this.m_nID = objAdditionalObj.ID;
                    objAdditionalObject.Points.Add(new PointPair((double)new XDate(objX), fY));
                    objAdditionalObject.LinkedMS = activeCS.LinkedMS;
                    objAdditionalObj.AddClassObject = objAdditionalObject;
                    GraphicObject.DrawGraphObject(this.m_objMSDataSet.ActiveComponent.ZedGraph, objCurPane, objAdditionalObj,false, activeCS);

                    // adding to the workspace components
                    WCContainer currCont = this.m_objMSDataSet.GetWCContainer(this.m_objMSDataSet.ActiveContainer);
                    WorkspaceComponent objWorkspaceComponent = currCont.GetCompByID(m_objMSDataSet.ActiveComponent.ComponentID);
                    if (objWorkspaceComponent != null)
                    {
                        objAdditionalObj.Defintion = GetCurrentXMLConfig();
                        objWorkspaceComponent.AdditionalObjects.Add(objAdditionalObj);
                        if (objWorkspaceComponent.Type == MSDataSetComponents.GraphPlot)
                        {
                            this.m_objMSDataSet.ActiveComponent.WorkOnAdditionalObjects();                            
                        }
                    }                    
                    
                    // SaveConfig
                    this.m_objMSDataSet.WorkSpace.vWrite(this.m_objMSDataSet.WorkSpace.ConfigAsXML());

                    // finish
                    GlobalAPI.Event_ChangeMouseAction -= new Delegate_MouseAction(this.m_objMSDataSet.ActiveComponent.EventHandle_ChangeMouseAction);
                    this.m_objMSDataSet.ActiveComponent.Event_GetCoordinates -= new Delegate_GetCoordinates(m_objGraphicView_Event_GetCoordinates);
                    if (GlobalAPI.IsAllowUndoRegistration && this.m_objMSDataSet.ActiveComponent.Type == MSDataSetComponents.GraphPlot)
                    {                        
                        ((GraphicPlot)this.m_objMSDataSet.ActiveComponent).RegisterPlaceLabelStatus4Undo(objAdditionalObj, ((GraphicPlot)this.m_objMSDataSet.ActiveComponent).GetPaneID(objAdditionalObj));
                    }
                }
            }
            catch
            {
            }
            GlobalAPI.Notify_UpdateMouseActionText(this, string.Empty);
            this.m_objHost.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            GlobalAPI.Event_ChangeMouseAction -= new Delegate_MouseAction(this.m_objMSDataSet.ActiveComponent.EventHandle_ChangeMouseAction);
            this.m_objMSDataSet.ActiveComponent.Event_GetCoordinates -= new Delegate_GetCoordinates(this.m_objGraphicView_Event_GetCoordinates);
            this.m_objHost.Close();
            GlobalAPI.Notify_UpdateMouseActionText(this, string.Empty);
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            AddCurves2DropDown(this.m_objMSDataSet.ActiveComponent.ZedGraph, this.ddAssociatedCurve);
            GetTextObjects();
            this.edtTextContent.Text = string.Empty;
        }

        private void btnPlace_Click(object sender, EventArgs e)
        {
            try
            {
                string szTextContent = string.Empty;
                if (edtTextContent.EditValue == null || edtTextContent.EditValue.ToString() == string.Empty)
                {
                    SysMessage sysMsg = new SysMessage(MsgLevel.Warning, MsgCategory.GraphicData, MsgAccess.None, ResMessages.inEmptyTextLabel);
                    GlobalAPI.Notify_Message(this, sysMsg);
                    return;
                }
                else
                {
                    szTextContent = edtTextContent.EditValue.ToString();
                }

                // stand by to place the text label
                GlobalAPI.Notify_UpdateMouseActionText(this, ResWinComponents.maTextLabel);
                GlobalAPI.Notify_ChangeMouseAction(this, MouseActions.PlaceTextLabel, this.ddAssociatedCurve.EditValue.ToString());
            }
            catch (ErrorException ex)
            {
                GlobalAPI.Notify_Message(this, ex.SysMessage);
            }
        }

        private void GetTextObjects()
        {
            try
            {
                if (this.m_objMSDataSet.ActiveComponent.Type != MSDataSetComponents.GraphPlot || this.m_objMSDataSet.ActiveComponent.ZedGraph == null || this.m_objMSDataSet.ActiveComponent.ZedGraph.MasterPane == null)
                {
                    return;
                }
                if (this.m_objLabelTable != null)
                {
                    this.m_objLabelTable.Clear();
                }
                this.ddTextLabelObjects.Properties.Items.Clear();
                this.ddTextLabelObjects.Properties.Items.Add(ResWinComponents.txNewTextLable);
                AddObject objAddObj;
                int nIndex;
                TextObj objText;
                foreach (GraphPane objPane in this.m_objMSDataSet.ActiveComponent.ZedGraph.MasterPane.PaneList)
                {
                    for(nIndex=0; nIndex < objPane.GraphObjList.Count; nIndex++)
                    {
                        objText = objPane.GraphObjList[nIndex] as ZedGraph.TextObj;
                        if (objText != null)
                        {
                            objAddObj = (AddObject)objText.Tag;
                            CurveSettings objCurCurve = (CurveSettings)objAddObj.AddClassObject;
                            this.ddTextLabelObjects.Properties.Items.Add(this.LabelTableAddRow(objAddObj, nIndex, objPane));
                        }
                    }                    
                }
                this.ddTextLabelObjects.SelectedIndex = 0;
            }
            catch { }
        }

        private void ddTextLabelObjects_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.ddTextLabelObjects.SelectedIndex != 0)
                {
                    this.ddAssociatedCurve.Enabled = false;
                    this.btnPlace.Enabled = false;
                    this.btnDelete.Enabled = true;
                    this.btnUpdate.Enabled = true;
                    this.m_nID = GetID4TextKey(this.ddTextLabelObjects.SelectedItem.ToString());
                    TextObj          objTextObj = GetTextObjByID(this.m_nID);
                    AddObject        objAddObj  = GetAddObjByID(this.m_nID);
                    if (objTextObj == null)
                    {
                        return;
                    }
                    if (objAddObj != null)
                    {
                        Int16 nLinkID = (Int16)ValdeFen.Common.Config.GetInt32XMLProperty(objAddObj.Defintion, "LinkID");
                        if (nLinkID != -1)
                        {
                            WCContainer currCont = this.m_objMSDataSet.GetWCContainer(this.m_objMSDataSet.ActiveContainer);
                            if (currCont != null)
                            {
                                CurveSettings currSettings = currCont.GetCurveByID(nLinkID);
                                if (currSettings != null)
                                {
                                    this.ddAssociatedCurve.SelectedItem = currSettings.Name;
                                }
                            }
                        }
                    }
                    string szText = objTextObj.Text;
                    this.m_szLabelText = objTextObj.Text;
                    this.m_fXPosition = objTextObj.Location.X;
                    this.m_fYPosition = objTextObj.Location.Y;
                    this.edtTextContent.Text = szText;
                }
                else
                {
                    this.ddAssociatedCurve.Enabled = true;
                    this.ddAssociatedCurve.SelectedItem = BaseComp.Menu.rbbeActiveMS.EditValue.ToString();
                    this.btnPlace.Enabled = true;
                    this.btnDelete.Enabled = false;
                    this.btnUpdate.Enabled = false;
                }
            }
            catch { }
        }
        
        private TextObj GetTextObjByID(Guid nID)
        {
            try
            {                                
                foreach (GraphPane objPane in this.m_objMSDataSet.ActiveComponent.ZedGraph.MasterPane.PaneList)
                {
                    foreach (GraphObj objObj in objPane.GraphObjList)
                    {
                        TextObj objTextObj = objObj as TextObj;
                        if (objTextObj != null && ((AddObject)objTextObj.Tag).ID == nID)
                        {
                            return objTextObj;
                        }
                    }
                }
            }
            catch { }
            return null;
        }

        private AddObject GetAddObjByID(Guid nID)
        {
            try
            {
                foreach (GraphPane objPane in this.m_objMSDataSet.ActiveComponent.ZedGraph.MasterPane.PaneList)
                {
                    foreach (GraphObj objObj in objPane.GraphObjList)
                    {
                        TextObj objTextObj = objObj as TextObj;
                        if (objTextObj != null && ((AddObject)objTextObj.Tag).ID == nID)
                        {                            
                            return (AddObject)objTextObj.Tag;
                        }
                    }
                }
            }
            catch { }
            return null;
        }
        
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                Guid nPaneID = Guid.Empty;
                this.m_nID = this.GetID4TextKey(this.ddTextLabelObjects.SelectedItem.ToString());
                TextObj objTextObj = this.GetTextObjByID(this.m_nID);
                AddObject objAddObj = objTextObj != null ? objTextObj.Tag as AddObject : null;
                if (objTextObj == null || objAddObj == null)
                {
                    return;
                }
                // remove the text from the pane
                foreach (GraphPane objPane in this.m_objMSDataSet.ActiveComponent.ZedGraph.MasterPane.PaneList)
                {
                    if (objPane.GraphObjList.Contains(objTextObj))
                    {                        
                        nPaneID = ((GraphicPlot)this.m_objMSDataSet.ActiveComponent).GetPaneID(objAddObj);
                        objPane.GraphObjList.Remove(objTextObj);                        
                    }
                }
                // remove from workspace components (implicit refresh)                
                this.m_objMSDataSet.ActiveWorkspaceComponent.RemoveAddObject(this.m_nID);

                if (this.m_objMSDataSet.ActiveComponent.Type == MSDataSetComponents.GraphPlot)
                {
                    ((GraphicPlot)this.m_objMSDataSet.ActiveComponent).WriteGraphPaneConfig();
                }
                
                // saveconfig
                this.m_objMSDataSet.WorkSpace.vWrite(this.m_objMSDataSet.WorkSpace.ConfigAsXML());
                this.m_objMSDataSet.ActiveComponent.ZedGraph.Invalidate();
                AddCurves2DropDown(this.m_objMSDataSet.ActiveComponent.ZedGraph, this.ddAssociatedCurve);
                GetTextObjects();
                this.edtTextContent.Text = string.Empty;
                if (GlobalAPI.IsAllowUndoRegistration && this.m_objMSDataSet.ActiveComponent.Type == MSDataSetComponents.GraphPlot)
                {
                    ((GraphicPlot)this.m_objMSDataSet.ActiveComponent).RegisterRemoveLabelStatus4Undo(objAddObj, nPaneID);
                }
            }
            catch (ErrorException ex)
            {
                GlobalAPI.Notify_Message(this, ex.SysMessage);
            }
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                SysMessage sysMsg;
                if (edtTextContent.EditValue == null || edtTextContent.EditValue.ToString() == string.Empty)
                {
                    sysMsg = new SysMessage(MsgLevel.Warning, MsgCategory.GraphicData, MsgAccess.None, ResMessages.inEmptyTextLabel);
                    GlobalAPI.Notify_Message(this, sysMsg);
                    return;
                }
                string szLabelName  = this.ddTextLabelObjects.SelectedItem.ToString();
                GraphPane objCurPane = null;
                int  nChangedLabelIndex = this.GetIndex4TextKey(szLabelName, out objCurPane);
                TextObj objTextObj = null;
                foreach (GraphPane objPane in this.m_objMSDataSet.ActiveComponent.ZedGraph.MasterPane.PaneList)
                {
                    if (objPane == objCurPane)
                    {
                        objTextObj = (TextObj)objPane.GraphObjList[nChangedLabelIndex];
                    }
                }
                if (objTextObj != null)
                {
                    AddObject        objAddObj = (AddObject)objTextObj.Tag;
                    CurveSettings    objAdditionalObject = (CurveSettings)objAddObj.AddClassObject;
                    objTextObj.Text                      = this.edtTextContent.Text;
                    objAdditionalObject.Name             = this.m_szGetName(objTextObj.Text);
                    objAdditionalObject.TextLabel        = this.m_szLabelText = objTextObj.Text;
                    objAddObj.LastDefinition             = objAddObj.Defintion;
                    objAddObj.Defintion                  = GetCurrentXMLConfig();
                    this.m_objMSDataSet.ActiveWorkspaceComponent.UpdateAddObject(objAddObj);                    

                    // SaveConfig
                    this.m_objMSDataSet.WorkSpace.vWrite(this.m_objMSDataSet.WorkSpace.ConfigAsXML());                    
                    if (GlobalAPI.IsAllowUndoRegistration && this.m_objMSDataSet.ActiveComponent.Type == MSDataSetComponents.GraphPlot)
                    {
                        ((GraphicPlot)this.m_objMSDataSet.ActiveComponent).RegisterChangeLabelStatus4Undo(objAddObj, ((GraphicPlot)this.m_objMSDataSet.ActiveComponent).GetPaneID(objAddObj));
                    }
                }
                this.m_objMSDataSet.ActiveComponent.ZedGraph.Invalidate();
                int nIndex = this.ddTextLabelObjects.SelectedIndex;
                AddCurves2DropDown(this.m_objMSDataSet.ActiveComponent.ZedGraph, this.ddAssociatedCurve);                
                GetTextObjects();
                this.ddTextLabelObjects.SelectedIndex = nIndex;
            }
            catch (ErrorException ex)
            {
                GlobalAPI.Notify_Message(this, ex.SysMessage);
            }
        }

        public void m_objHost_ClosingPanel(object sender, DockPanelCancelEventArgs e)
        {            
            GlobalAPI.Notify_UpdateMouseActionText(this, string.Empty);
        }

        private string m_szGetName(string szText)
        {
            string szTestText = szText.Replace("\r", "").Replace("\n", " ");
            short nCounter = 0;
            int nLength4Substring;
            if (szTestText.Length < 10)
            {
                nLength4Substring = szTestText.Length;
            }
            else
            {
                nLength4Substring = 10;
            }
            szTestText = szTestText.Substring(0, nLength4Substring);
            while (this.FindTextKey(szTestText))
            {
                szTestText = string.Format("{0}({1})", szTestText.Substring(0, nLength4Substring), nCounter.ToString());
                nCounter++;
            }
            return szTestText;
        }
       
        private void GlobalAPI_Event_UICultureChanged(object cultureInfo, string szCulture)
        {                          
            System.Resources.ResourceManager rm = new System.Resources.ResourceManager("ValdeFen.WinComponents.Graphic.TextLabel", typeof(TextLabel).Assembly);
            System.Globalization.CultureInfo culture = cultureInfo as  System.Globalization.CultureInfo;
            
            // controls
            this.btnCancel.Text = rm.GetString("btnCancel.Text", culture);
            this.btnClear.Text = rm.GetString("btnClear.Text", culture);
            this.btnDelete.Text = rm.GetString("btnDelete.Text", culture);
            this.btnPlace.Text = rm.GetString("btnPlace.Text", culture);
            this.btnUpdate.Text = rm.GetString("btnUpdate.Text", culture);
            this.laAssociatedCurve.Text = rm.GetString("laAssociatedCurve.Text", culture);
            this.laTextContent.Text = rm.GetString("laTextContent.Text", culture);
            this.laTextObjects.Text = rm.GetString("laTextObjects.Text", culture);
            rm.ReleaseAllResources();

            this.m_objHost.Text = ResWinComponents.dpTextLabel;
        }
        #endregion

        #region configuration
        public static XElement GetEmptyXMLConfig()
        {
            XElement xWPanel = new XElement("AdditionalObject");
            xWPanel.Add(new XAttribute("Type", String.Empty));
            xWPanel.Add(new XAttribute("Name", String.Empty));
            xWPanel.Add(new XAttribute("LabelText", String.Empty));
            xWPanel.Add(new XAttribute("LinkID", String.Empty));
            xWPanel.Add(new XAttribute("ID", String.Empty));
            xWPanel.Add(new XAttribute("X-Pos", String.Empty));
            xWPanel.Add(new XAttribute("Y-Pos", String.Empty));
            return xWPanel;
        }
        
        public XElement GetCurrentXMLConfig()
        {
            XElement xConfig =  TextLabel.GetEmptyXMLConfig();
            xConfig.Attribute("Type").Value = WSCurveType.LabelText.ToString();
            xConfig.Attribute("Name").Value = this.Name;
            xConfig.Attribute("LabelText").Value = this.m_szLabelText;
            if (m_objAssociatedCurve != null)
            {
                CurveSettings objSettings = m_objAssociatedCurve.Tag as CurveSettings;
                if (objSettings != null)
                {
                    xConfig.Attribute("LinkID").Value = objSettings.LinkedMS.ID.ToString();
                }
                else
                {
                    xConfig.Attribute("LinkID").Value = "-1";
                }
            }
            else
            {
                xConfig.Attribute("LinkID").Value = "-1";
            }
            
            xConfig.Attribute("ID").Value = this.m_nID.ToString();
            xConfig.Attribute("X-Pos").Value = ValdeFen.Common.Config.ToMeasurementValueString(this.m_fXPosition);
            xConfig.Attribute("Y-Pos").Value = ValdeFen.Common.Config.ToMeasurementValueString(this.m_fYPosition);
            return xConfig;
        }

        public void PlaceTextLabel(AddObject objAddObj, CurveSettings objHostCurve)
        {
            try
            {
                if (this.m_objMSDataSet != null)
                {                    
                    this.m_nID = objAddObj.ID;                    
                    CurveSettings objLabelCurveSet =  this.m_objMSDataSet.WorkSpace.NewCurve(WSCurveType.LabelText, objAddObj.Defintion.Attribute("Name").Value, null, objAddObj.ID);
                    objLabelCurveSet.TextLabel      = objAddObj.Defintion.Attribute("LabelText").Value;
                    this.m_szLabelText              = objAddObj.Defintion.Attribute("LabelText").Value;
                    this.m_fXPosition               = ValdeFen.Common.Config.GetDoubleXMLProperty(objAddObj.Defintion, "X-Pos");
                    this.m_fYPosition = ValdeFen.Common.Config.GetDoubleXMLProperty(objAddObj.Defintion, "Y-Pos");
                    objLabelCurveSet.Points.Add(
                        new PointPair(ValdeFen.Common.Config.GetDoubleXMLProperty(objAddObj.Defintion, "X-Pos"), ValdeFen.Common.Config.GetDoubleXMLProperty(objAddObj.Defintion, "Y-Pos")));
                    objAddObj.AddClassObject = objLabelCurveSet;                    
                    GraphicObject.DrawGraphObject(this.m_objMSDataSet.ActiveComponent.ZedGraph, this.m_objMSDataSet.ActiveComponent.GetPane(), objAddObj, false, objHostCurve);                    
                }
            }
            catch { }
        }

        private void GlobalAPI_Event_HostingContainerChanged(object objNewComp, object objLastComp, Guid nOldID, Guid nNewID)
        {
            // disable controls
            if (((IWorkingComponent)objNewComp).Type != MSDataSetComponents.GraphPlot)
            {                
                ChangeEnableStatus(false, true);
                return;
            }
            this.ChangeEnableStatus(true, true);
            // reset the delegates to the new graphic view
            GlobalAPI.Event_ChangeMouseAction -= ((IWorkingComponent)objLastComp).EventHandle_ChangeMouseAction;
            GlobalAPI.Event_ChangeMouseAction += ((IWorkingComponent)objNewComp).EventHandle_ChangeMouseAction;
            ((IWorkingComponent)objLastComp).Event_GetCoordinates     -= m_objGraphicView_Event_GetCoordinates;
            ((IWorkingComponent)objNewComp).Event_GetCoordinates      += m_objGraphicView_Event_GetCoordinates;

            // refill the curve list and the text objects
            this.ddAssociatedCurve.Properties.Items.Clear();
            if (((IWorkingComponent)objNewComp).ZedGraph != null)
            {
                AddCurves2DropDown(((IWorkingComponent)objNewComp).ZedGraph, this.ddAssociatedCurve);
                GetTextObjects();

                foreach (CurveItem curItem in ((IWorkingComponent)objNewComp).ZedGraph.GraphPane.CurveList)
                {
                    // only curves of the first y axis, not of the y2 axis
                    if (curItem.YAxisIndex == 0 && !curItem.IsY2Axis)
                    {
                        this.ddAssociatedCurve.SelectedItem = GraphicPlot.GetCurveSettings(curItem.Tag).Name;
                    }
                }
            }
            this.ddAssociatedCurve.Enabled  = false;
            this.laAssociatedCurve.Enabled  = false;
            this.btnUpdate.Enabled = false;
            this.btnDelete.Enabled = false;
        }

        private void DefaultLabelTable()
        {
            if (this.m_objLabelTable != null)
            {
                this.m_objLabelTable.Clear();
                this.m_objLabelTable.Dispose();
                this.m_objLabelTable = null;
            }
            this.m_objLabelTable = new DataTable();            
            this.m_objLabelTable.Columns.Add("ID", typeof(Guid));
            this.m_objLabelTable.Columns.Add("Index", typeof(int));
            this.m_objLabelTable.Columns.Add("Text", typeof(string));
            this.m_objLabelTable.Columns.Add("TextKey", typeof(string));
            this.m_objLabelTable.Columns.Add("Pane", typeof(GraphPane));            
        }

        private string LabelTableAddRow(AddObject objAddObj, int nIndex, GraphPane objCurPane)
        {
            if (this.m_objLabelTable == null)
            {
                this.DefaultLabelTable();
            }
            DataRow objRow = this.m_objLabelTable.NewRow();
            objRow["ID"]           = objAddObj.ID;
            objRow["Index"]        = nIndex;
            objRow["Text"]         = ((CurveSettings)objAddObj.AddClassObject).TextLabel;
            objRow["TextKey"]      = this.m_szGetName((string)objRow["Text"]);
            objRow["Pane"]         = objCurPane;
            this.m_objLabelTable.Rows.Add(objRow);
            return (string)objRow["TextKey"];
        }

        private bool FindTextKey(string szText)
        {
            foreach (DataRow objRow in this.m_objLabelTable.Rows)
            {
                if ((string)objRow["TextKey"] == szText)
                {
                    return true;
                }
            }
            return false;
        }

        private int GetIndex4TextKey(string szKey, out GraphPane objCurPane)
        {
            objCurPane = null;
            foreach (DataRow objRow in this.m_objLabelTable.Rows)
            {
                if ((string)objRow["TextKey"] == szKey)
                {
                    objCurPane =  (GraphPane)objRow["Pane"];
                    return (int)objRow["Index"];   
                }
            }
            return 0;
        }

        private Guid GetID4TextKey(string szKey)
        {
            foreach (DataRow objRow in this.m_objLabelTable.Rows)
            {
                if ((string)objRow["TextKey"] == szKey)
                {
                    return (Guid)objRow["ID"];
                }
            }
            return Guid.Empty;
        }

        private void ddAssociatedCurve_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_objMSDataSet != null && this.m_objMSDataSet.ActiveComponent != null && this.m_objMSDataSet.ActiveComponent.Type == MSDataSetComponents.GraphPlot)
                {
                    this.m_objAssociatedCurve = ((IWorkingComponent)this.m_objMSDataSet.ActiveComponent).GetCurveItemByName(this.ddAssociatedCurve.SelectedItem.ToString());
                }
            }
            catch { }
        }

        private void m_objMSDataSet_Event_MSItemsChanged(object sender, MSItemsChanged_EventArgs e)
        {
            try
            {
                if (e.Operation == "add" && this.m_objMSDataSet.GetListOfMsSeries().Count == 1)
                {
                    // enable controls                    
                    this.ChangeEnableStatus(true, true);
                }
                else if (e.Operation == "remove" && this.m_objMSDataSet.GetListOfMsSeries().Count == 0)
                {
                    // disable controls
                    this.ChangeEnableStatus(false, true);
                }
            }
            catch { }
        }

        void GlobalAPI_Event_SelectedCurveChanged(object sender, CurveSettings objCurveSettings)
        {
            try
            {
                if (this.ddAssociatedCurve.Enabled)
                {
                    this.ddAssociatedCurve.SelectedItem = objCurveSettings.Name;
                    this.ddTextLabelObjects.SelectedIndex = 0;
                }
            }
            catch { }
        }

        void GlobalAPI_Event_UpdateAddGraphComponents(object sender, object Tag)
        {
            try
            {
                this.AddCurves2DropDown(this.m_objMSDataSet.ActiveComponent.ZedGraph, this.ddAssociatedCurve);
                this.ddAssociatedCurve.SelectedItem = BaseComp.Menu.rbbeActiveMS.EditValue.ToString();
                GetTextObjects();
            }
            catch { }
        }

        private void m_objMSDataSet_Event_MSDataSetComponentsChanged(object sender)
        {
            try
            {
                if (this.m_objMSDataSet.ActiveComponent == null)
                {
                    this.ChangeEnableStatus(false, false);
                    return;
                }
                if (m_objMSDataSet.ActiveComponent.Type != MSDataSetComponents.GraphPlot)
                {
                    this.ChangeEnableStatus(false, false);
                    return;
                }
                if (m_nLastContainer != m_objMSDataSet.ActiveContainer)
                {
                    if (this.m_objMSDataSet.ActiveComponent.ZedGraph != null && this.m_objMSDataSet.ActiveComponent.ZedGraph.MasterPane != null && this.m_objMSDataSet.GetListOfMsSeries().Count > 0)
                    {
                        ChangeEnableStatus(true, true);
                    }
                    else
                    {
                        ChangeEnableStatus(false, true);
                    }
                    m_nLastContainer = m_objMSDataSet.ActiveContainer;
                }
                else
                {
                    if (this.m_objMSDataSet.GetListOfMsSeries().Count > 0)
                    {
                        this.ChangeEnableStatus(true, false);
                    }
                    else
                    {
                        this.ChangeEnableStatus(false, false);
                    }
                }
            }
            catch { }
        }

        void GlobalAPI_Event_ActiveMSDataSetChanged(object sender, object MSDataSet)
        {
            m_vChangeDataSet(MSDataSet as MSDataSet);
        }

        void m_vChangeDataSet(MSDataSet objNewDS)
        {
            try
            {
                if (this.m_objMSDataSet == objNewDS && objNewDS != null)
                {
                    return;
                }
                if (this.m_objMSDataSet != null)
                {
                    if (this.m_objMSDataSet.ActiveComponent != null)
                    {
                        this.m_objMSDataSet.ActiveComponent.Event_GetCoordinates -= new Delegate_GetCoordinates(m_objGraphicView_Event_GetCoordinates);
                        GlobalAPI.Event_ChangeMouseAction -= new Delegate_MouseAction(this.m_objMSDataSet.ActiveComponent.EventHandle_ChangeMouseAction);
                    }
                    this.m_objMSDataSet.Event_MSItemsChanged -= this.m_objMSDataSet_Event_MSItemsChanged;
                    this.m_objMSDataSet.Event_MSDataSetComponentsChanged -= this.m_objMSDataSet_Event_MSDataSetComponentsChanged;
                    this.m_objMSDataSet.Event_PrepareClose -= new Delegate_PrepareClose(m_objMSDataSet_Event_PrepareClose);
                }
                this.ChangeEnableStatus(false, true);
                if (objNewDS != null)
                {
                    objNewDS.ActiveComponent.Event_GetCoordinates += new Delegate_GetCoordinates(m_objGraphicView_Event_GetCoordinates);
                    GlobalAPI.Event_ChangeMouseAction += new Delegate_MouseAction(objNewDS.ActiveComponent.EventHandle_ChangeMouseAction);
                    objNewDS.Event_MSItemsChanged += this.m_objMSDataSet_Event_MSItemsChanged;
                    objNewDS.Event_MSDataSetComponentsChanged += this.m_objMSDataSet_Event_MSDataSetComponentsChanged;
                    objNewDS.Event_PrepareClose += new Delegate_PrepareClose(m_objMSDataSet_Event_PrepareClose);
                    this.m_objMSDataSet = objNewDS;
                    if (objNewDS.GetListOfMsSeries().Count > 0 && objNewDS.ActiveComponent.Type == MSDataSetComponents.GraphPlot)
                    {
                        ChangeEnableStatus(true, true);
                    }
                }
                this.m_objMSDataSet = objNewDS;
            }
            catch { }
        }

        private void ChangeEnableStatus(bool bEnable, bool bReinitialize)
        {
            try
            {
                if (bReinitialize)
                {
                    if (bEnable)
                    {
                        AddCurves2DropDown(this.m_objMSDataSet.ActiveComponent.ZedGraph, this.ddAssociatedCurve);
                        this.ddAssociatedCurve.SelectedItem = BaseComp.Menu.rbbeActiveMS.EditValue.ToString();
                        GetTextObjects();
                    }
                    else
                    {
                        this.ddAssociatedCurve.Properties.Items.Clear();
                    }                    
                }
                this.ddAssociatedCurve.Enabled = bEnable;
                this.ddTextLabelObjects.Enabled = bEnable;
                this.btnDelete.Enabled = bEnable;
                this.edtTextContent.Enabled = bEnable;
                this.btnPlace.Enabled = bEnable;
                this.btnClear.Enabled = bEnable;
                this.btnCancel.Enabled = bEnable;
            }
            catch { }
        }

        private void m_objMSDataSet_Event_PrepareClose(object sender)
        {
            if (this.m_objMSDataSet != null)
            {
                this.m_objMSDataSet.ActiveComponent.Event_GetCoordinates -= new Delegate_GetCoordinates(this.m_objGraphicView_Event_GetCoordinates);
            }
        }
        #endregion

        #region private controls
        private System.ComponentModel.IContainer components;
        private LabelControl laAssociatedCurve;
        private ComboBoxEdit ddAssociatedCurve;
        private MemoEdit edtTextContent;
        private LabelControl laTextContent;
        private SimpleButton btnPlace;
        private SimpleButton btnClear;
        private SimpleButton btnCancel;
        private ComboBoxEdit ddTextLabelObjects;
        private LabelControl laTextObjects;
        private SimpleButton btnUpdate;
        private SimpleButton btnDelete;        
        #endregion

        /// <summary>
        /// Releases the resources used by the control.
        /// </summary>
        /// <param name="disposing">true to release managed resources</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextLabel));
            this.laAssociatedCurve = new DevExpress.XtraEditors.LabelControl();
            this.ddAssociatedCurve = new DevExpress.XtraEditors.ComboBoxEdit();
            this.edtTextContent = new DevExpress.XtraEditors.MemoEdit();
            this.laTextContent = new DevExpress.XtraEditors.LabelControl();
            this.btnPlace = new DevExpress.XtraEditors.SimpleButton();
            this.btnClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.ddTextLabelObjects = new DevExpress.XtraEditors.ComboBoxEdit();
            this.laTextObjects = new DevExpress.XtraEditors.LabelControl();
            this.btnUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.ddAssociatedCurve.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtTextContent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddTextLabelObjects.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // laAssociatedCurve
            // 
            resources.ApplyResources(this.laAssociatedCurve, "laAssociatedCurve");
            this.laAssociatedCurve.Name = "laAssociatedCurve";
            // 
            // ddAssociatedCurve
            // 
            resources.ApplyResources(this.ddAssociatedCurve, "ddAssociatedCurve");
            this.ddAssociatedCurve.Name = "ddAssociatedCurve";
            this.ddAssociatedCurve.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddAssociatedCurve.Properties.Buttons"))))});
            this.ddAssociatedCurve.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddAssociatedCurve.SelectedValueChanged += new System.EventHandler(this.ddAssociatedCurve_SelectedValueChanged);
            // 
            // edtTextContent
            // 
            resources.ApplyResources(this.edtTextContent, "edtTextContent");
            this.edtTextContent.Name = "edtTextContent";
            // 
            // laTextContent
            // 
            resources.ApplyResources(this.laTextContent, "laTextContent");
            this.laTextContent.Name = "laTextContent";
            // 
            // btnPlace
            // 
            resources.ApplyResources(this.btnPlace, "btnPlace");
            this.btnPlace.Name = "btnPlace";
            this.btnPlace.Click += new System.EventHandler(this.btnPlace_Click);
            // 
            // btnClear
            // 
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.Name = "btnClear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ddTextLabelObjects
            // 
            resources.ApplyResources(this.ddTextLabelObjects, "ddTextLabelObjects");
            this.ddTextLabelObjects.Name = "ddTextLabelObjects";
            this.ddTextLabelObjects.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddTextLabelObjects.Properties.Buttons"))))});
            this.ddTextLabelObjects.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddTextLabelObjects.SelectedIndexChanged += new System.EventHandler(this.ddTextLabelObjects_SelectedIndexChanged);
            // 
            // laTextObjects
            // 
            resources.ApplyResources(this.laTextObjects, "laTextObjects");
            this.laTextObjects.Name = "laTextObjects";
            // 
            // btnUpdate
            // 
            resources.ApplyResources(this.btnUpdate, "btnUpdate");
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // TextLabel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.ddTextLabelObjects);
            this.Controls.Add(this.laTextObjects);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnPlace);
            this.Controls.Add(this.laTextContent);
            this.Controls.Add(this.edtTextContent);
            this.Controls.Add(this.ddAssociatedCurve);
            this.Controls.Add(this.laAssociatedCurve);
            this.Name = "TextLabel";
            ((System.ComponentModel.ISupportInitialize)(this.ddAssociatedCurve.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtTextContent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddTextLabelObjects.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
