using System;

namespace Lantevex.RenmeVex.UserCodeInterface
{
    /// <summary>Reached by a running script through remoting: the left (input) and right (output) data objects.</summary>
    public interface IUserCodeService
    {
        MarshalByRefObject InputObj { get; set; }

        MarshalByRefObject OutputObj { get; set; }
    }
}
