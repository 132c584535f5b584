/*
 * Holds the list of errors that an error payload carries under the "errors" key, returned as is by
 * GetErrors.
 */
using System.Collections.Generic;
using Landefen.PaymentsApi.Client.Client;
using Landefen.PaymentsApi.Client.Api;
using System.Runtime.Serialization;
using System.Collections;

namespace Landefen.PaymentsApi.Client.Wrappers {
        [DataContract] public class ErrorResponse
        {
    /// <summary>
    /// The list of errors
    /// </summary>
    [DataMember(Name="errors")]
    public List<Error> Errors;
       public List<Error> GetErrors() {
            return Errors;
        }
        // enumerable wrapper
        public IEnumerator<ErrorResponse> GetEnumerator()
        {
            // The loop runs once, so enumerating yields only this response.
            for (var i = 0; i < 1; ++i)
                yield return this;
        }
        }
}
