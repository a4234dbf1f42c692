/// <summary>
/// One change of a CSV table: the action and the two indices it carries (row or column, and the
/// second index of a move or the column of a cell).
/// </summary>
public sealed class CsvChangeRange
{
	private readonly ColumnAction action;
	private readonly int startLine;
	private readonly int endLine;

	public CsvChangeRange(ColumnAction action, int startLine, int endLine)
	{
		this.action = action;
		this.startLine = startLine;
		this.endLine = endLine;
	}

	public ColumnAction GetAction()
	{
		return action;
	}

	public int GetStartLine()
	{
		return startLine;
	}

	public int GetEndLine()
	{
		return endLine;
	}
}
