/// <summary>
/// The ribbon combo box that chooses the target of a side pane.
/// </summary>
public sealed class ParserHelper : ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupComboBox
{
}
