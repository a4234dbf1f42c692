/*
 * Exposes an ITextSource's lines as an IPlainTextLines string list. Add, RemoveAt, Clear and the
 * indexer setter make their change inside the inherited RunAction, while Count and the getter read
 * the lines directly. Enumeration is done by a PlainTextLinesEnumerator built over this object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Lantevex.RenmeVex.UserCodeInterface;
using QWhale.Editor.TextSource;

/// <summary>
/// 提供文本文件的行集合
/// </summary>
public sealed class TextSourceLines : Notifier, IEnumerable<string>, IEnumerable, IPlainTextLines
{
    ITextSource _SourceCodeCollection;
    public TextSourceLines(ITextSource codeCollection)
    {
        _SourceCodeCollection = codeCollection;
    }

    #region IPlainTextLines 成员

    public void Add(string item)
    {
        RunAction(delegate
        {
            _SourceCodeCollection.Lines.Add(item);
        });
    }

    public int Count
    {
        get { return _SourceCodeCollection.Lines.Count; }
    }

    /// <summary>
    /// An index outside 0..Count-1 returns false without calling RunAction. Otherwise result starts
    /// true and is replaced, inside the action, by the value the line list's RemoveAt returns.
    /// </summary>
    public bool RemoveAt(int index)
    {
        if (index < 0 || index >= _SourceCodeCollection.Lines.Count)
            return false;

        bool result = true;
        RunAction(delegate
        {
            result =_SourceCodeCollection.Lines.RemoveAt(index);
        });
        return result;
    }

    public void Clear()
    {
        RunAction(delegate
        {
            _SourceCodeCollection.Lines.Clear();
        });
    }

    public string this[int index]
    {
        get
        {
            // The single string given to ArgumentOutOfRangeException is its parameter name.
            if (index < 0 || index >= _SourceCodeCollection.Lines.Count)
                throw new ArgumentOutOfRangeException(StringTable.Lookup(-2117076483));

            return _SourceCodeCollection.Lines[index];
        }
        set
        {
            // The setter, unlike the getter, checks no range and passes the index straight to the
            // line list.
            RunAction(delegate
            {
                _SourceCodeCollection.Lines[index] = value;
            });
        }
    }
    #endregion

    #region IEnumerable<string> 成员

    public IEnumerator<string> GetEnumerator()
    {
        return new PlainTextLinesEnumerator(this);
    }

    #endregion

    #region IEnumerable 成员

    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }
    #endregion
}
