/*
 * Wraps a syntax editor with find, replace, open and save commands that report outcomes through
 * message boxes. Find criteria from a dialog or caller are copied into one options object that the
 * editor keeps, and the find, replace and replace-all actions then run against the selected view
 * using those options. The find and replace dialogs are static, so every editor instance shares
 * them, and each time one is shown it is rebound to the editor that shows it. Loading and saving
 * are each wrapped in started and completed events, and a dialog-showing event lets subscribers
 * adjust a file dialog before it opens.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using ActiproSoftware.Drawing;

public class FindReplaceEditor : ActiproSoftware.SyntaxEditor.SyntaxEditor, IEditorHost
{
	private string filePath = string.Empty;

	/// <summary>
	/// Static and shared by all instances. Disposing any editor disposes and clears it, and the
	/// next ShowFindDialog creates a new one.
	/// </summary>
	private static FindDialog findDialog;

	private static ReplaceDialog replaceDialog;

	private OpenFileDialog openFileDialog;

	private SaveFileDialog saveFileDialog;

	/// <summary>
	/// Persists between calls, so F3 and later actions reuse the last criteria applied. A find-only
	/// apply leaves the previous ReplaceText in place.
	/// </summary>
	private ActiproSoftware.SyntaxEditor.FindReplaceOptions findReplaceOptions = new ActiproSoftware.SyntaxEditor.FindReplaceOptions();

	private EventHandler<EventArgs> fileOperationStarted;

	private EventHandler<EventArgs> fileOperationCompleted;

	private EventHandler<FileDialogEventArgs> fileDialogShowing;

	public void AddFileOperationStarted(EventHandler<EventArgs> handler)
	{
		// Delegate.Combine and Delegate.Remove build new invocation lists. Removing a handler that
		// was never added leaves the list unchanged.
		this.fileOperationStarted = (EventHandler<EventArgs>)Delegate.Combine(this.fileOperationStarted, handler);
	}

	public void RemoveFileOperationStarted(EventHandler<EventArgs> handler)
	{
		this.fileOperationStarted = (EventHandler<EventArgs>)Delegate.Remove(this.fileOperationStarted, handler);
	}

	public void AddFileOperationCompleted(EventHandler<EventArgs> handler)
	{
		this.fileOperationCompleted = (EventHandler<EventArgs>)Delegate.Combine(this.fileOperationCompleted, handler);
	}

	public void RemoveFileOperationCompleted(EventHandler<EventArgs> handler)
	{
		this.fileOperationCompleted = (EventHandler<EventArgs>)Delegate.Remove(this.fileOperationCompleted, handler);
	}

	public void AddFileDialogShowing(EventHandler<FileDialogEventArgs> handler)
	{
		this.fileDialogShowing = (EventHandler<FileDialogEventArgs>)Delegate.Combine(this.fileDialogShowing, handler);
	}

	public void RemoveFileDialogShowing(EventHandler<FileDialogEventArgs> handler)
	{
		this.fileDialogShowing = (EventHandler<FileDialogEventArgs>)Delegate.Remove(this.fileDialogShowing, handler);
	}

	public FindReplaceEditor()
	{
		this.ConfigureRenderer();
	}

	static FindReplaceEditor()
	{
	}

	protected override void OnEnabledChanged(EventArgs e)
	{
		// Only on re-enable: the net width is unchanged, but each assignment raises a resize,
		// which forces the control to lay out and repaint.
		if (base.Enabled)
		{
			base.Width++;
			base.Width--;
		}
		base.OnEnabledChanged(e);
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if (FindReplaceEditor.findDialog != null)
			{
				FindReplaceEditor.findDialog.Dispose();
				FindReplaceEditor.findDialog = null;
			}
			if (FindReplaceEditor.replaceDialog != null)
			{
				FindReplaceEditor.replaceDialog.Dispose();
				FindReplaceEditor.replaceDialog = null;
			}
			if (this.openFileDialog != null)
			{
				this.openFileDialog.Dispose();
			}
			if (this.saveFileDialog != null)
			{
				this.saveFileDialog.Dispose();
			}
		}
		base.Dispose(disposing);
	}

	public void CaptureWordWrap(ConfigItem item)
	{
		// The cast throws InvalidCastException for any ConfigItem that is not an XmlContentFormat.
		XmlContentFormat obj = (XmlContentFormat)item;
		// Any wrap type other than None is stored as true. ApplyWordWrap turns true back into Word
		// wrapping, so a Character wrap setting comes back as Word after a round trip.
		obj.WordWrap = base.WordWrap != ActiproSoftware.SyntaxEditor.WordWrapType.None;
	}

	public void ApplyWordWrap(ConfigItem item)
	{
		XmlContentFormat obj = (XmlContentFormat)item;
		if (obj.WordWrap)
		{
			base.WordWrap = ActiproSoftware.SyntaxEditor.WordWrapType.Word;
		}
		else
		{
			base.WordWrap = ActiproSoftware.SyntaxEditor.WordWrapType.None;
		}
		// Puts the caret back at the start of the document after the wrap mode changes.
		base.Caret.Offset = 0;
	}

	public string FilePath
	{
		get
		{
			return this.filePath;
		}
		set
		{
			this.filePath = value;
		}
	}

	// The short names the main form calls: the file name, drop a file, replace, load and save.
	public string GetFilePath() { return this.FilePath; }

	public void ApplyEditorFont()
	{
		base.MinimumDisplayLineHeight = 0;
		// When no font family is returned, the current font stays. Otherwise only the family
		// changes and the existing size is kept.
		System.Drawing.FontFamily fontFamily = HelpService.GetFontFamily(StringTable.Lookup(-2117076439));
		if (fontFamily != null)
		{
			this.Font = new System.Drawing.Font(fontFamily, this.Font.Size);
		}
	}

	protected void ConfigureRenderer()
	{
		ActiproSoftware.SyntaxEditor.VisualStudio2005SyntaxEditorRenderer visualStudio2005SyntaxEditorRenderer = new ActiproSoftware.SyntaxEditor.VisualStudio2005SyntaxEditorRenderer();
		visualStudio2005SyntaxEditorRenderer.Border = new SimpleBorder(SimpleBorderStyle.Solid, System.Drawing.Color.Black);
		base.Renderer = visualStudio2005SyntaxEditorRenderer;
	}

	private void ApplyFindCriteria(FindCriteria criteria)
	{
		this.findReplaceOptions.FindText = criteria.FindText;
		this.findReplaceOptions.MatchCase = criteria.MatchCase;
		this.findReplaceOptions.MatchWholeWord = criteria.MatchWholeWord;
		this.findReplaceOptions.SearchInSelection = criteria.SearchInSelection;
		this.findReplaceOptions.SearchUp = criteria.SearchBackward;
		// Regular expressions take precedence over wildcards. With both flags true, the search
		// type is RegularExpression, and with neither it is Normal.
		this.findReplaceOptions.SearchType = criteria.UseRegularExpressions ? ActiproSoftware.SyntaxEditor.FindReplaceSearchType.RegularExpression : criteria.UseWildcards ? ActiproSoftware.SyntaxEditor.FindReplaceSearchType.Wildcard : ActiproSoftware.SyntaxEditor.FindReplaceSearchType.Normal;
	}

	private void ApplyReplaceCriteria(ReplaceCriteria criteria)
	{
		this.findReplaceOptions.ReplaceText = criteria.ReplaceText;
		// ReplaceCriteria is passed as FindCriteria, so its find fields are copied the same way
		// after ReplaceText.
		this.ApplyFindCriteria(criteria);
	}

	private void FindNext()
	{
		// With no find text, for example when F3 is pressed before any criteria were applied,
		// nothing happens and no message appears.
		if (string.IsNullOrEmpty(this.findReplaceOptions.FindText))
		{
			return;
		}
		ActiproSoftware.SyntaxEditor.FindReplaceResultSet findReplaceResultSet;
		try
		{
			findReplaceResultSet = base.SelectedView.FindReplace.Find(this.findReplaceOptions);
		}
		catch (Exception ex)
		{
			MessageService.ShowError(Localizer.GetInstance().ResolveUIString(StringTable.Lookup(-2117076418)), ex.Message);
			return;
		}
		// The start-offset check comes before the empty-result check, so a search that passed its
		// start offset shows only that message.
		if (findReplaceResultSet.PastSearchStartOffset)
		{
			MessageService.ShowInfo(Localizer.GetInstance().ResolveUIString(StringTable.Lookup(-2117076480)));
		}
		else if (findReplaceResultSet.Count == 0)
		{
			MessageService.ShowInfo(Localizer.GetInstance().ResolveUIString(StringTable.Lookup(-2117076384)));
		}
	}

	private void ReplaceNext()
	{
		if (string.IsNullOrEmpty(this.findReplaceOptions.FindText))
		{
			return;
		}
		ActiproSoftware.SyntaxEditor.FindReplaceResultSet findReplaceResultSet;
		try
		{
			findReplaceResultSet = base.SelectedView.FindReplace.Replace(this.findReplaceOptions);
		}
		catch (Exception ex)
		{
			MessageService.ShowError(Localizer.GetInstance().ResolveUIString(StringTable.Lookup(-2117076418)), ex.Message);
			return;
		}
		// A message appears only when no match is left. It distinguishes a run that reached the
		// document end after replacing from one that found nothing at all.
		if (findReplaceResultSet.Count == 0)
		{
			if (findReplaceResultSet.PastDocumentEnd && findReplaceResultSet.ReplaceOccurred)
			{
				MessageService.ShowInfo(Localizer.GetInstance().ResolveUIString(StringTable.Lookup(-2117076480)));
			}
			else
			{
				MessageService.ShowInfo(Localizer.GetInstance().ResolveUIString(StringTable.Lookup(-2117076384)));
			}
		}
	}

	private void ReplaceAllMatches()
	{
		if (string.IsNullOrEmpty(this.findReplaceOptions.FindText))
		{
			return;
		}
		ActiproSoftware.SyntaxEditor.FindReplaceResultSet findReplaceResultSet;
		try
		{
			findReplaceResultSet = base.SelectedView.FindReplace.ReplaceAll(this.findReplaceOptions);
		}
		catch (Exception ex)
		{
			MessageService.ShowError(Localizer.GetInstance().ResolveUIString(StringTable.Lookup(-2117076418)), ex.Message);
			return;
		}
		if (findReplaceResultSet.Count == 0)
		{
			MessageService.ShowInfo(Localizer.GetInstance().ResolveUIString(StringTable.Lookup(-2117076384)));
		}
		else
		{
			// The replacement count is the format argument, so three replacements pass 3 into the
			// looked-up message.
			MessageService.ShowInfo(string.Format(Localizer.GetInstance().ResolveUIString(StringTable.Lookup(-2117076366)), findReplaceResultSet.Count));
		}
	}

	private void ExecuteFindAction(FindAction action)
	{
		switch (action)
		{
		case FindAction.Find:
			this.FindNext();
			break;
		case FindAction.Replace:
			this.ReplaceNext();
			break;
		case FindAction.ReplaceAll:
			this.ReplaceAllMatches();
			break;
		}
	}

	public void HandleFindCommand(FindAction action, FindCriteria criteria)
	{
		// The runtime type of the criteria decides whether ReplaceText is also updated before the
		// action runs.
		if (criteria is ReplaceCriteria)
		{
			this.ApplyReplaceCriteria((ReplaceCriteria)criteria);
		}
		else
		{
			this.ApplyFindCriteria(criteria);
		}
		this.ExecuteFindAction(action);
	}

	public void ShowFindDialog()
	{
		if (FindReplaceEditor.findDialog == null)
		{
			FindReplaceEditor.findDialog = new FindDialog();
		}
		// Rebinds the shared dialog to this editor and its file path each time, so it acts on
		// whichever editor opened it last.
		FindReplaceEditor.findDialog.Init(this);
		FindReplaceEditor.findDialog.Init(this.FilePath);
		if (FindReplaceEditor.findDialog.Visible)
		{
			FindReplaceEditor.findDialog.Activate();
		}
		else
		{
			Form form = base.FindForm();
			HelpService.CenterForm(FindReplaceEditor.findDialog, form);
			FindReplaceEditor.findDialog.Show(form);
		}
	}

	private void OnSearchRequested(object sender, SearchEventArgs e)
	{
		this.ApplyReplaceCriteria(FindReplaceEditor.replaceDialog);
		this.ExecuteFindAction(e.GetAction());
	}

	public void ShowReplaceDialog()
	{
		// Replace is never offered for a read-only document, and this method returns without
		// showing anything.
		if (base.Document.ReadOnly)
		{
			return;
		}
		if (FindReplaceEditor.replaceDialog == null)
		{
			FindReplaceEditor.replaceDialog = new ReplaceDialog();
		}
		FindReplaceEditor.replaceDialog.Init(this);
		FindReplaceEditor.replaceDialog.Init(this.FilePath);
		if (FindReplaceEditor.replaceDialog.Visible)
		{
			FindReplaceEditor.replaceDialog.Activate();
		}
		else
		{
			Form form = base.FindForm();
			HelpService.CenterForm(FindReplaceEditor.replaceDialog, form);
			FindReplaceEditor.replaceDialog.Show(this);
		}
	}

	protected void RaiseFileOperationStarted()
	{
		if (this.fileOperationStarted != null)
		{
			this.fileOperationStarted(this, EventArgs.Empty);
		}
	}

	protected void RaiseFileOperationCompleted()
	{
		if (this.fileOperationCompleted != null)
		{
			this.fileOperationCompleted(this, EventArgs.Empty);
		}
	}

	protected void RaiseFileDialogShowing(FileDialog dialog)
	{
		if (this.fileDialogShowing != null)
		{
			this.fileDialogShowing(this, new FileDialogEventArgs(dialog));
		}
	}

	protected string BuildFileFilter()
	{
		// The format string and both filter parts come from the string table, and the two parts
		// are localized first.
		return string.Format(StringTable.Lookup(-2117076398), Localizer.GetInstance().ResolveUIString(StringTable.Lookup(-2117076344)), Localizer.GetInstance().ResolveUIString(StringTable.Lookup(-2117076334)));
	}

	protected void PrepareOpenDialog()
	{
		if (this.openFileDialog == null)
		{
			this.openFileDialog = new OpenFileDialog();
		}
		// Reset clears settings left over from the previous use of the reused dialog before fresh
		// values are set.
		this.openFileDialog.Reset();
		this.openFileDialog.Filter = this.BuildFileFilter();
		this.openFileDialog.DefaultExt = StringTable.Lookup(-2117076239);
		this.openFileDialog.FileName = string.Empty;
		this.openFileDialog.InitialDirectory = string.Empty;
		this.openFileDialog.SupportMultiDottedExtensions = true;
	}

	protected void PrepareSaveDialog()
	{
		if (this.saveFileDialog == null)
		{
			this.saveFileDialog = new SaveFileDialog();
		}
		this.saveFileDialog.Reset();
		this.saveFileDialog.Filter = this.BuildFileFilter();
		this.saveFileDialog.DefaultExt = StringTable.Lookup(-2117076239);
		this.saveFileDialog.FileName = string.Empty;
		this.saveFileDialog.InitialDirectory = string.Empty;
		this.saveFileDialog.SupportMultiDottedExtensions = true;
	}

	public void OpenFile(string path)
	{
		// When the check fails, the method returns before any event is raised, so subscribers see
		// neither started nor completed.
		if (!HelpService.CheckFileSize(path, 31457280L))
		{
			return;
		}
		// Started is raised only after the check passes, and completed is raised in finally, so
		// each started is paired with a completed even when loading throws.
		this.RaiseFileOperationStarted();
		try
		{
			// Opened for reading only, so a read-only file or one that another program holds open
			// still loads.
			using (FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			{
				// The loader receives the host form, this editor and the open stream. The stream
				// is closed as soon as Unpack returns or throws.
				new ScriptFileLoader(base.FindForm(), this, fileStream).Unpack();
			}
		}
		catch (Exception ex)
		{
			MessageService.ShowError(Localizer.GetInstance().ResolveUIString(StringTable.Lookup(-2117076277)), ex.Message);
		}
		finally
		{
			this.RaiseFileOperationCompleted();
		}
	}

	public void ShowOpenDialog()
	{
		this.PrepareOpenDialog();
		// Raised after PrepareOpenDialog resets the dialog, so handlers can change its settings
		// before it is shown.
		this.RaiseFileDialogShowing(this.openFileDialog);
		// Any result other than Cancel proceeds to load the chosen file name.
		if (this.openFileDialog.ShowDialog() != DialogResult.Cancel)
		{
			this.OpenFile(this.openFileDialog.FileName);
		}
	}

	public void ShowSaveDialog()
	{
		this.PrepareSaveDialog();
		this.RaiseFileDialogShowing(this.saveFileDialog);
		if (this.saveFileDialog.ShowDialog() != DialogResult.Cancel)
		{
			this.RaiseFileOperationStarted();
			try
			{
				// Lines are written with the Newline terminator.
				base.Document.SaveFile(this.saveFileDialog.FileName, ActiproSoftware.SyntaxEditor.LineTerminator.Newline);
			}
			catch (Exception ex)
			{
				MessageService.ShowError(Localizer.GetInstance().ResolveUIString(StringTable.Lookup(-2117076269)), ex.Message);
			}
			finally
			{
				this.RaiseFileOperationCompleted();
			}
			// Focus returns to the editor after the save attempt, whether it succeeded or failed.
			base.Select();
		}
	}

	protected override void OnKeyDown(KeyEventArgs e)
	{
		// KeyData must match exactly, so for example Ctrl+Shift+F does not open the find dialog.
		switch (e.KeyData)
		{
		case Keys.Control | Keys.F:
			this.ShowFindDialog();
			break;
		case Keys.Control | Keys.H:
			this.ShowReplaceDialog();
			break;
		case Keys.F3:
			this.FindNext();
			break;
		}
		// Handled shortcuts still reach the base editor, since the key event is never marked
		// handled.
		base.OnKeyDown(e);
	}
}
