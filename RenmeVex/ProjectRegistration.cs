/// <summary>
/// Control holder that registers the template's mappings with its host.
/// </summary>
public sealed class ProjectRegistration : ControlHolderBase
{
    public ProjectRegistration(ReportTemplate template, ProjectHost host)
        : base(template, host)
    {
        // Mappings are registered as soon as the holder is constructed, after the base constructor
        // has run.
        host.RegisterMappings(template.GetMappings());
    }
}
