/// <summary>
/// Wraps a ConfigArgument in ControlHolderBase, always passing null as the base constructor's
/// second argument.
/// </summary>
public sealed class ForwardingEntry : ControlHolderBase
{
    public ForwardingEntry(ConfigArgument argument) : base(argument, null)
    {

    }
}
