using QWhale.Editor.TextSource;

/// <summary>
/// The plain-text pane: shows the text source of the plain-text target.
/// </summary>
public interface IEditorSurface : IGridHost
{
	ITextSource Source { get; set; }
}
