using System.Security.Cryptography;

/// <summary>
/// 散列提供者: the MD5 the key parts are hashed with.
/// </summary>
internal sealed class HashProvider
{
	public byte[] ComputeHash(byte[] 数据)
	{
		using (MD5 md5 = MD5.Create())
		{
			return md5.ComputeHash(数据);
		}
	}
}
