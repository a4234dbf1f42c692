/// <summary>
/// How far an index is shifted to find its word in a packed table (eight 4-bit entries a word).
/// </summary>
public enum EntryKind
{
	DupCurly = 3
}
