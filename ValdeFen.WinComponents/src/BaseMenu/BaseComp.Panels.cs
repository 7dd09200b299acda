/*
 * Handles the main menu's commands for workspaces, project items, imports, dock panels and new
 * views, plus the running-bar status. Dialogs are built in one pattern: a new XtraForm is sized to
 * a user control that receives the form, shown modally, and afterwards the form or the view is
 * disposed. Closing a workspace walks the MDI child forms and removes their data sets from
 * m_cobjMSDataSetList, which m_objCurDataSet may point into. The dock layout is saved to an XML
 * file while UserSettings.DockControls maps each panel ID to the view type it held, and restoring
 * reads both back to rebuild the views. Most handlers swallow exceptions, so a failing command
 * usually just does nothing.
 */
#region Using Directives
using System;
using System.IO;
using System.IO.Compression;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;

using ValdeFen.ApplStructure;

using ValdeFen.Utils;
using ValdeFen.Common;

using ValdeFen.Utilities;
using ValdeFen.WinComponents.Calculation;
using ValdeFen.WinComponents.Graphic;
using ValdeFen.WinComponents.ASCI_Import_Export;
using ValdeFen.WinComponents.ReportGeneration;

using DevExpress.XtraEditors;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using ValdeFen.WinComponents.Browser;
#endregion

namespace ValdeFen.WinComponents.BaseMenu
{
    /// <summary>
    /// Provides the control BaseComp, which contains all base datas that is needed by
    /// the other componets to operate. It also embedds the main menu.
    /// </summary>
    public partial class BaseComp : BaseWorkingComponent, IWorkingComponent
    {
		#region Workspace functions

		#region CloseMPWorkspace
		/// <summary>
		/// Closes the Workspace of the given MeasurementPoint.
		/// </summary>
		/// <param name="objMP">MeasurementPoint.</param>
		public void CloseMPWorkspace(MeasurementPoint objMP, bool bCloseForm)
		{
			// Nothing is closed unless every open data set agrees: the first one for which
			// m_bPrepareMSDataSetClose returns false ends the method before any form is touched.
			try
			{
				List<int> cnIndices = new List<int>();
				
				// Every data set in the list is checked, not just those belonging to objMP.
				foreach (MSDataSet objDS in m_cobjMSDataSetList)
				{
					if(!m_bPrepareMSDataSetClose(objDS, true))
					{
						return;
					}
				}
				
				MdiClient objClient;
				XtraForm  objCurForm;
				
				// Only MdiClient controls of the host form are searched; their children are the
				// workspace windows, each carrying its WorkspaceComponent in Tag.
				foreach (object objControl in m_objHostForm.Controls)
				{
					objClient  = objControl as MdiClient;
					objCurForm = null;
					
					try
					{
						if(objClient != null)
						{	
							for (int n = 0; n < objClient.Controls.Count; n++)
							{
								objCurForm = objClient.Controls[n] as XtraForm;
								// A child form matches when the WorkspaceComponent in its Tag
								// reports objMP as its HostMP.
								if(((objCurForm.Tag as WorkspaceComponent)).HostMP == objMP)
								{
									// Inserting at the front keeps the indices in descending
									// order, e.g. matches at 1 and 3 give [3, 1], so closing the
									// later form first leaves the earlier index valid.
									cnIndices.Insert(0, n);
								}
							}
							
							foreach (int nIndex in cnIndices)
							{
								objCurForm = objClient.Controls[nIndex] as XtraForm;
								WorkspaceComponent objComp = objCurForm.Tag as WorkspaceComponent;
								
								// The component becomes the active one of the current data set
								// before its workspace is written and disposed.
								if(objComp != null && m_objCurDataSet != null)
								{
									m_objCurDataSet.ActiveComponent = (IWorkingComponent)objComp.IWorkComp;
								}
								// The working component is taken as the form's first control.
								IWorkingComponent objCurComp = objCurForm.Controls[0] as IWorkingComponent;
								
								// get new Workspace
								if(objCurComp != null)
								{
									if(m_objCurDataSet != null)
									{
										// The workspace configuration is written back as XML
										// before its data set is disposed; this save is skipped
										// when no data set is current.
										objCurComp.WorkspaceDataSet.WorkSpace.vWrite(objCurComp.WorkspaceDataSet.WorkSpace.ConfigAsXML());
									}
									objCurComp.WorkspaceDataSet.Dispose();
									// The disposed data set leaves the shared list, and if it was
									// the current one, listeners are told that no data set is
									// active.
									m_cobjMSDataSetList.Remove(objCurComp.WorkspaceDataSet);
									
									if(m_objCurDataSet == objCurComp.WorkspaceDataSet)
									{
										ValdeFenAPI.GlobalAPI.Notify_ActiveMSDataSetChanged(this, null);
									}
									// The component is disposed after its data set has left the
									// list; the form itself is closed only when bCloseForm is set.
									objCurComp.Dispose();
								}
								
								if (bCloseForm)
								{
									// The two flags are changed only for the duration of Close and
									// then restored; the closing handler is detached once the form
									// has closed.
									m_bRemoveWS        = false;
									m_bHideCloseDecission = true;
									objCurForm.Close();
									m_bHideCloseDecission = false;
									objCurForm.FormClosing -= new FormClosingEventHandler(MDIWindow_FormClosing);
									m_bRemoveWS = true;
								}
							}
							// The index list is cleared per MdiClient so the next one starts
							// empty, and the close-workspace button is disabled afterwards.
							cnIndices.Clear();
							btnCloseWorkspace.Enabled = false;
						}
					}
					catch(Exception objE)
					{
						// If anything in this block fails, the form last looked at is closed and
						// unhooked anyway.
						objCurForm.Close();
						objCurForm.FormClosing -= new FormClosingEventHandler(MDIWindow_FormClosing);
					}
				}
			}
			catch
			{}
		}
		#endregion
		
