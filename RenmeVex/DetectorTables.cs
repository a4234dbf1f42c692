public sealed class DetectorTables
{
	public Arithmetic PrimaryTable;

	public int StartState;

	public Arithmetic SecondaryTable;

	public int[] CharClasses;

	public string Name;

	protected DetectorTables(Arithmetic primaryTable, int startState, Arithmetic secondaryTable, int[] charClasses, string name)
	{
		this.PrimaryTable = primaryTable;
		this.StartState = startState;
		this.SecondaryTable = secondaryTable;
		this.CharClasses = charClasses;
		this.Name = name;
	}

	private static readonly int[] classValues = new int[]
	{
		Arithmetic.agc(1, 1, 1, 1, 1, 1, 1, 1), Arithmetic.agc(1, 1, 1, 1, 1, 1, 0, 0), Arithmetic.agc(1, 1, 1, 1, 1, 1, 1, 1), Arithmetic.agc(1, 1, 1, 0, 1, 1, 1, 1), Arithmetic.agc(1, 1, 1, 1, 1, 1, 1, 1), Arithmetic.agc(1, 1, 1, 1, 1, 1, 1, 1), Arithmetic.agc(1, 1, 1, 1, 1, 1, 1, 1), Arithmetic.agc(1, 1, 1, 1, 1, 1, 1, 1), Arithmetic.agc(1, 1, 1, 1, 1, 1, 1, 1), Arithmetic.agc(1, 1, 1, 1, 1, 1, 1, 1),
		Arithmetic.agc(1, 1, 1, 1, 1, 1, 1, 1), Arithmetic.agc(1, 1, 1, 1, 1, 1, 1, 1), Arithmetic.agc(1, 1, 1, 1, 1, 1, 1, 1), Arithmetic.agc(1, 1, 1, 1, 1, 1, 1, 1), Arithmetic.agc(1, 1, 1, 1, 1, 1, 1, 1), Arithmetic.agc(1, 1, 1, 1, 1, 1, 1, 1), Arithmetic.agc(2, 2, 2, 2, 3, 3, 3, 3), Arithmetic.agc(4, 4, 4, 4, 4, 4, 4, 4), Arithmetic.agc(4, 4, 4, 4, 4, 4, 4, 4), Arithmetic.agc(4, 4, 4, 4, 4, 4, 4, 4),
		Arithmetic.agc(5, 5, 5, 5, 5, 5, 5, 5), Arithmetic.agc(5, 5, 5, 5, 5, 5, 5, 5), Arithmetic.agc(5, 5, 5, 5, 5, 5, 5, 5), Arithmetic.agc(5, 5, 5, 5, 5, 5, 5, 5), Arithmetic.agc(0, 0, 6, 6, 6, 6, 6, 6), Arithmetic.agc(6, 6, 6, 6, 6, 6, 6, 6), Arithmetic.agc(6, 6, 6, 6, 6, 6, 6, 6), Arithmetic.agc(6, 6, 6, 6, 6, 6, 6, 6), Arithmetic.agc(7, 8, 8, 8, 8, 8, 8, 8), Arithmetic.agc(8, 8, 8, 8, 8, 9, 8, 8),
		Arithmetic.agc(10, 11, 11, 11, 11, 11, 11, 11), Arithmetic.agc(12, 13, 13, 13, 14, 15, 0, 0)
	};

	private static readonly int[] stateValues = new int[]
	{
		Arithmetic.agc(1, 0, 1, 1, 1, 1, 12, 10), Arithmetic.agc(9, 11, 8, 7, 6, 5, 4, 3), Arithmetic.agc(1, 1, 1, 1, 1, 1, 1, 1), Arithmetic.agc(1, 1, 1, 1, 1, 1, 1, 1), Arithmetic.agc(2, 2, 2, 2, 2, 2, 2, 2), Arithmetic.agc(2, 2, 2, 2, 2, 2, 2, 2), Arithmetic.agc(1, 1, 5, 5, 5, 5, 1, 1), Arithmetic.agc(1, 1, 1, 1, 1, 1, 1, 1), Arithmetic.agc(1, 1, 1, 5, 5, 5, 1, 1), Arithmetic.agc(1, 1, 1, 1, 1, 1, 1, 1),
		Arithmetic.agc(1, 1, 7, 7, 7, 7, 1, 1), Arithmetic.agc(1, 1, 1, 1, 1, 1, 1, 1), Arithmetic.agc(1, 1, 1, 1, 7, 7, 1, 1), Arithmetic.agc(1, 1, 1, 1, 1, 1, 1, 1), Arithmetic.agc(1, 1, 9, 9, 9, 9, 1, 1), Arithmetic.agc(1, 1, 1, 1, 1, 1, 1, 1), Arithmetic.agc(1, 1, 1, 1, 1, 9, 1, 1), Arithmetic.agc(1, 1, 1, 1, 1, 1, 1, 1), Arithmetic.agc(1, 1, 12, 12, 12, 12, 1, 1), Arithmetic.agc(1, 1, 1, 1, 1, 1, 1, 1),
		Arithmetic.agc(1, 1, 1, 1, 1, 12, 1, 1), Arithmetic.agc(1, 1, 1, 1, 1, 1, 1, 1), Arithmetic.agc(1, 1, 12, 12, 12, 1, 1, 1), Arithmetic.agc(1, 1, 1, 1, 1, 1, 1, 1), Arithmetic.agc(1, 1, 0, 0, 0, 0, 1, 1), Arithmetic.agc(1, 1, 1, 1, 1, 1, 1, 1)
	};

	private static readonly int[] charLengths = new int[]
	{
		0, 1, 0, 0, 0, 0, 2, 3, 3, 3,
		4, 4, 5, 5, 6, 6
	};

	/// <summary>
	/// The start state 16 and the tables are fixed here; the number of entries in charLengths
	/// matches its length of 16.
	/// </summary>
	public static readonly DetectorTables Default = new DetectorTables(new Arithmetic(EntryKind.DupCurly, ColumnKind.DupLtGt, ResultKind.Numbers, ClassKind.All, DetectorTables.classValues), 16, new Arithmetic(EntryKind.DupCurly, ColumnKind.DupLtGt, ResultKind.Numbers, ClassKind.All, DetectorTables.stateValues), DetectorTables.charLengths, StringTable.Lookup(-2117076869));
}
