using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Models
{
    /// <summary>
    /// A pay-by-text enrollment as the service returns it.
    /// </summary>
    [DataContract]
    public class PBTEnrollmentResponse : ManagePBTRequest
    {
        [DataMember(Name="id", EmitDefaultValue=false)] public string Id { get; set; }
        [DataMember(Name="url", EmitDefaultValue=false)] public string Url { get; set; }
        [DataMember(Name="audit_info", EmitDefaultValue=false)] public AuditInfoVo AuditInfo { get; set; }
    }
}
