/*
 * Collects a profile label in three text boxes shown inside a host form supplied by the caller,
 * and reports how the user left that form. OK closes the host only when the company box holds
 * text; otherwise the box turns light salmon and a message appears, and typing later restores the
 * colour. OK and Cancel each record their choice in Result before closing, and the caller then
 * reads Value, which joins the filled boxes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ValdeFen.WinComponents.ASCI_Import_Export
{
    public partial class UC_SaveImportProfile : XtraUserControl
    {
        private XtraForm m_objHost;
        /// <summary>
        /// Keeps DialogResult.None, the enum's default, until OK or Cancel is clicked, so closing
        /// the host any other way reports None.
        /// </summary>
        private DialogResult m_objResult;

        public UC_SaveImportProfile(XtraForm objHost, string szInstruction)
        {
            this.m_objHost = objHost;
            InitializeComponent();

            // laInstruction is created inside InitializeComponent, so this assignment has to come
            // after that call.
            this.laInstruction.Text = szInstruction;
        }
        #region EventHandlers
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.edtCompany.Text == null || this.edtCompany.Text == string.Empty)
                {
                    this.edtCompany.BackColor = Color.LightSalmon;
                    XtraMessageBox.Show("Company/Software field can't be empty!");
                }
                else
                {
                    // Result is set before Close, so anything reacting to the host closing already
                    // sees OK.
                    this.m_objResult = DialogResult.OK;
                    this.m_objHost.Close();
                }
            }
            catch { }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.m_objResult = DialogResult.Cancel;
                m_objHost.Close();
            }
            catch { }
        }
        #endregion

        /// <summary>
        /// Joins company, type and comment in that order with " - " and skips empty boxes: company
        /// "X", empty type and comment "Y" give "X - Y"; a type "T" alone gives "T"; all empty give
        /// an empty string.
        /// </summary>
        private string BuildProfileString()
        {
            string szProfileString = string.Empty;
            if (this.edtCompany.Text != null && this.edtCompany.Text != string.Empty)
            {
                szProfileString += this.edtCompany.Text;
            }
            if (this.edtType.Text != null && this.edtType.Text != string.Empty)
            {
                if (szProfileString == string.Empty)
                {
                    szProfileString += this.edtType.Text;
                }
                else
                {
                    szProfileString = string.Format("{0} - {1}", szProfileString, this.edtType.Text);
                }
            }
            if (this.edtComment.Text != null && this.edtComment.Text != string.Empty)
            {
                if (szProfileString == string.Empty)
                {
                    szProfileString += this.edtComment.Text;
                }
                else
                {
                    szProfileString = string.Format("{0} - {1}", szProfileString, this.edtComment.Text);
                }
            }
            return szProfileString;
        }

        private void edtCompany_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // White is restored only once text is present; emptying the box again leaves it
                // white until OK is pressed.
                if (this.edtCompany.Text != null && this.edtCompany.Text != string.Empty)
                {
                    this.edtCompany.BackColor = Color.White;
                }
            }
            catch { }
        }
        #region Public Properties
        public DialogResult Result
        {
            get { return this.m_objResult; }
        }
        /// <summary>
        /// Rebuilt from the text boxes on every read.
        /// </summary>
        public string Value { get { return this.BuildProfileString(); } }
        #endregion
    }
}
