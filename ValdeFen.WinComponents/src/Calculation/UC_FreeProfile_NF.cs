/*
 * Edits a free cross-section profile as a grid of height, width and area tuples, backed by a
 * G_FreeProfile_NF geometry that a Q_FreeProfile_NF calculation is initialized with. User actions
 * (add and change dialogs, remove, CSV import, and the symmetry and type radio groups) first
 * change the geometry. The control then rebuilds m_objTupleCollection from the geometry with
 * GetCollectionTable and rebinds the grid through UpdateTupleView. Symmetry is tracked both in
 * rbgSymmetric (index 0 symmetric, 1 asymmetric) and in m_bIsSymmetric, which selects the export
 * layout and the plot shape. rbgType index 0 enters tuples by widths and index 1 enters them by
 * area.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using static ValdeFen.ApplStructure.ValdeFenAPI;
using ValdeFen.Common;
using ValdeFen.Utilities.StandardCalculations;
using ValdeFen.Utils;
using ValdeFen.WinComponents.Graphic;
using ZedGraph;
using LumenWorks.Framework.IO.Csv;

namespace ValdeFen.WinComponents.Calculation
{
	/// <summary>
	/// Host-facing control: the IClientControl members expose the geometry and calculation it
	/// builds, plus its size.
	/// </summary>
	public class UC_FreeProfile_NF : NF_ClientUC, IClientControl, IHostControl
	{
		#region Member

		/// <summary>
		/// Hides the base field with the typed calculation; the constructor also stores the same
		/// object in m_IStdCalculations, which IClientControl.Calculation returns.
		/// </summary>
		private new Q_FreeProfile_NF m_QMethod;
		private G_FreeProfile_NF m_objGeometry;
		/// <summary>
		/// Table bound to the grid. After each geometry change it is replaced with a fresh table
		/// from the geometry rather than edited in place. The symmetry handler reads its rows to
		/// rebuild the geometry in the other layout.
		/// </summary>
		private DataTable m_objTupleCollection;
		/// <summary>
		/// Passed to GetCollectionTable and checked by export and plotting. Set true by
		/// rbgSymmetric index 0, false by index 1, and by import from the CSV field count.
		/// </summary>
		private bool m_bIsSymmetric;
		/// <summary>
		/// True only while the constructor runs, so selecting the symmetric option during setup
		/// does not ask the user to confirm a symmetry change.
		/// </summary>
		private bool m_bIsStartUp = true;

		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.RadioGroup rbgType;
		private DevExpress.XtraEditors.RadioGroup rbgSymmetric;
		private DevExpress.XtraEditors.SimpleButton btnImportFreeProfileTuple;
		private DevExpress.XtraEditors.SimpleButton btnExportFreeProfileTuple;
		private DevExpress.XtraEditors.SimpleButton btnChangeFreeProfileTuple;
		private DevExpress.XtraEditors.SimpleButton btnRemoveFreeProfileTuple;
		private DevExpress.XtraEditors.SimpleButton btnAddFreeProfileTuple;
		private DevExpress.XtraGrid.GridControl gcFreeProfile;
		private DevExpress.XtraGrid.Views.Grid.GridView gvFreeProfile;
		private DevExpress.XtraGrid.Columns.GridColumn Height;
		private DevExpress.XtraGrid.Columns.GridColumn LeftWidth;
		private DevExpress.XtraGrid.Columns.GridColumn RightWidth;
		private DevExpress.XtraGrid.Columns.GridColumn Area;
		private System.Windows.Forms.PictureBox picProfile;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private DevExpress.XtraEditors.SimpleButton btnPlotGraph;

		#endregion

		#region New oder Override Methoden

		// Constructor
		// Erzeugt ein neues Control für Host objHost
		public UC_FreeProfile_NF( object objHost, bool bIsHC )
		{
			// Von wem wurde dieses Objekt aufgerufen
			this.m_objHost = objHost;

			// Wires the radio group handlers, so the SelectedIndex assignments below can run them
			// before m_objGeometry exists; both handlers check for null geometry before touching
			// it.
			InitializeComponent();

			//Standarddimensionen
			this.rbgSymmetric.SelectedIndex = 0;
			this.rbgType.SelectedIndex = 0;
			this.m_objTupleCollection =
				G_FreeProfile_NF.CreateDefaultAsymTupleCollection();

            // The flag and the geometry's own symmetry are created to match the radio selection
            // made just above.
            if (this.rbgSymmetric.SelectedIndex == 0)
            {
                m_bIsSymmetric = true;
                this.m_objGeometry = new G_FreeProfile_NF(true);
            }
            else
            {
                m_bIsSymmetric = false;

                this.m_objGeometry = new G_FreeProfile_NF(false);
            }

			// The calculation is initialized with this geometry, so later changes to the geometry
			// are what the calculation works on.
			this.m_QMethod = new Q_FreeProfile_NF();
			((IStdCalculations)this.m_QMethod).Initialize( this.m_objGeometry );
			this.m_IStdCalculations = this.m_QMethod;
			// The grid starts from whatever GetCollectionTable returns for a cleared profile.
			this.m_objGeometry.ClearProfile();
            this.m_objTupleCollection = m_objGeometry.GetCollectionTable(this.m_bIsSymmetric);

            this.UpdateTupleView();

			// Symmetric layout: one full width is held in LeftWidth (CreateProfilePlot halves it),
			// so RightWidth is hidden and LeftWidth gets the plain width caption.
			this.gvFreeProfile.Columns["RightWidth"].Visible = false;
			
            this.gvFreeProfile.Columns["LeftWidth"].Caption = ResWinComponents.cnWidth;
			this.gvFreeProfile.Columns["Height"].Caption = ResWinComponents.cnHeight;
			this.gvFreeProfile.Columns["RightWidth"].Caption = ResWinComponents.cnRightWidth;
			this.gvFreeProfile.Columns["Area"].Caption = ResWinComponents.cnArea;

			// From here on, switching to symmetric asks for confirmation.
			m_bIsStartUp = false;

			// With bIsHC set, the user cannot change symmetry, type or tuples; export and plot
			// stay enabled.
			this.rbgSymmetric.Enabled = this.rbgType.Enabled = !bIsHC;
			this.btnAddFreeProfileTuple.Enabled =
				this.btnChangeFreeProfileTuple.Enabled =
				this.btnImportFreeProfileTuple.Enabled =
				this.btnRemoveFreeProfileTuple.Enabled = !bIsHC;

			return;
		}
        void IClientControl.Dispose()
        {
            this.m_Dispose();
            return;
        }

        /// <summary>
        /// Rebuilds the table from the geometry's current state and rebinds the grid, without
        /// asking the user or changing the radio selections.
        /// </summary>
        void IClientControl.RefreshParameters()
        {
            this.m_objTupleCollection = this.m_objGeometry.GetCollectionTable(this.m_bIsSymmetric);
            this.UpdateTupleView();
        }

        #region IClientControl

        ValdeFen.Utilities.StandardCalculations.IStdProfiles IClientControl.Geometry
        {
            get
            {
                return m_objGeometry;
            }
        }

        ValdeFen.Utilities.StandardCalculations.IStdCalculations IClientControl.Calculation
        {
            get
            {
                return m_IStdCalculations;
            }
        }

        #endregion

		/// <summary>
		/// Disposes designer-created components, then the base control.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
			base.Dispose( disposing );
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Designer layout. All grid columns are read-only and adding or deleting rows in the grid
		/// is switched off, so tuples change only through the buttons and dialogs of this control.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_FreeProfile_NF));
			this.rbgType = new DevExpress.XtraEditors.RadioGroup();
			this.rbgSymmetric = new DevExpress.XtraEditors.RadioGroup();
			this.btnImportFreeProfileTuple = new DevExpress.XtraEditors.SimpleButton();
			this.btnExportFreeProfileTuple = new DevExpress.XtraEditors.SimpleButton();
			this.btnChangeFreeProfileTuple = new DevExpress.XtraEditors.SimpleButton();
			this.btnRemoveFreeProfileTuple = new DevExpress.XtraEditors.SimpleButton();
			this.btnAddFreeProfileTuple = new DevExpress.XtraEditors.SimpleButton();
			this.gcFreeProfile = new DevExpress.XtraGrid.GridControl();
			this.gvFreeProfile = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.Height = new DevExpress.XtraGrid.Columns.GridColumn();
			this.LeftWidth = new DevExpress.XtraGrid.Columns.GridColumn();
			this.RightWidth = new DevExpress.XtraGrid.Columns.GridColumn();
			this.Area = new DevExpress.XtraGrid.Columns.GridColumn();
			this.picProfile = new System.Windows.Forms.PictureBox();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.btnPlotGraph = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.rbgType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbgSymmetric.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gcFreeProfile)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvFreeProfile)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picProfile)).BeginInit();
			this.SuspendLayout();
			// 
			// rbgType
			// 
			resources.ApplyResources(this.rbgType, "rbgType");
			this.rbgType.Name = "rbgType";
			this.rbgType.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.rbgType.Properties.Appearance.Options.UseBackColor = true;
			this.rbgType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
				new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rbgType.Properties.Items")),
				new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rbgType.Properties.Items1"))});
			this.rbgType.SelectedIndexChanged += new System.EventHandler(this.rbgType_SelectedIndexChanged);
			// 
			// rbgSymmetric
			// 
			resources.ApplyResources(this.rbgSymmetric, "rbgSymmetric");
			this.rbgSymmetric.Name = "rbgSymmetric";
			this.rbgSymmetric.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.rbgSymmetric.Properties.Appearance.Options.UseBackColor = true;
			this.rbgSymmetric.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
				new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rbgSymmetric.Properties.Items")),
				new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("rbgSymmetric.Properties.Items1"))});
			this.rbgSymmetric.SelectedIndexChanged += new System.EventHandler(this.rbgSymmetric_SelectedIndexChanged);
			// 
			// btnImportFreeProfileTuple
			// 
			resources.ApplyResources(this.btnImportFreeProfileTuple, "btnImportFreeProfileTuple");
			this.btnImportFreeProfileTuple.Name = "btnImportFreeProfileTuple";
			this.btnImportFreeProfileTuple.Click += new System.EventHandler(this.btnImportFreeProfileTuple_Click);
			// 
			// btnExportFreeProfileTuple
			// 
			resources.ApplyResources(this.btnExportFreeProfileTuple, "btnExportFreeProfileTuple");
			this.btnExportFreeProfileTuple.Name = "btnExportFreeProfileTuple";
			this.btnExportFreeProfileTuple.Click += new System.EventHandler(this.btnExportFreeProfileTuple_Click);
			// 
			// btnChangeFreeProfileTuple
			// 
			resources.ApplyResources(this.btnChangeFreeProfileTuple, "btnChangeFreeProfileTuple");
			this.btnChangeFreeProfileTuple.Name = "btnChangeFreeProfileTuple";
			this.btnChangeFreeProfileTuple.Click += new System.EventHandler(this.btnChangeFreeProfileTuple_Click);
			// 
			// btnRemoveFreeProfileTuple
			// 
			resources.ApplyResources(this.btnRemoveFreeProfileTuple, "btnRemoveFreeProfileTuple");
			this.btnRemoveFreeProfileTuple.Name = "btnRemoveFreeProfileTuple";
			this.btnRemoveFreeProfileTuple.Click += new System.EventHandler(this.btnRemoveFreeProfileTuple_Click);
			// 
			// btnAddFreeProfileTuple
			// 
			resources.ApplyResources(this.btnAddFreeProfileTuple, "btnAddFreeProfileTuple");
			this.btnAddFreeProfileTuple.Name = "btnAddFreeProfileTuple";
			this.btnAddFreeProfileTuple.Click += new System.EventHandler(this.btnAddFreeProfileTuple_Click);
			// 
			// gcFreeProfile
			// 
			resources.ApplyResources(this.gcFreeProfile, "gcFreeProfile");
			this.gcFreeProfile.MainView = this.gvFreeProfile;
			this.gcFreeProfile.Name = "gcFreeProfile";
			this.gcFreeProfile.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
				this.gvFreeProfile});
			// 
			// gvFreeProfile
			// 
			this.gvFreeProfile.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
				this.Height,
				this.LeftWidth,
				this.RightWidth,
				this.Area});
			this.gvFreeProfile.GridControl = this.gcFreeProfile;
			this.gvFreeProfile.Name = "gvFreeProfile";
			this.gvFreeProfile.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
			this.gvFreeProfile.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
			this.gvFreeProfile.OptionsCustomization.AllowColumnMoving = false;
			this.gvFreeProfile.OptionsCustomization.AllowFilter = false;
			this.gvFreeProfile.OptionsCustomization.AllowGroup = false;
			this.gvFreeProfile.OptionsCustomization.AllowQuickHideColumns = false;
			this.gvFreeProfile.OptionsCustomization.AllowRowSizing = true;
			this.gvFreeProfile.OptionsDetail.ShowDetailTabs = false;
			this.gvFreeProfile.OptionsFilter.AllowFilterEditor = false;
			this.gvFreeProfile.OptionsMenu.EnableColumnMenu = false;
			this.gvFreeProfile.OptionsMenu.EnableFooterMenu = false;
			this.gvFreeProfile.OptionsMenu.EnableGroupPanelMenu = false;
			this.gvFreeProfile.OptionsView.ShowGroupPanel = false;
			// 
			// Height
			// 
			resources.ApplyResources(this.Height, "Height");
			this.Height.FieldName = "Height";
			this.Height.Name = "Height";
			this.Height.OptionsColumn.AllowEdit = false;
			// 
			// LeftWidth
			// 
			resources.ApplyResources(this.LeftWidth, "LeftWidth");
			this.LeftWidth.FieldName = "LeftWidth";
			this.LeftWidth.Name = "LeftWidth";
			this.LeftWidth.OptionsColumn.AllowEdit = false;
			// 
			// RightWidth
			// 
			resources.ApplyResources(this.RightWidth, "RightWidth");
			this.RightWidth.FieldName = "RightWidth";
			this.RightWidth.Name = "RightWidth";
			this.RightWidth.OptionsColumn.AllowEdit = false;
			// 
			// Area
			// 
			resources.ApplyResources(this.Area, "Area");
			this.Area.FieldName = "Area";
			this.Area.Name = "Area";
			this.Area.OptionsColumn.AllowEdit = false;
			// 
			// picProfile
			// 
			resources.ApplyResources(this.picProfile, "picProfile");
			this.picProfile.Name = "picProfile";
			this.picProfile.TabStop = false;
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// btnPlotGraph
			// 
			resources.ApplyResources(this.btnPlotGraph, "btnPlotGraph");
			this.btnPlotGraph.Name = "btnPlotGraph";
			this.btnPlotGraph.Click += new System.EventHandler(this.btnPlotGraph_Click);
			// 
			// UC_FreeProfile_NF
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnPlotGraph);
			this.Controls.Add(this.picProfile);
			this.Controls.Add(this.btnImportFreeProfileTuple);
			this.Controls.Add(this.btnExportFreeProfileTuple);
			this.Controls.Add(this.btnChangeFreeProfileTuple);
			this.Controls.Add(this.btnRemoveFreeProfileTuple);
			this.Controls.Add(this.btnAddFreeProfileTuple);
			this.Controls.Add(this.gcFreeProfile);
			this.Controls.Add(this.rbgType);
			this.Controls.Add(this.rbgSymmetric);
			this.Name = "UC_FreeProfile_NF";
			((System.ComponentModel.ISupportInitialize)(this.rbgType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbgSymmetric.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gcFreeProfile)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvFreeProfile)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picProfile)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		#region Objektmethoden

		private void m_Dispose()
		{
			return;
		}

		/// <summary>
		/// Opens a modal dialog hosting a FreeProfileTuple with empty (NaN) values and this control
		/// as its host. Mode 2 is used for area entry (rbgType 1), 0 for symmetric width entry and
		/// 1 for asymmetric width entry.
		/// </summary>
		private void btnAddFreeProfileTuple_Click(object sender, System.EventArgs e)
		{
			XtraForm frmProfileTuple = new XtraForm();
			frmProfileTuple.Text = ResWinComponents.dpNewFreeProfileTuple;

			FreeProfileTuple objAddTuple = null;

			if (this.rbgType.SelectedIndex == 1)
			{
				objAddTuple = new FreeProfileTuple(
					this,
					Config.Geometries.FreeProfile, 
					(short) 2, 
					double.NaN,
					double.NaN,
					double.NaN,
					double.NaN);
			}
			else if ((this.rbgType.SelectedIndex == 0) && (this.rbgSymmetric.SelectedIndex == 0))
			{
				objAddTuple = new FreeProfileTuple(
					this,
					Config.Geometries.FreeProfile, 
					(short) 0, 
					double.NaN,
					double.NaN,
					double.NaN,
					double.NaN);
			}
			else if ((this.rbgType.SelectedIndex == 0) && (this.rbgSymmetric.SelectedIndex == 1))
			{
				objAddTuple = new FreeProfileTuple(
					this,
					Config.Geometries.FreeProfile, 
					(short) 1, 
					double.NaN,
					double.NaN,
					double.NaN,
					double.NaN);
			}

			frmProfileTuple.Icon = BaseMenu.BaseComp.Menu.GetApplicationIcon();

			// The dialog's client area is sized to the tuple control's size.
			frmProfileTuple.ClientSize = new Size(objAddTuple.Size.Width, objAddTuple.Size.Height);
			frmProfileTuple.Controls.Add( objAddTuple );
			frmProfileTuple.StartPosition = FormStartPosition.CenterScreen;
			// ShowDialog blocks until the dialog closes; a form shown modally is not disposed on
			// close, hence the explicit Dispose.
			frmProfileTuple.ShowDialog();
			frmProfileTuple.Dispose();
		}

		/// <summary>
		/// Same dialog and mode choice as adding, but prefilled from the focused row. The casts
		/// require each of the four columns to hold a double, not DBNull.
		/// </summary>
		private void btnChangeFreeProfileTuple_Click(object sender, System.EventArgs e)
		{
			XtraForm frmProfileTuple;
			FreeProfileTuple objChangeTuple = null;

			double fHeight; 
			double fLeftB;
			double fRightB;
			double fArea;

			// A negative handle means no data row is focused, so nothing happens.
			if(this.gvFreeProfile.FocusedRowHandle >= 0)
			{
				fHeight = (double)this.gvFreeProfile.GetDataRow(this.gvFreeProfile.FocusedRowHandle)["Height"];
				fLeftB = (double)this.gvFreeProfile.GetDataRow(this.gvFreeProfile.FocusedRowHandle)["LeftWidth"];
				fRightB = (double)this.gvFreeProfile.GetDataRow(this.gvFreeProfile.FocusedRowHandle)["RightWidth"];
				fArea = (double)this.gvFreeProfile.GetDataRow(this.gvFreeProfile.FocusedRowHandle)["Area"];


				frmProfileTuple = new XtraForm();
				frmProfileTuple.Text = ResWinComponents.dpNewFreeProfileTuple;

				if (this.rbgType.SelectedIndex == 1)
				{
					objChangeTuple = new FreeProfileTuple(
						this,
						Config.Geometries.FreeProfile, 
						(short) 2, 
						fHeight,
						fLeftB,
						fRightB,
						fArea);
				}
				else if ((this.rbgType.SelectedIndex == 0) && (this.rbgSymmetric.SelectedIndex == 0))
				{
					objChangeTuple = new FreeProfileTuple(
						this,
						Config.Geometries.FreeProfile, 
						(short) 0, 
						fHeight,
						fLeftB,
						fRightB,
						fArea);
				}
				else if ((this.rbgType.SelectedIndex == 0) && (this.rbgSymmetric.SelectedIndex == 1))
				{
					objChangeTuple = new FreeProfileTuple(
						this,
						Config.Geometries.FreeProfile, 
						(short) 1, 
						fHeight,
						fLeftB,
						fRightB,
						fArea);
				}

				frmProfileTuple.Icon = BaseMenu.BaseComp.Menu.GetApplicationIcon();

				frmProfileTuple.ClientSize = new Size(objChangeTuple.Size.Width, objChangeTuple.Size.Height);
				frmProfileTuple.Controls.Add( objChangeTuple );
				frmProfileTuple.StartPosition = FormStartPosition.CenterScreen;
				frmProfileTuple.ShowDialog();
				frmProfileTuple.Dispose();
			}
		}

		/// <summary>
		/// Removes the tuple whose height matches the focused row, then rebuilds and rebinds the
		/// table.
		/// </summary>
		private void btnRemoveFreeProfileTuple_Click(object sender, System.EventArgs e)
		{
			double fHeight;

			if(this.gvFreeProfile.FocusedRowHandle >= 0)
			{
				fHeight = (double)this.gvFreeProfile.GetDataRow(this.gvFreeProfile.FocusedRowHandle)["Height"];
				// A row with height 0 or below is never removed here.
				if(fHeight <= 0)
				{
					return;
				}

				this.m_objGeometry.RemoveHeight(fHeight);
				this.m_objTupleCollection = m_objGeometry.GetCollectionTable(m_bIsSymmetric);
				this.UpdateTupleView();
			}
		}
	
		/// <summary>
		/// Imports a semicolon-separated CSV with a header row. Three fields mean symmetric rows
		/// (height, width, area); four mean asymmetric rows (height, left width, right width,
		/// area). Any other count raises an ErrorException that is reported through
		/// GlobalAPI.Notify_Message.
		/// </summary>
		private void btnImportFreeProfileTuple_Click(object sender, System.EventArgs e)
		{
			// Import eines Entwässerungsprofils
			string sFileName = string.Empty;
			bool bIsSym = false;

			try
			{
				DirectoryInfo oDirectory = new DirectoryInfo(GlobalAPI.AppSetting.AppDataPath);
				
				openFileDialog1.InitialDirectory = oDirectory.FullName;
				openFileDialog1.FileName         = string.Empty;
				openFileDialog1.Filter           = Config.ProfileFilter;
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
					sFileName = openFileDialog1.FileName;
                }
				// Reset returns the dialog's filter, folder and file name to defaults; the chosen
				// path was already copied into sFileName.
				openFileDialog1.Reset();

				// An empty name means the dialog was cancelled, and nothing is changed.
				if (sFileName != string.Empty)
				{
					using(CsvReader csvReader = new CsvReader(new StreamReader(sFileName), true, ';'))
					{
						int iFields = csvReader.FieldCount;
                        if ((iFields != 4) && (iFields != 3))
						{
                            SysMessage objSysMessage = new SysMessage(
                                MsgLevel.Error,
                                MsgCategory.RibTFlow,
                                MsgAccess.TrappSeal,
                                ResMessages.erWrongCSVFormat);
                            throw new ErrorException(objSysMessage);
						}

						if (iFields == 3)
						{
							bIsSym = true;
						}

						if(bIsSym)
						{
							// Changing the index runs rbgSymmetric_SelectedIndexChanged, which may
							// prompt and rebuild the geometry from the old table. The ClearProfile
							// below then discards that result before the file rows are added.
							rbgSymmetric.SelectedIndex = 0;
						}
						else
						{
							rbgSymmetric.SelectedIndex = 1;
						}

						m_objGeometry.ClearProfile();

						// If a value fails to convert partway through, the exception reaches the
						// general catch. The geometry then keeps the rows added so far while the
						// grid still shows the old table.
						while(csvReader.ReadNextRecord())
						{
							List<double> theList = new List<double>();
							for (int i = 0; i < iFields; i++) 
							{
								theList.Add(Config.ToDouble(csvReader[i]));
							}
							if(bIsSym)
							{
								// Symmetric rows pass 0 as the right width and the file's third
								// column as the area.
								m_objGeometry.AddTuple2Profile(
									theList[0],
									theList[1],
									0,
									theList[2]);
							}
							else
							{
								m_objGeometry.AddTuple2Profile(
									theList[0],
									theList[1],
									theList[2],
									theList[3]);
							}
						}
					}

					// Flag and grid are updated only after every record was read.
					m_bIsSymmetric = bIsSym;
					m_objTupleCollection = m_objGeometry.GetCollectionTable(m_bIsSymmetric);
					this.UpdateTupleView();
				}

			}
            catch (ErrorException exc)
            {
                GlobalAPI.Notify_Message(this, exc.SysMessage);
            }
            catch (Exception exc)
            {
                GlobalAPI.Notify_Message(this, new SysMessage(MsgLevel.Error, MsgCategory.RibTFlow, MsgAccess.TrappSeal, exc.Message, exc));
                return;
            }
		}
	
		/// <summary>
		/// The export layout follows m_bIsSymmetric: Height, Width and Area for symmetric profiles,
		/// or Height, LeftWidth, RightWidth and Area for asymmetric ones.
		/// </summary>
		private void btnExportFreeProfileTuple_Click(object sender, System.EventArgs e)
		{
			string sInitFileName = ResWinComponents.txFreeProfileBuildingFileName;

			if (m_bIsSymmetric)
			{
				ClientControlBase.vExportToCsv(this, this.GetSymmetricExportTable(), sInitFileName);
			}
			else 
			{
				ClientControlBase.vExportToCsv(this, this.GetAsymmetricExportTable(), sInitFileName);
			}
			return;
		}

		/// <summary>
		/// Index 0 (symmetric): after startup the user confirms. On Yes, the geometry is refilled
		/// from the current rows. On No, the radio is set back to asymmetric. Index 1 (asymmetric)
		/// is applied only in width mode, where each width is split evenly between the left and
		/// right sides.
		/// </summary>
		private void rbgSymmetric_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			rbgType.Enabled = true;

			if (this.rbgSymmetric.SelectedIndex == 0)
			{
				m_bIsSymmetric = true;
				
				//beim ersten Mal nichts von einer Änderung melden!
				if(!m_bIsStartUp)
				{
					DialogResult dr = MessageBox.Show(ResWinComponents.msgChangeSymmetry,
						ResWinComponents.dpChangeSymmetry,
						MessageBoxButtons.YesNo,
						MessageBoxIcon.Question);

					if(dr == DialogResult.Yes)
					{
						picProfile.Image = ResUtils.PelraTo_FreeProfilSym;

						if(this.m_objGeometry != null)
						{
							this.m_objGeometry.ClearProfile();
							// Each current row's height and both widths are added again to the
							// cleared geometry.
							foreach(DataRow row in this.m_objTupleCollection.Rows)
							{
								this.m_objGeometry.AddWidth2Profile(
									(double)row["Height"],
									(double)row["LeftWidth"],
									(double)row["RightWidth"]);
							}
							this.m_objTupleCollection = m_objGeometry.GetCollectionTable(m_bIsSymmetric);
							this.UpdateTupleView();
						}
					}
					else if(dr == DialogResult.No)
					{
						// The handler is detached while the index is reset, so the reset does not
						// re-enter this method and prompt again.
						this.rbgSymmetric.SelectedIndexChanged -= new System.EventHandler(this.rbgSymmetric_SelectedIndexChanged);
						rbgSymmetric.SelectedIndex = 1;
						this.rbgSymmetric.SelectedIndexChanged += new System.EventHandler(this.rbgSymmetric_SelectedIndexChanged);
						m_bIsSymmetric = false;
						// Back in asymmetric width mode, where rbgType stays disabled, matching
						// the branch below.
						rbgType.Enabled = false;
						return;
					}
				}
				picProfile.Image = ResUtils.PelraTo_FreeProfilSym;

				if(this.m_objGeometry != null)
				{
					// Reached on Yes and at startup: the geometry is marked symmetric and the grid
					// switches to a single width column.
					this.m_objGeometry.IsSymmetric = true;
					this.gvFreeProfile.Columns["RightWidth"].Visible = false;
					this.gvFreeProfile.Columns["LeftWidth"].Caption = ResWinComponents.cnWidth;
				}
			}
			else
			{
				m_bIsSymmetric = false;

				if(rbgType.SelectedIndex == 0)
				{
					// Asymmetric profiles are allowed only in width mode, so the type choice is
					// locked while asymmetric.
					rbgType.Enabled = false;

					picProfile.Image = ResUtils.PelraTo_FreeProfilASym;

					if(this.m_objGeometry != null)
					{
						this.m_objGeometry.IsSymmetric = false;
						this.gvFreeProfile.Columns["RightWidth"].Visible = true;
						this.gvFreeProfile.Columns["LeftWidth"].Caption = ResWinComponents.cnLeftWidth;
					}

					this.m_objGeometry.ClearProfile();
					// The symmetric full width is split into equal halves. For example, height 1
					// with width 4 becomes left 2 and right 2.
					foreach(DataRow row in this.m_objTupleCollection.Rows)
					{
						this.m_objGeometry.AddWidth2Profile(
							(double)row["Height"],
							(double)row["LeftWidth"]/2,
							(double)row["LeftWidth"]/2);
					}
					this.m_objTupleCollection = m_objGeometry.GetCollectionTable(m_bIsSymmetric);
					this.UpdateTupleView();
				}
				else
				{
					// In area mode this only switches the type back to widths, which runs
					// rbgType_SelectedIndexChanged and clears the profile; no width split is done
					// in this call.
					rbgType.SelectedIndex = 0;
				}
			}
		}

		/// <summary>
		/// Changing the entry type clears the whole profile without converting tuples, then sets
		/// column visibility for the new mode and rebinds.
		/// </summary>
		private void rbgType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(this.m_objGeometry != null)
			{
				this.m_objGeometry.ClearProfile();

				if (this.rbgType.SelectedIndex == 0)
				{
					if (this.rbgSymmetric.SelectedIndex == 0)
					{
						this.gvFreeProfile.Columns["RightWidth"].Visible = false;
						this.gvFreeProfile.Columns["LeftWidth"].Caption = ResWinComponents.cnWidth;
					}
					else
					{
						this.gvFreeProfile.Columns["RightWidth"].Visible = true;
						this.gvFreeProfile.Columns["LeftWidth"].Caption = ResWinComponents.cnLeftWidth;
					}
					this.gvFreeProfile.Columns["LeftWidth"].Visible = true;
				}
				else if (this.rbgType.SelectedIndex == 1)
				{
					// Area mode shows only Height and Area.
					this.gvFreeProfile.Columns["LeftWidth"].Visible = false;
					this.gvFreeProfile.Columns["RightWidth"].Visible = false;
				}
				
				this.m_objTupleCollection = m_objGeometry.GetCollectionTable(m_bIsSymmetric);

				this.UpdateTupleView();
			}
		}

		/// <summary>
		/// Shows a modal, fixed-size window with two tabs: the profile outline and area plotted
		/// against height. The window's client size is taken from the tab control's initial size.
		/// </summary>
		private void btnPlotGraph_Click(object sender, System.EventArgs e)
		{
			string sFormText;

			XtraForm frmPlot = new XtraForm();
			frmPlot.Text = ResWinComponents.dpXYPlot;

			frmPlot.FormBorderStyle = FormBorderStyle.FixedDialog;
			frmPlot.MaximizeBox = false;
			frmPlot.MinimizeBox = false;

			UC_MultiTabGraphs uc_TabGraphs = new ValdeFen.WinComponents.Graphic.UC_MultiTabGraphs();
			DevExpress.XtraTab.XtraTabPage oProfilePlot = new DevExpress.XtraTab.XtraTabPage();
			oProfilePlot.Text = ResWinComponents.laProfilLabel;

			DevExpress.XtraTab.XtraTabPage oAreaPlot = new DevExpress.XtraTab.XtraTabPage();
			oAreaPlot.Text = ResWinComponents.laAreaLabel;

			frmPlot.ClientSize = new Size(uc_TabGraphs.Size.Width, uc_TabGraphs.Size.Height);
			frmPlot.Icon = BaseMenu.BaseComp.Menu.GetApplicationIcon();
			oProfilePlot.Controls.Add( CreateProfilePlot(this.m_objTupleCollection, this.m_bIsSymmetric));
			oAreaPlot.Controls.Add( this.CreateAreaPlot());
			
			uc_TabGraphs.AddTabPage(oProfilePlot);
			uc_TabGraphs.AddTabPage(oAreaPlot);
			
			frmPlot.Controls.Add( uc_TabGraphs );
			frmPlot.StartPosition = FormStartPosition.CenterScreen;
			sFormText = ResWinComponents.laFreeProfileVisualization;
			frmPlot.Text = sFormText;

			frmPlot.ShowDialog();
			frmPlot.Dispose();
		}

		/// <summary>
		/// Builds a closed outline from the tuples. The first pass walks the rows in order and puts
		/// the left edge at negative x; the second walks them in reverse and puts the right edge at
		/// positive x. For symmetric rows with heights 0 and 1 and widths 2 and 4, the points are
		/// (-1,0), (-2,1), (2,1), (1,0).
		/// </summary>
		public static XYPlot CreateProfilePlot(DataTable objTupleCollection, bool bIsSymmetric)
		{
			// Neue Datentabelle
			DataTable oPlotDataSource = new DataTable();
			oPlotDataSource.Columns.Add(ResWinComponents.cnWidth, typeof(double));
			oPlotDataSource.Columns.Add(ResWinComponents.cnHeight, typeof(double));

			int iCount;
			DataRow oTableRow;

			for (iCount = 0; iCount < objTupleCollection.Rows.Count; iCount++)
			{
				oTableRow = oPlotDataSource.NewRow();
				oTableRow[ResWinComponents.cnHeight] = objTupleCollection.Rows[iCount]["Height"];
				if(bIsSymmetric)
				{
					// In symmetric layout LeftWidth holds the full width, so each side gets half
					// of it.
					oTableRow[ResWinComponents.cnWidth]   = -(double)objTupleCollection.Rows[iCount]["LeftWidth"]/2;
				}
				else
				{
					oTableRow[ResWinComponents.cnWidth]   = -(double)objTupleCollection.Rows[iCount]["LeftWidth"];
				}
				oPlotDataSource.Rows.Add(oTableRow);
			}

			for (iCount = objTupleCollection.Rows.Count-1; iCount >= 0; iCount--)
			{
				oTableRow = oPlotDataSource.NewRow();
				oTableRow = oPlotDataSource.NewRow();
				if(bIsSymmetric)
				{
					oTableRow[ResWinComponents.cnHeight] = objTupleCollection.Rows[iCount]["Height"];
					oTableRow[ResWinComponents.cnWidth]   = (double)objTupleCollection.Rows[iCount]["LeftWidth"]/2;
				}
				else
				{
					oTableRow[ResWinComponents.cnHeight] = objTupleCollection.Rows[iCount]["Height"];
					// In asymmetric layout the right edge is the RightWidth value taken as is, and
					// the left edge is the negated LeftWidth.
					oTableRow[ResWinComponents.cnWidth]   = objTupleCollection.Rows[iCount]["RightWidth"];
				}
				oPlotDataSource.Rows.Add(oTableRow);
			}


            ValdeFen.WinComponents.Graphic.XYPlot bldProfilePlot = new ValdeFen.WinComponents.Graphic.XYPlot(null, oPlotDataSource);
            CommonGraphSettings(bldProfilePlot.XYGraph);
			bldProfilePlot.Dock = DockStyle.Fill;
			return bldProfilePlot;
		}

		/// <summary>
		/// One point per tuple, area against height, in the table's row order.
		/// </summary>
		private XYPlot CreateAreaPlot()
		{
			// Neue Datentabelle erstellen

			DataTable oPlotDataSource = new DataTable();
			oPlotDataSource.Columns.Add(ResWinComponents.cnArea, typeof(double));
			oPlotDataSource.Columns.Add(ResWinComponents.cnHeight, typeof(double));


			foreach(DataRow row in m_objTupleCollection.Rows)
			{
				DataRow oTableRow1;

				oTableRow1 = oPlotDataSource.NewRow();
				oTableRow1[ResWinComponents.cnArea] = row["Area"];
				oTableRow1[ResWinComponents.cnHeight] = row["Height"];

				oPlotDataSource.Rows.Add(oTableRow1);
			}

			XYPlot bldProfilePlot = new XYPlot(null, oPlotDataSource);
            CommonGraphSettings(bldProfilePlot.XYGraph);
			bldProfilePlot.Dock = DockStyle.Fill;
			return bldProfilePlot; 
		}

		/// <summary>
		/// Styles axis titles and scales with the configured font family at the configured size
		/// plus 2. Axis titles take the first curve's color, and the legend and scroll bars are
		/// hidden.
		/// </summary>
		public static void CommonGraphSettings(ZedGraph.ZedGraphControl objGraphControl)
		{
			try
			{
				// If the graph has no curve this throws, and the empty catch then skips all
				// styling. An exception on any later line likewise leaves the settings made before
				// it in place.
				Color fLineColor = objGraphControl.GraphPane.CurveList[0].Color;
				
				objGraphControl.GraphPane.YAxis.Title.IsVisible = true;
				objGraphControl.GraphPane.XAxis.Title.IsVisible = true;
				objGraphControl.IsShowHScrollBar = false;
				objGraphControl.IsShowVScrollBar = false;
				objGraphControl.GraphPane.Legend.IsVisible = false;


				objGraphControl.GraphPane.YAxis.Title.FontSpec.Family =
                    Config.GraphFontFamily;
				objGraphControl.GraphPane.XAxis.Title.FontSpec.Family =
                    Config.GraphFontFamily;
				
				
				objGraphControl.GraphPane.YAxis.Title.FontSpec.Size =
                    Config.GraphFontSize + 2;
				objGraphControl.GraphPane.XAxis.Title.FontSpec.Size =
                    Config.GraphFontSize + 2;

				objGraphControl.GraphPane.YAxis.Scale.FontSpec.Family =
                    Config.GraphFontFamily;
				objGraphControl.GraphPane.XAxis.Scale.FontSpec.Family =
                    Config.GraphFontFamily;
				objGraphControl.GraphPane.YAxis.Scale.FontSpec.Size =
                    Config.GraphFontSize + 2;
				objGraphControl.GraphPane.XAxis.Scale.FontSpec.Size =
                    Config.GraphFontSize + 2;

				objGraphControl.GraphPane.YAxis.Scale.FontSpec.FontColor = Color.Black;
				objGraphControl.GraphPane.XAxis.Scale.FontSpec.FontColor = Color.Black;

				objGraphControl.GraphPane.YAxis.Title.FontSpec.FontColor = fLineColor;
				objGraphControl.GraphPane.XAxis.Title.FontSpec.FontColor = fLineColor;
			}
			catch
			{}
		}

		/// <summary>
		/// Adds one tuple according to the entry type: width mode uses the height and both widths
		/// and ignores the area; area mode uses only the height and area. The table is then rebuilt
		/// from the geometry.
		/// </summary>
		public void AddDataTuple(double fHeight, double fLeftB, double fRightB, double fArea)
		{
			if( this.rbgType.SelectedIndex == 0 )
			{
				this.m_objGeometry.AddWidth2Profile( fHeight, fLeftB, fRightB );
			}
			else 
			{
				this.m_objGeometry.AddArea2Profile( fHeight, fArea );
			}

			this.m_objTupleCollection = m_objGeometry.GetCollectionTable(m_bIsSymmetric);
			this.UpdateTupleView();
		}

		private void UpdateTupleView()
		{
			// Rebinding to the new table object is what refreshes the grid, since each change
			// replaces the table instead of editing it.
			this.gcFreeProfile.DataSource = this.m_objTupleCollection;
			this.gcFreeProfile.Invalidate();
		}

		/// <summary>
		/// Copies the grid's current rows into a symmetric export table, moving LeftWidth into the
		/// Width column. If the grid is not bound to a DataTable, only the empty table is returned.
		/// </summary>
		private DataTable GetSymmetricExportTable()
		{
			DataTable oExportTable = G_FreeProfile_NF.CreateDefaultSymTupleCollection();
			oExportTable.Columns["Height"].Caption = string.Format("{0}", ResWinComponents.cnHeight);
			oExportTable.Columns["Width"].Caption = string.Format("{0}", ResWinComponents.cnWidth);
			oExportTable.Columns["Area"].Caption = string.Format("{0}", ResWinComponents.cnArea);

			DataTable objSymTupleCol = gcFreeProfile.DataSource as DataTable;
			if (objSymTupleCol != null)
			{
				DataRow oRow = null;
				foreach (DataRow row in objSymTupleCol.Rows)
				{
					oRow = oExportTable.NewRow();
					oRow["Height"] = row["Height"];
					oRow["Width"] = row["LeftWidth"];
					oRow["Area"] = row["Area"];
					oExportTable.Rows.Add(oRow);
				}
			}
			return oExportTable;
		}

		/// <summary>
		/// Copies the grid's current rows column by column into an asymmetric export table; with no
		/// DataTable bound, the result has no rows.
		/// </summary>
		private DataTable GetAsymmetricExportTable()
		{
			DataTable oExportTable = G_FreeProfile_NF.CreateDefaultAsymTupleCollection();
			oExportTable.Columns["Height"].Caption = string.Format("{0}", ResWinComponents.cnHeight);
			oExportTable.Columns["LeftWidth"].Caption = string.Format("{0}", ResWinComponents.cnLeftWidth);
			oExportTable.Columns["RightWidth"].Caption = string.Format("{0}", ResWinComponents.cnRightWidth);
			oExportTable.Columns["Area"].Caption = string.Format("{0}", ResWinComponents.cnArea);

			DataTable objAsymTupleCol = gcFreeProfile.DataSource as DataTable;
			if (objAsymTupleCol != null)
			{
				DataRow oRow = null;
				foreach (DataRow row in objAsymTupleCol.Rows)
				{
					oRow = oExportTable.NewRow();
					oRow["Height"] = row["Height"];
					oRow["LeftWidth"] = row["LeftWidth"];
					oRow["RightWidth"] = row["RightWidth"];
					oRow["Area"] = row["Area"];
					oExportTable.Rows.Add(oRow);
				}
			}
			return oExportTable;
		}

		#endregion

        #region IClientControl-Members

        int IClientControl.Width
        {
            get
            {
                return base.Width;
            }
        }

        /// <summary>
        /// Within this class Height names the grid column field, so base.Height is needed to reach
        /// the control's own height.
        /// </summary>
        int IClientControl.Height
        {
            get
            {
                return base.Height;
            }
        }
        #endregion

    }
}
