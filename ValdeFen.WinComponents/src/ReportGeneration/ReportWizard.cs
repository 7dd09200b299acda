/*
 * Builds an XML report configuration and mirrors it in a tree control. The tree has a fixed
 * "Report" root, then one node per workspace data set, with Geometry, Images and Container nodes
 * below it and Graph, Grid, Statistik or text-field nodes inside containers. Workspaces are kept
 * in a Guid-keyed hashtable and a drop-down list, and m_nActiveMSDataSet names the one most
 * operations act on. Focusing a tree node puts a matching property control into PropPanel, and
 * that control writes edits back through the IRepCallProp methods into m_cobjReportConfig. A
 * configuration loaded from a file, at construction or by drag and drop, rebuilds the data sets
 * and the tree through ReloadOnNewConfig. Before saving or generating, SetComponentOrder reorders
 * the XML components to follow the tree order.
 */
#region Using Directives

using DevExpress.Utils;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using ValdeFen.ApplStructure;
using static ValdeFen.ApplStructure.ValdeFenAPI;
using ValdeFen.Common;
using ValdeFen.Utilities;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.Xml.Linq;
using DockPanel = DevExpress.XtraBars.Docking.DockPanel;
using WCContainer = ValdeFen.ApplStructure.WCContainer;
using Scaling = ValdeFen.Common.Config.Scaling;
using NodeType = ValdeFen.Common.Config.NodeType;
using MSDataSetComponents = ValdeFen.Common.Config.MSDataSetComponents;
using ValdeFenVersion = ValdeFen.Common.Config.ValdeFenVersion;
using ReportTypes = ValdeFen.Common.Config.ReportTypes;
using ReportTimeRanges = ValdeFen.Common.Config.ReportTimeRanges;
using CurveTypes = ValdeFen.Common.Config.CurveTypes;
#endregion

namespace ValdeFen.WinComponents.ReportGeneration
{
	/// <summary>
	/// Implements IRepCallProp so the property controls built in
	/// tlReportComposer_FocusedNodeChanged can send edited settings and series changes back to this
	/// control. Each of those controls receives this instance in its constructor.
	/// </summary>
	public class ReportWizard : XtraUserControl, IRepCallProp
	{
		#region private fields
		/// <summary>
		/// Designer component container, disposed by the Dispose(bool) override.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private ComboBoxEdit ddRepComp;
		private ComboBoxEdit ddWorkspace;
		private LabelControl laWorkspace;
		private LabelControl laRepComp;
		private ImageCollection RepImages;
		private TreeList tlReportComposer;
		private TreeListColumn NodeName;
		private RepositoryItemButtonEdit repNodeEdit;
		private PanelControl PropPanel;
		private TreeListColumn NodeID;
		private SimpleButton btnGenReport;
		private SimpleButton btnSaveConfig;
		private SimpleButton btnAddContainer;
		private SimpleButton btnAddGeometry;
		private SimpleButton btnOverwriteConfig;
		private TreeListColumn NodeIndex;
		/// <summary>
		/// Workspace Guid of the data set most operations act on; it is the key into
		/// m_cobjMSDataSets and m_cobjWSDropDown, and Guid.Empty while no workspace is registered.
		/// </summary>
		private Guid m_nActiveMSDataSet;
        /// <summary>
        /// Host passed by the creator; when it is a DockPanel, its ClosingPanel event disposes this
        /// control and culture changes retitle it.
        /// </summary>
        private object m_objHost;
        /// <summary>
        /// Starts true so the public Dispose returns at once until the constructor has finished
        /// wiring handlers; the constructor clears it near its end.
        /// </summary>
        private bool m_IsDisposed = true;
		/// <summary>
		/// Guid to MSDataSet map holding every workspace in the report; filled by
		/// AddMSDataSet2Report and emptied by ReloadOnNewConfig before a loaded configuration is
		/// rebuilt.
		/// </summary>
		private Hashtable m_cobjMSDataSets;
		/// <summary>
		/// Root "ReportConfig" element. It is created lazily by AddMSDataSetXML2Report or replaced
		/// by a loaded file, and holds TitlePage, Header, Footer, TimeRange, Logo and a Workspaces
		/// list.
		/// </summary>
		private XElement m_cobjReportConfig;
		/// <summary>
		/// Numeric suffix for names of newly created workspaces; it is used and then incremented,
		/// so the first workspace gets suffix 0.
		/// </summary>
		private short m_nWSCounter = 0;
		/// <summary>
		/// Next text-field Index. GenerateTextFieldComp uses the value and then increments it,
		/// which is why GenerateNewDocComp reads m_nTFCnt-1: with the counter at 2, the new element
		/// gets Index 2, the counter becomes 3, and the node Index is "2".
		/// </summary>
		private short m_nTFCnt = 0;
		/// <summary>
		/// Data set used for root measurement point, geometry and image checks; set from the
		/// constructor argument, the first workspace added, or the workspace chosen in ddWorkspace.
		/// </summary>
		private MSDataSet m_objMSDataSet;
		/// <summary>
		/// When false, ddWorkspace_SelectedValueChanged does not move the tree focus; it is cleared
		/// while the focus handler syncs the combo so the two handlers do not call each other.
		/// </summary>
		private bool m_bForceUpdate = true;
		/// <summary>
		/// Passed to ReportProps and GeometryProps; cleared once a configuration file is given to
		/// the constructor.
		/// </summary>
		private bool m_bFirstStart = true;
		/// <summary>
		/// Which item set ddRepComp holds: true for the workspace-level items (Container, Geometry,
		/// Images), false for the container-level components.
		/// </summary>
		private bool m_bIsWSSelected = true;
		/// <summary>
		/// Guid to drop-down item map, so the same item instance can be selected in or removed from
		/// ddWorkspace by workspace ID.
		/// </summary>
		private Hashtable m_cobjWSDropDown;
		/// <summary>
		/// Path of the last loaded configuration; target of btnOverwriteConfig and of the pruned
		/// copy written by RemoveMSfromConfig, and reloaded by ReContructActiveMSDataSet.
		/// </summary>
		private string m_szReportConfigFile = string.Empty;
		/// <summary>
		/// ddRepComp index remembered across SwitchDD swaps, so toggling between the two item sets
		/// restores the earlier choice.
		/// </summary>
		private int m_nLastSelectedIndex = 0;
		private string m_szReportFile = string.Empty;
		/// <summary>
		/// True when the control was built with an existing data set; it becomes the default
		/// OpenWorkspace attribute of graph components.
		/// </summary>
		private bool m_bOpenWorkspace;
		#endregion

