/*
 * Request body for a refund: reference, amount, fee portion, status and memo fields.
 * RefundResponse derives from it, so each member here is also read back from refund answers.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Models
{
    /// <summary>
    /// The body of CreateRefund.
    /// </summary>
    [DataContract]
    public class CreateRefundRequest
    {
        [DataMember(Name="refund_reference", EmitDefaultValue=false)] public string RefundReference { get; set; }
        [DataMember(Name="refund_amount", EmitDefaultValue=false)] public string RefundAmount { get; set; }
        /// <summary>
        /// A null FeeRefund leaves the fee_refund key out of the body entirely.
        /// </summary>
        [DataMember(Name="fee_refund", EmitDefaultValue=false)] public FeeRefundVo FeeRefund { get; set; }
        [DataMember(Name="status", EmitDefaultValue=false)] public string Status { get; set; }
        [DataMember(Name="custom_fields", EmitDefaultValue=false)] public Dictionary<string, string> CustomFields { get; set; }
        [DataMember(Name="comments", EmitDefaultValue=false)] public string Comments { get; set; }
    }
}
