using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Models
{
    /// <summary>
    /// The body of CreateCustomer; customer_accounts is a plain list.
    /// </summary>
    [DataContract]
    public class CreateCustomerRequest : CustomerSnapshotResponse
    {
        [DataMember(Name="customer_accounts", EmitDefaultValue=false)] public List<CustomerAccountSnapshotResponse> CustomerAccounts { get; set; }
    }
}
