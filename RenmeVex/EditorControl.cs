/*
 * Wraps a QWhale SyntaxEdit as a text and CSV editor surface that opens, saves, searches and
 * reports caret moves. Opening goes through a dialog or a dropped file into OpenFileInternal,
 * which hands a read-only stream to FileLoader, while saving writes the editor text as UTF-8. Find
 * and replace commands first store their criteria in shared fields (_searchOptions, _findText,
 * _replaceText), and every later search step and the F3 key reuse those fields. Busy, dialog,
 * word-wrap and caret changes go out through private events that callers join through the
 * Add/Remove method pairs. The find and replace dialogs are static, so all instances share one of
 * each and rebind it each time it is shown.
 */
using Ionic.Zip;
using QWhale.Editor;
using QWhale.Editor.TextSource;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

public sealed partial class EditorControl : UserControl, IEditorSurface, IGridHost, IEditorHost
{
    /// <summary>
    /// The events are private, so outside code can only subscribe through the Add/Remove pairs
    /// below, and only this class raises them.
    /// </summary>
    private event EventHandler WordWrapChanged;
    private event EventHandler BusyStarted;
    private event EventHandler BusyEnded;
    private event EventHandler<FileDialogEventArgs> DialogOpening;
    private event EventHandler CaretMoved;

    /// <summary>
    /// Shared by every EditorControl and created on first use; Init(this) at each show points the
    /// dialog at the calling editor.
    /// </summary>
    private static FindDialog findDialog;
    private static ReplaceDialog replaceDialog;
    private SearchOptions _searchOptions;

    private string _searchText = string.Empty;
    private string _findText = string.Empty;
    private string _replaceText = string.Empty;
    private string _openFileName = string.Empty;
    private string _saveFileName = "new.csv";

    /// <summary>
    /// Last caret position reported, 1-based. Source coordinates of zero or more give values of at
    /// least 1, so the starting (-1,-1) never matches and the first position change always raises
    /// CaretMoved.
    /// </summary>
    private Point _curPosition = new Point(-1, -1);

    /// <summary>
    /// The font is applied after InitializeComponent so the designer's Courier New font is
    /// replaced. Key bindings are rebuilt last, once syntaxEditor1 exists.
    /// </summary>
    public EditorControl()
    {
        InitializeComponent();
        ApplyEditorFont();
        BindKeyHandlers();
    }
    public void AddWordWrapChanged(EventHandler handler)
    {
        WordWrapChanged += handler;
    }
    public void RemoveWordWrapChanged(EventHandler handler)
    {
        WordWrapChanged -= handler;
    }
    public void AddBusyStarted(EventHandler handler)
    {
        BusyStarted += handler;
    }
    public void RemoveBusyStarted(EventHandler handler)
    {
        BusyStarted -= handler;
    }
    public void AddBusyEnded(EventHandler handler)
    {
        BusyEnded += handler;
    }
    public void RemoveBusyEnded(EventHandler handler)
    {
        BusyEnded -= handler;
    }
    public void AddDialogOpening(EventHandler<FileDialogEventArgs> handler)
    {
        DialogOpening += handler;
    }
    public void RemoveDialogOpening(EventHandler<FileDialogEventArgs> handler)
    {
        DialogOpening -= handler;
    }
    public void AddCaretMoved(EventHandler handler)
    {
        CaretMoved += handler;
    }
    public void RemoveCaretMoved(EventHandler handler)
    {
        CaretMoved -= handler;
    }
    /// <summary>
    /// The null check skips raising the event when no handler is attached; the same pattern appears
    /// in each On* method.
    /// </summary>
    protected void OnWordWrapChanged()
    {
        if (WordWrapChanged != null)
            WordWrapChanged(this, EventArgs.Empty);
    }
    protected void OnCaretMoved()
    {
        if (CaretMoved != null)
            CaretMoved(this, EventArgs.Empty);
    }

    /// <summary>
    /// Converts the editor's 0-based position to 1-based, so Source.Position (0,0) returns (1,1).
    /// </summary>
    public Point GetCursorLocation()
    {
        Point p = syntaxEditor1.Source.Position;
        return new Point(p.X + 1, syntaxEditor1.Source.Position.Y + 1);
    }

