using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Models
{
    /// <summary>
    /// The part of a fee that a refund gives back.
    /// </summary>
    [DataContract]
    public class FeeRefundVo
    {
        [DataMember(Name="fee_refund_amount", EmitDefaultValue=false)] public string FeeRefundAmount { get; set; }
        [DataMember(Name="fee_type", EmitDefaultValue=false)] public string FeeType { get; set; }
    }
}
