// Stand-in for DevExpress.XtraTreeList (TreeList, its nodes and columns) of the commercial DevExpress library,
// written for ValdeFen from its callers; nothing is taken from the maker. The tree is a TreeView: a node keeps a
// value per column (by field name) and shows the texts of the visible columns; a Boolean column is the node's check box.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
	public enum TreeListDragNodesMode { Standard, Advanced }
	public enum HitInfoType { Empty, Cell }

	/// <summary>A tree of nodes with a value per column; raises focus, check (CellValueChanging), drag and drawing events.</summary>
	public class TreeList : TreeView, ISupportInitialize
	{
		int m_nNextId;
		TreeListNode m_objFocused;
		object m_objSelectImages, m_objStateImages;
		CustomDrawNodeCellEventHandler m_objCustomDraw;
		TreeNode m_objDragNode;
		Rectangle m_rDragBox;

		public TreeList() { Columns = new TreeListColumnCollection(this); HideSelection = false; }

		public TreeListColumnCollection Columns { get; }
		public new TreeListNodes Nodes => new TreeListNodes(base.Nodes, this);
		internal TreeNodeCollection TreeViewNodes => base.Nodes;
		public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
		public ViewOptions OptionsView { get; } = new ViewOptions();
		public ViewOptions OptionsBehavior { get; } = new ViewOptions();
		public TreeListDragNodesMode DragNodesMode { get; set; }
		public bool UseDisabledStatePainter { get; set; }
		/// <summary>An ImageCollection or ImageList; it is taken when the tree is shown, after the designer filled it.</summary>
		public object SelectImageList { get => m_objSelectImages; set { m_objSelectImages = value; TakeImages(); } }
		public object StateImageList { get => m_objStateImages; set { m_objStateImages = value; TakeImages(); } }

		public event FocusedNodeChangedEventHandler FocusedNodeChanged;
		public event CellValueChangedEventHandler CellValueChanging;
		public event GetStateImageEventHandler GetStateImage;
		public event GetCustomNodeCellEditEventHandler CustomNodeCellEdit;
		public event GetCustomNodeCellEditEventHandler CustomNodeCellEditForEditing;
		public event CustomDrawColumnHeaderEventHandler CustomDrawColumnHeader;
		/// <summary>Subscribing makes the tree draw its node texts through the handlers.</summary>
		public event CustomDrawNodeCellEventHandler CustomDrawNodeCell
		{
			add { m_objCustomDraw += value; DrawMode = TreeViewDrawMode.OwnerDrawText; }
			remove { m_objCustomDraw -= value; }
		}

		public void BeginInit() { }
		public void EndInit() { }
		public void ForceInitialize() { }
		public void BestFitColumns(bool bInVisibleOnly = false) { }

		public TreeListNode FocusedNode
		{
			get => m_objFocused;
			set { SelectedNode = value; TakeFocus(value); }
		}
		public void SetFocusedNode(TreeListNode objNode) => FocusedNode = objNode;

		/// <summary>A new node under the parent (at the top for null), with the next Id.</summary>
		public TreeListNode AppendNode(object objNodeData, TreeListNode objParent)
		{
			TreeListNode objNode = new TreeListNode(this, m_nNextId++);
			(objParent == null ? base.Nodes : objParent.TreeNodes).Add(objNode);
			if (m_objFocused == null) FocusedNode = objNode;   // the first node of an empty tree takes the focus
			return objNode;
		}
		public void ClearNodes() { base.Nodes.Clear(); m_nNextId = 0; TakeFocus(null); }
		public void DeleteNode(TreeListNode objNode) => objNode?.Remove();
		public void DeleteSelectedNodes() => SelectedNode?.Remove();
		public int GetNodeIndex(TreeListNode objNode) => objNode.Index;

		/// <summary>Moves the node to the index among its siblings.</summary>
		public void SetNodeIndex(TreeListNode objNode, int nIndex)
		{
			TreeNodeCollection colSiblings = objNode.Parent?.Nodes ?? base.Nodes;
			bool bFocused = objNode == m_objFocused;
			objNode.Remove();
			colSiblings.Insert(Math.Max(0, Math.Min(nIndex, colSiblings.Count)), objNode);
			if (bFocused) SelectedNode = objNode;
		}

		IEnumerable<TreeListNode> AllNodes(TreeNodeCollection colNodes) => colNodes.Cast<TreeListNode>().SelectMany(n => new[] { n }.Concat(AllNodes(n.TreeNodes)));
		public int AllNodesCount => AllNodes(base.Nodes).Count();
		public TreeListNode FindNodeByID(int nId) => AllNodes(base.Nodes).FirstOrDefault(n => n.Id == nId);
		public TreeListNode FindNodeByFieldValue(string szFieldName, object objValue) => AllNodes(base.Nodes).FirstOrDefault(n => Equals(n.GetValue(szFieldName), objValue));
		public TreeListHitInfo CalcHitInfo(Point ptAt) => new TreeListHitInfo(GetNodeAt(ptAt) as TreeListNode);

		#region Internals
		static ImageList Images(object objImages)
		{
			if (objImages == null || objImages is ImageList) return (ImageList)objImages;
			ImageCollection colImages = (ImageCollection)objImages;
			ImageList objList = new ImageList { ImageSize = colImages.ImageSize, ColorDepth = ColorDepth.Depth32Bit };
			foreach (Image objImage in colImages.Images) objList.Images.Add(objImage);
			return objList;
		}

		void TakeImages()
		{
			if (!IsHandleCreated) return;
			ImageList = Images(m_objSelectImages);
			base.StateImageList = Images(m_objStateImages);
		}
		protected override void OnHandleCreated(EventArgs e) { TakeImages(); base.OnHandleCreated(e); }

		/// <summary>The column of the check boxes: the first Boolean one.</summary>
		internal TreeListColumn CheckColumn => Columns.Find(c => c.UnboundType == Data.UnboundColumnType.Boolean);

		/// <summary>The columns a node shows: the visible ones in order, else the first.</summary>
		internal IEnumerable<TreeListColumn> TextColumns
		{
			get
			{
				List<TreeListColumn> colShown = Columns.Where(c => c.Visible && c != CheckColumn).OrderBy(c => c.VisibleIndex).ToList();
				return colShown.Count > 0 ? colShown : Columns.Where(c => c != CheckColumn).Take(1);
			}
		}

		void TakeFocus(TreeListNode objNode)
		{
			if (objNode == m_objFocused) return;
			TreeListNode objOld = m_objFocused;
			m_objFocused = objNode;
			FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(objOld, objNode));
		}

		protected override void OnAfterSelect(TreeViewEventArgs e) { base.OnAfterSelect(e); TakeFocus(e.Node as TreeListNode); }

		/// <summary>A click on a check box focuses the node and raises CellValueChanging with the new value.</summary>
		protected override void OnBeforeCheck(TreeViewCancelEventArgs e)
		{
			base.OnBeforeCheck(e);
			if (e.Action == TreeViewAction.Unknown || e.Cancel) return;
			FocusedNode = (TreeListNode)e.Node;
			CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(CheckColumn, (TreeListNode)e.Node, !e.Node.Checked));
		}

		/// <summary>A left press on a node arms a drag (Mono's TreeView raises no ItemDrag): it starts once the held mouse leaves the drag size around the press.
		/// A right press focuses the node, as a left one does, so that a context menu acts on it. A press whose button is up again when it gets here (a
		/// dialog, shown as the press took the focus from an editor, took the release) leaves no capture, as Windows cancels it for the dialog.</summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right && GetNodeAt(e.Location) is TreeListNode objNode) FocusedNode = objNode;
			m_objDragNode = e.Button == MouseButtons.Left ? GetNodeAt(e.Location) : null;
			m_rDragBox = new Rectangle(e.X - SystemInformation.DragSize.Width / 2, e.Y - SystemInformation.DragSize.Height / 2, SystemInformation.DragSize.Width, SystemInformation.DragSize.Height);
			base.OnMouseDown(e);
			if ((MouseButtons & e.Button) == 0) Capture = false;
		}
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (m_objDragNode != null && e.Button == MouseButtons.Left && !m_rDragBox.Contains(e.Location)) OnItemDrag(new ItemDragEventArgs(e.Button, m_objDragNode));
		}
		protected override void OnMouseUp(MouseEventArgs e) { m_objDragNode = null; base.OnMouseUp(e); }

		protected override void OnItemDrag(ItemDragEventArgs e)
		{
			m_objDragNode = null;
			base.OnItemDrag(e);
			if (!OptionsBehavior.DragNodes) return;
			AllowDrop = true;
			DoDragDrop(e.Item, DragDropEffects.Copy | DragDropEffects.Move);
		}

		protected override void OnDrawNode(DrawTreeNodeEventArgs e)
		{
			base.OnDrawNode(e);
			TreeListNode objNode = (TreeListNode)e.Node;
			GetStateImageEventArgs objState = new GetStateImageEventArgs(objNode);
			GetStateImage?.Invoke(this, objState);
			if (objState.NodeImageIndex != objNode.StateImageIndex && objState.NodeImageIndex < (base.StateImageList?.Images.Count ?? 0)) objNode.StateImageIndex = objState.NodeImageIndex; // missing images are not drawn
			CustomDrawNodeCellEventArgs objArgs = new CustomDrawNodeCellEventArgs(e.Graphics, e.Bounds, objNode, TextColumns.FirstOrDefault(), e.Node.Text);
			if (!e.Bounds.IsEmpty) m_objCustomDraw?.Invoke(this, objArgs);
			e.DrawDefault = !objArgs.Handled;
		}

		/// <summary>A click on a node of an editable tree focuses the node and opens the editor of the column whose text was clicked (the last one right of the
		/// text), over that text; it stays open until the user leaves it.</summary>
		protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
		{
			base.OnNodeMouseClick(e);
			if (e.Button != MouseButtons.Left || !OptionsBehavior.Editable || e.X < e.Node.Bounds.Left) return;
			TreeListNode objNode = (TreeListNode)e.Node;
			List<TreeListColumn> colShown = objNode.ShownColumns;
			int nColumn = 0, nLeft = e.Node.Bounds.Left;
			for (; nColumn < colShown.Count - 1; nColumn++)   // a column's text ends where the node's text up to it ends
			{
				int nEnd = e.Node.Bounds.Left + TextRenderer.MeasureText(objNode.ShownText(colShown.Take(nColumn + 1)), Font).Width;
				if (e.X < nEnd) break;
				nLeft = nEnd;
			}
			TreeListColumn objColumn = colShown.ElementAtOrDefault(nColumn);
			if (objColumn == null || !objColumn.OptionsColumn.AllowEdit) return;
			GetCustomNodeCellEditEventArgs objArgs = new GetCustomNodeCellEditEventArgs(objColumn, objNode, objColumn.ColumnEdit);
			CustomNodeCellEdit?.Invoke(this, objArgs);
			CustomNodeCellEditForEditing?.Invoke(this, objArgs);
			if (objArgs.RepositoryItem == null) return;
			FocusedNode = objNode;   // before the editor opens: a focus handler may show a dialog, which would end the edit
			object objOld = objNode.GetValue(objColumn);
			InPlaceEditor.Show(this, objArgs.RepositoryItem, new Rectangle(nLeft, e.Node.Bounds.Top, 140, Math.Max(e.Node.Bounds.Height, 20)), objOld, v =>
			{
				if (objColumn.OptionsColumn.ReadOnly || Equals(v, objOld)) return;
				CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(objColumn, objNode, v));
				objNode.SetValue(objColumn, v);
			});
		}
		#endregion
	}

	public class TreeListHitInfo
	{
		public TreeListHitInfo(TreeListNode objNode) { Node = objNode; }
		public TreeListNode Node { get; }
		public HitInfoType HitInfoType => Node == null ? HitInfoType.Empty : HitInfoType.Cell;
	}

	public class FocusedNodeChangedEventArgs : EventArgs
	{
		public FocusedNodeChangedEventArgs(TreeListNode objOldNode, TreeListNode objNode) { Node = objNode; }
		public TreeListNode Node { get; }
	}
	public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

	public class CellValueChangedEventArgs : EventArgs
	{
		public CellValueChangedEventArgs(TreeListColumn objColumn, TreeListNode objNode, object objValue) { Column = objColumn; Node = objNode; Value = objValue; }
		public TreeListColumn Column { get; }
		public TreeListNode Node { get; }
		public object Value { get; }
	}
	public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

	public class GetStateImageEventArgs : EventArgs
	{
		public GetStateImageEventArgs(TreeListNode objNode) { Node = objNode; NodeImageIndex = objNode.StateImageIndex; }
		public TreeListNode Node { get; }
		public int NodeImageIndex { get; set; }
	}
	public delegate void GetStateImageEventHandler(object sender, GetStateImageEventArgs e);

	public class GetCustomNodeCellEditEventArgs : EventArgs
	{
		public GetCustomNodeCellEditEventArgs(TreeListColumn objColumn, TreeListNode objNode, RepositoryItem objItem) { Column = objColumn; Node = objNode; RepositoryItem = objItem; }
		public TreeListColumn Column { get; }
		public TreeListNode Node { get; }
		public RepositoryItem RepositoryItem { get; set; }
	}
	public delegate void GetCustomNodeCellEditEventHandler(object sender, GetCustomNodeCellEditEventArgs e);

	/// <summary>Where a node cell's content is drawn.</summary>
	public class CellViewInfo
	{
		public CellViewInfo(Rectangle rContent) { ContentRect = rContent; }
		public Rectangle ContentRect { get; }
	}

	/// <summary>Base of the custom draw arguments: Handled suppresses the default drawing.</summary>
	public class CustomDrawEventArgs : EventArgs
	{
		public bool Handled { get; set; }
	}

	public class CustomDrawNodeCellEventArgs : CustomDrawEventArgs
	{
		public CustomDrawNodeCellEventArgs(Graphics objGraphics, Rectangle rBounds, TreeListNode objNode, TreeListColumn objColumn, string szCellText)
		{ Graphics = objGraphics; Bounds = rBounds; Node = objNode; Column = objColumn; CellText = szCellText; EditViewInfo = new CellViewInfo(rBounds); }
		public Graphics Graphics { get; }
		public Rectangle Bounds { get; }
		public TreeListNode Node { get; }
		public TreeListColumn Column { get; }
		public string CellText { get; set; }
		public CellViewInfo EditViewInfo { get; }
	}
	public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);

	/// <summary>Raised for column headers, which the TreeView stand-in does not show.</summary>
	public class CustomDrawColumnHeaderEventArgs : EventArgs
	{
		public TreeListColumn Column { get; set; }
		public string Caption { get; set; }
	}
	public delegate void CustomDrawColumnHeaderEventHandler(object sender, CustomDrawColumnHeaderEventArgs e);
}

