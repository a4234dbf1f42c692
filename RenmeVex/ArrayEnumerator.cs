/*
 * Enumerates its own copy of an array, so later changes to the caller's array do not show through;
 * as a MarshalByRefObject whose lease never expires, it can be handed across application domains.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Remotable enumerator over a copy of an array.
/// </summary>
/// <typeparam name="T">The type of objects to enumerate.</typeparam>
/// <seealso cref="System.Collections.Generic.IEnumerator&lt;T&gt;" />
/// <seealso cref="System.IDisposable" />
public sealed class ArrayEnumerator<T> : MarshalByRefObject, IEnumerator<T>
{
    private T[] objects;

    /// <summary>
    /// Starts before the first element, so reading Current before MoveNext or after Reset indexes
    /// at -1 and throws IndexOutOfRangeException.
    /// </summary>
    int current = -1;

    public ArrayEnumerator(T[] enumeratedObjects)
    {
        this.objects = new T[enumeratedObjects.Length];
        enumeratedObjects.CopyTo(this.objects, 0);
    }


    public T Current
    {
        get
        {

            return objects[current];
        }
    }

    public void Dispose()
    {


    }

    object System.Collections.IEnumerator.Current
    {
        get
        {

            return objects[current];
        }
    }

    public bool MoveNext()
    {
        // Once the end is reached the index stays on the last element, so Current still returns
        // that element.
        if (current < objects.Length - 1)
        {
            current++;
            return true;
        }
        return false;
        
    }

    public void Reset()
    {

        current = -1;

        
    }

    public override object InitializeLifetimeService()
    {
        return null;
    }

}
