using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Models
{
    /// <summary>
    /// The body of SimplePayment: a payment with its customer and funding account in full.
    /// </summary>
    [DataContract]
    public class SimplePaymentRequest : CreatePaymentRequest
    {
        [DataMember(Name="cryptogram", EmitDefaultValue=false)] public string Cryptogram { get; set; }
        [DataMember(Name="eci", EmitDefaultValue=false)] public string Eci { get; set; }
    }
}
