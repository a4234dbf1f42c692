/// <summary>
/// 密钥参数基类: what BitBlockCodec.Initialize is given (FlagKey, PairKey, fw).
/// </summary>
internal abstract class q
{
}