    /// <summary>
    /// Keeps the designer font when HelpService finds no family; when it does, only the family
    /// changes and the current size is kept.
    /// </summary>
    protected void ApplyEditorFont()
    {
        FontFamily ff = HelpService.GetFontFamily("Courier New");
        if (ff != null)
            syntaxEditor1.Font = new Font(ff, syntaxEditor1.Font.Size);
    }
    /// <summary>
    /// Whitelist for BindKeyHandlers: editor bindings whose key combination is absent from this
    /// array are removed.
    /// </summary>
    protected Keys[] BuildReservedKeys()
    {
        var keyList = new List<Keys>();
        keyList.Add(Keys.U | Keys.Shift | Keys.Control);
        keyList.Add(Keys.T | Keys.Shift | Keys.Control);
        keyList.Add(Keys.L | Keys.Shift | Keys.Control);
        keyList.Add(Keys.Back | Keys.Shift);
        keyList.Add(Keys.LButton | Keys.MButton | Keys.Back | Keys.Space | Keys.Control);
        keyList.Add(Keys.Z | Keys.Control);
        keyList.Add(Keys.LButton | Keys.RButton | Keys.MButton | Keys.Space | Keys.Shift | Keys.Control);
        keyList.Add(Keys.X | Keys.Control);
        keyList.Add(Keys.MButton | Keys.Space | Keys.Shift | Keys.Control);
        keyList.Add(Keys.U | Keys.Control);
        keyList.Add(Keys.T | Keys.Control);
        keyList.Add(Keys.LButton | Keys.Space | Keys.Shift | Keys.Control);
        keyList.Add(Keys.L | Keys.Control);
        keyList.Add(Keys.C | Keys.Control);
        keyList.Add(Keys.A | Keys.Control);
        keyList.Add(Keys.LButton | Keys.MButton | Keys.Back | Keys.Shift | Keys.Control);
        keyList.Add(Keys.LButton | Keys.RButton | Keys.MButton | Keys.Space | Keys.Shift | Keys.Control | Keys.Alt);
        keyList.Add(Keys.LButton | Keys.MButton | Keys.Space | Keys.Shift | Keys.Control | Keys.Alt);
        keyList.Add(Keys.RButton | Keys.MButton | Keys.Back | Keys.Space | Keys.Control);
        keyList.Add(Keys.LButton | Keys.RButton | Keys.Space | Keys.Shift | Keys.Control);
        keyList.Add(Keys.RButton | Keys.Space | Keys.Shift | Keys.Control);
        keyList.Add(Keys.Back | Keys.Space | Keys.Control);
        keyList.Add(Keys.LButton | Keys.RButton | Keys.MButton | Keys.Space | Keys.Control);
        keyList.Add(Keys.RButton | Keys.MButton | Keys.Space | Keys.Control);
        keyList.Add(Keys.LButton | Keys.MButton | Keys.Space | Keys.Control);
        keyList.Add(Keys.MButton | Keys.Space | Keys.Control);
        keyList.Add(Keys.LButton | Keys.RButton | Keys.Space | Keys.Control);
        keyList.Add(Keys.RButton | Keys.Space | Keys.Control);
        keyList.Add(Keys.LButton | Keys.Space | Keys.Control);
        keyList.Add(Keys.LButton | Keys.MButton | Keys.Back | Keys.Control);
        keyList.Add(Keys.Back | Keys.Control);
        keyList.Add(Keys.LButton | Keys.MButton | Keys.Space | Keys.Shift | Keys.Control);
        keyList.Add(Keys.RButton | Keys.MButton | Keys.Back | Keys.Space | Keys.Shift);
        keyList.Add(Keys.Back | Keys.Space | Keys.Shift);
        keyList.Add(Keys.LButton | Keys.RButton | Keys.MButton | Keys.Space | Keys.Shift);
        keyList.Add(Keys.RButton | Keys.MButton | Keys.Space | Keys.Shift);
        keyList.Add(Keys.LButton | Keys.MButton | Keys.Space | Keys.Shift);
        keyList.Add(Keys.MButton | Keys.Space | Keys.Shift);
        keyList.Add(Keys.LButton | Keys.RButton | Keys.Space | Keys.Shift);
        keyList.Add(Keys.RButton | Keys.Space | Keys.Shift);
        keyList.Add(Keys.LButton | Keys.Space | Keys.Shift);
        keyList.Add(Keys.LButton | Keys.Back | Keys.Shift);
        keyList.Add(Keys.V | Keys.Control);
        keyList.Add(Keys.Delete);
        keyList.Add(Keys.Back | Keys.Space | Keys.Shift | Keys.Alt);
        keyList.Add(Keys.LButton | Keys.RButton | Keys.MButton | Keys.Space | Keys.Shift | Keys.Alt);
        keyList.Add(Keys.RButton | Keys.MButton | Keys.Space | Keys.Shift | Keys.Alt);
        keyList.Add(Keys.LButton | Keys.MButton | Keys.Space | Keys.Shift | Keys.Alt);
        keyList.Add(Keys.Insert);
        keyList.Add(Keys.Down);
        keyList.Add(Keys.Right);
        keyList.Add(Keys.Up);
        keyList.Add(Keys.Left);
        keyList.Add(Keys.Home);
        keyList.Add(Keys.End);
        keyList.Add(Keys.Next);
        keyList.Add(Keys.Prior);
        keyList.Add(Keys.Escape);
        keyList.Add(Keys.Return);
        keyList.Add(Keys.Tab);
        keyList.Add(Keys.Back);
        keyList.Add(Keys.LButton | Keys.MButton | Keys.Back | Keys.Space | Keys.Shift);
        keyList.Add(Keys.Z | Keys.Shift | Keys.Control);
        return keyList.ToArray();
    }
    /// <summary>
    /// The loop runs from the last binding down so that each removal only touches entries already
    /// checked. A binding survives only with State -1, LeaveState 0 and keys in the reserved list;
    /// then Ctrl+F, Ctrl+H and F3 are bound to this class's search methods, and three more keys to
    /// handlers the editor already provides.
    /// </summary>
    protected void BindKeyHandlers()
    {
        var defaultKeys = BuildReservedKeys();
        for (int i = syntaxEditor1.KeyList.EventData.Length - 1; i >= 0; i--)
        {
            if (syntaxEditor1.KeyList.EventData[i].State != -1 ||
                syntaxEditor1.KeyList.EventData[i].LeaveState != 0 ||
                !defaultKeys.Contains(syntaxEditor1.KeyList.EventData[i].Keys))
            {
                syntaxEditor1.KeyList.Remove(syntaxEditor1.KeyList.EventData[i].Keys, syntaxEditor1.KeyList.EventData[i].State);
            }
        }
        syntaxEditor1.KeyList.Add(Keys.F | Keys.Control, new KeyEvent(ShowFindDialog));
        syntaxEditor1.KeyList.Add(Keys.H | Keys.Control, new KeyEvent(ShowReplaceDialog));
        syntaxEditor1.KeyList.Add(Keys.F3, new KeyEvent(FindHandler));
        syntaxEditor1.KeyList.Add(Keys.W | Keys.Shift | Keys.Control, ((EventHandlers)syntaxEditor1.KeyList.Handlers).selectWordEvent);
        syntaxEditor1.KeyList.Add(Keys.T | Keys.Shift | Keys.Control | Keys.Alt, ((EventHandlers)syntaxEditor1.KeyList.Handlers).lineTransposeEvent);
        syntaxEditor1.KeyList.Add(Keys.Y | Keys.Control, ((EventHandlers)syntaxEditor1.KeyList.Handlers).redoEvent);
    }
    
