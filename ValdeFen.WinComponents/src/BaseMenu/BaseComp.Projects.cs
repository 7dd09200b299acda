using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using ValdeFen.ApplStructure;
using ValdeFen.Common;
using ValdeFen.Utilities;
using ValdeFen.WinComponents.Message;

namespace ValdeFen.WinComponents.BaseMenu
{
	using Project = ValdeFen.ApplStructure.Project;

	/// <summary>
	/// The handlers of the ribbon that BaseComp.Designer.cs hooks and the other pieces call: project, measurement point
	/// and workspace jobs, the recent project list and which buttons fit the selected item.
	/// </summary>
	public partial class BaseComp : BaseWorkingComponent, IWorkingComponent
	{
		#region Project jobs

		/// <summary>Creates a new project through the create dialog.</summary>
		private void btnNewProject_ItemClick(object sender, ItemClickEventArgs e)
		{
			m_vShowCreateDialog(ResWinComponents.dpProjekt, objForm => new CreateItem.CreateProjectItem(objForm));
		}

		/// <summary>Opens a project file (*.niv) chosen by the user.</summary>
		private void btnLoadProject_ItemClick(object sender, ItemClickEventArgs e)
		{
			// The dialog starts in the data folder, where Import unpacks projects.
			openFileDialog1.InitialDirectory = ValdeFenAPI.GlobalAPI.AppSetting.AppDataPath;
			openFileDialog1.Filter = "ValdeFen project (*.niv)|*.niv";
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
				m_vOpenProject(openFileDialog1.FileName);
		}

		/// <summary>Closes the selected project.</summary>
		private void btnCloseProject_ItemClick(object sender, ItemClickEventArgs e)
		{
			m_vCloseProject(ValdeFenAPI.GlobalAPI.selectedProject);
		}

		/// <summary>Deletes the selected project after asking.</summary>
		private void btnDeleteProject_ItemClick(object sender, ItemClickEventArgs e)
		{
			try
			{
				Project objProject = ValdeFenAPI.GlobalAPI.selectedProject;
				// Without a selected project nothing is asked or deleted.
				if (objProject != null && PopUpMessageComp.ShowDialog(ResWinComponents.laDeleteItem, Instructions.DELETE) == Instructions.DELETE)
				{
					// The workspaces close before the delete, while their points still belong to
					// the project.
					m_vCloseProjectWorkspaces(objProject);
					ValdeFenAPI.GlobalAPI.vDeleteProject(objProject);
					// no item of the deleted project stays selected (vDeleteProject tells no selection): the buttons of its points and series go off
					vProjectSelected();
					// vProjectSelected switches this button on; it stays on only if a project is
					// still selected after the delete.
					btnChangeActiveProject.Enabled = ValdeFenAPI.GlobalAPI.selectedProject != null;
				}
			}
			catch (ErrorException objE)
			{
				ValdeFenAPI.GlobalAPI.Notify_Message(this, objE.SysMessage);
			}
		}

		/// <summary>Archives the selected project's folder into a zip file.</summary>
		private void btnExportProject_ItemClick(object sender, ItemClickEventArgs e)
		{
			Project objProject = ValdeFenAPI.GlobalAPI.selectedProject;
			// The file name is built even without a project, but the dialog only shows when one is
			// selected.
			SaveFileDialog objDialog = new SaveFileDialog { Filter = "Zip (*.zip)|*.zip", FileName = (objProject != null ? objProject.ProjectName : string.Empty) + ".zip" };
			if (objProject != null && objDialog.ShowDialog() == DialogResult.OK)
			{
				try
				{
					// CreateFromDirectory throws when the target file exists, so the file the user
					// agreed to replace is deleted first.
					if (File.Exists(objDialog.FileName)) File.Delete(objDialog.FileName);
					// includeBaseDirectory is true so every entry starts with the project folder's
					// name; Import takes the project name from that.
					ZipFile.CreateFromDirectory(ValdeFenAPI.GlobalAPI.GetProjectPath(objProject.ProjectName, false), objDialog.FileName, CompressionLevel.Optimal, true);
				}
				catch (Exception objE)
				{
					ValdeFenAPI.GlobalAPI.Notify_Message(this, new SysMessage(MsgLevel.Error, MsgCategory.Project, MsgAccess.User, objE.Message));
				}
			}
		}

