// Stand-in for DevExpress.XtraGrid (GridControl with its grid and card views and columns) of the commercial DevExpress
// library, written for ValdeFen from its callers; nothing is taken from the maker. The grid is a DataGridView: a row
// handle is the index of a row in it, a GridColumn carries the DataGridViewColumn that shows its field.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
	/// <summary>Shows the DataSource (a DataTable, DataView or list) through its MainView.</summary>
	public class GridControl : DataGridView
	{
		public const int InvalidRowHandle = int.MinValue;
		BaseView m_objMainView;

		public GridControl() { AutoGenerateColumns = false; AllowUserToAddRows = false; AllowUserToDeleteRows = false; }

		public BaseView MainView
		{
			get => m_objMainView;
			set { m_objMainView = value; if (value != null) { value.GridControl = this; value.Sync(); } }
		}
		public List<BaseView> ViewCollection { get; } = new List<BaseView>();
		public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();

		/// <summary>A view without columns takes all fields of a new source.</summary>
		public new object DataSource
		{
			get => base.DataSource;
			set { base.DataSource = value; if (m_objMainView?.Columns.Count == 0) m_objMainView.PopulateColumns(); else m_objMainView?.Sync(); }
		}
		public void ForceInitialize() => m_objMainView?.Sync();

		/// <summary>The fields of the source, null without one.</summary>
		internal PropertyDescriptorCollection Fields => base.DataSource == null ? null : ListBindingHelper.GetListItemProperties(base.DataSource);

		protected override void OnCurrentCellChanged(EventArgs e) { base.OnCurrentCellChanged(e); m_objMainView?.CheckFocus(); }
		protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e) { base.OnDataBindingComplete(e); m_objMainView?.FillUnbound(); }
		protected override void OnCellValueChanged(DataGridViewCellEventArgs e) { base.OnCellValueChanged(e); m_objMainView?.CellChanged(e.RowIndex, e.ColumnIndex); }
		protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e) { base.OnCellBeginEdit(e); m_objMainView?.BeginEdit(e); }
		protected override void OnDoubleClick(EventArgs e) { base.OnDoubleClick(e); m_objMainView?.RaiseDoubleClick(e); }

		protected override void OnCurrentCellDirtyStateChanged(EventArgs e)
		{
			base.OnCurrentCellDirtyStateChanged(e);
			if (!IsCurrentCellDirty || m_objMainView == null) return;
			m_objMainView.CellChanging(CurrentCell);
			if (CurrentCell is DataGridViewCheckBoxCell) CommitEdit(DataGridViewDataErrorContexts.Commit);
		}

		/// <summary>A click on a check box takes its new value at once (the base control leaves it in its editor and, under Mono,
		/// tells no dirty state): CellValueChanging with the new value, then the value is posted (CellValueChanged).</summary>
		protected override void OnCellContentClick(DataGridViewCellEventArgs e)
		{
			base.OnCellContentClick(e);
			if (CurrentCell is DataGridViewCheckBoxCell objCell && IsCurrentCellInEditMode && !Equals(objCell.EditedFormattedValue, objCell.FormattedValue))
			{
				NotifyCurrentCellDirty(true);
				m_objMainView?.CellChanging(objCell);
				EndEdit();
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (m_objMainView == null) return;
			m_objMainView.RaiseMouseUp(e);
			if (e.Button == MouseButtons.Right) m_objMainView.ShowMenu(HitTest(e.X, e.Y), e.Location);
		}

		/// <summary>Shows values through the column's editor or display format.</summary>
		protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
		{
			base.OnCellFormatting(e);
			GridColumn objCol = m_objMainView?.ColumnOf(e.ColumnIndex);
			if (objCol == null || e.RowIndex < 0 || !(Columns[e.ColumnIndex].CellTemplate is DataGridViewTextBoxCell) || e.Value is Image) return;
			if (objCol.ColumnEdit != null) e.Value = objCol.ColumnEdit.GetDisplayText(e.Value);
			else if (!string.IsNullOrEmpty(objCol.DisplayFormat.FormatString)) e.Value = objCol.DisplayFormat.Format(e.Value);
			else return;
			e.FormattingApplied = true;
		}

		/// <summary>A card view draws each record as a card of its fields' names and values, side by side, instead of the table.</summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			if (!(m_objMainView is Views.Card.CardView objCards)) { base.OnPaint(e); return; }
			e.Graphics.Clear(BackgroundColor);
			List<DataGridViewColumn> colFields = Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
			int nLine = Font.Height + 4, nWidth = objCards.CardWidth > 0 ? objCards.CardWidth : 200, nX = 8, nY = 8;
			int nCaption = colFields.Select(c => TextRenderer.MeasureText(c.HeaderText, Font).Width).DefaultIfEmpty(0).Max() + 8;
			foreach (DataGridViewRow objRow in Rows)
			{
				Rectangle rCard = new Rectangle(nX, nY, nWidth, nLine * colFields.Count + 4);
				e.Graphics.FillRectangle(SystemBrushes.Window, rCard);
				e.Graphics.DrawRectangle(SystemPens.ControlDark, rCard);
				for (int i = 0; i < colFields.Count; i++)
				{
					Rectangle rLine = new Rectangle(nX + 4, nY + 2 + i * nLine, nWidth - 8, nLine);
					TextRenderer.DrawText(e.Graphics, colFields[i].HeaderText, Font, rLine, SystemColors.GrayText, TextFormatFlags.VerticalCenter);
					TextRenderer.DrawText(e.Graphics, Convert.ToString(objRow.Cells[colFields[i].Index].FormattedValue), Font,
						new Rectangle(rLine.X + nCaption, rLine.Y, rLine.Width - nCaption, nLine), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
				}
				if ((nX += nWidth + 8) + nWidth > ClientSize.Width) { nX = 8; nY += rCard.Height + 8; }
			}
		}

		/// <summary>Image values are drawn, fitted into the cell.</summary>
		protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
		{
			base.OnCellPainting(e);
			Image objImage = e.Value as Image ?? (e.Value as Icon)?.ToBitmap();
			if (e.Handled || objImage == null || e.RowIndex < 0) return;
			e.PaintBackground(e.CellBounds, false);
			float fScale = Math.Min(1f, Math.Min((float)e.CellBounds.Width / objImage.Width, (float)e.CellBounds.Height / objImage.Height));
			e.Graphics.DrawImage(objImage, e.CellBounds.X, e.CellBounds.Y, objImage.Width * fScale, objImage.Height * fScale);
			e.Handled = true;
		}
	}

	/// <summary>A view's customization settings: there AllowGroup is a plain flag.</summary>
	public class CustomizationOptions : ViewOptions
	{
		public new bool AllowGroup { get; set; }
	}

	/// <summary>Settings of a view, column or tree: each caller sets the flags it needs; the owner reads some when it shows itself.</summary>
	public class ViewOptions
	{
		ViewOptions m_objColumns;
		public bool Editable { get; set; } = true;
		public bool ReadOnly { get; set; }
		public bool AllowEdit { get; set; } = true;
		public bool AllowSort { get; set; } = true;
		public bool ShowIndicator { get; set; } = true;
		public bool EnableColumnMenu { get; set; } = true;
		public bool DragNodes { get; set; }
		public DefaultBoolean AllowAddRows { get; set; }
		public DefaultBoolean AllowDeleteRows { get; set; }
		public DefaultBoolean AllowGroup { get; set; }
		public EditorShowMode EditorShowMode { get; set; }
		public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
		public bool AutoChangeParent { get; set; }
		public bool AutoSelectAllInEditor { get; set; }
		public bool CanCloneNodesOnDrop { get; set; }
		public bool AllowIncrementalSearch { get; set; }
		public bool AllowMove { get; set; }
		public bool AllowShowHide { get; set; }
		public bool AllowSize { get; set; }
		public bool AllowColumnMoving { get; set; }
		public bool AllowColumnResizing { get; set; }
		public bool AllowFilter { get; set; }
		public bool AllowQuickHideColumns { get; set; }
		public bool AllowRowSizing { get; set; }
		public bool ShowDetailTabs { get; set; }
		public bool AllowAutoFilter { get; set; }
		public bool AllowColumnMRUFilterList { get; set; }
		public bool AllowFilterEditor { get; set; }
		public bool AllowMRUFilterList { get; set; }
		public bool ImmediateUpdateAutoFilter { get; set; }
		public ViewOptions Columns => m_objColumns = m_objColumns ?? new ViewOptions();
		public bool AddNewColumns { get; set; }
		public bool RemoveOldColumns { get; set; }
		public bool StoreLayout { get; set; }
		public bool StoreDataSettings { get; set; }
		public bool StoreVisualOptions { get; set; }
		public bool EnableFooterMenu { get; set; }
		public bool EnableGroupPanelMenu { get; set; }
		public bool ShowGroupSortSummaryItems { get; set; }
		public bool EnableAppearanceFocusedCell { get; set; }
		public bool EnableAppearanceFocusedRow { get; set; }
		public bool ColumnAutoWidth { get; set; }
		public bool ShowColumns { get; set; }
		public bool ShowGroupExpandCollapseButtons { get; set; }
		public bool ShowGroupPanel { get; set; }
		public bool ShowQuickCustomizeButton { get; set; }
		public bool ShowSummaryFooter { get; set; }
		public bool ShowViewCaption { get; set; }
	}

	/// <summary>The appearances of a view's parts.</summary>
	public class ViewAppearances
	{
		public AppearanceObject CardCaption { get; } = new AppearanceObject();
		public AppearanceObject EmptySpace { get; } = new AppearanceObject();
		public AppearanceObject FieldCaption { get; } = new AppearanceObject();
		public AppearanceObject FieldValue { get; } = new AppearanceObject();
		public AppearanceObject FilterCloseButton { get; } = new AppearanceObject();
		public AppearanceObject FilterPanel { get; } = new AppearanceObject();
		public AppearanceObject FocusedCardCaption { get; } = new AppearanceObject();
		public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
		public AppearanceObject HideSelectionCardCaption { get; } = new AppearanceObject();
		public AppearanceObject SelectedCardCaption { get; } = new AppearanceObject();
		public AppearanceObject SeparatorLine { get; } = new AppearanceObject();
		public AppearanceObject ViewCaption { get; } = new AppearanceObject();
	}
}

