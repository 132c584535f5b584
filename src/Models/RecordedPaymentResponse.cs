/*
 * A recorded payment as returned: every RecordPaymentRequest member, plus id, url, status and
 * audit data.
 */
using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Models
{
    /// <summary>
    /// A recorded payment as the service returns it.
    /// </summary>
    [DataContract]
    public class RecordedPaymentResponse : RecordPaymentRequest
    {
        [DataMember(Name="id", EmitDefaultValue=false)] public string Id { get; set; }
        [DataMember(Name="url", EmitDefaultValue=false)] public string Url { get; set; }
        /// <summary>
        /// Status is declared here and not on the request, so a RecordPaymentRequest never carries
        /// it.
        /// </summary>
        [DataMember(Name="status", EmitDefaultValue=false)] public string Status { get; set; }
        [DataMember(Name="audit_info", EmitDefaultValue=false)] public AuditInfoVo AuditInfo { get; set; }
    }
}
