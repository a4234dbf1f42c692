/// <summary>
/// What the find dialog asks for.
/// </summary>
public interface FindCriteria
{
	string FindText { get; }

	bool MatchCase { get; }

	bool MatchWholeWord { get; }

	bool SearchInSelection { get; }

	bool UseRegularExpressions { get; }

	bool UseWildcards { get; }

	bool SearchBackward { get; }
}
