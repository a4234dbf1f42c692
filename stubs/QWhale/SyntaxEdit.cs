// Stand-in for QWhale.Editor's SyntaxEdit and QWhale.Common, written from RenmeVex's calls (EditorControl,
// MainForm). Not the real product: a RichTextBox-based plain-text editor showing an ITextSource, with QWhale's key
// table (KeyList), find/replace and file saving. The gutter is not drawn; its settings are accepted.
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using QWhale.Common;
using QWhale.Editor.TextSource;
using StandIn.Editing;
using TS = QWhale.Editor.TextSource.TextSource;

namespace QWhale.Common
{
	public enum EditBorderStyle { None, Fixed3D }

	// Captions of the editor's context menu, read each time the menu is shown.
	public static class StringConsts
	{
		public static string MenuUndoCaption = "Undo", MenuRedoCaption = "Redo", MenuCutCaption = "Cut", MenuCopyCaption = "Copy",
			MenuPasteCaption = "Paste", MenuDeleteCaption = "Delete", MenuSelectAllCaption = "Select All";
	}
}

namespace QWhale.Editor
{
	public delegate void KeyEvent();
	public delegate void NotifyEvent(object sender, NotifyEventArgs e);

	[Flags] public enum NotifyState { None = 0, PositionChanged = 1 }
	[Flags] public enum GutterOptions { None = 0 }
	[Flags]
	public enum SearchOptions
	{
		None = 0, CaseSensitive = 1, WholeWordsOnly = 2, RegularExpressions = 4, UseWildcards = 8, BackwardSearch = 16, EntireScope = 32
	}

	public class NotifyEventArgs : EventArgs
	{
		public NotifyEventArgs(NotifyState state) { State = state; }
		public NotifyState State { get; private set; }
	}

	public class Gutter
	{
		public GutterOptions Options { get; set; }
		public bool Visible { get; set; }
	}

	public class Selection
	{
		readonly EditBox box;
		internal Selection(EditBox b) { box = b; }
		public Color InActiveBackColor { get; set; }
		public Color InActiveForeColor { get; set; }
		public void Copy() { box.CopyPlain(); }
		public void Cut() { box.CutPlain(); }
		public void Paste() { box.PastePlain(); }
	}

	public class EventHandlers
	{
		public KeyEvent selectWordEvent, lineTransposeEvent, redoEvent;
	}

	public class KeyData
	{
		internal KeyData(Keys keys, KeyEvent action) { Keys = keys; Action = action; }
		public Keys Keys { get; private set; }
		public int State { get { return -1; } }
		public int LeaveState { get { return 0; } }
		internal KeyEvent Action { get; private set; }
	}

	// Key bindings. The defaults (no action) are the keys the edit box handles itself; a default binding that is
	// removed stops working, and Ctrl+letter keys work only when bound.
	public class KeyList
	{
		readonly List<KeyData> list = new List<KeyData>();
		readonly HashSet<Keys> natives = new HashSet<Keys>();

		internal KeyList(EventHandlers handlers)
		{
			Handlers = handlers;
			foreach (Keys k in new[] { Keys.Left, Keys.Right, Keys.Up, Keys.Down, Keys.Home, Keys.End, Keys.PageUp, Keys.PageDown,
				Keys.Back, Keys.Delete, Keys.Insert, Keys.Return, Keys.Tab, Keys.Escape })
				foreach (Keys m in new[] { Keys.None, Keys.Shift, Keys.Control, Keys.Control | Keys.Shift })
					list.Add(new KeyData(k | m, null));
			foreach (char c in "ACVXZ") list.Add(new KeyData((Keys)c | Keys.Control, null));
			foreach (KeyData d in list) natives.Add(d.Keys);
			list.Add(new KeyData(Keys.Z | Keys.Control | Keys.Shift, handlers.redoEvent));
		}

		public object Handlers { get; private set; }
		public KeyData[] EventData { get { return list.ToArray(); } }
		public void Add(Keys keys, KeyEvent action) { list.RemoveAll(d => d.Keys == keys); list.Add(new KeyData(keys, action)); }
		public void Remove(Keys keys, int state) { list.RemoveAll(d => d.Keys == keys && d.State == state); }

		internal bool Handle(Keys k)
		{
			KeyData d = list.Find(x => x.Keys == k);
			if (d != null && d.Action != null) d.Action();
			return d != null ? d.Action != null : natives.Contains(k) || EditBox.IsCommand(k);
		}
	}

	public class SyntaxEdit : UserControl
	{
		readonly EditBox box = new EditBox();
		TS src;
		bool syncing;

		public event NotifyEvent SourceStateChanged;

		public SyntaxEdit() : this(null) { }

		public SyntaxEdit(IContainer container)
		{
			if (container != null) container.Add(this);
			Selection = new Selection(box);
			KeyList = new KeyList(new EventHandlers { selectWordEvent = SelectWord, lineTransposeEvent = TransposeLine, redoEvent = box.Redo });
			Controls.Add(box);
			box.AllowDrop = true;
			Source = new TS();
			box.TextChanged += (s, e) => { if (syncing) return; src.SetLines(TS.Split(box.Text), this); OnTextChanged(e); };
			box.SelectionChanged += (s, e) =>
			{
				string t = box.Text;
				int ls = EditBox.LineStart(t, box.SelectionStart), line = 0;
				for (int i = 0; i < ls; i++) if (t[i] == '\n') line++;
				src.Position = new Point(box.SelectionStart - ls, line);
				if (SourceStateChanged != null) SourceStateChanged(this, new NotifyEventArgs(NotifyState.PositionChanged));
			};
			box.DragOver += (s, e) => OnDragOver(e);
			box.DragDrop += (s, e) => OnDragDrop(e);
			box.CmdKey = KeyList.Handle;
			box.Menu = () => box.BuildMenu(DefaultMenu ?? (DefaultMenu = new ContextMenuStrip()), StringConsts.MenuUndoCaption, StringConsts.MenuRedoCaption,
				StringConsts.MenuCutCaption, StringConsts.MenuCopyCaption, StringConsts.MenuPasteCaption, StringConsts.MenuDeleteCaption, StringConsts.MenuSelectAllCaption);
		}

