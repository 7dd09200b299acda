/*
 * Header and Footer hold the left, center and right texts of a report page band. Each is read once
 * from the Left, Center and Right child elements of the XML passed in, and can be edited
 * afterwards through properties.
 */
using System.Xml.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;


namespace ValdeFen.WinComponents.ReportGeneration
{
  public class Header
  {
    private string m_Left = null;
    private string m_Center = null;
    private string m_Right = null;

    /// <summary>
    /// Each of the three child elements must be present; XElement.Element returns null for a
    /// missing one, and reading Value then throws.
    /// </summary>
    public Header(XElement XHeader)
    {

      m_Left   = XHeader.Element("Left").Value;
      m_Center = XHeader.Element("Center").Value;
      m_Right  = XHeader.Element("Right").Value;
    }

    public string Left
    {
      get { return m_Left; }
      set { m_Left = value; }
    }

    public string Center
    {
      get { return m_Center; }
      set { m_Center = value; }
    }

    public string Right
    {
      get { return m_Right; }
      set { m_Right = value; }
    }

  }

  public class Footer
  {
    private string m_Left = null;
    private string m_Center = null;
    private string m_Right = null;

    /// <summary>
    /// Same rule as Header: all three children are required.
    /// </summary>
    public Footer(XElement XFooter)
    {
      m_Left   = XFooter.Element("Left").Value; 
      m_Center = XFooter.Element("Center").Value;
      m_Right  = XFooter.Element("Right").Value;
    }

    public string Left
    {
      get { return m_Left; }
      set { m_Left = value; }
    }

    public string Center
    {
      get { return m_Center; }
      set { m_Center = value; }
    }

    public string Right
    {
      get { return m_Right; }
      set { m_Right = value; }
    }

  }
}
