/*
 * Shows each project in the global API's ProjectList as a tree of projects, campaigns, measurement
 * points, series containers, series, documents, images, interval statistics and geometry
 * configurations, and turns clicks, keys and drops on that tree into calls on ValdeFenAPI. A
 * structure-change event triggers a full rebuild. The current expansion state is copied aside, the
 * nodes are regenerated, expansion is merged back by position, and focus is restored by node Id.
 * Each node keeps its domain object in Tag and its identifying values in the columns written by
 * m_vConfigureTreeNode, which the drag, key, double-click and geometry handlers read back. Focus
 * changes are published through Notify_SelectedTreeItemChanged, and incoming selection events
 * refocus the node holding the same object.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ValdeFen.Common;
using ValdeFen.ApplStructure;
using static ValdeFen.Common.Config;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System.IO;
using System.Resources;
using System.Globalization;
using ValdeFen.Utilities;
using ValdeFen.Utils;
using ValdeFen.WinComponents.Calculation;
using ValdeFen.WinComponents.CreateItem;
using ValdeFen.Utilities.StandardCalculations;
using ValdeFen.Utilities.Geometries;
using ValdeFen.WinComponents.Properties;
using DevExpress.XtraBars.Docking;

namespace ValdeFen.WinComponents.Project
{
    using Project = ValdeFen.ApplStructure.Project;
    using Graphic = ValdeFen.Utilities.Graphic;

    /// <summary>
    /// A user control that fills its host; when the host is a DockPanel it also owns the panel's
    /// caption and closing behaviour.
    /// </summary>
    public class ProjectView : DevExpress.XtraEditors.XtraUserControl
    {  
        #region Members
        /// <summary>
        /// The container passed to the constructor. Only when it is a DockPanel does the view set
        /// its caption and floating size, hook its closing, and relocalise the caption on a culture
        /// change.
        /// </summary>
        private object                          m_HostPanel;
        private ValdeFenAPI                     m_objAPI;
        /// <summary>
        /// Starts true and turns false only at the end of the constructor, so the public Dispose
        /// does its cleanup once; a second call returns at once.
        /// </summary>
        private bool                            m_IsDisposed = true;

        // Options
        private bool                            m_ShowWorking = ValdeFenAPI.GlobalAPI.UserSettings.AlwaysShowWorkingContainer;
        private bool                            m_ShowFinal = ValdeFenAPI.GlobalAPI.UserSettings.AlwaysShowWorkingContainer;
        private bool                            m_ShowRaw = true;

        private static string                   m_szProjectName;
        private object                          m_objNode;

        // Graphics
        private TreeListNode                    szLastNode = null;
        /// <summary>
        /// Hit test of the most recent plain left click or any right click; the double-click
        /// handler decodes this node, not the focused one.
        /// </summary>
        private TreeListHitInfo                 dragStartHitInfo;

        // helper to set next focused node;
        private int                             m_nNextFocusedNode;

        // Controls
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The only child control. Its columns hold the per-node keys (Name, ID, Type, rootProject,
        /// rootCAId, rootMPId, DataSourceLink) that the handlers read back with GetValue or
        /// GetDisplayText.
        /// </summary>
        private TreeList                        tvProjects;
        private TreeListColumn                  treeListColumn1;
        private TreeListColumn                  treeListColumn2;
        private TreeListColumn                  treeListColumn3;
        private TreeListColumn                  treeListColumn4;
        private TreeListColumn                  treeListColumn5;
        /// <summary>
        /// Node icons. Indices 0 to 15 come from the designer resources, and GetImageIndex appends
        /// file-type icons after them on demand.
        /// </summary>
        private ImageCollection                 imageCollection1;
        private TreeListColumn                  treeListColumn6;
        private TreeListColumn                  treeListColumn7;
        #endregion

        #region construct/destruct
        /// <summary>
        /// Subscribes to the global API's structure, selection, culture and removal events and to
        /// the shared menu's geometry-properties button before the controls exist; Dispose removes
        /// these subscriptions with freshly built delegates, which works because delegates compare
        /// by target and method.
        /// </summary>
        public ProjectView(object host) {
            m_HostPanel = host;
            m_objAPI = ValdeFenAPI.GlobalAPI;

            m_objAPI.Event_ProjectStructureChanged += new Delegate_ProjectStructureChanged(m_Handle_UpdateProjectTree);
            m_objAPI.Event_SelectedTreeItemChanged += new Delegate_SelectedProjectItem(m_objAPI_Event_SelectedTreeItemChanged);
            m_objAPI.Event_UICultureChanged += new Delegate_UICultureChanged(m_objAPI_Event_UICultureChanged);

            m_objAPI.Event_RemoveSelectedGeometryCOnfig += new Delegate_RemoveSelectedGeometryConfig(m_objAPI_Event_RemoveSelectedGeometryCOnfig);
            m_objAPI.Event_RemoveSelectedIntervalStatistic += new Delegate_RemoveSelectedIntervalStatistic(m_objAPI_Event_RemoveSelectedIntervalStatistic);
            BaseMenu.BaseComp.Menu.btnGeoConfigProperties.ItemClick += new ItemClickEventHandler(btnGeoConfigProperties_ItemClick);


            // Creates tvProjects and the image collection, which every handler subscribed above
            // reaches.
            InitializeComponent();

            szLastNode = null;
            Dock = DockStyle.Fill;

            // If I am a dock panel, do additional work
            DockPanel dp = m_HostPanel as DockPanel;
            if (dp != null){
                dp.Text = ResWinComponents.dpProjectTree;
                // Uses the control's size after InitializeComponent has applied the designer
                // resources.
                dp.FloatSize = new Size(Size.Width, Size.Height);
                // Closing the panel disposes the view, so the global API and the shared menu stop
                // calling into it.
                dp.ClosingPanel += new DevExpress.XtraBars.Docking.DockPanelCancelEventHandler(dp_ClosingPanel);
            }

            // The option fields are read again from the user settings here, replacing the values
            // given at their declarations.
            m_ShowWorking = m_objAPI.UserSettings.AlwaysShowWorkingContainer;
            m_ShowFinal = m_objAPI.UserSettings.AlwaysShowFinalContainer;
            m_ShowRaw = m_objAPI.UserSettings.AlwaysShowRawContainer;

            // Marks the view live, so that Dispose performs its cleanup.
            m_IsDisposed = false;
        }

        /// <summary>
        /// Handles a culture change. It first rebuilds the tree through the structure handler with
        /// no object, then fetches the dock caption explicitly for the culture that was passed in.
        /// </summary>
        private void m_objAPI_Event_UICultureChanged(object cultureInfo, string szCulture)
        {
            m_Handle_UpdateProjectTree(null, "");
            DockPanel dp = m_HostPanel as DockPanel;
            if (dp != null) {
                // A separate ResourceManager lets the caption be read for the given culture, which
                // may differ from the thread's UI culture. If cultureInfo is not a CultureInfo, ci
                // is null and GetString falls back to the current UI culture.
                System.Resources.ResourceManager ResControl = new System.Resources.ResourceManager("ValdeFen.WinComponents.ResWinComponents", typeof(ResWinComponents).Assembly);
                System.Globalization.CultureInfo ci = cultureInfo as System.Globalization.CultureInfo;
                dp.Text = ResControl.GetString("dpProjectTree", ci);
                // Releases the resource sets that the temporary manager loaded.
                ResControl.ReleaseAllResources();
            }
        }

        /// <summary>
        /// Public cleanup, reached when the host panel closes. It empties and disposes the tree,
        /// drops the API and menu subscriptions, marks the view disposed and then runs the base
        /// disposal, which ends in Dispose(bool) below.
        /// </summary>
        public virtual void Dispose() {
            if (m_IsDisposed) return;
            tvProjects.ClearNodes();
            tvProjects.Dispose();

            m_objAPI.Event_ProjectStructureChanged -= new Delegate_ProjectStructureChanged(m_Handle_UpdateProjectTree);
            m_objAPI.Event_UICultureChanged -= new Delegate_UICultureChanged(m_objAPI_Event_UICultureChanged);

            m_objAPI.Event_RemoveSelectedGeometryCOnfig -= new Delegate_RemoveSelectedGeometryConfig(m_objAPI_Event_RemoveSelectedGeometryCOnfig);
            m_objAPI.Event_RemoveSelectedIntervalStatistic -= new Delegate_RemoveSelectedIntervalStatistic(m_objAPI_Event_RemoveSelectedIntervalStatistic);
            BaseMenu.BaseComp.Menu.btnGeoConfigProperties.ItemClick -= new ItemClickEventHandler(btnGeoConfigProperties_ItemClick);
            m_IsDisposed = true;
            base.Dispose();
        }

        /// <summary>
        /// Designer disposal path. It releases the components container, which owns
        /// imageCollection1, before the base control is disposed.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Disposes the view on close; the event args are left alone, so the closing is not
        /// cancelled.
        /// </summary>
        private void dp_ClosingPanel(object sender, DockPanelCancelEventArgs e)
        {
            Dispose();
        }

        #region Event Handling
        /// <summary>
        /// Handles a selection published elsewhere. It searches the whole tree depth-first for the
        /// node whose Tag is the very same object reference as sender and focuses it. If no node
        /// holds that object, focus is cleared. The string argument is not used.
        /// </summary>
        private void m_objAPI_Event_SelectedTreeItemChanged(object sender, string test) {
            foreach (TreeListNode node in tvProjects.Nodes) {
                if (node.Tag == sender) {
                    tvProjects.SetFocusedNode(node);
                    return;
                }
                if (ParseNodes(node, sender)) return;
            }
            tvProjects.SetFocusedNode(null);
        }

        /// <summary>
        /// Recursive step of the selection search. It focuses the first descendant whose Tag is
        /// reference-equal to sender and returns true, so every caller level stops looking.
        /// </summary>
        private bool ParseNodes(TreeListNode objNode, object sender) {
            foreach (TreeListNode subNode in objNode.Nodes) {
                if (subNode.Tag == sender) {
                    tvProjects.SetFocusedNode(subNode);
                    return true;
                } else
                    if (ParseNodes(subNode, sender))
                        return true;
            }
            return false;
        }


        #endregion

        #region Event Handling of Objects

        /// <summary>
        /// Custom-paints only the focused node. The cell is cleared to the window colour, and a
        /// highlight box as wide as the measured text plus one pixel is drawn behind the text, so
        /// the highlight covers the text rather than the whole cell. Setting Handled suppresses the
        /// default painting of that cell.
        /// </summary>
        private void tvProjects_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e) {
            TreeList tvSender = sender as TreeList;
            try {
                if (e.Node == tvSender.FocusedNode) {
                    e.Graphics.FillRectangle(SystemBrushes.Window, e.Bounds);
                    Rectangle rect = new Rectangle(e.EditViewInfo.ContentRect.Left, e.EditViewInfo.ContentRect.Top, Convert.ToInt32(e.Graphics.MeasureString(e.CellText, tvProjects.Font).Width + 1), Convert.ToInt32(e.Graphics.MeasureString(e.CellText, tvProjects.Font).Height));
                    e.Graphics.FillRectangle(SystemBrushes.Highlight, rect);
                    e.Graphics.DrawString(e.CellText, tvProjects.Font, SystemBrushes.HighlightText, rect);
                    e.Handled = true;

                    object obj;
                    // A node is painted many times, so the focused node's Id is remembered and the
                    // decode-and-publish step below runs only on the first paint after focus moves
                    // to a different node.
                    if (szLastNode == null || (szLastNode.Id != e.Node.Id)) {
                        szLastNode = e.Node;
                        // Decodes the node into its type and linked object; that object is what
                        // gets stored in m_objNode and published as the selected item.
                        NodeType type = MSUtilities.DecodeNode(e.Node, out obj);
                        string szObjName = string.Empty;
                        if (e.Node.GetValue("Type") != null) {
                            e.Node.GetValue(1).ToString();
                        }
                        if (e.Node.GetValue("RootProject") != null) {
                            if (e.Node.GetValue("rootProject").ToString() != string.Empty)
                                m_szProjectName = e.Node.GetValue("rootProject").ToString();
                            m_objNode = obj;
                            m_objAPI.Notify_SelectedTreeItemChanged(obj, type.ToString());
                        }
                    }
                }
            } catch (Exception ex) {
                // Any failure while painting is reported as an error message instead of escaping
                // the paint event.
                m_objAPI.Notify_Message(this, new SysMessage(MsgLevel.Error, MsgCategory.WRITE, MsgAccess.NONE, ResMessages.erProjectTree, ex));
            }
        }

        /// <summary>
        /// Recursively appends one node into objList under objDesNode for each child of objSrcNode
        /// and copies that child's Expanded flag. This builds a copy of the tree's shape and
        /// expansion that survives ClearNodes on tvProjects.
        /// </summary>
        private void DublicateExpanded(TreeList objList, TreeListNode objSrcNode, TreeListNode objDesNode) {
            foreach (TreeListNode node in objSrcNode.Nodes) {
                TreeListNode objNewNode = objList.AppendNode(null, objDesNode);
                DublicateExpanded(objList, node, objNewNode);
                objNewNode.Expanded = node.Expanded;
                if (node != null && node.GetValue("Name") != null) {
                    objDesNode.SetValue("name", node.GetValue("Name").ToString());
                }
            }
        }

        /// <summary>
        /// Walks both trees in parallel by child position, not by content, up to the shorter child
        /// count at each level. A node ends up expanded if the rebuilt tree already expanded it or
        /// its positional twin was expanded before. Example: old children [A expanded, B] and new
        /// children [A, C, B] give A expanded, C takes B's collapsed state, and B, with no twin,
        /// keeps its own.
        /// </summary>
        private void ReloadExpanded(TreeListNodes objNodesSrc, TreeListNodes objNodesDes) {
            for (int i = 0; i < objNodesSrc.Count && i < objNodesDes.Count; i++) {
                TreeListNode nodeDes = objNodesDes[i] as TreeListNode;
                TreeListNode nodeSrc = objNodesSrc[i] as TreeListNode;
                ReloadExpanded(nodeSrc.Nodes, nodeDes.Nodes);
                nodeDes.Expanded = nodeDes.Expanded || nodeSrc.Expanded;
            }
        }


        /// <summary>
        /// Structure-change handler. When the changed object is a GeoConfig, its XML is first
        /// written into the point named by the focused node's rootMPId in the active project. The
        /// rebuild always runs through Invoke, so it executes on the thread that owns the control.
        /// </summary>
        private void m_Handle_UpdateProjectTree(object O, string szLocal) {
            if (O is GeoConfig) {
                string szProjectName = tvProjects.FocusedNode.GetDisplayText("rootProject");
                string szMP = tvProjects.FocusedNode.GetDisplayText("rootMPId");
                // rootMPId is written as a short by m_vConfigureTreeNode and holds -1 on project,
                // campaign and point nodes themselves.
                MeasurementPoint mp = ValdeFenAPI.GlobalAPI.activeProject.GetMeasurementPointByName(short.Parse(szMP));

                if(mp != null)
                {
                    mp.GeometryConfig = (O as GeoConfig).XMLConfiguration;
                    // Every GeometryConfig assignment in this class is followed by
                    // vChangeProperties on the same point.
                    mp.vChangeProperties();
                }
            }

            EventHandler ThreadedEvent = new EventHandler(ThreadEvent);
            // Invoke blocks the caller until ThreadEvent has finished on the control's thread.
            this.Invoke(ThreadedEvent);
        }

        /// <summary>
        /// Rebuilds tvProjects from m_objAPI.ProjectList. The order matters. Expansion is copied
        /// into a throwaway TreeList before ClearNodes discards it. Nodes are then regenerated,
        /// expansion is merged back, and focus is set last, once all new Ids exist. Any exception,
        /// including the per-project ErrorException, is written to the console and ends the rebuild
        /// at that point, leaving the nodes added so far.
        /// </summary>
        private void ThreadEvent(object O, EventArgs e) {
            try{
                TreeList objDescription = new TreeList();
                TreeListColumn colDescription = new TreeListColumn();
                Project objSelected;

                // The temporary tree gets one column so that nodes can be appended to it; only its
                // shape and Expanded flags are read later.
                colDescription.FieldName = "name";
                objDescription.Columns.AddRange(new TreeListColumn[] { colDescription });

                int nCurrentFocus;
                // The rebuild reassigns node Ids, so the old focused Id serves only as a hint.
                // With no focused node, Id 0 is the default.
                if (tvProjects.FocusedNode != null) {
                    nCurrentFocus = tvProjects.FocusedNode.Id;
                } else
                    nCurrentFocus = 0;

                // During the rebuild this collects the Id of the first node matching the selected
                // series, point, campaign or project; -1 means nothing has matched yet, and each
                // later match keeps the earlier value. A point's series are checked before the
                // point, and a project's contents before the project, so deeper items that are met
                // first win.
                m_nNextFocusedNode = -1;
                foreach (TreeListNode objNode in tvProjects.Nodes) {
                    // Only top-level nodes with a Name are copied. Each becomes one root of the
                    // temporary tree, so positions line up with the project roots appended below.
                    if (objNode.GetValue("Name") != null) {
                        TreeListNode objDesNode = objDescription.AppendNode(null, null);
                        this.DublicateExpanded(objDescription, objNode, objDesNode);
                        objDesNode.Expanded = objNode.Expanded;
                    }
                }

                tvProjects.ClearNodes();
                // The selected project is read once. If none is selected, the first project in the
                // list becomes the selected one inside the loop.
                objSelected = m_objAPI.selectedProject;

                foreach (Project projNode in m_objAPI.ProjectList) {
                    string szFileName;
                    // Only the file-name part of ProjectPath is kept, for the project node's
                    // DataSourceLink column.
                    FileInfo fileInfo = new FileInfo(projNode.ProjectPath);
                    szFileName = fileInfo.Name;

                    TreeListNode objRootNode = tvProjects.AppendNode(null, null);

                    // Image index for the project node: 4 for the active project, 5 for all
                    // others.
                    int colorFlag = 5;
                    try {
                        if (m_objAPI.selectedProject == null) {
                            m_objAPI.selectedProject = projNode;
                            objSelected = projNode;
                        }
                        if (projNode.Equals(m_objAPI.activeProject))
                            colorFlag = 4;
                        m_vConfigureTreeNode(objRootNode, projNode, projNode.ProjectName, -1, NodeType.Project, projNode.ProjectName, -1, -1, szFileName, colorFlag);

                        foreach (MeasurementPoint objMP in projNode.MP_List) {
                            this.m_vConfigureMPNode(objMP, projNode, null, objRootNode);
                        }

                        foreach (Campaign objCA in projNode.CA_List) {
                            TreeListNode objCANode = tvProjects.AppendNode(null, objRootNode);
                            this.m_vConfigureTreeNode(objCANode, objCA, objCA.Name, objCA.ID, NodeType.Campaign, projNode.ProjectName, -1, -1, objCA.LinkDataSource, 1);

                            foreach (MeasurementPoint objMP in objCA.MP_List) {
                                this.m_vConfigureMPNode(objMP, projNode, objCA, objCANode);
                            }

                            // The campaign equal to the selected project's SelectedCA is expanded
                            // and becomes the focus candidate unless an earlier node already took
                            // that role.
                            if (objCA.Equals(objSelected.SelectedCA)) {
                                objCANode.Expanded = true;
                                m_nNextFocusedNode = (m_nNextFocusedNode == -1) ? objCANode.Id : m_nNextFocusedNode;
                            }
                        }

                        if (projNode.Equals(objSelected)) {
                            objRootNode.Expanded = true;
                            m_nNextFocusedNode = (m_nNextFocusedNode == -1) ? objRootNode.Id : m_nNextFocusedNode;
                        }
                    } catch (Exception ex) {
                        // Wraps any failure in this project's subtree as a user-visible update
                        // error, which the outer catch then receives.
                        throw new ErrorException(new SysMessage(MsgLevel.Error, MsgCategory.WRITE, MsgAccess.USER, ResMessages.erUpdateProjectTree, ex));
                    }
                }
                // Restores the expansion captured before ClearNodes, then releases the temporary
                // tree's nodes.
                this.ReloadExpanded(objDescription.Nodes, tvProjects.Nodes);
                objDescription.ClearNodes();

                // If the old focused Id no longer exists and a selected item was found, focus
                // moves to that item. Example: old focus Id 40 in a tree now holding 30 nodes,
                // with candidate 7, focuses node 7. If the old Id still exists it is kept, even
                // though it may now belong to a different item.
                if (tvProjects.FindNodeByID(nCurrentFocus) == null && m_nNextFocusedNode != -1)
                    nCurrentFocus = m_nNextFocusedNode;
                // Only an Id below AllNodesCount is passed to SetFocusedNode.
                if(nCurrentFocus < tvProjects.AllNodesCount)
                    tvProjects.SetFocusedNode(tvProjects.FindNodeByID(nCurrentFocus));
                
                tvProjects.Refresh();
            } catch (Exception ex) {
                Console.WriteLine(ex.Message);
                Console.WriteLine(ex.StackTrace);
            }
        }

        /// <summary>
        /// Adds a measurement point under objRootNode, which is a project or campaign node. It
        /// always adds raw, working and final container children, then the point's series, the
        /// document, image and interval-statistic folders, and a geometry node when the point has a
        /// configuration. sCA carries the campaign ID into every descendant's rootCAId, or -1 for
        /// points directly under a project.
        /// </summary>
        private void m_vConfigureMPNode(MeasurementPoint objMP, Project objProject, Campaign objCA, TreeListNode objRootNode) {
            TreeListNode objRawNode = null;
            TreeListNode objWorkingNode = null;
            TreeListNode objFinalNode = null;
            TreeListNode objMPNode = tvProjects.AppendNode(null, objRootNode);
            short sCA = -1;

            Project objSelected = m_objAPI.selectedProject;

            if (objCA != null)
                sCA = objCA.ID;

            m_vConfigureTreeNode(objMPNode, objMP, objMP.Name, objMP.ID, NodeType.MeasurementPoint, objProject.ProjectName, sCA, -1, objMP.LinkDataSource, 2);

            // Prepare categories
            if (objRawNode == null) {
                objRawNode = tvProjects.AppendNode(null, objMPNode);
                // An empty container is visible only when both its Always... and Show... settings
                // are on. The series loop relaxes this to the Show... setting alone once the
                // container holds a series. Example: AlwaysShowRawContainer false with
                // ShowRawContainer true hides the raw container until its first raw series is
                // appended.
                objRawNode.Visible = m_objAPI.UserSettings.AlwaysShowRawContainer && m_objAPI.UserSettings.ShowRawContainer;
                // Container nodes carry a NodeItem holding the container type and the owning
                // point; the drop handler reads these back through Parent and Container.
                NodeItem objRawCategory = new NodeItem(NodeType.RawContainer, objMP, "");
                this.m_vConfigureTreeNode(objRawNode, objRawCategory, ResWinComponents.laRaw, -1, objRawCategory.Type, objProject.ProjectName, sCA, objMP.ID, string.Empty, 7);
            }

            if (objWorkingNode == null) {
                objWorkingNode = tvProjects.AppendNode(null, objMPNode);
                objWorkingNode.Visible = m_objAPI.UserSettings.AlwaysShowWorkingContainer && m_objAPI.UserSettings.ShowWorkingContainer;
                NodeItem objWorkingCategory = new NodeItem(NodeType.WorkingContainer, objMP, "");
                this.m_vConfigureTreeNode(objWorkingNode, objWorkingCategory, ResWinComponents.laWorking, -1, objWorkingCategory.Type, objProject.ProjectName, sCA, objMP.ID, string.Empty, 6);
            }

            if (objFinalNode == null) {
                objFinalNode = tvProjects.AppendNode(null, objMPNode);
                objFinalNode.Visible = m_objAPI.UserSettings.AlwaysShowFinalContainer && m_objAPI.UserSettings.ShowFinalContainer;
                NodeItem objFinalCategory = new NodeItem(NodeType.FinalContainer, objMP, "");
                this.m_vConfigureTreeNode(objFinalNode, objFinalCategory, ResWinComponents.laFinal, -1, objFinalCategory.Type, objProject.ProjectName, sCA, objMP.ID, string.Empty, 8);
            }


            // Walk the MSeries
            foreach (MeasurementSeries objMS in objMP.MS_List) {
                TreeListNode objMSNode = null;
                // Each series goes under the container node that matches its Type.
                switch (objMS.Type) {
                    case MeasurmentSeriesContainer.Raw:
                        objMSNode = tvProjects.AppendNode(null, objRawNode);
                        objRawNode.Visible = m_objAPI.UserSettings.ShowRawContainer;
                        break;
                    case MeasurmentSeriesContainer.WorkingCopy:
                        objMSNode = tvProjects.AppendNode(null, objWorkingNode);
                        objWorkingNode.Visible = m_objAPI.UserSettings.ShowWorkingContainer;
                        break;
                    case MeasurmentSeriesContainer.FinalContainer:
                        objMSNode = tvProjects.AppendNode(null, objFinalNode);
                        objFinalNode.Visible = m_objAPI.UserSettings.ShowFinalContainer;
                        break;
                }

                // Series nodes hold the series ID in the ID column and the point's ID in rootMPId.
                m_vConfigureTreeNode(objMSNode, objMS, objMS.Name, objMS.ID, NodeType.MeasurementSeries, objProject.ProjectName, sCA, objMP.ID, objMS.LinkDataSource, 3);

                // Check if we should focus the series
                    if (objMS.Equals(objSelected.SelectedMS)) {
                        switch (objMS.Type){
                            case MeasurmentSeriesContainer.Raw:
                                objRawNode.Expanded = true;
                                break;
                            case MeasurmentSeriesContainer.WorkingCopy:
                                objWorkingNode.Expanded = true;
                                break;
                            case MeasurmentSeriesContainer.FinalContainer:
                                objFinalNode.Expanded = true;
                                break;
                        }
                        m_nNextFocusedNode = (m_nNextFocusedNode == -1) ? objMSNode.Id : m_nNextFocusedNode;
                    }
            }

            // Add Document Node
            this.m_vAddFileNodes(objMP, objProject, objCA, objMPNode);

            // Add Geometry Node
            if (objMP.GeometryConfig != null) {
                Guid GeometryID = new Guid(Config.GetStringXMLProperty(objMP.GeometryConfig, "ID"));
                // The node's Tag becomes the XML of this GeoConfig, not the GeoConfig object
                // itself.
                GeoConfig objGeo = new GeoConfig(objMP.GeometryConfig, System.Guid.Empty);
                if(objGeo != null)
                    this.m_vAddGeometryNode(objMPNode, objGeo, objMP, objProject);
            }

            // Check if we should focus the mp
            if (objMP.Equals(objSelected.SelectedMP)) {
                // A selected point is expanded and becomes the candidate only after its series had
                // their turn, so a selected series inside it takes precedence.
                objMPNode.Expanded = true;
                m_nNextFocusedNode = ( m_nNextFocusedNode == -1) ? objMPNode.Id : m_nNextFocusedNode;
            }
        }

        /// <summary>
        /// Writes each key the other handlers read back. Name and Type serve display and type
        /// checks, and ID holds the item's ID or -1. rootCAId and rootMPId give the enclosing
        /// campaign and point, or -1 where there is none. Tag holds the linked object that
        /// MSUtilities.DecodeNode and the selection search rely on. The same image serves the
        /// normal and selected states.
        /// </summary>
        private void m_vConfigureTreeNode(TreeListNode objNode, object objLink, string szNodeName, int nID, NodeType nNodeType, string szRootProject, short nRootCAId, short nRootMPId, string DataSource, int nImageIndex) {
            objNode.SetValue("Name", szNodeName);
            objNode.SetValue("ID", nID);
            objNode.SetValue("Type", nNodeType);
            objNode.SetValue("rootProject", szRootProject);
            objNode.SetValue("rootCAId", nRootCAId);
            objNode.SetValue("rootMPId", nRootMPId);
            objNode.SetValue("DataSourceLink", DataSource);

            objNode.SelectImageIndex = nImageIndex;
            objNode.ImageIndex = nImageIndex;
            objNode.Tag = objLink;
        }

        /// <summary>
        /// Geometry nodes always get ID -1 and the raw XElement as Tag. For this reason the drop
        /// handler clones their XML instead of looking it up by ID, and the properties button
        /// recognises them by their Geometry child element.
        /// </summary>
        private void m_vAddGeometryNode(TreeListNode objMPNode, GeoConfig objGeo, MeasurementPoint objRootMP, Project objProject) {
            TreeListNode objNode = tvProjects.AppendNode(null, objMPNode);
            m_vConfigureTreeNode(objNode, objGeo.XMLConfiguration, objGeo.Name, -1, NodeType.GeometryConfig, objProject.ProjectName, -1, objRootMP.ID, "", 13);
        }

        /// <summary>
        /// Adds the document, image and interval-statistic folders under a point node. A document
        /// or image folder appears when the point has entries or the matching Always... setting is
        /// on. In either case the user setting and the module bit in ApplComponents must both allow
        /// it.
        /// </summary>
        private void m_vAddFileNodes(MeasurementPoint objMP, Project objProject, Campaign objCA, TreeListNode objRootNode) {
            short sCA = -1;
            ConfigFlags objModule = ValdeFenAPI.GlobalAPI.AppSetting.ApplComponents;
            bool blNodeReports = m_objAPI.UserSettings.ShowReportsContainer && objModule.GetBitValue(ApplComponents.Mod_Reports.ToString());
            bool blNodeImage = m_objAPI.UserSettings.ShowImageContainer && objModule.GetBitValue(ApplComponents.Mod_Images.ToString());

            if (objCA != null)
                sCA = objCA.ID;

            // Add Folder for Documents
            if (objMP.Documents.Count > 0 || m_objAPI.UserSettings.AlwaysShowReportsContainer) {
                if (blNodeReports) {
                    TreeListNode objDocuments = tvProjects.AppendNode(null, objRootNode);
                    NodeItem objDocumentNode = new NodeItem(NodeType.DocumentContainer, objMP, "");
                    this.m_vConfigureTreeNode(objDocuments, objDocumentNode, ResWinComponents.laDocuments, -1, objDocumentNode.Type, objProject.ProjectName, sCA, objMP.ID, string.Empty, 10);

                    // Filling the documents
                    foreach (string szDocuments in objMP.Documents) {
                        TreeListNode objNode = tvProjects.AppendNode(null, objDocuments);
                        objDocumentNode = new NodeItem(NodeType.Document, objMP, szDocuments);
                        // Only the extension of the combined path reaches the icon lookup, so the
                        // folder used in the path does not affect the icon chosen.
                        this.m_vConfigureTreeNode(objNode, objDocumentNode, szDocuments, -1, objDocumentNode.Type, objProject.ProjectName, sCA, objMP.ID, string.Empty,
                            this.GetImageIndex(System.IO.Path.Combine(objMP.ImagesFolder, szDocuments)));
                    }
                }
            }

            // Add Folder for Images
            if (objMP.Images.Count > 0 || m_objAPI.UserSettings.AlwaysShowImageContainer) {
                if (blNodeImage) {
                    TreeListNode objImages = tvProjects.AppendNode(null, objRootNode);
                    NodeItem objImageNode = new NodeItem(NodeType.ImageContainer, objMP, "");
                    this.m_vConfigureTreeNode(objImages, objImageNode, ResWinComponents.laImages, -1, objImageNode.Type, objProject.ProjectName, sCA, objMP.ID, string.Empty, 9);

                    // Filling the images
                    foreach (string szImage in objMP.Images) {
                        TreeListNode objNode = tvProjects.AppendNode(null, objImages);
                        objImageNode = new NodeItem(NodeType.Image, objMP, szImage);
                        this.m_vConfigureTreeNode(objNode, objImageNode, szImage, -1, objImageNode.Type, objProject.ProjectName, sCA, objMP.ID, string.Empty,
                            this.GetImageIndex(System.IO.Path.Combine(objMP.ImagesFolder, szImage)));
                    }
                }
            }

            // Create Integration Nodes
            if (objMP.IStatistic.Count > 0) {
                TreeListNode objnode = tvProjects.AppendNode(null, objRootNode);

                NodeItem Item = new NodeItem(NodeType.IntStatContainer, objMP, "");
                this.m_vConfigureTreeNode(objnode, Item, ResWinComponents.laIntervalStatistic, -1, Item.Type, objProject.ProjectName, sCA, objMP.ID, string.Empty, 14);

                if (objMP.GetISCollectionByType(StatisticPeriods.Hour) != null && objMP.GetISCollectionByType(StatisticPeriods.Hour).Count > 0) {
                    TreeListNode objHour = tvProjects.AppendNode(null, objnode);
                    Item = new NodeItem(NodeType.IntStatHourContainer, objMP, "");
                    this.m_vConfigureTreeNode(objHour, Item, ResWinComponents.laISHour, -1, Item.Type, objProject.ProjectName, sCA, objMP.ID, string.Empty, 5);

                    foreach (IntervalStatistic objIS in objMP.GetISCollectionByType(StatisticPeriods.Hour)) {
                        TreeListNode objISNode = tvProjects.AppendNode(null, objHour);
                        // Elements are identified by FileName, which is also their displayed Name
                        // and the key passed to GetISByName on double-click.
                        Item = new NodeItem(NodeType.IntStatElement, objMP, objIS.FileName);
                        this.m_vConfigureTreeNode(objISNode, Item, objIS.FileName, -1, Item.Type, objProject.ProjectName, sCA, objMP.ID, string.Empty, 15);
                    }
                }

                if (objMP.GetISCollectionByType(StatisticPeriods.Day) != null && objMP.GetISCollectionByType(StatisticPeriods.Day).Count > 0) {
                    TreeListNode objDay = tvProjects.AppendNode(null, objnode);
                    Item = new NodeItem(NodeType.IntStatDayContainer, objMP, "");
                    this.m_vConfigureTreeNode(objDay, Item, ResWinComponents.laISDay, -1, Item.Type, objProject.ProjectName, sCA, objMP.ID, string.Empty, 5);

                    foreach (IntervalStatistic objIS in objMP.GetISCollectionByType(StatisticPeriods.Day)) {
                        TreeListNode objISNode = tvProjects.AppendNode(null, objDay);
                        Item = new NodeItem(NodeType.IntStatElement, objMP, objIS.FileName);
                        this.m_vConfigureTreeNode(objISNode, Item, objIS.FileName, -1, Item.Type, objProject.ProjectName, sCA, objMP.ID, string.Empty, 15);
                    }
                }

                if (objMP.GetISCollectionByType(StatisticPeriods.Month) != null && objMP.GetISCollectionByType(StatisticPeriods.Month).Count > 0) {
                    TreeListNode objMonth = tvProjects.AppendNode(null, objnode);
                    Item = new NodeItem(NodeType.IntStatMonthContainer, objMP, "");
                    this.m_vConfigureTreeNode(objMonth, Item, ResWinComponents.laISMonth, -1, Item.Type, objProject.ProjectName, sCA, objMP.ID, string.Empty, 5);

                    foreach (IntervalStatistic objIS in objMP.GetISCollectionByType(StatisticPeriods.Month)) {
                        TreeListNode objISNode = tvProjects.AppendNode(null, objMonth);
                        Item = new NodeItem(NodeType.IntStatElement, objMP, objIS.FileName);
                        this.m_vConfigureTreeNode(objISNode, Item, objIS.FileName, -1, Item.Type, objProject.ProjectName, sCA, objMP.ID, string.Empty, 15);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the index of the icon for the file's extension in imageCollection1. The icon is
        /// appended the first time it is not found, so later calls with the same image object reuse
        /// its slot. Example: with the 16 designer images, the first new icon lands at index 16.
        /// </summary>
        private int GetImageIndex(string szFileName) {
            int iRet;
            FileInfo fi = new FileInfo(szFileName);
            System.Drawing.Image objImage = Graphic.GetImageFromExtension(fi.Extension);

            if (!imageCollection1.Images.Contains(objImage))
                iRet = imageCollection1.Images.Add(objImage);
            else
                iRet = imageCollection1.Images.IndexOf(objImage);

            return iRet;
        }
        #endregion

        #region Drag n Drop
        /// <summary>
        /// Records the hit under the pointer for a plain left click or any right click. A left
        /// click with modifier keys leaves the previous hit in place for the double-click handler.
        /// </summary>
        private void tvProjects_MouseDown(object sender, MouseEventArgs e) {
            if (((e.Button == MouseButtons.Left) && (Control.ModifierKeys == Keys.None)) || (e.Button == MouseButtons.Right)) {
                TreeList list = sender as TreeList;
                dragStartHitInfo = (sender as TreeList).CalcHitInfo(new Point(e.X, e.Y));
                if ((list != null) && (dragStartHitInfo.Node != null)) {
                    object objRes;
                    NodeType nodeType = MSUtilities.DecodeNode(dragStartHitInfo.Node, out objRes);

                    if (nodeType == NodeType.GeometryConfig)
                        objRes = dragStartHitInfo.Node.Tag;
                }
            }
        }

        /// <summary>
        /// A right click without modifier keys opens the shared project popup at the pointer, after
        /// the menu has refreshed its items for pmProject.
        /// </summary>
        private void tvProjects_MouseUp(object sender, MouseEventArgs e) {
            PopupMenu popMenu = BaseMenu.BaseComp.Menu.pmProject;

            if ((e.Button == MouseButtons.Right) && (Control.ModifierKeys == Keys.None)) {
                BaseMenu.BaseComp.Menu.InitApplicationComponents("pmProject");
                Point loc = new Point(e.X, e.Y);
                loc = this.tvProjects.PointToScreen(loc);
                popMenu.ShowPopup(loc);
            }
        }

        /// <summary>
        /// Returns the TreeListNode carried by an internal node drag, or null when the data holds
        /// something else, such as a file list.
        /// </summary>
        private TreeListNode m_GetDragNode(IDataObject data) {
            return (TreeListNode)data.GetData(typeof(TreeListNode));
        }

        /// <summary>
        /// Accepts node drags and file drops with the Copy effect; any other data keeps the default
        /// effect, which refuses the drop.
        /// </summary>
        private void tvProjects_OnDragEnter(object sender, DragEventArgs e) {
            TreeList list = (TreeList)sender;
            TreeListNode dragNode = m_GetDragNode(e.Data);
            if (dragNode != null || e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// Over empty space the effect becomes Move; over a node the effect set earlier is left
        /// unchanged.
        /// </summary>
        private void tvProjects_DragOver(object sender, DragEventArgs e) {
            Point pt = new Point(e.X, e.Y);
            pt = tvProjects.PointToClient(pt);
            TreeListHitInfo info = this.tvProjects.CalcHitInfo(pt);
            if (info.HitInfoType == HitInfoType.Empty)
                e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Node drags go to m_DoWorkOnList with the target node's Id, or -1 when dropped on empty
        /// space. File drops go to m_DoWorkOnFiles with the node under the pointer. An
        /// ErrorException is reported with its own message, any other failure as an undefined
        /// error, and in both cases the effect becomes None.
        /// </summary>
        private void tvProjects_OnDragDrop(object sender, DragEventArgs e) {
            try {
                TreeListNode dragNode = m_GetDragNode(e.Data);
                if (dragNode != null) {
                    TreeList list = (TreeList)sender;
                    TreeListHitInfo hi = list.CalcHitInfo(list.PointToClient(new Point(e.X, e.Y)));
                    e.Effect = m_DoWorkOnList(list, dragNode, (hi.Node == null) ? -1 : hi.Node.Id);
                    list.Refresh();
                } else {
                    string[] objFiles = e.Data.GetData(DataFormats.FileDrop) as string[];
                    TreeList list = (TreeList)sender;
                    TreeListHitInfo hi = list.CalcHitInfo(list.PointToClient(new Point(e.X, e.Y)));
                    this.m_DoWorkOnFiles(hi.Node, objFiles);
                }
            } catch (ErrorException ex) {
                m_objAPI.Notify_Message(this, ex.SysMessage);
                e.Effect = DragDropEffects.None;
            } catch (Exception ex) {
                m_objAPI.Notify_Message(this, new SysMessage(MsgLevel.Exception, MsgCategory.WRITE, MsgAccess.USER, ResMessages.Undefined, ex));
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Adds dropped files to a measurement point. On the point's own node documents and images
        /// are both accepted; on its document or image folder only that kind; on other nodes
        /// nothing. Missing files are skipped. .csv and .txt files also offer an import, images
        /// must be .png, .jpg or .bmp, and other files become documents. Example: a.jpg and b.pdf
        /// dropped on an image folder add only a.jpg; dropped on the point, a.jpg becomes an image
        /// and b.pdf a document.
        /// </summary>
        private void m_DoWorkOnFiles(TreeListNode objCurrentNode, string[] cszFiles) {
            object objCurrent = null;
            NodeType nType = MSUtilities.DecodeNode(objCurrentNode, out objCurrent);
            MeasurementPoint objCurrMP = objCurrent as MeasurementPoint;
            bool blImageFolder = nType == NodeType.ImageContainer, blDocumentFolder = nType == NodeType.DocumentContainer;
            if (blImageFolder || blDocumentFolder) {
                // Folder nodes carry a NodeItem, so the point comes from its Parent.
                objCurrMP = (objCurrent as NodeItem).Parent as MeasurementPoint;
            } else
                blImageFolder = blDocumentFolder = nType == NodeType.MeasurementPoint;

            if (cszFiles != null && objCurrMP != null) {
                foreach (string szFile in cszFiles) {
                    FileInfo objfile = new FileInfo(szFile);
                    if (objfile.Exists) {
                        switch (objfile.Extension.ToLower()) {
                            case ".csv":
                            case ".txt":
                                if (blDocumentFolder) {
                                    // The point is published as the selected item before the
                                    // import is offered.
                                    m_objAPI.Notify_SelectedTreeItemChanged(objCurrMP, objCurrMP.Name);

                                    if (nType == NodeType.MeasurementPoint || nType == NodeType.DocumentContainer) {
                                        Message.Instructions msgInstructionMask = Message.Instructions.YES | Message.Instructions.NO;
                                        if (m_CheckInstruction(ResWinComponents.laStartImport, msgInstructionMask) == Message.Instructions.YES) {
                                            Config.ImportFileType iftype = BaseMenu.BaseComp.Menu.ShowFileDecissionDialog();
                                            BaseMenu.BaseComp.Menu.ShowDORRARENImportDialog(szFile, iftype);
                                        }
                                    }
                                    objCurrMP.szAddDocument(szFile);
                                    // continue skips the generic document step after the switch,
                                    // so the file is added only once.
                                    continue;
                                }
                                // A .csv or .txt file dropped where documents are not accepted
                                // reaches the generic step, which also leaves it out.
                                break;
                            case ".png":
                            case ".jpg":
                            case ".bmp":
                                if (!blImageFolder) continue;
                                objCurrMP.AddImage(szFile);
                                continue;
                        }
                        if (blDocumentFolder) {
                            objCurrMP.szAddDocument(szFile);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies a dragged node to the drop target. Modifiers held at drop time choose the action
        /// directly (Shift+Ctrl copies, Alt moves); otherwise a dialog offers only the actions
        /// allowed for the dragged type. Projects can only be copied onto a Root target. Points go
        /// onto a project or campaign, campaigns onto a project, series into a point or its
        /// container, and geometry onto a point. Container nodes are refused. A successful action
        /// ends with a structure-change notification that rebuilds the tree.
        /// </summary>
        private DragDropEffects m_DoWorkOnList(TreeList objList, TreeListNode objNode, int nNewParent) {
            DragDropEffects Effect = DragDropEffects.None;
            object objToMove, objNewParent = null;
            NodeType nTypeNewParent = 0;
            MeasurementSeries objMSParent = null;
            Message.Instructions userInstruction = Message.Instructions.NONE;

            // With no target node, nTypeNewParent keeps its zero default and objNewParent stays
            // null.
            if (nNewParent != -1)
                nTypeNewParent = MSUtilities.DecodeNode(objList.FindNodeByID(nNewParent), out objNewParent);

            if (Control.ModifierKeys == (Keys.Shift | Keys.Control))
                userInstruction = Message.Instructions.COPY;
            else
                if (Control.ModifierKeys == (Keys.Alt))
                    userInstruction = Message.Instructions.MOVE;
                else
                    if (Control.ModifierKeys == (Keys.Shift | Keys.X))
                        userInstruction = Message.Instructions.DELETE;

            try {
                switch (MSUtilities.DecodeNode(objNode, out objToMove)) {
                    case NodeType.Project:
                        if (nTypeNewParent == NodeType.Root) {
                            if (userInstruction == Message.Instructions.NONE)
                                userInstruction = m_CheckInstruction(ResWinComponents.laCopy, Message.Instructions.COPY);

                            if (userInstruction == Message.Instructions.COPY) {
                                Project objProject = objToMove as Project;
                                this.m_objAPI.vCopyProject(objProject);
                            } else {
                                if (userInstruction == Message.Instructions.MOVE)
                                    throw new Exception(ResMessages.inMoveNotAllowed);
                                else
                                    throw new Exception(ResMessages.inOperationNotAllowed);
                            }
                            m_objAPI.Notify_ProjectStructureChanged(this, string.Empty);
                        } else
                            throw new ErrorException(new SysMessage(MsgLevel.Warning, MsgCategory.WRITE, MsgAccess.NONE, ResMessages.inOperationNotAllowed));
                        break;
                    case NodeType.MeasurementPoint:
                        if(nTypeNewParent == NodeType.Project || nTypeNewParent == NodeType.Campaign) {
                            if(userInstruction == Message.Instructions.NONE)
                                userInstruction = m_CheckInstruction(ResWinComponents.laMoveCopy, Message.Instructions.COPY | Message.Instructions.MOVE);

                            if (userInstruction == Message.Instructions.COPY)
                                this.m_objAPI.vCopyOrMoveMP(objToMove as MeasurementPoint, objNewParent, false);
                            else if (userInstruction == Message.Instructions.MOVE)
                                this.m_objAPI.vCopyOrMoveMP(objToMove as MeasurementPoint, objNewParent, true);
                            else if (userInstruction == Message.Instructions.DELETE) {
                                MeasurementPoint mp = objToMove as MeasurementPoint;
                                BaseMenu.BaseComp.Menu.CloseMPWorkspace(mp, true);
                                this.m_objAPI.vDeleteMP(mp);
                            }

                            m_objAPI.Notify_ProjectStructureChanged(this, string.Empty);
                        } else
                            throw new ErrorException(new SysMessage(MsgLevel.Warning, MsgCategory.WRITE, MsgAccess.NONE, ResMessages.inOperationNotAllowed));
                        break;
                    case NodeType.Campaign:
                        if (nTypeNewParent == NodeType.Project) {
                            if (userInstruction == Message.Instructions.NONE)
                                userInstruction = m_CheckInstruction("CA: " + ResWinComponents.laMoveCopy, Message.Instructions.COPY | Message.Instructions.MOVE);

                            if (userInstruction == Message.Instructions.COPY)
                                this.m_objAPI.vCopyOrMoveCA(objToMove as Campaign, objNewParent, false);
                            else if (userInstruction == Message.Instructions.MOVE)
                                this.m_objAPI.vCopyOrMoveCA(objToMove as Campaign, objNewParent, true);
                            else if (userInstruction == Message.Instructions.DELETE)
                                this.m_objAPI.vDeleteCA(objToMove as Campaign);

                            m_objAPI.Notify_ProjectStructureChanged(this, string.Empty);
                        } else
                            throw new ErrorException(new SysMessage(MsgLevel.Warning, MsgCategory.WRITE, MsgAccess.NONE, ResMessages.inOperationNotAllowed));
                        break;
                    case NodeType.MeasurementSeries:
                        {
                            MeasurementSeries objSeries = objToMove as MeasurementSeries;
                            NodeItem objCurrMP = objNewParent as NodeItem;
                            MeasurementPoint objParent = objNewParent as MeasurementPoint;
                            MeasurmentSeriesContainer msSeries = MeasurmentSeriesContainer.Raw;

                            if (objSeries == null)
                                throw new ArgumentNullException(ResMessages.erArgNode);

                            // Dropping on a container supplies the container's point and its kind;
                            // dropping on a point node keeps the Raw default. A series that is not
                            // raw cannot go into a raw container.
                            if (objCurrMP != null) {// Series is last node in tree
                                objParent = objCurrMP.Parent as MeasurementPoint;
                                msSeries = objCurrMP.Container;
                                // additional error handling
                                if (objSeries.Type != MeasurmentSeriesContainer.Raw && (objCurrMP.Type == NodeType.RawContainer)) throw new ErrorException(new SysMessage(MsgLevel.Warning, MsgCategory.WRITE, MsgAccess.NONE, ResMessages.inOperationNotAllowed));
                            }

                            if (objParent == null)
                                throw new ArgumentNullException(ResMessages.erArgParentNode);

                            // Only working copies are offered a move; other series can only be
                            // copied. A MOVE chosen by modifier for them ends in the not-allowed
                            // error below.
                            if (userInstruction == Message.Instructions.NONE) {
                                if (objSeries.Type == MeasurmentSeriesContainer.WorkingCopy)
                                    userInstruction = m_CheckInstruction("MP: " + ResWinComponents.laMoveCopy, Message.Instructions.COPY | Message.Instructions.MOVE);
                                else
                                    userInstruction = m_CheckInstruction("MP: " + ResWinComponents.laCopy, Message.Instructions.COPY);
                            }

                            if (userInstruction == Message.Instructions.COPY)
                                this.m_objAPI.vCopyOrMoveMS(Guid.Empty, objSeries, objParent, msSeries, false, out objMSParent);
                            else if (userInstruction == Message.Instructions.MOVE && objSeries.Type == MeasurmentSeriesContainer.WorkingCopy)
                                this.m_objAPI.vCopyOrMoveMS(Guid.Empty, objSeries, objParent, msSeries, true, out objMSParent);
                            else if (userInstruction == Message.Instructions.DELETE) {
                                BaseMenu.BaseComp.Menu.CloseMPWorkspace(objSeries.RootMP, true);
                                this.m_objAPI.vDeleteMS(objSeries);
                            } else
                                throw new ErrorException(new SysMessage(MsgLevel.Warning, MsgCategory.WRITE, MsgAccess.NONE, ResMessages.inOperationNotAllowed));

                            m_objAPI.Notify_ProjectStructureChanged(this, string.Empty);
                        }
                        break;
                    case NodeType.RawContainer:
                    case NodeType.WorkingContainer:
                    case NodeType.FinalContainer:
                        throw new ErrorException(new SysMessage(MsgLevel.Warning, MsgCategory.WRITE, MsgAccess.NONE, ResMessages.inOperationNotAllowed));
                    case NodeType.GeometryConfig:
                        {
                            TreeListNode objParentNode = objList.FindNodeByID(nNewParent);
                            // The target is recognised by its Type display text, and the point is
                            // then looked up by its displayed Name in the active project.
                            if (objParentNode != null && objParentNode.GetDisplayText("Type").ToString() == NodeType.MeasurementPoint.ToString()) {
                                MeasurementPoint objRootMP = m_objAPI.activeProject.GetMeasurementPointByName(objParentNode.GetDisplayText("Name").ToString());
                                bool blCopyConfig = true;
                                if (objRootMP != null) {
                                    Guid Id = Guid.Empty;
                                    // Geometry nodes are written with ID -1, so for them Id stays
                                    // empty and the XML in the node's Tag is cloned rather than
                                    // fetched from the GeometryManager.
                                    if (objNode.GetDisplayText("ID").ToString() != "-1")
                                        Id = new Guid(objNode.GetDisplayText("ID").ToString());

                                    // An existing Geometry element on the target point is replaced
                                    // only after the user answers Yes.
                                    if(objRootMP.GeometryConfig != null && objRootMP.GeometryConfig.Element("Geometry") != null) {
                                        DialogResult res = MessageBox.Show(ResWinComponents.msgOverwriteGeometry, ResWinComponents.dpOverwriteGeometry, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                        if(res != DialogResult.Yes) {
                                            blCopyConfig = false;
                                        } else {
                                            blCopyConfig = true;
                                        }
                                    }
                                    if(blCopyConfig) {
                                        if (Id != Guid.Empty) {
                                            objRootMP.GeometryConfig = BaseMenu.BaseComp.Menu.GeometryManager.GetConfigByID(Id).XMLConfiguration;
                                        } else {
                                            XElement xGeo = new XElement(objNode.Tag as XElement);
                                            // A clone with a non-empty ID gets a fresh Guid, so
                                            // the copy does not share the source's identity.
                                            if(xGeo != null && xGeo.Attribute("ID").Value != string.Empty ) {
                                                xGeo.Attribute("ID").Value = Guid.NewGuid().ToString();
                                            }
                                            objRootMP.GeometryConfig = xGeo;
                                        }
                                        objRootMP.vChangeProperties();
                                        // The sender is null, so the structure handler skips its
                                        // GeoConfig step and only rebuilds.
                                        m_objAPI.Notify_ProjectStructureChanged(null, string.Empty);
                                    }
                                }
                            }
                            break;
                        }
                }

            } catch (ErrorException ex) {
                // ErrorExceptions pass through unchanged; any other exception becomes a warning
                // whose text is the original message.
                throw ex;
            } catch (Exception ex) {
                throw new ErrorException(new SysMessage(MsgLevel.Warning, MsgCategory.WRITE, MsgAccess.NONE, ex.Message));
            }

            return Effect;
        }

        /// <summary>
        /// Shows a modal popup with the given text that offers the actions in nInstMask, and
        /// returns the one chosen, or NONE if the popup reports none. A failure while building or
        /// showing it is raised as a user-visible ErrorException, and the form is disposed in
        /// finally.
        /// </summary>
        private Message.Instructions m_CheckInstruction(string szMessage, Message.Instructions nInstMask) {
            Message.Instructions msgRet = Message.Instructions.NONE;
            DevExpress.XtraEditors.XtraForm xfDialog = null;

            try {
                xfDialog = new DevExpress.XtraEditors.XtraForm();
                xfDialog.Text = ResWinComponents.dpPopMessageInstuction;
                Message.PopUpMessageComp objcoPopup = new Message.PopUpMessageComp(xfDialog, szMessage, nInstMask);
                xfDialog.ClientSize = new System.Drawing.Size(objcoPopup.Size.Width, objcoPopup.Size.Height);
                xfDialog.Icon = BaseMenu.BaseComp.Menu.GetApplicationIcon();
                xfDialog.StartPosition = FormStartPosition.CenterScreen;
                xfDialog.Controls.Add(objcoPopup);
                xfDialog.StartPosition = FormStartPosition.CenterScreen;
                xfDialog.ShowDialog();
                msgRet = objcoPopup.Result;
            } catch (Exception ex) {
                throw new ErrorException(new SysMessage(MsgLevel.Error, MsgCategory.WRITE, MsgAccess.USER, ResMessages.erPopUpMessage, ex));
            } finally {
                xfDialog.Dispose();
            }

            return msgRet;
        }
        #endregion

        #region KeyPress
        /// <summary>
        /// Character 24 on a focused node deletes the item the node stands for. That item is a
        /// series or point (whose workspace is closed first), a campaign, an image or document file
        /// of its point, or the geometry configuration. Other node types return at once. In every
        /// other case, including any other character, the focused node's Tag is published as the
        /// selected item.
        /// </summary>
        private void tvProjects_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
            char c = e.KeyChar;
            try {
                int nCurrId = -1;
                if (this.tvProjects.FocusedNode != null) {
                    nCurrId = this.tvProjects.FocusedNode.Id;

                    TreeListNode currNode = tvProjects.FindNodeByID(nCurrId);
                    object objTemp;
                    NodeType nType = MSUtilities.DecodeNode(currNode, out objTemp);

                    if (c == (char)24) {
                        switch (nType) {
                            case NodeType.MeasurementSeries:
                                MeasurementSeries objToDelete = (objTemp as MeasurementSeries);
                                BaseMenu.BaseComp.Menu.CloseMPWorkspace(objToDelete.RootMP, true);
                                m_objAPI.vDeleteMS(objTemp as MeasurementSeries);
                                break;
                            case NodeType.MeasurementPoint:
                                MeasurementPoint objToDelMP = objTemp as MeasurementPoint;
                                BaseMenu.BaseComp.Menu.CloseMPWorkspace(objToDelMP, true);
                                m_objAPI.vDeleteMP(objToDelMP);
                                objToDelMP = null;
                                GC.Collect();
                                break;
                            case NodeType.Campaign:
                                m_objAPI.vDeleteCA(objTemp as Campaign);
                                break;
                            case NodeType.Image:
                                NodeItem objImageItem = objTemp as NodeItem;
                                MeasurementPoint mpImage = objImageItem.Parent as MeasurementPoint;
                                mpImage.RemoveImage(objImageItem.FileName);
                                break;
                            case NodeType.Document:
                                NodeItem objDocumentItem = objTemp as NodeItem;
                                MeasurementPoint mpDocument = objDocumentItem.Parent as MeasurementPoint;
                                mpDocument.RemoveDocument(objDocumentItem.FileName);
                                break;
                            case NodeType.GeometryConfig:
                                m_objAPI_Event_RemoveSelectedGeometryCOnfig(null);
                                break;
                            default:
                                return;
                        }
                    }
                    m_objAPI.Notify_SelectedTreeItemChanged(this.tvProjects.FocusedNode.Tag, string.Empty);
                }
            } catch (ErrorException ex) {
                m_objAPI.Notify_Message(this, ex.SysMessage);
            }
        }
        #endregion

        #region DoubleClick
        /// <summary>
        /// Opens the item under the last recorded mouse-down. Points and series show their detail
        /// dialogs. Documents open from the point's DocumentsFolder, and a .rep extension (matched
        /// case-sensitively) starts the report wizard. Images are shown from ImagesFolder. Geometry
        /// nodes open the calculation dialog, and statistic elements open a statistic view. The
        /// geometry and statistic branches find their point through the focused node, not the
        /// clicked one.
        /// </summary>
        private void tvProjects_DoubleClick(object sender, EventArgs e) {
            try {
                if (dragStartHitInfo.Node != null) {
                    object objCurrent;
                    NodeType nControlType = MSUtilities.DecodeNode(dragStartHitInfo.Node, out objCurrent);
                    NodeItem objItem = objCurrent as NodeItem;
                    string szFilePath;
                    MeasurementPoint objMP;
                    FileInfo fiFile;
                    switch (nControlType) {
                        case NodeType.MeasurementPoint:
                            // Show User the single MP
                            BaseMenu.BaseComp.Menu.ShowDetailedMPProperties(-1);
                            break;
                        case NodeType.MeasurementSeries:
                            // Show User the single MS
                            BaseMenu.BaseComp.Menu.ShowDetailedMSProperties(-1);
                            break;
                        case NodeType.Document:
                            if (objItem == null)
                                break;
                            szFilePath = objItem.FileName;
                            objMP = objItem.Parent as MeasurementPoint;
                            if (objMP == null)
                                break;

                            szFilePath = System.IO.Path.Combine(objMP.DocumentsFolder, szFilePath);
                            fiFile = new FileInfo(szFilePath);
                            if (fiFile.Extension == ".rep") {
                                BaseMenu.BaseComp.Menu.StartReportWizard(szFilePath);
                            } else {
                                DetailedMPProperties.OpenDocument(szFilePath);
                            }
                            break;
                        case NodeType.Image:
                            if (objItem == null)
                                break;
                            szFilePath = objItem.FileName;
                            objMP = objItem.Parent as MeasurementPoint;
                            if (objMP == null)
                                break;

                            szFilePath = System.IO.Path.Combine(objMP.ImagesFolder, szFilePath);
                            DetailedMPProperties.ShowImage(szFilePath);
                            break;
                        case NodeType.GeometryConfig:
                            // Show the Dialog
                            TreeListNode objMPNode = tvProjects.FocusedNode.ParentNode;
                            MeasurementPoint mpToModify = m_objAPI.activeProject.GetMeasurementPointByName(objMPNode.GetDisplayText("Name").ToString());

                            if (mpToModify == null) break;

                            Guid Id = new Guid(Config.GetStringXMLProperty(mpToModify.GeometryConfig, "ID"));
                            GeoConfig objConfig = new GeoConfig(mpToModify.GeometryConfig, System.Guid.Empty); 

                            if (objConfig == null) 
                                break;

                            StartGeoConfigDialog(objConfig.Type, objConfig);
                            break;
                        case NodeType.IntStatElement:
                            // An element sits three levels below its point (element, period
                            // folder, statistics folder), so three ParentNode steps reach the
                            // point node.
                            TreeListNode objMPNodeStat = tvProjects.FocusedNode.ParentNode.ParentNode.ParentNode;
                            MeasurementPoint mpTempStat = m_objAPI.activeProject.GetMeasurementPointByName(objMPNodeStat.GetDisplayText("Name").ToString());
                            if (mpTempStat != null) {
                                string szISName = tvProjects.FocusedNode.GetDisplayText("Name");
                                IntervalStatistic objISToOpen = null;
                                // A non-empty return from GetISByName counts as found, with the
                                // statistic delivered through the out parameter.
                                if (mpTempStat.GetISByName(szISName, out objISToOpen) != string.Empty) {
                                    BaseMenu.BaseComp.Menu.CreateNewISView(szISName, null, mpTempStat, objISToOpen, System.Guid.Empty);
                                }
                            }
                            break;
                    }
                }
            } catch (ErrorException ex) {
                m_objAPI.Notify_Message(this, ex.SysMessage);
            } catch (Exception ex) {
                m_objAPI.Notify_Message(this, new SysMessage(MsgLevel.Error, MsgCategory.WRITE, MsgAccess.USER, ex.Message, ex));
            }
        }
        #endregion

        #region FocusedNode
        /// <summary>
        /// With no focused node, the shared close-workspace button is disabled; otherwise the
        /// focused node's Tag is published as the selected item.
        /// </summary>
        private void tvProjects_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e) {
            if (tvProjects.FocusedNode == null) {
                BaseMenu.BaseComp.Menu.btnCloseWorkspace.Enabled = false;
                return;
            }

            m_objAPI.Notify_SelectedTreeItemChanged(this.tvProjects.FocusedNode.Tag, "MouseDown");
        }
        #endregion

        #region Additional Geometry Events
        /// <summary>
        /// Opens the calculation dialog for a geometry type, initialised from the configuration's
        /// XML. Cancel changes nothing. Overwrite replaces the point's configuration with the
        /// dialog result while keeping the existing Name, Description and ID, then triggers a
        /// rebuild. The point is found by the Name of the focused node's parent.
        /// </summary>
        private void StartGeoConfigDialog(Geometries nType, GeoConfig objGeoConfig) {
            DevExpress.XtraEditors.XtraForm xfDialog = new DevExpress.XtraEditors.XtraForm();
            xfDialog.Text = ResWinComponents.dpPelraToCalc;
            PelraToCalcView cvCalc = null;
            IStdProfiles objProfile = G_Schema_NF.GetGeoClassObject(nType);

            (objProfile as IStdProfiles).Initialize(objGeoConfig.XMLConfiguration);
            cvCalc = new PelraToCalcView(xfDialog, PelraToCalcView.CallComponents.BaseMenu, objProfile, objGeoConfig);

            xfDialog.ClientSize = new System.Drawing.Size(cvCalc.Size.Width, cvCalc.Size.Height);
            xfDialog.Controls.Add(cvCalc);
            xfDialog.StartPosition = FormStartPosition.CenterScreen;
            xfDialog.Icon = ResUtils.DorrarenIcon;
            xfDialog.MaximizeBox = false;
            xfDialog.MinimizeBox = false;
            xfDialog.FormBorderStyle = FormBorderStyle.FixedDialog;

            xfDialog.ShowDialog();

            switch (cvCalc.Result) {
                case PelraToCalcView.FlowResult.Cancel:
                    break;
                case PelraToCalcView.FlowResult.Overwrite: // Here we delete the original config and save the new one
                    TreeListNode objGeoNode = tvProjects.FocusedNode.ParentNode;
                    MeasurementPoint mpToModify = m_objAPI.activeProject.GetMeasurementPointByName(objGeoNode.GetDisplayText("Name").ToString());
                    if (mpToModify == null) break;
                    // The XElement copy makes the stored configuration independent of the dialog,
                    // which is disposed below.
                    XElement Geo = new XElement(cvCalc.CurrentConfig);

                    Config.AddXmlStringProperty(Geo, "Name", Config.GetStringXMLProperty(mpToModify.GeometryConfig, "Name"));
                    Config.AddXmlStringProperty(Geo, "Description", Config.GetStringXMLProperty(mpToModify.GeometryConfig, "Description"));
                    Config.AddXmlStringProperty(Geo, "ID", Config.GetStringXMLProperty(mpToModify.GeometryConfig, "ID"));

                    mpToModify.GeometryConfig = Geo;
                    mpToModify.vChangeProperties();
                    m_objAPI.Notify_ProjectStructureChanged(this, string.Empty);
                    break;
            }
            // The form and the calculation view are both disposed after the result has been
            // applied.
            xfDialog.Dispose();
            cvCalc.Dispose();
        }

        /// <summary>
        /// Edits the name and description of the focused geometry configuration in a container
        /// dialog whose container dropdown is hidden. It acts only when the focused node's Tag is
        /// XML with a Geometry child. On OK, the new values go into the GeoConfig, the node's Tag
        /// and Name, and the point found by rootMPId, followed by a rebuild.
        /// </summary>
        private void btnGeoConfigProperties_ItemClick(object sender, ItemClickEventArgs e) {
            if (tvProjects.FocusedNode != null) {
                XElement focussedXObject = tvProjects.FocusedNode.Tag as XElement;
                if (focussedXObject != null && focussedXObject.Element("Geometry") != null) {
                    GeoConfig guiGeoConfig = null;
                    XtraForm xfDialog = new XtraForm();
                    CreateGeoContainer cgdiag = new CreateGeoContainer(xfDialog);
                    xfDialog.ClientSize = new System.Drawing.Size(cgdiag.Size.Width, cgdiag.Size.Height);
                    cgdiag.laName.Text = ResWinComponents.laMPName;
                    cgdiag.laDescription.Text = ResWinComponents.laMPDescription;
                    cgdiag.btnCreate.Text = ResWinComponents.btnSave;
                    cgdiag.ddContainers.Visible = false;
                    cgdiag.laContainers.Visible = false;
                    guiGeoConfig = new GeoConfig(focussedXObject, Guid.Empty);
                    if (guiGeoConfig != null) {
                        cgdiag.edtName.EditValue = guiGeoConfig.Name;
                        cgdiag.edtDescription.EditValue = guiGeoConfig.Description;
                    }
                    xfDialog.Text = ResWinComponents.dpChangeGeoConfig;
                    xfDialog.Controls.Add(cgdiag);
                    xfDialog.StartPosition = FormStartPosition.CenterScreen;
                    xfDialog.Icon = ResUtils.DorrarenIcon;
                    xfDialog.MaximizeBox = false;
                    xfDialog.MinimizeBox = false;
                    xfDialog.FormBorderStyle = FormBorderStyle.FixedDialog;
                    xfDialog.ShowDialog();
                    if (cgdiag.Result == System.Windows.Forms.DialogResult.OK) {
                        if (guiGeoConfig != null) {
                            guiGeoConfig.Name = cgdiag.ContainerName;
                            guiGeoConfig.Description = cgdiag.ContainerDescription;
                            tvProjects.FocusedNode.Tag = guiGeoConfig.XMLConfiguration;
                            tvProjects.FocusedNode.SetValue("Name", guiGeoConfig.Name);
                            MeasurementPoint rootMP = m_objAPI.activeProject.GetMeasurementPointByName(short.Parse(tvProjects.FocusedNode.GetDisplayText("rootMPId").ToString()));
                            if (rootMP != null) {
                                rootMP.GeometryConfig = guiGeoConfig.XMLConfiguration;
                                rootMP.vChangeProperties();
                                m_objAPI.Notify_ProjectStructureChanged(this, string.Empty);
                            }
                        }
                    }
                    xfDialog.Dispose();
                    cgdiag.Dispose();
                }
            }
        }
        
        /// <summary>
        /// Clears the geometry configuration of the point given by the focused node's rootMPId,
        /// then removes the selected nodes from the tree. The key handler also calls this directly
        /// with null.
        /// </summary>
        private void m_objAPI_Event_RemoveSelectedGeometryCOnfig(object sender) {
            short sMPId = short.Parse(tvProjects.FocusedNode.GetDisplayText("rootMPId"));
            MeasurementPoint objMP = m_objAPI.activeProject.GetMeasurementPointByName(sMPId);
            if (objMP != null) {
                objMP.GeometryConfig = null;
                objMP.vChangeProperties();
                tvProjects.DeleteSelectedNodes();
            }
        }

        /// <summary>
        /// For a focused interval-statistic element, passes its Name to AddIS2MP on the point given
        /// by the node's rootMPId; other node types are ignored.
        /// </summary>
        private void m_objAPI_Event_RemoveSelectedIntervalStatistic(object sender) {
            short sMPId = short.Parse(tvProjects.FocusedNode.GetDisplayText("rootMPId"));
            MeasurementPoint objMP = m_objAPI.activeProject.GetMeasurementPointByName(sMPId);

            if (objMP != null && tvProjects.FocusedNode != null && tvProjects.FocusedNode.GetDisplayText("Type") == NodeType.IntStatElement.ToString()) {
                string szName = tvProjects.FocusedNode.GetDisplayText("Name");
                objMP.AddIS2MP(szName);
            }
        }
        #endregion
        #region Static Methods
        public static NodeType DecodeNode(TreeListNode objNode, out object objRes) {
            objRes = null;
            return NodeType.MeasurementPoint;
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Designer setup. It creates seven hidden columns whose FieldName values are the keys
        /// m_vConfigureTreeNode writes. Nodes are read-only and can be dragged, and
        /// AutoChangeParent is off, so the control does not move dropped nodes itself; changes
        /// appear only through the rebuild. The image collection's sixteen entries supply the
        /// indices 0 to 15 used when nodes are configured.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectView));
            this.tvProjects = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn5 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn6 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn7 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tvProjects)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            this.SuspendLayout();
            // 
            // tvProjects
            // 
            this.tvProjects.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1,
            this.treeListColumn2,
            this.treeListColumn3,
            this.treeListColumn4,
            this.treeListColumn5,
            this.treeListColumn6,
            this.treeListColumn7});
            this.tvProjects.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.tvProjects, "tvProjects");
            this.tvProjects.Name = "tvProjects";
            this.tvProjects.OptionsBehavior.AutoChangeParent = false;
            this.tvProjects.OptionsBehavior.CanCloneNodesOnDrop = true;
            this.tvProjects.OptionsBehavior.DragNodes = true;
            this.tvProjects.OptionsBehavior.Editable = false;
            this.tvProjects.OptionsView.ShowColumns = false;
            this.tvProjects.OptionsView.ShowSummaryFooter = true;
            this.tvProjects.SelectImageList = this.imageCollection1;
            this.tvProjects.UseDisabledStatePainter = false;
            this.tvProjects.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvProjects_MouseDown);
            this.tvProjects.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tvProjects_MouseUp);
            this.tvProjects.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.tvProjects_CustomDrawNodeCell);
            this.tvProjects.DragOver += new System.Windows.Forms.DragEventHandler(this.tvProjects_DragOver);
            this.tvProjects.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.tvProjects_FocusedNodeChanged);
            this.tvProjects.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tvProjects_KeyPress);
            this.tvProjects.DoubleClick += new System.EventHandler(this.tvProjects_DoubleClick);
            this.tvProjects.DragDrop += new System.Windows.Forms.DragEventHandler(this.tvProjects_OnDragDrop);
            this.tvProjects.DragEnter += new System.Windows.Forms.DragEventHandler(this.tvProjects_OnDragEnter);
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
            this.treeListColumn3.FieldName = "rootProject";
            this.treeListColumn3.Name = "treeListColumn3";
            // 
            // treeListColumn4
            // 
            resources.ApplyResources(this.treeListColumn4, "treeListColumn4");
            this.treeListColumn4.FieldName = "rootMPId";
            this.treeListColumn4.Name = "treeListColumn4";
            // 
            // treeListColumn5
            // 
            resources.ApplyResources(this.treeListColumn5, "treeListColumn5");
            this.treeListColumn5.FieldName = "DataSourceLink";
            this.treeListColumn5.Name = "treeListColumn5";
            // 
            // treeListColumn6
            // 
            resources.ApplyResources(this.treeListColumn6, "treeListColumn6");
            this.treeListColumn6.FieldName = "rootCAId";
            this.treeListColumn6.Name = "treeListColumn6";
            // 
            // treeListColumn7
            // 
            resources.ApplyResources(this.treeListColumn7, "treeListColumn7");
            this.treeListColumn7.FieldName = "ID";
            this.treeListColumn7.Name = "treeListColumn7";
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
            this.imageCollection1.Images.SetKeyName(14, "Charts_and_Graphs_16_h_p.png");
            this.imageCollection1.Images.SetKeyName(15, "Clock_16_h_p.png");
            // 
            // ProjectView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tvProjects);
            this.Name = "ProjectView";
            ((System.ComponentModel.ISupportInitialize)(this.tvProjects)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
