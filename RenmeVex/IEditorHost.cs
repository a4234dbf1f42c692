/// <summary>
/// An editor that the find and replace dialogs search in.
/// </summary>
public interface IEditorHost
{
	void HandleFindCommand(FindAction 操作, FindCriteria 条件);
}
