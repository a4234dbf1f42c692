using System.Collections.Generic;

namespace Lantevex.RenmeVex.UserCodeInterface
{
    /// <summary>The ordered columns of a CSV table; every row keeps one cell per column.</summary>
    public interface ICsvColumns : IEnumerable<ICsvColumn>
    {
        ICsvColumn this[int index] { get; }

        ICsvColumn this[string name] { get; }

        int Count { get; }

        ICsvColumn Add();

        ICsvColumn Add(string name);

        ICsvColumn Insert(int index);

        int IndexOf(ICsvColumn column);

        bool Contains(ICsvColumn column);

        bool Remove(ICsvColumn column);

        void RemoveAt(int index);

        void Move(int oldIndex, int newIndex);

        void Clear();
    }
}
