/*
 * Holds one customer contact and its verification details. LinkCustomerContactRequest carries it
 * under "contact", so contact-link bodies, verification bodies and contact answers all share this
 * shape.
 */
using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Models
{
    /// <summary>
    /// A contact (e-mail, phone, ...) of a customer and its verification.
    /// </summary>
    [DataContract]
    public class ContactVo
    {
        [DataMember(Name="value", EmitDefaultValue=false)] public string Value { get; set; }
        [DataMember(Name="type", EmitDefaultValue=false)] public string Type { get; set; }
        [DataMember(Name="verified_by", EmitDefaultValue=false)] public string VerifiedBy { get; set; }
        [DataMember(Name="status", EmitDefaultValue=false)] public string Status { get; set; }
        /// <summary>
        /// Like every member here, a null value is left out when the object is serialized.
        /// </summary>
        [DataMember(Name="verification_code", EmitDefaultValue=false)] public string VerificationCode { get; set; }
    }
}
