namespace Lantevex.RenmeVex.UserCodeInterface
{
    /// <summary>A plain text document as a script sees it.</summary>
    public interface IPlainText
    {
        string Text { get; set; }

        IPlainTextLines Lines { get; }

        void AppendText(string text);

        void Clear();
    }
}
