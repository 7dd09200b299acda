using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ValdeFen.WinComponents.ReportGeneration
{
    partial class SB_StormWaterOverflow
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SB_StormWaterOverflow));
            this.tlReportComposer = new DevExpress.XtraTreeList.TreeList();
            this.NodeName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.NodeID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.btnGenReport = new DevExpress.XtraEditors.SimpleButton();
            this.laPond = new DevExpress.XtraEditors.LabelControl();
            this.ddPond = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnSaveConfig = new DevExpress.XtraEditors.SimpleButton();
            this.PropPanel = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.tlReportComposer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddPond.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PropPanel)).BeginInit();
            this.SuspendLayout();
            // 
            // tlReportComposer
            // 
            this.tlReportComposer.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.NodeName,
            this.NodeID});
            resources.ApplyResources(this.tlReportComposer, "tlReportComposer");
            this.tlReportComposer.Name = "tlReportComposer";
            this.tlReportComposer.OptionsView.ShowColumns = false;
            this.tlReportComposer.OptionsView.ShowIndicator = false;
            this.tlReportComposer.StateImageList = this.imageCollection1;
            this.tlReportComposer.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.tlReportComposer_CustomDrawNodeCell);
            this.tlReportComposer.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.tlReportComposer_FocusedNodeChanged);
            this.tlReportComposer.GetStateImage += new DevExpress.XtraTreeList.GetStateImageEventHandler(this.tlReportComposer_GetStateImage);
            // 
            // NodeName
            // 
            resources.ApplyResources(this.NodeName, "NodeName");
            this.NodeName.FieldName = "name";
            this.NodeName.Name = "NodeName";
            this.NodeName.OptionsColumn.ReadOnly = true;
            // 
            // NodeID
            // 
            resources.ApplyResources(this.NodeID, "NodeID");
            this.NodeID.FieldName = "ID";
            this.NodeID.Name = "NodeID";
            this.NodeID.OptionsColumn.AllowEdit = false;
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "Report_-_Histogram_16_d_p.png");
            this.imageCollection1.Images.SetKeyName(1, "Report_-_Histogram_16_h_p.png");
            this.imageCollection1.Images.SetKeyName(2, "Trash_Steel_Full_16_d_p.png");
            this.imageCollection1.Images.SetKeyName(3, "Trash_Steel_Full_16_h_p.png");
            // 
            // btnGenReport
            // 
            resources.ApplyResources(this.btnGenReport, "btnGenReport");
            this.btnGenReport.Name = "btnGenReport";
            this.btnGenReport.Click += new System.EventHandler(this.btnGenReport_Click);
            // 
            // laPond
            // 
            resources.ApplyResources(this.laPond, "laPond");
            this.laPond.Name = "laPond";
            // 
            // ddPond
            // 
            resources.ApplyResources(this.ddPond, "ddPond");
            this.ddPond.Name = "ddPond";
            this.ddPond.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddPond.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddPond.Properties.Buttons1")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddPond.Properties.Buttons2"))))});
            this.ddPond.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddPond.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ddPond_ButtonClick);
            // 
            // btnSaveConfig
            // 
            resources.ApplyResources(this.btnSaveConfig, "btnSaveConfig");
            this.btnSaveConfig.Name = "btnSaveConfig";
            // 
            // PropPanel
            // 
            this.PropPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.PropPanel, "PropPanel");
            this.PropPanel.Name = "PropPanel";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnSaveConfig);
            this.Controls.Add(this.btnGenReport);
            this.Controls.Add(this.laPond);
            this.Controls.Add(this.ddPond);
            this.Controls.Add(this.tlReportComposer);
            this.Controls.Add(this.PropPanel);
            this.Name = "SB_StormWaterOverflow";
            ((System.ComponentModel.ISupportInitialize)(this.tlReportComposer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddPond.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PropPanel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraTreeList.TreeList tlReportComposer;
        private DevExpress.XtraTreeList.Columns.TreeListColumn NodeName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn NodeID;
        private DevExpress.XtraEditors.SimpleButton btnGenReport;
        private DevExpress.XtraEditors.LabelControl laPond;
        private DevExpress.XtraEditors.ComboBoxEdit ddPond;
        private DevExpress.XtraEditors.SimpleButton btnSaveConfig;
        private DevExpress.XtraEditors.PanelControl PropPanel;
        private DevExpress.Utils.ImageCollection imageCollection1;
    }
}
