using System;

/// <summary>
/// 消息事件参数：携带一条状态消息
/// </summary>
public sealed class MessageEventArgs : EventArgs
{
	private string message;

	public MessageEventArgs(string message)
	{
		this.message = message;
	}

	public string GetMessage()
	{
		return this.message;
	}
}
