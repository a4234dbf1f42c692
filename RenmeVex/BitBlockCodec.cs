/// <summary>
/// 按块进行密钥运算的编解码类
/// </summary>
internal sealed class BitBlockCodec
{
	private PairKey 密钥;
	private bool 加密模式;
	private int 位长度;

	public BitBlockCodec()
	{
	}

	public void Initialize(bool 模式, q 参数)
	{
		if (!(参数 is PairKey))
		{
			throw new SettingsException(StringTable.Lookup(-2117076615));
		}
		密钥 = (PairKey)参数;
		加密模式 = 模式;
		// Every block size below is derived from this bit length of the key's first value.
		位长度 = 密钥.GetFirst().bgy();
	}

	public int GetInputBlockSize()
	{
		if (加密模式)
		{
			// In encrypt mode the input is one byte shorter than the output. For 1024 bits, the
			// input is (1023)/8 = 127 bytes and the output is (1031)/8 = 128. Decrypt mode swaps
			// the two.
			return (位长度 - 1) / 8;
		}
		return (位长度 + 7) / 8;
	}

	public int GetEndOffset()
	{
		if (加密模式)
		{
			return (位长度 + 7) / 8;
		}
		return (位长度 - 1) / 8;
	}

	public gi CreateBlock(byte[] 数据, int 偏移, int 长度)
	{
		int 最大长度 = (位长度 + 7) / 8;
		// Blocks longer than the rounded-up byte length are rejected. Blocks whose cbd against the
		// key's first value is zero or more are also rejected, with the same message.
		if (长度 > 最大长度)
		{
			throw new OperationFailedException(StringTable.Lookup(-2117076668));
		}
		gi 块 = new gi(1, 数据, 偏移, 长度);
		if (块.cbd(密钥.GetFirst()) >= 0)
		{
			throw new OperationFailedException(StringTable.Lookup(-2117076668));
		}
		return 块;
	}

	public byte[] PadBlock(gi 值)
	{
		byte[] 字节 = 值.cbj();
		if (加密模式)
		{
			int 输出长度 = GetEndOffset();
			// In encrypt mode, short results are left-padded with zeros to the full output length;
			// for example, 126 bytes become 128 with two leading zero bytes. Longer arrays are
			// returned unchanged.
			if (字节.Length < 输出长度)
			{
				byte[] 填充 = new byte[输出长度];
				字节.CopyTo(填充, 填充.Length - 字节.Length);
				字节 = 填充;
			}
		}
		return 字节;
	}

	public gi ApplyTransform(gi 输入)
	{
		// An fw key takes the two-part path that combines per-part results with 系数. Any other key
		// uses its second and first values directly.
		if (密钥 is fw)
		{
			fw 私钥 = (fw)密钥;
			gi 素数P = 私钥.bcz();
			gi 素数Q = 私钥.bda();
			gi 指数P = 私钥.bdb();
			gi 指数Q = 私钥.bdc();
			gi 系数 = 私钥.bdd();
			gi 结果P = 输入.bhh(素数P).bgx(指数P, 素数P);
			gi 结果Q = 输入.bhh(素数Q).bgx(指数Q, 素数Q);
			gi 中间值 = 结果P.bhi(结果Q);
			中间值 = 中间值.bhg(系数);
			中间值 = 中间值.bhe(素数P);
			gi 结果 = 中间值.bhg(素数Q);
			结果 = 结果.bgx(结果Q);
			return 结果;
		}
		return 输入.bgx(密钥.GetSecond(), 密钥.GetFirst());
	}
}
