/*
 * Edits which measurement series belong to one link container of a report. The list box shows one
 * line per series, and m_cMSCollection maps each line's text to the series ID. SetPropConfig
 * rebuilds both from XML. Dropping a tree node adds a series, and the remove button drops the
 * selected one; each change is passed to the host through IRepCallProp. The panel follows UI
 * culture changes through a global event that Dispose unsubscribes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Linq;
using System.Collections;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using ValdeFen.ApplStructure;
using ValdeFen.Common;
using static ValdeFen.Common.Config;


namespace ValdeFen.WinComponents.ReportGeneration
{
  public partial class ContainerProps : XtraUserControl, IReportCompProps
  {
   #region member variables

    private Guid m_nMSDataSetID = Guid.Empty;
    private Guid m_nContainerID = Guid.Empty;
    private object m_objHost = null;
    private XElement m_XReportProps = null;
    /// <summary>
    /// Key is the display text, value the series ID as an int.
    /// </summary>
    private Hashtable m_cMSCollection = null;
    /// <summary>
    /// Set false only at the end of the constructor; Dispose checks it so repeated calls are
    /// no-ops.
    /// </summary>
    private bool m_IsDisposed = true;

   #endregion
    
   #region construction
    
    public ContainerProps(Guid nWSID, Guid nContainerID, object objHost)
    {
      m_objHost = objHost;
      m_nMSDataSetID = nWSID;
      m_nContainerID = nContainerID;
      m_cMSCollection = new Hashtable();    
      
      InitializeComponent();

      GenerateXMLProps();     
      ValdeFenAPI.GlobalAPI.Event_UICultureChanged += new Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);
      m_IsDisposed = false;
    }

    #endregion

   #region dispose
    
    public void Dispose()
    {
      if (m_IsDisposed)
        return;

      m_cMSCollection.Clear();
      m_cMSCollection = null;
      // Removing a fresh delegate works because delegates compare equal by target and method.
      ValdeFenAPI.GlobalAPI.Event_UICultureChanged -= new Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);
      base.Dispose();
      m_IsDisposed = true;
    }

    #endregion

   #region i18n-culture handling
    
    private void GlobalAPI_Event_UICultureChanged(object cultureInfo, string szCulture)
    {
      // Captions come from the WorkspaceProps resource set; a null culture, when the argument is
      // not a CultureInfo, falls back to the current UI culture.
      System.Resources.ResourceManager rm = new System.Resources.ResourceManager("ValdeFen.WinComponents.ReportGeneration.WorkspaceProps", typeof(WorkspaceProps).Assembly);
      System.Globalization.CultureInfo culture = cultureInfo as System.Globalization.CultureInfo;
      
      btnRemMS.Text = rm.GetString("btnRemMS.Text", culture);
      laMSCol.Text = rm.GetString("laMSCol.Text", culture);

      rm.ReleaseAllResources();
    }

    #endregion

   #region private methods

    private void GenerateXMLProps()
    {
      if (m_XReportProps == null)
        m_XReportProps = new XElement("LinkContainer");
      m_XReportProps.RemoveAll();
    }
    

    private void btnRemMS_Click(object sender, EventArgs e)
    {
      // The host is called before the map and list are touched, so if the lookup or the host
      // throws, both stay as they were and the empty catch hides the failure.
      try
      {
        int nID = (int)m_cMSCollection[edtMSCol.SelectedValue];
        MeasurementSeries MS = ValdeFenAPI.GlobalAPI.GetMSByID((Int16)nID, ValdeFenAPI.GlobalAPI.activeProject.ProjectName) as MeasurementSeries; 
        ((IRepCallProp)m_objHost).RemoveMSFromContainer(m_nMSDataSetID, m_nContainerID, (int)m_cMSCollection[edtMSCol.SelectedValue]);
        m_cMSCollection.Remove(edtMSCol.SelectedValue);
        edtMSCol.Items.Remove(edtMSCol.SelectedValue);
      }
      catch { }
    }
    
    #region drag and drop functions

    private void edtMSCol_DragEnter(object sender, DragEventArgs e)
    {
      e.Effect = DragDropEffects.Copy;
    }

    private void edtMSCol_DragDrop(object sender, DragEventArgs e)
    {
      TreeListNode Node = null;
      try
      {
        // Only TreeListNode payloads are handled, and only nodes decoding to NodeType.MP are
        // forwarded; others are ignored.
        Node = (TreeListNode)e.Data.GetData(typeof(TreeListNode));
        if (Node != null)
        {
          NodeType NType;
          object    NodeValue;

          NType = MSUtilities.DecodeNode(Node, out NodeValue);

          if (NType == NodeType.MP)
          {
            MeasurementSeries MS = NodeValue as MeasurementSeries;
            ((IRepCallProp)m_objHost).AddMS2MSDataSet(m_nMSDataSetID, m_nContainerID, MS);
          }
        }
        // The effect is reset to None after every drop, and the list itself is not updated here.
        e.Effect = DragDropEffects.None;
      }
      catch (ErrorException Ex)
      {
        // ErrorException already carries its SysMessage; any other exception is wrapped in a
        // generic error message.
        ValdeFenAPI.GlobalAPI.Notify_Message(this, Ex.SysMessage);
        e.Effect = DragDropEffects.None;
      }
      catch(Exception Ex)
      {
        ValdeFenAPI.GlobalAPI.Notify_Message(this, new SysMessage(MsgLevel.Error, MsgCategory.Undefined, MsgAccess.Undefined, ResMessages.Undefined, Ex));
        e.Effect = DragDropEffects.None;
      }
    
    }

    #endregion drag and drop


    #endregion

   #region IReportCompProps Members
    
    void IReportCompProps.SetCaptionStatus(bool bStatus)
    {
      //Property not needed for CompProperty control
    }

    void IReportCompProps.SetCaptionText(string szCaption)
    {
      //Property not needed for CompProperty control
    }

    void IReportCompProps.SetGraphRotation(bool bRotation)
    {
      //Property not needed for CompProperty control
    }

    void IReportCompProps.Dispose()
    {
      Dispose();
    }

    void IReportCompProps.SetPropConfig(System.Xml.Linq.XElement XConfig)
    {
      edtMSCol.Items.Clear();
      m_cMSCollection.Clear();

      // Only CurveSettings with Type="Series" count; the ID in LinkID is narrowed to Int16 for the
      // lookup, and series not found are skipped.
      foreach (XElement XItem in XConfig.Elements("CurveSettings"))
      {
        if (XItem.Attribute("Type").Value == "Series")
        {
          int nMSDataSetID = Convert.ToInt32(XItem.Attribute("LinkID").Value);
          MeasurementSeries MS = ValdeFenAPI.GlobalAPI.GetMSByID((Int16)nMSDataSetID, ValdeFenAPI.GlobalAPI.activeProject.ProjectName);
          if (MS != null)
          {
            // For example root point P1, series Temp in mm with ID 12 give "P1@Temp [mm] ID=12"; a
            // repeated LinkID yields the same key, and Hashtable.Add then throws.
            string sMSText = string.Format("{0}@{1} [{2}] ID={3}", MS.RootMP.Name, MS.Name, MS.Unit.DisplayUnit, nMSDataSetID.ToString());
            edtMSCol.Items.Add(sMSText);
            m_cMSCollection.Add(sMSText, nMSDataSetID);
          }
        }
      }
    }
    #endregion
  }
}
