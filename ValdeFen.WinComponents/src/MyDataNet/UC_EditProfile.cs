/*
 * Hosts a profile-name prompt inside an XtraForm. OK copies the edit box into ProfileName and sets
 * Result to OK. Cancel sets Result to Cancel. Both close the host if one was given. Load localizes
 * the button captions and presets Result to Cancel, so closing the host any other way reports
 * Cancel.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ValdeFen.WinComponents.MyDataNet
{
  public partial class UC_EditProfile : XtraUserControl
  {
    private string m_szProfileName;
    private XtraForm m_objHost;
    private DialogResult m_nResult;

    public UC_EditProfile(XtraForm objHost)
    {
      m_objHost = objHost;
      InitializeComponent();
    }

    /// <summary>
    /// Only prefills the edit box; ProfileName stays unset until OK is pressed or the setter is
    /// used.
    /// </summary>
    public UC_EditProfile(XtraForm objHost, string szProfileName)
      : this(objHost)
    { 
      edtProfileName.Text = szProfileName;
    }

    public void Dispose()
    {
    }

    private void UC_EditProfile_Load(object sender, EventArgs e)
    {
      btnOK.Text = global::ValdeFen.WinComponents.ResWinComponents.btnOK;
      btnCancel.Text = global::ValdeFen.WinComponents.ResWinComponents.btnCancel;
      m_nResult = DialogResult.Cancel;
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      m_szProfileName = edtProfileName.Text;
      m_nResult = DialogResult.OK;
      
      if (m_objHost != null)
        m_objHost.Close();
	  }

	  private void btnCancel_Click(object sender, EventArgs e)
    {
      m_nResult = DialogResult.Cancel;
      
      if (m_objHost != null)
        m_objHost.Close();
	  }

    public string ProfileName
    {
      get { return m_szProfileName; }
      set { m_szProfileName = value; }
    }

    public DialogResult Result
    {
      get { return m_nResult; }
    }

    public string InfoString
    {
      set { laInstruction.Text = value; }
    }
  }
 }
