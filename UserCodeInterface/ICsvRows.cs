using System.Collections.Generic;

namespace Lantevex.RenmeVex.UserCodeInterface
{
    /// <summary>The ordered rows of a CSV table.</summary>
    public interface ICsvRows : IEnumerable<ICsvRow>
    {
        ICsvRow this[int index] { get; }

        int Count { get; }

        ICsvRow Add();

        ICsvRow Add(params string[] values);

        ICsvRow Insert(int index);

        int IndexOf(ICsvRow row);

        bool Contains(ICsvRow row);

        bool Remove(ICsvRow row);

        void RemoveAt(int index);

        void Move(int source, int destination);

        void Clear();
    }
}
