using System.IO;

/// <summary>
/// Writes a named part of the project document from a stream.
/// </summary>
public delegate void StreamSaver(string name, Stream stream);