		/// <summary>Unpacks an archived project into the data folder and opens it.</summary>
		private void btnImportProject_ItemClick(object sender, ItemClickEventArgs e)
		{
			try
			{
				openFileDialog1.Filter = "Zip (*.zip)|*.zip";
				if (openFileDialog1.ShowDialog() != DialogResult.OK) return;
				string szName;
				// The project name is the top folder of the first entry, read before extracting.
				// It relies on the layout Export writes (base directory included):
				// "Alpha/Alpha.niv" gives "Alpha", so AppDataPath\Alpha\Alpha.niv is opened. An
				// empty archive throws here and ends in the message below.
				using (ZipArchive objZip = ZipFile.OpenRead(openFileDialog1.FileName)) szName = objZip.Entries[0].FullName.Split('/', '\\')[0];
				// ExtractToDirectory does not overwrite, so an import fails with an IOException
				// when a file of the archive already exists in the data folder.
				ZipFile.ExtractToDirectory(openFileDialog1.FileName, ValdeFenAPI.GlobalAPI.AppSetting.AppDataPath);
				m_vOpenProject(Path.Combine(ValdeFenAPI.GlobalAPI.AppSetting.AppDataPath, szName, szName + ".niv"));
			}
			catch (Exception objE)
			{
				ValdeFenAPI.GlobalAPI.Notify_Message(this, new SysMessage(MsgLevel.Error, MsgCategory.Project, MsgAccess.User, objE.Message));
			}
		}

		/// <summary>Makes the selected project the active one.</summary>
		private void btnChangeActiveProject_ItemClick(object sender, ItemClickEventArgs e)
		{
			ValdeFenAPI.GlobalAPI.Notify_ActiveProjectChanged(ValdeFenAPI.GlobalAPI.selectedProject);
		}

		/// <summary>Shows the folder of the selected project in the file browser of the system.</summary>
		private void btnOpenFileBrowser_ItemClick(object sender, ItemClickEventArgs e)
		{
			// The path of a folder goes to the shell, which opens it in the file browser.
			Process.Start(ValdeFenAPI.GlobalAPI.GetProjectPath(ValdeFenAPI.GlobalAPI.selectedProject.ProjectName, false));
		}

		/// <summary>
		/// Opens a project file through the recent project list's handler, also when the list shows that file already (then the
		/// list's change event stays silent).
		/// </summary>
		private void m_vOpenProject(object objProjectFile)
		{
			// Setting EditValue with the handler attached would raise the change event whenever
			// the value differs, and the direct call below would then open the project a second
			// time. Detaching it first makes the handler run exactly once, whether or not the list
			// already shows the file.
			ddRecentProjects.EditValueChanged -= ddRecentProjects_EditValueChanged;
			ddRecentProjects.EditValue = objProjectFile;
			ddRecentProjects.EditValueChanged += ddRecentProjects_EditValueChanged;
			ddRecentProjects_EditValueChanged(ddRecentProjects, EventArgs.Empty);
		}

		/// <summary>Closes a project; its open workspaces close with it (m_Handle_ProjectClosing).</summary>
		private void m_vCloseProject(Project objProject)
		{
			// A missing project closes nothing.
			if (objProject == null) return;
			ValdeFenAPI.GlobalAPI.vCloseProject(objProject.ProjectName);
		}

		/// <summary>A project that closes, however it closes (New project, Load project), closes its open workspaces, on the window thread.</summary>
		private void m_Handle_ProjectClosing(object objProject)
		{
			// Invoke waits for the window thread, so the workspaces are closed when this call
			// returns.
			if (m_objHostForm.InvokeRequired) m_objHostForm.Invoke(new Delegate_SelectedProject(m_Handle_ProjectClosing), objProject);
			else m_vCloseProjectWorkspaces((Project)objProject);
		}

		/// <summary>Closes the open workspaces of a project's measurement points.</summary>
		private void m_vCloseProjectWorkspaces(Project objProject)
		{
			// The loop runs over a copy, so the list may change while workspaces close. Data sets
			// without a point are skipped.
			foreach (MSDataSet objDS in m_cobjMSDataSetList.ToArray())
				if (objDS.RootMP != null && objDS.RootMP.RootProject == objProject) CloseMPWorkspace(objDS.RootMP, true);
		}

		/// <summary>Loads the project (e.Argument: path of its file) in the background.</summary>
		private void LoadProjekt_DoWork(object sender, DoWorkEventArgs e)
		{
			// This runs on a worker thread; an exception thrown here reaches the completed handler
			// as e.Error.
			e.Result = ValdeFenAPI.GlobalAPI.ReadProject((string)e.Argument);
		}

