using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Models
{
    /// <summary>
    /// The audit of the request that created a record and of the one that last changed it.
    /// </summary>
    [DataContract]
    public class AuditInfoVo
    {
        [DataMember(Name="create_audit", EmitDefaultValue=false)] public ResourceAuditVo CreateAudit { get; set; }
        [DataMember(Name="update_audit", EmitDefaultValue=false)] public ResourceAuditVo UpdateAudit { get; set; }
    }
}
