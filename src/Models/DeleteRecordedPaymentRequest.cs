using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Models
{
    /// <summary>
    /// The body of DeleteRecordPayment: a memo for the record.
    /// </summary>
    [DataContract]
    public class DeleteRecordedPaymentRequest
    {
        [DataMember(Name="comments", EmitDefaultValue=false)] public string Comments { get; set; }
    }
}
