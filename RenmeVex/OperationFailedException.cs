/*
 * Sealed AppException subtype whose constructors pass any given message and inner exception to the
 * base.
 */
using Lantevex.RenmeVex.App;

internal sealed class OperationFailedException : AppException
{
	public OperationFailedException()
	{
	}

	public OperationFailedException(string Message) : base(Message)
	{
	}

	public OperationFailedException(string Message, System.Exception Inner) : base(Message, Inner)
	{
	}
}
