// Stand-in for ActiproSoftware.SyntaxEditor (Actipro SyntaxEditor), written from RenmeVex's calls (SyntaxCodeEditor,
// FindReplaceEditor in YC.cs, MainForm*). Not the real product: a RichTextBox-based plain-text editor with a left
// indicator margin drawn here (span indicators show as margin markers: breakpoint = red dot, current statement =
// yellow arrow; a click in the margin raises ViewMouseDown with Target IndicatorMargin and the document line hit).
// Syntax colouring, IntelliPrompt, printing and the C# parser are not rebuilt: their settings are accepted and do nothing.
using System;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using StandIn.Editing;

namespace ActiproSoftware.SyntaxEditor
{
	public delegate void SelectionEventHandler(object sender, SelectionEventArgs e);
	public delegate void EditorViewMouseEventHandler(object sender, EditorViewMouseEventArgs e);
	public delegate void PasteDragDropEventHandler(object sender, PasteDragDropEventArgs e);
	public delegate void SyntaxLanguageEventHandler(object sender, SyntaxLanguageEventArgs e);

	public enum ScrollBarType { Native }
	public enum SyntaxEditorSplitType { None }
	public enum IndentType { None, Block }
	public enum WordWrapType { None, Word }
	public enum SyntaxEditorHitTestTarget { TextArea, IndicatorMargin }
	public enum PasteDragDropSource { Paste, DragOver, DragDrop }
	public enum FindReplaceSearchType { Normal, RegularExpression, Wildcard }

	public class SyntaxEditor : UserControl
	{
		internal readonly EditBox box = new EditBox();
		readonly MarginControl margin = new MarginControl();
		readonly Timer scrollWatch = new Timer { Interval = 200 };
		readonly ContextMenuStrip menu = new ContextMenuStrip();
		Document doc = new Document();
		VisualStudio2005SyntaxEditorRenderer renderer;
		int top = -1;

		public event SelectionEventHandler SelectionChanged;
		public event EditorViewMouseEventHandler ViewMouseDown;
		public event PasteDragDropEventHandler PasteDragDrop;
		public event SyntaxLanguageEventHandler DocumentSyntaxLanguageLoaded;

		public SyntaxEditor()
		{
			Caret = new Caret(this);
			SelectedView = new EditorView(this);
			Controls.Add(box);
			Controls.Add(margin);
			Document = doc;
			box.TextChanged += (s, e) => doc.FromBox();
			box.SelectionChanged += (s, e) => { if (SelectionChanged != null) SelectionChanged(this, new SelectionEventArgs()); };
			box.KeyDown += (s, e) => OnKeyDown(e);
			box.MouseDown += (s, e) => OnViewMouseDown(e, SyntaxEditorHitTestTarget.TextArea);
			margin.MouseDown += (s, e) => OnViewMouseDown(e, SyntaxEditorHitTestTarget.IndicatorMargin);
			margin.Paint += PaintMargin;
			box.DragEnter += (s, e) => Drag(e, PasteDragDropSource.DragOver);
			box.DragOver += (s, e) => Drag(e, PasteDragDropSource.DragOver);
			box.DragDrop += (s, e) => Drag(e, PasteDragDropSource.DragDrop);
			box.PasteText = (d, t) => RaisePasteDragDrop(d, t, PasteDragDropSource.Paste);
			box.CmdKey = EditorKey;
			box.Menu = () =>
			{
				Products.ProductResources r = ActiproSoftware.Products.SyntaxEditor.AssemblyInfo.Instance.Resources;
				return box.BuildMenu(menu, r.Get("VE_OPENS_UNDO", "Undo"), r.Get("VE_OPENS_REDO", "Redo"), r.Get("VE_OPENS_CUT", "Cut"),
					r.Get("VE_OPENS_COPY", "Copy"), r.Get("VE_OPENS_PASTE", "Paste"), r.Get("VE_OPENS_DELETE", "Delete"), r.Get("VE_OPENS_SELECT_ALL", "Select All"));
			};
			// The margin markers follow the text when it scrolls.
			scrollWatch.Tick += (s, e) => { int t = box.GetCharIndexFromPosition(Point.Empty); if (t != top) { top = t; margin.Invalidate(); } };
			scrollWatch.Start();
		}

		public Document Document
		{
			get { return doc; }
			set
			{
				doc.owner = null;
				doc = value;
				doc.owner = this;
				doc.ToBox();
				box.ReadOnly = doc.ReadOnly;
				Changed();
			}
		}

