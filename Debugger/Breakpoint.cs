using System;

namespace Lantevex.RenmeVex.Debugger
{
	/// <summary>
	/// Represents a breakpoint.
	/// </summary>
	public class Breakpoint : MarshalByRefObject
	{
		/// <summary>
		/// Identity is file name plus line number; both are fixed at construction.
		/// </summary>
		private int _lineNumber = 0;
		private string _fileName = string.Empty;

		/// <summary>
		/// Represents a source code breakpoint.
		/// </summary>
		/// <param name="fileName">The name of the source code file this breakpoint should represent.</param>
		/// <param name="lineNumber">The line number this breakpoint should represent.</param>
		public Breakpoint(string fileName, int lineNumber)
		{
			_fileName = fileName;
			_lineNumber = lineNumber;
		}

		/// <summary>
		/// Returns the filename of this breakpoint.
		/// </summary>
		public string FileName
		{
			get
			{
				return _fileName;
			}
		}
		/// <summary>
		/// Returns the linenumber of this breakpoint.
		/// </summary>
		public int LineNumber
		{
			get
			{
				return _lineNumber;
			}
		}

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
