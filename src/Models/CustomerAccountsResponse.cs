using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Models
{
    /// <summary>
    /// A page of customer accounts.
    /// </summary>
    [DataContract]
    public class CustomerAccountsResponse : ListResponse<CustomerAccountResponse>
    {
    }
}
