/// <summary>
/// 版本类型 (2 bits of a licence key); None is the state without a valid key.
/// </summary>
public enum EditionType
{
	None,
	Professional,
	FreeForever
}
