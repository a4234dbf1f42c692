using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using ActiproSoftware.Drawing;

public sealed class MruList
{
	protected string Key = string.Empty;

	protected List<string> Items = new List<string>();

	protected int MaxCount = 10;

	public MruList(string key)
	{
		if (string.IsNullOrEmpty(key))
		{
			throw new ArgumentNullException(StringTable.Lookup(-2117077097));
		}
		Key = key;
	}

	public string[] GetItems()
	{
		return Items.ToArray();
	}

	public void AddRecent(string item)
	{
		if (string.IsNullOrEmpty(item))
		{
			return;
		}
		// Removing first makes re-adding an existing item move it to the front instead of listing
		// it twice.
		Items.Remove(item);
		Items.Insert(0, item);
		// Trims from the end after the insert, so the list holds at most MaxCount entries and the
		// oldest ones drop off; with MaxCount 10, adding an eleventh item removes the one at index
		// 10.
		for (int index = Items.Count - 1; index >= MaxCount; index--)
		{
			Items.RemoveAt(index);
		}
	}

	public bool RemoveRecent(string item)
	{
		return Items.Remove(item);
	}

	private string GetRegistryPath()
	{
		return AppConstants.ShortcutPath + StringTable.Lookup(-2117077089) + Key;
	}

	public void Load()
	{
		// Load replaces the list rather than merging; if the key is missing the list stays empty.
		Items.Clear();
		Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(GetRegistryPath());
		if (registryKey != null)
		{
			for (int num = MaxCount - 1; num >= 0; num--)
			{
				string text = (string)registryKey.GetValue(Convert.ToString(num + 1));
				if (!string.IsNullOrEmpty(text))
				{
					AddRecent(text);
				}
			}
			registryKey.Close();
		}
	}

	public void Save()
	{
		Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(GetRegistryPath());
		if (registryKey != null)
		{
			for (int i = 0; i < Items.Count; i++)
			{
				// Slot names are one-based, so item 0 is stored under "1" and item 9 under "10".
				registryKey.SetValue(Convert.ToString(i + 1), Items[i]);
			}
			// Slots past the current count are deleted so entries left over from an earlier,
			// longer list do not come back on the next Load; the false argument keeps a missing
			// value from throwing.
			for (int j = Items.Count; j < MaxCount; j++)
			{
				registryKey.DeleteValue(Convert.ToString(j + 1), false);
			}
			registryKey.Close();
		}
	}
}

public sealed class XmlContentFormat : ConfigItem
{
	private bool wordWrap;

	private string text = string.Empty;

	private static string formatName = StringTable.Lookup(-2117076739);

	private static string contentNamespace = AppConstants.InstallHelpFolder + StringTable.Lookup(-2117076745);

	private static string schemaFile = contentNamespace + StringTable.Lookup(-2117076794);

	public string Text
	{
		get
		{
			return text;
		}
		set
		{
			text = value;
		}
	}

	public bool WordWrap
	{
		get
		{
			return wordWrap;
		}
		set
		{
			wordWrap = value;
		}
	}

	public XmlContentFormat(string name)
		: base(name)
	{
	}

	public override ConfigGroup GetFormatKind()
	{
		return ApplicationState.GetInstance();
	}

