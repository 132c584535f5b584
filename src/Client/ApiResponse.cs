using System.Collections.Generic;

namespace Landefen.PaymentsApi.Client.Client
{
    /// <summary>
    /// A successful answer: its HTTP status, its headers and its body read as T (default when the
    /// body is empty).
    /// </summary>
    public class ApiResponse<T>
    {
        public ApiResponse(int statusCode, IDictionary<string, string> headers, T data)
        {
            StatusCode = statusCode;
            Headers = headers;
            Data = data;
        }

        public int StatusCode { get; }

        public IDictionary<string, string> Headers { get; }

        public T Data { get; }
    }
}
