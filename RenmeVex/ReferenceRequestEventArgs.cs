/*
 * Carries one requested assembly name to handlers of the resolve event in ProjectReferenceManager
 * and brings back the path a handler chooses; the path stays empty unless SetResolvedPath is
 * called, and an empty path counts as unresolved.
 */
using System;

public sealed class ReferenceRequestEventArgs : EventArgs
{
    #region Private variables

    private string _AssemblyName = string.Empty;
    private string _AssemblyLocation = string.Empty;

    #endregion

    #region Construction/Destruction
    public ReferenceRequestEventArgs(string requestedAssemblyName)
    {
        this._AssemblyName = requestedAssemblyName;
    }
    #endregion

    #region Public/Internal Methods

    public string GetReferenceName()
    {
        return this._AssemblyName;
    }

    public string GetResolvedPath()
    {
        return this._AssemblyLocation;
    }

    public void SetResolvedPath(string value)
    {
        this._AssemblyLocation = value;
    }

    #endregion
}
