using System;
using System.CodeDom.Compiler;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor.Addons.DotNet.Dom;
using Lantevex.RenmeVex.Debugger;

/// <summary>
/// The session singleton: owns the project document, the left and right targets with their data objects, the
/// build and run service (DebugSession) and the remoting channel that serves the data to a running script.
/// </summary>
public sealed class DebuggerSession
{
    private static DebuggerSession _instance;

    private ProjectDocument _document;
    private ProjectLaunchConfig _launchConfig = new ProjectLaunchConfig();
    private BuildSession _buildSession = new BuildSession();
    private DebugSession _debugSession;
    private ChannelHost _channelHost = new ChannelHost();
    private ProjectReferenceManager _references;
    private SerializableItem _leftData;
    private SerializableItem _rightData;
    private ControlHolderBase _leftView;
    private ControlHolderBase _rightView;

    private EventHandler<PayloadEventArgs<SyntaxCodeEditor>> _editorRequested;
    private EventHandler<ConfigEventArgs> _configApplied;
    private EventHandler _leftTargetChanged;
    private EventHandler _rightTargetChanged;
    private EventHandler<CompilerErrorsEventArgs> _compileErrors;
    private EventHandler<MessageEventArgs> _message;
    private EventHandler<MessageEventArgs> _documentChanged;

    private DebuggerSession()
    {
        _debugSession = new DebugSession(_launchConfig, _buildSession);
        _buildSession.AddErrorHandler(new EventHandler<CompilerErrorsEventArgs>(OnCompileErrors));
        _debugSession.AddStatusHandler(new EventHandler<MessageEventArgs>(OnMessage));
        _debugSession.AddStartingHandler(new EventHandler(OnRunStarting));
        // A debugger registered by the runtime host (ExternalProcess mode) becomes the session's debugger.
        _channelHost.GetDebuggerServiceHost().AddDebuggerChanged(new EventHandler(OnDebuggerChanged));
    }

    public static DebuggerSession GetInstance()
    {
        if (_instance == null)
        {
            _instance = new DebuggerSession();
        }
        return _instance;
    }

    #region events
    public void AddEditorRequested(EventHandler<PayloadEventArgs<SyntaxCodeEditor>> handler) { _editorRequested += handler; }
    public void AddConfigApplied(EventHandler<ConfigEventArgs> handler) { _configApplied += handler; }
    public void AddLeftTargetChanged(EventHandler handler) { _leftTargetChanged += handler; }
    public void AddRightTargetChanged(EventHandler handler) { _rightTargetChanged += handler; }
    public void AddCompileErrors(EventHandler<CompilerErrorsEventArgs> handler) { _compileErrors += handler; }
    public void AddMessage(EventHandler<MessageEventArgs> handler) { _message += handler; }
    /// <summary>
    /// Raised with the document's path after it is opened, saved, saved under a new name or renewed.
    /// </summary>
    public void AddDocumentChanged(EventHandler<MessageEventArgs> handler) { _documentChanged += handler; }

    private void OnCompileErrors(object sender, CompilerErrorsEventArgs e)
    {
        if (_compileErrors != null) _compileErrors(this, e);
    }

    private void OnMessage(object sender, MessageEventArgs e)
    {
        if (_message != null) _message(this, e);
    }

    private void RaiseDocumentChanged()
    {
        if (_documentChanged != null) _documentChanged(this, new MessageEventArgs(GetDocumentPath()));
    }
    #endregion

    /// <summary>
    /// Starts the session when the main window has attached its handlers: shows the (new) document in the editor
    /// and both panes, and loads the references the editor resolves. The channel is opened by ParserHost.
    /// </summary>
    public void Start()
    {
        ApplyDocument();
        GetProjectResolver();
        _references.AddReferences(GetDocument().GetExtraFiles(), HelpService.GetInstallDirectory());
    }

    #region run service
    public DebugSession GetService() { return _debugSession; }

    public ChannelHost GetChannelHost() { return _channelHost; }

    /// <summary>
    /// True when the error lies in the user's part of the generated file, so its line less the header line count
    /// is the script line.
    /// </summary>
    public bool IsErrorInUserCode(CompilerError error)
    {
        return _debugSession.IsInUserCode(error.FileName, error.Line);
    }

    /// <summary>
    /// Runs inside DebugSession.Start before the code is written: the script goes into the template, the line
    /// offset is taken from it, and the document's extra assemblies are referenced.
    /// </summary>
    private void OnRunStarting(object sender, EventArgs e)
    {
        SyntaxCodeEditor editor = GetEditor();
        if (editor != null)
        {
            _launchConfig.SetMiddle(editor.Document.Text);
        }
        _debugSession.SetLineOffset(_launchConfig.CountHeaderLines());
        _buildSession.GetReferencedAssemblies().Clear();
        _buildSession.GetReferencedAssemblies().AddRange(GetDocument().GetExtraFiles());
    }

    private void OnDebuggerChanged(object sender, EventArgs e)
    {
        _debugSession.SetDebugger(_channelHost.GetDebuggerServiceHost().GetDebugger());
    }

    public DotNetProjectResolver GetProjectResolver()
    {
        if (_references == null)
        {
            _references = new ProjectReferenceManager();
            _references.AddReferenceNameResolving(new EventHandler<MessageEventArgs>(OnMessage));
        }
        return _references.GetProjectResolver();
    }
    #endregion

