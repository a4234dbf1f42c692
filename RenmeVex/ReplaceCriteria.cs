/// <summary>
/// What the replace dialog asks for: the find criteria and the replacement.
/// </summary>
public interface ReplaceCriteria : FindCriteria
{
	string ReplaceText { get; }
}
