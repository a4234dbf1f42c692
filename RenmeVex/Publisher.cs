/// <summary>
/// 发行商 (3 bits of a licence key).
/// </summary>
public enum Publisher
{
	Lantevex
}