		public ITextSource Source
		{
			get { return src; }
			set
			{
				if (src != null) src.Changed -= OnSourceChanged;
				src = (TS)value;
				src.Changed += OnSourceChanged;
				OnSourceChanged(null);
			}
		}

		// Changes made elsewhere (code, another view) are shown; the caret keeps its offset where it can.
		void OnSourceChanged(object origin)
		{
			if (origin == this) return;
			int caret = box.SelectionStart;
			syncing = true;
			box.Text = src.Text;
			syncing = false;
			box.Select(Math.Min(caret, box.TextLength), 0);
			OnTextChanged(EventArgs.Empty);
		}

		public override string Text { get { return src == null ? string.Empty : src.Text; } set { src.Text = value; } }
		public override bool Focused { get { return box.Focused; } }
		public Selection Selection { get; private set; }
		public KeyList KeyList { get; private set; }
		public Gutter Gutter { get; } = new Gutter();
		public IndentOptions IndentOptions { get; set; }
		public ContextMenuStrip DefaultMenu { get; set; }
		public bool WordWrap { get { return box.WordWrap; } set { box.WordWrap = value; } }
		public new EditBorderStyle BorderStyle
		{
			get { return box.BorderStyle == System.Windows.Forms.BorderStyle.None ? EditBorderStyle.None : EditBorderStyle.Fixed3D; }
			set { box.BorderStyle = value == EditBorderStyle.None ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.Fixed3D; }
		}

		protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); box.Focus(); }

		public void MoveLineBegin() { box.Select(EditBox.LineStart(box.Text, box.SelectionStart), 0); }
		public void MoveFileBegin() { box.Select(0, 0); box.ScrollToCaret(); }
		public void SaveFile(string fileName, Encoding encoding) { File.WriteAllText(fileName, src.Text, encoding); }

		static Regex Rx(string find, SearchOptions o, bool backward)
		{
			return Search.Make(find, Has(o, SearchOptions.RegularExpressions), Has(o, SearchOptions.UseWildcards), Has(o, SearchOptions.CaseSensitive),
				Has(o, SearchOptions.WholeWordsOnly), backward);
		}

		static bool Has(SearchOptions o, SearchOptions f) { return (o & f) != 0; }

		// Searches from the caret (backwards from the selection start with BackwardSearch); EntireScope goes on round
		// the other end of the text. The match found is selected.
		public bool Find(string text, SearchOptions options)
		{
			bool back = Has(options, SearchOptions.BackwardSearch), wrapped;
			Match m = Search.Next(Rx(text, options, back), box.Text, back ? box.SelectionStart : box.SelectionStart + box.SelectionLength,
				0, box.TextLength, Has(options, SearchOptions.EntireScope), out wrapped);
			if (m == null) return false;
			box.Select(m.Index, m.Length);
			box.ScrollToCaret();
			return true;
		}

		// Replaces the selection when it is a match, then finds the next one; false when there was neither.
		public bool Replace(string text, string replaceWith, SearchOptions options)
		{
			Match m = Search.ReplaceSelection(Rx(text, options, false), box, replaceWith, Has(options, SearchOptions.RegularExpressions),
				Has(options, SearchOptions.BackwardSearch), out _);
			return Find(text, options) || m != null;
		}

		// Replaces every match in the whole text (from the caret on without EntireScope).
		public bool ReplaceAll(string text, string replaceWith, SearchOptions options, out int count)
		{
			int s = Has(options, SearchOptions.EntireScope) ? 0 : box.SelectionStart;
			string res;
			count = Search.ReplaceAll(Rx(text, options, false), box.Text, s, box.TextLength, replaceWith, Has(options, SearchOptions.RegularExpressions), out res);
			if (count == 0) return false;
			box.Select(s, box.TextLength - s);
			box.SelectedText = res;
			return true;
		}

		void SelectWord()
		{
			string t = box.Text;
			int s = box.SelectionStart, e = s;
			while (s > 0 && (char.IsLetterOrDigit(t[s - 1]) || t[s - 1] == '_')) s--;
			while (e < t.Length && (char.IsLetterOrDigit(t[e]) || t[e] == '_')) e++;
			box.Select(s, e - s);
		}

		// Swaps the caret's line with the next one.
		void TransposeLine()
		{
			string t = box.Text;
			int s = EditBox.LineStart(t, box.SelectionStart), e = t.IndexOf('\n', s);
			if (box.ReadOnly || e < 0) return;
			int e2 = t.IndexOf('\n', e + 1);
			if (e2 < 0) e2 = t.Length;
			box.Select(s, e2 - s);
			box.SelectedText = t.Substring(e + 1, e2 - e - 1) + "\n" + t.Substring(s, e - s);
		}
	}
}
