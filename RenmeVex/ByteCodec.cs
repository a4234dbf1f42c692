using System;
using System.Collections.Generic;

/// <summary>
/// 字节编码: a registration code's letters (base 32: A-Z, 2-7) to bytes. Any other letter throws.
/// </summary>
internal static class ByteCodec
{
	private const string 字母表 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ234567";

	public static byte[] GetBytes(string 文本)
	{
		List<byte> 结果 = new List<byte>();
		int 缓冲 = 0, 位数 = 0;
		foreach (char c in 文本)
		{
			int 值 = 字母表.IndexOf(c);
			if (值 < 0)
			{
				throw new FormatException(c.ToString());
			}
			缓冲 = (缓冲 << 5) | 值;
			位数 += 5;
			if (位数 >= 8)
			{
				位数 -= 8;
				结果.Add((byte)(缓冲 >> 位数));
				缓冲 &= (1 << 位数) - 1;
			}
		}
		return 结果.ToArray();
	}
}
