/// <summary>
/// 字节处理: opens the block of a registration code with the vendor's public key. That key (its
/// modulus and exponent) is not part of this source tree, so Initialize refuses the missing key
/// and every code fails here.
/// </summary>
internal static class ByteProcessor
{
	private static readonly PairKey 公钥 = null;

	public static byte[] Decrypt(byte[] 数据)
	{
		BitBlockCodec 编解码 = new BitBlockCodec();
		编解码.Initialize(false, 公钥);
		return 编解码.PadBlock(编解码.ApplyTransform(编解码.CreateBlock(数据, 0, 数据.Length)));
	}
}
