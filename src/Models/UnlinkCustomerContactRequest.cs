using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Models
{
    /// <summary>
    /// The body of UnlinkCustomerContact: the customer and the contact.
    /// </summary>
    [DataContract]
    public class UnlinkCustomerContactRequest : LinkCustomerContactRequest { }
}