namespace DevExpress.XtraTreeList.Data
{
	public enum UnboundColumnType { Bound, Boolean }
}

namespace DevExpress.XtraTreeList.Columns
{
	/// <summary>A column of a TreeList: the field name under which nodes keep its values.</summary>
	public class TreeListColumn
	{
		internal TreeList m_objTree;
		Data.UnboundColumnType m_nUnboundType;
		public string Name { get; set; }
		public string FieldName { get; set; } = "";
		public string Caption { get; set; }
		public bool Visible { get; set; }
		public int VisibleIndex { get; set; } = -1;
		public RepositoryItem ColumnEdit { get; set; }
		public ViewOptions OptionsColumn { get; } = new ViewOptions();
		/// <summary>A Boolean column gives the tree its check boxes.</summary>
		public Data.UnboundColumnType UnboundType
		{
			get => m_nUnboundType;
			set { m_nUnboundType = value; if (m_objTree != null) m_objTree.CheckBoxes = m_objTree.CheckColumn != null; }
		}
	}

	public class TreeListColumnCollection : List<TreeListColumn>
	{
		readonly TreeList m_objTree;
		public TreeListColumnCollection(TreeList objTree) { m_objTree = objTree; }
		public TreeListColumn this[string szFieldName] => Find(c => c.FieldName == szFieldName);
		public new void AddRange(IEnumerable<TreeListColumn> colColumns)
		{
			foreach (TreeListColumn objColumn in colColumns) { objColumn.m_objTree = m_objTree; base.Add(objColumn); }
			m_objTree.CheckBoxes = m_objTree.CheckColumn != null;
		}
	}
}

