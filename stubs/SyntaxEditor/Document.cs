// Stand-in for ActiproSoftware.SyntaxEditor's document model (Document, lines, span indicator layers, languages),
// written from RenmeVex's calls. The text uses "\n" line ends, as in the real product; span indicators move with the
// text as it is edited. Languages keep the settings made on them but colour nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.IO;
using System.Linq;

namespace ActiproSoftware.SyntaxEditor
{
	public enum LineTerminator { CarriageReturnNewline, Newline }

	public class Document
	{
		string text = string.Empty;
		List<int> starts;
		bool readOnly, syncing;
		SyntaxLanguage language = new SyntaxLanguage("Plain Text");
		internal SyntaxEditor owner;

		public Document()
		{
			SpanIndicatorLayers = new SpanIndicatorLayerCollection(this);
			Lines = new DocumentLineCollection(this);
		}

		public string Text { get { return text; } set { Set(value ?? string.Empty, true); } }
		public int Length { get { return text.Length; } }
		public DocumentLineCollection Lines { get; private set; }
		public SpanIndicatorLayerCollection SpanIndicatorLayers { get; private set; }
		public bool ReadOnly { get { return readOnly; } set { readOnly = value; if (owner != null) owner.box.ReadOnly = value; } }
		public bool AutoConvertTabsToSpaces { get; set; }
		public string HeaderText { get; set; }
		public string FooterText { get; set; }
		public bool LexicalParsingEnabled { get; set; }
		public bool SemanticParsingEnabled { get; set; }
		public object LanguageData { get; set; }
		public object SemanticParseData { get; private set; } // no parser runs, so this stays null
		public SyntaxLanguage Language
		{
			get { return language; }
			set { language = value; if (owner != null) owner.OnLanguageLoaded(value); }
		}

		internal List<int> Starts
		{
			get
			{
				if (starts == null)
				{
					starts = new List<int> { 0 };
					for (int i = text.IndexOf('\n'); i >= 0; i = text.IndexOf('\n', i + 1)) starts.Add(i + 1);
				}
				return starts;
			}
		}

		public Position OffsetToPosition(int offset)
		{
			int i = Starts.BinarySearch(offset);
			if (i < 0) i = Math.Max(0, ~i - 1);
			return new Position(i, offset - starts[i]);
		}

		// Appends at the end even when the document is read-only (the view scrolls to the end).
		public void AppendText(string text)
		{
			if (owner == null) Set(this.text + text, false);
			else owner.box.AppendText(text.Replace("\r\n", "\n").Replace('\r', '\n'));
		}

		public string GetTokenText(IToken token) { return text.Substring(token.StartOffset, token.EndOffset - token.StartOffset); }

		public void SaveFile(string path, LineTerminator terminator)
		{
			File.WriteAllText(path, terminator == LineTerminator.Newline ? text : text.Replace("\n", "\r\n"));
		}

		internal void ToBox()
		{
			syncing = true;
			owner.box.Text = text;
			syncing = false;
		}

		internal void FromBox() { if (!syncing) Set(owner.box.Text, false); }

		void Set(string now, bool toBox)
		{
			now = now.Replace("\r\n", "\n").Replace('\r', '\n');
			string old = text;
			text = now;
			starts = null;
			// The edit is the span between the common head and tail of the old and new text; indicators after it
			// move by the length change, those inside it shrink, and one shrunk to nothing is dropped. A whole new Text
			// (toBox) replaces all the text, so it drops them all.
			int p = 0, n = Math.Min(old.Length, now.Length), s = 0;
			while (p < n && old[p] == now[p]) p++;
			while (s < n - p && old[old.Length - 1 - s] == now[now.Length - 1 - s]) s++;
			foreach (SpanIndicatorLayer l in SpanIndicatorLayers) if (toBox) l.Clear(); else l.Shift(p, old.Length - s, now.Length - old.Length);
			if (owner == null) return;
			if (toBox) ToBox();
			owner.Changed();
		}
	}

	public class DocumentLine
	{
		readonly Document doc;
		internal DocumentLine(Document d, int start, int end) { doc = d; StartOffset = start; EndOffset = end; }
		public int StartOffset { get; private set; }
		public int EndOffset { get; private set; }
		public int Length { get { return EndOffset - StartOffset; } }
		public string Text { get { return doc.Text.Substring(StartOffset, Length); } }
	}

	public class DocumentLineCollection
	{
		readonly Document doc;
		internal DocumentLineCollection(Document d) { doc = d; }
		public int Count { get { return doc.Starts.Count; } }
		public DocumentLine this[int index]
		{
			get
			{
				List<int> s = doc.Starts;
				return new DocumentLine(doc, s[index], index + 1 < s.Count ? s[index + 1] - 1 : doc.Length);
			}
		}
	}

	public struct TextRange
	{
		public TextRange(int startOffset, int endOffset) { StartOffset = startOffset; EndOffset = endOffset; }
		public int StartOffset { get; private set; }
		public int EndOffset { get; private set; }
		public bool IsZeroLength { get { return StartOffset == EndOffset; } }
		internal bool Touches(TextRange r) { return StartOffset <= r.EndOffset && r.StartOffset <= EndOffset; }
	}

