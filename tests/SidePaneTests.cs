using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Lantevex.RenmeVex.UserCodeInterface;
using Xunit;
using static Ui;

/// <summary>
/// The side panes' jobs through their controls on a form of their own, bound to the data their targets make
/// (choosing a target from the window needs the project document, which the real StringTable cannot make).
/// </summary>
public class SidePaneTests
{
	/// <summary>
	/// Runs the action; each message box it shows is closed (its text is given back), and each other modal
	/// window (the control's file dialogs, the CSV options) goes to the next reply.
	/// </summary>
	static List<string> Modal(Control owner, Action action, params Action<Form>[] replies)
	{
		List<string> texts = new List<string>();
		Queue<Action<Form>> queue = new Queue<Action<Form>>(replies);
		HashSet<Form> seen = new HashSet<Form>();
		IEnumerable<Form> files = owner.GetType().GetFields(Any).Where(f => typeof(FileDialog).IsAssignableFrom(f.FieldType))
			.Select(f => f.GetValue(owner)).Where(d => d != null).Select(d => (Form)Get(d, "form"));
		using (Timer timer = new Timer { Interval = 50 })
		{
			timer.Tick += delegate
			{
				foreach (Form f in Application.OpenForms.Cast<Form>().Concat(files).Where(f => f.Visible && seen.Add(f)).ToArray())
				{
					if (f.GetType().Name == "MessageBoxForm")
					{
						texts.Add((string)Get(f, "msgbox_text"));
						f.Close();
					}
					else if (f.Modal || f.GetType().Name == "DialogForm")
						owner.BeginInvoke(queue.Dequeue(), f);
					else
						seen.Remove(f);
				}
			};
			timer.Start();
			action();
		}
		Assert.Empty(queue);
		return texts;
	}

	static Action<Form> Pick(string path)
	{
		return f =>
		{
			object dialog = Get(f, "owner");
			((ComboBox)Get(dialog, "fileNameComboBox")).Text = path;
			((Button)Get(dialog, "openSaveButton")).PerformClick();
		};
	}

	static Action<Form> Options(char separator, Encoding encoding, LineTerminator terminator = LineTerminator.Platform)
	{
		return f =>
		{
			ExportOptionsDialog options = (ExportOptionsDialog)f;
			options.SetDelimiter(separator);
			options.SetEncoding(encoding);
			if (options is ExportOptionsForm)
				((ExportOptionsForm)options).SetLineTerminator(terminator);
			f.DialogResult = DialogResult.OK;
		};
	}

	static T OnForm<T>(T control) where T : Control
	{
		Form form = new Form { ClientSize = new Size(500, 300) };
		control.Dock = DockStyle.Fill;
		form.Controls.Add(control);
		form.Show();
		Application.DoEvents();
		return control;
	}

	static string Temp(string text = null, Encoding encoding = null)
	{
		string path = Path.Combine(Path.GetTempPath(), "pane" + Guid.NewGuid().ToString("N") + ".txt");
		if (text != null)
			File.WriteAllText(path, text, encoding ?? new UTF8Encoding(false));
		return path;
	}

	static DragEventArgs Drop(string path)
	{
		return new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { path }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
	}

	static string Sparse(long size)
	{
		string path = Temp();
		using (FileStream stream = new FileStream(path, FileMode.Create))
			stream.SetLength(size);
		return path;
	}

	// ---- plain text ----

	static EditorControl PlainPane(out IPlainText text)
	{
		EditorControl editor = OnForm(new EditorControl());
		SerializableItem item = ApplicationState.GetInstance().CreateItem();
		ApplicationState.GetInstance().CreateView(item, editor);
		text = (IPlainText)item;
		return editor;
	}

	[Fact]
	public void PlainTextPaneShowsItsTargetsTextAndNewClearsIt()
	{
		IPlainText text;
		EditorControl editor = PlainPane(out text);
		text.Text = "one\ntwo";
		Assert.Equal("one\ntwo", editor.GetEditor().Text.Replace("\r\n", "\n"));
		editor.ClearText();
		Assert.Equal(string.Empty, text.Text);
		editor.FindForm().Dispose();
	}

