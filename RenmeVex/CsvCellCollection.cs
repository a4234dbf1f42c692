using System;
using System.Collections.Generic;
using Lantevex.RenmeVex.UserCodeInterface;

/// <summary>
/// The cells of one row, kept one per column by the row collection as columns change.
/// </summary>
public sealed class CsvCellCollection : MarshalByRefObject, ICsvCells
{
	private readonly CsvRowItem row;
	private readonly List<string> cells = new List<string>();
	private bool locked;

	public CsvCellCollection(CsvRowItem row, int count)
	{
		this.row = row;
		for (int i = 0; i < count; i++)
			cells.Add(string.Empty);
	}

	public string this[int index]
	{
		get { return cells[index]; }
		set
		{
			cells[index] = value ?? string.Empty;
			// While locked (a row filled at once) the row raises one change itself afterwards.
			if (!locked)
				row.RaiseCellChanged(index);
		}
	}

	public int Count
	{
		get { return cells.Count; }
	}

	public void SetLocked(bool value)
	{
		locked = value;
	}

	/// <summary>
	/// A column was inserted: an empty cell goes in at its index.
	/// </summary>
	public void InsertCell(int column)
	{
		cells.Insert(column, string.Empty);
	}

	/// <summary>
	/// A column was removed: its cell goes.
	/// </summary>
	public void RemoveCell(int column)
	{
		cells.RemoveAt(column);
	}

	public void MoveCell(int source, int destination)
	{
		string value = cells[source];
		cells.RemoveAt(source);
		cells.Insert(destination, value);
	}

	public override object InitializeLifetimeService()
	{
		return null;
	}
}
