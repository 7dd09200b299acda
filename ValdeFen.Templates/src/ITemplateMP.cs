using System.Collections.Generic;
using System.Windows;
using System.Runtime.InteropServices;


namespace ValdeFen.Templates
{
  ///<summary>
  /// Interface description for ITemplateMP.
  ///</summary>
  [ComVisibleAttribute(true)]
  [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
  public interface ITemplateMP
  {
    #region Properties ------------------

    /// <summary>
    /// Gets the ID and defines it at the same time (database autoincrement-id).
    /// </summary>
    /// <value>The id.</value>
    short ID { get; }

    /// <summary>
    /// Gets the name of the Measuring point.
    /// </summary>
    /// <value>The name.</value>
    string Name { get; }

    /// <summary>
    /// Gets the serial number of the Measuring point.
    /// </summary>
    /// <value>The serial number.</value>
    string SerialNumber { get; }

    /// <summary>
    /// Gets the description of the Measuring point.
    /// </summary>
    /// <value>The description.</value>
    string Description { get; }

    /// <summary>
    /// Gets the handle of the Measuring point.
    /// </summary>
    /// <value>The handle.</value>
    string Handle { get; }

    /// <summary>
    /// Gets the list of measuring series.
    /// </summary>
    /// <value>The MS list.</value>
    List<ITemplateMS> MSList { get; }
    #endregion Properties ---------------
  }//end of interface ITemplateMP
}//end of namesapce ValdeFen.Templates
