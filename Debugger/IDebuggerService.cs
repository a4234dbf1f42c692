using System.Windows.Forms;

namespace Lantevex.RenmeVex.Debugger
{
	/// <summary>
	/// Represents a debugger service based on a singleton pattern.
	/// </summary>
	public interface IDebuggerService
	{
		/// <summary>
		/// Registers a debugger with the debugger service.
		/// </summary>
		/// <param name="debugger">The debugger instance which should be registered.</param>
		void RegisterDebugger(IDebugger debugger);

		/// <summary>
		/// Shown here without documentation.
		/// </summary>
		void Test();
	}
}
