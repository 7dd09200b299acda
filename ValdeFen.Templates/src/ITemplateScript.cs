using System.Runtime.InteropServices;

namespace ValdeFen.Templates
{
  ///<summary>
  /// Interface description for ITemplateScript.
  ///</summary>
  [ComVisibleAttribute(true)]
  [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
  public interface ITemplateScript
  {
    #region Properties ---------------------------

    /// <summary>
    /// Returns the interface of the host.
    /// </summary>
    /// <value>The host.</value>
    ITemplateHost Host { set; }


    #endregion Properties

    #region Methods ---------------------

    /// <summary>
    ///   All controls of the component will be loaded.
    /// </summary>
    void Execute(ref TemplateData data);

    /// <summary>
    ///   Prints an output.
    /// </summary>
    /// <returns></returns>
    string Print(TemplateData data);

    /// <summary>
    ///   Returns the name of the script.
    /// </summary>
    /// <returns></returns>
    string GetName();
    #endregion Methods
  }//end of interface ITemplateScript
}//end of namespace ValdeFen.Templates
