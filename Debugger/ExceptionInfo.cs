using System;

namespace Lantevex.RenmeVex.Debugger
{
	/// <summary>
	/// Represents information about an exception.
	/// </summary>
	public class ExceptionInfo : MarshalByRefObject
	{
		/// <summary>
		/// Null when the exception's current statement has no source mapping.
		/// </summary>
		protected CodeRange position = null;

		/// <summary>
		/// Represents a new instance of the ExceptionInfo class.
		/// </summary>
		public ExceptionInfo(string fileName, int startLine, int startColumn, int endLine, int endColumn, string typeName,
			string message) : 
			this(new CodeRange(fileName, startLine, startColumn, endLine, endColumn), typeName, message)
		{
		}

		protected string typeName = string.Empty;
		protected string message = string.Empty;

		public ExceptionInfo(CodeRange position, string typeName, string message)
		{
			this.position = position;
			this.typeName = typeName;
			this.message = message;
		}
		
		/// <summary>
		/// Returns the position where the exception has occurred.
		/// </summary>
		public CodeRange Position { get { return position; } }
		/// <summary>
		/// Returns the typename of the exception.
		/// </summary>
		public string TypeName { get { return typeName; } }
		/// <summary>
		/// Returns the message of the exception.
		/// </summary>
		public string Message { get { return message; } }

		/// <summary>
		/// Initializes (overridden) the lifetime service for this MarshalByRefObject object
		/// to infinite, so that the remote object does not get destroyed.
		/// </summary>
		/// <returns>Null.</returns>
		public override object InitializeLifetimeService()
		{
			return null;
		}
	}
}