	[Fact]
	public void PlainTextOpenedFromItsDialogOrDroppedAndSavedToAFileReadsBackTheSame()
	{
		IPlainText text;
		EditorControl editor = PlainPane(out text);
		int busy = 0;
		editor.AddBusyStarted(delegate { busy++; });
		editor.AddBusyEnded(delegate { busy--; });
		string first = Temp("gr\u00fcn\nzwei\n"), second = Temp("\u00ff latin-1", Encoding.GetEncoding(28591)), saved = Temp();
		Assert.Empty(Modal(editor, editor.OpenFile, Pick(first)));
		Assert.Equal("gr\u00fcn\nzwei\n", text.Text.Replace("\r\n", "\n"));
		Assert.Empty(Modal(editor, editor.SaveFile, Pick(saved)));
		Assert.Equal(File.ReadAllText(first), File.ReadAllText(saved).Replace("\r\n", "\n"));
		// A dropped file is opened too, also while another program writes to it; bytes that are not
		// UTF-8 are read in the single-byte code page.
		using (new FileStream(second, FileMode.Open, FileAccess.Write, FileShare.Read))
			Assert.Empty(Modal(editor, () => Call(editor, "syntaxEditor1_DragDrop", null, Drop(second))));
		Assert.Equal("\u00ff latin-1", text.Text);
		Assert.Equal(0, busy);
		editor.FindForm().Dispose();
		foreach (string path in new[] { first, second, saved })
			File.Delete(path);
	}

	[Fact]
	public void PlainTextFileOverThirtyMegabytesGetsItsMessageAndIsNotOpened()
	{
		IPlainText text;
		EditorControl editor = PlainPane(out text);
		text.Text = "kept";
		string big = Sparse(30L * 1024 * 1024 + 1);
		string message = Modal(editor, () => Call(editor, "syntaxEditor1_DragDrop", null, Drop(big))).Single();
		Assert.Contains(Path.GetFileName(big), message);
		Assert.Contains("30", message);
		Assert.Equal("kept", text.Text);
		editor.FindForm().Dispose();
		File.Delete(big);
	}

