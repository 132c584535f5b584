using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Models
{
    /// <summary>
    /// The body of DeletePayment: a memo for the record.
    /// </summary>
    [DataContract]
    public class DeletePaymentRequest
    {
        [DataMember(Name="comments", EmitDefaultValue=false)] public string Comments { get; set; }
    }
}
