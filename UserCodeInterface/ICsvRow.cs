namespace Lantevex.RenmeVex.UserCodeInterface
{
    /// <summary>A row of a CSV table.</summary>
    public interface ICsvRow
    {
        int Index { get; }

        ICsvCells Cells { get; }

        string this[int index] { get; set; }
    }
}
