/*
 * A fee of a payment or payment setup, in the form CreatePaymentRequest sends it and
 * PaymentSetupResponse returns it.
 */
using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Models
{
    /// <summary>
    /// A fee of a payment.
    /// </summary>
    [DataContract]
    public class FeeResponse
    {
        [DataMember(Name="fee_type", EmitDefaultValue=false)] public string FeeType { get; set; }
        [DataMember(Name="fee_amount", EmitDefaultValue=false)] public string FeeAmount { get; set; }
        /// <summary>
        /// A null id or url is omitted from the JSON.
        /// </summary>
        [DataMember(Name="id", EmitDefaultValue=false)] public string Id { get; set; }
        [DataMember(Name="url", EmitDefaultValue=false)] public string Url { get; set; }
    }
}