    #region document
    /// <summary>
    /// The project document, made when it is first needed.
    /// </summary>
    private ProjectDocument GetDocument()
    {
        if (_document == null)
        {
            _document = new ProjectDocument();
        }
        return _document;
    }

    public string GetDocumentPath() { return GetDocument().GetFilePath(); }

    public bool HasChanges()
    {
        SyncToDocument();
        return GetDocument().HasChanges();
    }

    /// <summary>
    /// A file that fails to load leaves the document blank or as it was; the editor and panes show it either way.
    /// </summary>
    public void Open(string path)
    {
        try
        {
            GetDocument().Open(path);
        }
        finally
        {
            ApplyDocument();
        }
    }

    public void Save()
    {
        SyncToDocument();
        GetDocument().Save();
        RaiseDocumentChanged();
    }

    public void SaveAs(string path)
    {
        SyncToDocument();
        GetDocument().SaveAs(path);
        RaiseDocumentChanged();
    }

    public void New()
    {
        GetDocument().Reset();
        ApplyDocument();
    }

    public string GetNotesUrl() { return GetDocument().GetNotesUrl(); }
    public void SetNotesUrl(string value) { GetDocument().SetNotesUrl(value); }
    public string GetDownloadUrl() { return GetDocument().GetDownloadUrl(); }
    public void SetDownloadUrl(string value) { GetDocument().SetDownloadUrl(value); }

    /// <summary>
    /// The main window hands over its script editor through EditorRequested; null while nobody listens.
    /// </summary>
    private SyntaxCodeEditor GetEditor()
    {
        PayloadEventArgs<SyntaxCodeEditor> e = new PayloadEventArgs<SyntaxCodeEditor>();
        if (_editorRequested != null) _editorRequested(this, e);
        return e.GetPayload();
    }

    /// <summary>
    /// The script text and both panes' data go back into the document, which saves and signs them.
    /// </summary>
    private void SyncToDocument()
    {
        SyntaxCodeEditor editor = GetEditor();
        if (editor != null)
        {
            GetDocument().SetDocumentContent(editor.Document.Text);
        }
        if (_leftData != null) _leftData.SaveTo(GetDocument().GetPrimaryItem());
        if (_rightData != null) _rightData.SaveTo(GetDocument().GetSecondaryItem());
        if (_leftView != null) _leftView.SaveView(GetDocument().GetPrimaryItem());
        if (_rightView != null) _rightView.SaveView(GetDocument().GetSecondaryItem());
    }

    private void ApplyDocument()
    {
        SyntaxCodeEditor editor = GetEditor();
        if (editor != null)
        {
            editor.Document.Text = GetDocument().GetDocumentContent();
        }
        ApplyTarget(PageSide.Left);
        ApplyTarget(PageSide.Right);
        RaiseDocumentChanged();
    }
    #endregion

    #region targets
    public ConfigGroup GetLeftTarget() { return GetDocument().GetPrimaryConfig(); }
    public ConfigGroup GetRightTarget() { return GetDocument().GetSecondaryConfig(); }

    /// <summary>
    /// The data objects shown in the panes; a running script reads them as InputObj and OutputObj.
    /// </summary>
    public SerializableItem GetLeftData() { return _leftData; }
    public SerializableItem GetRightData() { return _rightData; }

    /// <summary>
    /// A new target starts with empty data of its kind; the current target chosen again (as the target combo boxes
    /// do when they are set back) keeps its data.
    /// </summary>
    public void SetLeftTarget(ConfigGroup group)
    {
        if (group == GetLeftTarget()) return;
        GetDocument().SetPrimaryConfig(group);
        ApplyTarget(PageSide.Left);
    }

    public void SetRightTarget(ConfigGroup group)
    {
        if (group == GetRightTarget()) return;
        GetDocument().SetSecondaryConfig(group);
        ApplyTarget(PageSide.Right);
    }

    /// <summary>
    /// Makes the side's data object from the document's item, asks the main window for the side's pane control
    /// (ConfigApplied; none for the empty target or without a window), binds the two, publishes the data on the channel and tells the window the target changed.
    /// </summary>
    private void ApplyTarget(PageSide side)
    {
        bool left = side == PageSide.Left;
        ConfigGroup group = left ? GetDocument().GetPrimaryConfig() : GetDocument().GetSecondaryConfig();
        ConfigItem item = left ? GetDocument().GetPrimaryItem() : GetDocument().GetSecondaryItem();
        ControlHolderBase oldView = left ? _leftView : _rightView;
        if (oldView != null) oldView.Dispose();

        SerializableItem data = group.CreateItem();
        if (data != null)
        {
            data.LoadFrom(item);
        }
        ConfigEventArgs e = new ConfigEventArgs(group, side);
        if (_configApplied != null) _configApplied(this, e);
        Control control = e.GetPayload() as Control;
        ControlHolderBase view = data != null && control != null ? group.CreateView(data, control) : null;
        if (view != null) view.RestoreView(item);

        if (left)
        {
            _leftData = data;
            _leftView = view;
            _channelHost.GetUserCodeHost().InputObj = data;
            if (_leftTargetChanged != null) _leftTargetChanged(this, EventArgs.Empty);
        }
        else
        {
            _rightData = data;
            _rightView = view;
            _channelHost.GetUserCodeHost().OutputObj = data;
            if (_rightTargetChanged != null) _rightTargetChanged(this, EventArgs.Empty);
        }
    }
    #endregion
}