		#region Designer
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer-generated layout. The tree columns use the field names "name", "ID" and
		/// "Index", which are the keys every SetValue, GetValue and GetDisplayText call in this
		/// class relies on. RepImages supplies the tree's state images, selected by each node's
		/// ImageIndex.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportWizard));
			this.RepImages = new DevExpress.Utils.ImageCollection(this.components);
			this.ddRepComp = new DevExpress.XtraEditors.ComboBoxEdit();
			this.ddWorkspace = new DevExpress.XtraEditors.ComboBoxEdit();
			this.laWorkspace = new DevExpress.XtraEditors.LabelControl();
			this.laRepComp = new DevExpress.XtraEditors.LabelControl();
			this.tlReportComposer = new DevExpress.XtraTreeList.TreeList();
			this.NodeName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.NodeID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.NodeIndex = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.repNodeEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.PropPanel = new DevExpress.XtraEditors.PanelControl();
			this.btnGenReport = new DevExpress.XtraEditors.SimpleButton();
			this.btnSaveConfig = new DevExpress.XtraEditors.SimpleButton();
			this.btnAddContainer = new DevExpress.XtraEditors.SimpleButton();
			this.btnAddGeometry = new DevExpress.XtraEditors.SimpleButton();
			this.btnOverwriteConfig = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.RepImages)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ddRepComp.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ddWorkspace.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tlReportComposer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repNodeEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PropPanel)).BeginInit();
			this.SuspendLayout();
			// 
			// RepImages
			// 
			this.RepImages.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("RepImages.ImageStream")));
			this.RepImages.Images.SetKeyName(0, "Scatter_Graph_16_h_p.png");
			this.RepImages.Images.SetKeyName(1, "Insert_Table_16_h_p.png");
			this.RepImages.Images.SetKeyName(2, "Line_Graph_with_Markers_16_h_p.png");
			this.RepImages.Images.SetKeyName(3, "Charts_and_Graphs_16_h_p.png");
			this.RepImages.Images.SetKeyName(4, "Task_List_16_h_p.png");
			this.RepImages.Images.SetKeyName(5, "Pencil_and_Document_16_h_p.png");
			this.RepImages.Images.SetKeyName(6, "Report_-_Histogram_16_h_p.png");
			this.RepImages.Images.SetKeyName(7, "Shopping_Cart_16_h_p.png");
			this.RepImages.Images.SetKeyName(8, "Shopping_Cart_16_h_p.png");
			this.RepImages.Images.SetKeyName(9, "Layout_Doc_16_h_p.png");
			this.RepImages.Images.SetKeyName(10, "Picture_16_h_p.png");
			// 
			// ddRepComp
			// 
			resources.ApplyResources(this.ddRepComp, "ddRepComp");
			this.ddRepComp.Name = "ddRepComp";
			this.ddRepComp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddRepComp.Properties.Buttons")))),
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddRepComp.Properties.Buttons1"))))});
			this.ddRepComp.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.ddRepComp.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ddRepComp_ButtonClick);
			// 
			// ddWorkspace
			// 
			resources.ApplyResources(this.ddWorkspace, "ddWorkspace");
			this.ddWorkspace.Name = "ddWorkspace";
			this.ddWorkspace.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddWorkspace.Properties.Buttons")))),
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddWorkspace.Properties.Buttons1")))),
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ddWorkspace.Properties.Buttons2"))))});
			this.ddWorkspace.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.ddWorkspace.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ddWorkspace_ButtonClick);
			this.ddWorkspace.SelectedValueChanged += new System.EventHandler(this.ddWorkspace_SelectedValueChanged);
			// 
			// laWorkspace
			// 
			resources.ApplyResources(this.laWorkspace, "laWorkspace");
			this.laWorkspace.Name = "laWorkspace";
			// 
			// laRepComp
			// 
			resources.ApplyResources(this.laRepComp, "laRepComp");
			this.laRepComp.Name = "laRepComp";
			// 
			// tlReportComposer
			// 
			this.tlReportComposer.AllowDrop = true;
			this.tlReportComposer.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
				this.NodeName,
				this.NodeID,
				this.NodeIndex});
			resources.ApplyResources(this.tlReportComposer, "tlReportComposer");
			this.tlReportComposer.Name = "tlReportComposer";
			this.tlReportComposer.OptionsView.ShowColumns = false;
			this.tlReportComposer.OptionsView.ShowIndicator = false;
			this.tlReportComposer.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
				this.repNodeEdit});
			this.tlReportComposer.StateImageList = this.RepImages;
			this.tlReportComposer.TabStop = false;
			this.tlReportComposer.CustomNodeCellEditForEditing += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.tlReportComposer_CustomNodeCellEditForEditing);
			this.tlReportComposer.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.tlReportComposer_CustomDrawNodeCell);
			this.tlReportComposer.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.tlReportComposer_CustomNodeCellEdit);
			this.tlReportComposer.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.tlReportComposer_FocusedNodeChanged);
			this.tlReportComposer.GetStateImage += new DevExpress.XtraTreeList.GetStateImageEventHandler(this.tlReportComposer_GetStateImage);
			this.tlReportComposer.DragDrop += new System.Windows.Forms.DragEventHandler(this.edtMSCol_DragDrop);
			this.tlReportComposer.DragEnter += new System.Windows.Forms.DragEventHandler(this.edtMSCol_DragEnter);
			// 
			// NodeName
			// 
			resources.ApplyResources(this.NodeName, "NodeName");
			this.NodeName.FieldName = "name";
			this.NodeName.Name = "NodeName";
			this.NodeName.OptionsColumn.ReadOnly = true;
			// 
			// NodeID
			// 
			resources.ApplyResources(this.NodeID, "NodeID");
			this.NodeID.FieldName = "ID";
			this.NodeID.Name = "NodeID";
			this.NodeID.OptionsColumn.AllowEdit = false;
			// 
			// NodeIndex
			// 
			resources.ApplyResources(this.NodeIndex, "NodeIndex");
			this.NodeIndex.FieldName = "Index";
			this.NodeIndex.Name = "NodeIndex";
			// 
			// repNodeEdit
			// 
			resources.ApplyResources(this.repNodeEdit, "repNodeEdit");
			this.repNodeEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repNodeEdit.Buttons")))),
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repNodeEdit.Buttons1")))),
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repNodeEdit.Buttons2"))))});
			this.repNodeEdit.Name = "repNodeEdit";
			this.repNodeEdit.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repNodeEdit_ButtonPressed);
			// 
			// PropPanel
			// 
			this.PropPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			resources.ApplyResources(this.PropPanel, "PropPanel");
			this.PropPanel.Name = "PropPanel";
			// 
			// btnGenReport
			// 
			resources.ApplyResources(this.btnGenReport, "btnGenReport");
			this.btnGenReport.Name = "btnGenReport";
			this.btnGenReport.Click += new System.EventHandler(this.btnGenReport_Click);
			// 
			// btnSaveConfig
			// 
			resources.ApplyResources(this.btnSaveConfig, "btnSaveConfig");
			this.btnSaveConfig.Name = "btnSaveConfig";
			this.btnSaveConfig.Click += new System.EventHandler(this.btnSaveConfig_Click);
			// 
			// btnAddContainer
			// 
			resources.ApplyResources(this.btnAddContainer, "btnAddContainer");
			this.btnAddContainer.Name = "btnAddContainer";
			this.btnAddContainer.Click += new System.EventHandler(this.btnAddContainer_Click);
			// 
			// btnAddGeometry
			// 
			resources.ApplyResources(this.btnAddGeometry, "btnAddGeometry");
			this.btnAddGeometry.Name = "btnAddGeometry";
			this.btnAddGeometry.Click += new System.EventHandler(this.btnAddGeometry_Click);
			// 
			// btnOverwriteConfig
			// 
			resources.ApplyResources(this.btnOverwriteConfig, "btnOverwriteConfig");
			this.btnOverwriteConfig.Name = "btnOverwriteConfig";
			this.btnOverwriteConfig.Click += new System.EventHandler(this.btnOverwriteConfig_Click);
			// 
			// ReportWizard
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnOverwriteConfig);
			this.Controls.Add(this.btnAddGeometry);
			this.Controls.Add(this.btnAddContainer);
			this.Controls.Add(this.btnSaveConfig);
			this.Controls.Add(this.btnGenReport);
			this.Controls.Add(this.PropPanel);
			this.Controls.Add(this.tlReportComposer);
			this.Controls.Add(this.laRepComp);
			this.Controls.Add(this.laWorkspace);
			this.Controls.Add(this.ddWorkspace);
			this.Controls.Add(this.ddRepComp);
			this.Name = "ReportWizard";
			((System.ComponentModel.ISupportInitialize)(this.RepImages)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ddRepComp.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ddWorkspace.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tlReportComposer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repNodeEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PropPanel)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

        #region Constructors
        /// <summary>
        /// The order matters: data fields first, then InitializeComponent, then the Report root
        /// node. Next comes either a fresh workspace with a container or the supplied data set, and
        /// only then the optional configuration file, which replaces everything built before it.
        /// </summary>
        public ReportWizard(object objHost, MSDataSet objCurMSDataSet, String szConfigFile)
		{
			m_objHost = objHost;
			m_szReportFile = szConfigFile;

			// Recorded before anything else, because SetGraphPropTags2Default later writes it into
			// new graph components.
			m_bOpenWorkspace = (objCurMSDataSet!=null);

			DockPanel objDP = m_objHost as DockPanel;
			if(objDP!=null)
				objDP.ClosingPanel+=new DevExpress.XtraBars.Docking.DockPanelCancelEventHandler(dp_ClosingPanel);
			// Guid.Empty marks "no active workspace" until AddMSDataSet2Report or the branch below
			// sets one.
			m_nActiveMSDataSet = Guid.Empty;
			m_cobjMSDataSets = new Hashtable();
			m_cobjWSDropDown = new Hashtable();
			if(objCurMSDataSet!=null)
			{
				m_objMSDataSet = objCurMSDataSet;
				m_nActiveMSDataSet = objCurMSDataSet.WorkSpace.ID;
			}
			// Only true when a data set was passed in; copies its selected start and stop into the
			// root measurement point's info as strings.
			if(m_objMSDataSet!=null && m_objMSDataSet.RootMP!=null)
			{
				m_objMSDataSet.RootMP.MPInfo.MPStartTime = m_objMSDataSet.SelectedStart.ToString();
				m_objMSDataSet.RootMP.MPInfo.MPStopTime = m_objMSDataSet.SelectedStop.ToString();
			}

			// Must run before any control field is touched; everything above uses only non-control
			// fields.
			InitializeComponent();

			btnGenReport.Enabled = false;
			btnSaveConfig.Enabled = false;
			ddRepComp.Enabled = false;

			// m_bIsWSSelected starts true, so the workspace-level list is loaded first and index 0
			// selects its first item, Container.
			if(m_bIsWSSelected)
				FillRepCompDDWS();
			else
				FillRepCompDD();
			ddRepComp.SelectedIndex = 0;

			// The Report root is always the first top-level node; other code recognises it by the
			// laReport caption and a null parent.
			TreeListNode objRootNode = tlReportComposer.AppendNode(null,null);
			objRootNode.SetValue("name",ResWinComponents.laReport);
			objRootNode.ImageIndex = 6;

			// Without a data set, a workspace drop-down button press is simulated with the second
			// configured button. ddWorkspace_ButtonClick dispatches on its Kind; on Plus it
			// creates and focuses a workspace node, which is the node btnAddContainer_Click needs
			// to attach a container.
			if(objCurMSDataSet==null)
			{
				DevExpress.XtraEditors.Controls.ButtonPressedEventArgs objEventArgs = new DevExpress.XtraEditors.Controls.ButtonPressedEventArgs(ddWorkspace.Properties.Buttons[1]);
				ddWorkspace_ButtonClick(null,objEventArgs);
				btnAddContainer_Click(null,null);
			}

			ddRepComp.Enabled = false;
			
			// Registers the supplied data set, creates the XML skeleton if needed and appends its
			// workspace node.
			if(objCurMSDataSet!=null)
				AddMSDataSet2Report(objCurMSDataSet);
			
			//Get Event on Culture Changed
			GlobalAPI.Event_UICultureChanged +=new Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);

			// From here on, Dispose performs its cleanup.
			m_IsDisposed = false;

			// ReconstructConfig replaces the tree and data sets built above with those described
			// in the file.
			if(szConfigFile!=string.Empty)
			{
				ReconstructConfig(szConfigFile);
			}

			if(szConfigFile != string.Empty)
			{
				// Nodes[0] is the Report root rebuilt by ReloadOnNewConfig; focusing it shows
				// ReportProps for the loaded configuration.
				tlReportComposer.FocusedNode = tlReportComposer.Nodes[0];
				m_bFirstStart = false;
				if(GlobalAPI.AppSetting.ValdeFenVersion != ValdeFenVersion.ExtendedOnlyOnline) 
				{
					btnSaveConfig.Enabled = true;
					btnOverwriteConfig.Enabled = true;
				}
			}
		}

		/// <summary>
		/// Runs once: m_IsDisposed guards against repeated calls from the host's closing event and
		/// other callers. Property controls are disposed before the maps are cleared and nulled,
		/// then base.Dispose() reaches Dispose(bool) for the designer components.
		/// </summary>
		public void Dispose()
		{
			//Don't work a second time
			if(m_IsDisposed)
				return;

			//Remove Eventhandler
			GlobalAPI.Event_UICultureChanged -= new Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);
			// Iterates from the last control down, so the remaining indices stay valid if
			// disposing a control removes it from PropPanel.Controls.
			if(PropPanel!=null && PropPanel.Controls!=null && PropPanel.Controls.Count>0)
			{
				for(int i = PropPanel.Controls.Count-1; i>= 0; i--)
					(PropPanel.Controls[i] as IReportCompProps).Dispose();
			}

			// After this the maps are null, so any handler that runs later and touches them throws
			// inside its own try/catch.
			m_cobjMSDataSets.Clear();
            m_cobjMSDataSets = null;

			m_cobjWSDropDown.Clear();
            m_cobjWSDropDown = null;

            base.Dispose();

			m_IsDisposed = true;
		}
		#endregion

		#region private events
		/// <summary>
		/// Reads the control's own resources for the new culture and resets the captions. It then
		/// rebuilds the whole tree from the current configuration, because node captions come from
		/// ResWinComponents strings and are compared against them elsewhere.
		/// </summary>
		private void GlobalAPI_Event_UICultureChanged(object cultureInfo, string szCulture)
		{
			// The base name matches the resources this control was built from; ReleaseAllResources
			// at the end frees the sets this manager loaded.
			ResourceManager objRes = new ResourceManager("ValdeFen.WinComponents.ReportGeneration.ReportWizard",typeof(ReportWizard).Assembly);
			CultureInfo objCultures = cultureInfo as CultureInfo;
			//Set Label and captions of GUI Controls
			btnAddContainer.Text = objRes.GetString("btnAddContainer.Text", objCultures);
			btnAddGeometry.Text = objRes.GetString("btnAddGeometry.Text", objCultures);
			btnGenReport.Text = objRes.GetString("btnGenReport.Text", objCultures);
			btnSaveConfig.Text = objRes.GetString("btnSaveConfig.Text", objCultures);
			laRepComp.Text = objRes.GetString("laRepComp.Text", objCultures);
			laWorkspace.Text = objRes.GetString("laWorkspace.Text", objCultures);
			NodeID.Caption = objRes.GetString("NodeID.Caption", objCultures);
			NodeName.Caption = objRes.GetString("NodeName.Caption", objCultures);
			
			//Reload Configuration
			ReloadOnNewConfig(m_cobjReportConfig);

			// The drop-down items are recreated so their captions follow the new culture; the
			// current item set (workspace or component level) is kept.
			if(m_bIsWSSelected)
				FillRepCompDDWS();
			else
				FillRepCompDD();

			//Update Other Captions
			DockPanel dp = m_objHost as DockPanel;
			if(dp!=null)
				dp.Text = ResWinComponents.dpReportGenerator;
			
			//Release ResourceManager
			objRes.ReleaseAllResources();
		}

		private void dp_ClosingPanel(object sender, DevExpress.XtraBars.Docking.DockPanelCancelEventArgs e)
		{
			this.Dispose();
		}
		#endregion

		#region logic for report composition	
		/// <summary>
		/// Registers a workspace data set once; a second call with the same workspace ID returns
		/// without changes. Any exception is swallowed, leaving whatever steps had already run.
		/// </summary>
		private void AddMSDataSet2Report(MSDataSet objNewMSDataSet)
		{
			try
			{
				if(!m_cobjMSDataSets.ContainsKey(objNewMSDataSet.WorkSpace.ID))
				{
					// The new workspace becomes active, and also becomes m_objMSDataSet if none
					// was set yet.
					m_cobjMSDataSets.Add(objNewMSDataSet.WorkSpace.ID,objNewMSDataSet);
					m_nActiveMSDataSet = objNewMSDataSet.WorkSpace.ID;
					if(m_objMSDataSet==null)
						m_objMSDataSet = objNewMSDataSet;
					if(GlobalAPI.AppSetting.ValdeFenVersion != ValdeFenVersion.ExtendedOnlyOnline) 
					{
						// Generate and save are enabled only when the active data set already
						// holds at least one series; the ExtendedOnlyOnline version leaves both
						// buttons as they are.
						if((m_cobjMSDataSets[m_nActiveMSDataSet] as MSDataSet).MSCollection.Count > 0) 
						{
							btnSaveConfig.Enabled = btnGenReport.Enabled = true;
						} 
						else 
						{
							btnSaveConfig.Enabled = btnGenReport.Enabled = false;
						}
					}
				} 
				else 
				{
					return;
				}
				// Selecting the item raises ddWorkspace_SelectedValueChanged before the workspace
				// node exists; the node is appended afterwards by AddMSDataSetXML2Report.
				m_cobjWSDropDown.Add(objNewMSDataSet.WorkSpace.ID, new WinComponentsDropDownItem(objNewMSDataSet.WorkSpace.ID,objNewMSDataSet.WorkSpace.Name));
				ddWorkspace.Properties.Items.Add(m_cobjWSDropDown[objNewMSDataSet.WorkSpace.ID]);
				ddWorkspace.SelectedItem = m_cobjWSDropDown[objNewMSDataSet.WorkSpace.ID];
			
				AddMSDataSetXML2Report(objNewMSDataSet);
			} 
			catch{}
		}

		/// <summary>
		/// Removes a workspace from the map, the tree, the XML and the drop-down. Unknown workspace
		/// IDs are ignored.
		/// </summary>
		private void RemoveMSDataSetFromReport(MSDataSet objMSDataSet)
		{
			try
			{
				if(!m_cobjMSDataSets.ContainsKey(objMSDataSet.WorkSpace.ID))
				{
					return;
					
				} 
				else 
				{
					m_cobjMSDataSets.Remove(objMSDataSet.WorkSpace.ID);
				}
				// Runs while the drop-down still shows the workspace, because
				// RemoveMSDataSetXMLFromReport finds the tree node by the selected item's text.
				RemoveMSDataSetXMLFromReport(objMSDataSet);

				if(m_cobjWSDropDown.ContainsKey(objMSDataSet.WorkSpace.ID))
				{
					WinComponentsDropDownItem objItem = (WinComponentsDropDownItem) m_cobjWSDropDown[objMSDataSet.WorkSpace.ID];
					ddWorkspace.Properties.Items.Remove(objItem);
					// Falls back to the first remaining workspace; with none left, the combo text
					// is cleared and component adding is disabled.
					if (ddWorkspace.Properties.Items.Count > 0)
						ddWorkspace.SelectedIndex = 0;
					else 
					{
						ddWorkspace.Text = string.Empty;
						ddRepComp.Enabled = false;
					}
				}
			}
			catch{}
		}

		//Adding MSDataSet to XML for Saving
		private void AddMSDataSetXML2Report(MSDataSet objMSDataSet)
		{
			// Adds the active workspace to the XML configuration and builds its tree branch: the
			// workspace node, optional Geometry and Images nodes, and one node per LinkContainer
			// with its working components. The entry is looked up by m_nActiveMSDataSet, which
			// AddMSDataSet2Report has just set.
			try
			{
				// On first use the root is created and AddTags2ReportConfig fills in the fixed
				// skeleton; that call clears the root, so it re-adds the Date attribute itself.
				if(m_cobjReportConfig==null)
				{
					m_cobjReportConfig = new XElement("ReportConfig", 
						new XAttribute("Date", DateTime.Now.ToString()) 
						);
					AddTags2ReportConfig();
				}
				XElement xWorkspace;
			
				xWorkspace = GetWSRepresentation(m_nActiveMSDataSet);
				// A missing entry, or one without containers, is replaced by the workspace's own
				// curve-settings XML, or by a default entry when that is null. An entry loaded
				// from a file with containers is kept as it is.
				if(xWorkspace == null || xWorkspace.Elements("LinkContainer").Count() == 0) 
				{
					xWorkspace = objMSDataSet.WorkSpace.vReadCurveSettings();
					if(xWorkspace == null)
						xWorkspace = CreateDefaultWSEntry(objMSDataSet);
					
					//Insert Reportworkspace into Config
					m_cobjReportConfig.Element("Workspaces").Add(xWorkspace);
				} 
				else if(GlobalAPI.AppSetting.ValdeFenVersion != ValdeFenVersion.ExtendedOnlyOnline) 
				{
					//Because Values from CurveSettings are used, which are set at openWorkspace, activation of SaveButton is here possible
					btnSaveConfig.Enabled = btnGenReport.Enabled = true;
				}
				
				//Get Root MS and insert MS to TreeView
				TreeListNode objRootNode = tlReportComposer.AppendNode(null,null);
				// Workspace nodes store their ID as a Guid string, while container nodes store a
				// Guid object; casts elsewhere, such as (string)GetValue("ID") for workspaces and
				// (Guid)GetValue("ID") for containers, depend on this.
				objRootNode.SetValue("name",string.Format("{0}",((MSDataSet)m_cobjMSDataSets[m_nActiveMSDataSet]).WorkSpace.Name));
				objRootNode.SetValue("ID",m_nActiveMSDataSet.ToString());
				objRootNode.ImageIndex = 4;
				// Node kinds are told apart by this Tag string holding an MSDataSetComponents
				// name; component nodes are also matched by their localized caption.
				objRootNode.Tag = MSDataSetComponents.Workspace.ToString();

				//Add Data Geometry
				if(xWorkspace.Element("Geometry")!=null)
				{
					TreeListNode objChild = tlReportComposer.AppendNode(null,objRootNode);
					objChild.SetValue("name", ResWinComponents.laGeometry);
					objChild.SetValue("ID", "");
					objChild.ImageIndex = 9;
					objChild.Tag = MSDataSetComponents.Geometry.ToString();
				}

				//Add Data Image
				if(xWorkspace.Element("Images")!=null)
				{
					TreeListNode objChild = tlReportComposer.AppendNode(null,objRootNode);
					objChild.SetValue("name", ResWinComponents.laImages);
					objChild.SetValue("ID", "");
					objChild.ImageIndex = 10;
					objChild.Tag = MSDataSetComponents.Images.ToString();
				}

				//Look for Containers to declare
				IEnumerable<XElement> xCurveSettings =
					from e in m_cobjReportConfig.Element("Workspaces").Elements("Workspace")
					where (e.Attribute("ID").Value == objMSDataSet.WorkSpace.ID.ToString())
					select e;

				// Every Workspace entry with this ID is scanned, so each of its LinkContainer
				// children gets its own Container node.
				if(xCurveSettings.Count()>0)
				{
					var xContainers = xCurveSettings.Elements("LinkContainer");
					foreach(XElement objCon in xContainers)
					{
						TreeListNode objConNode = tlReportComposer.AppendNode(null,objRootNode);
						objConNode.SetValue("name","Container");
						objConNode.SetValue("ID", new Guid(objCon.Attribute("ID").Value));
						objConNode.ImageIndex = 7;
						objConNode.Tag = MSDataSetComponents.Container.ToString();

						MSDataSetComponents nLinkID = default(MSDataSetComponents);

						if(objCon.Elements("CurveSettings").Count()>0)
						{
							// Only the first CurveSettings of a container is used, to resolve its
							// LinkID into a measurement series and adopt that series' root
							// measurement point.
							XElement xCS = objCon.Elements("CurveSettings").First();
							MeasurementSeries objMS = GlobalAPI.GetMSByID(short.Parse(xCS.Attribute("LinkID").Value),GlobalAPI.activeProject.ProjectName);
							
							if(objMS != null)
								objMSDataSet.RootMP = objMS.RootMP;
							objMSDataSet.RootProject = GlobalAPI.activeProject;
							btnGenReport.Enabled = true;
							if(GlobalAPI.AppSetting.ValdeFenVersion != ValdeFenVersion.ExtendedOnlyOnline) 
							{
								btnSaveConfig.Enabled = true;
							}
						}
						foreach(XElement objComponent in objCon.Elements("WorkingComponent"))
						{
							// Enum.Parse throws on an unknown Type value; the outer catch then
							// stops building the rest of this branch.
							MSDataSetComponents nType = (MSDataSetComponents) Enum.Parse(
								typeof(MSDataSetComponents),objComponent.Attribute("Type").Value);

							//Display capName and saves Type as Tag
							string szCaption = string.Empty;
							// Only Graph, Grid, Statistik and TEXTFIELD produce nodes; any other
							// Type leaves the caption empty and is skipped.
							switch(nType)
							{
								case MSDataSetComponents.Graph:
									szCaption = ResWinComponents.capGraph;
									nLinkID = MSDataSetComponents.Graph;
									break;
								case MSDataSetComponents.Grid:
									szCaption = ResWinComponents.capGrid;
									nLinkID = MSDataSetComponents.Grid;
									break;
								case MSDataSetComponents.Statistik:
									szCaption = ResWinComponents.capStatistik;
									nLinkID = MSDataSetComponents.Statistik;
									break;
								case MSDataSetComponents.TEXTFIELD:
									szCaption = ResWinComponents.capTextField;
									nLinkID = MSDataSetComponents.TEXTFIELD;
									break;
							}
							if(szCaption != string.Empty)
							{
								TreeListNode objChild = tlReportComposer.AppendNode(null,objConNode);
								objChild.SetValue("name",szCaption);
								// The caption set above drives the icon choice in
								// ConfigureComponentImage, so the caption must be set first.
								objChild = ConfigureComponentImage(objChild);
								objChild.Tag = nLinkID.ToString();
								objChild.SetValue("ID",objComponent.Attribute("ID").Value);
								// Text fields can occur several times per container, so their
								// Index column is what tells them apart in later lookups.
								if(nType == MSDataSetComponents.TEXTFIELD)
									objChild.SetValue("Index",Convert.ToInt32(objComponent.Attribute("Index").Value));
							}
						}
					}
				} 

				//Expand All Nodes of the Tree
				objRootNode.ExpandAll();
				// Focusing the workspace node triggers tlReportComposer_FocusedNodeChanged, which
				// shows WorkspaceProps for it.
				tlReportComposer.FocusedNode = objRootNode;
			}
			catch{}
		}

		/// <summary>
		/// Default Workspace entry. Start and stop are DateTime.MinValue in the Config date format;
		/// AddMS2MSDataSet overwrites them with the data set's selected range once a series is
		/// added.
		/// </summary>
		XElement CreateDefaultWSEntry(MSDataSet objMSDataSet) 
		{
			XElement XWorkspace = new XElement("Workspace");
			XWorkspace.Add(new XAttribute("ID",objMSDataSet.WorkSpace.ID.ToString()));
			XWorkspace.Add(new XAttribute("Date",DateTime.Now.ToString(Config.DateTimeFormat, Config.DateTimeFormatInfo)));
			XWorkspace.Add(new XAttribute("Name",objMSDataSet.WorkSpace.Name));
			XWorkspace.Add(new XAttribute("StartTime", DateTime.MinValue.ToString(Config.DateTimeFormat, Config.DateTimeFormatInfo)));
			XWorkspace.Add(new XAttribute("StopTime", DateTime.MinValue.ToString(Config.DateTimeFormat, Config.DateTimeFormatInfo)));
			XWorkspace.Add(new XAttribute("IsFixedAxis", bool.FalseString));
			XWorkspace.Add(new XAttribute("Scaling", Scaling.Default.ToString()));
			return XWorkspace;
		}

		/// <summary>
		/// Default Geometry block with all four show flags true, today's short date and blank text
		/// fields. The child names must match the ones CopyGeometryProps copies from GeometryProps.
		/// </summary>
		XElement CreateDefaultGeometryEntry() 
		{
			XElement XGeometry = new XElement("Geometry");
			XGeometry.Add(new XElement("ShowParameterTable", bool.TrueString));
			XGeometry.Add(new XElement("ShowGeometryGraphic", bool.TrueString));
			XGeometry.Add(new XElement("ShowDischargeCurve", bool.TrueString));
			XGeometry.Add(new XElement("ShowValueTable", bool.TrueString));
			XGeometry.Add(new XElement("Date",DateTime.Now.ToShortDateString()));
			XGeometry.Add(new XElement("Project",""));
			XGeometry.Add(new XElement("Construction",""));
			XGeometry.Add(new XElement("MeasurementPoint",""));
			XGeometry.Add(new XElement("Lastname",""));
			XGeometry.Add(new XElement("Firstname",""));
			XGeometry.Add(new XElement("Street",""));
			XGeometry.Add(new XElement("City",""));
			XGeometry.Add(new XElement("Editor",""));
			return XGeometry;
		}

		/// <summary>
		/// Image entry with empty ID, Name, Date and Comment attributes, filled in later by the
		/// image property control.
		/// </summary>
		XElement CreateDefaultImageEntry() 
		{
			XElement XImage = new XElement("Image");
			XImage.Add(new XAttribute("ID",""));
			XImage.Add(new XAttribute("Name",""));
			XImage.Add(new XAttribute("Date",""));
			XImage.Add(new XAttribute("Comment",""));
			return XImage;
		}

		/// <summary>
		/// The default geometry block followed by the measurement point's own geometry
		/// configuration as a child element.
		/// </summary>
		XElement CreateGeometryEntry(XElement xConfig) 
		{
			XElement XGeometry = CreateDefaultGeometryEntry();
			XGeometry.Add(xConfig);
			return XGeometry;
		}

		/// <summary>
		/// Builds a default image entry whose ID is the given string; AddImage passes the Guid
		/// string of the new Images node.
		/// </summary>
		XElement CreateImageEntry(XElement xConfig, string nGuidID) 
		{
			XElement XImage = CreateDefaultImageEntry();
			XImage.Attribute("ID").Value = nGuidID;
			return XImage;
		}

		//Removing XML from MSDataSet
		private void RemoveMSDataSetXMLFromReport(MSDataSet objMSDataSet)
		{
			// Removes the selected workspace's node from the tree, then every Workspace entry with
			// the data set's ID from the XML. Without a configuration nothing happens.
			try 
			{
				if(m_cobjReportConfig==null)
					return;
				
				//Get Index of MSDataSet to be deleted
				TreeListNode objRemovable = null;
				// Only top-level nodes are compared, by caption against the selected drop-down
				// text; with duplicate names the last match is removed.
				foreach (TreeListNode objCurNode in tlReportComposer.Nodes) 
				{
					if (objCurNode.GetDisplayText("name") == ddWorkspace.SelectedItem.ToString())
						objRemovable = objCurNode;
				}

			    if(objRemovable != null)
				{
					tlReportComposer.Nodes.Remove(objRemovable);
					tlReportComposer.Invalidate();
				}

				IEnumerable<XElement> xConfig = 
					from conf in m_cobjReportConfig.Element("Workspaces").Elements("Workspace")
					where (conf.Attribute("ID").Value ==
					objMSDataSet.WorkSpace.ID.ToString())
					select conf;
				if (xConfig != null && xConfig.Count() > 0) 
				{
					// Extensions.Remove materialises the query before detaching, so removing while
					// the query is still pending is not a problem here.
					xConfig.Remove();
				} 
				else 
				{
					return;
				}
			} 
			catch
			{}
		}

		//Graphical representation of report component
		private TreeListNode ConfigureComponentImage(TreeListNode objCurNode)
		{
			// Sets ImageIndex from the node caption by comparing it with the current-culture
			// resource strings. A caption from another culture matches nothing and keeps its old
			// icon. Returns the same node, or null on exception; callers assign the result back.
			try 
			{
				if(objCurNode.GetDisplayText("name") == ResWinComponents.capGrid)
				{
					objCurNode.ImageIndex = 1;
				}
				else if(objCurNode.GetDisplayText("name") == ResWinComponents.capGraph)
				{
					objCurNode.ImageIndex = 2;
				}
				else if(objCurNode.GetDisplayText("name") == ResWinComponents.capStatistik)
				{
					objCurNode.ImageIndex = 3;
				}
				else if(objCurNode.GetDisplayText("name") == ResWinComponents.laMP)
				{
					objCurNode.ImageIndex = 4;
				}
				else if(objCurNode.GetDisplayText("name") == ResWinComponents.laReport)
				{
					objCurNode.ImageIndex = 6;
				}
				else if(objCurNode.GetDisplayText("name") == ResWinComponents.capTextField)
				{
					objCurNode.ImageIndex = 5;
				}
				
					//This is the ReportGeometry and not a Geometryoption in a container
				else if(objCurNode.GetDisplayText("name") == ResWinComponents.laGeometry)
				{
					objCurNode.ImageIndex = 9;
				}

				return objCurNode;
			} 
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Rebuilds the fixed configuration skeleton. RemoveAll drops all attributes and children,
		/// so any earlier content, including the workspaces, is lost.
		/// </summary>
		private void AddTags2ReportConfig()
		{
			if(m_cobjReportConfig != null)
				m_cobjReportConfig.RemoveAll();

			m_cobjReportConfig.Add(
				new XAttribute("Date",DateTime.Now.ToString())
				);

			// Child names of TitlePage, Header, Footer and TimeRange must match those
			// CopyRepConfProps reads and writes.
			m_cobjReportConfig.Add(
				new XElement("TitlePage",
				new XElement("Title"),
				new XElement("Author"),
				new XElement("Description"),
				new XElement("Date"),
				new XElement("Revision"),
				new XElement("Logo")
				));
			
			m_cobjReportConfig.Add(
				new XElement("Header",
				new XElement("Left"),
				new XElement("Center"),
				new XElement("Right")
				));

			m_cobjReportConfig.Add(
				new XElement("Footer",
				new XElement("Left"),
				new XElement("Center"),
				new XElement("Right")
				));

			// The time range defaults to workspace mode, with start and stop taken from the
			// workspace bar in the Config date format, and one separate page per range.
			m_cobjReportConfig.Add(
				new XElement("TimeRange",
				new XElement("RangeMode", ReportTimeRanges.Workspace.ToString()),
				new XElement("Start",ValdeFen.WinComponents.BaseMenu.BaseComp.Menu.StartFromWorksaceBar().ToString(Config.DateTimeFormat, Config.DateTimeFormatInfo)),
				new XElement("Stop", ValdeFen.WinComponents.BaseMenu.BaseComp.Menu.StopFromWorksaceBar().ToString(Config.DateTimeFormat, Config.DateTimeFormatInfo)),
				new XElement("SeparatePage4TimeRange", bool.TrueString)
				));

			m_cobjReportConfig.Add(
				new XElement("Logo")
				);

			m_cobjReportConfig.Add(
				new XElement("Workspaces")
				);
		}
		#endregion
		
		#region Tree Methods
		/// <summary>
		/// Draws only the focused node by hand: the cell is cleared, then a highlight box just
		/// large enough for the text is painted. Other nodes keep default drawing; paint errors are
		/// swallowed.
		/// </summary>
		private void tlReportComposer_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
		{
			try
			{
				TreeList objListCtrl = sender as TreeList;
				if(e.Node==objListCtrl.FocusedNode)
				{
					e.Graphics.FillRectangle(SystemBrushes.Window,e.Bounds);
					Rectangle objRect;
					// The width is the measured text width plus one pixel, so the highlight covers
					// the caption only, not the whole cell.
					objRect = new Rectangle(e.EditViewInfo.ContentRect.Left,
						e.EditViewInfo.ContentRect.Top,
						Convert.ToInt32(e.Graphics.MeasureString(e.CellText, tlReportComposer.Font).Width +1),
						Convert.ToInt32(e.Graphics.MeasureString(e.CellText, tlReportComposer.Font).Height));
					e.Graphics.FillRectangle(SystemBrushes.Highlight,objRect);
					e.Graphics.DrawString(e.CellText,tlReportComposer.Font,SystemBrushes.HighlightText, objRect);
					((CustomDrawEventArgs)e).Handled = true;
				}
			}
			catch{}
		}

		private void tlReportComposer_GetStateImage(object sender, GetStateImageEventArgs e)
		{
			// State images follow each node's ImageIndex, so setting ImageIndex is all it takes to
			// change a node's icon.
			e.NodeImageIndex = e.Node.ImageIndex;
		}

		/// <summary>
		/// Handles the in-place editor buttons: Left and Right move the focused node among its
		/// siblings, Delete removes it after confirmation. The tree order set here is copied into
		/// the XML later by SetComponentOrder.
		/// </summary>
		private void repNodeEdit_ButtonPressed(object sender, ButtonPressedEventArgs e)
		{
			try 
			{
				tlReportComposer.BeginUpdate();
				switch(e.Button.Kind)
				{
					case ButtonPredefines.Left:
					// Moving is bounded by the sibling list: the first node cannot move left and
					// the last cannot move right.
					if(tlReportComposer.FocusedNode.PrevNode!=null)
					{
						tlReportComposer.SetNodeIndex(tlReportComposer.FocusedNode,tlReportComposer.GetNodeIndex(tlReportComposer.FocusedNode)-1);
					}
					break;
					case ButtonPredefines.Right:
					if(tlReportComposer.FocusedNode.NextNode!=null)
					{
						tlReportComposer.SetNodeIndex(tlReportComposer.FocusedNode,tlReportComposer.GetNodeIndex(tlReportComposer.FocusedNode)+1);
					}
					break;
					case ButtonPredefines.Delete:

					// Top-level nodes (Report root and workspaces) have no parent and are never
					// deleted here.
					if(tlReportComposer.FocusedNode.ParentNode!=null)
					{
						//Ask if the user really wants to delete the node
						DialogResult nResult = MessageBox.Show(ResWinComponents.msgRemoveListItem, ResWinComponents.dpRemoveListItem,
							MessageBoxButtons.YesNo,MessageBoxIcon.Question);
						if(nResult == DialogResult.Yes)
						{
							//Remove Geometry Entry
							if(tlReportComposer.FocusedNode.GetDisplayText("name") == ResWinComponents.laGeometry)
							{
								// A Geometry node's XML lives on its workspace entry, so the
								// parent must be a workspace node for its Geometry element to be
								// removed.
								if(tlReportComposer.FocusedNode.ParentNode.Tag!=null && (string)tlReportComposer.FocusedNode.ParentNode.Tag == MSDataSetComponents.Workspace.ToString())
								{
									XElement xChildren = GetWSRepresentation(
										new Guid(tlReportComposer.FocusedNode.ParentNode.GetDisplayText("ID")));
									if(xChildren!=null && xChildren.Elements().Count() > 0 )
									{
										if (xChildren.Element("Geometry") != null)
											xChildren.Element("Geometry").Remove();
									}
								}
							}
							else if (tlReportComposer.FocusedNode.GetDisplayText("name") == ResWinComponents.laContainer) 
							{
								// The container is removed from both the XML and the WCContainer
								// list of m_objMSDataSet's workspace.
								RemoveCompFromRepConf(tlReportComposer.FocusedNode);
								WCContainer objContainer = 
									m_objMSDataSet.GetWCContainer(new Guid(tlReportComposer.FocusedNode.GetDisplayText("ID")));
								if(objContainer!=null)
									m_objMSDataSet.WorkSpace.LinkContainer.Remove(objContainer);
							}
							else if(tlReportComposer.FocusedNode.GetDisplayText("name") == ResWinComponents.laImages)
							{
								// Images, like Geometry, belong to the workspace entry, so the
								// whole Images element is dropped.
								XElement xChildren = GetWSRepresentation(
									new Guid(tlReportComposer.FocusedNode.ParentNode.GetDisplayText("ID")));
								if(xChildren!=null && xChildren.Elements().Count() > 0 )
								{
									if (xChildren.Element("Images") != null)
										xChildren.Element("Images").Remove();
								}
								RemoveCompFromRepConf(tlReportComposer.FocusedNode);
							}
								//Graph, Grid or Statistik
							else 
							{
								RemoveCompFromRepConf(tlReportComposer.FocusedNode);
							}
							// The node is removed only after its XML counterpart, because
							// RemoveCompFromRepConf reads the focused node's ID, caption and
							// Index.
							tlReportComposer.DeleteNode(tlReportComposer.FocusedNode);
						}
					}
					break;
				}
				tlReportComposer.EndUpdate();
				tlReportComposer.Invalidate();
			}
			catch{}
		}

		/// <summary>
		/// Deletes a node's XML counterpart. Containers are matched by node ID. Text fields are
		/// matched by Type and Index within the focused node's container. Other components are
		/// matched by Type alone, because each may appear only once per container.
		/// </summary>
		private void RemoveCompFromRepConf(TreeListNode objCurNode) 
		{
			try
			{
				XElement xWS = GetWSRepresentation(m_nActiveMSDataSet);
				// The container is found by walking up from the focused node, so callers must keep
				// the node being removed focused.
				XElement xCon = GetContainerRepresentation(m_nActiveMSDataSet, GetCurrentActiveContainer());

				//Remove Container
				if((string)objCurNode.Tag == MSDataSetComponents.Container.ToString())
				{
					XElement xRemoveCon = GetContainerRepresentation(m_nActiveMSDataSet, (Guid)objCurNode.GetValue("ID"));
					if(xRemoveCon!=null)
					{
						xRemoveCon.Remove();
					}
				}

				//Images are not part of a container
				else if(objCurNode.GetDisplayText("name") == ResWinComponents.capImage)
				{
				}

				//Remove Textfield
				else if(objCurNode.GetDisplayText("name") == ResWinComponents.capTextField)
				{
					// Index is compared numerically, so "2" in the node and "02" in the XML still
					// match.
					IEnumerable<XElement> xName =
						from comp in xCon.Elements("WorkingComponent")
						where (
						comp.Attribute("Type").Value == GetNodeType(objCurNode.GetDisplayText("name")) &&
						Convert.ToInt16(comp.Attribute("Index").Value) == Convert.ToInt16(objCurNode.GetDisplayText("Index")))
						select comp;
					if (xName != null && xName.Count() > 0)
					{
						xName.Remove();
					}
				}

				//Remove other components, because they are unique in container
				else
				{
					if(xCon!=null)
					{
						IEnumerable<XElement> xName =
							from comp in xCon.Elements("WorkingComponent")
							where (comp.Attribute("Type").Value == GetNodeType(objCurNode.GetDisplayText("name")))
							select comp;
						if (xName != null && xName.Count() > 0)
						{
							xName.Remove();
						}
					}
				}
			}
			catch
			{}
		}

		/// <summary>
		/// Maps a localized caption to the MSDataSetComponents name stored in the Type attribute;
		/// any other caption yields an empty string, which matches no component.
		/// </summary>
		private string GetNodeType(string szNodeName) 
		{
			try 
			{
				if (szNodeName == ResWinComponents.capGraph) 
				{
					return MSDataSetComponents.Graph.ToString();
				}
				else if (szNodeName == ResWinComponents.capGrid) 
				{
					return MSDataSetComponents.Grid.ToString();
				}
				else if (szNodeName == ResWinComponents.capStatistik) 
				{
					return MSDataSetComponents.Statistik.ToString();
				}
				else if (szNodeName == ResWinComponents.capTextField)
				{
					return MSDataSetComponents.TEXTFIELD.ToString();
				}
				return string.Empty;
			} 
			catch
			{
				return string.Empty;
			}
		}

		private void tlReportComposer_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
		{
			// Every cell uses repNodeEdit, so the move and delete buttons appear on whichever node
			// is edited.
			e.RepositoryItem = repNodeEdit;
		}
		
		/// <summary>
		/// Handles the Plus button of ddRepComp: workspace-level items go to AddContainer,
		/// AddGeometry or AddImage. Components are added to the focused container, or to the
		/// container of the focused component.
		/// </summary>
		private void ddRepComp_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			try 
			{
				WinComponentsDropDownItem objSelected = ddRepComp.SelectedItem as WinComponentsDropDownItem;
				MSDataSetComponents nEnum = (MSDataSetComponents)objSelected.Key;
				switch(e.Button.Kind)
				{
					case DevExpress.XtraEditors.Controls.ButtonPredefines.Plus:
					//Container
					if(((WinComponentsDropDownItem)ddRepComp.SelectedItem).Key.ToString()== MSDataSetComponents.Container.ToString())
					{
						AddContainer();
					}
					//Geometry
					else if(((WinComponentsDropDownItem)ddRepComp.SelectedItem).Key.ToString()== MSDataSetComponents.Geometry.ToString())
					{
						AddGeometry();
					}
					//Images
					else if(((WinComponentsDropDownItem)ddRepComp.SelectedItem).Key.ToString()== MSDataSetComponents.Images.ToString())
					{
						AddImage();
					}
					//Graph || Statistics || Grid
					else 
					{
						TreeListNode objChild = null;
						//If SelectedNode is Containerelement, Container has not gone through validation
						if((string)tlReportComposer.FocusedNode.Tag == 	MSDataSetComponents.Container.ToString())
						{
							// A second Graph, Grid or Statistik in the same container is refused
							// by caption; text fields may repeat.
							if(!RepCompAlreadyExists(
								tlReportComposer.FocusedNode,objSelected.ToString()) || nEnum == MSDataSetComponents.TEXTFIELD)
							{
								objChild = tlReportComposer.AppendNode(null,tlReportComposer.FocusedNode);
								objChild = GenerateNewDocComp(objChild,tlReportComposer.FocusedNode);
							}
						} 
						else if((string)tlReportComposer.FocusedNode.ParentNode.Tag == MSDataSetComponents.Container.ToString())
						{
							if(!RepCompAlreadyExists(
								tlReportComposer.FocusedNode.ParentNode,objSelected.ToString()) || nEnum == MSDataSetComponents.TEXTFIELD)
							{
								objChild = tlReportComposer.AppendNode(null,tlReportComposer.FocusedNode.ParentNode);
								objChild = GenerateNewDocComp(objChild,tlReportComposer.FocusedNode.ParentNode);
							}
						}
						if(objChild != null)
						{
							// The new node takes the focused node's index. With a component at
							// index 1 of 3 focused, the new node goes to 1 and the old one shifts
							// to 2. When the container itself is focused, its own index among the
							// workspace's children is used.
							tlReportComposer.SetNodeIndex(objChild,tlReportComposer.GetNodeIndex(tlReportComposer.FocusedNode));
							tlReportComposer.FocusedNode = objChild;
						}
					}
					break;
				}
			}
			catch{}
		}
		//Method for constructing the report, which is invoked at first by clicking
		private TreeListNode GenerateNewDocComp(TreeListNode objNewNode,TreeListNode objParent)
		{
			// Creates the XML for the component selected in ddRepComp, adds it to the focused
			// container and names, identifies and decorates the new node. Returns null if anything
			// fails, for example when no container element is found.
			try 
			{
				MSDataSetComponents nName = 
					(MSDataSetComponents)
					(ddRepComp.SelectedItem as WinComponentsDropDownItem).Key;
				WinComponentsDropDownItem objSelected = ddRepComp.SelectedItem as WinComponentsDropDownItem;
				objNewNode.SetValue("name",objSelected.ToString());
				//Search for Graph, Grid & Co. related CurveSettings Object by retrieving MSDataSet from XML
				XElement xCon = GetContainerRepresentation(m_nActiveMSDataSet, GetCurrentActiveContainer());
			
				//Search for Parent CurveSettings in XML - Check if Parent is Curve
				XElement xGen = null;
				if(nName == MSDataSetComponents.Grid)
				{
					xGen = GenerateGridComp();
				} 
				else if(nName == MSDataSetComponents.Graph)
				{
					xGen = GenerateGraphComp();
				} 
				else if(nName == MSDataSetComponents.Statistik)
				{
					xGen = GenerateStatisticComp();
				}
				else if (nName == MSDataSetComponents.TEXTFIELD) 
				{
					xGen = GenerateTextFieldComp();
					// GenerateTextFieldComp has already post-incremented m_nTFCnt, so minus one
					// gives the Index it just wrote.
					objNewNode.SetValue("Index",(m_nTFCnt-1).ToString());
				}

			
				//Container element from Report is added to ReportXML
				xCon.Add(xGen);
			
				// All four generators set an ID attribute, so node and element share a Guid;
				// SetComponentOrder and MoveXMLComp2Back rely on this match.
				if(xGen != null && xGen.Attribute("ID") != null)
				{
					objNewNode.SetValue("ID", xGen.Attribute("ID").Value);
				}
				else
				{
					objNewNode.SetValue("ID", Guid.NewGuid().ToString());
				}
			
				//Configure Gui
				objNewNode = ConfigureComponentImage(objNewNode);
				return objNewNode;
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Walks from the focused node up through its parents to the first Container-tagged node
		/// and returns that node's Guid. Guid.Empty means none was found, and it matches no
		/// container in later lookups.
		/// </summary>
		private Guid GetCurrentActiveContainer() 
		{
			Guid nID = Guid.Empty;
			try
			{
				short nLoop = 10;
				TreeListNode objCur = tlReportComposer.FocusedNode;
				while(objCur!=null || nLoop >= 0)
				{
					if(objCur != null && objCur.Tag != null && (string)objCur.Tag == MSDataSetComponents.Container.ToString())
					{
						nID = (Guid)objCur.GetValue("ID");
						return nID;
					}
					nLoop--;
					if(objCur!=null)
						objCur = objCur.ParentNode;
				}
			}
			catch
			{}
			return nID;
		}

		//Method to see if the RepComp has been selected before
		private bool RepCompAlreadyExists(TreeListNode objParent,string szNewRepComp)
		{
			// True when any direct child of objParent shows the same caption as the new component;
			// false otherwise or on error.
			bool bReturn = false;
			try
			{
				foreach (TreeListNode objChild in objParent.Nodes)
				{
					if(objChild.GetDisplayText("name") == szNewRepComp)
						bReturn = true;
				}
			}
			catch
			{
				bReturn = false;
			}
			return bReturn;
		}

		/// <summary>
		/// Enables the three editor buttons and then disables some by position: all three on the
		/// Report root, the third on top-level nodes whose caption contains laMP (as generated
		/// workspace names do), and the first two on a Geometry node directly under Report.
		/// </summary>
		private void tlReportComposer_CustomNodeCellEditForEditing(object sender, GetCustomNodeCellEditEventArgs e)
		{
			try
			{
				repNodeEdit.Buttons[0].Enabled = true;
				repNodeEdit.Buttons[1].Enabled = true;
				repNodeEdit.Buttons[2].Enabled = true;
				//Report
				if(tlReportComposer.FocusedNode.ParentNode == null && tlReportComposer.FocusedNode.GetDisplayText("name") == ResWinComponents.laReport)
				{
					repNodeEdit.Buttons[0].Enabled = false;
					repNodeEdit.Buttons[1].Enabled = false;
					repNodeEdit.Buttons[2].Enabled = false;
				}
				//Workspace
				if(tlReportComposer.FocusedNode.ParentNode == null && tlReportComposer.FocusedNode.GetDisplayText("name").Contains(ResWinComponents.laMP))
				{
					repNodeEdit.Buttons[2].Enabled = false;
				}
				//Geometry 
				if(tlReportComposer.FocusedNode.ParentNode!=null && 
					tlReportComposer.FocusedNode.ParentNode.GetDisplayText("name")==ResWinComponents.laReport &&
					tlReportComposer.FocusedNode.GetDisplayText("name") == ResWinComponents.laGeometry)
				{
					repNodeEdit.Buttons[0].Enabled = false;
					repNodeEdit.Buttons[1].Enabled = false;
				} 
			}
			catch{}
		}

		/// <summary>
		/// The central dispatcher for node focus. It updates the active workspace and button
		/// states, disposes the old property control, syncs ddWorkspace and then creates the
		/// property control that matches the node's caption or Tag. Exceptions are swallowed, which
		/// can leave the panel empty.
		/// </summary>
		private void tlReportComposer_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
		{
			try 
			{
				// Only the node itself or its direct parent is matched by name to a workspace; for
				// a component node the parent is a container, so the active workspace stays as it
				// was.
				if(tlReportComposer.FocusedNode.ParentNode==null)
					UpdateActiveMSDataSet(tlReportComposer.FocusedNode);
				else 
					UpdateActiveMSDataSet(tlReportComposer.FocusedNode.ParentNode);
				
				//Check if MS is in collection
				if(Check4MSInCollection())
				{
					// Generate and save stay enabled only while every registered data set has at
					// least one series.
					if(GlobalAPI.AppSetting.ValdeFenVersion != ValdeFenVersion.ExtendedOnlyOnline) 
					{
						btnGenReport.Enabled = btnSaveConfig.Enabled = true;
					}
				}
				else 
				{
					btnGenReport.Enabled = false;
				}

				ddRepComp.Enabled = true;
				ddWorkspace.Enabled = true;
				// Both add buttons start disabled and are re-enabled only for workspace nodes
				// below.
				btnAddContainer.Enabled = false;
				btnAddGeometry.Enabled = false;
				
				//Remove Control from PropPanel
				if(PropPanel.Controls.Count>0)
				{
					(PropPanel.Controls[0] as IReportCompProps).Dispose();
				}
				
				//Set Active Workspace in ComboBox - because of the order of the controls -
				//ComboBox in Propertiespanel must be created after sorting components
				TreeListNode objCurNode = tlReportComposer.FocusedNode;
				// While the combo is synced to the workspace ancestor, m_bForceUpdate is false, so
				// ddWorkspace_SelectedValueChanged does not move the focus and re-enter this
				// handler.
				m_bForceUpdate = false;
				while(objCurNode!=null)
				{
					if((string)objCurNode.Tag == MSDataSetComponents.Workspace.ToString())
					{
						if(m_cobjWSDropDown.ContainsKey(new Guid((string)objCurNode.GetValue("ID"))))
						{
							ddWorkspace.SelectedItem = (WinComponentsDropDownItem) 
								m_cobjWSDropDown[new Guid((string) objCurNode.GetValue("ID"))];
						}
						else 
						{
							ddWorkspace.SelectedIndex = 0;
						}
					}
					objCurNode = objCurNode.ParentNode;
				}
				m_bForceUpdate = true;

				//Check Components for Graphicals and Create ComponentProps Panel
				if(e.Node.GetDisplayText("name")== ResWinComponents.capGraph)
				{
					// SwitchDD(false) puts component items into ddRepComp for graph, report,
					// container, grid, statistics and text-field nodes; workspace, geometry and
					// image nodes get the workspace-level items.
					SwitchDD(false);
					GraphProps objProps = new GraphProps(m_nActiveMSDataSet,GetCurrentActiveContainer(),this);
					XElement XProps = GetComponentRepresentation(m_nActiveMSDataSet,GetCurrentActiveContainer(),MSDataSetComponents.Graph);
					if(XProps!=null)
					{
						// Defaults are filled in first, so configurations saved before an
						// attribute existed still give the control a complete set.
						XProps = SetGraphPropTags2Default(XProps);
						((IReportCompProps) objProps).SetPropConfig(XProps);
					}
					PropPanel.Controls.Add(objProps);
				}
				else if(e.Node.GetDisplayText("name")== ResWinComponents.laReport)
				{
					SwitchDD(false);
					ddRepComp.Enabled = false;
					// The Report node edits the whole configuration root, so ReportProps receives
					// m_cobjReportConfig itself.
					ReportProps objProps = new ReportProps(m_nActiveMSDataSet, this, ReportTypes.Png,m_bFirstStart,m_objMSDataSet);
					((IReportCompProps)objProps).SetPropConfig(m_cobjReportConfig);
					PropPanel.Controls.Add(objProps);
				}
				else if(e.Node.Tag!=null && (string)e.Node.Tag == MSDataSetComponents.Workspace.ToString())
				{
					SwitchDD(true);
					btnAddContainer.Enabled = true;
					WorkspaceProps objComProps = 
						new WorkspaceProps(m_nActiveMSDataSet,this,(MSDataSet)m_cobjMSDataSets[m_nActiveMSDataSet]);
					XElement xWS = GetWSRepresentation(m_nActiveMSDataSet);
					if (xWS != null) {
						((IReportCompProps) objComProps).SetPropConfig(xWS);
						// Workspace properties get a second SetPropConfig call with the root
						// measurement point's info when one is known.
						if (m_objMSDataSet.RootMP != null) 
						{
							((IReportCompProps)objComProps).SetPropConfig(m_objMSDataSet.RootMP.MPInfo.MPInfoAsXML());
						}
					}
					PropPanel.Controls.Add(objComProps);

					btnAddGeometry.Enabled = true;
					btnAddContainer.Enabled = true;
				}
				else if(e.Node.Tag!=null && (string)e.Node.Tag == MSDataSetComponents.Container.ToString())
				{
					SwitchDD(false);
					ContainerProps objProps = 
						new ContainerProps(m_nActiveMSDataSet,(Guid)e.Node.GetValue("ID"),this);
					// Container nodes hold a Guid object in "ID", hence the direct cast.
					XElement XCon = GetContainerRepresentation(m_nActiveMSDataSet,(Guid)e.Node.GetValue("ID"));
					if(XCon!=null)
					{
						((IReportCompProps) objProps).SetPropConfig(XCon);
					}
					PropPanel.Controls.Add(objProps);
				}
				else if(e.Node.GetDisplayText("name")== ResWinComponents.capGrid)
				{
					SwitchDD(false);
					GridProps objProps =
						new GridProps(m_nActiveMSDataSet,GetCurrentActiveContainer(),this);
					XElement xProps = GetComponentRepresentation(m_nActiveMSDataSet,GetCurrentActiveContainer(),MSDataSetComponents.Grid);
					if(xProps!=null)
					{
						xProps = SetGridPropTags2Default(xProps);
						((IReportCompProps) objProps).SetPropConfig(xProps);
					}
					PropPanel.Controls.Add(objProps);
				}
				else if(e.Node.GetDisplayText("name")== ResWinComponents.capStatistik)
				{
					SwitchDD(false);
					StatisticProps objProps = 
						new StatisticProps(m_nActiveMSDataSet,GetCurrentActiveContainer(),this);
					XElement xProps = GetComponentRepresentation(m_nActiveMSDataSet,GetCurrentActiveContainer(),MSDataSetComponents.Statistik);
					if(xProps!=null)
					{
						xProps = SetStatisticPropTags2Default(xProps);
						((IReportCompProps) objProps).SetPropConfig(xProps);
					}
					PropPanel.Controls.Add(objProps);
				}
				else if(e.Node.GetDisplayText("name")== ResWinComponents.capTextField)
				{
					SwitchDD(false);

					TextFieldProps objProps =
						new TextFieldProps(m_nActiveMSDataSet,GetCurrentActiveContainer(),this);
					XElement xProps = GetComponentRepresentation(m_nActiveMSDataSet,GetCurrentActiveContainer(),MSDataSetComponents.TEXTFIELD);
					if(xProps!=null)
					{
						xProps = SetTFPropTags2Default(xProps);
						((IReportCompProps) objProps).SetPropConfig(xProps);
					}
					PropPanel.Controls.Add(objProps);
				}
				else if(e.Node.GetDisplayText("name") == ResWinComponents.laGeometry) 
				{
					SwitchDD(true);
					ddRepComp.Enabled = false;
					ddWorkspace.Enabled = false;
					GeometryProps objGeo = new GeometryProps(this, ReportTypes.Png, m_bFirstStart);
					// The geometry settings are handed to the control only when its parent
					// workspace entry actually has a Geometry element; otherwise GeometryProps
					// starts without one.
					if((string)tlReportComposer.FocusedNode.ParentNode.Tag == MSDataSetComponents.Workspace.ToString()) 
					{
						XElement xWorkspace = GetWSRepresentation(
							new Guid(tlReportComposer.FocusedNode.ParentNode.GetDisplayText("ID")));
						if(xWorkspace!=null && xWorkspace.Elements().Count() > 0 && xWorkspace.Element("Geometry") != null) 
						{
							((IReportCompProps)objGeo).SetPropConfig(xWorkspace);
						}
					}
					PropPanel.Controls.Add(objGeo);
				}
				else if(e.Node.GetDisplayText("name") == ResWinComponents.laImages) 
				{
					ddRepComp.Enabled = false;
					ddWorkspace.Enabled = false;
					SwitchDD(true);
					//Display Image Settings
					if((string)tlReportComposer.FocusedNode.ParentNode.Tag == MSDataSetComponents.Workspace.ToString())
					{
						//Retrieve ReportConfig for Imageentry
						XElement xWorkspace = GetWSRepresentation(
							new Guid(tlReportComposer.FocusedNode.ParentNode.GetDisplayText("ID")));
						// An ImageProps control is created only when the workspace holds at least
						// one Image entry and its data set is registered; otherwise the panel
						// stays empty.
						if (xWorkspace != null && xWorkspace.Elements().Count() > 0 && xWorkspace.Element("Images") != null 
							&& xWorkspace.Element("Images").Elements("Image").Count() > 0) 
						{
							//Retrieve Workspace for MS
							Guid nMS = new Guid(xWorkspace.Attribute("ID").Value);
							MSDataSet objMSDataSet = m_cobjMSDataSets[nMS] as MSDataSet;
							if(objMSDataSet!=null) 
							{
								ImageProps objProps = new ImageProps(
									this,xWorkspace.Element("Images"),objMSDataSet);
								PropPanel.Controls.Add(objProps);
							}
						}
					}
				}
			}
			catch{}
		}

		private bool Check4MSInCollection()
		{
			// True for an empty map; false as soon as any data set has no series, or on error.
			bool bFound = true;
			try
			{
				if(m_cobjMSDataSets!=null && m_cobjMSDataSets.Count>0) 
				{
					foreach(MSDataSet objMS in m_cobjMSDataSets.Values) 
					{
						if (objMS.MSCollection.Count == 0) 
						{
							return false;
						}
					}
				}
			} 
			catch 
			{
				bFound = false;
			}
			return bFound;
		}

		/// <summary>
		/// Swaps the ddRepComp item set only when the mode really changes, restoring the index kept
		/// from the other mode and remembering the current one. For example, leaving component mode
		/// at index 3 restores the saved index and keeps 3 for the way back.
		/// </summary>
		private void SwitchDD(bool bIsWorkspace)
		{
			try
			{
				bool bWsChanged = false;
				int nSelectedIndex = ddRepComp.SelectedIndex;
				if(bIsWorkspace && !m_bIsWSSelected)
				{
					m_bIsWSSelected = true;
					FillRepCompDDWS();
					bWsChanged = true;
				}
				else if(!bIsWorkspace && m_bIsWSSelected)
				{
					m_bIsWSSelected = false;
					FillRepCompDD();
					bWsChanged = true;
				}
				if(bWsChanged)
				{
					// A negative saved index is not applied, so the combo keeps whatever selection
					// Clear and Add left.
					if(m_nLastSelectedIndex >=0)
						ddRepComp.SelectedIndex = m_nLastSelectedIndex;
					m_nLastSelectedIndex = nSelectedIndex;
				}
			}
			catch{}
		}

		private void UpdateActiveMSDataSet(TreeListNode objActiveNode)
		{
			try
			{
				// The Report root is skipped; otherwise the data set whose workspace name equals
				// the node caption becomes active, and with duplicate names the last one in
				// hashtable order wins.
				if(objActiveNode.GetDisplayText("name") != ResWinComponents.laReport)
				{
					foreach(MSDataSet objMSDataSet in m_cobjMSDataSets.Values)
					{
						if(objMSDataSet.WorkSpace.Name == objActiveNode.GetDisplayText("name"))
							m_nActiveMSDataSet = objMSDataSet.WorkSpace.ID;
					}
				}
			}
			catch{}
		}

		private void FillRepCompDD() 
		{
			ddRepComp.Properties.Items.Clear();
			// Item keys are MSDataSetComponents values; ddRepComp_ButtonClick and
			// GenerateNewDocComp cast Key back to that enum.
			ddRepComp.Properties.Items.Add(new WinComponentsDropDownItem(MSDataSetComponents.Graph,"capGraph"));
			ddRepComp.Properties.Items.Add(new WinComponentsDropDownItem(MSDataSetComponents.Grid,"capGrid"));
			ddRepComp.Properties.Items.Add(new WinComponentsDropDownItem(MSDataSetComponents.Statistik,"capStatistik"));
			ddRepComp.Properties.Items.Add(new WinComponentsDropDownItem(MSDataSetComponents.TEXTFIELD,"capTextField"));
		}

		private void FillRepCompDDWS() 
		{
			ddRepComp.Properties.Items.Clear();
			// Workspace-level items, whose Plus action is handled by AddContainer, AddGeometry and
			// AddImage.
			ddRepComp.Properties.Items.Add(new WinComponentsDropDownItem(MSDataSetComponents.Container,"capContainer"));
			ddRepComp.Properties.Items.Add(new WinComponentsDropDownItem(MSDataSetComponents.Geometry,"capGeometry"));
			ddRepComp.Properties.Items.Add(new WinComponentsDropDownItem(MSDataSetComponents.Images,"capImage"));
		}
		#endregion
		
		#region Switch Node-Information
		private void CopyRepConfProps(XElement objReportProps)
		{
			// Copies the edited title page, header, footer and time-range values one by one; the
			// only thing guarding a missing element on either side is the catch in the property
			// control that calls this.
			m_cobjReportConfig.Element("TitlePage").Element("Title").Value = 
				objReportProps.Element("TitlePage").Element("Title").Value;
			m_cobjReportConfig.Element("TitlePage").Element("Description").Value = 
				objReportProps.Element("TitlePage").Element("Description").Value;
			m_cobjReportConfig.Element("TitlePage").Element("Author").Value = 
				objReportProps.Element("TitlePage").Element("Author").Value;
			m_cobjReportConfig.Element("TitlePage").Element("Date").Value = 
				objReportProps.Element("TitlePage").Element("Date").Value;
			m_cobjReportConfig.Element("TitlePage").Element("Logo").Value = 
				objReportProps.Element("TitlePage").Element("Logo").Value;

			m_cobjReportConfig.Element("Header").Element("Left").Value = 
				objReportProps.Element("Header").Element("Left").Value;
			m_cobjReportConfig.Element("Header").Element("Center").Value = 
				objReportProps.Element("Header").Element("Center").Value;
			m_cobjReportConfig.Element("Header").Element("Right").Value = 
				objReportProps.Element("Header").Element("Right").Value;

			m_cobjReportConfig.Element("Footer").Element("Left").Value = 
				objReportProps.Element("Footer").Element("Left").Value;
			m_cobjReportConfig.Element("Footer").Element("Center").Value = 
				objReportProps.Element("Footer").Element("Center").Value;
			m_cobjReportConfig.Element("Footer").Element("Right").Value = 
				objReportProps.Element("Footer").Element("Right").Value;

			m_cobjReportConfig.Element("TimeRange").Element("RangeMode").Value =
				objReportProps.Element("TimeRange").Element("RangeMode").Value;
			m_cobjReportConfig.Element("TimeRange").Element("Start").Value = 
				objReportProps.Element("TimeRange").Element("Start").Value;
			m_cobjReportConfig.Element("TimeRange").Element("Stop").Value = 
				objReportProps.Element("TimeRange").Element("Stop").Value;
			m_cobjReportConfig.Element("TimeRange").Element("SeparatePage4TimeRange").Value = 
				objReportProps.Element("TimeRange").Element("SeparatePage4TimeRange").Value;
		}

		private void CopyGeometryProps(XElement objGeometryProps)
		{
			try
			{
				// Geometry values are written only into the workspace entry that is the focused
				// node's parent, so the Geometry node must be focused while GeometryProps reports
				// changes.
				if(m_cobjReportConfig==null)
					return;
				
				if((string)tlReportComposer.FocusedNode.ParentNode.Tag == MSDataSetComponents.Workspace.ToString()) 
				{
					XElement xGeo;
					xGeo = GetWSRepresentation(
						new Guid(tlReportComposer.FocusedNode.ParentNode.GetDisplayText("ID")));
					if(xGeo!=null && xGeo.Elements().Count() > 0 && xGeo.Element("Geometry") != null) 
					{
						// Thirteen fields are copied, the same set CreateDefaultGeometryEntry
						// creates.
						xGeo.Element("Geometry").Element("ShowParameterTable").Value = objGeometryProps.Element("ShowParameterTable").Value;
						xGeo.Element("Geometry").Element("ShowGeometryGraphic").Value = objGeometryProps.Element("ShowGeometryGraphic").Value;
						xGeo.Element("Geometry").Element("ShowDischargeCurve").Value = objGeometryProps.Element("ShowDischargeCurve").Value;
						xGeo.Element("Geometry").Element("ShowValueTable").Value = objGeometryProps.Element("ShowValueTable").Value;
						xGeo.Element("Geometry").Element("Date").Value = objGeometryProps.Element("Date").Value;
						xGeo.Element("Geometry").Element("Project").Value = objGeometryProps.Element("Project").Value;
						xGeo.Element("Geometry").Element("Construction").Value = objGeometryProps.Element("Construction").Value;
						xGeo.Element("Geometry").Element("MeasurementPoint").Value = objGeometryProps.Element("MeasurementPoint").Value;
						xGeo.Element("Geometry").Element("Lastname").Value = objGeometryProps.Element("Lastname").Value;
						xGeo.Element("Geometry").Element("Firstname").Value = objGeometryProps.Element("Firstname").Value;
						xGeo.Element("Geometry").Element("Street").Value = objGeometryProps.Element("Street").Value;
						xGeo.Element("Geometry").Element("City").Value = objGeometryProps.Element("City").Value;
						xGeo.Element("Geometry").Element("Editor").Value = objGeometryProps.Element("Editor").Value;
					}
				}
			}
			catch{}
		}
		//Method for retrieving a single component for prop-setting
		private XElement GetComponentRepresentation(Guid nID, Guid nContainerID, MSDataSetComponents objComp)
		{
			// Looks up a working component by workspace ID, container ID and Type. Text fields are
			// matched by Index against the focused node's Index column instead, so a text-field
			// lookup depends on which tree node is focused. No catch: a config without Workspaces,
			// or a malformed ID, throws to the caller.
			IEnumerable<XElement> xWorkspaces =
				from ws in m_cobjReportConfig.Element("Workspaces").Elements("Workspace")
				where (new Guid(ws.Attribute("ID").Value) == nID)
				select ws;
			IEnumerable<XElement> xContainers =
				from con in xWorkspaces.Elements("LinkContainer")
				where (new Guid(con.Attribute("ID").Value) == nContainerID)
				select con;

			//Look for selected Component and start PropCompForm
			foreach (XElement xWC in xContainers.Elements("WorkingComponent"))
			{
				if(xWC.Attribute("Type").Value!= MSDataSetComponents.TEXTFIELD.ToString())
				{
					if(xWC.Attribute("Type").Value == objComp.ToString())
					{
						return xWC;
					}
				} 
				else 
				{
					if(xWC.Attribute("Index").Value == tlReportComposer.FocusedNode.GetDisplayText("Index"))
					{
						return xWC;
					}
				}
			}
			return null;
		}
		//Method for retrieving the whole workspace
		private XElement GetWSRepresentation(Guid nWSID)
		{
			// Returns the first Workspace entry whose ID parses to the given Guid, or null. IDs
			// are compared as Guids, so case and format of the stored string do not matter.
			IEnumerable<XElement> xWorkspaces =
				from ws in m_cobjReportConfig.Element("Workspaces").Elements("Workspace")
				where (new Guid(ws.Attribute("ID").Value) == nWSID)
				select ws;
			if (xWorkspaces.Count() > 0) 
			{
				return xWorkspaces.First();
			} 
			return null;
		}
		//Method for retrieving one container
		private XElement GetContainerRepresentation(Guid nWSID, Guid nContainerID)
		{
			IEnumerable<XElement> xWorkspaces =
				from ws in m_cobjReportConfig.Element("Workspaces").Elements("Workspace")
				where (new Guid(ws.Attribute("ID").Value) == nWSID)
				select ws;
			// Container IDs here are compared as strings against Guid.ToString(), so the attribute
			// must be in the default lowercase hyphenated form to match.
			IEnumerable<XElement> xContainers =
				from con in xWorkspaces.Elements("LinkContainer")
				where(con.Attribute("ID").Value == nContainerID.ToString())
				select con;
			if(xContainers.Count()>0) 
			{
				return xContainers.First();
			}
			return null;
		}
		//Method for getting the MSID
		private short GetFirstMSID(XElement xReportConfig)
		{
			// Returns the LinkID of the first CurveSettings in document order across all
			// workspaces and containers. Int16.MinValue means none was found; btnSaveConfig_Click
			// tests for exactly that value.
			short nID = Int16.MinValue;
			try 
			{
				if(xReportConfig == null || xReportConfig.Element("Workspaces") == null || xReportConfig.Element("Workspaces").Elements("Workspace").Count() == 0) 
				{
					return nID;
				}
				foreach (XElement xWS in xReportConfig.Element("Workspaces").Elements("Workspace")) 
				{
					if (xWS.Elements("LinkContainer") != null && xWS.Elements("LinkContainer").Count() != 0)
					{
						foreach (XElement xContainer in xWS.Elements("LinkContainer")) 
						{
							if (xContainer.Elements("CurveSettings") != null && xContainer.Elements("CurveSettings").Count() != 0) 
							{
								nID = (short)Config.GetInt32XMLProperty(xContainer.Elements("CurveSettings").First(),"LinkID");
								return nID;
							}
						}
					}
				}
			}
			catch{}
			return nID;
		}

		//Removing MS from RepConf, which values in TreeView were changed before
		private void RemoveMSFromRepConf(Guid nWSID, Guid nContainerID, int nMSID) 
		{
			// Removes the CurveSettings with the given LinkID from one workspace and container of
			// the in-memory configuration; errors are swallowed.
			try 
			{
				IEnumerable<XElement> xWS =
					from ws in m_cobjReportConfig.Element("Workspaces").Elements("Workspace")
					where (new Guid(ws.Attribute("ID").Value) == nWSID)
					select ws;
				IEnumerable<XElement> xLC =
					from con in xWS.Elements("LinkContainer")
					where(new Guid(con.Attribute("ID").Value) == nContainerID)
					select con;
				IEnumerable<XElement> xCS =
					from curve in xLC.Elements("CurveSettings")
					where (curve.Attribute("LinkID").Value == nMSID.ToString())
					select curve;
				xCS.Remove();
			}
			catch{}
		}
		
		/// <summary>
		/// New Graph component named "&lt;workspace&gt;-Graph" with a fresh Guid; the active
		/// workspace must be registered, or the cast fails and GenerateNewDocComp returns null.
		/// </summary>
		private XElement GenerateGraphComp()
		{
			XElement xGraph = new XElement("WorkingComponent");
			xGraph.Add(new XAttribute("Type",MSDataSetComponents.Graph.ToString()));
			xGraph.Add(new XAttribute("Name", string.Format("{0}-{1}",
				((MSDataSet)m_cobjMSDataSets[m_nActiveMSDataSet]).WorkSpace.Name,
				MSDataSetComponents.Graph.ToString())));
			xGraph.Add(new XAttribute("ID", Guid.NewGuid().ToString()));
			xGraph = SetGraphPropTags2Default(xGraph);
			return xGraph;
		}

		private XElement SetGraphPropTags2Default(XElement XGraphProps)
		{
			// Each attribute is added only when missing, so existing values from a loaded file are
			// kept.
			if(XGraphProps.Attribute("FlipGraph") == null)
				XGraphProps.Add(new XAttribute("FlipGraph", bool.FalseString));
			if(XGraphProps.Attribute("UseCaption") == null)
				XGraphProps.Add(new XAttribute("UseCaption", bool.FalseString));
			if(XGraphProps.Attribute("Caption") == null)
				XGraphProps.Add(new XAttribute("Caption", string.Empty));
			if(XGraphProps.Attribute("Scaling") == null)
				XGraphProps.Add(new XAttribute("Scaling", Scaling.Default.ToString()));
			if(XGraphProps.Attribute("OpenWorkspace") == null)
				XGraphProps.Add(new XAttribute("OpenWorkspace", m_bOpenWorkspace.ToString()));
			return XGraphProps;
		}

		private XElement GenerateGridComp()
		{
			XElement xGrid = new XElement("WorkingComponent");
			xGrid.Add(new XAttribute("Type",MSDataSetComponents.Grid.ToString()));
			xGrid.Add(new XAttribute("Name", string.Format("{0}-{1}",
				((MSDataSet)m_cobjMSDataSets[m_nActiveMSDataSet]).WorkSpace.Name,
				MSDataSetComponents.Grid.ToString())));
			xGrid.Add(new XAttribute("ID", Guid.NewGuid().ToString()));
			xGrid = SetGridPropTags2Default(xGrid);
			return xGrid;
		}

		private XElement SetGridPropTags2Default(XElement XGridProps)
		{
			if(XGridProps.Attribute("UseCaption") == null)
				XGridProps.Add(new XAttribute("UseCaption", bool.FalseString));
			if(XGridProps.Attribute("Caption") == null)
				XGridProps.Add(new XAttribute("Caption", String.Empty));
			return XGridProps;
		}

		private XElement GenerateStatisticComp()
		{
			XElement xStatistic = new XElement("WorkingComponent");
			xStatistic.Add(new XAttribute("Type",MSDataSetComponents.Statistik.ToString()));
			xStatistic.Add(new XAttribute("Name", string.Format("{0}-{1}",((MSDataSet)m_cobjMSDataSets[m_nActiveMSDataSet]).WorkSpace.Name,
				MSDataSetComponents.Statistik.ToString())));
			// Extended statistics start with interval and flags "0"; UpdateCompPropConfig later
			// replaces these and adds UseExStatistic and ExStatDailyInterval.
			xStatistic.Add(new XAttribute("ExStatisticInterval", "0"));
			xStatistic.Add(new XAttribute("ExStatConfigFlags", "0"));
			xStatistic.Add(new XAttribute("ID", Guid.NewGuid().ToString()));
			xStatistic = SetStatisticPropTags2Default(xStatistic);
			return xStatistic;
		}

		private XElement SetStatisticPropTags2Default(XElement XStatisticProps)
		{
			if(XStatisticProps.Attribute("UseCaption") == null)
				XStatisticProps.Add(new XAttribute("UseCaption", bool.FalseString));
			if(XStatisticProps.Attribute("Caption") == null)
				XStatisticProps.Add(new XAttribute("Caption", string.Empty));
			return XStatisticProps;
		}

		private XElement GenerateTextFieldComp()
		{
			XElement xTF = new XElement("WorkingComponent");
			xTF.Add(new XAttribute("Type",MSDataSetComponents.TEXTFIELD.ToString()));
			xTF.Add(new XAttribute("Name", string.Format("{0}-{1}", 
				((MSDataSet)m_cobjMSDataSets[m_nActiveMSDataSet]).WorkSpace.Name,
				MSDataSetComponents.TEXTFIELD.ToString())));
			// Post-increment: the element receives the current counter value and the counter moves
			// on for the next text field.
			xTF.Add(new XAttribute("Index", (m_nTFCnt++).ToString()));
			xTF.Add(new XAttribute("ID", Guid.NewGuid().ToString()));
			xTF = SetTFPropTags2Default(xTF);
			return xTF;
		}

		private XElement SetTFPropTags2Default(XElement XTFProps)
		{
			if(XTFProps.Attribute("UseCaption") == null)
				XTFProps.Add(new XAttribute("UseCaption",bool.FalseString));
			if(XTFProps.Attribute("Caption") == null)
				XTFProps.Add(new XAttribute("Caption",string.Empty));
			if(XTFProps.Attribute("Content") == null)
				XTFProps.Add(new XAttribute("Content",string.Empty));
			return XTFProps;
		}

		/// <summary>
		/// Raises m_nTFCnt to the largest text-field Index found among WorkingComponent elements
		/// directly under Workspace entries, when that Index exceeds the current value.
		/// </summary>
		private void SetTFIDCounter()
		{
			try
			{
				var xWorkspaces = 
					from ws in m_cobjReportConfig.Element("Workspaces").Elements("Workspace")
					select ws;
				foreach (XElement xConfig in xWorkspaces)
				{
					foreach(XElement xComponent in xConfig.Elements("WorkingComponent"))
					{
						if(xComponent.Attribute("Type").Value == MSDataSetComponents.TEXTFIELD.ToString() 
							&& Convert.ToInt16(xComponent.Attribute("Index").Value) > m_nTFCnt)
						{
							m_nTFCnt = Convert.ToInt16(xComponent.Attribute("Index").Value);
						}
					}
				}
			}
			catch{}
		}

		/// <summary>
		/// Appends the container's current XML to the matching workspace entry; with no such entry
		/// nothing is added.
		/// </summary>
		private void AddContainer2ReportXML(MSDataSet objMSDataSet, WCContainer objContainer)
		{
			try 
			{
				IEnumerable<XElement> xWorkspaces =
					from ws in m_cobjReportConfig.Element("Workspaces").Elements("Workspace")
					where (new Guid(ws.Attribute("ID").Value) == objMSDataSet.WorkSpace.ID)
					select ws;
				if(xWorkspaces != null && xWorkspaces.Count() > 0) 
				{
					xWorkspaces.First().Add(objContainer.GetCurrentXMLConfig());
				}
			} 
			catch{}
		}

		/// <summary>
		/// Moves matching WorkingComponent elements directly under each workspace to the end, in
		/// tree order, so their final order follows the tree.
		/// </summary>
		private void OrderRepCompInRepConfig()
		{
			try 
			{
				//Loop over Workspaces
				foreach (TreeListNode objParentNode in tlReportComposer.Nodes) 
				{
					if (objParentNode.Nodes.Count > 0 && objParentNode.GetDisplayText("ID") != string.Empty) 
					{
						//Retrieve Current Workspace XElement
						Guid nWSID = new Guid(objParentNode.GetDisplayText("ID"));
						XElement xWorkspace = GetWSRepresentation(nWSID);

						//Loop over Treenode-Containers
						foreach (TreeListNode objCurRepComp in objParentNode.Nodes) 
						{
							if (objCurRepComp.GetDisplayText("name") != ResWinComponents.capTextField) 
							{
								IEnumerable<XElement> xList =
									from wc in xWorkspace.Elements("WorkingComponent")
									where (wc.Attribute("Type").Value == GetNodeType(objCurRepComp.GetDisplayText("name")))
									select wc;

								if (xList != null && xList.Count() > 0)
								{
									XElement objWC = xList.First();
									xList.Remove();
									xWorkspace.Add(objWC);
								}
							} 
							else 
							{
								IEnumerable<XElement> xList = 
									from wc in xWorkspace.Elements("WorkingComponent")
									where (wc.Attribute("Type").Value == GetNodeType(objCurRepComp.GetDisplayText("name")) && 
									Convert.ToInt16(wc.Attribute("ID").Value) == Convert.ToInt16(objCurRepComp.GetDisplayText("ID")))
									select wc;

								if (xList != null && xList.Count() > 0)
								{
									XElement objWC = xList.First();
									xList.Remove();
									xWorkspace.Add(objWC);
								}
							}
						}
					}
				}
			}
			catch{}
		}
		#endregion
		#region Event Handling for Button & Combobox
		/// <summary>
		/// Plus creates a named, empty data set and registers it; Delete removes the data set whose
		/// workspace ID equals the selected item's key. Failures are reported through
		/// GlobalAPI.Notify_Message.
		/// </summary>
		private void ddWorkspace_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			try
			{
                string szWSName;
                MSDataSet objNewMSDataSet;
                MSDataSet objDeleteMSDataSet;

				switch(e.Button.Kind)
				{
					// With m_nWSCounter at 0 the name is laMP followed by "0", and the counter
					// moves to 1.
					case ButtonPredefines.Plus:
					//New Workspace
					szWSName = 	string.Format("{0}{1}",ResWinComponents.laMP,m_nWSCounter++);
					objNewMSDataSet = new MSDataSet();
					objNewMSDataSet.WorkSpace.Name = szWSName;
					AddMSDataSet2Report(objNewMSDataSet);
					if (m_objMSDataSet == null)
						m_objMSDataSet = objNewMSDataSet;
					break;

					case ButtonPredefines.Delete:
					//Remove Workspace
					objDeleteMSDataSet = null;
					foreach(MSDataSet objMS in m_cobjMSDataSets.Values)
					{
						if(objMS.WorkSpace.ID == (Guid) 
							(ddWorkspace.SelectedItem as WinComponentsDropDownItem).Key)
							objDeleteMSDataSet = objMS;
					}
					if(objDeleteMSDataSet != null)
						RemoveMSDataSetFromReport(objDeleteMSDataSet);
					break;
				}
			}
			catch(Exception objException){
				GlobalAPI.Notify_Message(this, new SysMessage(MsgLevel.UnDef, MsgCategory.Invalid, MsgAccess.GUI,ResMessages.Undefined,objException));
			}
		}

		/// <summary>
		/// Finds the top-level node whose caption equals the selected item's text and makes its
		/// workspace active. The tree focus moves only when m_bForceUpdate is set, so syncing from
		/// the focus handler does not loop back.
		/// </summary>
		private void ddWorkspace_SelectedValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				TreeListNode objUsed = null;

				foreach(TreeListNode objCurNode in tlReportComposer.Nodes)
				{
					if(objCurNode.GetDisplayText("name") == ddWorkspace.SelectedItem.ToString())
						objUsed = objCurNode;
				}
				if(objUsed != null)
				{
					m_nActiveMSDataSet = new Guid(objUsed.GetDisplayText("ID"));
					m_objMSDataSet = m_cobjMSDataSets[m_nActiveMSDataSet] as MSDataSet;
					if(m_bForceUpdate)
					{
						tlReportComposer.FocusedNode = objUsed;
						UpdateActiveMSDataSet(tlReportComposer.FocusedNode);
					}
				}
			}
			catch{}
		}

		/// <summary>
		/// Puts the XML components into tree order and copies the live graph's Y ranges into the
		/// configuration. ReportGeneration then receives the configuration and the active
		/// workspace's root measurement point. A full garbage collection runs afterwards, whether
		/// or not generation succeeded.
		/// </summary>
		private void btnGenReport_Click(object sender, EventArgs e)
		{
			try 
			{
				SetComponentOrder();
				UpdateGraphYRanges();
				new ReportGeneration(m_cobjReportConfig, ((MSDataSet)m_cobjMSDataSets[m_nActiveMSDataSet]).RootMP);
			}
			catch{}
			//Force garbage collection
			System.GC.Collect();
		}

		/// <summary>
		/// Saves the configuration as a project document. It is written to a temp file, attached to
		/// the workspace's root measurement point with szAddDocument, and the temp file is deleted.
		/// Nothing is saved unless the dialog returns SAVEPROJECT.
		/// </summary>
		private void btnSaveConfig_Click(object sender, EventArgs e)
		{
			try
			{
				bool bCancel = false;
				Message.Instructions nInst;
				string szFileName = Message.ExportSaveAs.m_szGetDestinationFile("Report","rep",out nInst, out bCancel, ResWinComponents.laExportReport, false, false);
				// Tree order is copied into the XML before writing, so the saved file follows what
				// the user sees.
				SetComponentOrder();

				if (nInst == Message.Instructions.SAVEPROJECT)
				{
					string szFullFileName = Path.GetTempPath() + szFileName;
					m_cobjReportConfig.Save(szFullFileName);
					// Without a root measurement point, the first LinkID in the configuration
					// supplies one. When that series or its root point is missing, an
					// ErrorException tells the user to select a series. When no LinkID exists at
					// all, nothing is attached and no error is raised.
					if(m_objMSDataSet.RootMP==null)
					{
						bool bError = false;
						short nMSID = GetFirstMSID(m_cobjReportConfig);
						if(nMSID != Int16.MinValue)
						{
							MeasurementSeries objMS = GlobalAPI.GetMSByID(nMSID, GlobalAPI.activeProject.ProjectName);
							if(objMS != null)
							{
								MeasurementPoint objMP = objMS.RootMP;
								if (objMP ==null)
									bError = true;
								else 
								{
									m_objMSDataSet.RootMP = objMP;
									szFileName = m_objMSDataSet.RootMP.szAddDocument(szFullFileName);
									GlobalAPI.Notify_ProjectStructureChanged(this,string.Empty);
								}
							} 
							else 
							{
								bError = true;
							}
						}
						if(bError)
						{
							throw new ErrorException(new SysMessage(MsgLevel.UnDef,MsgCategory.Invalid,MsgAccess.GUI,ResMessages.faSelectHSeries));
						}
					}
					else
					{
						szFileName = m_objMSDataSet.RootMP.szAddDocument(szFullFileName);
						GlobalAPI.Notify_ProjectStructureChanged(this,string.Empty);
					}
					// The temp copy is deleted in both branches once the document has been
					// attached.
					File.Delete(szFullFileName);
				}
			}
			catch(ErrorException objEx)
			{
				GlobalAPI.Notify_Message(this, objEx.SysMessage);
			}
			catch(Exception objException)
			{
				GlobalAPI.Notify_Message(this, new SysMessage(MsgLevel.UnDef, MsgCategory.Invalid, MsgAccess.GUI,ResMessages.Undefined,objException));
			}
		}

		private void btnOverwriteConfig_Click(object sender, EventArgs e)
		{
			try 
			{
				SetComponentOrder();
				// Writes back to the file last loaded by ReconstructConfig; without one, only the
				// reorder happens.
				if (m_szReportConfigFile != string.Empty) 
				{
					m_cobjReportConfig.Save(m_szReportConfigFile);
				}
			}
			catch {}
		}

		//Describes the function of DraggingArea - which drags and which affects
		private void edtMSCol_DragEnter(object sender, DragEventArgs e)
		{
			//Copy Action
			e.Effect = DragDropEffects.Copy;
		}

		//Describes what is supposed to happen on drop
		private void edtMSCol_DragDrop(object sender, DragEventArgs e)
		{
			// Accepts a project-tree node dropped on the composer. When it decodes to a NodeItem,
			// the document file at "<DocumentsFolder>\<FileName>" of its parent measurement point
			// is loaded as a report configuration.
			try
			{
				TreeListNode dragNode =  (TreeListNode)e.Data.GetData(typeof(TreeListNode));
				if(dragNode!=null)
				{
					object Content;
					NodeType CurNodeType = MSUtilities.DecodeNode(dragNode,out Content);
					if(CurNodeType == NodeType.NodeItem) {
						NodeItem objNode = Content as NodeItem;
						MeasurementPoint objMP = objNode.Parent as MeasurementPoint;
						string szFileName = string.Format("{0}\\{1}",objMP.DocumentsFolder,objNode.FileName);
						ReconstructConfig(szFileName);
					}
				}
				e.Effect = DragDropEffects.None;
			}
			catch(ErrorException objEx)
			{
				GlobalAPI.Notify_Message(this, objEx.SysMessage);
				e.Effect = DragDropEffects.None;
			}
			catch(Exception objException)
			{
				GlobalAPI.Notify_Message(this, new SysMessage(MsgLevel.UnDef, MsgCategory.Invalid, MsgAccess.GUI,ResMessages.Undefined,objException));
				e.Effect = DragDropEffects.None;
			}
		}
		//Reconstruction of all Variables
		private void ReconstructConfig(string szFile)
		{
			//Load XML-File into tree
			try
			{
				// Loads a configuration file and rebuilds the tree and data sets from it. The path
				// is stored before validation, because RemoveMSfromConfig saves to it and
				// ReContructActiveMSDataSet reloads from it. Files whose root is not
				// "ReportConfig" are ignored, and any error is swallowed.
				XElement xTemp = XElement.Load(szFile);
				this.m_szReportConfigFile = szFile;

				//Check Filetype
				if(xTemp.Name.LocalName == "ReportConfig")
				{
					if(m_cobjMSDataSets != null && m_cobjMSDataSets.Count>0)
					{
						// The old root is emptied before the reference is replaced.
						m_cobjReportConfig.RemoveAll();
					}
					
					//Create Configuration
					
					m_cobjReportConfig = xTemp;
					
					//Check Config for Errors and remove them for good only when saving the file is possible
					//Otherwise just remove MS temporarily from list!
					if(!ConfigurationOK()) 
					{
						//Reload Config without errors
						xTemp = XElement.Load(szFile);
						// ConfigurationOK writes a pruned copy to the file when series are
						// missing, so the file is read again to pick those removals up.
						m_cobjReportConfig = xTemp;
					}

					//Verify if the time ranges can be read
					XElement xWorkspaces = m_cobjReportConfig.Element("Workspaces");
					if(xWorkspaces.Elements("Workspace") != null && xWorkspaces.Elements("Workspace").Count() == 1)
					{
						XElement xTimeRange = m_cobjReportConfig.Element("TimeRange");
						if(xTimeRange.Element("Start") != null && xTimeRange.Element("Stop") != null)
						{
							try
							{
								DateTime.Parse(xTimeRange.Element("Start").Value, Config.DateTimeFormatInfo);
								DateTime.Parse(xTimeRange.Element("Stop").Value, Config.DateTimeFormatInfo);
							}
							catch(Exception){}
						}
						XElement xFirstWorkspace = xWorkspaces.Element("Workspace");
						if(xFirstWorkspace != null)
						{
							try
							{
								Config.GetDateTimeXMLProperty(xFirstWorkspace, "StartTime");
								Config.GetDateTimeXMLProperty(xFirstWorkspace, "StopTime");
							}
							catch(Exception){}
						}
					}
					
					// At this point xTemp and m_cobjReportConfig are the same element.
					ReloadOnNewConfig(xTemp);

					// The active workspace after loading is the last one ReloadOnNewConfig
					// registered.
					if(m_cobjMSDataSets.Count > 0)
						m_objMSDataSet = m_cobjMSDataSets[m_nActiveMSDataSet] as MSDataSet;
				}
			}
			catch{}
		}

		/// <summary>
		/// Rebuilds the tree, drop-down and data-set map from a configuration's Workspace entries.
		/// Without any entry it returns and the current tree stays.
		/// </summary>
		private void ReloadOnNewConfig(XElement XConfig)
		{
			try
			{
				//Prepare Report Tree
				var xWorkspaces = 
					from ws in XConfig.Element("Workspaces").Elements("Workspace")
					select ws;
				if (xWorkspaces.Count() == 0) 
				{
					return;
				}
				m_cobjMSDataSets.Clear();
				m_cobjWSDropDown.Clear();

				tlReportComposer.BeginInit();
				// The focus handler is detached while nodes are cleared, so it does not run
				// property-panel logic for nodes that are being removed.
				tlReportComposer.FocusedNodeChanged -= new FocusedNodeChangedEventHandler(tlReportComposer_FocusedNodeChanged);
				tlReportComposer.ClearNodes();
				tlReportComposer.FocusedNodeChanged += new FocusedNodeChangedEventHandler(tlReportComposer_FocusedNodeChanged);

				tlReportComposer.EndInit();

				//Fill DD With ActiveMSDataSet
				ddWorkspace.Properties.Items.Clear();
				m_nActiveMSDataSet = Guid.Empty;
				if (m_cobjMSDataSets != null) 
				{
					m_cobjMSDataSets.Clear();
				} 
				else 
				{
					m_cobjMSDataSets = new Hashtable();
				}

				//Prepare&Add reportnode to Tree
				ddRepComp.SelectedIndex = 0;
				// The Report root is recreated first, so it stays Nodes[0].
				TreeListNode objRootNode = tlReportComposer.AppendNode(null,null);
				objRootNode.SetValue("name",ResWinComponents.laReport);
				objRootNode.ImageIndex = 6;

				foreach (XElement xConfig in xWorkspaces)
				{
					// A null result from a failed reconstruction throws on the next line; the
					// catch swallows it and the remaining workspaces are not loaded.
					MSDataSet objMSDataSet = ReContructActiveMSDataSet(xConfig);
					m_nActiveMSDataSet = objMSDataSet.WorkSpace.ID;
					m_objMSDataSet = objMSDataSet;
					AddMSDataSet2Report(objMSDataSet);
				}
				tlReportComposer.Invalidate();
			}
			catch{}
		}
		//Reconstructing from XML
		private MSDataSet ReContructActiveMSDataSet(XElement XConfig)
		{
			// Builds an MSDataSet from one Workspace entry: time range, name, one container per
			// LinkContainer with the stored Guid, and the series named in each CurveSettings.
			// Curve entries missing from the project are removed from the file, and the
			// configuration is then reloaded. Returns null on any exception.
			try
			{
				bool bRemove = false;
				MSDataSet objReturn = new MSDataSet();
				objReturn.SelectedStart = Config.GetDateTimeXMLProperty(XConfig, "StartTime");
				objReturn.SelectedStop = Config.GetDateTimeXMLProperty(XConfig, "StopTime");
				objReturn.WorkSpace.Name = Config.GetStringXMLProperty(XConfig, "Name");
				foreach (XElement objContainer in XConfig.Elements("LinkContainer"))
				{
					Guid nContainerID = new Guid(objContainer.Attribute("ID").Value);
					objReturn.WorkSpace.AddNewLinkContainer(nContainerID);
					objReturn.ActiveContainer = nContainerID;
					WCContainer objCurContainer = objReturn.GetWCContainer(nContainerID);
					if(objCurContainer!=null)
						objCurContainer.InitializeByXML(objContainer);

					// "Curve" entries look up the series by their ID attribute; "Series" entries,
					// as written by AddMS2MSDataSet, look it up by LinkID.
					foreach (XElement objCSEntry in objContainer.Elements("CurveSettings"))
					{
						if(objCSEntry.Attribute("Type").Value == CurveTypes.Curve.ToString())
						{
							MeasurementSeries objMS = GlobalAPI.GetMSByID(
								Convert.ToInt16(objCSEntry.Attribute("ID").Value),GlobalAPI.activeProject.ProjectName);
							if( objMS == null)
							{
								Guid nCSID;
								if(Guid.TryParse(objCSEntry.Attribute("ID").Value, out nCSID))
									RemoveMSfromConfig(nCSID);
								bRemove=true;
								continue;
							}
							// The first resolved series also supplies the data set's root
							// measurement point, and its curve settings are restored from the XML.
							objReturn.AddSeries(objMS,false,nContainerID);
							if (objReturn.RootMP ==null) 
							{
								objReturn.RootMP = objMS.RootMP;
							}
							((CurveSettings)objReturn.
								MSCollection[Convert.ToInt16(objCSEntry.Attribute("ID").Value)]).SetAttributesFromXML(objCSEntry);
						}
						else if(objCSEntry.Attribute("Type").Value == "Series")
						{
							// Series entries are processed only while RootMP is still unset; after
							// that they add nothing here.
							if (objReturn.RootMP == null) 
							{
								MeasurementSeries objMSSeries = GlobalAPI.GetMSByID(
									Convert.ToInt16(objCSEntry.Attribute("LinkID").Value),GlobalAPI.activeProject.ProjectName);
								if(objMSSeries == null)
								{
									RemoveMSfromConfig(new Guid(objCSEntry.Attribute("ID").Value));
									bRemove=true;
								}
								else 
								{
									if(objCurContainer!=null && objMSSeries!=null)
										objReturn.AddSeries(objMSSeries, false, nContainerID);
									

									objReturn.RootMP = objMSSeries.RootMP;
								}
							}
						}
					}
				}
				// RemoveMSfromConfig changed only the file, so the configuration is read back from
				// it.
				if(bRemove) 
				{
					m_cobjReportConfig.RemoveAll();
					m_cobjReportConfig = XElement.Load(this.m_szReportConfigFile);
				}
				// The workspace ID is taken from the entry last, so the data-set key matches the
				// XML entry.
				objReturn.WorkSpace.ID = new Guid(XConfig.Attribute("ID").Value);
				return objReturn;
			}
			catch 
			{
				return null;
			}
		}

		/// <summary>
		/// Finds the first Graph component in m_objMSDataSet's active container and copies its Y
		/// and Y2 axis scale limits into every CurveSettings, in all workspaces, whose Name equals
		/// an axis title. Values are formatted with Config.ToMeasurementValueString.
		/// </summary>
		private void UpdateGraphYRanges()
		{
			try
			{
				ZedGraph.ZedGraphControl objZedGraph = null;

				//Find the zedgraph
				if (m_objMSDataSet != null) 
				{
					WCContainer xContainer = m_objMSDataSet.GetWCContainer(m_objMSDataSet.ActiveContainer);
					if(xContainer == null)
						return;
					
					for(int n = 0; n < xContainer.Components.Count; n++)
					{
						IWorkingComponent objComp = (IWorkingComponent)xContainer.Components[n].IWorkComp;
						if(objComp!=null && objComp.Type==MSDataSetComponents.Graph)
						{
							objZedGraph = objComp.ZedGraph;
							break;
						}
					}
					//Change values in m_cobjReportConfig by the Y axes of the zedgraph
					if(objZedGraph!=null)
					{
						//Set scaling values in CurveSettings
						IEnumerable<XElement> xCurveSettings = 
							m_cobjReportConfig.Element("Workspaces").Elements("Workspace").Elements("LinkContainer").Elements("CurveSettings");

						foreach (XElement xConfig in xCurveSettings)
						{
							for (int i = 0; i < objZedGraph.GraphPane.YAxisList.Count; i++) 
							{
								if (objZedGraph.GraphPane.YAxisList[i].Title.Text == xConfig.Attribute("Name").Value) 
								{
									xConfig.Attribute("YMaxValue").Value = Config.ToMeasurementValueString
										(objZedGraph.GraphPane.YAxisList[i].Scale.Max);
									xConfig.Attribute("YMinValue").Value = Config.ToMeasurementValueString
										(objZedGraph.GraphPane.YAxisList[i].Scale.Min);
								}
							}
							for (int i = 0; i < objZedGraph.GraphPane.Y2AxisList.Count; i++) 
							{
								if (objZedGraph.GraphPane.Y2AxisList[i].Title.Text == xConfig.Attribute("Name").Value) 
								{
									xConfig.Attribute("YMaxValue").Value = Config.ToMeasurementValueString
										(objZedGraph.GraphPane.Y2AxisList[i].Scale.Max);
									xConfig.Attribute("YMinValue").Value = Config.ToMeasurementValueString
										(objZedGraph.GraphPane.Y2AxisList[i].Scale.Min);
								}
							}
						}
					}
				}
			}
			catch{}
		}
		
		/// <summary>
		/// Removes every CurveSettings with the given ID, and every CurveLink with that ID in Graph
		/// components, from a deep copy of the configuration. The copy is saved to
		/// m_szReportConfigFile; the in-memory configuration is left unchanged, which is why
		/// callers reload the file afterwards.
		/// </summary>
		private void RemoveMSfromConfig(Guid nCS)
		{
			try
			{
				XElement xReport = new XElement(m_cobjReportConfig);
				List<XElement> xRemove = new List<XElement>();
				//Delete CurveSettings in ReportConfig and delete WorkingComponents
				if(xReport.Element("Workspaces")!=null && xReport.Element("Workspaces").Elements("Workspace")!=null)
				{
					foreach(XElement xWS in xReport.Element("Workspaces").Elements("Workspace"))
					{
						if(xWS.Elements("LinkContainer")!=null)
						{
							foreach(XElement xCon in xWS.Elements("LinkContainer"))
							{
								if(xCon.Elements("CurveSettings")!=null)
								{
									foreach(XElement xCS in xCon.Elements("CurveSettings"))
									{
										if(xCS.Attribute("ID")!=null && xCS.Attribute("ID").Value == nCS.ToString())
										{
											xRemove.Add(xCS);
										}
									}
								}


								if(xCon.Elements("WorkingComponent")!=null)
								{
									foreach(XElement xWC in xCon.Elements("WorkingComponent"))
									{
										if(xWC.Attribute("Type") != null && xWC.Attribute("Type").Value == MSDataSetComponents.Graph.ToString() && xWC.Element("PaneContainer")!=null && xWC.Element("PaneContainer").Elements("GraphPane").Elements("CurveLink")!=null)
										{
											foreach(XElement xCL in xWC.Element("PaneContainer").Elements("GraphPane").Elements("CurveLink"))
												if(xCL.Attribute("ID")!=null && xCL.Attribute("ID").Value == nCS.ToString())
											{
												xRemove.Add(xCL);
											}
										}
									}
								}
							}
						}
					}
				}
				//Because it may be an error to remove RepConf XElements, while iterating over that same collection
				foreach (XElement xRem in xRemove) 
				{
					xRem.Remove();
				}

				if(this.m_szReportConfigFile!=null && m_szReportConfigFile!=String.Empty)
					xReport.Save(m_szReportConfigFile);
			}
			catch{}
		}
		
		/// <summary>
		/// Checks every CurveSettings LinkID against the project. For each missing series it warns
		/// the user, prunes the saved file through RemoveMSfromConfig and returns false. A
		/// non-numeric LinkID also gives false.
		/// </summary>
		private bool ConfigurationOK()
		{
			bool bOK = true;
			try
			{
				//Check if the ReportConfig includes CurveSettings which belong to MS which are deleted or to MS that has been
				//removed for some reason
				if(m_cobjReportConfig.Element("Workspaces")!=null && m_cobjReportConfig.Element("Workspaces").Elements("Workspace")!=null)
				{
					foreach(XElement xWS in m_cobjReportConfig.Element("Workspaces").Elements("Workspace"))
					{
						if(xWS.Elements("LinkContainer")!=null)
						{
							foreach(XElement xCon in xWS.Elements("LinkContainer"))
							{
								if(xCon.Elements("CurveSettings")!=null)
								{
									foreach(XElement xCS in xCon.Elements("CurveSettings"))
									{
										if(xCS.Attribute("LinkID")!=null)
										{
											short nID = short.Parse(xCS.Attribute("LinkID").Value);
											MeasurementSeries objMS = GlobalAPI.GetMSByID(nID,GlobalAPI.activeProject.ProjectName);
											if(objMS == null) 
											{
												SysMessage objMessage = new SysMessage(MsgLevel.Warning,MsgCategory.GUI,
													MsgAccess.GUI,String.Format(ResMessages.inMSRemove,nID.ToString()));
												GlobalAPI.Notify_Message(this,objMessage);
												
												RemoveMSfromConfig(new Guid(xCS.Attribute("ID").Value));
												bOK = false;
											}
										}
									}
								}
							}
						}
					}
				}
			}
			catch
			{
				bOK = false;
			}
			return bOK;
		}

		private void btnAddContainer_Click(object sender, EventArgs e)
		{
			try
			{
				AddContainer();
			}
			catch{}
		}

		private void btnAddGeometry_Click(object sender, EventArgs e)
		{
			try 
			{
				AddGeometry();
			}
			catch{}
		}

		/// <summary>
		/// Adds one Geometry node as first child of the focused node, then replaces the parent
		/// workspace's Geometry element with defaults plus the root measurement point's geometry
		/// configuration. A missing geometry configuration gives a user warning; a missing root
		/// point does nothing.
		/// </summary>
		private void AddGeometry() 
		{
			try 
			{
				if(m_objMSDataSet.RootMP != null) 
				{
					if (m_objMSDataSet.RootMP.GeometryConfig == null) 
					{
						SysMessage objMessage = new SysMessage(MsgLevel.Warning,MsgCategory.GUI,
							MsgAccess.User,ResMessages.inNoGeo4MP);
						GlobalAPI.Notify_Message(this,objMessage);
					} 
					else 
					{
						//Check if Node is already there
						bool bAlreadyThere = false;
						// Only one Geometry node per parent; an existing one stops the add.
						if(tlReportComposer.FocusedNode != null) 
						{
							foreach (TreeListNode objChild in tlReportComposer.FocusedNode.Nodes) 
							{
								if (objChild.GetDisplayText("name") == ResWinComponents.laGeometry)
								{
									bAlreadyThere = true;
									break;
								}
							}
						}
						if(!bAlreadyThere)
						{
							//Create New Node
							TreeListNode objChild = tlReportComposer.AppendNode(null,tlReportComposer.FocusedNode);
							tlReportComposer.SetNodeIndex(objChild,0);
							objChild.SetValue("name",ResWinComponents.laGeometry);
							objChild.SetValue("ID","");
							objChild.ImageIndex = 9;
							objChild.Tag = MSDataSetComponents.Geometry.ToString();
							tlReportComposer.FocusedNode = objChild;

							// The XML entry is written only for a workspace parent with a
							// non-empty entry; an older Geometry element is dropped first.
							if((string)objChild.ParentNode.Tag == MSDataSetComponents.Workspace.ToString()) 
							{
								XElement xWorkspace = GetWSRepresentation(
									new Guid(objChild.ParentNode.GetDisplayText("ID")));
								if(xWorkspace!=null && xWorkspace.Elements().Count() > 0 ) 
								{
									if (xWorkspace.Element("Geometry") != null)
										xWorkspace.Element("Geometry").Remove();
									//Generate
									xWorkspace.Add(CreateGeometryEntry(m_objMSDataSet.RootMP.GeometryConfig));
								}
							}
						}
					}
				}
			} 
			catch{}
		}

		/// <summary>
		/// Adds a container only while a workspace node is focused: a new WCContainer goes into
		/// that workspace's LinkContainer list, its XML is appended to the workspace entry, and a
		/// focused Container node is created with the container's ID.
		/// </summary>
		private void AddContainer() 
		{
			try
			{
				if(((string)tlReportComposer.FocusedNode.Tag == MSDataSetComponents.Workspace.ToString()))
				{
					MSDataSet objMSDataSet = 
						m_cobjMSDataSets[new Guid((string)tlReportComposer.FocusedNode.GetValue("ID"))] as MSDataSet;
					if(objMSDataSet!=null)
					{
						WCContainer objContainer = new WCContainer(0);
						objMSDataSet.WorkSpace.LinkContainer.Add(objContainer);

						//Add Additional Config To REportXML
						AddContainer2ReportXML(objMSDataSet, objContainer);

						//Get Root MS and insert MS to TreeView
						TreeListNode objConNode = tlReportComposer.AppendNode(null,tlReportComposer.FocusedNode);
						objConNode.SetValue("name","Container");
						objConNode.SetValue("ID",objContainer.ID);
						objConNode.ImageIndex = 7;
						objConNode.Tag = MSDataSetComponents.Container.ToString();
						tlReportComposer.FocusedNode = objConNode;
					}
				}
			}
			catch{}
		}

		/// <summary>
		/// Adds a single Images node and entry to the focused workspace. It needs a data set with a
		/// root measurement point and at least one series, otherwise it warns. A workspace that
		/// already has Images, or has an empty or missing entry, is left alone.
		/// </summary>
		private void AddImage()
		{
			try
			{
				if(m_objMSDataSet == null || m_objMSDataSet.RootMP == null || m_objMSDataSet.GetListOfMsSeries().Count==0) 
				{
					SysMessage objMessage = new SysMessage(MsgLevel.Warning,MsgCategory.GUI,
						MsgAccess.User,ResMessages.inNoImage4MP);
					GlobalAPI.Notify_Message(this,objMessage);
				} 
				else if(tlReportComposer.FocusedNode.Tag != null && (string)tlReportComposer.FocusedNode.Tag == MSDataSetComponents.Workspace.ToString()) 
				{
					XElement xWorkspace = GetWSRepresentation(
						new Guid(tlReportComposer.FocusedNode.GetDisplayText("ID")));
					if (xWorkspace == null || xWorkspace.Elements().Count() == 0) 
					{
						return;
					}
					if(xWorkspace.Element("Images")!=null && xWorkspace.Elements("Images").Count()>0) 
					{
						return;
					}
					TreeListNode objChild = tlReportComposer.AppendNode(null,tlReportComposer.FocusedNode);
					// The Images node goes right after Geometry when the workspace's next visible
					// node is Geometry, otherwise first.
					if(tlReportComposer.FocusedNode.NextVisibleNode!=null
						&& tlReportComposer.FocusedNode.NextVisibleNode.GetDisplayText("name")==ResWinComponents.laGeometry)
					{//Zwei Elemente vorhanden
						tlReportComposer.SetNodeIndex(objChild,1);
					}
					else
					{
						tlReportComposer.SetNodeIndex(objChild,0);
					}
					objChild.SetValue("name", ResWinComponents.laImages);
					objChild.SetValue("ID", Guid.NewGuid().ToString());
					objChild.ImageIndex = 10;
					objChild.Tag = MSDataSetComponents.Images.ToString();

					//Add Entries to ReportConfig
					XElement xEntry;
					if(xWorkspace!=null && xWorkspace.Elements().Count() > 0) 
					{
						xEntry = CreateImageEntry(xWorkspace, objChild.GetDisplayText("ID"));
						if (xEntry == null) 
						{
							//Image Generation Failed
							tlReportComposer.Nodes.Remove(objChild);
						} 
						else 
						{
							// Always true here, since an existing Images element ends the method
							// above; the element is created and the entry placed in it.
							if (xWorkspace.Element("Images") == null) 
							{
								xWorkspace.Add(new XElement("Images"));
							}
							xWorkspace.Element("Images").Add(xEntry);
							// Focusing the node shows ImageProps, which now finds the new Image
							// entry.
							tlReportComposer.FocusedNode = objChild;
						}
					}
				}
			}
			catch{}
		}
		#endregion
		#region Interface IRepCallProp_Methods
		/// <summary>
		/// Entry point for property controls to write their edits into the configuration. The props
		/// XML carries values as child elements; they are stored as attributes on the workspace or
		/// component element, each replaced by removing and re-adding it. Component entries are
		/// located via the ContainerID child element.
		/// </summary>
		void IRepCallProp.UpdateCompPropConfig(Guid nMSDataSet, MSDataSetComponents nComponent, XElement objPropCollection)
		{
			switch(nComponent)
			{
				case MSDataSetComponents.Report:
					this.CopyRepConfProps(objPropCollection);
					break;
				case MSDataSetComponents.Workspace:
					//Retrieve ReportconfigEntry for Workspace
					XElement xConfig = GetWSRepresentation(nMSDataSet);
					if(xConfig!=null)
					{
						if(xConfig.Attribute("UseSubtitle")!=null)
							xConfig.Attribute("UseSubtitle").Remove();
						xConfig.Add(new XAttribute("UseSubtitle", objPropCollection.Attribute("UseSubtitle").Value));
						if(xConfig.Attribute("Title")!=null)
							xConfig.Attribute("Title").Remove();
						xConfig.Add(new XAttribute("Title", objPropCollection.Attribute("Title").Value));
						if(xConfig.Attribute("DetailedMPInfo")!=null)
							xConfig.Attribute("DetailedMPInfo").Remove();
						xConfig.Add(new XAttribute("DetailedMPInfo", objPropCollection.Attribute("DetailedMPInfo").Value));
					}
					break;
				case MSDataSetComponents.Graph:
					Guid nContainerID = new Guid(
						objPropCollection.Element("ContainerID").Value);
					// Graph, Grid, Statistik and text-field lookups go through
					// GetComponentRepresentation; for text fields the focused node's Index picks
					// the element.
					XElement xGraphConfig = GetComponentRepresentation(nMSDataSet,nContainerID,nComponent);
					GetWSRepresentation(nMSDataSet);
					if(xGraphConfig!=null)
					{

						if(xGraphConfig.Attribute("FlipGraph")!=null)
							xGraphConfig.Attribute("FlipGraph").Remove();
						xGraphConfig.Add(new XAttribute("FlipGraph", 
							objPropCollection.Element("FlipGraph").Value));
						if(xGraphConfig.Attribute("UseCaption")!=null)
							xGraphConfig.Attribute("UseCaption").Remove();
						xGraphConfig.Add(new XAttribute("UseCaption", 
							objPropCollection.Element("UseCaption").Value));
						if(xGraphConfig.Attribute("Caption")!=null)
							xGraphConfig.Attribute("Caption").Remove();
						xGraphConfig.Add(new XAttribute("Caption", 
							objPropCollection.Element("Caption").Value));
						if(xGraphConfig.Attribute("Scaling")!=null)
							xGraphConfig.Attribute("Scaling").Remove();
						xGraphConfig.Add(new XAttribute("Scaling",
							objPropCollection.Element("Scaling").Value));
						if(xGraphConfig.Attribute("OpenWorkspace")!=null)
							xGraphConfig.Attribute("OpenWorkspace").Remove();
						xGraphConfig.Add(new XAttribute("OpenWorkspace",
							objPropCollection.Element("OpenWorkspace").Value));
					}
					break;
				case MSDataSetComponents.Grid:
					Guid nGridContainerID = new Guid(
						objPropCollection.Element("ContainerID").Value);
					XElement xGridConfig = GetComponentRepresentation(nMSDataSet,nGridContainerID,nComponent);
					if(xGridConfig!=null)
					{
						if(xGridConfig.Attribute("UseCaption")!=null)
							xGridConfig.Attribute("UseCaption").Remove();
						xGridConfig.Add(new XAttribute("UseCaption",
							objPropCollection.Element("UseCaption").Value));
						if(xGridConfig.Attribute("Caption")!=null)
							xGridConfig.Attribute("Caption").Remove();
						xGridConfig.Add(new XAttribute("Caption",
							objPropCollection.Element("Caption").Value));
					}
					break;
				case MSDataSetComponents.Statistik:
					Guid nStatisticContainerID = new Guid(
						objPropCollection.Element("ContainerID").Value);
					XElement xStatisticConfig = GetComponentRepresentation(
						nMSDataSet,nStatisticContainerID, nComponent);
					if(xStatisticConfig!=null)
					{
						if(xStatisticConfig.Attribute("UseCaption")!=null)
							xStatisticConfig.Attribute("UseCaption").Remove();
						xStatisticConfig.Add(new XAttribute("UseCaption",
							objPropCollection.Element("UseCaption").Value));
						if(xStatisticConfig.Attribute("Caption")!=null)
							xStatisticConfig.Attribute("Caption").Remove();
						xStatisticConfig.Add(new XAttribute("Caption",
							objPropCollection.Element("Caption").Value));
						if(xStatisticConfig.Attribute("UseExStatistic")!=null)
							xStatisticConfig.Attribute("UseExStatistic").Remove();
						xStatisticConfig.Add(new XAttribute("UseExStatistic",
							objPropCollection.Element("UseExStatistic").Value));
						if(xStatisticConfig.Attribute("ExStatConfigFlags")!=null)
							xStatisticConfig.Attribute("ExStatConfigFlags").Remove();
						xStatisticConfig.Add(new XAttribute("ExStatConfigFlags",
							objPropCollection.Element("ExStatConfigFlags").Value));
						if(xStatisticConfig.Attribute("ExStatisticInterval")!=null)
							xStatisticConfig.Attribute("ExStatisticInterval").Remove();
						xStatisticConfig.Add(new XAttribute("ExStatisticInterval",
							objPropCollection.Element("ExStatisticInterval").Value));
						if(xStatisticConfig.Attribute("ExStatDailyInterval")!=null)
							xStatisticConfig.Attribute("ExStatDailyInterval").Remove();
						xStatisticConfig.Add(new XAttribute("ExStatDailyInterval",
							objPropCollection.Element("ExStatDailyInterval").Value));
					}
					break;
				case MSDataSetComponents.TEXTFIELD:
					Guid nTFContainerID = new Guid(
						objPropCollection.Element("ContainerID").Value);
					XElement xTFConfig = GetComponentRepresentation(nMSDataSet,nTFContainerID,nComponent);
					if(xTFConfig != null)
					{
						if(xTFConfig.Attribute("UseCaption")!=null)
							xTFConfig.Attribute("UseCaption").Remove();
						xTFConfig.Add(new XAttribute("UseCaption",
							objPropCollection.Element("UseCaption").Value));
						if(xTFConfig.Attribute("Caption")!=null)
							xTFConfig.Attribute("Caption").Remove();
						xTFConfig.Add(new XAttribute("Caption",
							objPropCollection.Element("Caption").Value));
						if(xTFConfig.Attribute("Content")!=null)
							xTFConfig.Attribute("Content").Remove();
						xTFConfig.Add(new XAttribute("Content",
							objPropCollection.Element("Content").Value));
					}
					break;
				// Geometry edits are routed by the focused node's parent, not by nMSDataSet.
				case MSDataSetComponents.Geometry:
					CopyGeometryProps(objPropCollection);
					break;
				case MSDataSetComponents.Images:
					//Retrieve Repconfig-Workspace
					XElement xWSConfig = GetWSRepresentation(nMSDataSet);
					if (xWSConfig == null) 
					{
						return;
					}
					if(xWSConfig.Element("Images")!=null) 
					{
						xWSConfig.Element("Images").Remove();
					}
					// The Images element is replaced by the element the control sent; if it
					// already has a parent, LINQ to XML adds a copy.
					xWSConfig.Add(objPropCollection);
					break;
			}
		}

		/// <summary>
		/// Adds a series to a container of a workspace data set. When a property control is shown,
		/// the series is also mirrored into the XML as a CurveSettings tagged LinkID and Type
		/// "Series", and the panel is refreshed.
		/// </summary>
		void IRepCallProp.AddMS2MSDataSet(Guid nMSDataSet, Guid nContainerID, MeasurementSeries objMS)
		{
			MSDataSet objMSDataSet = (MSDataSet) m_cobjMSDataSets[nMSDataSet];
			//Add MS to MSDataSet
			objMSDataSet.ActiveContainer = nContainerID;
			// The first series added to a data set without a root measurement point supplies one.
			if(objMSDataSet != null && objMSDataSet.RootMP == null)
			{
				objMSDataSet.RootMP = objMS.RootMP;
			}
			objMSDataSet.GetWCContainer(nContainerID);
			objMSDataSet.AddSeries(objMS,false,nContainerID);
			objMSDataSet.DisplayStart = objMSDataSet.SelectedStart;
			objMSDataSet.DisplayStop = objMSDataSet.DisplayStop;

			if(GlobalAPI.AppSetting.ValdeFenVersion != ValdeFenVersion.ExtendedOnlyOnline) 
			{
				if(objMSDataSet.MSCollection.Count > 0) 
				{
					btnGenReport.Enabled = btnSaveConfig.Enabled = true;
				} 
				else 
				{
					btnGenReport.Enabled = btnSaveConfig.Enabled = false;
				}
			}

			//When new Container is Added by callprop, Container will be added by the following methods beginning with this if
			if(PropPanel.Controls.Count>0)
			{
				//Add MS also to repconf
				XElement xWorkspace = GetWSRepresentation(m_nActiveMSDataSet);
				// Records the data set's selected range on the workspace entry.
				if(xWorkspace == null)
					return;
				Config.AddXmlDateTimeProperty(xWorkspace, "StartTime", objMSDataSet.SelectedStart);
				Config.AddXmlDateTimeProperty(xWorkspace, "StopTime", objMSDataSet.SelectedStop);
				if (m_cobjReportConfig.Element("TimeRange") != null) 
				{
					DateTime start = DateTime.MinValue;
					try 
					{
						start = DateTime.Parse(
							m_cobjReportConfig.Element("TimeRange").Element("Start").Value);
					} 
					catch{}
					DateTime stop = DateTime.MinValue;
					try 
					{
						stop = DateTime.Parse(
							m_cobjReportConfig.Element("TimeRange").Element("Stop").Value);
					} 
					catch{}
					// The report time range is seeded from the data set only when Start or Stop
					// cannot be parsed, or parses to MinValue; a valid existing range is kept.
					if (start == DateTime.MinValue || stop == DateTime.MinValue) 
					{
						m_cobjReportConfig.Element("TimeRange").Element(
							"Start").Value = 
							objMSDataSet.SelectedStart.ToString(Config.DateTimeFormatInfo);
						m_cobjReportConfig.Element("TimeRange").Element(
							"Stop").Value = 
							objMSDataSet.SelectedStop.ToString(Config.DateTimeFormatInfo);
						if (objMSDataSet.RootMP != null) 
						{
							objMSDataSet.RootMP.MPInfo.MPStartTime = objMSDataSet.SelectedStart.ToString();
							objMSDataSet.RootMP.MPInfo.MPStopTime = objMSDataSet.SelectedStop.ToString();
						}
					}
				}

				XElement xMSSettings = objMSDataSet.GetCurveSettingsByID(objMS.ID,nContainerID).GetXMLRepresentation();
				// LinkID and Type "Series" are what ReContructActiveMSDataSet reads back when
				// loading.
				xMSSettings.Add(new XAttribute("LinkID",objMS.ID.ToString()));
				xMSSettings.Add(new XAttribute("Type","Series"));
				XElement xContainer = GetContainerRepresentation(m_nActiveMSDataSet,nContainerID);

				xContainer.Add(xMSSettings);

				//Update Propview
				(PropPanel.Controls[0] as IReportCompProps).SetPropConfig(xContainer);

				//Refresh List
				FocusedNodeChangedEventArgs objArgsEx = new FocusedNodeChangedEventArgs(null,tlReportComposer.FocusedNode);
				// Re-running the focus handler with the current node rebuilds the property panel
				// from the updated XML.
				tlReportComposer_FocusedNodeChanged(null, objArgsEx);
			}
		}

		/// <summary>
		/// Removes a series from a whole data set and its CurveSettings from the XML, then updates
		/// the buttons and re-picks the root measurement point.
		/// </summary>
		void IRepCallProp.RemoveMSFromMSDataSet(Guid nMSDataSet, int nMSID) 
		{
			MeasurementSeries objMSToRemove = GlobalAPI.GetMSByID((short)nMSID,GlobalAPI.activeProject.ProjectName);
			MSDataSet objMSDataSet = (MSDataSet) m_cobjMSDataSets[nMSDataSet];
			string szMSColName = objMSDataSet.GetColumnNameByMSID((short)nMSID,Guid.Empty);
			objMSDataSet.RemoveSeries(objMSToRemove, szMSColName,false,true);
				
			//Remove MS Also from RepConf
			RemoveMSFromRepConf(nMSDataSet, Guid.Empty, nMSID);

			if(GlobalAPI.AppSetting.ValdeFenVersion != ValdeFenVersion.ExtendedOnlyOnline) 
			{
				if(objMSDataSet.MSCollection.Count > 0) 
				{
					btnGenReport.Enabled = btnSaveConfig.Enabled = true;
				} 
				else 
				{
					btnGenReport.Enabled = btnSaveConfig.Enabled = false;
				}
			}

			//Change RootMP in MSDataSet if necessary
			bool bFirstRun = true;
			// A new root point is needed only when no remaining series shares the current one.
			// With series A (root P1) and B (root P2) and root P1, removing A makes the first
			// curve of the first container with curves supply the new root, here P2.
			foreach(MeasurementSeries objMeasurementSeries in objMSDataSet.GetListOfMsSeries())
			{
				if(objMeasurementSeries.RootMP == objMSDataSet.RootMP)
					bFirstRun = false;
			}
			//Set New RootMP if necessary
			if(bFirstRun)
			{
				// Without containers there is nothing to take a root from, so it is cleared.
				if(objMSDataSet.WorkSpace.LinkContainer==null || objMSDataSet.WorkSpace.LinkContainer.Count==0)
				{
					objMSDataSet.RootMP = null;
					return;
				}
				//Search for first used MS
				foreach(WCContainer objCon in objMSDataSet.WorkSpace.LinkContainer)
				{
					if(objCon.Curves!=null && objCon.Curves.Count>0)
					{
						objMSDataSet.RootMP = objCon.Curves[0].LinkedMS.RootMP;
						break;
					}
				}
			}
		}

		/// <summary>
		/// Removes a series from one container. The XML is updated only when the data set reports
		/// that the curve setting was removed. The root measurement point is then re-picked as in
		/// RemoveMSFromMSDataSet.
		/// </summary>
		void IRepCallProp.RemoveMSFromContainer(
			Guid nMSDataSet, Guid nContainerID, int nMSID)
		{
			MeasurementSeries objMSToRemove = GlobalAPI.GetMSByID((short)nMSID,GlobalAPI.activeProject.ProjectName);
			MSDataSet objMSDataSet = (MSDataSet) m_cobjMSDataSets[nMSDataSet];
			
			//Find corresponding CurveSetting & Remove from All Containers
			if(objMSDataSet.RemoveCSFromContainer(nContainerID,nMSID))
			{
				//Remove MS Also from RepConf
				RemoveMSFromRepConf(nMSDataSet, nContainerID, nMSID);
			}

			//Change RootMP in MSDataSet if necessary
			bool bFirstRun = true;
			foreach(MeasurementSeries objMeasurementSeries in objMSDataSet.GetListOfMsSeries())
			{
				if(objMeasurementSeries.RootMP == objMSDataSet.RootMP)
					bFirstRun = false;
			}
			//Set New RootMP if necessary
			if(bFirstRun)
			{
				if(objMSDataSet.WorkSpace.LinkContainer==null || objMSDataSet.WorkSpace.LinkContainer.Count==0)
				{
					objMSDataSet.RootMP = null;
				}
				else
				{
					//Search for first used MS
					foreach(WCContainer objCon in objMSDataSet.WorkSpace.LinkContainer)
					{
						if(objCon.Curves!=null && objCon.Curves.Count>0)
						{
							objMSDataSet.RootMP = objCon.Curves[0].LinkedMS.RootMP;
							break;
						}
					}
				}
			}
			//Set Rootmp if rootmp is empty
			if(m_objMSDataSet.GetListOfMsSeries().Count == 0)
			{
				// When m_objMSDataSet has no series left at all, its root measurement point is
				// cleared too.
				m_objMSDataSet.RootMP = null;
			}
		}
		#endregion
		#region Reorder XML
		/// <summary>
		/// Copies the tree order into the XML: each component of each container is moved to the end
		/// of its container in tree order. For tree order Grid, Graph over XML Graph, Grid, moving
		/// Grid then Graph to the end gives Grid, Graph.
		/// </summary>
		private void SetComponentOrder()
		{
			try 
			{
				foreach(TreeListNode objNode in tlReportComposer.Nodes) 
				{
					// The Report root has no ID and is skipped; workspace and container nodes
					// count only when the XML has a matching entry.
					if(objNode.GetValue("ID") != null && GetWSRepresentation(new Guid(((object)objNode.GetValue("ID")).ToString()))!=null)
					{
						//Is Workspace
						Guid nWSID = new Guid(((object)objNode.GetValue("ID")).ToString());
						foreach (TreeListNode objContainer in objNode.Nodes) 
						{
							if(objContainer.GetValue("ID") != null && ((object)objContainer.GetValue("ID")).ToString() != string.Empty &&
								GetContainerRepresentation(nWSID, new Guid(((object)objContainer.GetValue("ID")).ToString()))!=null)
							{
								Guid nContainerID = new Guid(((object)objContainer.GetValue("ID")).ToString());
								foreach(TreeListNode objComponent in objContainer.Nodes) 
								{
									if(objComponent.GetValue("ID")!=null)
									{
										Guid nCompID = new Guid(((object)objComponent.GetValue("ID")).ToString());
										MoveXMLComp2Back(nWSID,nContainerID,nCompID);
									}
								}
							}
						}
					}
				}
			}
			catch{}
		}

		/// <summary>
		/// Moves one working component to the end of its container: a copy of the first match is
		/// made, all matches are removed, and the copy is added after the container's last node.
		/// </summary>
		private void MoveXMLComp2Back(Guid nWSID, Guid nContainerID, Guid nCompID) 
		{
			IEnumerable<XElement> xWorkspaces =
				from xWS in m_cobjReportConfig.Element("Workspaces").Elements("Workspace")
				where (new Guid(xWS.Attribute("ID").Value)== nWSID)
				select xWS;
			IEnumerable<XElement> xContainers =
				from xCon in xWorkspaces.Elements("LinkContainer")
				where (new Guid(xCon.Attribute("ID").Value) == nContainerID)
				select xCon;
			IEnumerable<XElement> xComponents =
				from xComp in xContainers.Elements("WorkingComponent")
				where (new Guid(xComp.Attribute("ID").Value) == nCompID)
				select xComp;
			if(xComponents != null && xComponents.Count() > 0) 
			{
				// The copy is taken before Remove, because the removed element is detached from
				// the tree.
				XElement xElement = new XElement(xComponents.First());
				xComponents.Remove();
				(xContainers.First().LastNode).AddAfterSelf(xElement);
			}
		}
		#endregion
	}
}
