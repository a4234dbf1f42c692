/// <summary>
/// How far the place is shifted to give a bit offset (4 bits an entry).
/// </summary>
public enum ResultKind
{
	Numbers = 2
}
