namespace ValdeFen.WinComponents.Properties {
    partial class DetailedMSProperties {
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
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailedMSProperties));
            this.btnFinish = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.tcMPdetails = new DevExpress.XtraTab.XtraTabControl();
            this.tcpGeneral = new DevExpress.XtraTab.XtraTabPage();
            this.la_CalcByValue = new DevExpress.XtraEditors.LabelControl();
            this.laCalcBy = new DevExpress.XtraEditors.LabelControl();
            this.la_IDValue = new DevExpress.XtraEditors.LabelControl();
            this.la_StopValue = new DevExpress.XtraEditors.LabelControl();
            this.la_StartValue = new DevExpress.XtraEditors.LabelControl();
            this.laStop = new DevExpress.XtraEditors.LabelControl();
            this.laStart = new DevExpress.XtraEditors.LabelControl();
            this.la_CreationDateValue = new DevExpress.XtraEditors.LabelControl();
            this.laCreationDate = new DevExpress.XtraEditors.LabelControl();
            this.edtDescription = new DevExpress.XtraEditors.MemoEdit();
            this.edtName = new DevExpress.XtraEditors.TextEdit();
            this.laID = new DevExpress.XtraEditors.LabelControl();
            this.laDesc = new DevExpress.XtraEditors.LabelControl();
            this.laName = new DevExpress.XtraEditors.LabelControl();
            this.tcStatistic = new DevExpress.XtraTab.XtraTabPage();
            this.gcStatistic = new DevExpress.XtraGrid.GridControl();
            this.cvStatistic = new DevExpress.XtraGrid.Views.Card.CardView();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.tcpRoot = new DevExpress.XtraTab.XtraTabPage();
            this.laRootMSID = new DevExpress.XtraEditors.LabelControl();
            this.laRootMSName = new DevExpress.XtraEditors.LabelControl();
            this.la_RootMSId = new DevExpress.XtraEditors.LabelControl();
            this.la_RootMPId = new DevExpress.XtraEditors.LabelControl();
            this.la_RootCAId = new DevExpress.XtraEditors.LabelControl();
            this.la_RootMSName = new DevExpress.XtraEditors.LabelControl();
            this.la_RootMPName = new DevExpress.XtraEditors.LabelControl();
            this.la_RootCAName = new DevExpress.XtraEditors.LabelControl();
            this.la_RootProjectName = new DevExpress.XtraEditors.LabelControl();
            this.laRootMS = new DevExpress.XtraEditors.LabelControl();
            this.laRootMP = new DevExpress.XtraEditors.LabelControl();
            this.laRootCategorie = new DevExpress.XtraEditors.LabelControl();
            this.laRootProject = new DevExpress.XtraEditors.LabelControl();
            this.bwCalcStatistic = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.tcMPdetails)).BeginInit();
            this.tcMPdetails.SuspendLayout();
            this.tcpGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtName.Properties)).BeginInit();
            this.tcStatistic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcStatistic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cvStatistic)).BeginInit();
            this.tcpRoot.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnFinish
            // 
            resources.ApplyResources(this.btnFinish, "btnFinish");
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // tcMPdetails
            // 
            resources.ApplyResources(this.tcMPdetails, "tcMPdetails");
            this.tcMPdetails.Name = "tcMPdetails";
            this.tcMPdetails.SelectedTabPage = this.tcpGeneral;
            this.tcMPdetails.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tcpGeneral,
            this.tcStatistic,
            this.tcpRoot});
            this.tcMPdetails.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tcMSdetails_SelectedPageChanged);
            // 
            // tcpGeneral
            // 
            this.tcpGeneral.Controls.Add(this.la_CalcByValue);
            this.tcpGeneral.Controls.Add(this.laCalcBy);
            this.tcpGeneral.Controls.Add(this.la_IDValue);
            this.tcpGeneral.Controls.Add(this.la_StopValue);
            this.tcpGeneral.Controls.Add(this.la_StartValue);
            this.tcpGeneral.Controls.Add(this.laStop);
            this.tcpGeneral.Controls.Add(this.laStart);
            this.tcpGeneral.Controls.Add(this.la_CreationDateValue);
            this.tcpGeneral.Controls.Add(this.laCreationDate);
            this.tcpGeneral.Controls.Add(this.edtDescription);
            this.tcpGeneral.Controls.Add(this.edtName);
            this.tcpGeneral.Controls.Add(this.laID);
            this.tcpGeneral.Controls.Add(this.laDesc);
            this.tcpGeneral.Controls.Add(this.laName);
            this.tcpGeneral.Name = "tcpGeneral";
            resources.ApplyResources(this.tcpGeneral, "tcpGeneral");
            // 
            // la_CalcByValue
            // 
            resources.ApplyResources(this.la_CalcByValue, "la_CalcByValue");
            this.la_CalcByValue.Name = "la_CalcByValue";
            // 
            // laCalcBy
            // 
            resources.ApplyResources(this.laCalcBy, "laCalcBy");
            this.laCalcBy.Name = "laCalcBy";
            // 
            // la_IDValue
            // 
            resources.ApplyResources(this.la_IDValue, "la_IDValue");
            this.la_IDValue.Name = "la_IDValue";
            // 
            // la_StopValue
            // 
            resources.ApplyResources(this.la_StopValue, "la_StopValue");
            this.la_StopValue.Name = "la_StopValue";
            // 
            // la_StartValue
            // 
            resources.ApplyResources(this.la_StartValue, "la_StartValue");
            this.la_StartValue.Name = "la_StartValue";
            // 
            // laStop
            // 
            resources.ApplyResources(this.laStop, "laStop");
            this.laStop.Name = "laStop";
            // 
            // laStart
            // 
            resources.ApplyResources(this.laStart, "laStart");
            this.laStart.Name = "laStart";
            // 
            // la_CreationDateValue
            // 
            resources.ApplyResources(this.la_CreationDateValue, "la_CreationDateValue");
            this.la_CreationDateValue.Name = "la_CreationDateValue";
            // 
            // laCreationDate
            // 
            resources.ApplyResources(this.laCreationDate, "laCreationDate");
            this.laCreationDate.Name = "laCreationDate";
            // 
            // edtDescription
            // 
            resources.ApplyResources(this.edtDescription, "edtDescription");
            this.edtDescription.Name = "edtDescription";
            this.edtDescription.EditValueChanged += new System.EventHandler(this.edtDescription_EditValueChanged);
            // 
            // edtName
            // 
            resources.ApplyResources(this.edtName, "edtName");
            this.edtName.Name = "edtName";
            this.edtName.EditValueChanged += new System.EventHandler(this.edtName_EditValueChanged);
            // 
            // laID
            // 
            resources.ApplyResources(this.laID, "laID");
            this.laID.Name = "laID";
            // 
            // laDesc
            // 
            resources.ApplyResources(this.laDesc, "laDesc");
            this.laDesc.Name = "laDesc";
            // 
            // laName
            // 
            resources.ApplyResources(this.laName, "laName");
            this.laName.Name = "laName";
            // 
            // tcStatistic
            // 
            this.tcStatistic.Controls.Add(this.gcStatistic);
            this.tcStatistic.Controls.Add(this.labelControl4);
            this.tcStatistic.Name = "tcStatistic";
            resources.ApplyResources(this.tcStatistic, "tcStatistic");
            // 
            // gcStatistic
            // 
            resources.ApplyResources(this.gcStatistic, "gcStatistic");
            this.gcStatistic.MainView = this.cvStatistic;
            this.gcStatistic.Name = "gcStatistic";
            this.gcStatistic.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.cvStatistic});
            // 
            // cvStatistic
            // 
            this.cvStatistic.Appearance.CardCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(226)))), ((int)(((byte)(216)))));
            this.cvStatistic.Appearance.CardCaption.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(226)))), ((int)(((byte)(216)))));
            this.cvStatistic.Appearance.CardCaption.ForeColor = System.Drawing.Color.Black;
            this.cvStatistic.Appearance.CardCaption.Options.UseBackColor = true;
            this.cvStatistic.Appearance.CardCaption.Options.UseBorderColor = true;
            this.cvStatistic.Appearance.CardCaption.Options.UseForeColor = true;
            this.cvStatistic.Appearance.EmptySpace.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(236)))));
            this.cvStatistic.Appearance.EmptySpace.BackColor2 = System.Drawing.Color.White;
            this.cvStatistic.Appearance.EmptySpace.Options.UseBackColor = true;
            this.cvStatistic.Appearance.FieldCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(227)))), ((int)(((byte)(245)))));
            this.cvStatistic.Appearance.FieldCaption.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(227)))), ((int)(((byte)(245)))));
            this.cvStatistic.Appearance.FieldCaption.ForeColor = System.Drawing.Color.Black;
            this.cvStatistic.Appearance.FieldCaption.Options.UseBackColor = true;
            this.cvStatistic.Appearance.FieldCaption.Options.UseBorderColor = true;
            this.cvStatistic.Appearance.FieldCaption.Options.UseForeColor = true;
            this.cvStatistic.Appearance.FieldValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(236)))));
            this.cvStatistic.Appearance.FieldValue.ForeColor = System.Drawing.Color.Black;
            this.cvStatistic.Appearance.FieldValue.Options.UseBackColor = true;
            this.cvStatistic.Appearance.FieldValue.Options.UseForeColor = true;
            this.cvStatistic.Appearance.FilterCloseButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(221)))), ((int)(((byte)(208)))));
            this.cvStatistic.Appearance.FilterCloseButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(221)))), ((int)(((byte)(208)))));
            this.cvStatistic.Appearance.FilterCloseButton.ForeColor = System.Drawing.Color.Black;
            this.cvStatistic.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this.cvStatistic.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this.cvStatistic.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this.cvStatistic.Appearance.FilterPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(236)))));
            this.cvStatistic.Appearance.FilterPanel.BackColor2 = System.Drawing.Color.White;
            this.cvStatistic.Appearance.FilterPanel.ForeColor = System.Drawing.Color.Black;
            this.cvStatistic.Appearance.FilterPanel.Options.UseBackColor = true;
            this.cvStatistic.Appearance.FilterPanel.Options.UseForeColor = true;
            this.cvStatistic.Appearance.FocusedCardCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(171)))), ((int)(((byte)(177)))));
            this.cvStatistic.Appearance.FocusedCardCaption.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(129)))), ((int)(((byte)(171)))), ((int)(((byte)(177)))));
            this.cvStatistic.Appearance.FocusedCardCaption.ForeColor = System.Drawing.Color.White;
            this.cvStatistic.Appearance.FocusedCardCaption.Options.UseBackColor = true;
            this.cvStatistic.Appearance.FocusedCardCaption.Options.UseBorderColor = true;
            this.cvStatistic.Appearance.FocusedCardCaption.Options.UseForeColor = true;
            this.cvStatistic.Appearance.HideSelectionCardCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(211)))), ((int)(((byte)(215)))));
            this.cvStatistic.Appearance.HideSelectionCardCaption.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(211)))), ((int)(((byte)(215)))));
            this.cvStatistic.Appearance.HideSelectionCardCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(130)))), ((int)(((byte)(134)))));
            this.cvStatistic.Appearance.HideSelectionCardCaption.Options.UseBackColor = true;
            this.cvStatistic.Appearance.HideSelectionCardCaption.Options.UseBorderColor = true;
            this.cvStatistic.Appearance.HideSelectionCardCaption.Options.UseForeColor = true;
            this.cvStatistic.Appearance.SelectedCardCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(201)))), ((int)(((byte)(207)))));
            this.cvStatistic.Appearance.SelectedCardCaption.ForeColor = System.Drawing.Color.Black;
            this.cvStatistic.Appearance.SelectedCardCaption.Options.UseBackColor = true;
            this.cvStatistic.Appearance.SelectedCardCaption.Options.UseForeColor = true;
            this.cvStatistic.Appearance.SeparatorLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(197)))), ((int)(((byte)(180)))));
            this.cvStatistic.Appearance.SeparatorLine.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(136)))), ((int)(((byte)(122)))));
            this.cvStatistic.Appearance.SeparatorLine.Options.UseBackColor = true;
            this.cvStatistic.Appearance.SeparatorLine.Options.UseBorderColor = true;
            this.cvStatistic.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            resources.ApplyResources(this.cvStatistic, "cvStatistic");
            this.cvStatistic.CardWidth = 320;
            this.cvStatistic.FocusedCardTopFieldIndex = 0;
            this.cvStatistic.GridControl = this.gcStatistic;
            this.cvStatistic.Name = "cvStatistic";
            this.cvStatistic.OptionsBehavior.Editable = false;
            this.cvStatistic.OptionsFilter.AllowColumnMRUFilterList = false;
            this.cvStatistic.OptionsFilter.AllowFilterEditor = false;
            this.cvStatistic.OptionsFilter.AllowMRUFilterList = false;
            this.cvStatistic.OptionsView.ShowQuickCustomizeButton = false;
            this.cvStatistic.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Auto;
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // tcpRoot
            // 
            this.tcpRoot.Controls.Add(this.laRootMSID);
            this.tcpRoot.Controls.Add(this.laRootMSName);
            this.tcpRoot.Controls.Add(this.la_RootMSId);
            this.tcpRoot.Controls.Add(this.la_RootMPId);
            this.tcpRoot.Controls.Add(this.la_RootCAId);
            this.tcpRoot.Controls.Add(this.la_RootMSName);
            this.tcpRoot.Controls.Add(this.la_RootMPName);
            this.tcpRoot.Controls.Add(this.la_RootCAName);
            this.tcpRoot.Controls.Add(this.la_RootProjectName);
            this.tcpRoot.Controls.Add(this.laRootMS);
            this.tcpRoot.Controls.Add(this.laRootMP);
            this.tcpRoot.Controls.Add(this.laRootCategorie);
            this.tcpRoot.Controls.Add(this.laRootProject);
            this.tcpRoot.Name = "tcpRoot";
            resources.ApplyResources(this.tcpRoot, "tcpRoot");
            // 
            // laRootMSID
            // 
            this.laRootMSID.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.laRootMSID.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.laRootMSID, "laRootMSID");
            this.laRootMSID.Name = "laRootMSID";
            // 
            // laRootMSName
            // 
            this.laRootMSName.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.laRootMSName.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.laRootMSName, "laRootMSName");
            this.laRootMSName.Name = "laRootMSName";
            // 
            // la_RootMSId
            // 
            resources.ApplyResources(this.la_RootMSId, "la_RootMSId");
            this.la_RootMSId.Name = "la_RootMSId";
            // 
            // la_RootMPId
            // 
            resources.ApplyResources(this.la_RootMPId, "la_RootMPId");
            this.la_RootMPId.Name = "la_RootMPId";
            // 
            // la_RootCAId
            // 
            resources.ApplyResources(this.la_RootCAId, "la_RootCAId");
            this.la_RootCAId.Name = "la_RootCAId";
            // 
            // la_RootMSName
            // 
            resources.ApplyResources(this.la_RootMSName, "la_RootMSName");
            this.la_RootMSName.Name = "la_RootMSName";
            // 
            // la_RootMPName
            // 
            resources.ApplyResources(this.la_RootMPName, "la_RootMPName");
            this.la_RootMPName.Name = "la_RootMPName";
            // 
            // la_RootCAName
            // 
            resources.ApplyResources(this.la_RootCAName, "la_RootCAName");
            this.la_RootCAName.Name = "la_RootCAName";
            // 
            // la_RootProjectName
            // 
            resources.ApplyResources(this.la_RootProjectName, "la_RootProjectName");
            this.la_RootProjectName.Name = "la_RootProjectName";
            // 
            // laRootMS
            // 
            resources.ApplyResources(this.laRootMS, "laRootMS");
            this.laRootMS.Name = "laRootMS";
            // 
            // laRootMP
            // 
            resources.ApplyResources(this.laRootMP, "laRootMP");
            this.laRootMP.Name = "laRootMP";
            // 
            // laRootCategorie
            // 
            resources.ApplyResources(this.laRootCategorie, "laRootCategorie");
            this.laRootCategorie.Name = "laRootCategorie";
            // 
            // laRootProject
            // 
            resources.ApplyResources(this.laRootProject, "laRootProject");
            this.laRootProject.Name = "laRootProject";
            // 
            // DetailedMSProperties
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tcMPdetails);
            this.Controls.Add(this.btnFinish);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Name = "DetailedMSProperties";
            ((System.ComponentModel.ISupportInitialize)(this.tcMPdetails)).EndInit();
            this.tcMPdetails.ResumeLayout(false);
            this.tcpGeneral.ResumeLayout(false);
            this.tcpGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtName.Properties)).EndInit();
            this.tcStatistic.ResumeLayout(false);
            this.tcStatistic.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcStatistic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cvStatistic)).EndInit();
            this.tcpRoot.ResumeLayout(false);
            this.tcpRoot.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnFinish;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraTab.XtraTabControl tcMPdetails;
        private DevExpress.XtraTab.XtraTabPage tcpGeneral;
        private DevExpress.XtraEditors.LabelControl la_IDValue;
        private DevExpress.XtraEditors.LabelControl la_StopValue;
        private DevExpress.XtraEditors.LabelControl la_StartValue;
        private DevExpress.XtraEditors.LabelControl laStop;
        private DevExpress.XtraEditors.LabelControl laStart;
        private DevExpress.XtraEditors.LabelControl la_CreationDateValue;
        private DevExpress.XtraEditors.LabelControl laCreationDate;
        private DevExpress.XtraEditors.MemoEdit edtDescription;
        private DevExpress.XtraEditors.TextEdit edtName;
        private DevExpress.XtraEditors.LabelControl laID;
        private DevExpress.XtraEditors.LabelControl laDesc;
        private DevExpress.XtraEditors.LabelControl laName;
        private DevExpress.XtraTab.XtraTabPage tcStatistic;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraGrid.GridControl gcStatistic;
        private DevExpress.XtraGrid.Views.Card.CardView cvStatistic;
        private System.ComponentModel.BackgroundWorker bwCalcStatistic;
        private DevExpress.XtraEditors.LabelControl la_CalcByValue;
        private DevExpress.XtraEditors.LabelControl laCalcBy;
        private DevExpress.XtraTab.XtraTabPage tcpRoot;
        private DevExpress.XtraEditors.LabelControl laRootProject;
        private DevExpress.XtraEditors.LabelControl la_RootMSId;
        private DevExpress.XtraEditors.LabelControl la_RootMPId;
        private DevExpress.XtraEditors.LabelControl la_RootCAId;
        private DevExpress.XtraEditors.LabelControl la_RootMSName;
        private DevExpress.XtraEditors.LabelControl la_RootMPName;
        private DevExpress.XtraEditors.LabelControl la_RootCAName;
        private DevExpress.XtraEditors.LabelControl la_RootProjectName;
        private DevExpress.XtraEditors.LabelControl laRootMS;
        private DevExpress.XtraEditors.LabelControl laRootMP;
        private DevExpress.XtraEditors.LabelControl laRootCategorie;
        private DevExpress.XtraEditors.LabelControl laRootMSName;
        private DevExpress.XtraEditors.LabelControl laRootMSID;

    }
}
