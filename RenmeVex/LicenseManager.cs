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

	/// <summary>
	/// The licence state, made on first use (jt is the same).
	/// </summary>
	public static db Instance()
	{
		lock (typeof(LicenseManager))
		{
			if (许可数据 == null)
			{
				许可数据 = new db();
			}
			return 许可数据;
		}
	}

	public static db jt()
	{
		return Instance();
	}
}
