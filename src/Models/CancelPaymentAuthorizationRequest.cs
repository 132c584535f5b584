using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Models
{
    /// <summary>
    /// The body of CancelPaymentAuthorization: a memo for the record.
    /// </summary>
    [DataContract]
    public class CancelPaymentAuthorizationRequest
    {
        [DataMember(Name="comments", EmitDefaultValue=false)] public string Comments { get; set; }
    }
}
