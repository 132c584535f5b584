using System.Collections.Generic;
using Landefen.PaymentsApi.Client.Client;
using Landefen.PaymentsApi.Client.Api;
using System.Runtime.Serialization;
using System.Collections;

namespace Landefen.PaymentsApi.Client.Wrappers {
        /// <summary>
        /// Data object for one error entry returned by the service; the data member names are the
        /// JSON keys, so renaming a field does not change the wire format.
        /// </summary>
        [DataContract] public class Error
        {
    /// <summary>
    /// The error code
    /// </summary>
    [DataMember(Name="code")]
    public string Code;

    /// <summary>
    /// The message describing the error
    /// </summary>
    [DataMember(Name="message")]
    public string Message;

    /// <summary>
    /// The field causing the error
    /// </summary>
    [DataMember(Name="field")]
    public string Field;
       public string GetCode() {
            return Code;
        }
       public string GetMessage() {
            return Message;
        }
       public string GetField() {
            return Field;
        }
        // enumerable wrapper
        public IEnumerator<Error> GetEnumerator()
        {
            // Yields this instance exactly once, so the object can be walked in a foreach as a
            // one-item sequence.
            for (var i = 0; i < 1; ++i)
                yield return this;
        }
        }
}
