/*
 * A funding account as returned: the snapshot's members, which it gets through
 * ReplaceFundingAccountRequest, plus url, eligibility flags, a deletion marker and audit data.
 */
using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Models
{
    /// <summary>
    /// A funding account as the service returns it.
    /// </summary>
    [DataContract]
    public class FundingAccountResponse : FundingAccountSnapshotResponse
    {
        [DataMember(Name="url", EmitDefaultValue=false)] public string Url { get; set; }
        /// <summary>
        /// The eligibility flags and Deleted are strings rather than booleans, so callers compare
        /// their text.
        /// </summary>
        [DataMember(Name="ach_eligible_flag", EmitDefaultValue=false)] public string AchEligibleFlag { get; set; }
        [DataMember(Name="atm_eligible_flag", EmitDefaultValue=false)] public string AtmEligibleFlag { get; set; }
        [DataMember(Name="deleted", EmitDefaultValue=false)] public string Deleted { get; set; }
        [DataMember(Name="audit_info", EmitDefaultValue=false)] public AuditInfoVo AuditInfo { get; set; }
    }
}
