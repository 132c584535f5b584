using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Models
{
    /// <summary>
    /// A customer account as the service returns it.
    /// </summary>
    [DataContract]
    public class CustomerAccountResponse : CustomerAccountSnapshotResponse
    {
        [DataMember(Name="url", EmitDefaultValue=false)] public string Url { get; set; }
        [DataMember(Name="audit_info", EmitDefaultValue=false)] public AuditInfoVo AuditInfo { get; set; }
    }
}
