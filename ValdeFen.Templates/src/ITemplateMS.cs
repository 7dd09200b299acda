using System;
using System.Windows;
using System.Runtime.InteropServices;
using System.Data;


namespace ValdeFen.Templates
{
  ///<summary>
  /// Interface description for ITemplateMS.
  ///</summary>
  [ComVisibleAttribute(true)]
  [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
  public interface ITemplateMS
  {
    #region Properties ------------------

    /// <summary>
    /// Gets the ID and defines it at the same time (database autoincrement-id).
    /// </summary>
    /// <value>The id.</value>
    short ID { get; }

    /// <summary>
    /// Gets the name of the measuring series.
    /// </summary>
    /// <value>The name.</value>
    string Name { get; }

    /// <summary>
    /// Gets the description of the measuring series.
    /// </summary>
    /// <value>The description.</value>
    string Description { get; }

    /// <summary>
    /// Gets the unit of the measuring series.
    /// </summary>
    /// <value>The unit.</value>
    ApplStructure.NUnit Unit { get; }

    /// <summary>
    /// Gets the start date of the measuring series.
    /// </summary>
    /// <value>The start.</value>
    DateTime Start { get; }

    /// <summary>
    /// Gets the stop date of the measuring series.
    /// </summary>
    /// <value>The stop.</value>
    DateTime Stop { get; }

    /// <summary>
    /// Gets the creation date of the measuring series.
    /// </summary>
    /// <value>The creation date.</value>
    DateTime CreationDate { get; }

    /// <summary>
    /// Gets the parents unique idientifier this measuring series belongs to.
    /// </summary>
    /// <value>The parent link.</value>
    string ParentLink { get; }

    /// <summary>
    /// Gets the calculation formula if any of the measuring series.
    /// </summary>
    /// <value>The calculation formula.</value>
    string CalculationFormula { get; }

    /// <summary>
    /// Gets the handle of the project.
    /// </summary>
    /// <value>The handle.</value>
    string Handle { get; }

    #endregion Properties ---------------

    #region Methods ---------------------

    /// <summary>
    /// Creates a measuring series based on this one with all its configurations.
    /// </summary>
    /// <param name="szName">Name of the sz.</param>
    /// <param name="szDescription">The sz description.</param>
    /// <param name="start">The start.</param>
    /// <param name="stop">The stop.</param>
    /// <param name="szContainer">The sz container.</param>
    /// <returns></returns>
    ITemplateMS CreateNewMS(string szName, string szDescription, DateTime start, DateTime stop, string szContainer);

    /// <summary>
    /// Gets the measuring data for a certain timespan. Should only be used if necessary.
    /// </summary>
    /// <param name="WorkspaceID">The workspace ID.</param>
    /// <param name="objStart">The obj start.</param>
    /// <param name="objStop">The obj stop.</param>
    /// <returns></returns>
    DataTable GetData(Guid WorkspaceID, DateTime objStart, DateTime objStop);

    /// <summary>
    /// Sets the measuring data.
    /// </summary>
    /// <param name="WorkspaceID">The workspace ID.</param>
    /// <param name="objTable">The obj table.</param>
    /// <returns></returns>
    bool SetData(Guid WorkspaceID, DataTable objTable);

    /// <summary>
    /// Appends the data.
    /// </summary>
    /// <param name="objTable">The obj table.</param>
    /// <returns></returns>
    bool AppendData(DataTable objTable);

    /// <summary>
    /// Gets an empty table reference.
    /// </summary>
    /// <returns></returns>
    DataTable GetEmptyTable();
    #endregion Methods

  }//end of interface ITemplateMS
}//end of namesapce ValdeFen.Templates
