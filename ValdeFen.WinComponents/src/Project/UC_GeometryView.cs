/*
 * Shows the geometry containers and geometry configurations held by the shared
 * BaseComp.Menu.GeometryManager as a two-level tree under a single root node, and lets the user
 * edit them. The tree is rebuilt from the manager on load, on UI culture change and on each
 * structure-changed notification. Each node stores Name, Type and ID values, and handlers read
 * them back with GetDisplayText to find the matching manager object. Buttons of the shared context
 * menu and two global events are hooked in the constructor and unhooked when the host DockPanel
 * closes. MouseDown focuses the clicked node, so MouseUp, the menu handlers and the dialogs act on
 * that node; most edits end with SaveGeoManager2DataSource.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Skins;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPrinting;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

using ValdeFen.ApplStructure;
using static ValdeFen.ApplStructure.ValdeFenAPI;

using ValdeFen.Common;
using ValdeFen.Utilities;
using ValdeFen.Utilities.Geometries;
using ValdeFen.Utilities.StandardCalculations;
using ValdeFen.WinComponents;
using ValdeFen.WinComponents.BaseMenu;
using ValdeFen.WinComponents.Calculation;
using System.Resources;
using System.Threading;
using System.Globalization;
using ValdeFen.WinComponents.CreateItem;


namespace ValdeFen.WinComponents.Project
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;

	using DevExpress.Skins;
	using DevExpress.LookAndFeel;
	using DevExpress.Utils;
	using DevExpress.Utils.Drawing;
	using DevExpress.Utils.Menu;
	using DevExpress.XtraBars;
	using DevExpress.XtraBars.Docking;
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Controls;
	using DevExpress.XtraPrinting;
	using DevExpress.XtraTreeList;
	using DevExpress.XtraTreeList.Columns;
	using DevExpress.XtraTreeList.Nodes;

	using ValdeFen.ApplStructure;
	using static ValdeFen.ApplStructure.ValdeFenAPI;
	using ValdeFen.WinComponents;
	using ValdeFen.WinComponents.BaseMenu;
	using ValdeFen.WinComponents.CreateItem;
	using ValdeFen.WinComponents.Calculation;
	using ValdeFen.Common;
	using ValdeFen.Utilities;
	using ValdeFen.Utilities.Geometries;
	using ValdeFen.Utilities.StandardCalculations;

	using System.Resources;
	using System.Threading;
	using System.Globalization;

	/// <summary>
	/// The constructor argument is kept as an object; only a DockPanel host gets its caption, float
	/// size and closing hook set.
	/// </summary>
	public class UC_GeometryView : DevExpress.XtraEditors.XtraUserControl
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Each node holds Name, Type and ID column values; the root node built by BuildGeoTree has
		/// no ID.
		/// </summary>
		private DevExpress.XtraTreeList.TreeList tlGeoTree;
		/// <summary>
		/// Node builders use index 5 for the root and container nodes and index 13 for geometry
		/// nodes, so these keyed positions must stay in this order.
		/// </summary>
		private DevExpress.Utils.ImageCollection imageCollection1;

		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
		private object m_HostPanel;

		#region Windows Form Designer generated code
		protected override void Dispose(bool disposing)
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Editing is switched off, so node names change only through StartContainerPropDialog; the
		/// drag options let geometry nodes be dropped on containers, and the drop handler below
		/// decides what actually changes.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_GeometryView));
            this.tlGeoTree = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tlGeoTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            this.SuspendLayout();
            // 
            // tlGeoTree
            // 
            this.tlGeoTree.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1,
            this.treeListColumn2,
            this.treeListColumn3});
            resources.ApplyResources(this.tlGeoTree, "tlGeoTree");
            this.tlGeoTree.DragNodesMode = DevExpress.XtraTreeList.TreeListDragNodesMode.Advanced;
            this.tlGeoTree.Name = "tlGeoTree";
            this.tlGeoTree.OptionsBehavior.AutoChangeParent = false;
            this.tlGeoTree.OptionsBehavior.CanCloneNodesOnDrop = true;
            this.tlGeoTree.OptionsBehavior.DragNodes = true;
            this.tlGeoTree.OptionsBehavior.Editable = false;
            this.tlGeoTree.OptionsView.ShowColumns = false;
            this.tlGeoTree.SelectImageList = this.imageCollection1;
            this.tlGeoTree.UseDisabledStatePainter = false;
            this.tlGeoTree.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tlGeoTree_MouseDown);
            this.tlGeoTree.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tlGeoTree_MouseUp);
            this.tlGeoTree.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.tlGeoTree_CustomDrawNodeCell);
            this.tlGeoTree.DragOver += new System.Windows.Forms.DragEventHandler(this.tlGeoTree_DragOver);
            this.tlGeoTree.DoubleClick += new System.EventHandler(this.tlGeoTree_DoubleClick);
            this.tlGeoTree.DragDrop += new System.Windows.Forms.DragEventHandler(this.tlGeoTree_OnDragDrop);
            this.tlGeoTree.DragEnter += new System.Windows.Forms.DragEventHandler(this.tlGeoTree_OnDragEnter);
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "Name";
            this.treeListColumn1.Name = "treeListColumn1";
            // 
            // treeListColumn2
            // 
            resources.ApplyResources(this.treeListColumn2, "treeListColumn2");
            this.treeListColumn2.FieldName = "Type";
            this.treeListColumn2.Name = "treeListColumn2";
            // 
            // treeListColumn3
            // 
            resources.ApplyResources(this.treeListColumn3, "treeListColumn3");
            this.treeListColumn3.FieldName = "ID";
            this.treeListColumn3.Name = "treeListColumn3";
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "Organizer_-_Edit_16_h_p.png");
            this.imageCollection1.Images.SetKeyName(1, "Organizer_16_h_p.png");
            this.imageCollection1.Images.SetKeyName(2, "Attachment_16_h_p.png");
            this.imageCollection1.Images.SetKeyName(3, "Database_16_h_p.png");
            this.imageCollection1.Images.SetKeyName(4, "Next_Folder_16_h_p.png");
            this.imageCollection1.Images.SetKeyName(5, "Folder_Closed_Flat_16_h_p.png");
            this.imageCollection1.Images.SetKeyName(6, "Parcel_Dispatch_16_h_p.png");
            this.imageCollection1.Images.SetKeyName(7, "Parcel_16_h_p.png");
            this.imageCollection1.Images.SetKeyName(8, "Parcel_and_Label_16_h_p.png");
            this.imageCollection1.Images.SetKeyName(9, "Image_Document_16_h_p.png");
            this.imageCollection1.Images.SetKeyName(10, "Documents_16_h_p.png");
            this.imageCollection1.Images.SetKeyName(11, "Insert_Table_16_h_p.png");
            this.imageCollection1.Images.SetKeyName(12, "Text_Document_16_h_p.png");
            this.imageCollection1.Images.SetKeyName(13, "Layout_Doc_16_h_p.png");
            // 
            // UC_GeometryView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlGeoTree);
            this.Name = "UC_GeometryView";
            this.Load += new System.EventHandler(this.UC_GeometryView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tlGeoTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		#region Constructor
		/// <summary>
		/// Every subscription made here has a matching removal in dp_ClosingPanel, which is hooked
		/// only when the host is a DockPanel.
		/// </summary>
		public UC_GeometryView(object host)
		{
			m_HostPanel = host;
			InitializeComponent();

			this.Dock = DockStyle.Fill;

			DockPanel dp = m_HostPanel as DockPanel;
			if (dp != null)
			{
				dp.Text = ResWinComponents.dpGeometryManager;
				// The floating size is taken from the control's size as it stands right after
				// InitializeComponent.
				dp.FloatSize = new System.Drawing.Size(this.Size.Width, this.Size.Height);
				dp.ClosingPanel += new DockPanelCancelEventHandler(dp_ClosingPanel);
			}

			// These menu buttons live on the shared BaseComp.Menu; the handlers act on whatever
			// node is focused in this tree.
			BaseComp.Menu.btnRemoveGeoFolder.ItemClick += new ItemClickEventHandler(btnRemoveGeoFolder_ItemClick);
			BaseComp.Menu.btnRemoveGeoConfig.ItemClick += new ItemClickEventHandler(btnRemoveGeoConfig_ItemClick);
			BaseComp.Menu.btnCreateGeoFolder.ItemClick += new ItemClickEventHandler(btnCreateGeoFolder_ItemClick);
			BaseComp.Menu.btnCreateGeoConfig.ItemClick += new ItemClickEventHandler(btnCreateGeoConfig_ItemClick);
			BaseComp.Menu.btnGeoProperties.ItemClick += new ItemClickEventHandler(btnGeoProperties_ItemClick);
			ValdeFenAPI.GlobalAPI.Event_GeoManagerStructureChanged += new Delegate_GeoManagerStructureChanged(GlobalAPI_Event_GeoManagerStructureChanged);

			ValdeFenAPI.GlobalAPI.Event_UICultureChanged += new Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);
		}
		#endregion

		/// <summary>
		/// A full rebuild rereads the localized root caption laGeometryMain; BuildGeoTree clears
		/// the nodes as well.
		/// </summary>
		private void GlobalAPI_Event_UICultureChanged(object cultureInfo, string szCulture)
		{
			tlGeoTree.ClearNodes();
			BuildGeoTree();
			tlGeoTree.ExpandAll();
		}

		private void UC_GeometryView_Load(object sender, System.EventArgs e)
		{
			// All three cultures get the same editors localizer.
			if ((Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "de-DE") ||
				(Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "fr-FR") ||
				(Thread.CurrentThread.CurrentUICulture.IetfLanguageTag == "ru-RU"))
			{
				//switch to german localizer
				DevExpress.XtraEditors.Controls.Localizer.Active = new GlobalConfig.GermanEditorsLocalizer();
			}
			// The manager is created lazily only when nothing has assigned one yet; it must exist
			// before BuildGeoTree enumerates its containers.
			if (BaseComp.Menu.GeometryManager == null)
			{
				BaseComp.Menu.GeometryManager = new GeoManager();
			}
			BuildGeoTree();
			tlGeoTree.ExpandAll();

		}

		/// <summary>
		/// Looks up the panel caption for the culture passed in; if the argument is not a
		/// CultureInfo, ci is null and GetString falls back to the current UI culture.
		/// </summary>
		private void m_objAPI_Event_UICultureChanged(object cultureInfo, string szCulture)
		{
			DockPanel dp = m_HostPanel as DockPanel;
			if (dp != null)
			{
				ResourceManager rMng = new ResourceManager("ValdeFen.WinComponents.ResWinComponents", typeof(ValdeFen.WinComponents.ResWinComponents).Assembly);
				CultureInfo ci = cultureInfo as CultureInfo;
				dp.Text = rMng.GetString("dpGeometryManager", ci);
				rMng.ReleaseAllResources();
			}
		}


		/// <summary>
		/// Replaces the default painting of the focused node only: the cell is cleared to the
		/// window colour and the highlight covers just the measured text, not the whole cell. Other
		/// nodes keep default painting because Handled stays false.
		/// </summary>
		private void tlGeoTree_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
		{
			DevExpress.XtraTreeList.TreeList tl = sender as TreeList;
			try
			{
				if (e.Node == tl.FocusedNode)
				{
					e.Graphics.FillRectangle(System.Drawing.SystemBrushes.Window, e.Bounds);
					// Width is the measured text width plus one pixel, rounded by Convert.ToInt32;
					// for example 52.4 becomes 53.4 and then 53.
					Rectangle rRect = new Rectangle(e.EditViewInfo.ContentRect.Left, e.EditViewInfo.ContentRect.Top,
						Convert.ToInt32(e.Graphics.MeasureString(e.CellText, tlGeoTree.Font).Width + 1f),
						Convert.ToInt32(e.Graphics.MeasureString(e.CellText, tlGeoTree.Font).Height));
					e.Graphics.FillRectangle(System.Drawing.SystemBrushes.Highlight, rRect);
					e.Graphics.DrawString(e.CellText, tlGeoTree.Font, System.Drawing.SystemBrushes.HighlightText, rRect);
					e.Handled = true;
				}
			}
			catch (Exception exc)
			{
				// Drawing errors are reported as messages so that painting carries on.
				ValdeFenAPI.GlobalAPI.Notify_Message(this, new SysMessage(MsgLevel.Error, MsgCategory.Closing, MsgAccess.Development, ResMessages.erProjectTree, exc));
			}
		}

		/// <summary>
		/// Rebuilds the tree and tries to refocus the previously focused node by its ID.
		/// </summary>
		private void GlobalAPI_Event_GeoManagerStructureChanged(object sender)
		{
			// When the focused node has no Name text the rebuild is skipped entirely.
			if (tlGeoTree.FocusedNode.GetDisplayText("Name") == null)
			{
				return;
			}

			bool bRestoreSelection = true;

			System.Guid nGuid = System.Guid.Empty;
			try
			{
				if (tlGeoTree.FocusedNode.GetDisplayText("ID") != null)
				{
					// If the ID text cannot be parsed as a Guid, the constructor throws, selection
					// restore is turned off, and the finally block still rebuilds the tree.
					nGuid = new System.Guid(tlGeoTree.FocusedNode.GetDisplayText("ID").ToString());
				}

			}
			catch (Exception)
			{
				bRestoreSelection = false;
			}
			finally
			{
				tlGeoTree.ClearNodes();
				BuildGeoTree();
				tlGeoTree.ExpandAll();
				if (bRestoreSelection)
				{
					if (nGuid != System.Guid.Empty)
					{
						// If no node with that ID exists after the rebuild, FindNodeByFieldValue
						// yields null.
						tlGeoTree.FocusedNode = tlGeoTree.FindNodeByFieldValue("ID", nGuid);
					}
				}
			}
		}


		/// <summary>
		/// A fresh delegate for the same method and target compares equal, so each -= removes the
		/// subscription made in the constructor; the control disposes itself as the panel closes.
		/// </summary>
		private void dp_ClosingPanel(object sender, DockPanelCancelEventArgs e)
		{
			ValdeFenAPI.GlobalAPI.Event_UICultureChanged -= new Delegate_UICultureChanged(GlobalAPI_Event_UICultureChanged);
			ValdeFenAPI.GlobalAPI.Event_GeoManagerStructureChanged -= new Delegate_GeoManagerStructureChanged(GlobalAPI_Event_GeoManagerStructureChanged);
			BaseComp.Menu.btnRemoveGeoFolder.ItemClick -= new ItemClickEventHandler(btnRemoveGeoFolder_ItemClick);
			BaseComp.Menu.btnRemoveGeoConfig.ItemClick -= new ItemClickEventHandler(btnRemoveGeoConfig_ItemClick);
			BaseComp.Menu.btnCreateGeoFolder.ItemClick -= new ItemClickEventHandler(btnCreateGeoFolder_ItemClick);
			BaseComp.Menu.btnCreateGeoConfig.ItemClick -= new ItemClickEventHandler(btnCreateGeoConfig_ItemClick);
			BaseComp.Menu.btnGeoProperties.ItemClick -= new ItemClickEventHandler(btnGeoProperties_ItemClick);
			this.Dispose();
		}

		#region Events for Menu
		private void btnCreateGeoConfig_ItemClick(object sender, ItemClickEventArgs e)
		{
			// NotDefined with a null configuration opens an empty calculation view.
			StartGeoConfigDialog(ValdeFen.Common.Config.Geometries.NotDefined, null);
		}

		private void btnCreateGeoFolder_ItemClick(object sender, ItemClickEventArgs e)
		{
			XtraForm frmCreateMP = new XtraForm();
			frmCreateMP.Text = ResWinComponents.dpCreateGeoFolder;
			CreateGeoContainer cmp = new CreateGeoContainer(frmCreateMP);
			frmCreateMP.ClientSize = new System.Drawing.Size(cmp.Size.Width, cmp.Size.Height);
			frmCreateMP.Controls.Add(cmp);
			frmCreateMP.StartPosition = FormStartPosition.CenterScreen;
			// The container dropdown is hidden because a new folder is always placed under the
			// root node.
			cmp.ddContainers.Visible = false;
			cmp.laContainers.Visible = false;

			frmCreateMP.ShowDialog();
			if (cmp.Result == DialogResult.Cancel)
			{
				return;
			}

			// A name that already exists adds nothing, though the manager is still saved below.
			if (!(BaseComp.Menu.GeometryManager.ContainerExists(cmp.ContainerName)))
			{
				//create new folder
				GeoContainer objGeoContainer = new GeoContainer(null);

				objGeoContainer.Name = cmp.ContainerName;
				objGeoContainer.Description = cmp.ContainerDescription;

				BaseComp.Menu.GeometryManager.Containers.Add(objGeoContainer);

				// The new node goes under tlGeoTree.Nodes.FirstNode, which is the root node
				// created by BuildGeoTree.
				CreateContainerNode(objGeoContainer, tlGeoTree.Nodes.FirstNode);
				tlGeoTree.Invalidate();
			}
			frmCreateMP.Dispose();
			BaseComp.Menu.GeometryManager.SaveGeoManager2DataSource();
		}

		private void btnRemoveGeoConfig_ItemClick(object sender, ItemClickEventArgs e)
		{
			//Remove selected configuration
			if (XtraMessageBox.Show(ResMessages.inRemoveGeo, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				//only allow this operation for geometry nodes
				if (tlGeoTree.FocusedNode.GetDisplayText("Type").ToString() != ValdeFen.Common.Config.NodeType.Geometry.ToString())
				{
					return;
				}

				//get guid of node
				System.Guid nGuid = new Guid(tlGeoTree.FocusedNode.GetDisplayText("ID").ToString());

				// The configuration is removed from the manager first, then its node from the
				// tree; no rebuild is needed.
				BaseComp.Menu.GeometryManager.RemoveConfig(nGuid);
				tlGeoTree.DeleteNode(tlGeoTree.FocusedNode);

				tlGeoTree.Invalidate();
			}
		}

		/// <summary>
		/// Containers reported as not writable are refused with an error message; when
		/// GetContainerByID returns null, that check is skipped and removal still goes ahead.
		/// </summary>
		private void btnRemoveGeoFolder_ItemClick(object sender, ItemClickEventArgs e)
		{
			//Remove selected folder
			if (XtraMessageBox.Show(ResMessages.inRemoveGeoFolder, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				//only allow this operation for containers
				if (tlGeoTree.FocusedNode.GetDisplayText("Type").ToString() != ValdeFen.Common.Config.NodeType.Container.ToString())
				{
					return;
				}

				//get guid of node
				System.Guid nGuid = new Guid(tlGeoTree.FocusedNode.GetDisplayText("ID").ToString());

				GeoContainer objCont = BaseComp.Menu.GeometryManager.GetContainerByID(nGuid);
				if (objCont != null)
				{
					if (!objCont.IsWritable)
					{
						SysMessage msg = new SysMessage(MsgLevel.Error, MsgCategory.GeoLib, MsgAccess.Development, ResMessages.erDeleteGeoSysContainer);
						ValdeFenAPI.GlobalAPI.Notify_Message(this, msg);
						return;
					}
				}

				BaseComp.Menu.GeometryManager.RemoveContainer(nGuid);
				tlGeoTree.DeleteNode(tlGeoTree.FocusedNode);

				tlGeoTree.Invalidate();
			}
		}

		private void btnGeoProperties_ItemClick(object sender, ItemClickEventArgs e)
		{
			StartContainerPropDialog();
		}

		#endregion

		#region Helper for Drag and Drop

		/// <summary>
		/// Returns null for any drag data that is not a TreeListNode, which makes the drag handlers
		/// ignore it.
		/// </summary>
		private TreeListNode m_GetDragNode(System.Windows.Forms.IDataObject data)
		{
			return data.GetData(typeof(TreeListNode)) as TreeListNode;
		}

		#endregion

		#region Drag and Drop

		/// <summary>
		/// Any dragged TreeListNode is accepted on entry; DragOver narrows this per cursor
		/// position.
		/// </summary>
		private void tlGeoTree_OnDragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			TreeList source = sender as TreeList;

			TreeListNode node = m_GetDragNode(e.Data);
			if (node != null)
			{
				e.Effect = DragDropEffects.Copy;
			}
		}

		private void tlGeoTree_DragOver(object sender, DragEventArgs e)
		{
			// The effect is reset on every move, so a drop is allowed only while the cursor is
			// over a valid target.
			e.Effect = DragDropEffects.None;

			Point p = new Point(e.X, e.Y);
			// Drag coordinates are in screen space and must be converted before hit testing.
			p = tlGeoTree.PointToClient(p);

			if (tlGeoTree.CalcHitInfo(p).Node != null)
			{
					// Only a Geometry node dropped onto a Container node is allowed; every other
					// pair leaves the effect at None.
					if (m_GetDragNode(e.Data) != null && m_GetDragNode(e.Data).GetDisplayText("Type") == ValdeFen.Common.Config.NodeType.Geometry.ToString())
						if (tlGeoTree.CalcHitInfo(p).Node.GetDisplayText("Type") == ValdeFen.Common.Config.NodeType.Container.ToString())
						{
							e.Effect = DragDropEffects.Copy;
						}
			}
		}

		/// <summary>
		/// A dragged node whose ID is "-1" carries the XML of a new configuration in its Tag. Such
		/// a node is copied into the manager, and the structure-changed notification rebuilds this
		/// tree. Any other ID names an existing configuration, which is moved to the target
		/// container. Both paths save the manager.
		/// </summary>
		private void tlGeoTree_OnDragDrop(object sender, DragEventArgs e)
		{
			try
			{
				TreeListNode data = m_GetDragNode(e.Data);
				if (data != null)
				{
					TreeList tree = (TreeList)sender;

					//get position of mouse where to drop the geometry - mouse pos
					TreeListHitInfo hitInfo = tree.CalcHitInfo(tree.PointToClient(new System.Drawing.Point(e.X, e.Y)));

					//get ID of node which should be the new parent (Container)
					System.Guid nParentID = new Guid(hitInfo.Node.GetDisplayText("ID").ToString());

					GeoConfig objGeoConfig = null;

					//check if the dragged object is a new geo config to add
					if (data.GetDisplayText("ID").ToString() == "-1")
					{
						//lets copy to a new config first
						objGeoConfig = new GeoConfig((System.Xml.Linq.XElement)data.Tag, nParentID);
						// The copy is what gets stored, so the added configuration has its own
						// identity and is not the object built from the Tag.
						objGeoConfig = objGeoConfig.Copy();
						BaseComp.Menu.GeometryManager.Geometries.Add(objGeoConfig);
						//raise the structure changed 
						ValdeFenAPI.GlobalAPI.Notify_GeoManagerStructureChanged(this);
					}
					else//it is a non new config ( from geo list box)
					{
						//get geoconfig which should be moved
						objGeoConfig =  BaseComp.Menu.GeometryManager.GetConfigByID(new Guid(data.GetDisplayText("ID")));
						//reparient the config
						BaseComp.Menu.GeometryManager.MoveGeoConfig2Container(objGeoConfig, nParentID);
						//get the geo manager structure changed event is not beeing raised since we use the XtraTree build in drag and drop
						tlGeoTree.Invalidate();
					}

					BaseComp.Menu.GeometryManager.SaveGeoManager2DataSource();
				}

			}
			catch (ErrorException geoe)
			{
				// Errors raised by the manager carry their own SysMessage; any error cancels the
				// drop effect.
				ValdeFenAPI.GlobalAPI.Notify_Message(this, geoe.SysMessage);	
				e.Effect = DragDropEffects.None;
			}
			catch (Exception lastExc)
			{
				ValdeFenAPI.GlobalAPI.Notify_Message(this, new SysMessage(MsgLevel.Fatal, MsgCategory.Closing, MsgAccess.Read, ResMessages.Undefined, lastExc));
				e.Effect = DragDropEffects.None;
			}
		}

		#endregion

		#region Build Tree etc...
		/// <summary>
		/// Produces one root node, one child per container, and one grandchild per configuration in
		/// that container. For example, two containers holding three and zero configurations give 1
		/// + 2 + 3 = 6 nodes.
		/// </summary>
		private void BuildGeoTree()
		{
			tlGeoTree.ClearNodes();
			TreeListNode node = tlGeoTree.AppendNode(null, null);
			node.SetValue("Name", ResWinComponents.laGeometryMain);
			node.SetValue("Type", ValdeFen.Common.Config.NodeType.GeoManager);
			node.SelectImageIndex = 5;
			node.ImageIndex = 5;
			foreach (GeoContainer objContainer in BaseComp.Menu.GeometryManager.Containers)
			{
				//Add Container Node
				TreeListNode containerNode = CreateContainerNode(objContainer, node);
				//Get all geo configs in this container
				foreach (GeoConfig objGeoConfig in BaseComp.Menu.GeometryManager.GetConfigsInContainer(objContainer.ID))
				{
					//Add GeoConfigNode
					CreateConfigNode(objGeoConfig, containerNode);
				}
			}
		}


		/// <summary>
		/// Appends a container node under objHost and returns it so callers can add configuration
		/// nodes under it.
		/// </summary>
		private TreeListNode CreateContainerNode(GeoContainer objContainer, TreeListNode objHost)
		{
			TreeListNode containerNode = tlGeoTree.AppendNode(null, objHost);
			containerNode.SetValue("Name", objContainer.Name);
			containerNode.SetValue("Type", ValdeFen.Common.Config.NodeType.Container);
			containerNode.SetValue("ID", objContainer.ID);
			containerNode.SelectImageIndex = 5;
			containerNode.ImageIndex = 5;

			return containerNode;
		}

		/// <summary>
		/// Geometry nodes store the configuration ID that the remove, properties, drag and dialog
		/// handlers parse back into a Guid.
		/// </summary>
		private TreeListNode CreateConfigNode(GeoConfig objGeoConfig, TreeListNode objHost)
		{
			TreeListNode configNode = tlGeoTree.AppendNode(null, objHost);
			configNode.SetValue("Name", objGeoConfig.Name);
			configNode.SetValue("Type", ValdeFen.Common.Config.NodeType.Geometry);
			configNode.SetValue("ID", objGeoConfig.ID);
			configNode.SelectImageIndex = 13;
			configNode.ImageIndex = 13;
			return configNode;
		}

		/// <summary>
		/// Scans tlGeoTree.Nodes linearly and returns the first node whose Name and Type text both
		/// match, or null.
		/// </summary>
		private TreeListNode GetContainerNodeByName(string szName)
		{
			for (int i = 0; i < tlGeoTree.Nodes.Count; i++)
			{
				if ((tlGeoTree.Nodes[i].GetDisplayText("Name").ToString() == szName) && (tlGeoTree.Nodes[i].GetDisplayText("Type").ToString() == ValdeFen.Common.Config.NodeType.Container.ToString()))
				{
					return tlGeoTree.Nodes[i];
				}
			}
			return null;
		}

		/// <summary>
		/// Despite its name, this matches on the ID text against nGuid.ToString() and on the
		/// Geometry type; it returns null when nothing matches.
		/// </summary>
		private TreeListNode GetGeoNodeByName(Guid nGuid)
		{
			for (int i = 0; i < tlGeoTree.Nodes.Count; i++)
			{
				if ((tlGeoTree.Nodes[i].GetDisplayText("ID").ToString() == nGuid.ToString()) && (tlGeoTree.Nodes[i].GetDisplayText("Type").ToString() == ValdeFen.Common.Config.NodeType.Geometry.ToString()))
				{
					return tlGeoTree.Nodes[i];
				}
			}
			return null;
		}
		#endregion

		#region Start Dialogs
		/// <summary>
		/// Reuses the folder dialog with its labels changed for editing. Containers that are not
		/// writable are refused, while geometry configurations are not checked. On OK the name and
		/// description go into the manager object and the node's Name.
		/// </summary>
		private void StartContainerPropDialog()
		{
			// Parsed before anything else, so the focused node must carry a valid ID.
			System.Guid nGuid = new Guid(tlGeoTree.FocusedNode.GetDisplayText("ID").ToString());

			GeoContainer objGeoC = null;
			GeoConfig objGeoConfig = null;

			XtraForm frmPropMP = new XtraForm();
			CreateGeoContainer cmp = new CreateGeoContainer(frmPropMP);
			frmPropMP.ClientSize = new System.Drawing.Size(cmp.Size.Width, cmp.Size.Height);
			cmp.laName.Text = ResWinComponents.laMPName;
			cmp.laDescription.Text = ResWinComponents.laMPDescription;
			cmp.btnCreate.Text = ResWinComponents.btnSave;
			cmp.ddContainers.Visible = false;
			cmp.laContainers.Visible = false;

			if (tlGeoTree.FocusedNode.GetDisplayText("Type").ToString() == ValdeFen.Common.Config.NodeType.Container.ToString())
			{
				objGeoC = BaseComp.Menu.GeometryManager.GetContainerByID(nGuid);
				if (objGeoC != null)
				{
					if (!objGeoC.IsWritable)
					{
						SysMessage msg = new SysMessage(MsgLevel.Error, MsgCategory.GeoLib, MsgAccess.Development, ResMessages.erChangeGeoSysContainer);
						ValdeFenAPI.GlobalAPI.Notify_Message(this, msg);
						return;
					}
					cmp.edtName.EditValue = objGeoC.Name;
					cmp.edtDescription.EditValue = objGeoC.Description;
				}
				frmPropMP.Text = ResWinComponents.dpChangeGeoFolder;
			}
			else if (tlGeoTree.FocusedNode.GetDisplayText("Type").ToString() == ValdeFen.Common.Config.NodeType.Geometry.ToString())
			{
				objGeoConfig = BaseComp.Menu.GeometryManager.GetConfigByID(nGuid);
				if (objGeoConfig != null)
				{
					cmp.edtName.EditValue = objGeoConfig.Name;
					cmp.edtDescription.EditValue = objGeoConfig.Description;
				}
				frmPropMP.Text = ResWinComponents.dpChangeGeoConfig;
			}
			frmPropMP.Controls.Add(cmp);
			frmPropMP.StartPosition = FormStartPosition.CenterScreen;
			frmPropMP.Icon = ValdeFen.Utils.ResUtils.DorrarenIcon;
			frmPropMP.MaximizeBox = false;
			frmPropMP.MinimizeBox = false;
			frmPropMP.FormBorderStyle = FormBorderStyle.FixedDialog;
			frmPropMP.ShowDialog();

			if (cmp.Result == DialogResult.OK)
			{
				// The modal dialog keeps the focused node unchanged, so its type chooses the same
				// branch as before.
				if (tlGeoTree.FocusedNode.GetDisplayText("Type").ToString() == ValdeFen.Common.Config.NodeType.Container.ToString())
				{
					if (objGeoC != null)
					{
						objGeoC.Name = cmp.ContainerName;
						objGeoC.Description = cmp.ContainerDescription;

						tlGeoTree.FocusedNode.SetValue("Name", objGeoC.Name);
					}
				}
				else if (tlGeoTree.FocusedNode.GetDisplayText("Type").ToString() == ValdeFen.Common.Config.NodeType.Geometry.ToString())
				{
					if (objGeoConfig != null)
					{
						objGeoConfig.Name = cmp.ContainerName;
						objGeoConfig.Description = cmp.ContainerDescription;

						tlGeoTree.FocusedNode.SetValue("Name", objGeoConfig.Name);
					}
				}


				tlGeoTree.Invalidate();
			}
			frmPropMP.Dispose();

			// The manager is saved whether the dialog was confirmed or cancelled.
			BaseComp.Menu.GeometryManager.SaveGeoManager2DataSource();
		}

		/// <summary>
		/// For a known type, a profile object is initialized from the given configuration's XML,
		/// and the focused node's configuration is handed to the view alongside it.
		/// </summary>
		private void StartGeoConfigDialog(ValdeFen.Common.Config.Geometries nType, GeoConfig objGeoConfig)
		{
			XtraForm frmGeoConfig = new XtraForm();
			frmGeoConfig.Text = ResWinComponents.dpPelraToCalc;


			PelraToCalcView calcView = null;

			if (nType == ValdeFen.Common.Config.Geometries.NotDefined)
			{
				calcView = new PelraToCalcView(frmGeoConfig, PelraToCalcView.CallComponents.BaseMenu, null, null);
			}
			else
			{
				IStdProfiles objStdP = G_Schema_NF.GetGeoClassObject(nType);
				objStdP.Initialize(objGeoConfig.XMLConfiguration);
				GeoConfig objConfigToStart = BaseComp.Menu.GeometryManager.GetConfigByID(new Guid(tlGeoTree.FocusedNode.GetDisplayText("ID").ToString()));

				calcView = new PelraToCalcView(frmGeoConfig, PelraToCalcView.CallComponents.BaseMenu, objStdP, objConfigToStart);
			}
			frmGeoConfig.ClientSize = new System.Drawing.Size(calcView.Size.Width, calcView.Size.Height);
			frmGeoConfig.Controls.Add(calcView);
			frmGeoConfig.StartPosition = FormStartPosition.CenterScreen;
			frmGeoConfig.Icon = ValdeFen.Utils.ResUtils.DorrarenIcon;
			frmGeoConfig.MaximizeBox = false;
			frmGeoConfig.MinimizeBox = false;
			frmGeoConfig.FormBorderStyle = FormBorderStyle.FixedDialog;
			frmGeoConfig.ShowDialog();
			// Only Overwrite changes data, writing the view's configuration and certification XML
			// back to the focused node's configuration; Cancel and any other result leave the
			// manager untouched.
			switch (calcView.Result)
			{
				case ValdeFen.WinComponents.Calculation.PelraToCalcView.FlowResult.Cancel:
					{
						break;
					}
				case ValdeFen.WinComponents.Calculation.PelraToCalcView.FlowResult.Overwrite:
					{
						System.Guid nGuid = new Guid(tlGeoTree.FocusedNode.GetDisplayText("ID").ToString());
						GeoConfig configChange = BaseComp.Menu.GeometryManager.GetConfigByID(nGuid);
						if (configChange != null)
						{
							configChange.XMLConfiguration = calcView.CurrentConfig;
							configChange.XMLCertification = calcView.CertificationConfig;
							BaseComp.Menu.GeometryManager.SaveGeoManager2DataSource();
						}
						break;
					}
			}
			// Both the form and the view are disposed once the result has been read.
			frmGeoConfig.Dispose();
			calcView.Dispose();
		}
		#endregion

		#region Ger Clicked node in right mouse
		/// <summary>
		/// Container nodes open the properties dialog and geometry nodes open the calculation
		/// dialog with their stored type; the root node does nothing.
		/// </summary>
		private void tlGeoTree_DoubleClick(object sender, System.EventArgs e)
		{
			if (tlGeoTree.FocusedNode.GetDisplayText("Type") == ValdeFen.Common.Config.NodeType.Container.ToString())
			{
				StartContainerPropDialog();
			}
			else if (tlGeoTree.FocusedNode.GetDisplayText("Type") == ValdeFen.Common.Config.NodeType.Geometry.ToString())
			{
				GeoConfig objGeoConfig =  BaseComp.Menu.GeometryManager.GetConfigByID(new Guid(tlGeoTree.FocusedNode.GetDisplayText("ID").ToString()));
				StartGeoConfigDialog(objGeoConfig.Type, objGeoConfig);
			}
		}

		private void tlGeoTree_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{

			DevExpress.XtraBars.PopupMenu pm = ValdeFen.WinComponents.BaseMenu.BaseComp.Menu.pmGeoManager;
			// Only a plain right click opens the menu; MouseDown has already focused the clicked
			// node.
			if (e.Button == MouseButtons.Right && Control.ModifierKeys == 0)
			{
				Point p = new Point(e.X, e.Y);
				p = tlGeoTree.PointToScreen(p);

				// Buttons are enabled per node type: the root allows only creating a folder, a
				// container allows folder and configuration creation, removal and properties, and
				// a geometry node allows folder creation, its own removal and properties.
				if (tlGeoTree.FocusedNode.GetDisplayText("Type").ToString() == ValdeFen.Common.Config.NodeType.GeoManager.ToString())
				{
					BaseComp.Menu.btnCreateGeoFolder.Enabled = true;
					BaseComp.Menu.btnRemoveGeoFolder.Enabled = false;
					BaseComp.Menu.btnRemoveGeoConfig.Enabled = false;
					BaseComp.Menu.btnCreateGeoConfig.Enabled = false;
					BaseComp.Menu.btnGeoProperties.Enabled = false;
				}
				else if (tlGeoTree.FocusedNode.GetDisplayText("Type").ToString() == ValdeFen.Common.Config.NodeType.Container.ToString())
				{
					BaseComp.Menu.btnCreateGeoFolder.Enabled = true;
					BaseComp.Menu.btnRemoveGeoFolder.Enabled = true;
					BaseComp.Menu.btnRemoveGeoConfig.Enabled = false;
					BaseComp.Menu.btnCreateGeoConfig.Enabled = true;
					BaseComp.Menu.btnGeoProperties.Caption = ResWinComponents.laContainerConfigProperties;
					BaseComp.Menu.btnGeoProperties.Enabled = true;
				}
				else if (tlGeoTree.FocusedNode.GetDisplayText("Type").ToString() == ValdeFen.Common.Config.NodeType.Geometry.ToString())
				{
					BaseComp.Menu.btnCreateGeoFolder.Enabled = true;
					BaseComp.Menu.btnRemoveGeoFolder.Enabled = false;
					BaseComp.Menu.btnRemoveGeoConfig.Enabled = true;
					BaseComp.Menu.btnCreateGeoConfig.Enabled = false;
					BaseComp.Menu.btnGeoProperties.Caption = ResWinComponents.laGeoConfigProperties;
					BaseComp.Menu.btnGeoProperties.Enabled = true;
				}
				// The popup needs screen coordinates, hence the PointToScreen conversion above.
				pm.ShowPopup(p);
			}
		}

		private void tlGeoTree_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// A plain left click or any right click moves focus to the node under the cursor, so
			// the context menu and its handlers act on the clicked node.
			if((e.Button == MouseButtons.Left && Control.ModifierKeys == 0) || (e.Button == MouseButtons.Right))
			{
				TreeList tree = sender as TreeList;
				TreeListHitInfo info = (sender as TreeList).CalcHitInfo(new Point(e.X, e.Y));
				if (tree != null && info.Node != null)
				{
					tlGeoTree.FocusedNode = info.Node;
				}
			}
		}

		#endregion
	}
}
