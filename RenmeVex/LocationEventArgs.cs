/*
 * Holds a change range built from an action and two line numbers, and returns the start line as
 * the range's primary index and the end line as its secondary index.
 */
using System;

public sealed class LocationEventArgs : EventArgs {
    private CsvChangeRange _range;

    public LocationEventArgs(ColumnAction action, int startLine, int endLine) {
        _range = new CsvChangeRange(action, startLine, endLine);
    }

    /// <summary>
    /// The range's ColumnAction.
    /// </summary>
    public ColumnAction GetAction() {
        return _range.GetAction();
    }

    public int GetStartLine() {
        return _range.GetPrimaryIndex();
    }

    public int GetEndLine() {
        return _range.GetSecondaryIndex();
    }
}