namespace DevExpress.XtraGrid.Views.Base
{
	public enum ScrollVisibility { Auto }
	public enum ShowFilterPanelMode { Default, Never }

	/// <summary>A view of a GridControl: its columns, the focused row and cell, and the events of its rows and cells.</summary>
	public class BaseView : Component, ISupportInitialize
	{
		GridControl m_objGrid;
		int m_nFocusedRow = GridControl.InvalidRowHandle;
		bool m_bFilling;

		public BaseView() { Columns = new GridColumnCollection(this); }

		public GridControl GridControl { get => m_objGrid; set => m_objGrid = value; }
		public string Name { get; set; }
		public string ViewCaption { get; set; }
		public string GroupPanelText { get; set; }
		public object Images { get; set; }
		public BorderStyles BorderStyle { get; set; }
		public ScrollVisibility VertScrollVisibility { get; set; }
		public int BestFitMaxRowCount { get; set; }
		public int RowHeight { get; set; } = -1;
		public int ColumnPanelRowHeight { get; set; } = -1;
		public ViewAppearances Appearance { get; } = new ViewAppearances();
		public ViewOptions OptionsView { get; } = new ViewOptions();
		public ViewOptions OptionsBehavior { get; } = new ViewOptions();
		public CustomizationOptions OptionsCustomization { get; } = new CustomizationOptions();
		public ViewOptions OptionsMenu { get; } = new ViewOptions();
		public ViewOptions OptionsFilter { get; } = new ViewOptions();
		public ViewOptions OptionsSelection { get; } = new ViewOptions();
		public ViewOptions OptionsDetail { get; } = new ViewOptions();
		public ViewOptions OptionsLayout { get; } = new ViewOptions();
		public GridColumnCollection Columns { get; }
		public List<GridColumnSortInfo> SortInfo { get; } = new List<GridColumnSortInfo>();

