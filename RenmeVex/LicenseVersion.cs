/// <summary>
/// 许可版本 (4 bits of a licence key).
/// </summary>
public enum LicenseVersion
{
	Version1
}
