using System.IO;

/// <summary>
/// Opens a named part of the project document for reading.
/// </summary>
public delegate Stream ReadHandler(string name);
