using System;

/// <summary>
/// 消息事件参数：携带一条状态消息
/// </summary>
public sealed class MessageEventArgs : EventArgs
{
	protected string Message;

	public MessageEventArgs(string message)
	{
		this.Message = message;
	}

	public string GetMessage()
	{
		return this.Message;
	}
}