namespace DevExpress.XtraTreeList.Nodes
{
	/// <summary>A node of a TreeList: a value per column (field names in any case), a Tag, an Id unique in its tree.</summary>
	public class TreeListNode : TreeNode
	{
		readonly TreeList m_objTree;
		readonly Dictionary<string, object> m_colValues = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
		TreeNodeCollection m_colHiddenIn;
		int m_nHiddenAt;

		internal TreeListNode(TreeList objTree, int nId) { m_objTree = objTree; Id = nId; }

		public int Id { get; }
		public TreeListNode ParentNode => Parent as TreeListNode;
		public new TreeListNodes Nodes => new TreeListNodes(base.Nodes);
		internal TreeNodeCollection TreeNodes => base.Nodes;
		public new TreeListNode PrevNode => base.PrevNode as TreeListNode;
		public new TreeListNode NextNode => base.NextNode as TreeListNode;
		public new TreeListNode NextVisibleNode => base.NextVisibleNode as TreeListNode;
		public int SelectImageIndex { get => SelectedImageIndex; set => SelectedImageIndex = value; }
		public bool Expanded { get => IsExpanded; set { if (value) Expand(); else Collapse(); } }

		/// <summary>A hidden node leaves the tree and comes back at its place when shown again.</summary>
		public bool Visible
		{
			get => m_colHiddenIn == null;
			set
			{
				if (!value && m_colHiddenIn == null)
				{
					m_colHiddenIn = Parent?.Nodes ?? m_objTree.TreeViewNodes;
					m_nHiddenAt = Index;
					Remove();
				}
				else if (value && m_colHiddenIn != null)
				{
					m_colHiddenIn.Insert(Math.Min(m_nHiddenAt, m_colHiddenIn.Count), this);
					m_colHiddenIn = null;
				}
			}
		}

