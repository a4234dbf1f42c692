using System;

/// <summary>
/// 注册请求的事件参数: the registration code (text) and the account it is for (source) typed into
/// a registration dialog; the handler sets Handled when the code was accepted.
/// </summary>
public sealed class ResultEventArgs : EventArgs
{
	private readonly string 文本;
	private readonly string 来源;
	private bool 已处理;

	public ResultEventArgs(string 文本, string 来源)
	{
		this.文本 = 文本;
		this.来源 = 来源;
	}

	public string GetText()
	{
		return 文本;
	}

	public string GetSource()
	{
		return 来源;
	}

	public bool GetHandled()
	{
		return 已处理;
	}

	public void SetHandled(bool 值)
	{
		已处理 = 值;
	}
}
