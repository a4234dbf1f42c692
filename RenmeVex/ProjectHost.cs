/// <summary>
/// The settings pane: shows the mappings of the settings target.
/// </summary>
public interface ProjectHost : IGridHost
{
	void RegisterMappings(TemplateMappings 映射);
}
