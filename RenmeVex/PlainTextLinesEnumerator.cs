using System;
using System.Collections.Generic;

/// <summary>
/// Enumerates the lines of a text by index, so it works through remoting.
/// </summary>
public sealed class PlainTextLinesEnumerator : MarshalByRefObject, IEnumerator<string>
{
	private readonly TextSourceLines lines;
	private int current = -1;

	public PlainTextLinesEnumerator(TextSourceLines lines)
	{
		this.lines = lines;
	}

	public string Current
	{
		get { return lines[current]; }
	}

	object System.Collections.IEnumerator.Current
	{
		get { return Current; }
	}

	public bool MoveNext()
	{
		if (current < lines.Count - 1)
		{
			current++;
			return true;
		}
		return false;
	}

	public void Reset()
	{
		current = -1;
	}

	public void Dispose()
	{
	}

	public override object InitializeLifetimeService()
	{
		return null;
	}
}
