/*
 * A property panel for a text field report component, extending the caption panel with a content
 * memo. It keeps one XML element, TFConfig, whose child elements hold the caption flag, caption,
 * content, index, ID and container ID. Each editor change writes its value and the container ID
 * into that element. Unless m_bForceUpdate is false, it then sends the whole element to the host
 * through IRepCallProp.UpdateCompPropConfig, tagged with the data set ID and the TextField kind.
 * SetPropConfig fills the editors with host notification switched off, so loading is not echoed
 * back. The global culture event is subscribed in the constructor and removed in Dispose.
 */
using System;
using System.Text;
using static ValdeFen.Common.Config;
using System.Xml.Linq;
using System.Globalization;
using ValdeFen.ApplStructure;
using System.Resources;
using System.ComponentModel;

namespace ValdeFen.WinComponents.ReportGeneration
{
    public class TextFieldProps : GeneralProps, IReportCompProps
    {
        #region Local Variable Declaration

        // The MSDataSet ID in which this report is located
        private Guid m_nMSDataSetID;
        // Object that called the Props Control.
        private object m_objHost;
        /// <summary>
        /// The single configuration element; every host update passes this same instance.
        /// </summary>
        private XElement m_XConfig;
        /// <summary>
        /// Gates host notification. It is false by default until the end of the constructor and is
        /// switched off while SetPropConfig loads values.
        /// </summary>
        private bool m_bForceUpdate;
        private Guid m_nContainerID;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.MemoEdit edtTFContent;
        private DevExpress.XtraEditors.LabelControl laTFContent;

        #endregion

        #region Public Methods
        
        /// <summary>
        /// The base constructor has already checked the caption box before these handlers attach,
        /// so that change is not written into the configuration, which keeps UseCaption as False.
        /// </summary>
        public TextFieldProps(Guid nID, Guid nContainerID, object objHost)
        {
            m_objHost = objHost;
            m_nMSDataSetID = nID;
            m_nContainerID = nContainerID;

            InitializeComponent();

            // The base designer code wires only the enable/disable handler, so the
            // configuration-writing handlers for the inherited editors are attached here.
            cbUseCaption.CheckStateChanged += new EventHandler(cbUseCaption_CheckStateChanged);
            edtRepCompCaption.EditValueChanged += new EventHandler(edtRepCompCaption_EditValueChanged);

            // The handlers dereference m_XConfig, so the configuration must exist before any
            // editor change reaches them.
            CreateDefaultConfig();

            ValdeFenAPI.GlobalAPI.Event_UICultureChanged += new Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);

            m_IsDisposed = false;

            m_bForceUpdate = true;
        }

        /// <summary>
        /// Hides the base Dispose. base.Dispose still sees the flag as false, so it runs and sets
        /// the flag, and the last line repeats that.
        /// </summary>
        public new void Dispose()
        {
            if (m_IsDisposed)
                return;

            // Removal works with a fresh delegate because delegates match on target and method.
            ValdeFenAPI.GlobalAPI.Event_UICultureChanged -= new Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);

            base.Dispose();

            m_IsDisposed = true;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Updates this panel's own label first, then lets the base class reload the caption
        /// labels.
        /// </summary>
        private new void GlobalAPI_Event_UICultureChanged(object cultureInfo, string szCulture)
        {
            ResourceManager _Resources = new ResourceManager("ValdeFen.WinComponents.ReportGeneration.TextFieldProps", typeof(TextFieldProps).Assembly);

            CultureInfo ci = cultureInfo as CultureInfo;

            laTFContent.Text = _Resources.GetString("laTFContent.Text", ci);

            base.GlobalAPI_Event_UICultureChanged(cultureInfo, szCulture);

            _Resources.ReleaseAllResources();
        }

        /// <summary>
        /// bool.ToString writes "True" or "False". ContainerID is rewritten on every change so each
        /// configuration sent carries it.
        /// </summary>
        private void cbUseCaption_CheckStateChanged(object sender, EventArgs e)
        {
            m_XConfig.Element("UseCaption").Value = cbUseCaption.Checked.ToString();
            m_XConfig.Element("ContainerID").Value = m_nContainerID.ToString();

            if (m_bForceUpdate)
                ((IRepCallProp)m_objHost).UpdateCompPropConfig(m_nMSDataSetID, MSDataSetComponents.TextField, m_XConfig);
        }

