using Lantevex.RenmeVex.Debugger;

using System;

/// <summary>
/// Event data carrying the <see cref="CodeRange"/> of the code location to highlight in source.
/// </summary>
public sealed class CodeRangeEventArgs : EventArgs {

    private CodeRange _codeStepRange;

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="codeStepRange"><see cref="CodeRange"/> containing code location to highlight in
    /// source.</param>
    public CodeRangeEventArgs(CodeRange codeStepRange) {
        // The value is kept as given; null is not rejected.
        _codeStepRange = codeStepRange;
    }
    /// <summary>
    /// Accessor to <see cref="CodeRange"/> containing code location to highlight in source.
    /// </summary>
    public CodeRange GetCodeRange() {
        // Returns the same instance passed to the constructor.
        return _codeStepRange;
    }
}
