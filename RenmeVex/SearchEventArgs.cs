using System;

/// <summary>
/// A find command asked for by a dialog.
/// </summary>
public sealed class SearchEventArgs : EventArgs
{
	private FindAction 操作;

	public SearchEventArgs(FindAction 操作)
	{
		this.操作 = 操作;
	}

	public FindAction GetAction()
	{
		return 操作;
	}
}
