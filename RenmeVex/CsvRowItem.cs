using System;
using Lantevex.RenmeVex.UserCodeInterface;

/// <summary>
/// A row of a CSV table; it reports cell changes to its row collection.
/// </summary>
public sealed class CsvRowItem : MarshalByRefObject, ICsvRow
{
	private CsvRowCollection owner;
	private readonly CsvCellCollection cells;
	private EventHandler<LocationEventArgs> changed;

	public CsvRowItem(CsvRowCollection owner)
	{
		this.owner = owner;
		cells = new CsvCellCollection(this, owner.GetColumns().Count);
	}

	/// <summary>
	/// -1 once the row has left its collection.
	/// </summary>
	public int Index
	{
		get { return owner == null ? -1 : owner.IndexOf(this); }
	}

	public ICsvCells Cells
	{
		get { return cells; }
	}

	public string this[int index]
	{
		get { return cells[index]; }
		set { cells[index] = value; }
	}

	public void SetOwner(CsvRowCollection value)
	{
		owner = value;
	}

	public void AddChangedHandler(EventHandler<LocationEventArgs> handler)
	{
		changed = (EventHandler<LocationEventArgs>)Delegate.Combine(changed, handler);
	}

	public void RemoveChangedHandler(EventHandler<LocationEventArgs> handler)
	{
		changed = (EventHandler<LocationEventArgs>)Delegate.Remove(changed, handler);
	}

	/// <summary>
	/// The column goes in the second index; the collection puts the row index in the first.
	/// </summary>
	public void RaiseCellChanged(int column)
	{
		if (changed != null)
			changed(this, new LocationEventArgs(ColumnAction.Update, -1, column));
	}

	public override object InitializeLifetimeService()
	{
		return null;
	}
}
