/// <summary>
/// The find dialogs' commands; Search is the name the plain-text pane uses for Find.
/// </summary>
public enum FindAction
{
	Find,
	Replace,
	ReplaceAll,
	Search = Find
}
