using System;

/// <summary>
/// 位串编码: the fixed-width binary text fields of a licence key (LicenseKey.ToBytes/FromBytes).
/// Dates are days since 1 January 2000.
/// </summary>
internal static class BitCodec
{
	private static readonly DateTime 起始日期 = new DateTime(2000, 1, 1);

	public static string ToBinaryString(long 值, int 位数)
	{
		return Convert.ToString(值, 2).PadLeft(位数, '0');
	}

	public static string ToBinaryString(Enum 值, int 位数)
	{
		return ToBinaryString(Convert.ToInt64(值), 位数);
	}

	public static string ToBinaryString(DateTime 日期, int 位数)
	{
		return ToBinaryString((long)(日期.Date - 起始日期).TotalDays, 位数);
	}

	public static byte ToByte(string 位串)
	{
		return Convert.ToByte(位串, 2);
	}

	public static object ToEnum(Type 类型, string 位串)
	{
		return Enum.ToObject(类型, Convert.ToInt32(位串, 2));
	}

	public static DateTime DateFromNumeric(string 位串)
	{
		return 起始日期.AddDays(Convert.ToInt32(位串, 2));
	}
}