	public override void Load(Stream stream, ReadHandler openPart)
	{
		// The stream may already have been read, so it is rewound before parsing.
		stream.Seek(0L, SeekOrigin.Begin);
		System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
		// With the resolver cleared, loading does not fetch external DTDs or entities that the
		// stream refers to.
		xmlDocument.XmlResolver = null;
		xmlDocument.Load(stream);
		System.Xml.XmlNamespaceManager xmlNamespaceManager = new System.Xml.XmlNamespaceManager(xmlDocument.NameTable);
		xmlNamespaceManager.AddNamespace(StringTable.Lookup(-2117077037), contentNamespace);
		System.Xml.XmlNode xmlNode = xmlDocument.SelectSingleNode(StringTable.Lookup(-2117076950), xmlNamespaceManager);
		// Text and word wrap are reset before reading, so a document without these nodes loads as
		// empty text and wrap off rather than keeping earlier values.
		text = string.Empty;
		if (xmlNode != null)
		{
			System.Xml.XmlAttribute xmlAttribute = xmlNode.Attributes[StringTable.Lookup(-2117076977)];
			// A reference attribute takes precedence: the text comes from the named part through
			// the handler, and inline CDATA is read only when that attribute is absent.
			if (xmlAttribute != null)
			{
				Stream partStream = openPart.Invoke(xmlAttribute.Value);
				using (StreamReader streamReader = new StreamReader(partStream))
				{
					text = streamReader.ReadToEnd();
				}
			}
			else if (xmlNode.ChildNodes.Count > 0)
			{
				// The first child must be a CDATA section; any other node type makes this cast
				// throw.
				System.Xml.XmlCDataSection xmlCDataSection = (System.Xml.XmlCDataSection)xmlNode.ChildNodes[0];
				text = xmlCDataSection.Data;
			}
		}
		wordWrap = false;
		System.Xml.XmlNode xmlNode2 = xmlDocument.SelectSingleNode(StringTable.Lookup(-2117076992), xmlNamespaceManager);
		if (xmlNode2 != null)
		{
			// Convert.ToBoolean accepts only "True" or "False" in any case and throws on other
			// text, matching what Save writes with bool.ToString().
			wordWrap = Convert.ToBoolean(xmlNode2.InnerText);
		}
	}

	public override void Save(Stream stream, StreamSaver savePart)
	{
		System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
		System.Xml.XmlDeclaration xmlDeclaration = xmlDocument.CreateXmlDeclaration(StringTable.Lookup(-2117076895), StringTable.Lookup(-2117076869), null);
		xmlDocument.AppendChild(xmlDeclaration);
		System.Xml.XmlElement xmlElement = xmlDocument.CreateElement(StringTable.Lookup(-2117076913), contentNamespace);
		xmlDocument.AppendChild(xmlElement);
		System.Xml.XmlAttribute xmlAttribute = xmlDocument.CreateAttribute(StringTable.Lookup(-2117076897), StringTable.Lookup(-2117076909), AppConstants.XmlInstanceNamespace);
		xmlAttribute.Value = AppConstants.XmlSchemaNamespace;
		xmlElement.SetAttributeNode(xmlAttribute);
		xmlAttribute = xmlDocument.CreateAttribute(StringTable.Lookup(-2117076909), StringTable.Lookup(-2117076827), AppConstants.XmlSchemaNamespace);
		xmlAttribute.Value = contentNamespace + StringTable.Lookup(-2117077050) + schemaFile;
		xmlElement.SetAttributeNode(xmlAttribute);
		System.Xml.XmlElement xmlElement2 = xmlDocument.CreateElement(StringTable.Lookup(-2117076816), contentNamespace);
		xmlElement2.AppendChild(xmlDocument.CreateTextNode(formatName));
		xmlElement.AppendChild(xmlElement2);
		System.Xml.XmlElement xmlElement3 = xmlDocument.CreateElement(StringTable.Lookup(-2117076858), contentNamespace);
		// The attribute value and the part name passed to savePart below are built the same way,
		// so Load can find the part again through this attribute.
		xmlElement3.SetAttribute(StringTable.Lookup(-2117076977), GetName() + StringTable.Lookup(-2117076837));
		xmlElement.AppendChild(xmlElement3);
		// The text is written as a separate UTF-8 part rather than inline in the XML.
		byte[] bytes = System.Text.Encoding.UTF8.GetBytes(text);
		MemoryStream memoryStream = new MemoryStream(bytes);
		savePart.Invoke(GetName() + StringTable.Lookup(-2117076837), memoryStream);
		System.Xml.XmlElement xmlElement4 = xmlDocument.CreateElement(StringTable.Lookup(-2117076756), contentNamespace);
		xmlElement4.AppendChild(xmlDocument.CreateTextNode(wordWrap.ToString()));
		xmlElement.AppendChild(xmlElement4);
		xmlDocument.Save(stream);
	}

	/// <summary>
	/// Only the text is cleared; the word-wrap setting keeps its value.
	/// </summary>
	public override void Reset()
	{
		text = string.Empty;
	}
}

public class FindReplaceEditor : ActiproSoftware.SyntaxEditor.SyntaxEditor, IEditorHost
{
	private string filePath = string.Empty;

