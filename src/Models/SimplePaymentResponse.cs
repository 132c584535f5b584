using System.Runtime.Serialization;

namespace Landefen.PaymentsApi.Client.Models
{
    /// <summary>
    /// A simple payment as the service returns it.
    /// </summary>
    [DataContract]
    public class SimplePaymentResponse : PaymentResponse { }
}
