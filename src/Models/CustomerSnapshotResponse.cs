/*
 * Describes a customer in the shape used both to send one and to embed one. CreateCustomerRequest
 * and CustomerResponse derive from it, and the request and answer types for payments,
 * authorizations, setups, contacts and enrollments hold it under "customer". Every member is a
 * nullable reference, so a partly filled instance, such as one with only Id set, serializes to
 * just those keys.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Models
{
    /// <summary>
    /// A customer as it is sent and shown inside another record (payment, contact, enrollment, ...).
    /// </summary>
    [DataContract]
    public class CustomerSnapshotResponse
    {
        [DataMember(Name="id", EmitDefaultValue=false)] public string Id { get; set; }
        [DataMember(Name="first_name", EmitDefaultValue=false)] public string FirstName { get; set; }
        [DataMember(Name="last_name", EmitDefaultValue=false)] public string LastName { get; set; }
        [DataMember(Name="middle_name", EmitDefaultValue=false)] public string MiddleName { get; set; }
        [DataMember(Name="gender", EmitDefaultValue=false)] public string Gender { get; set; }
        /// <summary>
        /// Dates are plain strings, and no format is checked or enforced when they are serialized
        /// or read.
        /// </summary>
        [DataMember(Name="date_of_birth", EmitDefaultValue=false)] public string DateOfBirth { get; set; }
        [DataMember(Name="ssn", EmitDefaultValue=false)] public string Ssn { get; set; }
        [DataMember(Name="locale", EmitDefaultValue=false)] public string Locale { get; set; }
        [DataMember(Name="email", EmitDefaultValue=false)] public string Email { get; set; }
        [DataMember(Name="registered_email", EmitDefaultValue=false)] public string RegisteredEmail { get; set; }
        [DataMember(Name="home_phone", EmitDefaultValue=false)] public string HomePhone { get; set; }
        [DataMember(Name="work_phone", EmitDefaultValue=false)] public string WorkPhone { get; set; }
        [DataMember(Name="mobile_phone", EmitDefaultValue=false)] public string MobilePhone { get; set; }
        /// <summary>
        /// Reuses FundingAccountAddress, the same address type that RenewCustomerAccountRequest
        /// uses.
        /// </summary>
        [DataMember(Name="address", EmitDefaultValue=false)] public FundingAccountAddress Address { get; set; }
        /// <summary>
        /// An empty dictionary is not the default value, so it is written as an empty object. Only
        /// a null dictionary is omitted.
        /// </summary>
        [DataMember(Name="custom_fields", EmitDefaultValue=false)] public Dictionary<string, string> CustomFields { get; set; }
        [DataMember(Name="customer_reference", EmitDefaultValue=false)] public string CustomerReference { get; set; }
        [DataMember(Name="status", EmitDefaultValue=false)] public string Status { get; set; }
        [DataMember(Name="comments", EmitDefaultValue=false)] public string Comments { get; set; }
        [DataMember(Name="funding_account_usage", EmitDefaultValue=false)] public CustomerFundingAccountUsageVo FundingAccountUsage { get; set; }
    }
}
