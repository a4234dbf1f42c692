using System;

namespace Lantevex.RenmeVex.Debugger
{
	/// <summary>
	/// Contains ExceptionThrown event status information.
	/// </summary>
	[Serializable]
	public class ExceptionEventArgs : System.EventArgs
	{
		/// <summary>
		/// Carries a remoted ExceptionInfo; the args themselves are serialized across the boundary.
		/// </summary>
		private ExceptionInfo exceptionInfo = null;

		/// <summary>
		/// Provides a new instance of a ExceptionEventArgs class.
		/// </summary>
		/// <param name="exceptionInfo">Information about the exception.</param>
		public ExceptionEventArgs(ExceptionInfo exceptionInfo)
		{
			this.exceptionInfo = exceptionInfo;
		}

		/// <summary>
		/// Returns the information about the exception.
		/// </summary>
		public ExceptionInfo ExceptionInfo
		{
			get
			{
				return exceptionInfo;
			}
		}
	}
}
