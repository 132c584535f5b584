/*
 * A refund as returned: all CreateRefundRequest members, status among them, plus identifiers,
 * type, confirmation number, dates, the network's reply and audit data.
 */
using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Models
{
    /// <summary>
    /// A refund as the service returns it; source_payment is the refunded payment.
    /// </summary>
    [DataContract]
    public class RefundResponse : CreateRefundRequest
    {
        [DataMember(Name="id", EmitDefaultValue=false)] public string Id { get; set; }
        [DataMember(Name="url", EmitDefaultValue=false)] public string Url { get; set; }
        [DataMember(Name="refund_type", EmitDefaultValue=false)] public string RefundType { get; set; }
        [DataMember(Name="confirmation_number", EmitDefaultValue=false)] public string ConfirmationNumber { get; set; }
        /// <summary>
        /// The refund, entry and expected settlement dates are three separate strings, and none of
        /// them is parsed or compared here.
        /// </summary>
        [DataMember(Name="refund_date", EmitDefaultValue=false)] public string RefundDate { get; set; }
        [DataMember(Name="refund_entry_date", EmitDefaultValue=false)] public string RefundEntryDate { get; set; }
        [DataMember(Name="expected_refund_settlement_date", EmitDefaultValue=false)] public string ExpectedRefundSettlementDate { get; set; }
        /// <summary>
        /// The refunded payment is nested as a full PaymentResponse rather than a snapshot. When it
        /// is absent, the member is null.
        /// </summary>
        [DataMember(Name="source_payment", EmitDefaultValue=false)] public PaymentResponse SourcePayment { get; set; }
        /// <summary>
        /// This is the same PaymentNetworkResponseVo shape that authorizations return.
        /// </summary>
        [DataMember(Name="payment_network_response", EmitDefaultValue=false)] public PaymentNetworkResponseVo PaymentNetworkResponse { get; set; }
        [DataMember(Name="audit_info", EmitDefaultValue=false)] public AuditInfoVo AuditInfo { get; set; }
    }
}
