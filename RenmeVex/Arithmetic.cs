/// <summary>
/// A table of small numbers packed eight 4-bit entries to an int, as DetectorTables keeps its
/// character classes and states.
/// </summary>
public sealed class Arithmetic
{
	public readonly EntryKind IndexShift;
	public readonly ColumnKind ShiftMask;
	public readonly ResultKind BitShift;
	public readonly ClassKind UnitMask;
	public readonly int[] Data;

	public Arithmetic(EntryKind indexShift, ColumnKind shiftMask, ResultKind bitShift, ClassKind unitMask, int[] data)
	{
		IndexShift = indexShift;
		ShiftMask = shiftMask;
		BitShift = bitShift;
		UnitMask = unitMask;
		Data = data;
	}

	/// <summary>
	/// Packs eight 4-bit values, the first in the lowest bits.
	/// </summary>
	public static int agc(int a, int b, int c, int d, int e, int f, int g, int h)
	{
		return a | (b << 4) | (c << 8) | (d << 12) | (e << 16) | (f << 20) | (g << 24) | (h << 28);
	}
}
