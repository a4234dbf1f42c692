/// <summary>
/// Where a row or column is inserted: before (above, left of) or after (below, right of) the selection.
/// </summary>
public enum InsertDirection
{
	Before,
	After
}
