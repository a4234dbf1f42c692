using System;
using System.Windows.Forms;

/// <summary>
/// Raised before a pane shows a file dialog, so the main window can adjust it.
/// </summary>
public sealed class FileDialogEventArgs : EventArgs
{
	private FileDialog 对话框;

	public FileDialogEventArgs(FileDialog 对话框)
	{
		this.对话框 = 对话框;
	}

	public FileDialog GetDialog()
	{
		return 对话框;
	}
}
