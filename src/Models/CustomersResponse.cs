using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Models
{
    /// <summary>
    /// A page of customers.
    /// </summary>
    [DataContract]
    public class CustomersResponse : ListResponse<CustomerResponse>
    {
    }
}
