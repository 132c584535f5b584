using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Models
{
    /// <summary>
    /// A customer account as it is sent and shown inside another record.
    /// </summary>
    [DataContract]
    public class CustomerAccountSnapshotResponse : RenewCustomerAccountRequest
    {
        [DataMember(Name="id", EmitDefaultValue=false)] public string Id { get; set; }
    }
}