	/// <summary>
	/// The find and replace dialogs are static, so every editor instance shares one of each and
	/// rebinds it to itself each time it is shown.
	/// </summary>
	private static FindDialog findDialog;

	private static ReplaceDialog replaceDialog;

	private OpenFileDialog openFileDialog;

	private SaveFileDialog saveFileDialog;

	private ActiproSoftware.SyntaxEditor.FindReplaceOptions findReplaceOptions = new ActiproSoftware.SyntaxEditor.FindReplaceOptions();

	private EventHandler<EventArgs> fileOperationStarted;

	private EventHandler<EventArgs> fileOperationCompleted;

	private EventHandler<FileDialogEventArgs> fileDialogShowing;

	public void AddFileOperationStarted(EventHandler<EventArgs> handler)
	{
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
		if (base.Enabled)
		{
			// Nudging the width out and back forces a resize pass when the control becomes enabled
			// again; the net width is unchanged.
			base.Width++;
			base.Width--;
		}
		base.OnEnabledChanged(e);
	}

	protected override void Dispose(bool disposing)
	{
		// Disposing any editor disposes the shared static dialogs and clears them, so the next
		// editor to show them creates new ones.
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
		XmlContentFormat obj = (XmlContentFormat)item;
		// Any wrap type other than None is stored as true; ApplyWordWrap always restores true as
		// Word wrapping.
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
		// The caret goes back to the start after the wrap mode changes.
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
		System.Drawing.FontFamily fontFamily = HelpService.GetFontFamily(StringTable.Lookup(-2117076439));
		if (fontFamily != null)
		{
			// The current font size is kept and only the family changes; if no family is returned
			// the font is left as it is.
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
		this.findReplaceOptions.SearchType = criteria.UseRegularExpressions ? ActiproSoftware.SyntaxEditor.FindReplaceSearchType.RegularExpression : criteria.UseWildcards ? ActiproSoftware.SyntaxEditor.FindReplaceSearchType.Wildcard : ActiproSoftware.SyntaxEditor.FindReplaceSearchType.Normal;
	}

	private void ApplyReplaceCriteria(ReplaceCriteria criteria)
	{
		this.findReplaceOptions.ReplaceText = criteria.ReplaceText;
		this.ApplyFindCriteria(criteria);
	}

	private void FindNext()
	{
		// An empty or null search text does nothing and shows no message.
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
		// Wrapping past the search start is reported before a zero count is checked, so that
		// message wins when both apply.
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
		if (findReplaceResultSet.Count == 0)
		{
			// With no match left, the wrapped message appears only if the search passed the
			// document end and a replacement already happened; otherwise no match is reported.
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
		// Replace criteria also carry the replace text; plain find criteria leave the replace text
		// set earlier unchanged.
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
		// The shared replace dialog is used as the criteria source, so the settings come from the
		// dialog rather than from the event data.
		this.ApplyReplaceCriteria(FindReplaceEditor.replaceDialog);
		this.ExecuteFindAction(e.GetAction());
	}

	public void ShowReplaceDialog()
	{
		// Replace is not offered on a read-only document; find has no such check.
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
		return string.Format(StringTable.Lookup(-2117076398), Localizer.GetInstance().ResolveUIString(StringTable.Lookup(-2117076344)), Localizer.GetInstance().ResolveUIString(StringTable.Lookup(-2117076334)));
	}

	protected void PrepareOpenDialog()
	{
		if (this.openFileDialog == null)
		{
			this.openFileDialog = new OpenFileDialog();
		}
		// Reset clears settings left over from the previous use before they are applied again,
		// since the dialog instance is reused.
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
		// The path goes through this check with a limit of 31457280 bytes (30 MB) first; if it
		// fails, no started or completed events are raised.
		if (!HelpService.CheckFileSize(path, 31457280L))
		{
			return;
		}
		// Started is raised only after the check passes, and the finally block raises completed
		// even when loading throws, so the two always come in pairs.
		this.RaiseFileOperationStarted();
		try
		{
			// Opened for reading only, so a read-only file or one that another program holds open
			// still loads.
			using (FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			{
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
		// Handlers can change the dialog before it is shown, because it is raised after the
		// defaults are set.
		this.RaiseFileDialogShowing(this.openFileDialog);
		// Any result other than Cancel counts as accepted.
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
				// Saving always uses newline line terminators whatever the loaded file used.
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
			// Focus returns to the editor only after an accepted save, including one that failed.
			base.Select();
		}
	}

	protected override void OnKeyDown(KeyEventArgs e)
	{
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
		// The shortcuts are handled before the base class, and the base still gets every key,
		// including these.
		base.OnKeyDown(e);
	}
}

/// <summary>
/// MarshalByRefObject, with InitializeLifetimeService returning null, keeps a remoted instance
/// alive with no lease expiry.
/// </summary>
public class Notifier : MarshalByRefObject
{
	private EventHandler<ActionEventArgs> actionRequested;

	public void AddActionRequested(EventHandler<ActionEventArgs> handler)
	{
		this.actionRequested = (EventHandler<ActionEventArgs>)Delegate.Combine(this.actionRequested, handler);
	}

	public void RemoveActionRequested(EventHandler<ActionEventArgs> handler)
	{
		this.actionRequested = (EventHandler<ActionEventArgs>)Delegate.Remove(this.actionRequested, handler);
	}

	protected void RaiseActionRequested(ActionEventArgs args)
	{
		if (this.actionRequested != null)
		{
			this.actionRequested(this, args);
		}
	}

	/// <summary>
	/// Handlers are offered the action first; if the event args report it handled, it does not run
	/// here, otherwise it runs on the calling thread.
	/// </summary>
	protected void RunAction(Action action, bool wait)
	{
		ActionEventArgs args = new ActionEventArgs(action, wait);
		this.RaiseActionRequested(args);
		if (!args.IsHandled())
		{
			action();
		}
	}

	protected void RunAction(Action action)
	{
		// The one-argument overload always passes wait as true.
		this.RunAction(action, true);
	}

	public override object InitializeLifetimeService()
	{
		return null;
	}
}

public sealed class MessageEventArgs2 : EventArgs
{
	protected string Message;

	public MessageEventArgs2(string message)
	{
		this.Message = message;
	}

	public string GetMessage()
	{
		return this.Message;
	}
}

public sealed class DetectorTables
{
	public Arithmetic PrimaryTable;

	public int StartState;

	public Arithmetic SecondaryTable;

	public int[] CharClasses;

	public string Name;

	protected DetectorTables(Arithmetic primaryTable, int startState, Arithmetic secondaryTable, int[] charClasses, string name)
	{
		this.PrimaryTable = primaryTable;
		this.StartState = startState;
		this.SecondaryTable = secondaryTable;
		this.CharClasses = charClasses;
		this.Name = name;
	}

	private static readonly int[] classValues = new int[]
	{
		Arithmetic.agc(1, 1, 1, 1, 1, 1, 1, 1), Arithmetic.agc(1, 1, 1, 1, 1, 1, 0, 0), Arithmetic.agc(1, 1, 1, 1, 1, 1, 1, 1), Arithmetic.agc(1, 1, 1, 0, 1, 1, 1, 1), Arithmetic.agc(1, 1, 1, 1, 1, 1, 1, 1), Arithmetic.agc(1, 1, 1, 1, 1, 1, 1, 1), Arithmetic.agc(1, 1, 1, 1, 1, 1, 1, 1), Arithmetic.agc(1, 1, 1, 1, 1, 1, 1, 1), Arithmetic.agc(1, 1, 1, 1, 1, 1, 1, 1), Arithmetic.agc(1, 1, 1, 1, 1, 1, 1, 1),
		Arithmetic.agc(1, 1, 1, 1, 1, 1, 1, 1), Arithmetic.agc(1, 1, 1, 1, 1, 1, 1, 1), Arithmetic.agc(1, 1, 1, 1, 1, 1, 1, 1), Arithmetic.agc(1, 1, 1, 1, 1, 1, 1, 1), Arithmetic.agc(1, 1, 1, 1, 1, 1, 1, 1), Arithmetic.agc(1, 1, 1, 1, 1, 1, 1, 1), Arithmetic.agc(2, 2, 2, 2, 3, 3, 3, 3), Arithmetic.agc(4, 4, 4, 4, 4, 4, 4, 4), Arithmetic.agc(4, 4, 4, 4, 4, 4, 4, 4), Arithmetic.agc(4, 4, 4, 4, 4, 4, 4, 4),
		Arithmetic.agc(5, 5, 5, 5, 5, 5, 5, 5), Arithmetic.agc(5, 5, 5, 5, 5, 5, 5, 5), Arithmetic.agc(5, 5, 5, 5, 5, 5, 5, 5), Arithmetic.agc(5, 5, 5, 5, 5, 5, 5, 5), Arithmetic.agc(0, 0, 6, 6, 6, 6, 6, 6), Arithmetic.agc(6, 6, 6, 6, 6, 6, 6, 6), Arithmetic.agc(6, 6, 6, 6, 6, 6, 6, 6), Arithmetic.agc(6, 6, 6, 6, 6, 6, 6, 6), Arithmetic.agc(7, 8, 8, 8, 8, 8, 8, 8), Arithmetic.agc(8, 8, 8, 8, 8, 9, 8, 8),
		Arithmetic.agc(10, 11, 11, 11, 11, 11, 11, 11), Arithmetic.agc(12, 13, 13, 13, 14, 15, 0, 0)
	};

	private static readonly int[] stateValues = new int[]
	{
		Arithmetic.agc(1, 0, 1, 1, 1, 1, 12, 10), Arithmetic.agc(9, 11, 8, 7, 6, 5, 4, 3), Arithmetic.agc(1, 1, 1, 1, 1, 1, 1, 1), Arithmetic.agc(1, 1, 1, 1, 1, 1, 1, 1), Arithmetic.agc(2, 2, 2, 2, 2, 2, 2, 2), Arithmetic.agc(2, 2, 2, 2, 2, 2, 2, 2), Arithmetic.agc(1, 1, 5, 5, 5, 5, 1, 1), Arithmetic.agc(1, 1, 1, 1, 1, 1, 1, 1), Arithmetic.agc(1, 1, 1, 5, 5, 5, 1, 1), Arithmetic.agc(1, 1, 1, 1, 1, 1, 1, 1),
		Arithmetic.agc(1, 1, 7, 7, 7, 7, 1, 1), Arithmetic.agc(1, 1, 1, 1, 1, 1, 1, 1), Arithmetic.agc(1, 1, 1, 1, 7, 7, 1, 1), Arithmetic.agc(1, 1, 1, 1, 1, 1, 1, 1), Arithmetic.agc(1, 1, 9, 9, 9, 9, 1, 1), Arithmetic.agc(1, 1, 1, 1, 1, 1, 1, 1), Arithmetic.agc(1, 1, 1, 1, 1, 9, 1, 1), Arithmetic.agc(1, 1, 1, 1, 1, 1, 1, 1), Arithmetic.agc(1, 1, 12, 12, 12, 12, 1, 1), Arithmetic.agc(1, 1, 1, 1, 1, 1, 1, 1),
		Arithmetic.agc(1, 1, 1, 1, 1, 12, 1, 1), Arithmetic.agc(1, 1, 1, 1, 1, 1, 1, 1), Arithmetic.agc(1, 1, 12, 12, 12, 1, 1, 1), Arithmetic.agc(1, 1, 1, 1, 1, 1, 1, 1), Arithmetic.agc(1, 1, 0, 0, 0, 0, 1, 1), Arithmetic.agc(1, 1, 1, 1, 1, 1, 1, 1)
	};

	private static readonly int[] charLengths = new int[]
	{
		0, 1, 0, 0, 0, 0, 2, 3, 3, 3,
		4, 4, 5, 5, 6, 6
	};

	/// <summary>
	/// The start state 16 and the tables are fixed here; the number of entries in charLengths
	/// matches its length of 16.
	/// </summary>
	public static readonly DetectorTables Default = new DetectorTables(new Arithmetic(EntryKind.DupCurly, ColumnKind.DupLtGt, ResultKind.Numbers, ClassKind.All, DetectorTables.classValues), 16, new Arithmetic(EntryKind.DupCurly, ColumnKind.DupLtGt, ResultKind.Numbers, ClassKind.All, DetectorTables.stateValues), DetectorTables.charLengths, StringTable.Lookup(-2117076869));
}
