using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Models
{
    /// <summary>
    /// The body of UpdateCustomer: the same fields as a create.
    /// </summary>
    [DataContract]
    public class UpdateCustomerRequest : CreateCustomerRequest { }
}
