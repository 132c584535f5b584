/*
 * The authorization members that appear both on their own and nested. PaymentAuthorizationResponse
 * derives from this type, and CreatePaymentRequest holds it under "payment_authorization".
 */
using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Models
{
    /// <summary>
    /// A payment authorization as it is sent and shown inside a payment.
    /// </summary>
    [DataContract]
    public class PaymentAuthorizationSnapshotResponse
    {
        [DataMember(Name="id", EmitDefaultValue=false)] public string Id { get; set; }
        [DataMember(Name="payment_auth_reference", EmitDefaultValue=false)] public string PaymentAuthReference { get; set; }
        /// <summary>
        /// The amount is text and is sent and read without numeric conversion.
        /// </summary>
        [DataMember(Name="auth_amount", EmitDefaultValue=false)] public string AuthAmount { get; set; }
        [DataMember(Name="status", EmitDefaultValue=false)] public string Status { get; set; }
        [DataMember(Name="payment_method", EmitDefaultValue=false)] public string PaymentMethod { get; set; }
        [DataMember(Name="currency_code3d", EmitDefaultValue=false)] public string CurrencyCode3d { get; set; }
        /// <summary>
        /// Entry and capture times are strings that the client does not parse. A null captured_time
        /// is simply absent from the JSON.
        /// </summary>
        [DataMember(Name="entry_time", EmitDefaultValue=false)] public string EntryTime { get; set; }
        [DataMember(Name="captured_time", EmitDefaultValue=false)] public string CapturedTime { get; set; }
    }
}
