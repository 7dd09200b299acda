namespace ValdeFen.WinComponents.D2W_WSPlugIn {
    partial class D2W_SelectMS {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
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
            this.gcMSCollection = new DevExpress.XtraGrid.GridControl();
            this.gvMSCollection = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colNameIn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNameOut = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSelect = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnitIn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cbSeries = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gcMSCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMSCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSeries)).BeginInit();
            this.SuspendLayout();
            // 
            // gcMSCollection
            // 
            this.gcMSCollection.Location = new System.Drawing.Point(3, 3);
            this.gcMSCollection.MainView = this.gvMSCollection;
            this.gcMSCollection.Name = "gcMSCollection";
            this.gcMSCollection.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.cbSeries});
            this.gcMSCollection.Size = new System.Drawing.Size(506, 461);
            this.gcMSCollection.TabIndex = 0;
            this.gcMSCollection.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMSCollection});
            // 
            // gvMSCollection
            // 
            this.gvMSCollection.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colNameIn,
            this.colNameOut,
            this.colSelect,
            this.colUnitIn});
            this.gvMSCollection.GridControl = this.gcMSCollection;
            this.gvMSCollection.Name = "gvMSCollection";
            this.gvMSCollection.OptionsCustomization.AllowGroup = false;
            this.gvMSCollection.OptionsView.ShowGroupPanel = false;
            this.gvMSCollection.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gvMSCollection_CustomRowCellEdit);
            // 
            // colNameIn
            // 
            this.colNameIn.Caption = "Name In";
            this.colNameIn.FieldName = "NameIn";
            this.colNameIn.Name = "colNameIn";
            this.colNameIn.Visible = true;
            this.colNameIn.VisibleIndex = 0;
            // 
            // colNameOut
            // 
            this.colNameOut.Caption = "Name Out";
            this.colNameOut.FieldName = "NameOut";
            this.colNameOut.Name = "colNameOut";
            this.colNameOut.Visible = true;
            this.colNameOut.VisibleIndex = 2;
            // 
            // colSelect
            // 
            this.colSelect.Caption = "Select";
            this.colSelect.FieldName = "Select";
            this.colSelect.Name = "colSelect";
            this.colSelect.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            this.colSelect.Visible = true;
            this.colSelect.VisibleIndex = 3;
            // 
            // colUnitIn
            // 
            this.colUnitIn.Caption = "Unit ";
            this.colUnitIn.FieldName = "UnitIn";
            this.colUnitIn.Name = "colUnitIn";
            this.colUnitIn.Visible = true;
            this.colUnitIn.VisibleIndex = 1;
            // 
            // cbSeries
            // 
            this.cbSeries.AutoHeight = false;
            this.cbSeries.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbSeries.Name = "cbSeries";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(522, 394);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(522, 423);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // D2W_SelectMS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gcMSCollection);
            this.Name = "D2W_SelectMS";
            this.Size = new System.Drawing.Size(611, 467);
            ((System.ComponentModel.ISupportInitialize)(this.gcMSCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMSCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSeries)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private DevExpress.XtraGrid.GridControl gcMSCollection;
        private DevExpress.XtraGrid.Views.Grid.GridView gvMSCollection;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraGrid.Columns.GridColumn colNameIn;
        private DevExpress.XtraGrid.Columns.GridColumn colNameOut;
        private DevExpress.XtraGrid.Columns.GridColumn colSelect;
        private DevExpress.XtraGrid.Columns.GridColumn colUnitIn;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cbSeries;

    }
}
