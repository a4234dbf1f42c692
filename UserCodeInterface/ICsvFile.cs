namespace Lantevex.RenmeVex.UserCodeInterface
{
    /// <summary>A CSV table as a script sees it: rows, columns and the optional header row.</summary>
    public interface ICsvFile
    {
        ICsvRows Rows { get; }

        ICsvColumns Columns { get; }

        ICsvRow HeaderRow { get; }

        bool FirstRowIsHeader { get; set; }

        string this[int row, int column] { get; set; }

        void Clear();
    }
}
