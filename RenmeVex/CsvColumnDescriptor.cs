using System;
using System.ComponentModel;
using Lantevex.RenmeVex.UserCodeInterface;

/// <summary>
/// Binds one CSV column to a grid: reads and writes that column's cell of a row.
/// </summary>
public sealed class CsvColumnDescriptor : PropertyDescriptor
{
	private readonly CsvColumn column;

	public CsvColumnDescriptor(CsvColumn column) : base(Guid.NewGuid().ToString("N"), null)
	{
		this.column = column;
	}

	public override string DisplayName
	{
		get
		{
			// Without a header the column is shown by its 1-based number.
			string name = column.Name;
			return string.IsNullOrEmpty(name) ? Convert.ToString(column.Index + 1) : name;
		}
	}

	public override Type ComponentType
	{
		get { return typeof(CsvRowItem); }
	}

	public override Type PropertyType
	{
		get { return typeof(string); }
	}

	public override bool IsReadOnly
	{
		get { return false; }
	}

	public override object GetValue(object component)
	{
		ICsvCells cells = ((ICsvRow)component).Cells;
		int index = column.Index;
		// A column or row in the middle of a change can be out of step for a moment.
		return (index >= 0 && index < cells.Count) ? cells[index] : string.Empty;
	}

	public override void SetValue(object component, object value)
	{
		((ICsvRow)component).Cells[column.Index] = Convert.ToString(value);
	}

	public override bool CanResetValue(object component)
	{
		return false;
	}

	public override void ResetValue(object component)
	{
	}

	public override bool ShouldSerializeValue(object component)
	{
		return false;
	}
}
