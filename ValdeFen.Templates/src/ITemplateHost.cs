/*
 * Declares what a hosting framework offers to template components and scripts, which receive it
 * through their write-only Host property. It covers selection and project-structure events, access
 * to open projects and workspace items, creating and listing measuring-series datasets, adding,
 * removing and saving workspace series, and calculations.
 */
using System.Collections.Generic;
using System.Data;
using System.Runtime.InteropServices;
using System.Collections;

namespace ValdeFen.Templates
{
  /// <summary>
  /// The selected item is passed untyped as object, so handlers must cast it themselves.
  /// </summary>
  public delegate void Delegate_TI_SelectedItemChanged (object sender,object item);
  public delegate void Delegate_TI_ProjectStructureChanged (object sender);
  public delegate void TemplateNotification (object info);
  
  ///<summary>
  /// Interface description for ITemplateHost.
  ///</summary>
  [ComVisibleAttribute(true)]
  [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
  public interface ITemplateHost
  {
    #region Properties ---------------------------
    event Delegate_TI_SelectedItemChanged Event_TI_SelectedItemChanged;
    event Delegate_TI_ProjectStructureChanged Event_TI_ProjectStructureChanged;
    #endregion Properties

    #region Methods ---------------------

    string DoCalculation (string szFormular);

    /// <summary>
    ///   Tells the hosting framework that the templates wants to close.
    /// </summary>
    void Close();

    ITemplateProject GetActiveProject ();
    List<ITemplateProject> GetListOfOpenProject ();

    /// <summary>
    /// Returns the item untyped and also returns a type name through the out parameter szType.
    /// </summary>
    object GetItemByHandle(string szHandle,out string szType);
    DataSet GetWorkspaceData();

    /// <summary>
    /// One overload takes a series, a template object and a template name; the overload on the next
    /// line takes no arguments.
    /// </summary>
    ITemplateMSDataSet CreateNewMSDataSet (ITemplateMS objTIMS, object objTemplate, string szTemplateName);
    ITemplateMSDataSet CreateNewMSDataSet ();

    void AddSeriesToWorkspace (ITemplateMS objMS);
    void RemoveSeriesFromWorkspace(ITemplateMS objMS);
    ITemplateMS GetSeriesItemFromWorkspace(string szName);
    void SaveWorkspaceSeriesItem (ITemplateMS objMS,string szName,string szDescription,string szUnit);
    ITemplateMS DecodeNode(object node);
    List<ITemplateMSDataSet> GetActiveDataSets ();
    /// <summary>
    /// Returns a Hashtable and also hands back the dataset the selection belongs to through the out
    /// parameter.
    /// </summary>
    Hashtable StartMSSelection (List<string> cszDesiredMS, out ITemplateMSDataSet objITMSDataSet);

    bool CheckMSBelongs2AnyMSDataSet(ITemplateMS objMS2Check);
    void SendMessage2MessageBox(string szMessage, string szAddName, string szType);
    void DataSetPropertiesChanged();

    ITemplateMS CalculateTrapezChannel(ITemplateMS objVarHeight, 
                                       double fVarHeightScaling, double fChannelHeight, double fAngle,
                                       double fRoughness, double fGradient, double fFloorWidth);
    void SaveMS();
    ITemplateMS StandardCalculation(ITemplateMS objSourceA, ITemplateMS objSourceB, string szOperation);
    ITemplateMS GetSeriesItemFromWorkspaceByColumnName(string szName);

    /// <summary>
    /// Gets the name of the template instance.
    /// </summary>
    /// <value>The name.</value>
    string Name { get; }

    /// <summary>
    /// Takes the same parameters as Delegate_TI_SelectedItemChanged.
    /// </summary>
    void vNotifySelectedItemChanged(object sender, object item);
    /// <summary>
    /// Takes the same single sender parameter as Delegate_TI_ProjectStructureChanged.
    /// </summary>
    void vNotifySelectedProjectItemChanged(object sender);
    #endregion Methods
  }//end of interface ITemplateHost
}//end of namespace ValdeFen.Templates
