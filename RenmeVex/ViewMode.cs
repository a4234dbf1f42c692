/// <summary>
/// 视图模式: how the licence state shows in the window (menu items, caption, nag dialog).
/// </summary>
public enum ViewMode
{
	Trial,
	Registered,
	Expired
}
