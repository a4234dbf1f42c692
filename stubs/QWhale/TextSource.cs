// Stand-in for QWhale.Editor.TextSource (QWhale's text model), written from RenmeVex's calls (EditorControl,
// PlainTextEditor, TextSourceLines). Not the real product: the text is a list of lines; every change is told to
// the SyntaxEdit views that show it.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace QWhale.Editor.TextSource
{
	public enum IndentOptions { None }

	public interface ITextSource
	{
		string Text { get; set; }
		TextStrings Lines { get; }
		Point Position { get; set; }
		bool ReadOnly { get; set; }
		void Clear();
	}

	public class TextSource : ITextSource
	{
		internal event Action<object> Changed; // the argument is the view the change came from, or null

		public TextSource() { Lines = new TextStrings(this); }

		public TextStrings Lines { get; private set; }
		public Point Position { get; set; }
		public bool ReadOnly { get; set; }

		// Lines are joined with the platform's line end; an empty text has no lines.
		public string Text
		{
			get { return string.Join(Environment.NewLine, Lines.items); }
			set { SetLines(Split(value), null); }
		}

		public void Clear() { SetLines(new string[0], null); }

		internal static string[] Split(string text)
		{
			return string.IsNullOrEmpty(text) ? new string[0] : text.Replace("\r\n", "\n").Split('\n', '\r');
		}

		internal void SetLines(IEnumerable<string> lines, object origin)
		{
			Lines.items.Clear();
			Lines.items.AddRange(lines);
			OnChanged(origin);
		}

		internal void OnChanged(object origin) { if (Changed != null) Changed(origin); }
	}

	public class TextStrings
	{
		internal readonly List<string> items = new List<string>();
		readonly TextSource owner;
		internal TextStrings(TextSource source) { owner = source; }

		public int Count { get { return items.Count; } }
		public string this[int index] { get { return items[index]; } set { items[index] = value; owner.OnChanged(null); } }
		public void Add(string line) { items.Add(line); owner.OnChanged(null); }
		public bool RemoveAt(int index)
		{
			if (index < 0 || index >= items.Count) return false;
			items.RemoveAt(index);
			owner.OnChanged(null);
			return true;
		}
		public void Clear() { items.Clear(); owner.OnChanged(null); }
	}
}
