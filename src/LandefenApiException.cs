using System;
using Landefen.PaymentsApi.Client.Client;
using Landefen.PaymentsApi.Client.Wrappers;
using Newtonsoft.Json;

namespace Landefen.PaymentsApi.Client
{
    /// <summary>
    /// What every wrapper call throws. Code is the HTTP status of the answer, or 0 when the call
    /// failed before or without one; ErrorResponse holds the errors of the answer's body.
    /// </summary>
    public class LandefenApiException : Exception
    {
        public LandefenApiException(string message, int code, Exception inner)
            : base(message, inner)
        {
            Code = code;
        }

        public int Code { get; }

        public ErrorResponse ErrorResponse { get; private set; }

        public static LandefenApiException ConstructFromHttpResponse(ApiException e)
        {
            var exception = new LandefenApiException(e.Message, e.ErrorCode, e);
            try
            {
                exception.ErrorResponse = string.IsNullOrEmpty(e.ErrorContent)
                    ? null
                    : JsonConvert.DeserializeObject<ErrorResponse>(e.ErrorContent);
            }
            catch (JsonException)
            {
                // A body that is not JSON leaves ErrorResponse null; the status is kept.
            }
            return exception;
        }
    }
}
