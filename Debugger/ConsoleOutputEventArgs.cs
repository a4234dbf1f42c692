using System;

namespace Lantevex.RenmeVex.Debugger
{
	/// <summary>
	/// Contains ConsoleOutputReceived event status information.
	/// </summary>
	[Serializable]
	public class ConsoleOutputEventArgs : System.EventArgs
	{
		/// <summary>
		/// Holds one line of output, already re-decoded as UTF-8, with no line terminator.
		/// </summary>
		private string text;

		/// <summary>
		/// Provides a new instance of a ConsoleOutputEventArgs class.
		/// </summary>
		/// <param name="text">The text that was received.</param>
		public ConsoleOutputEventArgs(string text)
		{
			this.text = text;
		}
		/// <summary>
		/// Returns the text that was received.
		/// </summary>
		public string Text
		{
			get
			{
				return text;
			}
		}
	}
}
