using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Models
{
    /// <summary>
    /// A customer as the service returns it; customer_accounts is a list answer.
    /// </summary>
    [DataContract]
    public class CustomerResponse : CustomerSnapshotResponse
    {
        [DataMember(Name="url", EmitDefaultValue=false)] public string Url { get; set; }
        [DataMember(Name="client_key", EmitDefaultValue=false)] public string ClientKey { get; set; }
        [DataMember(Name="customer_accounts", EmitDefaultValue=false)] public CustomerAccountsResponse CustomerAccounts { get; set; }
        [DataMember(Name="audit_info", EmitDefaultValue=false)] public AuditInfoVo AuditInfo { get; set; }
    }
}