		public override string Text { get { return doc.Text; } set { doc.Text = value; } }
		public override bool Focused { get { return box.Focused; } }
		public override bool AllowDrop { get { return box.AllowDrop; } set { box.AllowDrop = value; } }
		public Caret Caret { get; private set; }
		public EditorView SelectedView { get; private set; }
		public IntelliPrompt IntelliPrompt { get; } = new IntelliPrompt();
		public PrintSettings PrintSettings { get; } = new PrintSettings();
		public bool BracketHighlightingVisible { get; set; }
		public bool CutCopyDragWithRtf { get; set; }
		public bool IndentationGuidesVisible { get; set; }
		public int MinimumDisplayLineHeight { get; set; }
		public int SelectionMarginWidth { get; set; }
		public ScrollBarType ScrollBarType { get; set; }
		public SyntaxEditorSplitType SplitType { get; set; }
		public IndentType IndentType { get; set; } = IndentType.Block;
		public bool IndicatorMarginVisible { get { return margin.Visible; } set { margin.Visible = value; } }
		public WordWrapType WordWrap { get { return box.WordWrap ? WordWrapType.Word : WordWrapType.None; } set { box.WordWrap = value != WordWrapType.None; } }

		// The renderer gives the margin colour and the outer border.
		public VisualStudio2005SyntaxEditorRenderer Renderer
		{
			get { return renderer; }
			set
			{
				renderer = value;
				margin.BackColor = value.IndicatorMarginBackgroundFill != null ? value.IndicatorMarginBackgroundFill.Color : SystemColors.Control;
				Padding = value.Border != null && value.Border.Style == ActiproSoftware.Drawing.SimpleBorderStyle.Solid ? new Padding(1) : Padding.Empty;
				Invalidate();
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (Padding.Left > 0)
				using (Pen p = new Pen(renderer.Border.Color)) e.Graphics.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
		}

		protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); box.Focus(); }

		protected override void Dispose(bool disposing)
		{
			if (disposing) { scrollWatch.Dispose(); menu.Dispose(); }
			base.Dispose(disposing);
		}

		internal void Changed() { OnTextChanged(EventArgs.Empty); margin.Invalidate(); }
		internal void RepaintMargin() { margin.Invalidate(); }
		internal void OnLanguageLoaded(SyntaxLanguage l) { if (DocumentSyntaxLanguageLoaded != null) DocumentSyntaxLanguageLoaded(this, new SyntaxLanguageEventArgs(l)); }

		internal int LineAt(int y) { return doc.OffsetToPosition(box.GetCharIndexFromPosition(new Point(1, y))).Line; }

		void OnViewMouseDown(MouseEventArgs e, SyntaxEditorHitTestTarget target)
		{
			if (ViewMouseDown != null) ViewMouseDown(this, new EditorViewMouseEventArgs(e, new HitTestResult(target, LineAt(e.Y))));
		}

		bool EditorKey(Keys k)
		{
			if (doc.ReadOnly) return false;
			if (k == Keys.Tab && doc.AutoConvertTabsToSpaces) box.SelectedText = "    ";
			else if (k == Keys.Return && IndentType != IndentType.None)
			{
				// Block indent: the new line starts with the indentation of the line the caret is on.
				string t = box.Text;
				int ls = EditBox.LineStart(t, box.SelectionStart);
				box.SelectedText = "\n" + Regex.Match(t.Substring(ls, box.SelectionStart - ls), @"^[ \t]*").Value;
			}
			else return false;
			return true;
		}

		string RaisePasteDragDrop(IDataObject data, string text, PasteDragDropSource source)
		{
			PasteDragDropEventArgs e = new PasteDragDropEventArgs(data, source, text);
			if (PasteDragDrop != null) PasteDragDrop(this, e);
			return e.Text;
		}

		// A drop is allowed while the event leaves some text to insert; on drop that text goes in at the drop point.
		void Drag(DragEventArgs e, PasteDragDropSource source)
		{
			string t = RaisePasteDragDrop(e.Data, e.Data.GetData(DataFormats.Text, true) as string, source);
			e.Effect = t != null ? DragDropEffects.Copy : DragDropEffects.None;
			if (source == PasteDragDropSource.DragDrop && t != null && !doc.ReadOnly)
			{
				box.Select(box.GetCharIndexFromPosition(box.PointToClient(new Point(e.X, e.Y))), 0);
				box.SelectedText = t;
			}
		}

