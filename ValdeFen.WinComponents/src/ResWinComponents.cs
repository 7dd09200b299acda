using System;
using System.Text;
using System.Resources;
using System.Reflection;
using System.Globalization;

namespace ValdeFen.WinComponents
{
  /// <summary>
  /// Helper class that stores an Object and the associated resource string for the 
  /// values it represents (e.g. in a dropdown)
  /// </summary>
  public class WinComponentsDropDownItem
  {
    private object m_objKey = null;
    private string m_szLabel = string.Empty;


    /// <summary>
    /// Primary constructor that assigns the visible value
    /// and the underlying Object it represents
    /// </summary>
    /// <param name="key">Object to be stored as a key structure</param>
    /// <param name="szLabel">Res-String representation of the Key object</param>
    public WinComponentsDropDownItem(object key, string szLabel)
    {
      m_objKey = key;
      m_szLabel = szLabel;
    }
    /// <summary>
    /// Return the localized resource string for the label, or the label itself if none is found
    /// </summary>
    /// <returns>Localized text of the label</returns>
    public override string ToString()
    {
      string ret = string.Empty;
      ResourceManager res = new ResourceManager("ValdeFen.WinComponents.ResWinComponents", typeof(ResWinComponents).Assembly);
      // Read on every call, so the text follows the UI culture at display time, not at
      // construction.
      CultureInfo currentCulture = CultureInfo.CurrentUICulture;
      // GetString returns null when the label has no entry, which the fallback below relies on; a
      // null label throws instead.
      ret = res.GetString(m_szLabel, currentCulture);
      // Frees loaded resource sets; each call reloads them.
      res.ReleaseAllResources();
      if (ret == null)
        ret = m_szLabel;
      return ret;
    }

    /// <summary>
    /// Return the underlying Object
    /// </summary>
    public object Key
    {
      get { return m_objKey; }
    }
  }
}