		string Key(object objColumn) => objColumn is TreeListColumn objCol ? objCol.FieldName : objColumn is int nIndex ? m_objTree.Columns[nIndex].FieldName : Convert.ToString(objColumn);
		bool IsCheck(string szKey) => string.Equals(m_objTree.CheckColumn?.FieldName, szKey, StringComparison.OrdinalIgnoreCase);

		/// <summary>The value of a column (given as column, index or field name); the check column's is the check box.</summary>
		public object GetValue(object objColumn)
		{
			string szKey = Key(objColumn);
			return IsCheck(szKey) ? Checked : m_colValues.TryGetValue(szKey, out object objValue) ? objValue : null;
		}
		public string GetDisplayText(object objColumn) => Convert.ToString(GetValue(objColumn));

		public void SetValue(object objColumn, object objValue)
		{
			string szKey = Key(objColumn);
			if (IsCheck(szKey)) { Checked = Convert.ToBoolean(objValue); return; }
			m_colValues[szKey] = objValue;
			Text = ShownText(ShownColumns);
		}

		/// <summary>The text columns that show a text in the node, in their order.</summary>
		internal List<TreeListColumn> ShownColumns => m_objTree.TextColumns.Where(c => GetDisplayText(c) != "").ToList();
		/// <summary>The node's text as far as the given columns make it.</summary>
		internal string ShownText(IEnumerable<TreeListColumn> colColumns) => string.Join("  ", colColumns.Select(c => GetDisplayText(c)));
	}

	/// <summary>The child nodes of a tree or node.</summary>
	public class TreeListNodes : IEnumerable
	{
		readonly TreeNodeCollection m_colNodes;
		readonly TreeList m_objTree;
		internal TreeListNodes(TreeNodeCollection colNodes, TreeList objTree = null) { m_colNodes = colNodes; m_objTree = objTree; }
		public int Count => m_colNodes.Count;
		public TreeListNode this[int nIndex] => (TreeListNode)m_colNodes[nIndex];
		public TreeListNode FirstNode => Count > 0 ? this[0] : null;
		/// <summary>Clearing the tree's own nodes is ClearNodes: the Ids of the next nodes start at 0 again.</summary>
		public void Clear() { if (m_objTree != null) m_objTree.ClearNodes(); else m_colNodes.Clear(); }
		public void Remove(TreeListNode objNode) => m_colNodes.Remove(objNode);
		public IEnumerator GetEnumerator() => m_colNodes.GetEnumerator();
	}
}
