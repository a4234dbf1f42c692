/// <summary>
/// Binds a CSV document to the grid pane, and unbinds it when disposed.
/// </summary>
public sealed class ControlCleanupGuard : ControlHolderBase
{
	private ControlOwner 所有者;

	public ControlCleanupGuard(CsvDocument 文档, ControlOwner 所有者)
		: base(文档, 所有者)
	{
		this.所有者 = 所有者;
		所有者.SetTable(文档);
	}

	public override void Dispose()
	{
		所有者.SetTable(null);
	}
}
