using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Models
{
    /// <summary>
    /// The body of ManagePBTEnrollment: the enrollment status of a customer account.
    /// </summary>
    [DataContract]
    public class ManagePBTRequest
    {
        [DataMember(Name="status", EmitDefaultValue=false)] public string Status { get; set; }
        [DataMember(Name="customer", EmitDefaultValue=false)] public CustomerSnapshotResponse Customer { get; set; }
        [DataMember(Name="customer_account", EmitDefaultValue=false)] public CustomerAccountSnapshotResponse CustomerAccount { get; set; }
    }
}
