namespace ValdeFen.WinComponents.WorkCompStatistic
{
    partial class StatisticView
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatisticView));
            this.gvStatistic = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcStatistic = new DevExpress.XtraGrid.GridControl();
            this.cardView1 = new DevExpress.XtraGrid.Views.Card.CardView();
            this.cvStatistic = new DevExpress.XtraGrid.Views.Card.CardView();
            this.tcStatisticViews = new DevExpress.XtraTab.XtraTabControl();
            this.tctpTotal = new DevExpress.XtraTab.XtraTabPage();
            this.tctpConfig = new DevExpress.XtraTab.XtraTabPage();
            this.gcIntervalParameter = new DevExpress.XtraEditors.GroupControl();
            this.cbIPMaxTime = new DevExpress.XtraEditors.CheckEdit();
            this.cbIPMax = new DevExpress.XtraEditors.CheckEdit();
            this.cbIPMinTime = new DevExpress.XtraEditors.CheckEdit();
            this.cbIPMin = new DevExpress.XtraEditors.CheckEdit();
            this.cbIPSum = new DevExpress.XtraEditors.CheckEdit();
            this.cbIPAverage = new DevExpress.XtraEditors.CheckEdit();
            this.gcIntervalConfig = new DevExpress.XtraEditors.GroupControl();
            this.btnCalculateInterval = new DevExpress.XtraEditors.SimpleButton();
            this.laBegin = new DevExpress.XtraEditors.LabelControl();
            this.edtIntervalStart = new DevExpress.XtraEditors.TimeEdit();
            this.ddInterval = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tctpInterval = new DevExpress.XtraTab.XtraTabPage();
            this.gcStaInterval = new DevExpress.XtraGrid.GridControl();
            this.gvStatInterval = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gvStatistic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcStatistic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cvStatistic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcStatisticViews)).BeginInit();
            this.tcStatisticViews.SuspendLayout();
            this.tctpTotal.SuspendLayout();
            this.tctpConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcIntervalParameter)).BeginInit();
            this.gcIntervalParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbIPMaxTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbIPMax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbIPMinTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbIPMin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbIPSum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbIPAverage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcIntervalConfig)).BeginInit();
            this.gcIntervalConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtIntervalStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddInterval.Properties)).BeginInit();
            this.tctpInterval.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcStaInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStatInterval)).BeginInit();
            this.SuspendLayout();
            // 
            // gvStatistic
            // 
            this.gvStatistic.GridControl = this.gcStatistic;
            this.gvStatistic.Name = "gvStatistic";
            this.gvStatistic.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvStatistic.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvStatistic.OptionsBehavior.Editable = false;
            this.gvStatistic.OptionsCustomization.AllowFilter = false;
            this.gvStatistic.OptionsCustomization.AllowGroup = false;
            this.gvStatistic.OptionsCustomization.AllowQuickHideColumns = false;
            this.gvStatistic.OptionsCustomization.AllowSort = false;
            this.gvStatistic.OptionsDetail.ShowDetailTabs = false;
            this.gvStatistic.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gvStatistic.OptionsFilter.AllowFilterEditor = false;
            this.gvStatistic.OptionsFilter.AllowMRUFilterList = false;
            this.gvStatistic.OptionsMenu.EnableColumnMenu = false;
            this.gvStatistic.OptionsMenu.EnableFooterMenu = false;
            this.gvStatistic.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvStatistic.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gvStatistic.OptionsView.ShowGroupPanel = false;
            this.gvStatistic.ShowGridMenu += new DevExpress.XtraGrid.Views.Grid.GridMenuEventHandler(this.gridView1_ShowGridMenu);
            // 
            // gcStatistic
            // 
            this.gcStatistic.AllowDrop = true;
            resources.ApplyResources(this.gcStatistic, "gcStatistic");
            this.gcStatistic.MainView = this.gvStatistic;
            this.gcStatistic.Name = "gcStatistic";
            this.gcStatistic.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvStatistic,
            this.cardView1,
            this.cvStatistic});
            this.gcStatistic.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cvStatistic_MouseUp);
            this.gcStatistic.DragDrop += new System.Windows.Forms.DragEventHandler(this.StatisticView_DragDrop);
            this.gcStatistic.DragEnter += new System.Windows.Forms.DragEventHandler(this.StatisticView_DragEnter);
            // 
            // cardView1
            // 
            this.cardView1.Appearance.CardCaption.BackColor = System.Drawing.Color.FromArgb(211, 226, 216);
            this.cardView1.Appearance.CardCaption.BorderColor = System.Drawing.Color.FromArgb(211, 226, 216);
            this.cardView1.Appearance.CardCaption.ForeColor = System.Drawing.Color.Black;
            this.cardView1.Appearance.CardCaption.Options.UseBackColor = true;
            this.cardView1.Appearance.CardCaption.Options.UseBorderColor = true;
            this.cardView1.Appearance.CardCaption.Options.UseForeColor = true;
            this.cardView1.Appearance.EmptySpace.BackColor = System.Drawing.Color.FromArgb(242, 244, 236);
            this.cardView1.Appearance.EmptySpace.BackColor2 = System.Drawing.Color.White;
            this.cardView1.Appearance.EmptySpace.Options.UseBackColor = true;
            this.cardView1.Appearance.FieldCaption.BackColor = System.Drawing.Color.FromArgb(221, 227, 245);
            this.cardView1.Appearance.FieldCaption.BorderColor = System.Drawing.Color.FromArgb(221, 227, 245);
            this.cardView1.Appearance.FieldCaption.ForeColor = System.Drawing.Color.Black;
            this.cardView1.Appearance.FieldCaption.Options.UseBackColor = true;
            this.cardView1.Appearance.FieldCaption.Options.UseBorderColor = true;
            this.cardView1.Appearance.FieldCaption.Options.UseForeColor = true;
            this.cardView1.Appearance.FieldValue.BackColor = System.Drawing.Color.FromArgb(242, 244, 236);
            this.cardView1.Appearance.FieldValue.ForeColor = System.Drawing.Color.Black;
            this.cardView1.Appearance.FieldValue.Options.UseBackColor = true;
            this.cardView1.Appearance.FieldValue.Options.UseForeColor = true;
            this.cardView1.Appearance.FilterCloseButton.BackColor = System.Drawing.Color.FromArgb(202, 221, 208);
            this.cardView1.Appearance.FilterCloseButton.BorderColor = System.Drawing.Color.FromArgb(202, 221, 208);
            this.cardView1.Appearance.FilterCloseButton.ForeColor = System.Drawing.Color.Black;
            this.cardView1.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this.cardView1.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this.cardView1.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this.cardView1.Appearance.FilterPanel.BackColor = System.Drawing.Color.FromArgb(242, 244, 236);
            this.cardView1.Appearance.FilterPanel.BackColor2 = System.Drawing.Color.White;
            this.cardView1.Appearance.FilterPanel.ForeColor = System.Drawing.Color.Black;
            this.cardView1.Appearance.FilterPanel.Options.UseBackColor = true;
            this.cardView1.Appearance.FilterPanel.Options.UseForeColor = true;
            this.cardView1.Appearance.FocusedCardCaption.BackColor = System.Drawing.Color.FromArgb(129, 171, 177);
            this.cardView1.Appearance.FocusedCardCaption.BorderColor = System.Drawing.Color.FromArgb(129, 171, 177);
            this.cardView1.Appearance.FocusedCardCaption.ForeColor = System.Drawing.Color.White;
            this.cardView1.Appearance.FocusedCardCaption.Options.UseBackColor = true;
            this.cardView1.Appearance.FocusedCardCaption.Options.UseBorderColor = true;
            this.cardView1.Appearance.FocusedCardCaption.Options.UseForeColor = true;
            this.cardView1.Appearance.HideSelectionCardCaption.BackColor = System.Drawing.Color.FromArgb(186, 211, 215);
            this.cardView1.Appearance.HideSelectionCardCaption.BorderColor = System.Drawing.Color.FromArgb(186, 211, 215);
            this.cardView1.Appearance.HideSelectionCardCaption.ForeColor = System.Drawing.Color.FromArgb(104, 130, 134);
            this.cardView1.Appearance.HideSelectionCardCaption.Options.UseBackColor = true;
            this.cardView1.Appearance.HideSelectionCardCaption.Options.UseBorderColor = true;
            this.cardView1.Appearance.HideSelectionCardCaption.Options.UseForeColor = true;
            this.cardView1.Appearance.SelectedCardCaption.BackColor = System.Drawing.Color.FromArgb(159, 201, 207);
            this.cardView1.Appearance.SelectedCardCaption.ForeColor = System.Drawing.Color.Black;
            this.cardView1.Appearance.SelectedCardCaption.Options.UseBackColor = true;
            this.cardView1.Appearance.SelectedCardCaption.Options.UseForeColor = true;
            this.cardView1.Appearance.SeparatorLine.BackColor = System.Drawing.Color.FromArgb(172, 197, 180);
            this.cardView1.Appearance.SeparatorLine.BorderColor = System.Drawing.Color.FromArgb(117, 136, 122);
            this.cardView1.Appearance.SeparatorLine.Options.UseBackColor = true;
            this.cardView1.Appearance.SeparatorLine.Options.UseBorderColor = true;
            this.cardView1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            resources.ApplyResources(this.cardView1, "cardView1");
            this.cardView1.CardWidth = 320;
            this.cardView1.FocusedCardTopFieldIndex = 0;
            this.cardView1.GridControl = this.gcStatistic;
            this.cardView1.Name = "cardView1";
            this.cardView1.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.cardView1.OptionsBehavior.Editable = false;
            this.cardView1.OptionsLayout.Columns.AddNewColumns = false;
            this.cardView1.OptionsLayout.Columns.RemoveOldColumns = false;
            this.cardView1.OptionsLayout.Columns.StoreLayout = false;
            this.cardView1.OptionsLayout.StoreDataSettings = false;
            this.cardView1.OptionsLayout.StoreVisualOptions = false;
            this.cardView1.OptionsView.ShowQuickCustomizeButton = false;
            this.cardView1.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Auto;
            // 
            // cvStatistic
            // 
            this.cvStatistic.Appearance.CardCaption.BackColor = System.Drawing.Color.FromArgb(211, 226, 216);
            this.cvStatistic.Appearance.CardCaption.BorderColor = System.Drawing.Color.FromArgb(211, 226, 216);
            this.cvStatistic.Appearance.CardCaption.ForeColor = System.Drawing.Color.Black;
            this.cvStatistic.Appearance.CardCaption.Options.UseBackColor = true;
            this.cvStatistic.Appearance.CardCaption.Options.UseBorderColor = true;
            this.cvStatistic.Appearance.CardCaption.Options.UseForeColor = true;
            this.cvStatistic.Appearance.EmptySpace.BackColor = System.Drawing.Color.FromArgb(242, 244, 236);
            this.cvStatistic.Appearance.EmptySpace.BackColor2 = System.Drawing.Color.White;
            this.cvStatistic.Appearance.EmptySpace.Options.UseBackColor = true;
            this.cvStatistic.Appearance.FieldCaption.BackColor = System.Drawing.Color.FromArgb(221, 227, 245);
            this.cvStatistic.Appearance.FieldCaption.BorderColor = System.Drawing.Color.FromArgb(221, 227, 245);
            this.cvStatistic.Appearance.FieldCaption.ForeColor = System.Drawing.Color.Black;
            this.cvStatistic.Appearance.FieldCaption.Options.UseBackColor = true;
            this.cvStatistic.Appearance.FieldCaption.Options.UseBorderColor = true;
            this.cvStatistic.Appearance.FieldCaption.Options.UseForeColor = true;
            this.cvStatistic.Appearance.FieldValue.BackColor = System.Drawing.Color.FromArgb(242, 244, 236);
            this.cvStatistic.Appearance.FieldValue.ForeColor = System.Drawing.Color.Black;
            this.cvStatistic.Appearance.FieldValue.Options.UseBackColor = true;
            this.cvStatistic.Appearance.FieldValue.Options.UseForeColor = true;
            this.cvStatistic.Appearance.FilterCloseButton.BackColor = System.Drawing.Color.FromArgb(202, 221, 208);
            this.cvStatistic.Appearance.FilterCloseButton.BorderColor = System.Drawing.Color.FromArgb(202, 221, 208);
            this.cvStatistic.Appearance.FilterCloseButton.ForeColor = System.Drawing.Color.Black;
            this.cvStatistic.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this.cvStatistic.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this.cvStatistic.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this.cvStatistic.Appearance.FilterPanel.BackColor = System.Drawing.Color.FromArgb(242, 244, 236);
            this.cvStatistic.Appearance.FilterPanel.BackColor2 = System.Drawing.Color.White;
            this.cvStatistic.Appearance.FilterPanel.ForeColor = System.Drawing.Color.Black;
            this.cvStatistic.Appearance.FilterPanel.Options.UseBackColor = true;
            this.cvStatistic.Appearance.FilterPanel.Options.UseForeColor = true;
            this.cvStatistic.Appearance.FocusedCardCaption.BackColor = System.Drawing.Color.FromArgb(129, 171, 177);
            this.cvStatistic.Appearance.FocusedCardCaption.BorderColor = System.Drawing.Color.FromArgb(129, 171, 177);
            this.cvStatistic.Appearance.FocusedCardCaption.ForeColor = System.Drawing.Color.White;
            this.cvStatistic.Appearance.FocusedCardCaption.Options.UseBackColor = true;
            this.cvStatistic.Appearance.FocusedCardCaption.Options.UseBorderColor = true;
            this.cvStatistic.Appearance.FocusedCardCaption.Options.UseForeColor = true;
            this.cvStatistic.Appearance.HideSelectionCardCaption.BackColor = System.Drawing.Color.FromArgb(186, 211, 215);
            this.cvStatistic.Appearance.HideSelectionCardCaption.BorderColor = System.Drawing.Color.FromArgb(186, 211, 215);
            this.cvStatistic.Appearance.HideSelectionCardCaption.ForeColor = System.Drawing.Color.FromArgb(104, 130, 134);
            this.cvStatistic.Appearance.HideSelectionCardCaption.Options.UseBackColor = true;
            this.cvStatistic.Appearance.HideSelectionCardCaption.Options.UseBorderColor = true;
            this.cvStatistic.Appearance.HideSelectionCardCaption.Options.UseForeColor = true;
            this.cvStatistic.Appearance.SelectedCardCaption.BackColor = System.Drawing.Color.FromArgb(159, 201, 207);
            this.cvStatistic.Appearance.SelectedCardCaption.ForeColor = System.Drawing.Color.Black;
            this.cvStatistic.Appearance.SelectedCardCaption.Options.UseBackColor = true;
            this.cvStatistic.Appearance.SelectedCardCaption.Options.UseForeColor = true;
            this.cvStatistic.Appearance.SeparatorLine.BackColor = System.Drawing.Color.FromArgb(172, 197, 180);
            this.cvStatistic.Appearance.SeparatorLine.BorderColor = System.Drawing.Color.FromArgb(117, 136, 122);
            this.cvStatistic.Appearance.SeparatorLine.Options.UseBackColor = true;
            this.cvStatistic.Appearance.SeparatorLine.Options.UseBorderColor = true;
            this.cvStatistic.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            resources.ApplyResources(this.cvStatistic, "cvStatistic");
            this.cvStatistic.CardWidth = 320;
            this.cvStatistic.FocusedCardTopFieldIndex = 0;
            this.cvStatistic.GridControl = this.gcStatistic;
            this.cvStatistic.Name = "cvStatistic";
            this.cvStatistic.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.cvStatistic.OptionsBehavior.Editable = false;
            this.cvStatistic.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Auto;
            this.cvStatistic.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cvStatistic_MouseUp);
            // 
            // tcStatisticViews
            // 
            resources.ApplyResources(this.tcStatisticViews, "tcStatisticViews");
            this.tcStatisticViews.Name = "tcStatisticViews";
            this.tcStatisticViews.SelectedTabPage = this.tctpTotal;
            this.tcStatisticViews.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tctpTotal,
            this.tctpConfig,
            this.tctpInterval});
            this.tcStatisticViews.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tcStatisticViews_SelectedPageChanged);
            // 
            // tctpTotal
            // 
            this.tctpTotal.Controls.Add(this.gcStatistic);
            this.tctpTotal.Name = "tctpTotal";
            resources.ApplyResources(this.tctpTotal, "tctpTotal");
            // 
            // tctpConfig
            // 
            this.tctpConfig.Controls.Add(this.gcIntervalParameter);
            this.tctpConfig.Controls.Add(this.gcIntervalConfig);
            this.tctpConfig.Name = "tctpConfig";
            resources.ApplyResources(this.tctpConfig, "tctpConfig");
            // 
            // gcIntervalParameter
            // 
            this.gcIntervalParameter.Controls.Add(this.cbIPMaxTime);
            this.gcIntervalParameter.Controls.Add(this.cbIPMax);
            this.gcIntervalParameter.Controls.Add(this.cbIPMinTime);
            this.gcIntervalParameter.Controls.Add(this.cbIPMin);
            this.gcIntervalParameter.Controls.Add(this.cbIPSum);
            this.gcIntervalParameter.Controls.Add(this.cbIPAverage);
            resources.ApplyResources(this.gcIntervalParameter, "gcIntervalParameter");
            this.gcIntervalParameter.Name = "gcIntervalParameter";
            // 
            // cbIPMaxTime
            // 
            resources.ApplyResources(this.cbIPMaxTime, "cbIPMaxTime");
            this.cbIPMaxTime.Name = "cbIPMaxTime";
            this.cbIPMaxTime.Properties.Caption = resources.GetString("cbIPMaxTime.Properties.Caption");
            this.cbIPMaxTime.CheckedChanged += new System.EventHandler(this.cbIPMaxTime_CheckedChanged);
            // 
            // cbIPMax
            // 
            resources.ApplyResources(this.cbIPMax, "cbIPMax");
            this.cbIPMax.Name = "cbIPMax";
            this.cbIPMax.Properties.Caption = resources.GetString("cbIPMax.Properties.Caption");
            this.cbIPMax.CheckedChanged += new System.EventHandler(this.cbIPMax_CheckedChanged);
            // 
            // cbIPMinTime
            // 
            resources.ApplyResources(this.cbIPMinTime, "cbIPMinTime");
            this.cbIPMinTime.Name = "cbIPMinTime";
            this.cbIPMinTime.Properties.Caption = resources.GetString("cbIPMinTime.Properties.Caption");
            this.cbIPMinTime.CheckedChanged += new System.EventHandler(this.cbIPMinTime_CheckedChanged);
            // 
            // cbIPMin
            // 
            resources.ApplyResources(this.cbIPMin, "cbIPMin");
            this.cbIPMin.Name = "cbIPMin";
            this.cbIPMin.Properties.Caption = resources.GetString("cbIPMin.Properties.Caption");
            this.cbIPMin.CheckedChanged += new System.EventHandler(this.cbIPMin_CheckedChanged);
            // 
            // cbIPSum
            // 
            resources.ApplyResources(this.cbIPSum, "cbIPSum");
            this.cbIPSum.Name = "cbIPSum";
            this.cbIPSum.Properties.Caption = resources.GetString("cbIPSum.Properties.Caption");
            this.cbIPSum.CheckedChanged += new System.EventHandler(this.cbIPSum_CheckedChanged);
            // 
            // cbIPAverage
            // 
            resources.ApplyResources(this.cbIPAverage, "cbIPAverage");
            this.cbIPAverage.Name = "cbIPAverage";
            this.cbIPAverage.Properties.Caption = resources.GetString("cbIPAverage.Properties.Caption");
            this.cbIPAverage.CheckedChanged += new System.EventHandler(this.cbIPAverage_CheckedChanged);
            // 
            // gcIntervalConfig
            // 
            this.gcIntervalConfig.Controls.Add(this.btnCalculateInterval);
            this.gcIntervalConfig.Controls.Add(this.laBegin);
            this.gcIntervalConfig.Controls.Add(this.edtIntervalStart);
            this.gcIntervalConfig.Controls.Add(this.ddInterval);
            this.gcIntervalConfig.Controls.Add(this.labelControl1);
            resources.ApplyResources(this.gcIntervalConfig, "gcIntervalConfig");
            this.gcIntervalConfig.Name = "gcIntervalConfig";
            // 
            // btnCalculateInterval
            // 
            resources.ApplyResources(this.btnCalculateInterval, "btnCalculateInterval");
            this.btnCalculateInterval.Name = "btnCalculateInterval";
            this.btnCalculateInterval.Click += new System.EventHandler(this.btnCalculateInterval_Click);
            // 
            // laBegin
            // 
            resources.ApplyResources(this.laBegin, "laBegin");
            this.laBegin.Name = "laBegin";
            // 
            // edtIntervalStart
            // 
            resources.ApplyResources(this.edtIntervalStart, "edtIntervalStart");
            this.edtIntervalStart.Name = "edtIntervalStart";
            this.edtIntervalStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtIntervalStart.Properties.Mask.EditMask = resources.GetString("edtIntervalStart.Properties.Mask.EditMask");
            // 
            // ddInterval
            // 
            resources.ApplyResources(this.ddInterval, "ddInterval");
            this.ddInterval.Name = "ddInterval";
            this.ddInterval.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddInterval.Properties.Buttons"))))});
            this.ddInterval.SelectedIndexChanged += new System.EventHandler(this.ddInterval_SelectedIndexChanged);
            this.ddInterval.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ddInterval_EditValueChanging);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // tctpInterval
            // 
            this.tctpInterval.Controls.Add(this.gcStaInterval);
            this.tctpInterval.Name = "tctpInterval";
            resources.ApplyResources(this.tctpInterval, "tctpInterval");
            // 
            // gcStaInterval
            // 
            resources.ApplyResources(this.gcStaInterval, "gcStaInterval");
            this.gcStaInterval.MainView = this.gvStatInterval;
            this.gcStaInterval.Name = "gcStaInterval";
            this.gcStaInterval.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvStatInterval});
            this.gcStaInterval.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gcStaInterval_MouseUp);
            // 
            // gvStatInterval
            // 
            this.gvStatInterval.GridControl = this.gcStaInterval;
            this.gvStatInterval.Name = "gvStatInterval";
            this.gvStatInterval.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvStatInterval.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvStatInterval.OptionsBehavior.Editable = false;
            this.gvStatInterval.OptionsCustomization.AllowColumnMoving = false;
            this.gvStatInterval.OptionsCustomization.AllowFilter = false;
            this.gvStatInterval.OptionsCustomization.AllowGroup = false;
            this.gvStatInterval.OptionsCustomization.AllowSort = false;
            this.gvStatInterval.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gvStatInterval.OptionsFilter.AllowFilterEditor = false;
            this.gvStatInterval.OptionsFilter.AllowMRUFilterList = false;
            this.gvStatInterval.OptionsMenu.EnableColumnMenu = false;
            this.gvStatInterval.OptionsMenu.EnableFooterMenu = false;
            this.gvStatInterval.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvStatInterval.OptionsView.ShowGroupPanel = false;
            this.gvStatInterval.ShowGridMenu += new DevExpress.XtraGrid.Views.Grid.GridMenuEventHandler(this.gvStatInterval_ShowGridMenu);
            // 
            // StatisticView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tcStatisticViews);
            this.Name = "StatisticView";
            this.Enter += new System.EventHandler(this.StatisticView_Enter);
            ((System.ComponentModel.ISupportInitialize)(this.gvStatistic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcStatistic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cvStatistic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcStatisticViews)).EndInit();
            this.tcStatisticViews.ResumeLayout(false);
            this.tctpTotal.ResumeLayout(false);
            this.tctpConfig.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcIntervalParameter)).EndInit();
            this.gcIntervalParameter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbIPMaxTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbIPMax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbIPMinTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbIPMin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbIPSum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbIPAverage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcIntervalConfig)).EndInit();
            this.gcIntervalConfig.ResumeLayout(false);
            this.gcIntervalConfig.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtIntervalStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddInterval.Properties)).EndInit();
            this.tctpInterval.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcStaInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStatInterval)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.Views.Grid.GridView gvStatistic;
        private DevExpress.XtraGrid.GridControl gcStatistic;
        private DevExpress.XtraGrid.Views.Card.CardView cvStatistic;
        private DevExpress.XtraGrid.Views.Card.CardView cardView1;
        private DevExpress.XtraTab.XtraTabControl tcStatisticViews;
        private DevExpress.XtraTab.XtraTabPage tctpTotal;
        private DevExpress.XtraTab.XtraTabPage tctpInterval;
        private DevExpress.XtraGrid.GridControl gcStaInterval;
        private DevExpress.XtraGrid.Views.Grid.GridView gvStatInterval;
        private DevExpress.XtraTab.XtraTabPage tctpConfig;
        private DevExpress.XtraEditors.GroupControl gcIntervalParameter;
        private DevExpress.XtraEditors.GroupControl gcIntervalConfig;
        private DevExpress.XtraEditors.ComboBoxEdit ddInterval;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.CheckEdit cbIPMaxTime;
        private DevExpress.XtraEditors.CheckEdit cbIPMax;
        private DevExpress.XtraEditors.CheckEdit cbIPMinTime;
        private DevExpress.XtraEditors.CheckEdit cbIPMin;
        private DevExpress.XtraEditors.CheckEdit cbIPSum;
        private DevExpress.XtraEditors.CheckEdit cbIPAverage;
        private DevExpress.XtraEditors.LabelControl laBegin;
        private DevExpress.XtraEditors.TimeEdit edtIntervalStart;
        private DevExpress.XtraEditors.SimpleButton btnCalculateInterval;
    }
}
