using System;

/// <summary>
/// A progress message raised by the main form while it is built, with its details.
/// </summary>
public sealed class ChangeArgs : EventArgs
{
    private string message;
    private string detail;

    public ChangeArgs(string message, string detail)
    {
        this.message = message;
        this.detail = detail;
    }

    public string Message
    {
        get { return message; }
    }

    public string Detail
    {
        get { return detail; }
    }
}
