using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Models
{
    /// <summary>
    /// The body of UpdatePayment: a create's fields and the status.
    /// </summary>
    [DataContract]
    public class UpdatePaymentRequest : CreatePaymentRequest
    {
        [DataMember(Name="status", EmitDefaultValue=false)] public string Status { get; set; }
    }
}
