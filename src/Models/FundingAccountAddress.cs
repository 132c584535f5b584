/*
 * A postal address shared by CustomerSnapshotResponse and RenewCustomerAccountRequest, and so by
 * every customer and customer account type derived from them.
 */
using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Models
{
    /// <summary>
    /// A postal address (of a customer, a customer account or a funding account).
    /// </summary>
    [DataContract]
    public class FundingAccountAddress
    {
        [DataMember(Name="address_line1", EmitDefaultValue=false)] public string AddressLine1 { get; set; }
        [DataMember(Name="address_line2", EmitDefaultValue=false)] public string AddressLine2 { get; set; }
        [DataMember(Name="city", EmitDefaultValue=false)] public string City { get; set; }
        [DataMember(Name="state", EmitDefaultValue=false)] public string State { get; set; }
        /// <summary>
        /// The zip code is a string, so leading zeros and extended forms pass through unchanged.
        /// </summary>
        [DataMember(Name="zip_code", EmitDefaultValue=false)] public string ZipCode { get; set; }
        /// <summary>
        /// The country is free text, and no code list is checked here.
        /// </summary>
        [DataMember(Name="country", EmitDefaultValue=false)] public string Country { get; set; }
    }
}
