/// <summary>
/// 项目引用：a requested assembly name and the file it was resolved to.
/// </summary>
public sealed class ProjectReference
{
    private string _FileName;
    private string _Name;

    public ProjectReference(string fileName, string name)
    {
        _FileName = fileName;
        _Name = name;
    }

    public string GetFileName()
    {
        return _FileName;
    }

    public string GetName()
    {
        return _Name;
    }
}