	public abstract class SpanIndicator
	{
		public TextRange TextRange { get; internal set; }
		internal abstract void DrawMarker(Graphics g, Rectangle r);
	}

	public class BreakpointSpanIndicator : SpanIndicator
	{
		internal override void DrawMarker(Graphics g, Rectangle r)
		{
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			g.FillEllipse(Brushes.Firebrick, r);
			g.DrawEllipse(Pens.White, r);
		}
	}

	public class CurrentStatementSpanIndicator : SpanIndicator
	{
		internal override void DrawMarker(Graphics g, Rectangle r)
		{
			Point[] arrow = { new Point(r.Left, r.Top + r.Height / 4), new Point(r.Left + r.Width / 2, r.Top + r.Height / 4), new Point(r.Left + r.Width / 2, r.Top),
				new Point(r.Right, r.Top + r.Height / 2), new Point(r.Left + r.Width / 2, r.Bottom), new Point(r.Left + r.Width / 2, r.Bottom - r.Height / 4), new Point(r.Left, r.Bottom - r.Height / 4) };
			g.FillPolygon(Brushes.Gold, arrow);
			g.DrawPolygon(Pens.Black, arrow);
		}
	}

	public class SpanIndicatorLayer : IEnumerable<SpanIndicator>
	{
		readonly List<SpanIndicator> items = new List<SpanIndicator>();
		internal Document doc;

		public SpanIndicatorLayer(string key, int displayPriority) { Key = key; DisplayPriority = displayPriority; }
		public string Key { get; private set; }
		public int DisplayPriority { get; private set; }

		public void Add(SpanIndicator indicator, TextRange textRange) { indicator.TextRange = textRange; items.Add(indicator); Repaint(); }
		public void Remove(SpanIndicator indicator) { items.Remove(indicator); Repaint(); }
		public void Clear() { items.Clear(); Repaint(); }
		public bool OverlapsWith(TextRange textRange) { return items.Any(i => i.TextRange.Touches(textRange)); }
		public SpanIndicator[] GetIndicatorsForTextRange(TextRange textRange)
		{
			return items.Where(i => i.TextRange.Touches(textRange)).OrderBy(i => i.TextRange.StartOffset).ToArray();
		}

		internal void Shift(int p, int oldEnd, int d)
		{
			Func<int, int> map = o => o >= oldEnd ? o + d : o > p ? p : o;
			items.RemoveAll(i =>
			{
				TextRange r = new TextRange(map(i.TextRange.StartOffset), map(i.TextRange.EndOffset));
				bool gone = r.IsZeroLength && !i.TextRange.IsZeroLength;
				i.TextRange = r;
				return gone;
			});
		}

		void Repaint() { if (doc != null && doc.owner != null) doc.owner.RepaintMargin(); }
		public IEnumerator<SpanIndicator> GetEnumerator() { return items.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	public class SpanIndicatorLayerCollection : IEnumerable<SpanIndicatorLayer>
	{
		readonly List<SpanIndicatorLayer> layers = new List<SpanIndicatorLayer>();
		readonly Document doc;
		internal SpanIndicatorLayerCollection(Document d) { doc = d; }
		public SpanIndicatorLayer this[string key] { get { return layers.Find(l => l.Key == key); } }
		public void Add(SpanIndicatorLayer layer) { layer.doc = doc; layers.Add(layer); }
		public IEnumerator<SpanIndicatorLayer> GetEnumerator() { return layers.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	public class SyntaxLanguage
	{
		internal SyntaxLanguage(string key) { Key = key; }
		public string Key { get; private set; }
		public bool IsUpdating { get; set; }
		public HighlightingStyleCollection HighlightingStyles { get; } = new HighlightingStyleCollection();

		// The language with its child languages; these stand-in languages have none.
		public static SyntaxLanguageCollection GetLanguageCollection(SyntaxLanguage language)
		{
			SyntaxLanguageCollection c = new SyntaxLanguageCollection();
			c.Add(language);
			return c;
		}
	}

	public class SyntaxLanguageCollection : KeyedCollection<string, SyntaxLanguage>
	{
		protected override string GetKeyForItem(SyntaxLanguage item) { return item.Key; }
	}

	public class HighlightingStyle { public Color ForeColor { get; set; } }

	public class HighlightingStyleCollection
	{
		readonly Dictionary<string, HighlightingStyle> styles = new Dictionary<string, HighlightingStyle>();
		public HighlightingStyle this[string key]
		{
			get { HighlightingStyle s; if (!styles.TryGetValue(key, out s)) styles[key] = s = new HighlightingStyle(); return s; }
		}
	}

	public static class SemanticParserService
	{
		public static void Start() { }
		public static void Stop() { }
	}

	public delegate void IntelliPromptMemberListPreFilterEventHandler(object sender, IntelliPromptMemberListPreFilterEventArgs e);

	public class IntelliPromptMemberListPreFilterEventArgs : EventArgs
	{
		public IDictionary Items { get; } = new Hashtable();
	}

	public class IntelliPromptMemberListItem { public object Tag { get; set; } }

	public interface IAstNode
	{
		IList<IAstNode> ChildNodes { get; }
		bool IntersectsWith(int offset);
	}
}
