/*
 * A user control that previews a delimited text file and lets the user map its columns onto
 * measurement series before importing them. On Load it parses the file header, trying semicolons
 * first and commas second, then binds the preview and configuration tables of an ImportData object
 * to the two grids. The constructor fills the combo editors with logger series names, data type
 * names and unit labels. Start Import counts the selected configuration rows to size the progress
 * bar and hands the settings to ImportData. Global API events then advance the bar and, when the
 * import finishes, close the host if it is an XtraForm.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using ValdeFen.ApplStructure;
using ValdeFen.Common;
using static ValdeFen.Common.Config;
using ValdeFen.Utilities;
using ValdeFen.WinComponents.BaseMenu;
using ImportFileType = ValdeFen.Common.Config.ImportFileType;

namespace ValdeFen.WinComponents.ASCI_Import_Export
{
	public partial class ASCI_Dialog : XtraUserControl
	{
		#region Private Member

		/// <summary>
		/// The host may be any object; only when it is an XtraForm does the control hook its
		/// FormClosing event and close it.
		/// </summary>
		private object m_HostPanel = null;
		/// <summary>
		/// Starts true so m_Dispose does nothing until the constructor reaches its last line and
		/// the global event subscriptions are in place.
		/// </summary>
		private bool m_isDisposed = true;
		/// <summary>
		/// Created lazily on the first header parse, so it is null until the Load event has run.
		/// </summary>
		private ImportData m_objDataImport = null;
		private ImportSettings m_objImportSettings = null;
		private ImportFileType m_nImportFileType = ImportFileType.ASCIImport;

		private bool m_bForceUpdate = true;
		/// <summary>
		/// Set when the parser or the assistant button asks for the import assistant; callers read
		/// it through StartImportAssistant after the host has closed.
		/// </summary>
		private bool m_bStartImportAssistant = false;
		private string m_szSourceFile;

		#endregion

		#region Constructor

		public ASCI_Dialog(object host, string szSourceFile, ImportFileType nFileType)
		{
			this.m_HostPanel = host;
			this.m_szSourceFile = szSourceFile;
			this.m_nImportFileType = nFileType;

			XtraForm frmHost = host as XtraForm;
			if (frmHost != null)
			{
				// Disposes the settings and import data however the host form gets closed.
				frmHost.FormClosing += new FormClosingEventHandler(parent_FormClosing);
			}

			this.m_objImportSettings = new ImportSettings();
			this.m_objImportSettings.SourceFile = szSourceFile;
			// Date is read from column 0 and time from column 1; StartImport_Click sets the same
			// values again just before importing.
			this.m_objImportSettings.DateColumn = 0;
			this.m_objImportSettings.TimeColumn = 1;

			this.InitializeComponent();
			this.btnFinish.Visible = false;
			this.pbLoadStatus.Visible = false;

			// These events are global: vUpdateProgressBar ignores events from other senders, while
			// vImportFinished reacts to every one.
			ValdeFenAPI.GlobalAPI.Event_ImportProgress += this.vUpdateProgressBar;
			ValdeFenAPI.GlobalAPI.Event_ImportFinished += this.vImportFinished;
			ValdeFenAPI.GlobalAPI.Event_UICultureChanged += new Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);

			// The first entry lets a column go to a new series; the others offer only existing
			// series of Logger type as targets.
			this.repositoryItemComboBox1.Items.Add(ResPropLabels.laNewSeries);
			foreach (ValdeFen.ApplStructure.MeasurementSeries objMS in ValdeFenAPI.GlobalAPI.selectedProject.SelectedMP.MS_List)
			{
				if (objMS.Type == MeasurmentSeriesContainer.Logger)
				{
					this.repositoryItemComboBox1.Items.Add(objMS.Name);
				}
			}

			foreach (string szDataType in System.Enum.GetNames(typeof(MSDataType)))
			{
				this.repositoryItemComboBox2.Items.Add(szDataType);
			}

			this.repUnitTags.Items.Clear();
			foreach (NUnit objUnit in ValdeFenAPI.GlobalAPI.AppSetting.ValdeFenUnits.Units)
			{
				this.repUnitTags.Items.Add(objUnit.DisplayUnit);
			}

			this.m_objImportSettings.NoData = "#-1";

			// From here on m_Dispose will unsubscribe the three global handlers.
			this.m_isDisposed = false;
		}

		#endregion

		#region Event Handler

		private void ASCI_Dialog_Load(object sender, EventArgs e)
		{
			this.vTryParsingFileHeader();
		}

		/// <summary>
		/// Unbinds and disposes both grids, then forces a garbage collection to release the preview
		/// and configuration tables.
		/// </summary>
		private void dp_ClosedPanel(object sender, DockPanelEventArgs e)
		{
			this.gridControl1.DataSource = null;
			this.gridControl1.Dispose();

			this.gridControl2.DataSource = null;
			this.gridControl2.Dispose();

			GC.Collect();
		}

		private void dp_ClosingPanel(object sender, DockPanelCancelEventArgs e)
		{
			this.m_Dispose();
		}

		/// <summary>
		/// Idempotent through m_isDisposed, so repeated panel closing unsubscribes only once.
		/// </summary>
		private void m_Dispose()
		{
			if (this.m_isDisposed)
			{
				return;
			}

			ValdeFenAPI.GlobalAPI.Event_ImportProgress -= this.vUpdateProgressBar;
			ValdeFenAPI.GlobalAPI.Event_ImportFinished -= this.vImportFinished;
			// Removing a new delegate instance works because delegate removal matches on target
			// and method, not on the instance.
			ValdeFenAPI.GlobalAPI.Event_UICultureChanged -= new Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);

			this.m_isDisposed = true;
		}

		private void StartImport_Click(object sender, EventArgs e)
		{
			try
			{
				// The thrown exception is a plain Exception, so the second catch also posts the
				// same text through Notify_Message after the message box.
				if(this.m_objDataImport.PreView == null || this.m_objDataImport.PreView.Rows.Count == 0)
				{
					MessageBox.Show(ResMessages.faImortNoPreeview, ResWinComponents.dpImportDialog, MessageBoxButtons.OK, MessageBoxIcon.Error);
					throw new Exception(ResMessages.faImortNoPreeview);
				}
				// A row whose Select value is not a bool makes the cast throw; the catch then
				// turns that into a user message.
				short nChecked = 0;
				foreach (DataRow dr in this.m_objDataImport.Configuration.Rows)
				{
					if ((bool)dr["Select"])
					{
						nChecked++;
					}
				}

				this.pbLoadStatus.Visible = true;
				this.pbLoadStatus.Properties.PercentView = true;
				this.pbLoadStatus.Properties.Minimum = 0;
				// Each progress event from this control adds one step; for example, 3 selected
				// rows give a maximum of 7, so the bar reaches 100% after seven events.
				this.pbLoadStatus.Properties.Maximum = 2 * nChecked + 1;
				this.pbLoadStatus.Position = pbLoadStatus.Properties.Minimum;
				this.pbLoadStatus.Update();
				this.pbLoadStatus.Visible = true;
				// Both buttons stay disabled until vImportFinished re-enables them.
				this.btnCancel.Enabled = false;
				this.btnStartImport.Enabled = false;

				this.m_objImportSettings.DateColumn = 0;
				this.m_objImportSettings.TimeColumn = 1;

				// Passes this control as the owner, which vUpdateProgressBar compares against the
				// event sender.
				this.m_objDataImport.StartImport(this, this.m_objImportSettings);
			}
			catch (ValdeFen.Common.ErrorException)
			{
			}
			catch (System.Exception ex)
			{
				SysMessage objMsg = new SysMessage(MsgLevel.Err, MsgCategory.Function, MsgAccess.User, ex.Message);
				ValdeFenAPI.GlobalAPI.Notify_Message(this, objMsg);
			}
		}

		/// <summary>
		/// Also reached from vImportFinished and btnFinish_Click; any exception while disposing or
		/// closing is swallowed.
		/// </summary>
		private void Cancel_Click(object sender, EventArgs e)
		{
			try
			{
				this.m_objImportSettings.Dispose();
				this.m_objDataImport.Dispose();

				XtraForm frmHost = this.m_HostPanel as XtraForm;
				if (frmHost != null)
				{
					this.Dispose();
					frmHost.Close();
				}
			}
			catch
			{

			}
		}

		private void parent_ClosingPanel(object sender, DockPanelCancelEventArgs e)
		{
			if (this.m_objImportSettings != null) { this.m_objImportSettings.Dispose(); }
			if (this.m_objDataImport != null) { this.m_objDataImport.Dispose(); }

		}

		private void parent_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (this.m_objImportSettings != null) { this.m_objImportSettings.Dispose(); }
			if (this.m_objDataImport != null) { this.m_objDataImport.Dispose(); }
		}


		/// <summary>
		/// Called per cell: NameOut gets the series list and DataType the type list; other columns
		/// keep the editor set in the designer, such as repUnitTags for UnitIn.
		/// </summary>
		private void gridView2_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
		{
			try
			{
				switch (e.Column.FieldName)
				{
					case "NameOut":
						e.RepositoryItem = this.repositoryItemComboBox1;
						break;
					case "DataType":
						e.RepositoryItem = this.repositoryItemComboBox2;
						break;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Index 0 means comma and index 1 means point as decimal separator; any other index leaves
		/// the setting unchanged.
		/// </summary>
		private void rgSeparator_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				switch (this.rgSeparator.SelectedIndex)
				{
					case 0:
						this.m_objImportSettings.DecSeparator = ",";
						break;
					case 1:
						this.m_objImportSettings.DecSeparator = ".";
						break;
				}

			}
			catch
			{

			}
		}

		/// <summary>
		/// The caller sees the request through StartImportAssistant once the host form is closed.
		/// </summary>
		private void btnImportAssistant_Click(object sender, EventArgs e)
		{
			try
			{
				this.laError.Text = "Import Assistant will be started";
				this.m_bStartImportAssistant = true;

				XtraForm frmHost = this.m_HostPanel as XtraForm;
				if (frmHost != null)
				{
					frmHost.Close();
				}
			}
			catch
			{
			}
		}

		#endregion

		#region Private Method

		/// <summary>
		/// Can run more than once, so column names and units from an earlier parse are cleared
		/// first; nothing happens when SourceFile is an empty string.
		/// </summary>
		private void vTryParsingFileHeader()
		{
			if(this.m_objDataImport != null)
			{
				this.m_objDataImport.ColumnNames.Clear();
				this.m_objDataImport.ColumnUnits.Clear();
			}
			try
			{
				if (this.m_objImportSettings.SourceFile != string.Empty)
				{
					//zuerst Semikolon
					//bei Fehler wird Komma genommen
					this.m_objImportSettings.Separator = ASCISeperators.Semicolon;
					if (this.m_objDataImport == null) { this.m_objDataImport = new ImportData(BaseComp.Menu.BaseCompLookAndFeel.LookAndFeel.SkinName); }
					NextImportAction nAction = m_objDataImport.ParseCSVHeader(ValdeFenAPI.GlobalAPI.selectedProject.SelectedMP, this.m_objImportSettings, this.m_nImportFileType);
					// Any result other than Okay triggers a second parse with commas, and the
					// result of that second parse decides the switch below.
					if (nAction != NextImportAction.Okay)
					{
						this.m_objImportSettings.Separator = ASCISeperators.Comma;
						if (this.m_objDataImport == null) { this.m_objDataImport = new ImportData(BaseComp.Menu.BaseCompLookAndFeel.LookAndFeel.SkinName); };

						nAction = m_objDataImport.ParseCSVHeader(ValdeFenAPI.GlobalAPI.selectedProject.SelectedMP, this.m_objImportSettings, this.m_nImportFileType);
					}

					switch (nAction)
					{
						case NextImportAction.CheckSettings:
							this.btnStartImport.Enabled = false;
							this.laError.Text = ResMessages.faWrongImportFormat;

							break;

						case NextImportAction.Okay:
							this.m_bForceUpdate = false;
							// Setting SelectedIndex raises rgSeparator_SelectedIndexChanged, which
							// writes the same separator back into the settings.
							if (this.m_objImportSettings.DecSeparator == ",")
							{
								this.rgSeparator.SelectedIndex = 0;
							}
							else if (this.m_objImportSettings.DecSeparator == ".")
							{
								this.rgSeparator.SelectedIndex = 1;
							}
							this.m_bForceUpdate = true;

							// Grids are rebound only when the configuration has rows; otherwise
							// Start Import is still enabled and the previous bindings stay.
							if (this.m_objDataImport.Configuration != null && this.m_objDataImport.Configuration.Rows.Count != 0)
							{
								this.gridControl2.MainView.ViewCaption = ResWinComponents.laImportConfigTable;

								this.btnDeSelectAllConfig.Enabled = true;
								this.btnSelectAllConfig.Enabled = true;

								this.gridControl1.DataSource = this.m_objDataImport.PreView;
								this.gridControl2.DataSource = this.m_objDataImport.Configuration;
								if (this.gridView2.Columns[0].Name == "colID")
								{
									this.gridView2.Columns[0].Visible = false;
								}
							  this.gridView2.BestFitColumns();
							}
							this.laError.Text = string.Empty;
							this.btnStartImport.Enabled = true;
							break;

						// Closing the host ends the dialog; the caller reads StartImportAssistant
						// to decide what to do next.
						case NextImportAction.StartImportAssistant:
							this.laError.Text = "Import Assistant will be started";
							this.btnStartImport.Enabled = false;
							this.m_bStartImportAssistant = true;

							XtraForm frmHost = this.m_HostPanel as XtraForm;
							if (frmHost != null)
							{
								frmHost.Close();
							}

							break;
					}

					// Pre-selects the fifth table column when a series name equals the trimmed
					// input name; for example, NameIn " Temp " matches a series "Temp".
					if (this.gridControl2.DataSource != null)
					{
						foreach (DataRow dr in ((DataTable)this.gridControl2.DataSource).Rows)
						{
							string channelName = dr["NameIn"].ToString().Trim();
							if (this.repositoryItemComboBox1.Items.Contains(channelName))
							{
								dr[4] = channelName;
							}
						}
					}

					if (this.m_objDataImport.PreView == null || this.m_objDataImport.PreView.Rows.Count != 0)
					{
						this.gridControl1.MainView.ViewCaption = ResWinComponents.laPreviewTable;
					}
				}

			}
			catch (ValdeFen.Common.ErrorException)
			{
				// A parse error clears and disposes both tables and unbinds the grids, so no stale
				// preview or configuration stays visible.
				if (this.m_objDataImport.PreView != null)
				{
					this.m_objDataImport.PreView.Clear();
					this.m_objDataImport.PreView.Dispose();
				}
				if (this.m_objDataImport.Configuration != null)
				{
					this.m_objDataImport.Configuration.Clear();
					this.m_objDataImport.Configuration.Dispose();
				}
				this.gridControl1.DataSource = null;
				this.gridView1.Columns.Clear();

				this.gridControl2.DataSource = null;
				this.gridView2.Columns.Clear();

				this.btnDeSelectAllConfig.Enabled = false;
				this.btnSelectAllConfig.Enabled = false;
			}
		}

		#endregion

		#region Public Property

		public bool StartImportAssistant
		{
			get
			{
				return this.m_bStartImportAssistant;
			}
		}

		public string ImportFile
		{
			get
			{
				return this.m_szSourceFile;
			}
		}

		#endregion

		#region Global API event Handler

		/// <summary>
		/// The percentage argument is not used; each matching event counts as one step toward the
		/// maximum set in StartImport_Click.
		/// </summary>
		private void vUpdateProgressBar(object O, short nPercentage)
		{
			if (this == O)
				this.pbLoadStatus.Increment(1);
		}

		/// <summary>
		/// Restores the buttons, then runs Cancel_Click, which disposes the import objects and
		/// closes an XtraForm host.
		/// </summary>
		private void vImportFinished(object O)
		{
			this.pbLoadStatus.Visible = false;
			this.pbLoadStatus.Reset();
			this.btnStartImport.Enabled = true;
			this.btnCancel.Enabled = true;
			this.btnFinish.Visible = true;

			Cancel_Click(null, null);
		}

		#endregion

		/// <summary>
		/// Re-applies the current radio selection to the import settings.
		/// </summary>
		private void sp_EditValueChanged(object sender, EventArgs e)
		{
			rgSeparator_SelectedIndexChanged(rgSeparator, null);
		}

		/// <summary>
		/// Changes the rows of the bound configuration table directly, so the grid shows the new
		/// check state.
		/// </summary>
		private void btnSelectAllConfig_Click(object sender, EventArgs e)
		{
			 if(this.m_objDataImport.Configuration != null)
					{
						foreach(DataRow dr in this.m_objDataImport.Configuration.Rows)
						{
							 dr["Select"] = true;
						}
					}
		}

		private void btnDeSelectAllConfig_Click(object sender, EventArgs e)
		{
			 if(this.m_objDataImport.Configuration != null)
					{
						foreach(DataRow dr in this.m_objDataImport.Configuration.Rows)
						{
							 dr["Select"] = false;
						}
					}
		}

		private void btnFinish_Click(object sender, EventArgs e)
		{
			this.Cancel_Click(sender, e);
		}

		/// <summary>
		/// A culture argument that is not a CultureInfo gives null, and ResourceManager then falls
		/// back to the current UI culture; a new manager is built on each call and released at the
		/// end.
		/// </summary>
		private void GlobalAPI_Event_UICultureChanged(object cultureInfo, string szCulture)
		{
			System.Resources.ResourceManager Resource = new System.Resources.ResourceManager("ValdeFen.WinComponents.ASCI_Import_Export.ASCI_Dialog", typeof(ASCI_Dialog).Assembly);
			System.Globalization.CultureInfo override_local = cultureInfo as System.Globalization.CultureInfo;

			this.bSelect.Caption = Resource.GetString("bSelect.Caption", override_local);
			this.btnCancel.Text = Resource.GetString("btnCancel.Text", override_local);
			this.btnDeSelectAllConfig.Text = Resource.GetString("btnDeSelectAllConfig.Text", override_local);
			this.btnFinish.Text = Resource.GetString("btnFinish.Text", override_local);
			this.btnSelectAllConfig.Text = Resource.GetString("btnSelectAllConfig.Text", override_local);
			this.btnStartImport.Text = Resource.GetString("btnStartImport.Text", override_local);
			this.DataType.Caption = Resource.GetString("DataType.Caption", override_local);
			this.ID.Caption = Resource.GetString("ID.Caption", override_local);
			this.laSeparator.Text = Resource.GetString("labelControl1.Text", override_local);
			this.NameIn.Caption = Resource.GetString("NameIn.Caption", override_local);
			this.NameOut.Caption = Resource.GetString("NameOut.Caption", override_local);
			this.UnitIn.Caption = Resource.GetString("UnitIn.Caption", override_local);
			Resource.ReleaseAllResources();
		}
	}
}
