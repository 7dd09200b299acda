// Stand-in for DevExpress.XtraVerticalGrid (PropertyGridControl, its rows and events) of the commercial DevExpress library,
// written for ValdeFen from its callers; nothing is taken from the maker. The control is a PropertyGrid: it shows and edits
// the SelectedObject's properties by category; a row stands for the property named by its FieldName.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid
{
	/// <summary>Shows the properties of SelectedObject; raises FocusedRowChanged and CellValueChanged for the rows.</summary>
	public class PropertyGridControl : PropertyGrid, ISupportInitialize
	{
		public VGridRows Rows { get; } = new VGridRows();
		public VGridRepositoryItems RepositoryItems { get; } = new VGridRepositoryItems();
		public DefaultEditors DefaultEditors { get; } = new DefaultEditors();
		public new BorderStyles BorderStyle { get; set; }
		public int RowHeaderWidth { get; set; }
		public int RecordWidth { get; set; }

		public event CellValueChangedEventHandler CellValueChanged;
		public event FocusedRowChangedEventHandler FocusedRowChanged;

		public void BeginInit() { }
		public void EndInit() { }
		/// <summary>Reads the properties of SelectedObject again.</summary>
		public void RetrieveFields() => Refresh();
		public BaseRow FocusedRow => RowOf(SelectedGridItem);

		/// <summary>The row of the property an item shows: one of Rows by FieldName, else a row named after the property.</summary>
		BaseRow RowOf(GridItem objItem)
		{
			string szField = objItem?.PropertyDescriptor?.Name;
			if (szField == null) return null;
			return Rows.Find(r => r.Properties.FieldName == szField) ?? new EditorRow { Name = szField, Properties = { FieldName = szField } };
		}

		protected override void OnPropertyValueChanged(PropertyValueChangedEventArgs e)
		{
			base.OnPropertyValueChanged(e);
			CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(RowOf(e.ChangedItem), e.ChangedItem.Value));
		}

		protected override void OnSelectedGridItemChanged(SelectedGridItemChangedEventArgs e)
		{
			base.OnSelectedGridItemChanged(e);
			FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(RowOf(e.NewSelection)));
		}
	}

	/// <summary>The repository items of a vertical grid, also found by name.</summary>
	public class VGridRepositoryItems : RepositoryItemCollection
	{
		public RepositoryItem this[string szName] => Find(r => r.Name == szName);
	}
}

namespace DevExpress.XtraVerticalGrid.Rows
{
	/// <summary>What a row shows: the property (FieldName), its caption and editor.</summary>
	public class RowProperties
	{
		public string FieldName { get; set; }
		public string Caption { get; set; }
		public bool ReadOnly { get; set; }
		public RepositoryItem RowEdit { get; set; }
		public DevExpress.Data.UnboundColumnType UnboundType { get; set; }
	}

	public class BaseRow
	{
		public string Name { get; set; }
		public RowProperties Properties { get; } = new RowProperties();
	}
	public class EditorRow : BaseRow { }

	public class VGridRows : List<BaseRow>
	{
		public BaseRow this[string szName] => Find(r => r.Name == szName);
	}

	/// <summary>The editor for the properties of a type.</summary>
	public class DefaultEditor
	{
		public DefaultEditor(Type objEditingType, RepositoryItem objEditor) { EditingType = objEditingType; Editor = objEditor; }
		public Type EditingType { get; }
		public RepositoryItem Editor { get; }
	}

	public class DefaultEditors : List<DefaultEditor>
	{
		public void Add(Type objEditingType, RepositoryItem objEditor) => Add(new DefaultEditor(objEditingType, objEditor));
	}
}

namespace DevExpress.XtraVerticalGrid.Events
{
	public class CellValueChangedEventArgs : EventArgs
	{
		public CellValueChangedEventArgs(BaseRow objRow, object objValue) { Row = objRow; Value = objValue; }
		public BaseRow Row { get; }
		public object Value { get; }
	}
	public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

	public class FocusedRowChangedEventArgs : EventArgs
	{
		public FocusedRowChangedEventArgs(BaseRow objRow) { Row = objRow; }
		public BaseRow Row { get; }
	}
	public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
}
