namespace Lantevex.RenmeVex.UserCodeInterface
{
    /// <summary>The cells of one CSV row, one per column.</summary>
    public interface ICsvCells
    {
        string this[int index] { get; set; }

        int Count { get; }
    }
}