		public event EventHandler DoubleClick;
		public event MouseEventHandler MouseUp;
		public event FocusedRowChangedEventHandler FocusedRowChanged;
		public event CellValueChangedEventHandler CellValueChanged;
		public event CellValueChangedEventHandler CellValueChanging;
		public event CancelEventHandler ShowingEditor;
		public event CustomRowCellEditEventHandler CustomRowCellEdit;
		public event CustomColumnDataEventHandler CustomUnboundColumnData;
		public event GridMenuEventHandler ShowGridMenu;

		public void BeginInit() { }
		public void EndInit() { }

		/// <summary>The source as bound: a DataTable's DefaultView, else the source itself.</summary>
		public object DataSource => m_objGrid?.DataSource is IListSource objSource ? objSource.GetList() : m_objGrid?.DataSource;
		bool Shown => m_objGrid != null && m_objGrid.MainView == this;
		public int RowCount => Shown ? m_objGrid.Rows.Count : 0;

		public int FocusedRowHandle
		{
			get => Shown && m_objGrid.CurrentCell != null ? m_objGrid.CurrentCell.RowIndex : GridControl.InvalidRowHandle;
			set
			{
				if (!Shown) return;
				DataGridViewColumn objCol = m_objGrid.CurrentCell?.OwningColumn ?? m_objGrid.Columns.GetFirstColumn(DataGridViewElementStates.Visible);
				m_objGrid.CurrentCell = value >= 0 && value < m_objGrid.Rows.Count && objCol != null ? m_objGrid.Rows[value].Cells[objCol.Index] : null;
			}
		}