		/// <summary>Announces the loaded project, or the error of loading it.</summary>
		private void LoadProjekt_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Detaching after every run keeps a later run of backgroundWorker1 from reading a
			// project again or announcing it.
			backgroundWorker1.DoWork -= LoadProjekt_DoWork;
			backgroundWorker1.RunWorkerCompleted -= LoadProjekt_RunWorkerCompleted;
			backgroundWorker1.ProgressChanged -= backgroundWorker1_ProgressChanged;
			// The running bar stops in every outcome, before any message.
			ValdeFenAPI.GlobalAPI.Notify_StopRunningBar(this);
			// Error is checked before Result, as reading Result of a failed run throws. An
			// ErrorException carries its own SysMessage; other errors are wrapped. A null result
			// without an error announces nothing.
			ErrorException objE = e.Error as ErrorException;
			if (objE != null)
				ValdeFenAPI.GlobalAPI.Notify_Message(this, objE.SysMessage);
			else if (e.Error != null)
				ValdeFenAPI.GlobalAPI.Notify_Message(this, new SysMessage(MsgLevel.Error, MsgCategory.Project, MsgAccess.User, e.Error.Message));
			else if (e.Result != null)
				ValdeFenAPI.GlobalAPI.Notify_ProjectOpened(e.Result);
		}

