/*
 * Shows, in a read-only grid, one row for each curve in the data set's active container, with the
 * curve's color, its name and three base fields parsed from its link name. The constructor only
 * stores the data set and builds the designer controls. The table is filled when the Load event
 * fires, so the data set is read at load time rather than at construction. GenBaseInfoTable
 * defines columns whose names match the grid columns' FieldName values, and BuildInfoTable fills
 * that table and binds it to the grid.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using ValdeFen.ApplStructure;
using ValdeFen.Utilities;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.Utils;


namespace ValdeFen.WinComponents.Graphic {
	public class UC_CurveInfo : XtraUserControl {
		private MSDataSet m_objMSDataSet;
		private object m_objHost;

		private System.ComponentModel.IContainer components;
		private DevExpress.XtraGrid.GridControl gridControl1;
		private GridView gridView2;
		private RepositoryItemColorEdit repCurveColor;
		private GridView gridView1;
		private GridColumn gcRootProject;
		private GridColumn gcRootMP;
		private GridColumn gcRootMS;
		private GridColumn gcColor;
		private GridColumn gcName;

		public UC_CurveInfo(object objHost, MSDataSet objMSDataSet) {
			m_objHost = objHost;
			m_objMSDataSet = objMSDataSet;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Column names must equal the FieldName values given to the grid columns in
		/// InitializeComponent, or those columns stay blank. Each base-field caption has a line
		/// break formatted into it so the header can wrap in the taller header row.
		/// </summary>
		private DataTable GenBaseInfoTable() {
			DataTable objTable = new DataTable();
			objTable.Columns.Add("Color", typeof(Color));
			objTable.Columns["Color"].Caption = ResWinComponents.cnColor;

			objTable.Columns.Add("Name", typeof(string));
			objTable.Columns["Name"].Caption = ResWinComponents.cnCurveName;

			objTable.Columns.Add("RootMS", typeof(string));
			objTable.Columns["RootMS"].Caption = string.Format(ResWinComponents.cnBaseMS, "\n");
			objTable.Columns.Add("RootMP", typeof(string));
			objTable.Columns["RootMP"].Caption = string.Format(ResWinComponents.cnBaseMP, "\n");
			objTable.Columns.Add("RootProject", typeof(string));
			objTable.Columns["RootProject"].Caption = string.Format(ResWinComponents.cnBaseProject, "\n");

			return objTable;
		}

		private void UC_CurveInfo_Load(object sender, System.EventArgs e) {
			BuildInfoTable();
		}

		/// <summary>
		/// Leaves the grid unbound when there is no data set, no active container or no curves.
		/// </summary>
		private void BuildInfoTable() {
			if (m_objMSDataSet == null) {
				return;
			}

			WCContainer objContainer = m_objMSDataSet.GetWCContainer(m_objMSDataSet.ActiveContainer);
			if (objContainer == null || objContainer.Curves.Count == 0) {
				return;
			}

			DataTable objTable = GenBaseInfoTable();

			foreach (CurveSettings objCurveSettings in objContainer.Curves) {
				DataRow objRow = objTable.NewRow();
				objRow["Color"] = objCurveSettings.LineColor;
				objRow["Name"] = objCurveSettings.Name;

				// A "-" stays in any base column that the link name does not supply.
				objRow["RootProject"] = "-";
				objRow["RootMP"] = "-";
				objRow["RootMS"] = "-";
				if (objCurveSettings.LinkedMS != null && objCurveSettings.LinkedMS.LinkName != string.Empty) {
					// Segment 0 is the project, segment 1 up to its first "?" is the MP, and
					// segment 3 up to its first "?" is the MS; segment 2 is ignored. For example,
					// "P§M?a§X§S?b" gives P, M and S.
					string[] s1 = objCurveSettings.LinkedMS.LinkName.Split(new string[] { "§" }, System.StringSplitOptions.None);
					if (s1.Length >= 1) {
						objRow["RootProject"] = s1[0];
					}
					if (s1.Length >= 2) {
						string[] s2 = s1[1].Split(new string[] { "?" }, System.StringSplitOptions.None);
						if (s2.Length >= 1) {
							objRow["RootMP"] = s2[0];
						}
					}

					if (s1.Length >= 4) {
						string[] s4 = s1[3].Split(new string[] { "?" }, System.StringSplitOptions.None);
						if (s4.Length >= 1) {
							objRow["RootMS"] = s4[0];
						}
					}
				}

				objTable.Rows.Add(objRow);
			}

			if (objTable != null && objTable.Rows.Count > 0) {
				gridView1.Appearance.HeaderPanel.TextOptions.WordWrap = WordWrap.Wrap;
				gridView1.Appearance.HeaderPanel.TextOptions.HAlignment = HorzAlignment.Center;
				gridView1.Appearance.HeaderPanel.TextOptions.VAlignment = VertAlignment.Center;
				// The fixed height gives the wrapped two-line headers room.
				gridView1.ColumnPanelRowHeight = 50;

				gridControl1.DataSource = objTable;
				gridControl1.Invalidate();
			}
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_CurveInfo));
			this.gridControl1 = new DevExpress.XtraGrid.GridControl();
			this.gridView1 = new GridView();
			this.gcColor = new GridColumn();
			this.repCurveColor = new RepositoryItemColorEdit();
			this.gcName = new GridColumn();
			this.gcRootMS = new GridColumn();
			this.gcRootMP = new GridColumn();
			this.gcRootProject = new GridColumn();
			this.gridView2 = new GridView();
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repCurveColor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
			this.SuspendLayout();
			//
			// gridControl1
			//
			resources.ApplyResources(this.gridControl1, "gridControl1");
			this.gridControl1.MainView = this.gridView1;
			this.gridControl1.Name = "gridControl1";
			this.gridControl1.RepositoryItems.AddRange(new RepositoryItem[] {
				this.repCurveColor});
			this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
				this.gridView1,
				this.gridView2});
			//
			// gridView1
			//
			this.gridView1.Columns.AddRange(new GridColumn[] {
				this.gcColor,
				this.gcName,
				this.gcRootMS,
				this.gcRootMP,
				this.gcRootProject});
			this.gridView1.GridControl = this.gridControl1;
			this.gridView1.Name = "gridView1";
			this.gridView1.OptionsBehavior.Editable = false;
			this.gridView1.OptionsCustomization.AllowColumnMoving = false;
			this.gridView1.OptionsCustomization.AllowFilter = false;
			this.gridView1.OptionsCustomization.AllowGroup = false;
			this.gridView1.OptionsCustomization.AllowQuickHideColumns = false;
			this.gridView1.OptionsMenu.EnableColumnMenu = false;
			this.gridView1.OptionsMenu.EnableFooterMenu = false;
			this.gridView1.OptionsMenu.EnableGroupPanelMenu = false;
			this.gridView1.OptionsView.ShowGroupPanel = false;
			//
			// gcColor
			//
			this.gcColor.ColumnEdit = this.repCurveColor;
			this.gcColor.FieldName = "Color";
			this.gcColor.Name = "gcColor";
			this.gcColor.OptionsColumn.AllowEdit = false;
			resources.ApplyResources(this.gcColor, "gcColor");
			//
			// repCurveColor
			//
			resources.ApplyResources(this.repCurveColor, "repCurveColor");
			this.repCurveColor.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repCurveColor.Buttons"))))});
			this.repCurveColor.Name = "repCurveColor";
			//
			// gcName
			//
			this.gcName.FieldName = "Name";
			this.gcName.Name = "gcName";
			resources.ApplyResources(this.gcName, "gcName");
			//
			// gcRootMS
			//
			this.gcRootMS.FieldName = "RootMS";
			this.gcRootMS.Name = "gcRootMS";
			this.gcRootMS.OptionsColumn.AllowEdit = false;
			resources.ApplyResources(this.gcRootMS, "gcRootMS");
			//
			// gcRootMP
			//
			this.gcRootMP.FieldName = "RootMP";
			this.gcRootMP.Name = "gcRootMP";
			this.gcRootMP.OptionsColumn.AllowEdit = false;
			resources.ApplyResources(this.gcRootMP, "gcRootMP");
			//
			// gcRootProject
			//
			this.gcRootProject.FieldName = "RootProject";
			this.gcRootProject.Name = "gcRootProject";
			this.gcRootProject.OptionsColumn.AllowEdit = false;
			resources.ApplyResources(this.gcRootProject, "gcRootProject");
			//
			// gridView2
			//
			this.gridView2.GridControl = this.gridControl1;
			this.gridView2.Name = "gridView2";
			//
			// UC_CurveInfo
			//
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gridControl1);
			this.Name = "UC_CurveInfo";
			this.Load += new System.EventHandler(this.UC_CurveInfo_Load);
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repCurveColor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
