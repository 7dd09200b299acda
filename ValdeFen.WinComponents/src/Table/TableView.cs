/*
 * Builds the table's grid: one GridControl whose main view lets users add and delete rows but not
 * sort, filter, group or open column menus, plus a shared text editor. It wires cell-edit, menu,
 * mouse-up and drag-and-drop handlers, so dropped series and typed values reach the data set.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using ValdeFen.Common;
using static ValdeFen.Common.Config;
using ValdeFen.Utilities;

using ValdeFen.Utils.UndoAction;
using ValdeFen.Utils.BGWorker;

using ValdeFen.ApplStructure;
using ValdeFen.WinComponents.BaseMenu;
using ValdeFen.WinComponents.Graphic;

using ZedGraph;

using DevExpress.Utils;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.Utils.Menu;

using DevExpress.XtraBars.Docking;


namespace ValdeFen.WinComponents.Table
{
	public partial class TableView : BaseWorkingComponent, IWorkingComponent
	{
        #region --- Component Designer Code ---


		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TableView));
            this.gcMSData = new DevExpress.XtraGrid.GridControl();
            this.gvMSData = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gcMSData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMSData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // gcMSData
            // 
            resources.ApplyResources(this.gcMSData, "gcMSData");
            this.gcMSData.MainView = this.gvMSData;
            this.gcMSData.Name = "gcMSData";
            this.gcMSData.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1});
            this.gcMSData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMSData});
            this.gcMSData.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cvTable_MouseUp);
            // 
            // gvMSData
            // 
            this.gvMSData.GridControl = this.gcMSData;
            this.gvMSData.Name = "gvMSData";
            this.gvMSData.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.gvMSData.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.gvMSData.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDownFocused;
            this.gvMSData.OptionsCustomization.AllowFilter = false;
            this.gvMSData.OptionsCustomization.AllowGroup = false;
            this.gvMSData.OptionsCustomization.AllowQuickHideColumns = false;
            this.gvMSData.OptionsCustomization.AllowSort = false;
            this.gvMSData.OptionsMenu.EnableColumnMenu = false;
            this.gvMSData.OptionsMenu.EnableFooterMenu = false;
            this.gvMSData.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvMSData.OptionsView.ShowGroupPanel = false;
            this.gvMSData.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvMSData_CellValueChanged);
            this.gvMSData.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gvMSData_ShowingEditor);
            this.gvMSData.ShowGridMenu += new DevExpress.XtraGrid.Views.Grid.GridMenuEventHandler(this.gvMSData_ShowGridMenu);
            // 
            // repositoryItemTextEdit1
            // 
            resources.ApplyResources(this.repositoryItemTextEdit1, "repositoryItemTextEdit1");
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // TableView
            // 
            this.AllowDrop = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gcMSData);
            this.Name = "TableView";
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.gcMSData_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.gcMSData_DragEnter);
            ((System.ComponentModel.ISupportInitialize)(this.gcMSData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMSData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion


        System.ComponentModel.IContainer components;

        private DevExpress.XtraGrid.GridControl gcMSData;
        DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
		/// <summary>
		/// Each table rebuild repopulates this view's columns, making column 0 a read-only date
		/// column and the rest use repositoryItemTextEdit1.
		/// </summary>
		private DevExpress.XtraGrid.Views.Grid.GridView gvMSData;

		#endregion
    }
}