		#endregion
		
		#region Project functions

		#region CamapignFunctions

		#region ShowDetailedMPProperties
		/// <summary>
		/// Shows a dialog to set the detailed properties of a MeasurementPoint.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnMPDetailProperties_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
				// -1 opens the dialog without preselecting a page.
				ShowDetailedMPProperties(-1);
			}
			catch (ErrorException objE)
			{
				// An ErrorException is shown with its own message; anything else becomes a fatal
				// message carrying the exception text.
				ValdeFenAPI.GlobalAPI.Notify_Message(this, objE.SysMessage);
			}
			catch (Exception objE)
			{
				ValdeFenAPI.GlobalAPI.Notify_Message(this,
					new SysMessage(MsgLevel.Fatal,
					MsgCategory.General, MsgAccess.All, objE.Message));
			}
		}

		/// <summary>
		/// Shows a dialog to set the detailed properties of a MeasurementPoint.
		/// </summary>
		/// <param name="nPage">Page which should be shown. -1 for no specific page.</param>
		/// <returns></returns>
		public Workspace ShowDetailedMPProperties(short nPage)
		{
			try
			{
				Workspace objCurWorkspace = null;
				
				XtraForm objForm   = new XtraForm();
				objForm.Text = ResWinComponents.laDetailMPProperties;
				objForm.Icon = GetApplicationIcon();
				ValdeFen.WinComponents.Properties.DetailedMPProperties
							objView = new ValdeFen.WinComponents.Properties.DetailedMPProperties(objForm,
									  ValdeFenAPI.GlobalAPI.selectedProject.SelectedMP, nPage);
				objForm.ClientSize = new System.Drawing.Size(
					objView.Size.Width, objView.Size.Height);
				
				objForm.Controls.Add(objView);
				objForm.StartPosition = FormStartPosition.CenterScreen;
				
				// Only an OK result with a workspace chosen in the dialog leads to loading it;
				// IsReload is set just for the LoadWorkSpace call.
				if(objForm.ShowDialog() == DialogResult.OK)
				{
					// new Workspace exists
					objCurWorkspace = objView.SelectedWorkspace;
					if(objCurWorkspace != null)
					{
						objCurWorkspace.IsReload = true;
						LoadWorkSpace(objCurWorkspace);
						objCurWorkspace.IsReload = false;
					}
				}
				// Only the view is disposed here; the workspace it selected is still returned.
				objView.Dispose();
				
				return objCurWorkspace;
			}
			catch
			{
				// Any failure yields null, the same as a cancelled dialog.
				return null;
			}
		}
		#endregion
		
		#region ShowDetailedMSProperties
		/// <summary>
		/// Shows a dialog to set the detailed properties of a MeasurementSeries.
		/// </summary>
		/// <param name="nPage">Page which should be shown. -1 for no specific page.</param>
		public void ShowDetailedMSProperties(short nPage)
		{
			try
			{
				XtraForm objForm   = new XtraForm();
				objForm.Text = ResWinComponents.laDetailMSProperties;
				objForm.Icon = GetApplicationIcon();
				
				ValdeFen.WinComponents.Properties.DetailedMSProperties
					objView = new ValdeFen.WinComponents.Properties.DetailedMSProperties(objForm,
					ValdeFenAPI.GlobalAPI.selectedProject.SelectedMS, nPage);
				objForm.ClientSize = new System.Drawing.Size(
					objView.Size.Width, objView.Size.Height);
				
				objForm.Controls.Add(objView);
				objForm.StartPosition = FormStartPosition.CenterScreen;
				objForm.ShowDialog();
				
				objView.Dispose();
			}
			catch
			{}
		}
		#endregion

		#region ShowCampaignMSManager
		/// <summary>
		/// Gets the Campaign for the selected mp.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnNewCampaign_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
				// The campaign dialog follows the common pattern: the view gets the form, the form
				// is sized to the view, shown centered and disposed after it closes.
				XtraForm objForm   = new XtraForm();
				objForm.Text = ResWinComponents.dpCA;
				ValdeFen.WinComponents.CreateItem.CreateCAItem objView = new ValdeFen.WinComponents.CreateItem.CreateCAItem(objForm);
				objForm.ClientSize = new System.Drawing.Size(objView.Size.Width, objView.Size.Height);
				objForm.Controls.Add(objView);
				objForm.StartPosition = FormStartPosition.CenterScreen;
				objForm.ShowDialog();
				
				objForm.Dispose();
			}
			catch
			{}
		}
		#endregion
		
		
		
		#region DeleteCampaign
		/// <summary>
		/// Deletes the SelectedCampaign.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnDeleteCA_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
				// The popup returns the instruction the user picked; only DELETE goes on to remove
				// the campaign, and an ErrorException from the removal is shown as a message.
				if(ValdeFen.WinComponents.Message.PopUpMessageComp.ShowDialog(ResWinComponents.laDeleteItem, ValdeFen.WinComponents.Message.Instructions.DELETE) ==
					ValdeFen.WinComponents.Message.Instructions.DELETE)
				{
					ValdeFenAPI.GlobalAPI.vDeleteCA(ValdeFenAPI.GlobalAPI.selectedProject.SelectedCA);
				}
			}
			catch(ErrorException objE)
			{
				ValdeFenAPI.GlobalAPI.Notify_Message(this, objE.SysMessage);
			}
		}
		#endregion

		#endregion

		#region MSFunctions

		#region ShowMSManager
		/// <summary>
		/// opens a new Dialogform to edit run, manage and delete MSs.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnNewMS_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
				XtraForm objForm   = new XtraForm();
				objForm.Text = ResWinComponents.dpMS;
				ValdeFen.WinComponents.CreateItem.CreateMSItem objView = new ValdeFen.WinComponents.CreateItem.CreateMSItem(objForm);
				
				objForm.ClientSize = new System.Drawing.Size(objView.Size.Width, objView.Size.Height);
				objForm.Controls.Add(objView);
				objForm.StartPosition = FormStartPosition.CenterScreen;
				objForm.ShowDialog();
				
				objForm.Dispose();
			}
			catch
			{}
		}
		#endregion
		
		#region DeleteMS
		/// <summary>
		/// Deletes the SelectedMS.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnDeleteMS_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
				if(ValdeFen.WinComponents.Message.PopUpMessageComp.ShowDialog(ResWinComponents.laDeleteItem, ValdeFen.WinComponents.Message.Instructions.DELETE) ==
					ValdeFen.WinComponents.Message.Instructions.DELETE)
				{
					// Data sets are scanned from the end; the first one holding the selected
					// series causes all workspace windows of the series' root measurement point to
					// be closed, and the loop stops since that call handles every such window.
					for(int i = m_cobjMSDataSetList.Count -1; i >= 0; --i)
					{
						MSDataSet objDS = m_cobjMSDataSetList[i];
						if (objDS.GetMSByMSID(ValdeFenAPI.GlobalAPI.selectedProject.SelectedMS.ID) != null)
						{
							// close corresponding Workspace
							CloseMPWorkspace(ValdeFenAPI.GlobalAPI.selectedProject.SelectedMS.RootMP, true);
							break;
						}
					}
					// The series is deleted whether or not a workspace held it.
					ValdeFenAPI.GlobalAPI.vDeleteMS(ValdeFenAPI.GlobalAPI.selectedProject.SelectedMS);
				}
			}
			catch(ErrorException objE)
			{
				ValdeFenAPI.GlobalAPI.Notify_Message(this, objE.SysMessage);
			}
		}
		#endregion

		#endregion

		#region ImportFunctions

		#region ASCI_Import/Export

		#region ShowImportDialog()

		/// <summary>
        /// Opens a messagebox, which asks the user if he wants to import a new set of data from a ASCI/csv file.
		/// Furthermore it activates the right import routine.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnCSVImport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{	
				// The dialog starts in the application data folder and offers text, CSV and all
				// files.
				openFileDialog1.InitialDirectory = ValdeFenAPI.GlobalAPI.AppSetting.AppDataPath;
				openFileDialog1.Filter = "Text files (*.txt)|*.txt|CSV Data files (*.csv)|*.csv|All files (*.*)|*.*";
				openFileDialog1.FileName = string.Empty;
				openFileDialog1.Title = ResWinComponents.tcOpenDataCSV;
								
				string szFileName = string.Empty;
				
				if(openFileDialog1.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				
				szFileName = openFileDialog1.FileName;
				// The chosen path is copied out before the dialog is reset and disposed.
				openFileDialog1.Reset();
				openFileDialog1.Dispose();
								
				// Browsing in the file dialog can change the process working directory, so it is
				// set back to the application path before the import runs.
				Environment.CurrentDirectory = ValdeFenAPI.GlobalAPI.AppSetting.AppPath;
				// The file is handed on with the unknown file type.
				ShowDORRARENImportDialog(szFileName, Common.Config.ImportFileType.NivusimUnknown);
			}
			catch
			{}
		}
		#endregion
		
		#region ShowDORRARENImportDialog()

		/// <summary>
		/// view to set the import properties.
		/// </summary>
		/// <param name="szFileName">File to import.</param>
		/// <param name="nFileType">Type of the import file.</param>
		public void ShowDORRARENImportDialog(string szFileName, Common.Config.ImportFileType nFileType)
		{
			try
			{
				XtraForm objForm   = new XtraForm();
				objForm.Text = ResWinComponents.dpImportDialog;
				
				ASCI_Dialog objDialog = new ASCI_Dialog(objForm, szFileName, nFileType);
					
				objForm.ClientSize = new System.Drawing.Size(
						objDialog.Size.Width, objDialog.Size.Height);
				
				objForm.Controls.Add(objDialog);
				objForm.StartPosition = FormStartPosition.CenterScreen;
				objForm.Icon = Menu.GetApplicationIcon();

				objForm.ShowDialog();
					
				objForm.Dispose();
				
				
				// Results are read from the dialog after its host form is disposed; when it asks
				// for the import assistant, the wizard opens on the file it reports.
				if(objDialog.StartImportAssistant)
				{
					ShowGlobalImportDialog(objDialog.ImportFile);
				}
			}
			catch(Exception objE)
			{}
		}
		#endregion

		#region ShowFileDecissionDialog()

		/// <summary>
		/// opens a dialog for the import type.
		/// </summary>
		/// <returns>Selected import type.</returns>
		public Common.Config.ImportFileType ShowFileDecissionDialog()
		{
			// Stays the unknown type if building or showing the dialog fails.
			Common.Config.ImportFileType nImportType = Common.Config.ImportFileType.NivusimUnknown;
			
			try
			{
				XtraForm objForm   = new XtraForm();
				objForm.Text = ResWinComponents.dpFileType;
				
				SelectFileType objView = new SelectFileType(objForm);
				
				objForm.ClientSize = new System.Drawing.Size(
					objView.Size.Width, objView.Size.Height);
				objForm.Icon = GetApplicationIcon();
				objForm.StartPosition = FormStartPosition.CenterScreen;
				
				objForm.Controls.Add(objView);
				// The size handler is attached before SetBounds, so the resize that SetBounds
				// makes already reaches it.
				objForm.SizeChanged +=new System.EventHandler(objFormAppConfig_SizeChanged);
				objForm.SetBounds(100, 100, objView.Size.Width + 15, objView.Size.Height + 28);
				objForm.ShowDialog();
				
				// The type is read only after the modal dialog has closed.
				nImportType = objView.ImportType;
				objForm.Dispose();
			}
			catch
			{}
			
			return nImportType;
		}
		#endregion
		
		#endregion
		
		#region GlobalImportFunctions

		#region ShowImportDialog()

		/// <summary>
		/// view to set the import properties.
		/// </summary>
		/// <param name="szFileName">File to import.</param>
		public void ShowGlobalImportDialog(string szFileName)
		{
			try
			{
				XtraForm objForm   = new XtraForm();
				objForm.Text = ResWinComponents.dpImportAssistant;
				// The wizard gets the form and the file name, which is empty when started from the
				// menu.
				ValdeFen.WinComponents.ASCI_Import_Export.UC_ImportWizard objView = new UC_ImportWizard(objForm, szFileName);

				objForm.ClientSize = new System.Drawing.Size(objView.Size.Width, objView.Size.Height);

				objForm.Controls.Add(objView);
				objForm.StartPosition = FormStartPosition.CenterScreen;
				objForm.Icon = Menu.GetApplicationIcon();

				objForm.ShowDialog();
				objForm.Dispose();
			}
			catch(Exception objE)
			{}
		}
		#endregion

		#region btnGlobalImport_ItemClick()


		/// <summary>
		/// Opens an import dialog.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnGlobalImport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
				// The wizard receives an empty file name rather than a chosen file.
				this.ShowGlobalImportDialog(string.Empty);
			}
			catch
			{}
		}
		#endregion
			
		#endregion
		#endregion
		
		#endregion
		#region DockSettings

		#region btnNewPanel_ItemClick()

		/// <summary>
		/// Adds a new panel to the dokmanager!
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnNewPanel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
				if(m_objDockManger != null)
				{
					// New panels from this entry float instead of docking.
					m_objDockManger.AddPanel(DockingStyle.Float);
				}
				
			}
			catch
			{}
		}
		#endregion
		
		#region btnRestorePanels_ItemClick()
		/// <summary>
		/// Restores the user panels.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnRestorePanels_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			ValdeFenAPI objAPI = ValdeFenAPI.GlobalAPI;
			
			try
			{
				// The user's layout file is preferred, then the default one; if neither exists,
				// nothing is restored.
				string szUserLayout = objAPI.AppSetting.AppPath + Common.Config.LayoutSettingsPath;
				if (!File.Exists(szUserLayout))
				{
					szUserLayout = objAPI.AppSetting.AppPath + Common.Config.DefaultLayoutSettingsPath;
					if (!File.Exists(szUserLayout))
					{
						return;
					}

				}
				
				if(m_objDockManger != null)
				{
					m_objDockManger.RestoreLayoutFromXml(szUserLayout);
				}
				// DockControls maps a panel ID string to the saved entry, either a type name or,
				// for message views, "type name;tag", as written by the save handler.
				Hashtable chtCtrls = objAPI.UserSettings.DockControls;
				
				foreach(DockPanel objPanel in m_objDockManger.Panels)
				{
					string szType = (string) chtCtrls[objPanel.ID.ToString()];
					
					// Panels with no entry, or with a type not handled below, stay empty.
					if(szType != null)
					{
						// Splitting on ';' puts the type name first; only the message view uses a
						// further segment.
						string[] saszParameter = szType.Split(';');
						string szName = saszParameter[0];
						string szValue = string.Empty;
							
						switch(szName)
						{
							case "ValdeFen.WinComponents.Properties.PropertiesView":
							{
								ValdeFen.WinComponents.Properties.PropertiesView objView = new ValdeFen.WinComponents.Properties.PropertiesView(objPanel);
								// Each restored view hooks the panel's ClosedPanel event just as a
								// newly opened one does.
								objPanel.ClosedPanel +=new DevExpress.XtraBars.Docking.DockPanelEventHandler(objDockPanel_ClosedPanel);
								objPanel.Controls.Add(objView);
								// do this only if everything has been intilaized
								objAPI.Notify_SelectedTreeItemChanged(ValdeFenAPI.GlobalAPI.selectedProject, "");
								break;
							}
							case "ValdeFen.WinComponents.Project.ProjectView":
							{
								ValdeFen.WinComponents.Project.ProjectView objView = new ValdeFen.WinComponents.Project.ProjectView(objPanel);
								objPanel.ClosedPanel +=new DevExpress.XtraBars.Docking.DockPanelEventHandler(objDockPanel_ClosedPanel);
								objPanel.Controls.Add(objView);
								objAPI.Notify_ProjectStructureChanged(this, "");
								break;
							}
							case "ValdeFen.WinComponents.Project.UC_GeometryView":
							{
								ValdeFen.WinComponents.Project.UC_GeometryView objView = new ValdeFen.WinComponents.Project.UC_GeometryView(objPanel);
								objPanel.ClosedPanel +=new DevExpress.XtraBars.Docking.DockPanelEventHandler(objDockPanel_ClosedPanel);
								objPanel.Controls.Add(objView);
								break;
							}
							case "ValdeFen.WinComponents.Message.MessageView":
							{
								// The last segment is the message filter, e.g.
								// "ValdeFen.WinComponents.Message.MessageView;Error" gives
								// "Error", which goes into Tag again so the next save keeps it.
								szValue = saszParameter[saszParameter.Length-1];
								ValdeFen.WinComponents.Message.MessageView objView = new ValdeFen.WinComponents.Message.MessageView(objPanel, szValue);
								objView.Tag = szValue;
								objPanel.ClosedPanel +=new DevExpress.XtraBars.Docking.DockPanelEventHandler(objDockPanel_ClosedPanel);
								objPanel.Controls.Add(objView);
								break;
							}
							case "ValdeFen.WinComponents.Calculation.HydraulicCalcView":
							{
								// The calculation view starts without data set or host, fills the
								// panel without border, lends its default name to the panel
								// caption, and only then gets the panel as host.
								ValdeFen.WinComponents.Calculation.HydraulicCalcView objView = new ValdeFen.WinComponents.Calculation.HydraulicCalcView
									(null, null);
								objView.Dock = DockStyle.Fill;
								objView.BorderStyle = BorderStyle.None;
								szValue = ((IWorkingComponent)objView).DefaultName;

								objPanel.ClosedPanel +=new DevExpress.XtraBars.Docking.DockPanelEventHandler(objDockPanel_ClosedPanel);
								objPanel.Controls.Add(objView);
								objPanel.Text = szValue;
								objView.InitHost(objPanel);
								break;
							}
						}
					}
				}
			}
			catch (ErrorException objE)
			{
				// ErrorExceptions are shown as they are; any other failure is reported as a fatal
				// workspace message.
				objAPI.Notify_Message(this, objE.SysMessage);
			}
			catch (Exception objE)
			{
				objAPI.Notify_Message(this, 
					new Common.SysMessage(MsgLevel.Fatal,
					MsgCategory.WorkSpace, MsgAccess.All, objE.Message));
			}
		}
		#endregion
		
		#region btnSavePanels_ItemClick()
		/// <summary>
		/// Writes the user panels =)
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnSavePanels_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			ValdeFenAPI objAPI = ValdeFenAPI.GlobalAPI;
			
			try
			{
				// create string containing usersetting path
				string szUserLayout =  objAPI.AppSetting.AppPath + Common.Config.LayoutSettingsPath;

				// get Hashtable from settings
				Hashtable chtCtrls = objAPI.UserSettings.DockControls;

				// clear it
				chtCtrls.Clear();

				ArrayList chtHT = new ArrayList();

				// build new Hashtable
				List<DockPanel> clstPanels = new List<DockPanel>();
				
				// For each panel, the first child of each control inside it is identified by its
				// ToString text, which is compared with full type names.
				foreach(DockPanel objPanel in m_objDockManger.Panels)
				{
					string szPanelID = objPanel.ID.ToString();
					foreach(Control objView in objPanel.Controls)
					{
						// Controls without children are skipped, since only a first child can be
						// identified.
						if(!chtCtrls.ContainsKey(objPanel.ID) && objView.Controls != null && objView.Controls.Count > 0)
						{
							string szCtrlName = objView.Controls[0].ToString();
							switch(szCtrlName)
							{
								// Views that can be rebuilt on restore are recorded under the
								// panel ID; the message view also stores its Tag, the filter name
								// such as "Warning", after a semicolon.
								case "ValdeFen.WinComponents.Properties.PropertiesView":
								case "ValdeFen.WinComponents.Project.ProjectView":
								case "ValdeFen.WinComponents.Project.UC_GeometryView":
								case "ValdeFen.WinComponents.Calculation.HydraulicCalcView":
									chtCtrls.Add(objPanel.ID.ToString(), string.Format("{0}",objView.Controls[0].ToString()));
									break;
								case "ValdeFen.WinComponents.Message.MessageView":
									chtCtrls.Add(objPanel.ID.ToString(), string.Format("{0};{1}",objView.Controls[0].ToString(), objView.Controls[0].Tag));
									break;
								// Panels holding these views are not kept: they are collected and
								// removed before the layout is saved, so they do not come back on
								// restore.
								case "ValdeFen.WinComponents.Graphic.FillCurve2XAxis":
								case "ValdeFen.WinComponents.Graphic.LineDrawing":
								case "ValdeFen.WinComponents.Graphic.TextLabel":
								case "ValdeFen.WinComponents.Table.FindAndReplace":
								case "ValdeFen.WinComponents.ASCI_Import_Export.ASCI_Dialog":
								case "ValdeFen.WinComponents.ReportGeneration.SB_StormWaterOverflow":
								case "ValdeFen.WinComponents.ReportGeneration.ReportWizard":
								case "ValdeFen.WinComponents.Browser.SytevexWebBrowser":
									clstPanels.Add(objPanel);
									break;
							}
						}
					}
				}
				
				if(m_objDockManger != null)
				{
					foreach(DockPanel objPanel in clstPanels)
					{
						m_objDockManger.RemovePanel(objPanel);
					}
					
					// The panels are removed first so the saved XML holds only restorable panels;
					// the user settings are written after the layout.
					m_objDockManger.SaveLayoutToXml(szUserLayout);

					// write settings
					objAPI.WriteUserSettings();

				}
				chtHT.Clear();
			}
			catch (ErrorException objE)
			{
				objAPI.Notify_Message(this, objE.SysMessage);
			}
			catch (Exception objE)
			{
				objAPI.Notify_Message(this, 
					new Common.SysMessage(MsgLevel.Fatal,
					MsgCategory.WorkSpace, MsgAccess.All, objE.Message));
			}
		}
		
		public void SaveUserLayout()
		{
			// Reuses the save handler; its sender and event arguments are not read, so null is
			// passed.
			this.btnSavePanels_ItemClick(null, null);
		}
		
		#endregion
		
		#endregion

		#region Add Components

		#region Calculations

		#region btnAddCompCalc_ItemClick()
		/// <summary>
		/// It shows the calculations, which are available in this program.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnAddCompCalc_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
				CreateNewCalcView(string.Empty, null, null, Guid.Empty, Guid.Empty);
			}
			catch
			{
				
			}
		}
		#endregion
		
		#region btnEmptyCalc_ItemClick()
		/// <summary>
		/// It shows the calculations, which are available in this program.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnEmptyCalc_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
				CreateNewCalcView(string.Empty, null, null, Guid.Empty, Guid.Empty);
			}
			catch
			{
				
			}
		}
		#endregion

		#endregion

		#region Graphics

		#region btnAddCompGraph_ItemClick()

		/// <summary>
		/// It shows the graphics, which are available in this program.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnAddCompGraph_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
				// The Add entries pass null as data set, while the Empty entries for graphics,
				// tables, statistics and scatter graphs pass the current data set m_objCurDataSet.
				CreateNewGraphView(string.Empty, null, null, Guid.Empty, Guid.Empty);
			}
			catch
			{}
		}
		#endregion

		#region btnEmptyGraph_ItemClick()
		/// <summary>
		/// Creates an empty graphic.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnEmptyGraph_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
				CreateNewGraphView(string.Empty, m_objCurDataSet, null, Guid.Empty, Guid.Empty);
			}
			catch
			{}
		}
		#endregion

		#endregion

		#region Tables

		#region btnAddCompGrid_ItemClick()

		/// <summary>
		/// It shows the grids, which are available in this program.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnAddCompGrid_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
				CreateNewTableView(string.Empty, null, null, Guid.Empty, Guid.Empty);
			}
			catch
			{}
		}
		#endregion

		#region btnEmptyTable_ItemClick()
		/// <summary>
		/// Creates an empty table.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnEmptyTable_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
				CreateNewTableView(string.Empty, m_objCurDataSet, null, Guid.Empty, Guid.Empty);
			}
			catch
			{}
		}
		#endregion

		#endregion

		#region Statistics

		#region btnNewStatisticPanel_ItemClick()

		/// <summary>
		/// A new Counter is created.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnNewStatisticPanel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
				CreateNewStatisticView("", null, null, Guid.Empty, Guid.Empty);
			}
			catch
			{}
		}
		#endregion

		#region btnEmptyStatistic_ItemClick()
		/// <summary>
		/// Creates an empty graphic.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnEmptyStatistic_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
				CreateNewStatisticView(string.Empty, m_objCurDataSet, null, Guid.Empty, Guid.Empty);
			}
			catch
			{}
		}
		#endregion

		#endregion

		#region Scatter Graphs

		#region btnNewScatterPanel_ItemClick()
		/// <summary>
		/// A new ScatterPanel will be created.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnNewScatterPanel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
				CreateNewScatterView(string.Empty, null, -1, 1, null, Guid.Empty, Guid.Empty);
			}
			catch
			{}
		}
		#endregion
		
		#region btnEmptyScatter_ItemClick()
		/// <summary>
		/// Creates an empty scatterpanel
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnEmptyScatter_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
				CreateNewScatterView(string.Empty, m_objCurDataSet, -1, 1, null, Guid.Empty, Guid.Empty);
			}
			catch
			{}
		}
		#endregion
		#endregion

		#region ProjectTreeView

		/// <summary>
		/// A new ProjectTreeView is created and docked in the left documenter.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnAddCompProjTree_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
				// m_GetPanel picks the left side and attaches to a panel already docked there.
				DockPanel objCurDockPanel = m_GetPanel(DockingStyle.Left);
			
				ValdeFen.WinComponents.Project.ProjectView objProjView = new ValdeFen.WinComponents.Project.ProjectView(objCurDockPanel);
				objCurDockPanel.ClosedPanel +=new DevExpress.XtraBars.Docking.DockPanelEventHandler(objDockPanel_ClosedPanel);
				objCurDockPanel.Controls.Add(objProjView);
				
				// Raised after the view is in its panel, so a view listening for this event can
				// fill itself with the project structure.
				ValdeFenAPI.GlobalAPI.Notify_ProjectStructureChanged(this, "");
			}
			catch
			{}
		}
		#endregion

		#region PropertyView

		/// <summary>
		/// A new PropetyView is created and docked in the right documenter.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnAddCompProp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
				DockPanel objCurDockPanel = m_GetPanel(DockingStyle.Right);
				
				ValdeFen.WinComponents.Properties.PropertiesView objPropView = new ValdeFen.WinComponents.Properties.PropertiesView(objCurDockPanel);
				objCurDockPanel.ClosedPanel +=new DevExpress.XtraBars.Docking.DockPanelEventHandler(objDockPanel_ClosedPanel);
				objCurDockPanel.Controls.Add(objPropView);
				
				// As with the project tree, the selected-item notification is raised once the view
				// has been added.
				ValdeFenAPI.GlobalAPI.Notify_SelectedTreeItemChanged(ValdeFenAPI.GlobalAPI.selectedProject, "");
			}
			catch
			{}
		}
		#endregion
		
		#region MessageView Messages
		
		private void btnOpenWarning_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
				
				// The name given to m_vOpenMessagePanel is the message view's filter and ends up
				// in its Tag.
				m_vOpenMessagePanel("Warning");
			}
			catch
			{}
		}
		

		private void btnOpenErrorMessages_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
				
				m_vOpenMessagePanel ("Error");
				
			}
			catch
			{}
		}
		
		private void btnOpenInfo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
				m_vOpenMessagePanel("Info");
			}
			catch
			{}
		}
			
		private void btnOpenMessages_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			try
			{
				m_vOpenMessagePanel("All");
			}
			catch
			{}
		}
	
		/// <summary>
		/// Opens a message view with the given filter in a bottom panel; the Tag copy of the filter
		/// is what the layout save writes next to the type name.
		/// </summary>
		private void m_vOpenMessagePanel(string szName)
		{
			try
			{
				DockPanel objCurDockPanel = m_GetPanel(DockingStyle.Bottom);
				
				ValdeFen.WinComponents.Message.MessageView objMessView = new ValdeFen.WinComponents.Message.MessageView(objCurDockPanel, szName);
				objMessView.Tag = szName;
				
				objCurDockPanel.ClosedPanel +=new DevExpress.XtraBars.Docking.DockPanelEventHandler(objDockPanel_ClosedPanel);
				objCurDockPanel.Controls.Add(objMessView);
			}
			catch
			{}
		}
		
		#endregion

		#region GetPanel
		
		/// <summary>
		/// Returns a new panel for the given side: if a panel is already docked there, the new one
		/// is attached to it via AddPanel, otherwise the dock manager docks a new one on that side.
		/// </summary>
		private DockPanel m_GetPanel(DockingStyle dock)
		{
			try
			{
				DockPanel objRetPanel = null;
				// search for a panel with the same dock
				foreach(DockPanel objDockPanel in m_objDockManger.Panels)
				{
					// Float never counts as a match, so every floating request creates a fresh
					// panel.
					if(objDockPanel.Dock == dock && dock != DockingStyle.Float)
					{
						objRetPanel = objDockPanel;
						break;
					}
				}
				if(objRetPanel == null)
				{
					// add changeble
					return(m_objDockManger.AddPanel(dock));
				}
				else
				{
					// add toggle or window
					return(objRetPanel.AddPanel());
				}
			}
			catch
			{
				// On failure null is returned; callers then fail on the null panel inside their
				// own catch, so nothing is shown.
				return(null);
			}
		}
		#endregion

		#region RunningBar
		/// <summary>
		/// Sets the runningbartext.
		/// ValdeFen needs it ;)
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="szNewText"></param>
		private void GlobalAPI_Event_RunningBarText(object sender, string szNewText)
		{
			// Changes only the caption; visibility stays as the start and stop events set it.
			barRunningAction.Caption = szNewText;
		}

		/// <summary>
		/// Stops the running process.
		/// </summary>
		/// <param name="sender"></param>
		private void GlobalAPI_Event_StopRunningBar(object sender)
		{
			// Stopping disables and hides the item; a later start shows it again with new text.
			barRunningAction.Enabled = false;
			barRunningAction.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
		}

		/// <summary>
		/// Starts a new running process.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="szNewText"></param>
		private void GlobalAPI_Event_StartRunningBar(object sender, string szNewText)
		{
			barRunningAction.Enabled = true;
			barRunningAction.Caption = szNewText;
			barRunningAction.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
		}
		
		#endregion

		#endregion

	}
}
