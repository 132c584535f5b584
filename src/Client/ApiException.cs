using System;
using System.Collections.Generic;

namespace Landefen.PaymentsApi.Client.Client
{
    /// <summary>
    /// A call that failed: ErrorCode is the HTTP status of the answer (400 or more), or 0 when no
    /// answer came; ErrorContent is the answer's body.
    /// </summary>
    public class ApiException : Exception
    {
        public ApiException(int errorCode, string message, string errorContent = null, IDictionary<string, string> headers = null)
            : base(message)
        {
            ErrorCode = errorCode;
            ErrorContent = errorContent;
            Headers = headers;
        }

        public int ErrorCode { get; }

        public string ErrorContent { get; }

        public IDictionary<string, string> Headers { get; }
    }
}