	[Fact]
	public void PlainTextFindReplaceAndClipboardWorkOnTheFoundSelectionAndTheCaretIsReportedOneBased()
	{
		IPlainText text;
		EditorControl editor = PlainPane(out text);
		text.Text = "alpha beta\ngamma beta";
		Point caret = Point.Empty;
		editor.AddCaretMoved(delegate { caret = editor.GetCursorLocation(); });
		editor.ShowReplaceDialog();
		ReplaceDialog dialog = (ReplaceDialog)typeof(EditorControl).GetField("replaceDialog", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
		((TextBox)Get(dialog, "findTextBox")).Text = "gamma";
		((Button)Get(dialog, "findNextButton")).PerformClick();
		Assert.Equal(new Point(1, 2), caret);
		editor.CutSelection();
		Assert.Equal("alpha beta\n beta", text.Text.Replace("\r\n", "\n"));
		editor.PasteSelection();
		editor.PasteSelection();
		Assert.Equal("alpha beta\ngammagamma beta", text.Text.Replace("\r\n", "\n"));
		((TextBox)Get(dialog, "findTextBox")).Text = "beta";
		((TextBox)Get(dialog, "replaceTextBox")).Text = "B";
		List<string> boxes = Modal(editor, () => ((Button)Get(dialog, "replaceAllButton")).PerformClick());
		Assert.Equal("alpha B\ngammagamma B", text.Text.Replace("\r\n", "\n"));
		Assert.Contains("2", boxes.Single());
		// A search that finds nothing says so.
		((TextBox)Get(dialog, "findTextBox")).Text = "zzz";
		Assert.Single(Modal(editor, () => ((Button)Get(dialog, "findNextButton")).PerformClick()));
		dialog.Hide();
	}

	[Fact]
	public void WordWrapTellsTheRibbonOnceAndIsKeptInTheTargetsDocumentItem()
	{
		IPlainText text;
		EditorControl editor = PlainPane(out text);
		int changes = 0;
		editor.AddWordWrapChanged(delegate { changes++; });
		editor.SetWordWrap(true);
		editor.SetWordWrap(true);
		Assert.Equal(1, changes);
		XmlContentFormat item = new XmlContentFormat("left");
		((IGridHost)editor).SaveLayout(item);
		Assert.True(item.WordWrap);
		item.WordWrap = false;
		((IGridHost)editor).RestoreLayout(item);
		Assert.False(editor.GetWordWrap());
		Assert.Equal(2, changes);
		editor.FindForm().Dispose();
	}

	// ---- CSV grid ----

	static GridEditor GridPane(string csv, out CsvDocument table)
	{
		GridEditor grid = OnForm(new GridEditor());
		table = (CsvDocument)ProcessTarget.GetInstance().CreateItem();
		table.SetContent(csv, ',');
		ProcessTarget.GetInstance().CreateView(table, grid);
		return grid;
	}

	static DataGridView Cells(GridEditor grid, params int[] rowColumn)
	{
		DataGridView view = (DataGridView)Get(grid, "grid");
		view.ClearSelection();
		view.CurrentCell = view[rowColumn[1], rowColumn[0]];
		for (int i = 0; i < rowColumn.Length; i += 2)
			view[rowColumn[i + 1], rowColumn[i]].Selected = true;
		return view;
	}

	static string Text(CsvDocument table)
	{
		return table.GetContent(',', LineTerminator.Lf);
	}

	[Fact]
	public void GridShowsItsTargetsTableAndANewTableTakesItsFirstRowFromInsert()
	{
		CsvDocument table;
		GridEditor grid = GridPane("a,b\nc,d\n", out table);
		Assert.Equal(2, ((DataGridView)Get(grid, "grid")).RowCount);
		grid.ClearTable();
		Assert.Equal(0, table.Rows.Count);
		Assert.Equal(1, table.Columns.Count);
		// Mono's grid has no new-row line: an empty table gets a row from the insert command.
		grid.InsertRows(InsertDirection.After);
		Assert.Equal(1, table.Rows.Count);
		grid.FindForm().Dispose();
	}

	[Fact]
	public void CsvOpenedWithDelimiterAndEncodingAndSavedWithSeparatorLineEndAndEncodingOpensBackTheSame()
	{
		CsvDocument table;
		GridEditor grid = GridPane("", out table);
		string source = Temp("name;note\napple;\"red; sweet\"\npear;gr\u00fcn\n"), saved = Temp();
		int loaded = 0, ended = 0;
		grid.AddBusyStarted(delegate { loaded++; });
		grid.AddBusyEnded(delegate { ended++; });
		Assert.Empty(Modal(grid, grid.ShowOpenDialog, Pick(source), Options(';', Encoding.UTF8)));
		Assert.Equal("name,note\napple,red; sweet\npear,gr\u00fcn\n", Text(table));
		Assert.Empty(Modal(grid, grid.ShowSaveDialog, Pick(saved), Options('\t', Encoding.Unicode, LineTerminator.Lf)));
		Assert.Equal("name\tnote\napple\tred; sweet\npear\tgr\u00fcn\n", File.ReadAllText(saved, Encoding.Unicode));
		string before = Text(table);
		grid.ClearTable();
		// The open dialog offers the options last chosen for opening (';', UTF-8): only the delimiter changes.
		ExportOptionsDialog shown = null;
		Modal(grid, grid.ShowOpenDialog, Pick(saved), f => { shown = (ExportOptionsDialog)f; Assert.Equal(';', shown.GetDelimiter()); Options('\t', Encoding.Unicode)(f); });
		Assert.Equal(before, Text(table));
		Assert.Equal(new[] { 3, 3 }, new[] { loaded, ended });
		grid.FindForm().Dispose();
		File.Delete(source);
		File.Delete(saved);
	}

	[Fact]
	public void CsvFileOverFiftyMegabytesGetsItsMessageAndIsNotOpened()
	{
		CsvDocument table;
		GridEditor grid = GridPane("kept\n", out table);
		string big = Sparse(50L * 1024 * 1024 + 1);
		string message = Modal(grid, () => Call(grid, "DragDropHandler", null, Drop(big))).Single();
		Assert.Contains(Path.GetFileName(big), message);
		Assert.Contains("50", message);
		Assert.Equal("kept\n", Text(table));
		grid.FindForm().Dispose();
		File.Delete(big);
	}

	[Fact]
	public void CutCopyAndPasteOfSpreadsheetTextGrowTheTableFromTheCurrentCell()
	{
		CsvDocument table;
		GridEditor grid = GridPane("a,b,c\nd,e,f\n", out table);
		Cells(grid, 0, 0, 0, 1);
		grid.CopySelection();
		Assert.Equal("a\tb", Clipboard.GetText().TrimEnd('\r', '\n'));
		grid.CutSelection();
		Assert.Equal(",,c\nd,e,f\n", Text(table));
		Clipboard.SetText("x1\ty1\tz1\r\nx2\ty2\tz2");
		Cells(grid, 1, 1);
		grid.PasteFromClipboard();
		Assert.Equal(",,c,\nd,x1,y1,z1\n,x2,y2,z2\n", Text(table));
		grid.FindForm().Dispose();
	}

	[Fact]
	public void RowsAndColumnsAreInsertedAroundTheSelectionAndDeleted()
	{
		CsvDocument table;
		GridEditor grid = GridPane("a,b\nc,d\n", out table);
		Cells(grid, 1, 1);
		grid.InsertRows(InsertDirection.Before);
		Cells(grid, 0, 0);
		grid.InsertRows(InsertDirection.After);
		Assert.Equal("a,b\n,\n,\nc,d\n", Text(table));
		Cells(grid, 0, 1);
		grid.InsertColumns(InsertDirection.Before);
		Cells(grid, 0, 0);
		grid.InsertColumns(InsertDirection.After);
		Assert.Equal("a,,,b\n,,,\n,,,\nc,,,d\n", Text(table));
		Cells(grid, 1, 0, 2, 0);
		grid.DeleteRows(false);
		Cells(grid, 0, 1, 0, 2);
		grid.DeleteColumns(false);
		Assert.Equal("a,b\nc,d\n", Text(table));
		grid.FindForm().Dispose();
	}

	[Fact]
	public void TheLastColumnOfAOneRowTableCannotBeDeletedWhileWithMoreRowsItTakesThemAlong()
	{
		CsvDocument table;
		GridEditor grid = GridPane("only\n", out table);
		Cells(grid, 0, 0);
		Assert.False(grid.CanDeleteColumns(false));
		grid.DeleteColumns(false);
		Assert.Equal("only\n", Text(table));
		table.SetContent("one\ntwo\n", ',');
		Cells(grid, 1, 0);
		grid.DeleteColumns(false);
		Assert.Equal(0, table.Rows.Count);
		Assert.Equal(1, table.Columns.Count);
		grid.FindForm().Dispose();
	}

	[Fact]
	public void FirstRowAsHeaderIsTintedAndTellsTheRibbonSelectAllAndCellPositionFollowTheGrid()
	{
		CsvDocument table;
		GridEditor grid = GridPane("h1,h2\na,b\n", out table);
		int changes = 0, selections = 0;
		grid.AddContentChanged(delegate { changes++; });
		grid.AddSelectionChanged(delegate { selections++; });
		table.FirstRowIsHeader = true;
		Assert.Equal(1, changes);
		Assert.Equal(Color.FromArgb(234, 234, 234), Call(grid, "GetRowDefaultBackground", 0));
		Assert.NotEqual(Color.FromArgb(234, 234, 234), Call(grid, "GetRowDefaultBackground", 1));
		Assert.Equal("h1", table.HeaderRow.Cells[0]);
		grid.SelectAllCells();
		Assert.Equal(4, ((DataGridView)Get(grid, "grid")).SelectedCells.Count);
		Cells(grid, 1, 0);
		Assert.Equal(new Point(1, 2), grid.GetCurrentCellLocation());
		Assert.True(selections > 0);
		grid.FindForm().Dispose();
	}

	[Fact]
	public void WhileAScriptRunsTheGridRefusesEveryEdit()
	{
		CsvDocument table;
		GridEditor grid = GridPane("a,b\n", out table);
		grid.SetReadOnly(true);
		Clipboard.SetText("x");
		Cells(grid, 0, 0);
		grid.PasteFromClipboard();
		grid.CutSelection();
		grid.InsertRows(InsertDirection.Before);
		grid.InsertColumns(InsertDirection.After);
		grid.DeleteRows(false);
		Call(grid, "KeyNavigation", null, new KeyEventArgs(Keys.Delete));
		Assert.Equal("a,b\n", Text(table));
		grid.SetReadOnly(false);
		grid.CutSelection();
		Assert.Equal(",b\n", Text(table));
		grid.FindForm().Dispose();
	}

	// ---- settings panel ----

	[Fact]
	public void SettingsPanelEditsTheDefaultPlugInThroughItsControlAndGridAndCommitsWhatTheDocumentKeeps()
	{
		ObjectEditorPanel panel = OnForm(new ObjectEditorPanel());
		ReportTemplate item = (ReportTemplate)ModuleTarget.GetInstance().CreateItem();
		ModuleTarget.GetInstance().CreateView(item, panel);
		Assert.True(item.IsEmpty());
		Assert.Same(item.GetMappings(), panel.Model);
		Control settings = (Control)Get(panel, "toolBoxPanel");
		Assert.IsType<SettingsControl>(settings);
		// With nothing stored the port box shows the default port and the address box stays empty.
		Assert.Equal(new[] { "", "8888" }, new[] { ((Control)Get(settings, "clientIpAddressTextBox")).Text, ((Control)Get(settings, "portNumberTextBox")).Text });
		ColumnAccessor accessor = panel.Model.Accessors[DefaultPlugin.GetInstance()];
		Assert.Same(accessor, ((PropertyGrid)Get(panel, "gridProperty")).SelectedObject);
		((Control)Get(settings, "repositoryTextBox")).Text = " /tmp/repo.zip ";
		((Control)Get(settings, "portNumberTextBox")).Text = "9000";
		Assert.Equal("/tmp/repo.zip", accessor["BubbleVisualizer/Repository"]);
		Assert.Contains("BubbleVisualizer/PortNumber=9000", ((Control)Get(panel, "valueTextBox")).Text);
		// An edit in the details grid shows in the preview and in the settings control.
		accessor["BubbleVisualizer/Repository"] = "/tmp/other.zip";
		Call(panel, "GridProperty_PropertyValueChanged", null, null);
		Assert.Equal("/tmp/other.zip", ((Control)Get(settings, "repositoryTextBox")).Text);
		Assert.Contains("/tmp/other.zip", ((Control)Get(panel, "valueTextBox")).Text);
		Assert.False(item.IsEmpty());
		ReportContext document = new ReportContext("settings");
		item.SaveTo(document);
		Assert.False(document.GetValues(DefaultPlugin.GetInstance().GetPluginName()).ContainsKey("BubbleVisualizer/Repository"));
		panel.CommitChanges();
		item.SaveTo(document);
		ReportTemplate back = (ReportTemplate)ModuleTarget.GetInstance().CreateItem();
		back.LoadFrom(document);
		Assert.Equal("/tmp/other.zip", back.GetMappings().Accessors[DefaultPlugin.GetInstance()]["BubbleVisualizer/Repository"]);
		panel.FindForm().Dispose();
	}
}
