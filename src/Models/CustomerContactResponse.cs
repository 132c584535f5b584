using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Models
{
    /// <summary>
    /// A customer's contact as the service returns it.
    /// </summary>
    [DataContract]
    public class CustomerContactResponse : LinkCustomerContactRequest { }
}
