using System.Collections.Generic;
using System.Windows;
using System.Runtime.InteropServices;


namespace ValdeFen.Templates
{
  ///<summary>
  /// Interface description for ITemplateCA.
  ///</summary>
  [ComVisibleAttribute(true)]
  [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
  public interface ITemplateCA
  {
    #region Properties ------------------

    /// <summary>
    /// Gets the ID and defines it at the same time (database autoincrement-id).
    /// </summary>
    /// <value>The id.</value>
    short ID { get; }

    /// <summary>
    /// Gets the name of the Catchment area.
    /// </summary>
    /// <value>The name.</value>
    string Name { get; }

    /// <summary>
    /// Gets the description of the Catchment area.
    /// </summary>
    /// <value>The description.</value>
    string Description { get; }

    /// <summary>
    /// Gets the handle of the Catchment area.
    /// </summary>
    /// <value>The handle.</value>
    string Handle { get; }

    /// <summary>
    /// Gets the list of measuring points.
    /// </summary>
    /// <value>The MP list.</value>
    List<ITemplateMP> MPList { get; }
    #endregion Properties ---------------
  }//end of interface ITemplateCA
}//end of namesapce ValdeFen.Templates
