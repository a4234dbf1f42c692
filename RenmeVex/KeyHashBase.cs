/*
 * Turns a string into a hash byte array. ComputeKeyHash combines a looked-up prefix,
 * EncodeKeyPart's output and a length code, reorders the result with InterleaveString, appends
 * Checksum.Compute of that text, and hashes the UTF-8 bytes with HashProvider.
 */
using System.Text;

/// <summary>
/// 用于认证的辅助类
/// </summary>
internal abstract class KeyHashBase
{
    protected KeyHashBase()
        : base()
    {
    }

    /// <summary>
    /// Copies each character. After each index where i % 3 == 1 and the character is printable
    /// ASCII, it also appends the decimal digits of ((code + i) % 26) + 97, because string plus int
    /// appends the number's text. For "ab", 'b' (98) at index 1 gives 99 % 26 = 21, plus 97 = 118,
    /// so the result is "ab118".
    /// </summary>
    protected string EncodeKeyPart(string rawString)
    {
        string result = string.Empty;
        for (int i = 0; i < rawString.Length; i++)
        {
            result += rawString[i];


            int j = rawString[i];
            if ((i % 3 == 1) && ((j >= 32) && (j <= 126)))
            {
                result += ((j + i) % 26) + 97;
            }
        }
        return result;
    }

    /// <summary>
    /// Characters at even positions go to the end and those at odd positions go to the front, so
    /// "abcd" becomes "dbac".
    /// </summary>
    protected static string InterleaveString(string value)
    {
        string result = string.Empty;
        for (int i = 0; i < value.Length; i++)
        {
            if ((i % 2) == 0)
            {
                result += value[i];
            }
            else
                result = value[i] + result;
        }
        return result;
    }

    protected byte[] ComputeKeyHash(string value)
    {
        // Both EncodeKeyPart and the length code below see the value already cut to at most 255
        // characters.
        if (value.Length > 255)
            value = value.Substring(0, 255);

        // The length code is the length mod 95 plus 32, appended as digits: a 3-character value
        // adds "35".
        value = StringTable.Lookup(-2117075664) + EncodeKeyPart(value) + ((value.Length % 95) + 32);
        value = InterleaveString(value);
        value += Checksum.Compute(value);

        HashProvider hashProvider = new HashProvider();
        byte[] hash = hashProvider.ComputeHash(Encoding.UTF8.GetBytes(value));
        return hash;
    }
}