        private void edtRepCompCaption_EditValueChanged(object sender, EventArgs e)
        {
            m_XConfig.Element("Caption").Value = edtRepCompCaption.Text;
            m_XConfig.Element("ContainerID").Value = m_nContainerID.ToString();

            if (m_bForceUpdate)
                ((IRepCallProp)m_objHost).UpdateCompPropConfig(m_nMSDataSetID, MSDataSetComponents.TextField, m_XConfig);
        }

        private void edtTFContent_EditValueChanged(object sender, EventArgs e)
        {
            m_XConfig.Element("Content").Value = edtTFContent.Text;
            m_XConfig.Element("ContainerID").Value = m_nContainerID.ToString();

            if (m_bForceUpdate)
                ((IRepCallProp)m_objHost).UpdateCompPropConfig(m_nMSDataSetID, MSDataSetComponents.TextField, m_XConfig);
        }

        /// <summary>
        /// Index stays empty and ID holds the empty Guid text; nothing in this class fills them
        /// later.
        /// </summary>
        private void CreateDefaultConfig()
        {
            m_XConfig = null;

            m_XConfig = new XElement("TFConfig");
            m_XConfig.Add(new XElement("UseCaption", bool.FalseString));
            m_XConfig.Add(new XElement("Caption"));
            m_XConfig.Add(new XElement("Content"));
            m_XConfig.Add(new XElement("Index"));
            m_XConfig.Add(new XElement("ID", Guid.Empty.ToString()));
            m_XConfig.Add(new XElement("ContainerID"));
        }

        #endregion

        #region IReportCompProps Members

        /// <summary>
        /// Reads attributes of XConfig, not child elements. A missing attribute makes .Value throw,
        /// and a throw here leaves m_bForceUpdate false. The editors' handlers still copy the
        /// loaded values into m_XConfig; only host notification is suppressed.
        /// </summary>
        void IReportCompProps.SetPropConfig(XElement XConfig)
        {
            m_bForceUpdate = false;

            cbUseCaption.Checked = bool.Parse(XConfig.Attribute("UseCaption").Value);
            edtRepCompCaption.Text = XConfig.Attribute("Caption").Value;
            edtTFContent.Text = XConfig.Attribute("Content").Value;

            m_bForceUpdate = true;
        }

        /// <summary>
        /// Re-implemented so interface callers reach this class's Dispose, which unsubscribes; the
        /// base mapping binds to GeneralProps.Dispose.
        /// </summary>
        void IReportCompProps.Dispose()
        {
            Dispose();
        }

        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each SetChildIndex(…, 0) moves a control to the front, so the last one called ends
        /// frontmost: cbUseCaption, then edtRepCompID, edtRepCompCaption, edtTFContent and
        /// laTFContent.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextFieldProps));
            this.edtTFContent = new DevExpress.XtraEditors.MemoEdit();
            this.laTFContent = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.cbUseCaption.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRepCompCaption.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtTFContent.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cbUseCaption
            // 
            resources.ApplyResources(this.cbUseCaption, "cbUseCaption");
            // 
            // edtTFContent
            // 
            resources.ApplyResources(this.edtTFContent, "edtTFContent");
            this.edtTFContent.Name = "edtTFContent";
            this.edtTFContent.EditValueChanged += new System.EventHandler(this.edtTFContent_EditValueChanged);
            // 
            // laTFContent
            // 
            resources.ApplyResources(this.laTFContent, "laTFContent");
            this.laTFContent.Name = "laTFContent";
            // 
            // TextFieldProps
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.edtTFContent);
            this.Controls.Add(this.laTFContent);
            this.Name = "TextFieldProps";
            this.Controls.SetChildIndex(this.laTFContent, 0);
            this.Controls.SetChildIndex(this.edtTFContent, 0);
            this.Controls.SetChildIndex(this.edtRepCompCaption, 0);
            this.Controls.SetChildIndex(this.edtRepCompID, 0);
            this.Controls.SetChildIndex(this.cbUseCaption, 0);
            ((System.ComponentModel.ISupportInitialize)(this.cbUseCaption.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRepCompCaption.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtTFContent.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
