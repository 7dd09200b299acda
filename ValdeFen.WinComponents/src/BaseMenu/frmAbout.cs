/*
 * Builds a fixed-size dialog that shows the product name and a version line, closed with OK or
 * Enter.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ValdeFen.ApplStructure;

namespace ValdeFen.WinComponents.BaseMenu
{
    /// <summary>
    /// Infodialog über das Programm: Name, Version und Edition
    /// </summary>
    public class frmAbout : XtraForm
    {
        #region Variablen
        private LabelControl laProduct;
        private LabelControl laVersion;
        private SimpleButton btnOK;
        #endregion

        #region Konstruktor
        /// <summary>
        /// Baut den Dialog
        /// </summary>
        /// <param name="szTitle">Titel des Dialogs</param>
        public frmAbout(string szTitle)
        {
            // GetEntryAssembly can return null, for example when called from unmanaged code, so
            // the version then comes from this library's own assembly.
            Assembly objAssembly = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
            this.laProduct = new LabelControl();
            this.laVersion = new LabelControl();
            this.btnOK = new SimpleButton();
            this.laProduct.Location = new System.Drawing.Point(20, 20);
            // Takes the form's font family at construction time, only changing size and weight.
            this.laProduct.Font = new System.Drawing.Font(this.Font.FontFamily, 14f, System.Drawing.FontStyle.Bold);
            this.laProduct.Text = "ValdeFen";
            this.laVersion.Location = new System.Drawing.Point(20, 60);
            this.laVersion.Text = string.Format("{0}  ({1})", objAssembly.GetName().Version,
                ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenVersion);
            this.btnOK.Location = new System.Drawing.Point(200, 100);
            this.btnOK.Text = ResWinComponents.btnOK;
            // In a modal dialog this closes the form with OK without a click handler.
            this.btnOK.DialogResult = DialogResult.OK;
            this.Controls.Add(this.laProduct);
            this.Controls.Add(this.laVersion);
            this.Controls.Add(this.btnOK);
            // Makes Enter press OK.
            this.AcceptButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(300, 140);
            this.Text = szTitle;
            this.Icon = ValdeFen.Utils.ResUtils.DorrarenIcon;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }
        #endregion
    }
}
