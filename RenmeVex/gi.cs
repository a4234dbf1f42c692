using System;
using System.Numerics;

/// <summary>
/// 大整数: the big numbers of the licence code's key arithmetic (System.Numerics underneath).
/// </summary>
internal sealed class gi
{
	private readonly BigInteger 值;

	private gi(BigInteger 值)
	{
		this.值 = 值;
	}

	/// <summary>
	/// From an unsigned big-endian magnitude; sign is -1, 0 or 1.
	/// </summary>
	public gi(int sign, byte[] 数据, int 偏移, int 长度)
	{
		byte[] 小端 = new byte[长度 + 1];
		for (int i = 0; i < 长度; i++)
		{
			小端[i] = 数据[偏移 + 长度 - 1 - i];
		}
		值 = sign < 0 ? -new BigInteger(小端) : new BigInteger(小端);
	}

	/// <summary>The sign: -1, 0 or 1.</summary>
	public int cbq() { return 值.Sign; }

	/// <summary>The number of bits of the magnitude.</summary>
	public int bgy()
	{
		int n = 0;
		for (BigInteger v = BigInteger.Abs(值); v > 0; v >>= 1) n++;
		return n;
	}

	public int cbd(gi 其他) { return 值.CompareTo(其他.值); }

	/// <summary>The magnitude as unsigned big-endian bytes, without leading zeros.</summary>
	public byte[] cbj()
	{
		byte[] 小端 = BigInteger.Abs(值).ToByteArray();
		int 长度 = 小端.Length;
		while (长度 > 0 && 小端[长度 - 1] == 0) 长度--;
		byte[] 结果 = new byte[长度];
		for (int i = 0; i < 长度; i++) 结果[i] = 小端[长度 - 1 - i];
		return 结果;
	}

	public gi bgx(gi 其他) { return new gi(值 + 其他.值); }
	public gi bhi(gi 其他) { return new gi(值 - 其他.值); }
	public gi bhg(gi 其他) { return new gi(值 * 其他.值); }
	public gi bhh(gi 其他) { return new gi(BigInteger.Remainder(值, 其他.值)); }

	/// <summary>The non-negative remainder.</summary>
	public gi bhe(gi 模)
	{
		BigInteger r = BigInteger.Remainder(值, 模.值);
		return new gi(r.Sign < 0 ? r + 模.值 : r);
	}

	public gi bgx(gi 指数, gi 模) { return new gi(BigInteger.ModPow(值, 指数.值, 模.值)); }

	public override bool Equals(object obj)
	{
		gi 其他 = obj as gi;
		return 其他 != null && 其他.值 == 值;
	}

	public override int GetHashCode() { return 值.GetHashCode(); }
}
