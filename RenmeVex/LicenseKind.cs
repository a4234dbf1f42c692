/// <summary>
/// 许可种类 (3 bits of a licence key).
/// </summary>
public enum LicenseKind
{
	Normal,
	Free,
	Review
}
