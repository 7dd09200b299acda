/*
 * Edits the caption settings of a scatter report component and keeps them in an XML element with
 * UseCaption, Caption and ContainerID children. Each change to the check box or the caption text
 * is written into that element. Once SetPropConfig has run, each change is also pushed to the host
 * through IRepCallProp.UpdateCompPropConfig. SetPropConfig loads values with pushing switched off,
 * so the host is not sent back its own values. The constructor subscribes to a global UI culture
 * event, and Dispose removes that subscription.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;

using System.Xml.Linq;
using System.Resources;

namespace ValdeFen.WinComponents.ReportGeneration
{
	public class ScatterProps : GeneralProps, IReportCompProps
    {

        #region Variables

        private System.ComponentModel.IContainer components;

        private Guid m_nMSDataSetID;
        private object m_objHost;
        private XElement m_XConfig;

        /// <summary>
        /// False until SetPropConfig finishes, so edits made before then change only m_XConfig.
        /// Once it is true, m_objHost must implement IRepCallProp, or the cast in the handlers
        /// throws InvalidCastException.
        /// </summary>
        private bool m_bForceUpdate;

        private Guid m_nContainerID;
        #endregion

        #region Designer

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
            ((System.ComponentModel.ISupportInitialize)(this.cbUseCaption.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRepCompCaption.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cbUseCaption
            // 
            this.cbUseCaption.Size = new System.Drawing.Size(255, 18);
            // 
            // ScatterProps
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ScatterProps";
            ((System.ComponentModel.ISupportInitialize)(this.cbUseCaption.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRepCompCaption.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Constructor de-constructor
        public ScatterProps(Guid nID, Guid nContainerID, object objHost)
        {
            m_objHost = objHost;
            m_nMSDataSetID = nID;

            m_nContainerID = nContainerID;

            InitializeComponent();

            // The handlers write into m_XConfig, which CreateDefaultConfig builds before the
            // constructor returns, so it exists before the user can change either editor.
            cbUseCaption.CheckStateChanged += new EventHandler(cbUseCaption_CheckStateChanged);
            edtRepCompCaption.EditValueChanged += new EventHandler(edtRepCompCaption_EditValueChanged);

            CreateDefaultConfig();

            ApplStructure.ValdeFenAPI.GlobalAPI.Event_UICultureChanged += new ApplStructure.Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);
            m_IsDisposed = false;
        }
        public new void Dispose()
        {
            if (m_IsDisposed)
                return;

            // A new delegate removes the earlier subscription because delegates compare equal by
            // target and method. The m_IsDisposed check makes repeated calls do nothing.
            ApplStructure.ValdeFenAPI.GlobalAPI.Event_UICultureChanged -= new ApplStructure.Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);

            base.Dispose();
            m_IsDisposed = true;
        }

        private void GlobalAPI_Event_UICultureChanged(object cultureInfo, string szCulture)
        {
            ResourceManager objRes = new ResourceManager(typeof(ScatterProps).FullName, typeof(ScatterProps).Assembly);
            objRes.ReleaseAllResources();
        }
        #endregion

        #region Internal events

        private void cbUseCaption_CheckStateChanged(object sender, EventArgs e)
        {
            m_XConfig.Element("UseCaption").Value = cbUseCaption.Checked.ToString();
            // Rewritten on every change as the Guid's default string form, 32 hex digits in
            // 8-4-4-4-12 groups.
            m_XConfig.Element("ContainerID").Value = m_nContainerID.ToString();
            if (m_bForceUpdate)
                ((IRepCallProp)m_objHost).UpdateCompPropConfig(m_nMSDataSetID, Common.Config.MSDataSetComponents.Scatter, m_XConfig);
        }
        private void edtRepCompCaption_EditValueChanged(object sender, EventArgs e)
        {
            m_XConfig.Element("Caption").Value = edtRepCompCaption.Text;
            m_XConfig.Element("ContainerID").Value = m_nContainerID.ToString();
            if (m_bForceUpdate)
            {
                ((IRepCallProp)m_objHost).UpdateCompPropConfig(m_nMSDataSetID, Common.Config.MSDataSetComponents.Scatter, m_XConfig);
            }
        }

        #endregion

        #region Private members

        private void CreateDefaultConfig()
        {
            m_XConfig = null;
            m_XConfig = new XElement("ScatterConfig");
            m_XConfig.Add(new XElement("UseCaption", false.ToString()));
            m_XConfig.Add(new XElement("Caption"));
            m_XConfig.Add(new XElement("ContainerID"));
        }
        #endregion

        #region IReportCompProps

        void IReportCompProps.SetPropConfig(XElement XConfig)
        {
            m_bForceUpdate = false;
            // Values come from attributes of XConfig, not from its child elements. A missing
            // attribute throws NullReferenceException. bool.Parse accepts only True or False in
            // any letter case and throws FormatException otherwise. When these values change, the
            // handlers update m_XConfig without pushing it to the host.
            cbUseCaption.Checked = bool.Parse(XConfig.Attribute("UseCaption").Value);
            edtRepCompCaption.Text = XConfig.Attribute("Caption").Value;
            m_bForceUpdate = true;
        }

        void IReportCompProps.Dispose()
        {
            // Calls the public Dispose declared in this class, so callers through the interface
            // also unsubscribe and get the repeat-call guard.
            this.Dispose();
        }
        #endregion

    }
}
