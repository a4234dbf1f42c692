using System;

namespace Lantevex.RenmeVex.App
{
	/// <summary>
	/// 应用程序异常：an error the program reports to the user with its message.
	/// </summary>
	[Serializable]
	public class AppException : Exception
	{
		public AppException()
		{
		}

		public AppException(string message) : base(message)
		{
		}

		public AppException(string message, Exception inner) : base(message, inner)
		{
		}
	}
}
