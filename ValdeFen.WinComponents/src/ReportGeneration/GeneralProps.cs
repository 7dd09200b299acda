/*
 * A DevExpress user control that edits the caption settings shared by report component property
 * panels. A checkbox turns the caption on or off, and its change handler enables or disables the
 * caption memo and its label to match. The control implements IReportCompProps: caption state and
 * text are pushed into the editors, while graph rotation and property configuration do nothing at
 * this level. The culture handler reloads the localized label texts, and subclasses call it after
 * updating their own labels. Dispose runs once, guarded by m_IsDisposed.
 */
using System;
using System.Text;
using System.Xml.Linq;
using System.Resources;
using System.Globalization;
using ValdeFen.ApplStructure;

namespace ValdeFen.WinComponents.ReportGeneration
{
    public class GeneralProps : DevExpress.XtraEditors.XtraUserControl, IReportCompProps
    {
        private System.ComponentModel.IContainer components = null;
        protected DevExpress.XtraEditors.CheckEdit cbUseCaption;
        protected DevExpress.XtraEditors.MemoEdit edtRepCompCaption;
        protected DevExpress.XtraEditors.LabelControl edtRepCompID;
        protected DevExpress.XtraEditors.LabelControl laCaption;
        protected DevExpress.XtraEditors.LabelControl laRepComID;

        /// <summary>
        /// Starts true and is cleared only at the end of construction, so a Dispose call before
        /// then returns without doing anything; subclasses set it the same way.
        /// </summary>
        protected bool m_IsDisposed = true;

        #region Public Methods
        
        public GeneralProps()
        {
            InitializeComponent();

            cbUseCaption.Checked = true;

            m_IsDisposed = false;
        }

        /// <summary>
        /// Hides the inherited parameterless Dispose. Repeat calls, for example from the interface
        /// method and then the host, run the base disposal only once.
        /// </summary>
        public void Dispose()
        {
            if (m_IsDisposed)
                return;

            base.Dispose();

            m_IsDisposed = true;
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// This class does not subscribe this handler itself; subclasses call it after their own
        /// labels. If cultureInfo is not a CultureInfo, ci is null and GetString falls back to the
        /// current UI culture.
        /// </summary>
        protected void GlobalAPI_Event_UICultureChanged(object cultureInfo, string szCulture)
        {
            ResourceManager _Resources = new ResourceManager("ValdeFen.WinComponents.ReportGeneration.GeneralProps", typeof(GeneralProps).Assembly);

            CultureInfo ci = cultureInfo as CultureInfo;

            cbUseCaption.Properties.Caption = _Resources.GetString("cbUseCaption.Properties.Caption", ci);
            laCaption.Text = _Resources.GetString("laCaption.Text", ci);
            laRepComID.Text = _Resources.GetString("laRepComID.Text", ci);

            // A new ResourceManager is built on each call, so its cached resource sets are
            // released here.
            _Resources.ReleaseAllResources();
        }
        #endregion

        #region IReportCompProps Members

        /// <summary>
        /// Setting Checked raises CheckedChanged, so the caption editor's enabled state follows.
        /// </summary>
        void IReportCompProps.SetCaptionStatus(bool bStatus)
        {
            cbUseCaption.Checked = bStatus;
        }

        void IReportCompProps.SetCaptionText(string szCaption)
        {
            edtRepCompCaption.Text = szCaption;
        }

        /// <summary>
        /// Graph rotation has no effect on this panel.
        /// </summary>
        void IReportCompProps.SetGraphRotation(bool bRotation)
        {
           ;
        }

        void IReportCompProps.Dispose()
        {
            Dispose();
        }

        /// <summary>
        /// Left empty here; subclasses re-implement the interface to load their own configuration.
        /// </summary>
        void IReportCompProps.SetPropConfig(XElement XConfig)
        {
            
        }

        #endregion

        /// <summary>
        /// Mirrors the checkbox onto the caption memo and its label: unchecking disables both, and
        /// checking enables both again.
        /// </summary>
        private void cbUseCaption_CheckedChanged_1(object sender, EventArgs e)
        {
            try
            {
                if (cbUseCaption.Checked)
                {
                    edtRepCompCaption.Enabled = true;
                    laCaption.Enabled = true;
                }
                else
                {
                    edtRepCompCaption.Enabled = false;
                    laCaption.Enabled = false;
                }
            }
            catch
            {
            }
        }

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralProps));
            this.edtRepCompCaption = new DevExpress.XtraEditors.MemoEdit();
            this.laCaption = new DevExpress.XtraEditors.LabelControl();
            this.laRepComID = new DevExpress.XtraEditors.LabelControl();
            this.edtRepCompID = new DevExpress.XtraEditors.LabelControl();
            this.cbUseCaption = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRepCompCaption.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUseCaption.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // edtRepCompCaption
            // 
            resources.ApplyResources(this.edtRepCompCaption, "edtRepCompCaption");
            this.edtRepCompCaption.Name = "edtRepCompCaption";
            // 
            // laCaption
            // 
            resources.ApplyResources(this.laCaption, "laCaption");
            this.laCaption.Name = "laCaption";
            // 
            // laRepComID
            // 
            resources.ApplyResources(this.laRepComID, "laRepComID");
            this.laRepComID.Name = "laRepComID";
            // 
            // edtRepCompID
            // 
            resources.ApplyResources(this.edtRepCompID, "edtRepCompID");
            this.edtRepCompID.Name = "edtRepCompID";
            // 
            // cbUseCaption
            // 
            resources.ApplyResources(this.cbUseCaption, "cbUseCaption");
            this.cbUseCaption.Name = "cbUseCaption";
            this.cbUseCaption.Properties.Caption = resources.GetString("cbUseCaption.Properties.Caption");
            this.cbUseCaption.CheckedChanged += new System.EventHandler(this.cbUseCaption_CheckedChanged_1);
            // 
            // GeneralProps
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbUseCaption);
            this.Controls.Add(this.edtRepCompID);
            this.Controls.Add(this.laRepComID);
            this.Controls.Add(this.laCaption);
            this.Controls.Add(this.edtRepCompCaption);
            this.Name = "GeneralProps";
            ((System.ComponentModel.ISupportInitialize)(this.edtRepCompCaption.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUseCaption.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