		public GridColumn FocusedColumn
		{
			get => Shown && m_objGrid.CurrentCell != null ? ColumnOf(m_objGrid.CurrentCell.ColumnIndex) : null;
			set { DataGridViewCell objCell = Cell(FocusedRowHandle, value); if (objCell != null) m_objGrid.CurrentCell = objCell; }
		}

		/// <summary>The rows with a selected cell.</summary>
		public int[] GetSelectedRows() => !Shown ? new int[0] : m_objGrid.SelectedCells.Cast<DataGridViewCell>().Select(c => c.RowIndex).Distinct().OrderBy(n => n).ToArray();
		public object GetRow(int nRowHandle) => nRowHandle >= 0 && nRowHandle < RowCount ? m_objGrid.Rows[nRowHandle].DataBoundItem : null;
		public DataRow GetDataRow(int nRowHandle) => (GetRow(nRowHandle) as DataRowView)?.Row;
		/// <summary>The index in the source's table of the row shown at a row handle (rows may be sorted).</summary>
		public int GetDataSourceRowIndex(int nRowHandle) => GetDataRow(nRowHandle) is DataRow objRow ? objRow.Table.Rows.IndexOf(objRow) : GridControl.InvalidRowHandle;
		public object GetRowCellValue(int nRowHandle, GridColumn objColumn) => Cell(nRowHandle, objColumn)?.Value;
		public string GetRowCellDisplayText(int nRowHandle, GridColumn objColumn) => Convert.ToString(Cell(nRowHandle, objColumn)?.FormattedValue);

		/// <summary>Writes a value into the source (or the cell of an unbound column) and raises CellValueChanged.</summary>
		public void SetRowCellValue(int nRowHandle, GridColumn objColumn, object objValue)
		{
			PropertyDescriptor objField = Field(objColumn.FieldName);
			if (objField == null) { Cell(nRowHandle, objColumn).Value = objValue; return; }
			objField.SetValue(GetRow(nRowHandle), objValue);
			CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(nRowHandle, objColumn, objValue));
		}
		public void SetRowCellValue(int nRowHandle, string szFieldName, object objValue) => SetRowCellValue(nRowHandle, Columns[szFieldName] ?? new GridColumn { FieldName = szFieldName }, objValue);

