/// <summary>
/// 带标志的密钥参数
/// </summary>
internal class FlagKey : q
{
	private readonly bool 标志;

	public FlagKey(bool 标志)
	{
		this.标志 = 标志;
	}

	public bool GetValue()
	{
		return 标志;
	}

	public override bool Equals(object obj)
	{
		// Any object that is not a FlagKey compares unequal, including null.
		FlagKey 其他 = obj as FlagKey;
		if (其他 == null)
		{
			return false;
		}
		return IsSameValue(其他);
	}

	protected bool IsSameValue(FlagKey 其他)
	{
		return 标志 == 其他.标志;
	}

	public override int GetHashCode()
	{
		return 标志.GetHashCode();
	}
}
