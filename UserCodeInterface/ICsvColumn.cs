namespace Lantevex.RenmeVex.UserCodeInterface
{
    /// <summary>A column of a CSV table; its name is the header row's cell when the first row is the header.</summary>
    public interface ICsvColumn
    {
        string Name { get; set; }

        int Index { get; }
    }
}
