using System.Collections.Generic;

namespace Lantevex.RenmeVex.UserCodeInterface
{
    /// <summary>The lines of a plain text document.</summary>
    public interface IPlainTextLines : IEnumerable<string>
    {
        void Add(string item);

        int Count { get; }

        bool RemoveAt(int index);

        void Clear();

        string this[int index] { get; set; }
    }
}
