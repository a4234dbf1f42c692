/*
 * Wraps an Encoding so that a list shows its EncodingName through ToString, while GetEncoding
 * hands back the same instance.
 */
using System;
using System.Text;

/// <summary>
/// 字符编码对象
/// </summary>
public sealed class EncodingHolder
{
    Encoding _Value;

    public EncodingHolder(Encoding value)
    {
        this._Value = value;
    }

    public Encoding GetEncoding()
    {
        return this._Value;
    }

    public override String ToString()
    {
        return _Value.EncodingName;
    }
}
