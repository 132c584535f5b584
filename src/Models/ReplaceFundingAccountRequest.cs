/*
 * Extends the add-account body with four more fields so a replace sends the whole account; each
 * member here is left out of the serialized body while it is null.
 */
using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Models
{
    /// <summary>
    /// The body of ReplaceFundingAccount: the whole account.
    /// </summary>
    [DataContract]
    public class ReplaceFundingAccountRequest : AddFundingAccountRequest
    {
        [DataMember(Name="issuer_name", EmitDefaultValue=false)] public string IssuerName { get; set; }
        [DataMember(Name="status", EmitDefaultValue=false)] public string Status { get; set; }
        [DataMember(Name="device_manufacturer_id", EmitDefaultValue=false)] public string DeviceManufacturerId { get; set; }
        [DataMember(Name="display_text", EmitDefaultValue=false)] public string DisplayText { get; set; }
    }
}
