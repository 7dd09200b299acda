using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using ValdeFen.Utilities;

namespace ValdeFen.Templates
{
  /// <summary>
  /// Handlers for the three events below must match these delegate signatures exactly.
  /// </summary>
  public delegate void Delegate_TI_MSItemsChanged(object sender, MSItemsChanged_EventArgs e);
  public delegate void Delegate_TI_ComponentsChanged(object sender);
  public delegate void Delegate_TI_MSDataValueChanged(object sender, ChangedDataValues objChangedValue); 
  ///<summary>
  /// Interface description for ITemplateMSDataSet.
  /// Bildet den ITemplateMSDataSet der sich im Hosts befindet ab.
  ///</summary>
  [ComVisibleAttribute(true)]
  [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
  public interface ITemplateMSDataSet
  {

    #region Properties ---------------------------
    /// <summary>
    /// Event_TI_MSComponentsChanged passes only the sender, so its handlers get no detail of the
    /// change from the event itself.
    /// </summary>
    event Delegate_TI_MSItemsChanged Event_TI_MSItemsChanged;
    event Delegate_TI_ComponentsChanged Event_TI_MSComponentsChanged;
    event Delegate_TI_MSDataValueChanged Event_TI_MSDataValueChanged;

    /// <summary>
    /// Gets the project for the dataset.
    /// </summary>
    /// <value>The root project.</value>
    ITemplateProject RootProject { get; }

    /// <summary>
    /// Gets the measuring point for the dataset.
    /// </summary>
    /// <value>The root MP.</value>
    ITemplateMP RootMP { get; }

    /// <summary>
    /// Gets the list of MS names that can be selected for the dataset.
    /// </summary>
    /// <value>The MS list.</value>
    List<string> MSList { get; }

    #endregion Properties

    #region Methods ---------------------

    /// <summary>
    /// Gets all measuring series.
    /// </summary>
    /// <returns></returns>
    List<ITemplateMS> GetAllMS ();

    /// <summary>
    /// Gets the name of the column by the id.
    /// </summary>
    /// <param name="nId">The n id.</param>
    /// <returns></returns>
    string GetColumnNameByID(short nId);

    /// <summary>
    /// Gets the measuring series by its name.
    /// </summary>
    /// <param name="szMSName">Name of the sz MS.</param>
    /// <returns></returns>
    ITemplateMS GetIDByMSName(string szMSName);

    /// <summary>
    /// This is a Guid, unlike the short IDs of ITemplateMS and the short taken by
    /// GetColumnNameByID, so the two kinds of ID are not interchangeable. It is declared as a
    /// property even though it sits in the Methods region.
    /// </summary>
    Guid ID { get; }
    #endregion Methods

  }//end of interface ITemplateMSDataSet
}//end of namespace ValdeFen.Templates
