/// <summary>
/// The line end written after each row of a saved CSV file.
/// </summary>
public enum LineTerminator
{
	CrLf,
	Lf,
	Cr,
	Platform
}
