/*
 * Edits the settings of a graph report component. The settings are held in an XElement built with
 * default children in the constructor. Each edit to the rotate or caption check boxes, the caption
 * text or the scaling radio group writes its child element. When m_bForceUpdate is set, the
 * handler then passes the whole element to the host through IRepCallProp.UpdateCompPropConfig.
 * SetPropConfig loads values from a config given as attributes, and it clears m_bForceUpdate while
 * it sets the controls, so the handlers it triggers do not send those values back. The panel
 * subscribes to a global UI-culture event when it is built, relabels its own controls when that
 * event fires, and unsubscribes on dispose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ValdeFen.Common;
using static ValdeFen.Common.Config;
using System.Xml.Linq;
using System.Resources;
using System.Globalization;
using ValdeFen.ApplStructure;
using static ValdeFen.ApplStructure.ValdeFenAPI;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace ValdeFen.WinComponents.ReportGeneration
{
    public class GraphProps : GeneralProps, IReportCompProps
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.CheckEdit cbRotateGraph;
        private DevExpress.XtraEditors.GroupControl gcScaling;
        private DevExpress.XtraEditors.RadioGroup rgScaling;
        /// <summary>
        /// Passed back to the host with every config update to identify the data set.
        /// </summary>
        private Guid m_nMSDataSet;
        /// <summary>
        /// Written into the ContainerID child by the check-box and caption handlers before they
        /// update the host.
        /// </summary>
        private Guid m_nContainerID;
        /// <summary>
        /// Cast to IRepCallProp on every update, so a host that does not implement it throws
        /// InvalidCastException at the first pushed change.
        /// </summary>
        private object m_objHost;
        /// <summary>
        /// Gates every host update: false while SetPropConfig loads controls, true otherwise.
        /// </summary>
        private Boolean m_bForceUpdate;
        /// <summary>
        /// One element shared by all handlers; the same instance is handed to the host on each
        /// update.
        /// </summary>
        private XElement m_XConfig;
        /// <summary>
        /// Decides whether the third scaling choice (workspace) can be selected.
        /// </summary>
        private Boolean m_bOpenWorkspace;


        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Unsubscribing from the global event drops its reference to this panel; it is
                // done only on the disposing path.
                ValdeFenAPI.GlobalAPI.Event_UICultureChanged -= new Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GraphProps));
            this.cbRotateGraph = new DevExpress.XtraEditors.CheckEdit();
            this.gcScaling = new DevExpress.XtraEditors.GroupControl();
            this.rgScaling = new DevExpress.XtraEditors.RadioGroup();
            ((System.ComponentModel.ISupportInitialize)(this.cbUseCaption.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRepCompCaption.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRotateGraph.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcScaling)).BeginInit();
            this.gcScaling.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgScaling.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cbUseCaption
            // 
            resources.ApplyResources(this.cbUseCaption, "cbUseCaption");
            // 
            // cbRotateGraph
            // 
            resources.ApplyResources(this.cbRotateGraph, "cbRotateGraph");
            this.cbRotateGraph.Name = "cbRotateGraph";
            this.cbRotateGraph.Properties.Caption = resources.GetString("cbRotateGraph.Properties.Caption");
            this.cbRotateGraph.CheckedChanged += new System.EventHandler(this.cbRotateGraph_CheckedChanged);
            // 
            // gcScaling
            // 
            this.gcScaling.Controls.Add(this.rgScaling);
            resources.ApplyResources(this.gcScaling, "gcScaling");
            this.gcScaling.Name = "gcScaling";
            // 
            // rgScaling
            // 
            resources.ApplyResources(this.rgScaling, "rgScaling");
            this.rgScaling.Name = "rgScaling";
            this.rgScaling.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rgScaling.Properties.Appearance.Options.UseBackColor = true;
            this.rgScaling.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("radioGroup1.Properties.Items")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("radioGroup1.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("radioGroup1.Properties.Items2"))});
            this.rgScaling.SelectedIndexChanged += new System.EventHandler(this.rgScaling_SelectedIndexChanged);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbRotateGraph);
            this.Controls.Add(this.gcScaling);
            this.Name = "GraphProps";
            this.Controls.SetChildIndex(this.gcScaling, 0);
            this.Controls.SetChildIndex(this.laCaption, 0);
            this.Controls.SetChildIndex(this.laRepComID, 0);
            this.Controls.SetChildIndex(this.cbRotateGraph, 0);
            this.Controls.SetChildIndex(this.edtRepCompCaption, 0);
            this.Controls.SetChildIndex(this.edtRepCompID, 0);
            this.Controls.SetChildIndex(this.cbUseCaption, 0);
            ((System.ComponentModel.ISupportInitialize)(this.cbUseCaption.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRepCompCaption.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRotateGraph.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcScaling)).EndInit();
            this.gcScaling.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rgScaling.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// The order matters: every handler writes into m_XConfig, so CreateDefaultConfig must run
        /// before any control change is processed, and m_bForceUpdate is set only afterwards.
        /// </summary>
        public GraphProps(Guid nMSDataSet, Guid nContainerID, object objHost)
        {
            this.m_nMSDataSet = nMSDataSet;
            this.m_nContainerID = nContainerID;
            this.m_objHost = objHost;
            InitializeComponent();
            this.cbUseCaption.CheckStateChanged +=new EventHandler(cbUseCaption_CheckStateChanged);
            this.edtRepCompCaption.EditValueChanged +=new EventHandler(edtRepCompCaption_EditValueChanged);

            // These texts replace the resource captions from InitializeComponent. Item positions
            // 0, 1 and 2 must match the index mapping used in rgScaling_SelectedIndexChanged and
            // SetPropConfig.
            this.rgScaling.Properties.Items[0].Description = ResPropLabels.laScalingMaxMin;
            this.rgScaling.Properties.Items[1].Description = ResPropLabels.laScalingAuto;
            this.rgScaling.Properties.Items[2].Description = ResPropLabels.laScalingWorkspace;

            this.CreateDefaultConfig();
            this.m_bForceUpdate = true;

            ValdeFenAPI.GlobalAPI.Event_UICultureChanged += new Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);
            this.m_IsDisposed = false;
        }

        public void Dispose()
        {
            // The m_IsDisposed guard makes a second call, for example through
            // IReportCompProps.Dispose, return at once.
            if (m_IsDisposed)
            {
                return;
            }
            ValdeFenAPI.GlobalAPI.Event_UICultureChanged -= new Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);
            base.Dispose();
            m_IsDisposed = true;
        }

        /// <summary>
        /// Resource strings are looked up for the culture passed in. If cultureInfo is not a
        /// CultureInfo, the as-cast yields null and ResourceManager falls back to the current UI
        /// culture.
        /// </summary>
        void GlobalAPI_Event_UICultureChanged(object cultureInfo, string szCulture)
        {
            ResourceManager resManager = new ResourceManager("ValdeFen.WinComponents.ReportGeneration.GraphProps", typeof(GraphProps).Assembly);
            CultureInfo currentCultureInfo = cultureInfo as CultureInfo;
            this.cbRotateGraph.Properties.Caption = resManager.GetString("cbRotateGraph.Properties.Caption", currentCultureInfo);
            this.gcScaling.Text = resManager.GetString("gcScaling.Text", currentCultureInfo);

            this.rgScaling.Properties.Items[0].Description = ResPropLabels.laScalingMaxMin;
            this.rgScaling.Properties.Items[1].Description = ResPropLabels.laScalingAuto;
            this.rgScaling.Properties.Items[2].Description = ResPropLabels.laScalingWorkspace;

            base.GlobalAPI_Event_UICultureChanged(cultureInfo,szCulture);
            // The resource sets loaded for this one relabelling are released after the base panel
            // has finished.
            resManager.ReleaseAllResources();
        }
        private void cbRotateGraph_CheckedChanged(object sender, EventArgs e)
        {
            // bool.ToString gives "True" or "False", which is the form Boolean.Parse accepts in
            // SetPropConfig.
            this.m_XConfig.Element("FlipGraph").Value = this.cbRotateGraph.Checked.ToString();
            this.m_XConfig.Element("ContainerID").Value = m_nContainerID.ToString();
            if (m_bForceUpdate)
                ((IRepCallProp)this.m_objHost).UpdateCompPropConfig(m_nMSDataSet, MSDataSetComponents.ReportComponents, m_XConfig);
        }

        private void cbUseCaption_CheckStateChanged(object sender, EventArgs e)
        {
            this.m_XConfig.Element("UseCaption").Value = this.cbUseCaption.Checked.ToString();
            this.m_XConfig.Element("ContainerID").Value = m_nContainerID.ToString();
            if (m_bForceUpdate)
                ((IRepCallProp)this.m_objHost).UpdateCompPropConfig(m_nMSDataSet, MSDataSetComponents.ReportComponents, m_XConfig);
        }

        private void edtRepCompCaption_EditValueChanged(object sender, EventArgs e)
        {
            this.m_XConfig.Element("Caption").Value = this.edtRepCompCaption.Text;
            this.m_XConfig.Element("ContainerID").Value = m_nContainerID.ToString();
            if (m_bForceUpdate)
                ((IRepCallProp)this.m_objHost).UpdateCompPropConfig(m_nMSDataSet, MSDataSetComponents.ReportComponents, m_XConfig);
        }

        /// <summary>
        /// Every handler's Element lookup depends on these children existing; a missing child would
        /// make Element return null and the assignment throw. Caption and ContainerID start empty.
        /// </summary>
        private void CreateDefaultConfig()
        {
            this.m_XConfig = null;
            this.m_XConfig = new XElement("GraphConfig");
            this.m_XConfig.Add(new XElement("FlipGraph", bool.FalseString));
            this.m_XConfig.Add(new XElement("Scaling", Scaling.MaximalMinimalValue.ToString()));
            this.m_XConfig.Add(new XElement("OpenWorkspace", bool.FalseString));
            this.m_XConfig.Add(new XElement("UseCaption", bool.FalseString));
            this.m_XConfig.Add(new XElement("Caption"));
            this.m_XConfig.Add(new XElement("ContainerID"));
        }
        private void rgScaling_SelectedIndexChanged(object sender, EventArgs e)
        {
            String szValue = Scaling.MaximalMinimalValue.ToString();
            // With no selection (index -1) the Scaling value is left unchanged, but the host is
            // still updated.
            switch (this.rgScaling.SelectedIndex)
            {
                case 0:
                    this.m_XConfig.Element("Scaling").Value = Scaling.MaximalMinimalValue.ToString();
                    break;
                case 1:
                    this.m_XConfig.Element("Scaling").Value = Scaling.Automatic.ToString();
                    break;
                case 2:
                    this.m_XConfig.Element("Scaling").Value = Scaling.Workspace.ToString();
                    break;
            }
            if (m_bForceUpdate)
                ((IRepCallProp)this.m_objHost).UpdateCompPropConfig(m_nMSDataSet, MSDataSetComponents.ReportComponents, m_XConfig);
        }

        void IReportCompProps.Dispose()
        {
            this.Dispose();
        }
        void IReportCompProps.SetGraphRotation(Boolean bRotation)
        {
            // Setting Checked fires cbRotateGraph_CheckedChanged only if the value changes. That
            // update reaches the host, because m_bForceUpdate is not cleared here.
            this.cbRotateGraph.Checked = bRotation;
        }

        /// <summary>
        /// The values come from attributes of XConfig, not from child elements like those of
        /// m_XConfig. A missing attribute throws NullReferenceException, and unparsable text throws
        /// from Parse.
        /// </summary>
        void IReportCompProps.SetPropConfig(XElement XConfig)
        {
            this.m_bForceUpdate = false;
            this.cbRotateGraph.Checked = Boolean.Parse(XConfig.Attribute("FlipGraph").Value);
            this.cbUseCaption.Checked = Boolean.Parse(XConfig.Attribute("UseCaption").Value);
            this.edtRepCompCaption.Text = XConfig.Attribute("Caption").Value;
            Scaling eScaling = (Scaling)Enum.Parse(typeof(Scaling), XConfig.Attribute("Scaling").Value);
            this.m_bOpenWorkspace = Boolean.Parse(XConfig.Attribute("OpenWorkspace").Value);
            // OpenWorkspace has no control, so it is the only value written straight into
            // m_XConfig. The others reach it through the change handlers fired below.
            this.m_XConfig.Element("OpenWorkspace").Value = m_bOpenWorkspace.ToString();
            this.rgScaling.Properties.Items[2].Enabled = this.m_bOpenWorkspace;

            // Enum.Parse is case-sensitive here. For example, "Automatic" selects index 1, whose
            // handler writes "Automatic" back into m_XConfig.
            switch(eScaling)
            {
                case Scaling.MaximalMinimalValue:
                    this.rgScaling.SelectedIndex = 0;
                    break;
                case Scaling.Automatic:
                    this.rgScaling.SelectedIndex = 1;
                    break;
                case Scaling.Workspace:
                    this.rgScaling.SelectedIndex = 2;
                    break;
            }
            // Restored so that later user edits are sent to the host again.
            this.m_bForceUpdate = true;
        }
    }
}
