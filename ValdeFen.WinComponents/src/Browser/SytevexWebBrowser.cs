/*
 * A user control filled by a WebBrowser that points at the application's configured server. On
 * construction it starts the browser's home page and then navigates to an address built from the
 * server setting and browser port in GlobalAPI.AppSetting. Navigate ignores empty or about:blank
 * addresses and adds an http scheme when none is given. It silently drops addresses that cannot be
 * parsed as a URI.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Windows.Forms;

using static ValdeFen.ApplStructure.ValdeFenAPI;
#endregion

namespace ValdeFen.WinComponents.Browser
{
	public class SytevexWebBrowser : DevExpress.XtraEditors.XtraUserControl
	{
        #region Class Member
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Docked to fill the whole control, with its right-click context menu turned off in
        /// InitializeComponent.
        /// </summary>
        private WebBrowser webBrowser1;
        #endregion

        #region Constructor and Dispose

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(791, 484);
            this.webBrowser1.TabIndex = 0;
            // 
            // SytevexWebBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.webBrowser1);
            this.Name = "SytevexWebBrowser";
            this.Size = new System.Drawing.Size(791, 484);
            this.ResumeLayout(false);

        }
        #endregion

        #region Constructor and Dispose

        /// <summary>
        /// Initializes a new instance of the <see cref="SytevexWebBrowser"/> class.
        /// </summary>
        /// <param name="objHost">The object host.</param>
        public SytevexWebBrowser(object objHost)
		{
		    // Required for Windows Form Designer support
		    InitializeComponent();

			// The home page stays visible only when Navigate below returns early or cannot parse
			// the built address. Otherwise the server address replaces it.
			webBrowser1.GoHome();
            string address = string.Format("{0}:{1}", GlobalAPI.AppSetting.D2WServer, GlobalAPI.AppSetting.D2WServerBrowserPort.ToString());
            this.Navigate(address);
		}

        #endregion

        #region Navigation
        /// <summary>
        /// Handle URL navigation
        /// </summary>
        /// <param name="address"></param>
        private void Navigate(String address)
        {
            if (string.IsNullOrEmpty(address)) return;
            // about:blank is not navigated to, so the page already shown stays.
            if (address.Equals("about:blank")) return;
            if (!address.StartsWith("http://") &&
                !address.StartsWith("https://"))
            {
                address = "http://" + address;
            }
            try
            {
                // The Uri constructor throws UriFormatException for malformed text. The catch
                // below swallows it, and the browser keeps whatever page it had.
                this.webBrowser1.Navigate(new Uri(address));
            }
            catch (System.UriFormatException)
            {
                return;
            }
        }

        #endregion

}
}
