/// <summary>
/// One change of a CSV table: the action and the two indices it carries (row or column, and the
/// second index of a move or the column of a cell).
/// </summary>
public sealed class CsvChangeRange
{
	private readonly ColumnAction action;
	private readonly int primaryIndex;
	private readonly int secondaryIndex;

	public CsvChangeRange(ColumnAction action, int primaryIndex, int secondaryIndex)
	{
		this.action = action;
		this.primaryIndex = primaryIndex;
		this.secondaryIndex = secondaryIndex;
	}

	public ColumnAction GetAction()
	{
		return action;
	}

	public int GetPrimaryIndex()
	{
		return primaryIndex;
	}

	public int GetSecondaryIndex()
	{
		return secondaryIndex;
	}
}
