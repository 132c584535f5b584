using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Models
{
    /// <summary>
    /// The body of InitiateContactVerification: the customer and the contact to verify.
    /// </summary>
    [DataContract]
    public class InitiateContactVerificationRequest : LinkCustomerContactRequest { }
}
