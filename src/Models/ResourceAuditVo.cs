using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Models
{
    /// <summary>
    /// Who made a request to a record, through which channel, and when.
    /// </summary>
    [DataContract]
    public class ResourceAuditVo
    {
        [DataMember(Name="channel", EmitDefaultValue=false)] public string Channel { get; set; }
        [DataMember(Name="requestor_type", EmitDefaultValue=false)] public string RequestorType { get; set; }
        [DataMember(Name="requestor", EmitDefaultValue=false)] public string Requestor { get; set; }
        [DataMember(Name="timestamp", EmitDefaultValue=false)] public string Timestamp { get; set; }
    }
}
