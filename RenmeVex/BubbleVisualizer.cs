/// <summary>
/// Names and defaults of the visualizer settings shown by SettingsControl.
/// </summary>
public static class BubbleVisualizer
{
	public const string NAME_BUBBLE_VISUALIZER = "BubbleVisualizer";

	public const int PORT_NUMBER = 8888;
}
