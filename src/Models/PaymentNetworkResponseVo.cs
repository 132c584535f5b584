/*
 * The payment network's reply, nested in PaymentAuthorizationResponse and RefundResponse under
 * "payment_network_response".
 */
using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Models
{
    /// <summary>
    /// What the payment network answered.
    /// </summary>
    [DataContract]
    public class PaymentNetworkResponseVo
    {
        [DataMember(Name="payment_auth_code", EmitDefaultValue=false)] public string PaymentAuthCode { get; set; }
        /// <summary>
        /// The codes and the message are strings, so callers match the codes as text.
        /// </summary>
        [DataMember(Name="payment_response_code", EmitDefaultValue=false)] public string PaymentResponseCode { get; set; }
        [DataMember(Name="payment_response_msg", EmitDefaultValue=false)] public string PaymentResponseMsg { get; set; }
    }
}