    public bool GetWordWrap()
    {
        return syntaxEditor1.WordWrap;
    }
    /// <summary>
    /// Does nothing when the value is unchanged, so WordWrapChanged fires only on a real change.
    /// Turning wrap on also moves the caret to the start of its line.
    /// </summary>
    public void SetWordWrap(bool value)
    {
        if (syntaxEditor1.WordWrap != value)
        {
            syntaxEditor1.WordWrap = value;
            if (syntaxEditor1.WordWrap)
                syntaxEditor1.MoveLineBegin();
            OnWordWrapChanged();
        }
    }
    public SyntaxEdit GetEditor()
    {
        return syntaxEditor1;
    }
    public string GetSearchText()
    {
        return _searchText;
    }
    public void SetSearchText(string searchText)
    {
        _searchText = searchText;
    }
    public void CopySelection()
    {
        syntaxEditor1.Selection.Copy();
    }
    public void CutSelection()
    {
        syntaxEditor1.Selection.Cut();
    }
    public void PasteSelection()
    {
        syntaxEditor1.Selection.Paste();
    }
    public void ClearText()
    {
        syntaxEditor1.Text = String.Empty;
    }
    protected void OnBusyStarted()
    {
        if (BusyStarted != null)
            BusyStarted(this, EventArgs.Empty);
    }
    protected void OnBusyEnded()
    {
        if (BusyEnded != null)
            BusyEnded(this, EventArgs.Empty);
    }
    protected void OnDialogOpening(FileDialog e)
    {
        if (DialogOpening != null)
            DialogOpening(this, new FileDialogEventArgs(e));
    }
    /// <summary>
    /// Builds two description|pattern pairs for the file dialogs. The trailing * in each pattern
    /// also lists names such as data.csv.bak.
    /// </summary>
    protected string BuildFileFilter()
    {
        return String.Format("{0} (*.csv)|*.csv*|{1} (*.txt)|*.txt*",
            Localizer.GetInstance().Translate("Comma Seperated Value File"),
            Localizer.GetInstance().Translate("Text File"));
    }
    /// <summary>
    /// Reset clears whatever the last use or a DialogOpening handler changed, so each open starts
    /// from the same filter, extension and file name.
    /// </summary>
    protected void PrepareOpenDialog()
    {
        if (openFileDialog1 == null)
            openFileDialog1 = new OpenFileDialog();
        openFileDialog1.Reset();
        openFileDialog1.Filter = BuildFileFilter();
        openFileDialog1.DefaultExt = "csv";
        openFileDialog1.FileName = _openFileName;
        openFileDialog1.SupportMultiDottedExtensions = true;
    }
    /// <summary>
    /// The file name offered is _saveFileName, "new.csv" until a save dialog is confirmed, and
    /// after that the name chosen last.
    /// </summary>
    protected void PrepareSaveDialog()
    {
        if (saveFileDialog1 == null)
            saveFileDialog1 = new SaveFileDialog();
        saveFileDialog1.Reset();
        saveFileDialog1.Filter = BuildFileFilter();
        saveFileDialog1.DefaultExt = "csv";
        saveFileDialog1.FileName = _saveFileName;
        saveFileDialog1.SupportMultiDottedExtensions = true;
    }

