using System.Collections.Generic;
using System.Windows;
using System.Runtime.InteropServices;


namespace ValdeFen.Templates
{
  ///<summary>
  /// Interface description for ITemplateProject.
  ///</summary>
  [ComVisibleAttribute(true)]
  [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
  public interface ITemplateProject
  {
    #region Properties ------------------

    /// <summary>
    /// Gets the name of the project.
    /// </summary>
    /// <value>The name.</value>
    string Name { get; }

    /// <summary>
    /// Gets the description of the project.
    /// </summary>
    /// <value>The description.</value>
    string Description { get; }

    /// <summary>
    /// Gets the handle of the project.
    /// </summary>
    /// <value>The handle.</value>
    string Handle { get; }

    /// <summary>
    /// Gets the list if catchment areas.
    /// </summary>
    /// <value>The CA list.</value>
    List<ITemplateCA> CAList { get; }

    /// <summary>
    /// Gets the list of measuring points.
    /// </summary>
    /// <value>The MP list.</value>
    List<ITemplateMP> MPList { get; }
    #endregion Properties ---------------
  }//end of interface ITemplateProject
}//end of namespace ValdeFen.Templates