		void PaintMargin(object sender, PaintEventArgs e)
		{
			int h = box.Font.Height, d = Math.Min(h, margin.Width) - 4;
			foreach (SpanIndicatorLayer layer in doc.SpanIndicatorLayers.OrderBy(l => l.DisplayPriority))
				foreach (SpanIndicator i in layer)
				{
					int y = box.GetPositionFromCharIndex(doc.Lines[doc.OffsetToPosition(i.TextRange.StartOffset).Line].StartOffset).Y;
					if (y > -h && y < margin.Height) i.DrawMarker(e.Graphics, new Rectangle(2, y + (h - d) / 2, d, d));
				}
		}

		sealed class MarginControl : Control
		{
			public MarginControl() { DoubleBuffered = true; Width = 18; Dock = DockStyle.Left; BackColor = SystemColors.Control; }
		}
	}

	public class EditorView
	{
		readonly SyntaxEditor ed;
		internal EditorView(SyntaxEditor editor) { ed = editor; Selection = new Selection(editor.box); FindReplace = new FindReplace(editor); }
		public Selection Selection { get; private set; }
		public FindReplace FindReplace { get; private set; }
		public void GoToLine(int line) { ed.Caret.Offset = ed.Document.Lines[line].StartOffset; }
		public void CutToClipboard() { ed.box.CutPlain(); }
		public void CopyToClipboard() { ed.box.CopyPlain(); }
		public void PasteFromClipboard() { ed.box.PastePlain(); }
	}

	public class Selection
	{
		readonly EditBox box;
		internal Selection(EditBox b) { box = b; }
		public TextRange TextRange
		{
			get { return new TextRange(box.SelectionStart, box.SelectionStart + box.SelectionLength); }
			set { box.Select(Math.Min(value.StartOffset, value.EndOffset), Math.Abs(value.EndOffset - value.StartOffset)); box.ScrollToCaret(); }
		}
	}

	public class Caret
	{
		readonly SyntaxEditor ed;
		internal Caret(SyntaxEditor editor) { ed = editor; }
		public int Offset { get { return ed.box.SelectionStart; } set { ed.box.Select(value, 0); ed.box.ScrollToCaret(); } }
		public Position EditPosition { get { return ed.Document.OffsetToPosition(Offset); } }
		public Position DisplayDocumentPosition { get { Position p = EditPosition; return new Position(p.Line + 1, p.Character + 1); } }
		public int DisplayCharacterColumn { get { return EditPosition.Character + 1; } }
	}

	public struct Position
	{
		public Position(int line, int character) { Line = line; Character = character; }
		public int Line { get; private set; }
		public int Character { get; private set; }
	}

	public class FindReplaceOptions
	{
		public string FindText { get; set; }
		public string ReplaceText { get; set; }
		public bool MatchCase { get; set; }
		public bool MatchWholeWord { get; set; }
		public bool SearchInSelection { get; set; }
		public bool SearchUp { get; set; }
		public FindReplaceSearchType SearchType { get; set; }
	}

	public class FindReplaceResultSet
	{
		public int Count { get; internal set; }
		public bool PastDocumentEnd { get; internal set; }
		public bool PastSearchStartOffset { get; internal set; }
		public bool ReplaceOccurred { get; internal set; }
	}

	// Successive finds continue one search until the selection is moved by hand: the search remembers where it began
	// (PastSearchStartOffset once it wraps back past it) and, with SearchInSelection, the selection it was given, which
	// is searched from its own start (its end when searching up).
	public class FindReplace
	{
		readonly SyntaxEditor ed;
		int start = -1, scopeStart, scopeEnd, lastStart, lastEnd, from = -1;
		bool wrappedOnce;
		internal FindReplace(SyntaxEditor editor) { ed = editor; }

		static Regex Rx(FindReplaceOptions o, bool up)
		{
			return Search.Make(o.FindText, o.SearchType == FindReplaceSearchType.RegularExpression, o.SearchType == FindReplaceSearchType.Wildcard, o.MatchCase, o.MatchWholeWord, up);
		}

		void Begin(FindReplaceOptions o)
		{
			EditBox b = ed.box;
			int s = b.SelectionStart, e = s + b.SelectionLength;
			if (start >= 0 && s == lastStart && e == lastEnd) return;
			start = o.SearchUp ? e : s;
			wrappedOnce = false;
			bool sel = o.SearchInSelection && e > s;
			scopeStart = sel ? s : 0;
			scopeEnd = sel ? e : b.TextLength;
			from = sel ? start : -1;
		}

		FindReplaceResultSet Next(FindReplaceOptions o, FindReplaceResultSet r)
		{
			EditBox b = ed.box;
			bool wrapped;
			int at = from >= 0 ? from : o.SearchUp ? b.SelectionStart : b.SelectionStart + b.SelectionLength;
			from = -1;
			Match m = Search.Next(Rx(o, o.SearchUp), b.Text, at, scopeStart, Math.Min(scopeEnd, b.TextLength), true, out wrapped);
			r.PastDocumentEnd = wrapped;
			wrappedOnce |= wrapped;
			if (m == null) { start = -1; return r; }
			r.Count = 1;
			r.PastSearchStartOffset = wrappedOnce && (o.SearchUp ? m.Index + m.Length <= start : m.Index >= start);
			b.Select(m.Index, m.Length);
			b.ScrollToCaret();
			lastStart = m.Index;
			lastEnd = m.Index + m.Length;
			if (r.PastSearchStartOffset) start = -1;
			return r;
		}

		public FindReplaceResultSet Find(FindReplaceOptions options)
		{
			Begin(options);
			return Next(options, new FindReplaceResultSet());
		}

		// Replaces the selection when it is a match, then finds the next match.
		public FindReplaceResultSet Replace(FindReplaceOptions options)
		{
			Begin(options);
			FindReplaceResultSet r = new FindReplaceResultSet();
			EditBox b = ed.box;
			string rep;
			Match m = Search.ReplaceSelection(Rx(options, false), b, options.ReplaceText ?? "", options.SearchType == FindReplaceSearchType.RegularExpression,
				options.SearchUp, out rep);
			if (m != null)
			{
				int at = m.Index, d = rep.Length - m.Length;
				scopeEnd += d;
				if (at < start) start += d;
				r.ReplaceOccurred = true;
			}
			return Next(options, r);
		}

		public FindReplaceResultSet ReplaceAll(FindReplaceOptions options)
		{
			start = -1;
			Begin(options);
			start = -1;
			EditBox b = ed.box;
			string res;
			FindReplaceResultSet r = new FindReplaceResultSet();
			r.Count = Search.ReplaceAll(Rx(options, false), b.Text, scopeStart, scopeEnd, options.ReplaceText ?? "", options.SearchType == FindReplaceSearchType.RegularExpression, out res);
			if (r.Count > 0)
			{
				b.Select(scopeStart, scopeEnd - scopeStart);
				b.SelectedText = res;
				r.ReplaceOccurred = true;
			}
			return r;
		}
	}

	public class SelectionEventArgs : EventArgs { }

	public class EditorViewMouseEventArgs : MouseEventArgs
	{
		public EditorViewMouseEventArgs(MouseEventArgs e, HitTestResult hit) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { HitTestResult = hit; }
		public HitTestResult HitTestResult { get; private set; }
		public bool Cancel { get; set; }
	}

	public class HitTestResult
	{
		public HitTestResult(SyntaxEditorHitTestTarget target, int line) { Target = target; DisplayLineIndex = line; }
		public SyntaxEditorHitTestTarget Target { get; private set; }
		public int DisplayLineIndex { get; private set; }
		public IToken Token { get { return null; } } // no lexer: no tokens
	}

	public interface IToken
	{
		string Key { get; }
		int StartOffset { get; }
		int EndOffset { get; }
	}

	public class PasteDragDropEventArgs : EventArgs
	{
		public PasteDragDropEventArgs(IDataObject data, PasteDragDropSource source, string text) { DataObject = data; Source = source; Text = text; }
		public IDataObject DataObject { get; private set; }
		public PasteDragDropSource Source { get; private set; }
		public string Text { get; set; }
	}

	public class SyntaxLanguageEventArgs : EventArgs
	{
		public SyntaxLanguageEventArgs(SyntaxLanguage language) { Language = language; }
		public SyntaxLanguage Language { get; private set; }
	}

	public class VisualStudio2005SyntaxEditorRenderer
	{
		public ActiproSoftware.Drawing.SimpleBorder Border { get; set; }
		public ActiproSoftware.Drawing.SolidColorBackgroundFill IndicatorMarginBackgroundFill { get; set; }
		public bool ResetAllPropertiesOnSystemColorChange { get; set; }
	}

	public class PrintSettings { public string DocumentTitle { get; set; } }

	public class IntelliPrompt
	{
		public bool DropShadowEnabled { get; set; }
		public IntelliPromptSmartTag SmartTag { get; } = new IntelliPromptSmartTag();
		public IntelliPromptMemberList MemberList { get; } = new IntelliPromptMemberList();
	}

	public class IntelliPromptSmartTag
	{
		public bool ClearOnDocumentModification { get; set; }
		public bool MultipleSmartTagsEnabled { get; set; }
	}

	public class IntelliPromptMemberList { public void Abort() { } } // no member list is ever shown
}
