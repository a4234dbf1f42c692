// Part of the stand-ins for ActiproSoftware.SyntaxEditor and QWhale.Editor (QWhale.csproj links this file):
// the plain-text edit box both stand-in editors are built on, and their find/replace engine.
using System;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace StandIn.Editing
{
	internal sealed class EditBox : RichTextBox
	{
		internal Func<Keys, bool> CmdKey;                  // the editor's own key bindings; true = handled
		internal Func<IDataObject, string, string> PasteText; // may change the pasted text; null = nothing is pasted
		internal Func<ContextMenuStrip> Menu;             // the right-click menu

		public EditBox()
		{
			Multiline = true; AcceptsTab = true; WordWrap = false; HideSelection = false; DetectUrls = false;
			BorderStyle = BorderStyle.None; ScrollBars = RichTextBoxScrollBars.Both; Dock = DockStyle.Fill;
			BackColor = SystemColors.Window;
		}

		protected override bool ProcessCmdKey(ref Message m, Keys k)
		{
			if (CmdKey != null && CmdKey(k)) return true;
			// Clipboard keys work on plain text only, so no formatting is ever copied or pasted.
			if (k == (Keys.Control | Keys.V) || k == (Keys.Shift | Keys.Insert)) PastePlain();
			else if (k == (Keys.Control | Keys.C) || k == (Keys.Control | Keys.Insert)) CopyPlain();
			else if (k == (Keys.Control | Keys.X) || k == (Keys.Shift | Keys.Delete)) CutPlain();
			else if (k == (Keys.Control | Keys.Y)) Redo();
			else return base.ProcessCmdKey(ref m, k);
			return true;
		}

		// Ctrl+letter/digit other than the clipboard/undo keys is an editor command, never text or RichTextBox formatting.
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (IsCommand(e.KeyData)) e.SuppressKeyPress = true;
		}

		internal static bool IsCommand(Keys k)
		{
			Keys c = k & Keys.KeyCode;
			return (k & Keys.Modifiers & ~Keys.Shift) == Keys.Control && (c >= Keys.A && c <= Keys.Z || c >= Keys.D0 && c <= Keys.D9)
				&& "ACVXYZ".IndexOf((char)c) < 0;
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (e.Button == MouseButtons.Right && Menu != null) Menu().Show(this, e.Location);
		}

		internal void CopyPlain() { if (SelectionLength > 0) Clipboard.SetText(SelectedText); }
		internal void CutPlain() { if (SelectionLength > 0 && !ReadOnly) { CopyPlain(); SelectedText = string.Empty; } }
		internal void PastePlain()
		{
			string t = Clipboard.ContainsText() ? Clipboard.GetText() : null;
			if (PasteText != null) t = PasteText(Clipboard.GetDataObject(), t);
			if (t != null && !ReadOnly) SelectedText = t;
		}

		// Fills the menu anew with the current captions (Undo, Redo, Cut, Copy, Paste, Delete, Select All).
		internal ContextMenuStrip BuildMenu(ContextMenuStrip m, params string[] caps)
		{
			Action[] acts = { Undo, Redo, CutPlain, CopyPlain, PastePlain, () => { if (!ReadOnly) SelectedText = string.Empty; }, SelectAll };
			bool sel = SelectionLength > 0;
			bool[] on = { CanUndo && !ReadOnly, CanRedo && !ReadOnly, sel && !ReadOnly, sel, !ReadOnly, sel && !ReadOnly, TextLength > 0 };
			m.Items.Clear();
			for (int i = 0; i < acts.Length; i++)
			{
				Action a = acts[i];
				m.Items.Add(new ToolStripMenuItem(caps[i], null, (s, e) => a()) { Enabled = on[i] });
				if (i == 1 || i == 5) m.Items.Add(new ToolStripSeparator());
			}
			return m;
		}

		// The offset at which the line holding 'offset' starts in the text.
		internal static int LineStart(string text, int offset) { return offset <= 0 ? 0 : text.LastIndexOf('\n', Math.Min(offset, text.Length) - 1) + 1; }
	}

	internal static class Search
	{
		internal static Regex Make(string find, bool regex, bool wildcards, bool matchCase, bool wholeWord, bool backward)
		{
			string p = regex ? find : Regex.Escape(find);
			if (wildcards && !regex) p = p.Replace(@"\*", ".*").Replace(@"\?", ".");
			if (wholeWord) p = @"(?<!\w)(?:" + p + @")(?!\w)";
			return new Regex(p, RegexOptions.Multiline | (matchCase ? 0 : RegexOptions.IgnoreCase) | (backward ? RegexOptions.RightToLeft : 0));
		}

		// The first non-empty match inside [s, e) met from 'at' (leftwards for a right-to-left regex); when none is
		// met and 'wrap' is set, the search starts again from the other end of the range.
		internal static Match Next(Regex re, string t, int at, int s, int e, bool wrap, out bool wrapped)
		{
			wrapped = false;
			Match m = Try(re, t, Math.Max(s, Math.Min(at, e)), s, e);
			if (m == null && wrap) { wrapped = true; m = Try(re, t, re.RightToLeft ? e : s, s, e); }
			return m;
		}

		static Match Try(Regex re, string t, int at, int s, int e)
		{
			for (Match m = re.Match(t, at); m.Success; m = m.NextMatch())
			{
				if (m.Length > 0 && m.Index >= s && m.Index + m.Length <= e) return m;
				if (re.RightToLeft ? m.Index < s : m.Index >= e) break;
			}
			return null;
		}

		// Replaces every match inside [s, e); 'result' is the new text of that range.
		internal static int ReplaceAll(Regex re, string t, int s, int e, string repl, bool regex, out string result)
		{
			int n = 0, last = s;
			StringBuilder sb = new StringBuilder();
			for (Match m = re.Match(t, s); m.Success && m.Index + m.Length <= e; m = m.NextMatch())
			{
				if (m.Length == 0) continue;
				sb.Append(t, last, m.Index - last).Append(regex ? m.Result(repl) : repl);
				last = m.Index + m.Length;
				n++;
			}
			result = sb.Append(t, last, e - last).ToString();
			return n;
		}

		// The match of a forward regex that is exactly the selected text, or null.
		internal static Match AtSelection(Regex re, TextBoxBase b)
		{
			Match m = b.SelectionLength > 0 ? re.Match(b.Text, b.SelectionStart) : null;
			return m != null && m.Success && m.Index == b.SelectionStart && m.Length == b.SelectionLength ? m : null;
		}

		// Replaces the selection when it is a match (see AtSelection) with repl, or with m.Result(repl) for a regular
		// expression; searching up, the caret then goes left of the replacement. Gives the match (null when nothing was
		// replaced) and the text put in its place.
		internal static Match ReplaceSelection(Regex re, TextBoxBase b, string repl, bool regex, bool up, out string replacement)
		{
			replacement = null;
			Match m = AtSelection(re, b);
			if (m == null) return null;
			replacement = regex ? m.Result(repl) : repl;
			int at = b.SelectionStart;
			b.SelectedText = replacement;
			if (up) b.Select(at, 0);
			return m;
		}
	}
}
