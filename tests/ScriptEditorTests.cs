using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;
using Xunit;
using static Ui;

/// <summary>
/// The centre page's script editor jobs through SyntaxCodeEditor and its find/replace dialogs on a form of their own
/// (the main window needs the project document, which the real StringTable cannot make).
/// </summary>
public class ScriptEditorTests
{
	const string Script = "let ab = 1;\nlet abc = ab + 2;\nAB = 3;";

	static string Message(int key)
	{
		return Localizer.GetInstance().ResolveUIString(StringTable.Lookup(key));
	}

	static SyntaxCodeEditor OnForm(Form form, string text)
	{
		SyntaxCodeEditor editor = new SyntaxCodeEditor { Dock = DockStyle.Fill };
		form.Controls.Add(editor);
		form.Show();
		editor.Text = text;
		Application.DoEvents();
		return editor;
	}

	/// <summary>Fills in the dialog: c match case, w whole word, r regular expression, * wildcards, u search up, s in selection.</summary>
	static void Fill(FindDialog dialog, string find, string options)
	{
		((TextBox)Get(dialog, "findTextBox")).Text = find;
		string[] boxes = { "matchCaseCheckBox", "wholeWordCheckBox", "regexCheckBox", "wildcardsCheckBox", "backwardCheckBox", "selectionCheckBox" };
		for (int i = 0; i < boxes.Length; i++)
			((CheckBox)Get(dialog, boxes[i])).Checked = options.Contains("cwr*us"[i]);
	}

	static List<string> Click(Form dialog, string button)
	{
		return Boxes(() => ((Button)Get(dialog, button)).PerformClick());
	}

	static void Key(FindReplaceEditor editor, Keys keys)
	{
		typeof(FindReplaceEditor).GetMethod("OnKeyDown", Any).Invoke(editor, new object[] { new KeyEventArgs(keys) });
	}

	[Theory]
	[InlineData("ab", "", 6, 0, 16, 2)]
	[InlineData("ab", "w", 6, 0, 22, 2)]
	[InlineData("AB", "c", 6, 0, 30, 2)]
	[InlineData(@"ab\s\+", "r", 6, 0, 22, 4)]
	[InlineData("a?c", "*", 6, 0, 16, 3)]
	[InlineData("ab", "u", 6, 0, 4, 2)]
	[InlineData("ab", "sw", 12, 17, 22, 2)]
	public void FindDialogSelectsTheNextMatchItsOptionsAllow(string find, string options, int from, int length, int start, int matchLength)
	{
		using (Form form = new Form())
		{
			SyntaxCodeEditor editor = OnForm(form, Script);
			editor.SelectedView.Selection.TextRange = new TextRange(from, from + length);
			editor.ShowFindDialog();
			FindDialog dialog = (FindDialog)Get(typeof(FindReplaceEditor), "findDialog");
			Fill(dialog, find, options);
			Assert.Empty(Click(dialog, "findNextButton"));
			Assert.Equal(new TextRange(start, start + matchLength), editor.SelectedView.Selection.TextRange);
		}
	}

	[Fact]
	public void KeysOpenTheDialogsAndF3RepeatsTheFindSayingWhenItWrapsOrFindsNothing()
	{
		using (Form form = new Form())
		{
			SyntaxCodeEditor editor = OnForm(form, Script);
			editor.Caret.Offset = 0;
			Key(editor, Keys.Control | Keys.F);
			FindDialog dialog = (FindDialog)Get(typeof(FindReplaceEditor), "findDialog");
			Assert.True(dialog.Visible);
			Fill(dialog, "ab", "wc");
			Click(dialog, "findNextButton");
			dialog.Hide();
			Key(editor, Keys.F3);
			Assert.Equal(new TextRange(22, 24), editor.SelectedView.Selection.TextRange);
			Assert.Equal(new[] { Message(-2117076480) }, Boxes(() => Key(editor, Keys.F3)));
			Assert.Equal(new TextRange(4, 6), editor.SelectedView.Selection.TextRange);
			Fill(dialog, "abd", "");
			Assert.Equal(new[] { Message(-2117076384), Message(-2117076384) }, Boxes(() => { editor.HandleFindCommand(FindAction.Find, dialog); Key(editor, Keys.F3); }));
			Key(editor, Keys.Control | Keys.H);
			Assert.True(((Form)Get(typeof(FindReplaceEditor), "replaceDialog")).Visible);
		}
	}

	[Fact]
	public void ReplaceDialogReplacesTheFoundMatchThenAllTheRestAndSaysHowMany()
	{
		using (Form form = new Form())
		{
			SyntaxCodeEditor editor = OnForm(form, Script);
			editor.ShowReplaceDialog();
			ReplaceDialog dialog = (ReplaceDialog)Get(typeof(FindReplaceEditor), "replaceDialog");
			Fill(dialog, "ab", "w");
			((TextBox)Get(dialog, "replaceTextBox")).Text = "xy";
			Click(dialog, "replaceButton");
			Assert.Equal(Script, editor.Text);
			Click(dialog, "replaceButton");
			Assert.Equal("let xy = 1;\nlet abc = ab + 2;\nAB = 3;", editor.Text);
			Assert.Equal(new[] { string.Format(Message(-2117076366), 2) }, Click(dialog, "replaceAllButton"));
			Assert.Equal("let xy = 1;\nlet abc = xy + 2;\nxy = 3;", editor.Text);
			Assert.Equal(new[] { Message(-2117076384) }, Click(dialog, "replaceAllButton"));
			// A read-only document (the output page) is not offered replace.
			dialog.Hide();
			editor.Document.ReadOnly = true;
			editor.ShowReplaceDialog();
			Assert.False(dialog.Visible);
		}
	}

	[Fact]
	public void BreakpointTogglesOnACodeLineIsRefusedOnABlankLineAndAllClear()
	{
		SyntaxCodeEditor editor = new SyntaxCodeEditor();
		editor.Text = "int a = 1;\n  \n    a++;\nConsole.WriteLine(a);";
		editor.ToggleBreakpoint(3);
		editor.ToggleBreakpoint(2);
		editor.ToggleBreakpoint(1);
		editor.ToggleBreakpoint(9);
		Assert.Equal(new[] { 3, 1 }, editor.GetBreakpointLines());
		editor.ToggleBreakpoint(3);
		editor.ToggleBreakpoint(4);
		Assert.Equal(new[] { 1, 4 }, editor.GetBreakpointLines());
		editor.ClearBreakpoints();
		Assert.Empty(editor.GetBreakpointLines());
	}

	[Fact]
	public void ScriptFileLoadsThroughXgBetweenTheStartedAndCompletedEvents()
	{
		SyntaxCodeEditor editor = new SyntaxCodeEditor();
		editor.Text = "old";
		List<string> seen = new List<string>();
		editor.AddFileOperationStarted(delegate { seen.Add("started " + editor.Text); });
		editor.AddFileOperationCompleted(delegate { seen.Add("completed " + editor.Text); });
		string path = Path.GetTempFileName();
		File.WriteAllText(path, "// gr\u00f6\u00dfe\r\nint a = 2;", new UTF8Encoding(false));
		// Another program holding the file open for writing does not stop the load.
		using (new FileStream(path, FileMode.Open, FileAccess.Write, FileShare.Read))
			Assert.Empty(Boxes(() => editor.OpenFile(path)));
		File.Delete(path);
		Assert.Equal(new[] { "started old", "completed // gr\u00f6\u00dfe\nint a = 2;" }, seen);
	}
}
