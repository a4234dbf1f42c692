using System.Windows.Forms;

/// <summary>
/// The settings panel's details page: a property grid over the selected plug-in's settings.
/// </summary>
public sealed class DetailsPropertyGrid : PropertyGrid
{
}
