using System;

namespace Lantevex.RenmeVex.Debugger
{
	/// <summary>
	/// Represents a range in source code.
	/// </summary>
	public class CodeRange : MarshalByRefObject
	{
		private string _fileName = string.Empty;
		private int _startLine = -1;
		private int _startColumn = -1;
		private int _endLine = -1;
		private int _endColumn = -1;

		/// <summary>
		/// Values are stored as given. Ranges built by AddMyCodeDefinition use column 1, and ranges
		/// taken from engine segments use the engine's numbering, so the zero-based wording below
		/// depends on the caller.
		/// </summary>
		public CodeRange(string fileName, int startLine, int startColumn, int endLine, int endColumn)
		{
			_fileName = fileName;
			_startLine = startLine;
			_startColumn = startColumn;
			_endLine = endLine;
			_endColumn = endColumn;
		}

		/// <summary>
		/// Returns the filename in which the code segment resides.
		/// </summary>
		public string FileName { get { return _fileName; } }
		/// <summary>
		/// Returns the zero-based line number of the first line.
		/// </summary>
		public int StartLine { get { return _startLine; } }
		/// <summary>
		/// Returns the zero-based column number of the first line.
		/// </summary>
		public int StartColumn { get { return _startColumn; } }
		/// <summary>
		/// Returns the zero-based line number of the last line.
		/// </summary>
		public int EndLine { get { return _endLine; } }
		/// <summary>
		/// Returns the zero-based column number of the last line.
		/// </summary>
		public int EndColumn { get { return _endColumn; } }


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
