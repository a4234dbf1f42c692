/// <summary>
/// The side pane a target is shown in.
/// </summary>
public enum PageSide
{
    Left,
    Right
}