		/// <summary>Shows the progress of the background work.</summary>
		private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			ValdeFenAPI.GlobalAPI.Notify_RunningBarText(this, e.ProgressPercentage + " %");
		}

		/// <summary>Opens the project of a label of the recent project list.</summary>
		private void OnOpenRecentProject_ItemClicked(object sender, EventArgs e)
		{
			// The label's Tag holds the path of the project file.
			m_vOpenProject(((Control)sender).Tag);
		}

		/// <summary>Puts a project file on the recent project list.</summary>
		public void AddToMostRecentProjects(string szProjectFile)
		{
			m_RecentProjects.Add(szProjectFile);
		}

		/// <summary>Stores the recent project list in the user settings.</summary>
		private void SaveMostRecentFiles(MRUArrayList objRecent)
		{
			ValdeFenAPI.GlobalAPI.WriteRecentUserProjects(objRecent);
		}

		/// <summary>An opened project goes on the recent project list.</summary>
		private void vProjectOpened(object sender)
		{
			AddToMostRecentProjects(((Project)sender).ProjectPath);
		}

		/// <summary>Shows the name of the active project in the status bar.</summary>
		private void ChangeActiveProject(object sender)
		{
			Project objProject = sender as Project;
			// Without an active project the caption is cleared.
			lblActiveProject2.Caption = objProject != null ? objProject.ProjectName : null;
		}

		/// <summary>After a change of the project structure the status bar shows the active project anew.</summary>
		private void GlobalAPI_Event_ProjectStructureChanged(object sender, string szTest)
		{
			// The active project is read anew; the arguments of the event are not used.
			ChangeActiveProject(ValdeFenAPI.GlobalAPI.activeProject);
		}

		#endregion

		#region Measurement point, series and workspace jobs

		/// <summary>Creates a new measurement point through the create dialog.</summary>
		private void btnNewMP_ItemClick(object sender, ItemClickEventArgs e)
		{
			m_vShowCreateDialog(ResWinComponents.dpMP, objForm => new CreateItem.CreateMPItem(objForm));
		}

		/// <summary>Deletes the selected measurement point after asking; its workspace closes first.</summary>
		private void btnDeleteMP_ItemClick(object sender, ItemClickEventArgs e)
		{
			try
			{
				MeasurementPoint objMP = ValdeFenAPI.GlobalAPI.selectedProject.SelectedMP;
				if (PopUpMessageComp.ShowDialog(ResWinComponents.laDeleteItem, Instructions.DELETE) == Instructions.DELETE)
				{
					CloseMPWorkspace(objMP, true);
					ValdeFenAPI.GlobalAPI.vDeleteMP(objMP);
				}
			}
			catch (ErrorException objE)
			{
				ValdeFenAPI.GlobalAPI.Notify_Message(this, objE.SysMessage);
			}
		}

		/// <summary>Moves the selected working copy of a series into the final container of its measurement point.</summary>
		private void btnFinalize_ItemClick(object sender, ItemClickEventArgs e)
		{
			try
			{
				MeasurementSeries objMS = ValdeFenAPI.GlobalAPI.selectedProject.SelectedMS;
				// Only the first argument and the move flag set the job; the series returned
				// through objMS is not used further.
				ValdeFenAPI.GlobalAPI.vCopyOrMoveMS(Guid.Empty, objMS, objMS.RootMP, Config.MeasurmentSeriesContainer.FinalContainer, true, out objMS);
			}
			catch (ErrorException objE)
			{
				ValdeFenAPI.GlobalAPI.Notify_Message(this, objE.SysMessage);
			}
		}

		/// <summary>Saves the changed series of the current workspace.</summary>
		private void btnSave_ItemClick(object sender, ItemClickEventArgs e)
		{
			ValdeFenAPI.GlobalAPI.Notify_SaveMS(this, m_objCurDataSet, true);
		}

		/// <summary>Lets the user choose a stored workspace of the selected measurement point (workspace page of its properties) and opens it.</summary>
		private void btnRestoreWorkspace_ItemClick(object sender, ItemClickEventArgs e)
		{
			ShowDetailedMPProperties(6);
		}

		/// <summary>Closes the workspace of the selected measurement point.</summary>
		private void btnCloseWorkspace_ItemClick(object sender, ItemClickEventArgs e)
		{
			CloseMPWorkspace(ValdeFenAPI.GlobalAPI.selectedProject.SelectedMP, true);
		}

		/// <summary>Opens the windows of a stored workspace, each on the workspace's data set.</summary>
		public void LoadWorkSpace(Workspace objWS)
		{
			// the data set belongs to the workspace's point and project, as the first dropped series makes a new one
			MSDataSet objDS = new MSDataSet(objWS) { RootMP = objWS.RootMP, RootProject = objWS.RootMP.RootProject };
			foreach (WCContainer objContainer in objWS.LinkContainer)
			{
				// a window builds from the series of the data set's active container: the one it shows
				objDS.ActiveContainer = objContainer.ID;
				foreach (WorkspaceComponent objWSC in objContainer.Components.ToArray())
				{
					// the window belongs to the point the workspace was read from, as a dropped series makes it (Close workspace takes it)
					objWSC.HostMP = objWS.RootMP;
					// Components of other types open no window.
					switch (objWSC.Type)
					{
						case Config.MSDataSetComponents.Graphic: CreateNewGraphView(objWSC.Name, objDS, objWSC, objContainer.ID, objWSC.ID); break;
						case Config.MSDataSetComponents.Table: CreateNewTableView(objWSC.Name, objDS, objWSC, objContainer.ID, objWSC.ID); break;
						case Config.MSDataSetComponents.Statistic: CreateNewStatisticView(objWSC.Name, objDS, objWSC, objContainer.ID, objWSC.ID); break;
						case Config.MSDataSetComponents.Scatter: CreateNewScatterView(objWSC.Name, objDS, objWSC.XAxisID, objWSC.YAxisID, objWSC, objContainer.ID, objWSC.ID); break;
						case Config.MSDataSetComponents.Calculator: CreateNewCalcView(objWSC.Name, objDS, objWSC, objContainer.ID, objWSC.ID); break;
					}
				}
			}
		}

		/// <summary>Before a data set closes its changed series are saved (asking the user); false when that failed or was cancelled.
		/// The windows that Close workspace closes ask nothing: it has asked about every data set before.
		/// A data set that is not the current one hears the change-log question only while it is saved.</summary>
		private bool m_bPrepareMSDataSetClose(MSDataSet objDS, bool bAllowCancel)
		{
			// True lets the close go on without a question: nothing to save, already disposed, or
			// questions suppressed.
			if (objDS == null || objDS.IsDisposed || m_bHideCloseDecission) return true;
			bool bNotCurrent = objDS != m_objCurDataSet;
			// The current data set already has this handler; only the others get it attached here.
			if (bNotCurrent) objDS.Event_DataValuesChanged += objDS_Event_DataValuesChanged;
			try { return ValdeFenAPI.GlobalAPI.Notify_SaveMS(this, objDS, bAllowCancel); }
			finally { if (bNotCurrent) objDS.Event_DataValuesChanged -= objDS_Event_DataValuesChanged; }
		}

		/// <summary>Shows a create dialog, made by objCreate for its host form, in the middle of the screen.</summary>
		private void m_vShowCreateDialog(string szTitle, Func<XtraForm, Control> objCreate)
		{
			try
			{
				XtraForm objForm = new XtraForm { Text = szTitle, Icon = GetApplicationIcon(), StartPosition = FormStartPosition.CenterScreen };
				Control objView = objCreate(objForm);
				// The form is sized to the view, so the view fills its client area.
				objForm.ClientSize = objView.Size;
				objForm.Controls.Add(objView);
				objForm.ShowDialog();
				// A form shown with ShowDialog is not disposed when it closes, so it is disposed
				// here.
				objForm.Dispose();
			}
			catch (Exception objE)
			{
				ValdeFenAPI.GlobalAPI.Notify_Message(this, new SysMessage(MsgLevel.Fatal, MsgCategory.General, MsgAccess.All, objE.Message));
			}
		}

		#endregion

		#region Project tree views and context menu

		private void cbViewRaw_ItemClick(object sender, ItemClickEventArgs e)
		{
			ValdeFenAPI.GlobalAPI.WriteUserFlag(UserSettings.Flags.ViewRaw, ((BarCheckItem)e.Item).Checked);
		}

		private void cbViewWorking_ItemClick(object sender, ItemClickEventArgs e)
		{
			ValdeFenAPI.GlobalAPI.WriteUserFlag(UserSettings.Flags.ViewWorking, ((BarCheckItem)e.Item).Checked);
		}

		private void cbViewFinal_ItemClick(object sender, ItemClickEventArgs e)
		{
			ValdeFenAPI.GlobalAPI.WriteUserFlag(UserSettings.Flags.ViewFinal, ((BarCheckItem)e.Item).Checked);
		}

		private void cbViewDoc_ItemClick(object sender, ItemClickEventArgs e)
		{
			ValdeFenAPI.GlobalAPI.WriteUserFlag(UserSettings.Flags.ViewDoc, ((BarCheckItem)e.Item).Checked);
		}

		/// <summary>Before the project context menu opens, its items follow the edition's components.</summary>
		private void pmProject_Popup(object sender, EventArgs e)
		{
			InitApplicationComponents("pmProject");
		}

		#endregion

		#region Buttons that fit the selected item and the active window

		private void vShowCAButtons(bool bShow)
		{
			btnDeleteCA.Enabled = bShow;
		}

		private void vShowMPButtons(bool bShow)
		{
			btnDeleteMP.Enabled = btnMPDetails.Enabled = btnRestoreWorkspace.Enabled = btnCloseWorkspace.Enabled = btnNewMS.Enabled = bShow;
		}

		private void vShowMSButtons(bool bShow)
		{
			btnDeleteMS.Enabled = btnFinalize.Enabled = bShow;
		}

		private void vShowCurveButtons(bool bShow)
		{
			rbmCurveOptions.Enabled = bShow;
		}

		/// <summary>
		/// The same options menu serves curves and scatter curves.
		/// </summary>
		private void vShowScatterCurveButtons(bool bShow)
		{
			rbmCurveOptions.Enabled = bShow;
		}

		private void vShowAreaButtons(bool bShow)
		{
			btnFillCurveToXAxis.Enabled = bShow;
		}

		private void vShowLabelButtons(bool bShow)
		{
			btnAddLabel.Enabled = btnDrawLine.Enabled = btnDrawRect.Enabled = bShow;
		}

		private void vShowStatistic(bool bShow)
		{
			btnSwitchStatisticView.Enabled = btnSaveIntervalStatistic.Enabled = bShow;
		}

		private void vShowNavigationButtons(bool bShow)
		{
			rbbeStartDate.Enabled = rbbeStartTime.Enabled = rbbeStopDate.Enabled = rbbeStopTime.Enabled = rbbeDuration.Enabled = btnReload.Enabled = bShow;
		}

		private void vShowDataSetButtons(bool bShow)
		{
			rbbeActiveMS.Enabled = btnDeleteActiveMS.Enabled = bShow;
		}

		/// <summary>
		/// Selecting a project switches off the buttons of actions, points and series and allows
		/// making it the active project.
		/// </summary>
		private void vProjectSelected()
		{
			vShowCAButtons(false);
			vShowMPButtons(false);
			vShowMSButtons(false);
			btnChangeActiveProject.Enabled = true;
		}

		private void vCASelected()
		{
			vShowCAButtons(true);
			vShowMPButtons(false);
			vShowMSButtons(false);
		}

		/// <summary>
		/// The buttons of actions keep their state.
		/// </summary>
		private void vMPSelected()
		{
			vShowMPButtons(true);
			vShowMSButtons(false);
			btnImportCSV.Enabled = btnGlobalImport.Enabled = btnExportData.Enabled = true;
		}

		/// <summary>
		/// A selected series also switches on the buttons of its point.
		/// </summary>
		private void vMSSelected()
		{
			vMPSelected();
			vShowMSButtons(true);
		}

		private void vMPExtendedSelected(NodeItem objNode)
		{
			vMPSelected();
		}

		private void vISSelected()
		{
			btnRemoveIS.Enabled = true;
		}

		private void vGeoConfigSelected()
		{
			btnGeoConfigProperties.Enabled = true;
		}

		#endregion
	}
}
