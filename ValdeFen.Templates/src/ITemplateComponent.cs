using System.IO;
using System.Runtime.InteropServices;

namespace ValdeFen.Templates
{
  ///<summary>
  /// Interface description for ITemplateComponent.
  ///</summary>
  [ComVisibleAttribute(true)]
  [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
  public interface ITemplateComponent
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
    void InitializeComponent(ref TemplateData data);

    /// <summary>
    ///   Returns the current component form.
    /// </summary>
    /// <returns></returns>
    object GetUserControl();

    /// <summary>
    ///   Returns the name of the component.
    /// </summary>
    /// <returns></returns>
    string GetName();

    /// <summary>
    ///   Returns the icon of the component.
    /// </summary>
    /// <returns></returns>
    MemoryStream GetComponentIcon();

    /// <summary>
    ///   Calls the dispose of the child control.
    /// </summary>
    void Dispose();

    /// <summary>
    /// Gets the template specific id.
    /// </summary>
    /// <returns></returns>
    string GetTemplateID();
    #endregion Methods
  }//end of interface ITemplateComponent
}//end of namespace ValdeFen.Templates
