/// <summary>
/// 校验和: a 4-bit check over a licence key's bit text, and a number over any text for the
/// hashed key parts.
/// </summary>
internal static class Checksum
{
	/// <summary>
	/// The sum of the 4-bit groups of the bit text, modulo 16.
	/// </summary>
	public static byte ComputeChecksum(string 位串)
	{
		int 和 = 0;
		for (int i = 0; i < 位串.Length; i += 4)
		{
			和 += System.Convert.ToInt32(位串.Substring(i, System.Math.Min(4, 位串.Length - i)), 2);
		}
		return (byte)(和 % 16);
	}

	/// <summary>
	/// A position-weighted sum of the characters, modulo 65521.
	/// </summary>
	public static int Compute(string 文本)
	{
		int 和 = 0;
		for (int i = 0; i < 文本.Length; i++)
		{
			和 = (和 + 文本[i] * (i + 1)) % 65521;
		}
		return 和;
	}
}
