using System;
using System.IO;
using System.Net.NetworkInformation;
using System.Text;

/// <summary>
/// 密钥检验基类: checks an account and its registration code (IsValidKey, in KeyValidator) and
/// keeps who the accepted code is for and its licence key. An accepted code is stored in the
/// licence file, so the next start checks it again (isLocal).
/// </summary>
internal abstract class ValidatorBase : KeyHashBase
{
	protected string userName;
	protected LicenseKey userDate;

	protected abstract bool IsValidKey(string myMatchKey, string keyPassword, bool isLocal);

	/// <summary>
	/// True when the code is valid for the account on this computer.
	/// </summary>
	public bool Validate(string account, string code, bool isLocal)
	{
		userName = null;
		userDate = null;
		return IsValidKey(account, code, isLocal);
	}

	public string GetUserName()
	{
		return userName;
	}

	public LicenseKey GetLicenseKey()
	{
		return userDate;
	}

	public static string GetLicenseFilePath()
	{
		return Path.Combine(HelpService.GetAppFolder(), AppConstants.LicenseFileName);
	}

	/// <summary>
	/// Letters that are easily mistaken for others are read as the letters of the code's alphabet.
	/// </summary>
	protected string GetContent(string key)
	{
		return key.Replace('0', 'O').Replace('1', 'I').Replace('8', 'B');
	}

	/// <summary>
	/// Left-pads a big-endian number to the given length with zero bytes.
	/// </summary>
	protected static byte[] JoinBytes(byte[] bytes, int length)
	{
		byte[] result = new byte[length];
		Array.Copy(bytes, 0, result, length - bytes.Length, bytes.Length);
		return result;
	}

	/// <summary>
	/// The first 4 bytes of the hash of this computer's network address and the account.
	/// </summary>
	protected byte[] GetMacAddressMD5(string account)
	{
		string address = string.Empty;
		foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
		{
			if (adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback && adapter.GetPhysicalAddress().GetAddressBytes().Length > 0)
			{
				address = adapter.GetPhysicalAddress().ToString();
				break;
			}
		}
		byte[] result = new byte[4];
		Array.Copy(ComputeKeyHash(address + account), result, 4);
		return result;
	}

	/// <summary>
	/// Stores the accepted account and code in the licence file.
	/// </summary>
	protected void CoveredLog(string account, string code)
	{
		File.WriteAllText(GetLicenseFilePath(), account + Environment.NewLine + code, Encoding.UTF8);
	}
}
