namespace ValdeFen.WinComponents.ReportGeneration
{
    partial class WorkspaceProps
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// Die verwendeten Ressourcen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( WorkspaceProps ) );
			this.cbWSTitlePage = new DevExpress.XtraEditors.CheckEdit();
			this.laTitle = new DevExpress.XtraEditors.LabelControl();
			this.edtTitle = new DevExpress.XtraEditors.TextEdit();
			this.cbMPDetailInformation = new DevExpress.XtraEditors.CheckEdit();
			this.gcTimeInfo = new DevExpress.XtraEditors.GroupControl();
			this.edtTimeTo = new DevExpress.XtraEditors.TextEdit();
			this.edtTimeFrom = new DevExpress.XtraEditors.TextEdit();
			this.laTimeTo = new DevExpress.XtraEditors.LabelControl();
			this.laTimeFrom = new DevExpress.XtraEditors.LabelControl();
			( ( System.ComponentModel.ISupportInitialize )( this.cbWSTitlePage.Properties ) ).BeginInit();
			( ( System.ComponentModel.ISupportInitialize )( this.edtTitle.Properties ) ).BeginInit();
			( ( System.ComponentModel.ISupportInitialize )( this.cbMPDetailInformation.Properties ) ).BeginInit();
			( ( System.ComponentModel.ISupportInitialize )( this.gcTimeInfo ) ).BeginInit();
			this.gcTimeInfo.SuspendLayout();
			( ( System.ComponentModel.ISupportInitialize )( this.edtTimeTo.Properties ) ).BeginInit();
			( ( System.ComponentModel.ISupportInitialize )( this.edtTimeFrom.Properties ) ).BeginInit();
			this.SuspendLayout();
			// 
			// cbWSTitlePage
			// 
			resources.ApplyResources( this.cbWSTitlePage, "cbWSTitlePage" );
			this.cbWSTitlePage.Name = "cbWSTitlePage";
			this.cbWSTitlePage.Properties.Caption = resources.GetString( "cbWSTitlePage.Properties.Caption" );
			this.cbWSTitlePage.CheckedChanged += new System.EventHandler( this.cbWSTitlePage_CheckedChanged );
			// 
			// laTitle
			// 
			resources.ApplyResources( this.laTitle, "laTitle" );
			this.laTitle.Name = "laTitle";
			// 
			// edtTitle
			// 
			resources.ApplyResources( this.edtTitle, "edtTitle" );
			this.edtTitle.Name = "edtTitle";
			this.edtTitle.EditValueChanged += new System.EventHandler( this.edtTitle_EditValueChanged );
			// 
			// cbMPDetailInformation
			// 
			resources.ApplyResources( this.cbMPDetailInformation, "cbMPDetailInformation" );
			this.cbMPDetailInformation.Name = "cbMPDetailInformation";
			this.cbMPDetailInformation.Properties.Caption = resources.GetString( "cbMPDetailInformation.Properties.Caption" );
			this.cbMPDetailInformation.CheckedChanged += new System.EventHandler( this.cbMPDetailInformation_CheckedChanged );
			// 
			// gcTimeInfo
			// 
			this.gcTimeInfo.Controls.Add( this.edtTimeTo );
			this.gcTimeInfo.Controls.Add( this.edtTimeFrom );
			this.gcTimeInfo.Controls.Add( this.laTimeTo );
			this.gcTimeInfo.Controls.Add( this.laTimeFrom );
			resources.ApplyResources( this.gcTimeInfo, "gcTimeInfo" );
			this.gcTimeInfo.Name = "gcTimeInfo";
			// 
			// edtTimeTo
			// 
			resources.ApplyResources( this.edtTimeTo, "edtTimeTo" );
			this.edtTimeTo.Name = "edtTimeTo";
			this.edtTimeTo.EditValueChanged += new System.EventHandler( this.edtTimeTo_EditValueChanged );
			// 
			// edtTimeFrom
			// 
			resources.ApplyResources( this.edtTimeFrom, "edtTimeFrom" );
			this.edtTimeFrom.Name = "edtTimeFrom";
			this.edtTimeFrom.EditValueChanged += new System.EventHandler( this.edtTimeFrom_EditValueChanged );
			// 
			// laTimeTo
			// 
			resources.ApplyResources( this.laTimeTo, "laTimeTo" );
			this.laTimeTo.Name = "laTimeTo";
			// 
			// laTimeFrom
			// 
			resources.ApplyResources( this.laTimeFrom, "laTimeFrom" );
			this.laTimeFrom.Name = "laTimeFrom";
			// 
			// WorkspaceProps
			// 
			this.AllowDrop = true;
			resources.ApplyResources( this, "$this" );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this.gcTimeInfo );
			this.Controls.Add( this.cbMPDetailInformation );
			this.Controls.Add( this.laTitle );
			this.Controls.Add( this.edtTitle );
			this.Controls.Add( this.cbWSTitlePage );
			this.Name = "WorkspaceProps";
			( ( System.ComponentModel.ISupportInitialize )( this.cbWSTitlePage.Properties ) ).EndInit();
			( ( System.ComponentModel.ISupportInitialize )( this.edtTitle.Properties ) ).EndInit();
			( ( System.ComponentModel.ISupportInitialize )( this.cbMPDetailInformation.Properties ) ).EndInit();
			( ( System.ComponentModel.ISupportInitialize )( this.gcTimeInfo ) ).EndInit();
			this.gcTimeInfo.ResumeLayout( false );
			this.gcTimeInfo.PerformLayout();
			( ( System.ComponentModel.ISupportInitialize )( this.edtTimeTo.Properties ) ).EndInit();
			( ( System.ComponentModel.ISupportInitialize )( this.edtTimeFrom.Properties ) ).EndInit();
			this.ResumeLayout( false );
			this.PerformLayout();

        }

        #endregion

		private DevExpress.XtraEditors.CheckEdit cbWSTitlePage;
		private DevExpress.XtraEditors.LabelControl laTitle;
		private DevExpress.XtraEditors.TextEdit edtTitle;
		private DevExpress.XtraEditors.CheckEdit cbMPDetailInformation;
		private DevExpress.XtraEditors.GroupControl gcTimeInfo;
		private DevExpress.XtraEditors.TextEdit edtTimeTo;
		private DevExpress.XtraEditors.TextEdit edtTimeFrom;
		private DevExpress.XtraEditors.LabelControl laTimeTo;
		private DevExpress.XtraEditors.LabelControl laTimeFrom;
    }
}
