/// <summary>
/// The mask of one entry's bits.
/// </summary>
public enum ClassKind
{
	All = 0x0F
}
