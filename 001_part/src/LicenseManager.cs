/// <summary>
/// 许可管理类
/// </summary>
internal sealed class LicenseManager
{
	private static db 许可数据;

	/// <summary>
	/// No instances are allowed. The explicit static constructor ties type initialization to first
	/// access.
	/// </summary>
	private LicenseManager()
	{
	}

	static LicenseManager()
	{
	}
}
