using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Lantevex.RenmeVex.UserCodeInterface;

/// <summary>
/// The rows of a CSV table as a bindable list: each column is a property of the rows, and every
/// change of the rows collection is reported as a list change, so a grid follows the table.
/// </summary>
public sealed class CsvRowsView : MarshalByRefObject, ICsvRows, IBindingList, ITypedList
{
	private readonly CsvRowCollection rows;

	public event ListChangedEventHandler ListChanged;

	public CsvRowsView(CsvRowCollection rows)
	{
		this.rows = rows;
		rows.AddRowsChangedHandler(new EventHandler<CsvRowsEventArgs>(OnRowsChanged));
	}

	private void OnRowsChanged(object sender, CsvRowsEventArgs e)
	{
		if (ListChanged == null)
			return;
		CsvChangeRange[] items = e.GetItems();
		// A batch of changes, a clear or a column change redraws the whole list.
		ListChangedEventArgs args = new ListChangedEventArgs(ListChangedType.Reset, -1);
		if (items.Length == 1)
		{
			switch (items[0].GetAction())
			{
				case ColumnAction.Add:
					args = new ListChangedEventArgs(ListChangedType.ItemAdded, items[0].GetPrimaryIndex());
					break;
				case ColumnAction.Remove:
					args = new ListChangedEventArgs(ListChangedType.ItemDeleted, items[0].GetPrimaryIndex());
					break;
				case ColumnAction.Move:
					args = new ListChangedEventArgs(ListChangedType.ItemMoved, items[0].GetPrimaryIndex(), items[0].GetSecondaryIndex());
					break;
				case ColumnAction.Update:
					args = new ListChangedEventArgs(ListChangedType.ItemChanged, items[0].GetPrimaryIndex());
					break;
				case ColumnAction.ColumnInsert:
				case ColumnAction.ColumnRemove:
				case ColumnAction.ColumnMove:
				case ColumnAction.ColumnClear:
					ListChanged(this, new ListChangedEventArgs(ListChangedType.PropertyDescriptorChanged, null));
					break;
			}
		}
		ListChanged(this, args);
	}

	#region ICsvRows
	public ICsvRow this[int index]
	{
		get { return rows[index]; }
	}

	public int Count
	{
		get { return rows.Count; }
	}

	public ICsvRow Add()
	{
		return rows.Add();
	}

	public ICsvRow Add(params string[] values)
	{
		return rows.Add(values);
	}

	public ICsvRow Insert(int index)
	{
		return rows.Insert(index);
	}

	public int IndexOf(ICsvRow row)
	{
		return rows.IndexOf(row);
	}

	public bool Contains(ICsvRow row)
	{
		return rows.Contains(row);
	}

	public bool Remove(ICsvRow row)
	{
		return rows.Remove(row);
	}

	public void RemoveAt(int index)
	{
		rows.RemoveAt(index);
	}

	public void Move(int source, int destination)
	{
		rows.Move(source, destination);
	}

	public void Clear()
	{
		rows.Clear();
	}

	IEnumerator<ICsvRow> IEnumerable<ICsvRow>.GetEnumerator()
	{
		return ((IEnumerable<ICsvRow>)rows).GetEnumerator();
	}

	IEnumerator IEnumerable.GetEnumerator()
	{
		return ((IEnumerable)rows).GetEnumerator();
	}
	#endregion

	#region IBindingList
	object IList.this[int index]
	{
		get { return rows[index]; }
		set { throw new NotSupportedException(); }
	}

	/// <summary>
	/// AllowNew is off: Mono's grid, moving onto its new-row line while rebinding, calls AddNew over and
	/// over; rows are added through the editor's commands instead.
	/// </summary>
	public object AddNew()
	{
		return rows.Add();
	}

	int IList.Add(object value)
	{
		throw new NotSupportedException();
	}

	bool IList.Contains(object value)
	{
		return rows.Contains(value as ICsvRow);
	}

	int IList.IndexOf(object value)
	{
		return rows.IndexOf(value as ICsvRow);
	}

	void IList.Insert(int index, object value)
	{
		throw new NotSupportedException();
	}

	void IList.Remove(object value)
	{
		rows.Remove(value as ICsvRow);
	}

	public void CopyTo(Array array, int index)
	{
		rows.CopyRowsTo(array, index);
	}

	public bool AllowNew { get { return false; } }
	public bool AllowEdit { get { return true; } }
	public bool AllowRemove { get { return true; } }
	public bool SupportsChangeNotification { get { return true; } }
	public bool SupportsSearching { get { return false; } }
	public bool SupportsSorting { get { return false; } }
	public bool IsSorted { get { return false; } }
	public PropertyDescriptor SortProperty { get { return null; } }
	public ListSortDirection SortDirection { get { return ListSortDirection.Ascending; } }
	public bool IsFixedSize { get { return false; } }
	public bool IsReadOnly { get { return false; } }
	public bool IsSynchronized { get { return false; } }
	public object SyncRoot { get { return this; } }

	public void AddIndex(PropertyDescriptor property)
	{
	}

	public void RemoveIndex(PropertyDescriptor property)
	{
	}

	public void ApplySort(PropertyDescriptor property, ListSortDirection direction)
	{
		throw new NotSupportedException();
	}

	public void RemoveSort()
	{
		throw new NotSupportedException();
	}

	public int Find(PropertyDescriptor property, object key)
	{
		throw new NotSupportedException();
	}
	#endregion

	#region ITypedList
	public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
	{
		ICsvColumns columns = rows.GetColumns();
		PropertyDescriptor[] properties = new PropertyDescriptor[columns.Count];
		for (int i = 0; i < properties.Length; i++)
			properties[i] = ((CsvColumn)columns[i]).GetDescriptor();
		return new PropertyDescriptorCollection(properties);
	}

	public string GetListName(PropertyDescriptor[] listAccessors)
	{
		return string.Empty;
	}
	#endregion

	public override object InitializeLifetimeService()
	{
		return null;
	}
}