		/// <summary>Makes a visible column for each field of the source.</summary>
		public void PopulateColumns()
		{
			Columns.RemoveAll(c => true);
			int nIndex = 0;
			Columns.AddRange((m_objGrid?.Fields ?? new PropertyDescriptorCollection(null)).Cast<PropertyDescriptor>().Where(f => f.IsBrowsable)
				.Select(f => new GridColumn { FieldName = f.Name, Name = "col" + f.Name, VisibleIndex = nIndex++ }).ToList());
		}

		public void BestFitColumns() { if (Shown) m_objGrid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells); }
		public void RefreshData() { if (Shown) { (m_objGrid.BindingContext?[m_objGrid.DataSource] as CurrencyManager)?.Refresh(); m_objGrid.Invalidate(); } }
		public void RefreshRow(int nRowHandle) { if (nRowHandle >= 0 && nRowHandle < RowCount) m_objGrid.InvalidateRow(nRowHandle); }
		public void Invalidate() => m_objGrid?.Invalidate();
		public void ShowEditor() { if (Shown) m_objGrid.BeginEdit(true); }

		#region Internals used by the GridControl
		internal GridColumn ColumnOf(int nIndex) => Columns.Find(c => c.m_objCol.DataGridView == m_objGrid && c.m_objCol.Index == nIndex);
		DataGridViewCell Cell(int nRowHandle, GridColumn objColumn) =>
			objColumn != null && nRowHandle >= 0 && nRowHandle < RowCount && objColumn.m_objCol.DataGridView == m_objGrid ? m_objGrid.Rows[nRowHandle].Cells[objColumn.m_objCol.Index] : null;
		internal PropertyDescriptor Field(string szName) => m_objGrid?.Fields?.Find(szName, false);

		bool m_bSyncing;
		/// <summary>Puts the columns into the grid (ordered by VisibleIndex) and applies the options.</summary>
		internal void Sync()
		{
			if (!Shown) return;
			m_bSyncing = true;   // adding a column rebinds the rows before their cells are there: the unbound values follow at the end
			m_objGrid.Columns.Clear();
			foreach (GridColumn objColumn in Columns.OrderBy(c => c.m_nVisibleIndex < 0 ? int.MaxValue : c.m_nVisibleIndex))
			{
				DataGridViewColumn objCol = objColumn.m_objCol;
				objCol.CellTemplate = objColumn.ColumnType == typeof(bool) ? (DataGridViewCell)new DataGridViewCheckBoxCell() : new DataGridViewTextBoxCell();
				objCol.ReadOnly = !OptionsBehavior.Editable || OptionsBehavior.ReadOnly || !objColumn.OptionsColumn.AllowEdit || objColumn.OptionsColumn.ReadOnly;
				objCol.SortMode = OptionsCustomization.AllowSort ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
				objCol.AutoSizeMode = objColumn.ColumnType == typeof(DateTime) ? DataGridViewAutoSizeColumnMode.DisplayedCells : DataGridViewAutoSizeColumnMode.NotSet;   // a date with its time shows whole in any culture
				m_objGrid.Columns.Add(objCol);
			}
			m_bSyncing = false;
			m_objGrid.RowHeadersVisible = OptionsView.ShowIndicator;
			if (RowHeight > 0) m_objGrid.RowTemplate.Height = RowHeight;
			if (ColumnPanelRowHeight > 0) m_objGrid.ColumnHeadersHeight = ColumnPanelRowHeight;
			foreach (GridColumnSortInfo objSort in SortInfo)
				if (objSort.Column.m_objCol.DataGridView == m_objGrid && m_objGrid.DataSource != null)
					m_objGrid.Sort(objSort.Column.m_objCol, objSort.SortOrder == DevExpress.Data.ColumnSortOrder.Descending ? ListSortDirection.Descending : ListSortDirection.Ascending);
			FillUnbound();
		}

		/// <summary>Asks CustomUnboundColumnData for the values of columns without a field in the source.</summary>
		internal void FillUnbound()
		{
			if (!Shown || m_bSyncing || CustomUnboundColumnData == null) return;
			m_bFilling = true;
			foreach (GridColumn objColumn in Columns.Where(c => c.UnboundType != DevExpress.Data.UnboundColumnType.Bound && Field(c.FieldName) == null && c.m_objCol.DataGridView == m_objGrid))
				for (int nRow = 0; nRow < m_objGrid.Rows.Count; nRow++)
				{
					CustomColumnDataEventArgs e = new CustomColumnDataEventArgs(objColumn, nRow, true);
					CustomUnboundColumnData(this, e);
					m_objGrid.Rows[nRow].Cells[objColumn.m_objCol.Index].Value = e.Value;
				}
			m_bFilling = false;
		}

		internal void CheckFocus()
		{
			int nOld = m_nFocusedRow;
			if ((m_nFocusedRow = FocusedRowHandle) != nOld) FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(m_nFocusedRow));
		}

		internal void CellChanged(int nRow, int nCol)
		{
			if (m_bFilling || nRow < 0) return;
			GridColumn objColumn = ColumnOf(nCol);
			CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(nRow, objColumn, GetRowCellValue(nRow, objColumn)));
		}

		internal void CellChanging(DataGridViewCell objCell) =>
			CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(objCell.RowIndex, ColumnOf(objCell.ColumnIndex), objCell.EditedFormattedValue));

		/// <summary>ShowingEditor may refuse; a repository item (ColumnEdit or CustomRowCellEdit) edits in place of the grid's own editor, and its new value
		/// raises CellValueChanging before it is posted, as a check box's does.</summary>
		internal void BeginEdit(DataGridViewCellCancelEventArgs e)
		{
			CancelEventArgs objShowing = new CancelEventArgs();
			ShowingEditor?.Invoke(this, objShowing);
			if (e.Cancel = objShowing.Cancel) return;
			GridColumn objColumn = ColumnOf(e.ColumnIndex);
			CustomRowCellEditEventArgs objArgs = new CustomRowCellEditEventArgs(e.RowIndex, objColumn, objColumn?.ColumnEdit);
			CustomRowCellEdit?.Invoke(this, objArgs);
			if (objArgs.RepositoryItem == null || m_objGrid.Columns[e.ColumnIndex].CellTemplate is DataGridViewCheckBoxCell) return;
			e.Cancel = true;
			int nRow = e.RowIndex;
			object objOld = GetRowCellValue(nRow, objColumn);
			InPlaceEditor.Show(m_objGrid, objArgs.RepositoryItem, m_objGrid.GetCellDisplayRectangle(e.ColumnIndex, nRow, false), objOld,
				v => { if (!Equals(v, objOld)) { CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(nRow, objColumn, v)); SetRowCellValue(nRow, objColumn, v); } });
		}

		internal void ShowMenu(DataGridView.HitTestInfo objHit, Point ptAt)
		{
			bool bColumn = objHit.Type == DataGridViewHitTestType.ColumnHeader;
			GridMenuEventArgs e = new GridMenuEventArgs(bColumn ? GridMenuType.Column : GridMenuType.Row,
				bColumn && OptionsMenu.EnableColumnMenu ? new GridViewColumnMenu(ColumnOf(objHit.ColumnIndex)) : null);
			ShowGridMenu?.Invoke(this, e);
			if (e.Menu != null && e.Menu.Items.Count > 0) e.Menu.Show(m_objGrid, ptAt);
		}

		internal void RaiseDoubleClick(EventArgs e) => DoubleClick?.Invoke(this, e);
		internal void RaiseMouseUp(MouseEventArgs e) => MouseUp?.Invoke(this, e);
		#endregion
	}

	public class CustomColumnDataEventArgs : EventArgs
	{
		public CustomColumnDataEventArgs(GridColumn objColumn, int nListSourceRowIndex, bool bIsGetData) { Column = objColumn; ListSourceRowIndex = nListSourceRowIndex; IsGetData = bIsGetData; }
		public GridColumn Column { get; }
		public int ListSourceRowIndex { get; }
		public object Value { get; set; }
		public bool IsGetData { get; }
	}
	public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

	public class FocusedRowChangedEventArgs : EventArgs
	{
		public FocusedRowChangedEventArgs(int nFocusedRowHandle) { FocusedRowHandle = nFocusedRowHandle; }
		public int FocusedRowHandle { get; }
	}
	public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

	public class CellValueChangedEventArgs : EventArgs
	{
		public CellValueChangedEventArgs(int nRowHandle, GridColumn objColumn, object objValue) { RowHandle = nRowHandle; Column = objColumn; Value = objValue; }
		public int RowHandle { get; }
		public GridColumn Column { get; }
		public object Value { get; }
	}
	public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid
{
	/// <summary>The table view of a GridControl.</summary>
	public class GridView : BaseView { }

	public enum GridMenuType { Column, Row }

	public class GridMenuEventArgs : EventArgs
	{
		public GridMenuEventArgs(GridMenuType nMenuType, DXPopupMenu objMenu) { MenuType = nMenuType; Menu = objMenu; }
		public GridMenuType MenuType { get; }
		public DXPopupMenu Menu { get; set; }
	}
	public delegate void GridMenuEventHandler(object sender, GridMenuEventArgs e);

	public class CustomRowCellEditEventArgs : EventArgs
	{
		public CustomRowCellEditEventArgs(int nRowHandle, GridColumn objColumn, RepositoryItem objItem) { RowHandle = nRowHandle; Column = objColumn; RepositoryItem = objItem; }
		public int RowHandle { get; }
		public GridColumn Column { get; }
		public RepositoryItem RepositoryItem { get; set; }
	}
	public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Card
{
	/// <summary>The card view of a GridControl: the grid draws each record as a card (GridControl.OnPaint).</summary>
	public class CardView : BaseView
	{
		public int CardWidth { get; set; }
		public int FocusedCardTopFieldIndex { get; set; }
	}
}

namespace DevExpress.XtraGrid.Columns
{
	/// <summary>A column of a view: the field it shows (FieldName), its caption, editor and display format.</summary>
	public class GridColumn
	{
		internal readonly DataGridViewColumn m_objCol = new DataGridViewColumn(new DataGridViewTextBoxCell()) { Visible = false };
		internal BaseView m_objView;
		internal int m_nVisibleIndex = -1;
		string m_szCaption = "", m_szFieldName = "";

		/// <summary>A new display format gives the cells a new text: the grid lays itself out again, which sizes a date column (Sync) to that text.</summary>
		public GridColumn() { DisplayFormat.Changed = () => { if (m_objCol.DataGridView != null) m_objCol.DataGridView.PerformLayout(); }; }

		public string Name { get; set; }
		public string FieldName { get => m_szFieldName; set { m_szFieldName = value ?? ""; m_objCol.DataPropertyName = m_szFieldName; m_objCol.HeaderText = ToString(); } }
		public string Caption { get => m_szCaption; set { m_szCaption = value ?? ""; m_objCol.HeaderText = ToString(); } }
		public override string ToString() => m_szCaption != "" ? m_szCaption : m_szFieldName;

		public bool Visible { get => m_objCol.Visible; set => VisibleIndex = value ? Math.Max(m_nVisibleIndex, 0) : -1; }
		public int VisibleIndex
		{
			get => m_objCol.Visible ? m_nVisibleIndex : -1;
			set
			{
				m_nVisibleIndex = value;
				m_objCol.Visible = value >= 0;
				if (value >= 0 && m_objCol.DataGridView != null) m_objCol.DisplayIndex = Math.Min(value, m_objCol.DataGridView.Columns.Count - 1);
			}
		}
		public int MinWidth { get => m_objCol.MinimumWidth; set => m_objCol.MinimumWidth = Math.Max(2, value); }
		public int MaxWidth { get; set; }
		public RepositoryItem ColumnEdit { get; set; }
		public FormatInfo DisplayFormat { get; } = new FormatInfo();
		public DevExpress.Data.UnboundColumnType UnboundType { get; set; }
		public ViewOptions OptionsColumn { get; } = new ViewOptions();
		public ViewOptions OptionsFilter { get; } = new ViewOptions();

		/// <summary>The type of the field, or the type the unbound column holds.</summary>
		public Type ColumnType => m_objView?.Field(m_szFieldName)?.PropertyType ?? DevExpress.Data.UnboundTypes.Of(UnboundType);
		public void BestFit() { if (m_objCol.DataGridView != null) m_objCol.DataGridView.AutoResizeColumn(m_objCol.Index, DataGridViewAutoSizeColumnMode.AllCells); }
	}

	/// <summary>The columns of a view, also found by field name.</summary>
	public class GridColumnCollection : List<GridColumn>
	{
		readonly BaseView m_objView;
		public GridColumnCollection(BaseView objView) { m_objView = objView; }
		public GridColumn this[string szFieldName] => Find(c => c.FieldName == szFieldName);
		public new void AddRange(IEnumerable<GridColumn> colColumns)
		{
			foreach (GridColumn objColumn in colColumns) { objColumn.m_objView = m_objView; base.Add(objColumn); }
			m_objView.Sync();
		}
		public new void Clear() { base.Clear(); m_objView.Sync(); }
	}

	public class GridColumnSortInfo
	{
		public GridColumnSortInfo(GridColumn objColumn, DevExpress.Data.ColumnSortOrder nSortOrder) { Column = objColumn; SortOrder = nSortOrder; }
		public GridColumn Column { get; }
		public DevExpress.Data.ColumnSortOrder SortOrder { get; }
	}
}

namespace DevExpress.XtraGrid.Menu
{
	/// <summary>The menu of a column header; ShowGridMenu handlers add their items.</summary>
	public class GridViewColumnMenu : DXPopupMenu
	{
		public GridViewColumnMenu(GridColumn objColumn) { Column = objColumn; }
		public GridColumn Column { get; }
	}
}

namespace DevExpress.XtraGrid.Localization
{
	/// <summary>Ids of the grid's own menu items (their Tag).</summary>
	public enum GridStringId { MenuColumnColumnCustomization, MenuColumnFilterEditor }
}

namespace DevExpress.Data
{
	public enum UnboundColumnType { Bound, Decimal, DateTime, String, Boolean, Object }
	public enum ColumnSortOrder { Ascending, Descending }

	/// <summary>The grids' data controller: its thread check is a switch here and checks nothing.</summary>
	public static class CurrencyDataController { public static bool DisableThreadingProblemsDetection { get; set; } }

	/// <summary>The type an unbound column holds.</summary>
	static class UnboundTypes
	{
		internal static Type Of(UnboundColumnType nType) =>
			nType == UnboundColumnType.Boolean ? typeof(bool) : nType == UnboundColumnType.Decimal ? typeof(decimal)
			: nType == UnboundColumnType.DateTime ? typeof(DateTime) : nType == UnboundColumnType.String ? typeof(string) : typeof(object);
	}
}

namespace DevExpress.XtraEditors
{
	/// <summary>Edits a value in place with the editor of a repository item, over the bounds given in a host control.</summary>
	static class InPlaceEditor
	{
		internal static void Show(Control objHost, RepositoryItem objItem, Rectangle rBounds, object objValue, Action<object> objCommit)
		{
			BaseEdit objEdit = objItem.CreateEditor();
			objEdit.Bounds = rBounds;
			objEdit.EditValue = objValue;
			objHost.Controls.Add(objEdit);
			objEdit.Focus();
			// the edit ends once: committed on Leave and Enter, dropped on Escape; the editor leaves the host (Dispose) after
			// the focus has moved on: Mono gives the focus to the clicked control only while the form holds the focused editor
			objEdit.m_objEndInPlace = bCommit =>
			{
				objEdit.m_objEndInPlace = null;
				if (bCommit) objCommit(objEdit.EditValue);
				objHost.BeginInvoke(new Action(objEdit.Dispose));
			};
			objEdit.Leave += (s, e) => objEdit.m_objEndInPlace?.Invoke(true);
		}
	}
}
