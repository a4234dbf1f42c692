using System;
using System.Runtime.Serialization;

namespace Lantevex.RenmeVex.UserCodeInterface
{
    /// <summary>Raised when a CSV table refuses an operation; serializable so it reaches a script through remoting.</summary>
    [Serializable]
    public class CsvException : Exception
    {
        public CsvException()
        {
        }

        public CsvException(string message) : base(message)
        {
        }

        public CsvException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected CsvException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
