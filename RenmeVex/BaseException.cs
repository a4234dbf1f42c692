using System;

/// <summary>
/// 程序异常基类
/// </summary>
[Serializable]
public class BaseException : Exception
{
	public BaseException()
	{
	}

	public BaseException(string message) : base(message)
	{
	}

	public BaseException(string message, Exception inner) : base(message, inner)
	{
	}
}