    /// <summary>
    /// When HelpService.CheckFileSize returns false the method returns before BusyStarted, so
    /// neither busy event fires. Otherwise the finally block pairs BusyStarted with BusyEnded
    /// whether loading succeeds or throws.
    /// </summary>
    private void OpenFileInternal(string fileName)
    {
        if (!HelpService.CheckFileSize(fileName, 31457280L))
            return;
        OnBusyStarted();
        try
        {
            // FileMode.Open throws if the file does not exist. The catch below turns that, and any
            // load error, into an error message. The file is only read, so a read-only file or one
            // that another program holds open can still be loaded.
            using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                // FileLoader gets the owning form, this editor and the open stream; the using
                // block closes the stream once Unpack returns or throws.
                FileLoader fileLoader = new FileLoader(this.ParentForm, this, stream);
                fileLoader.Unpack();
            }
        }
        catch(Exception ex)
        {
            MessageService.ShowError(Localizer.GetInstance().Translate("Error when open file."), ex.Message);
        }
        finally
        {
            OnBusyEnded();
        }
    }
    /// <summary>
    /// DialogOpening is raised after the dialog is prepared and before it is shown, so handlers see
    /// the reset settings and their changes stay in effect. Any result other than Cancel goes on to
    /// load the chosen file.
    /// </summary>
    public void OpenFile()
    {
        PrepareOpenDialog();
        OnDialogOpening(openFileDialog1);
        if (openFileDialog1.ShowDialog() != DialogResult.Cancel)
            OpenFileInternal(openFileDialog1.FileName);
    }
    /// <summary>
    /// Saves the full editor text as UTF-8 to the chosen path, with BusyStarted and BusyEnded
    /// around the write.
    /// </summary>
    public void SaveFile()
    {
        PrepareSaveDialog();
        OnDialogOpening(saveFileDialog1);
        if (saveFileDialog1.ShowDialog() != DialogResult.Cancel)
        {
            OnBusyStarted();
            try
            {
                // The name is stored before writing, so a save that fails still offers this name
                // in the next save dialog.
                _saveFileName = saveFileDialog1.FileName;
                syntaxEditor1.SaveFile(_saveFileName, System.Text.Encoding.UTF8);
            }
            catch (Exception ex)
            {
                MessageService.ShowError(Localizer.GetInstance().Translate("Error when save file."), ex.Message);
            }
            finally
            {
                OnBusyEnded();
            }
            // Focus comes back to the control only when the dialog was confirmed; it happens after
            // the busy events, even if the save failed.
            base.Select();
        }
    }
    /// <summary>
    /// Rebuilds the options from scratch each time, starting from EntireScope. MatchCase plus
    /// SearchBackward, for example, gives EntireScope | CaseSensitive | BackwardSearch, and no flag
    /// from the last search carries over.
    /// </summary>
    private void PopulateSearchOptions(FindCriteria criteria)
    {
        SearchOptions newOptions = SearchOptions.EntireScope;
        if (criteria.MatchCase)
            newOptions |= SearchOptions.CaseSensitive;
        if (criteria.MatchWholeWord)
            newOptions |= SearchOptions.WholeWordsOnly;
        if (criteria.UseWildcards)
            newOptions |= SearchOptions.UseWildcards;
        if (criteria.SearchBackward)
            newOptions |= SearchOptions.BackwardSearch;
        if (criteria.UseRegularExpressions)
            newOptions |= SearchOptions.RegularExpressions;
        _searchOptions = newOptions;
        _findText = criteria.FindText;
    }
    /// <summary>
    /// The cast picks the FindCriteria overload instead of calling this one again, and then the
    /// replace text is stored as well. A plain find leaves the last _replaceText in place.
    /// </summary>
    private void PopulateSearchOptions(ReplaceCriteria criteria)
    {
        PopulateSearchOptions((FindCriteria)criteria);
        _replaceText = criteria.ReplaceText;
    }

    /// <summary>
    /// Also bound to F3, where it repeats the last search. Empty search text returns silently with
    /// no message.
    /// </summary>
    private void FindHandler()
    {
        if (String.IsNullOrEmpty(_findText))
            return;
        if (!syntaxEditor1.Find(_findText, _searchOptions))
            MessageService.ShowInfo(Localizer.GetInstance().Translate("Text not found"));
    }
    private void ReplaceHandler()
    {
        if (String.IsNullOrEmpty(_findText))
            return;
        if (!syntaxEditor1.Replace(_findText, _replaceText, _searchOptions))
            MessageService.ShowInfo(Localizer.GetInstance().Translate("Text not found"));
    }
    /// <summary>
    /// Shows the count of replacements on success and the same "Text not found" message as the
    /// single-step handlers on failure.
    /// </summary>
    private void ReplaceAllHandler()
    {
        if (String.IsNullOrEmpty(_findText))
            return;
        int replaceCount;
        if (!syntaxEditor1.ReplaceAll(_findText, _replaceText, _searchOptions, out replaceCount))
            MessageService.ShowInfo(Localizer.GetInstance().Translate("Text not found"));
        else
            MessageService.ShowInfo(String.Format(Localizer.GetInstance().Translate("{0} occurrence(s) replaced."), replaceCount));
    }
    /// <summary>
    /// A FindAction not listed here does nothing.
    /// </summary>
    private void SearchHandler(FindAction mode)
    {
        switch (mode)
        {
            case FindAction.Search:
                FindHandler();
                break;
            case FindAction.Replace:
                ReplaceHandler();
                break;
            case FindAction.ReplaceAll:
                ReplaceAllHandler();
                break;
        }
    }

    /// <summary>
    /// Checks the runtime type, so a ReplaceCriteria passed as FindCriteria still sets the replace
    /// text before the action runs.
    /// </summary>
    public void HandleFindCommand(FindAction mode, FindCriteria criteria)
    {
        if (criteria is ReplaceCriteria)
            PopulateSearchOptions((ReplaceCriteria)criteria);
        else
            PopulateSearchOptions(criteria);
        SearchHandler(mode);
    }
    /// <summary>
    /// Rebinds the shared dialog to this editor and fills it with the current search text. A
    /// visible dialog is only brought forward; a hidden one is positioned against the form and
    /// shown as owned by it.
    /// </summary>
    public void ShowFindDialog()
    {
        if (findDialog == null)
            findDialog = new FindDialog();
        findDialog.Init(this);
        findDialog.Init(GetSearchText());
        if (findDialog.Visible)
        {
            findDialog.Activate();
        }
        else
        {
            Form parentWindow = this.FindForm();
            HelpService.SetFindWindowPos(findDialog, parentWindow);
            findDialog.Show(parentWindow);
        }
    }
    /// <summary>
    /// Returns without a dialog when the source is read-only, so no replace can start there.
    /// Otherwise it follows the same rebind, fill and show steps as ShowFindDialog.
    /// </summary>
    public void ShowReplaceDialog()
    {
        if (this.syntaxEditor1.Source.ReadOnly)
            return;
        if (replaceDialog == null)
            replaceDialog = new ReplaceDialog();
        replaceDialog.Init(this);
        replaceDialog.Init(GetSearchText());
        if (replaceDialog.Visible)
        {
            replaceDialog.Activate();
        }
        else
        {
            Form parentWindow = this.FindForm();
            HelpService.SetFindWindowPos(replaceDialog, parentWindow);
            replaceDialog.Show(this);
        }
    }

    /// <summary>
    /// Gets or swaps the whole text source held by the editor.
    /// </summary>
    public ITextSource Source
    {
        get { return syntaxEditor1.Source; }
        set { syntaxEditor1.Source = value; }
    }

    /// <summary>
    /// The cast throws InvalidCastException when val is not an XmlContentFormat; the same holds for
    /// ResetViewToStart.
    /// </summary>
    public void SaveWordWrap(ConfigItem val)
    {
        var temp = (XmlContentFormat)val;
        temp.WordWrap = GetWordWrap();
    }
    /// <summary>
    /// Word wrap is set first, which can raise WordWrapChanged and move the caret, and then the
    /// caret goes to the start of the file.
    /// </summary>
    public void ResetViewToStart(ConfigItem val)
    {
        var temp = (XmlContentFormat)val;
        SetWordWrap(temp.WordWrap);
        syntaxEditor1.MoveFileBegin();
    }

    void IGridHost.SaveLayout(ConfigItem val)
    {
        SaveWordWrap(val);
    }
    void IGridHost.RestoreLayout(ConfigItem val)
    {
        ResetViewToStart(val);
    }

    /// <summary>
    /// Reports focus from the inner editor, since keyboard focus sits on it rather than on this
    /// control.
    /// </summary>
    public override bool Focused
    {
        get { return syntaxEditor1.Focused; }
    }

    /// <summary>
    /// Reacts only when the PositionChanged bit is set in e.State, and raises CaretMoved only when
    /// the 1-based position differs from the last one reported, so other state changes do not
    /// repeat the event.
    /// </summary>
    private void syntaxEditor1_SourceStateChanged(object sender, NotifyEventArgs e)
    {
        if ((NotifyState.PositionChanged & e.State) == NotifyState.PositionChanged)
        {
            if (_curPosition.X != (syntaxEditor1.Source.Position.X + 1) ||
                _curPosition.Y != (syntaxEditor1.Source.Position.Y + 1))
            {
                _curPosition.X = syntaxEditor1.Source.Position.X + 1;
                _curPosition.Y = syntaxEditor1.Source.Position.Y + 1;
                OnCaretMoved();
            }
        }
    }
    /// <summary>
    /// Only the first dropped file is opened; any others are ignored.
    /// </summary>
    private void syntaxEditor1_DragDrop(object sender, DragEventArgs e)
    {
        string[] fileNames = e.Data.GetData(DataFormats.FileDrop) as string[];
        if (fileNames != null && fileNames.Length > 0)
            OpenFileInternal(fileNames[0]);
    }
    /// <summary>
    /// File drops get the Copy effect; other data keeps the effect it already has.
    /// </summary>
    private void syntaxEditor1_DragOver(object sender, DragEventArgs e)
    {
        if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
            e.Effect = DragDropEffects.Copy;
    }
}
