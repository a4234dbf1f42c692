using System;

/// <summary>
/// 由模数与指数组成的密钥参数
/// </summary>
internal class PairKey : FlagKey
{
	private readonly gi 模数;
	private readonly gi 指数;

	public PairKey(bool 标志, gi 模数, gi 指数) : base(标志)
	{
		if (模数 == null)
		{
			throw new ArgumentNullException(StringTable.Lookup(-2117076777));
		}
		if (指数 == null)
		{
			throw new ArgumentNullException(StringTable.Lookup(-2117076699));
		}
		// Both values must be non-null and have cbq above zero; the parameter-name strings match
		// the null checks above.
		if (模数.cbq() <= 0)
		{
			throw new ArgumentException(StringTable.Lookup(-2117076678), StringTable.Lookup(-2117076777));
		}
		if (指数.cbq() <= 0)
		{
			throw new ArgumentException(StringTable.Lookup(-2117076712), StringTable.Lookup(-2117076699));
		}
		this.模数 = 模数;
		this.指数 = 指数;
	}

	public gi GetFirst()
	{
		return 模数;
	}

	public gi GetSecond()
	{
		return 指数;
	}

	public override bool Equals(object obj)
	{
		PairKey 其他 = obj as PairKey;
		if (其他 == null)
		{
			return false;
		}
		return 其他.GetValue() == GetValue() && 其他.GetFirst().Equals(模数) && 其他.GetSecond().Equals(指数);
	}

	public override int GetHashCode()
	{
		// The hash combines the same three parts that Equals compares, so equal keys give equal
		// hashes.
		return 模数.GetHashCode() ^ 指数.GetHashCode() ^ GetValue().GetHashCode();
	}
}
