/// <summary>
/// The mask that picks an entry's place within its word.
/// </summary>
public enum ColumnKind
{
	DupLtGt = 7
}
