using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Models
{
    /// <summary>
    /// A funding account as it is sent and shown inside another record.
    /// </summary>
    [DataContract]
    public class FundingAccountSnapshotResponse : ReplaceFundingAccountRequest
    {
        [DataMember(Name="id", EmitDefaultValue=false)] public string Id { get; set; }
        [DataMember(Name="currency_code3d", EmitDefaultValue=false)] public string CurrencyCode3d { get; set; }
        [DataMember(Name="account_type", EmitDefaultValue=false)] public string AccountType { get; set; }
    }
}
